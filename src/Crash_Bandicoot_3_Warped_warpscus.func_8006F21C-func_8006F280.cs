/*
 * Two routines read fields of a record and pass them on to other routines as register arguments.
 * func_8006F21C picks up to two words from the structure in A0, chosen by flag bits in A3, and
 * calls func_80018820 only when at least one of them is nonzero. func_8006F280 asks func_800142B4
 * for a table of entry pointers and scans the first byte of each entry. It decodes packed fields
 * from the last entry of type 0 and passes them to func_8006F3C4. If that call returns a nonzero
 * pointer, it fills several fields of the returned block and returns the pointer in V0. Otherwise
 * it returns 0. Each PgxpCpu call mirrors the register or memory write just before it, so each
 * pair must stay together and in order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.Crash_Bandicoot_3_Warped_main;

namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_warpscus {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F21C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint t8 = c.SP;
        c.SP = c.SP - (uint) 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, t8); }
        memory.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        // The flags are copied to T0 because A3 is reused below for the word selected by bit
        // 0x200.
        c.T0 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
        c.V1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        uint t0_0 = c.T0;
        c.V0 = c.T0 & 0x100;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 8, 0x100, c.V0, t0_0); }
        // Both branches clear A3, so a missing 0x200 bit leaves that word at zero. When bit 0x100
        // is set, V1 takes the word at A0+52.
        if (c.V0 == 0) {
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
        } else {
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
            c.V1 = memory.ReadU32(c.A0 + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 52, c.V1); }
        }
        uint t0_1 = c.T0;
        c.V0 = c.T0 & 0x200;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 8, 0x200, c.V0, t0_1); }
        if (c.V0 != 0) {
            c.A3 = memory.ReadU32(c.A0 + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A0 + 56, c.A3); }
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The call is made only if at least one selected word is nonzero. For example, flags 0x300
        // with words 5 and 0 give V1=5 and A3=0, so the call is made. With flags 0 the call is
        // skipped.
        if (c.A3 != 0 || c.V1 != 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // The word from A0+52 and the constant 1 go to SP+16 and SP+20, the stack slots for a
            // fifth and sixth argument. A0 is also set to 1.
            memory.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
            memory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
            c.RA = 0x8006F270;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80018820(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        uint t6_0 = c.SP;
        c.SP = c.SP + (uint) 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t6_0); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F280(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint t6 = c.SP;
        c.SP = c.SP - (uint) 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, t6); }
        memory.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        c.A1 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
        memory.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
        memory.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        memory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.RA = 0x8006F2AC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_800142B4 receives the original A0, with A1 and A2 set to 1. Its result in V0 is
        // treated as a table whose word at +12 is a count and whose entry pointers start at +16.
        func_800142B4(c, m);
        c.A3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
        c.A2 = memory.ReadU32(c.S3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3 + 12, c.A2); }
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
        // The count is compared as a signed value. A count of zero or less skips the scan, which
        // leaves A3 at 0, so the function returns 0.
        if ((int) c.A2 > 0) {
            c.T0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            // A0 steps 4 bytes per pass, so each pass reads the pointer at S3+16+4*i for i from 0
            // to count-1. Interrupts.Poll is called once per pass.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.A0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 16, c.V1); }
                c.V0 = memory.ReadU8(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint v0_0 = c.V0;
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, v0_0); }
                // The top two bits of the entry's first byte choose the case. A value of 0 records
                // the entry pointer in A3, so a later type-0 entry replaces an earlier one. A
                // value of 2 counts the entry in S1. Values 1 and 3 are ignored.
                if (c.V0 == 0) {
                    c.A3 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
                } else if (c.V0 == c.T0) {
                    uint t6_1 = c.S1;
                    c.S1 = c.S1 + (uint) 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t6_1); }
                }
                uint t9 = c.A1;
                c.A1 = c.A1 + (uint) 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, t9); }
                uint a1 = c.A1;
                uint a2 = c.A2;
                c.V0 = (uint) ((int) a1 < (int) a2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 6, c.V0, a1, a2); }
                if (c.V0 == 0) break;
                uint t7 = c.A0;
                c.A0 = c.A0 + (uint) 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, t7); }
            }
            uint t4_0 = c.A0;
            c.A0 = c.A0 + (uint) 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, t4_0); }
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        // Decoding happens only if a type-0 entry was found and at least one type-2 entry was
        // counted.
        if (c.A3 != 0 && c.S1 != 0) {
            c.A0 = memory.ReadU8(c.A3 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V0 = memory.ReadU8(c.A3 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A2 = memory.ReadU8(c.A3 + 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            // A0 becomes byte1*256+byte2. A1 becomes (byte3 & 31)*256+byte4. A2 becomes (byte3 &
            // 224)>>3, which is a multiple of 4 from 0 to 28. For example, byte3=0xE5 gives A2=28
            // and an A1 high part of 5.
            uint a0_4 = c.A0;
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 8, c.A0, a0_4); }
            uint a0_5 = c.A0;
            uint v0_1 = c.V0;
            c.A0 = a0_5 | v0_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, a0_5, v0_1); }
            uint a2_0 = c.A2;
            c.A1 = c.A2 & 31;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 6, 31, c.A1, a2_0); }
            uint a1_0 = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 8, c.A1, a1_0); }
            c.V0 = memory.ReadU8(c.A3 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint a2_1 = c.A2;
            c.A2 = c.A2 & 224;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, 224, c.A2, a2_1); }
            uint a1_1 = c.A1;
            uint v0_2 = c.V0;
            c.A1 = a1_1 | v0_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 2, c.A1, a1_1, v0_2); }
            c.V0 = memory.ReadU8(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint a2_2 = c.A2;
            c.A2 = c.A2 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 3, c.A2, a2_2); }
            uint v0_3 = c.V0;
            // Bit 0 of the entry's first byte is passed as A3 and kept in S2, because S2 must
            // survive the call to decide whether func_8006EB2C runs.
            c.S2 = c.V0 & 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, 1, c.S2, v0_3); }
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 18, c.A3); }
            c.RA = 0x8006F35C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8006F3C4(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // A zero result from func_8006F3C4 makes this function return 0.
            if (c.S0 == 0) {
                c.V0 = 0xFFFFFF00;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            } else {
                c.V0 = 0xFFFFFF00;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The returned block is filled in at these offsets: 0xFFFFFF00 at +0, 0 at +20,
                // the type-2 count times 256 at +4, the word at the caller's A0 at +76, and the
                // table pointer at +80.
                memory.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                uint s1_1 = c.S1;
                c.V0 = c.S1 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 8, c.V0, s1_1); }
                memory.WriteU32(c.S0 + 20, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 20, 0); }
                memory.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                c.V0 = memory.ReadU32(c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4, c.V0); }
                memory.WriteU32(c.S0 + 80, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S0 + 80, c.S3); }
                memory.WriteU32(c.S0 + 76, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 76, c.V0); }
                // When bit 0 was set, the block pointer is also stored at the fixed address
                // 0x80072214 (0x80070000+8724), and the block is passed to func_8006EB2C.
                if (c.S2 != 0) {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    memory.WriteU32(c.V0 + 8724, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0 + 8724, c.S0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 0x8006F398;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8006EB2C(c, m);
                }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            }
        }
        c.RA = memory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
        c.S4 = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint t9_0 = c.SP;
        c.SP = c.SP + (uint) 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t9_0); }
        return;
    }
}
}
