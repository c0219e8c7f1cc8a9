/*
 * Holds two routines that work on the shared CpuContext registers and PSMemory. Each takes its
 * arguments in A0 to A3 and saves registers in a 24-byte stack frame that it restores before
 * returning. SsSetTickMode stores a mode word and a flag at 0x800606C4 and 0x800606C8. It then
 * picks a value for the word at 0x8006D7EC from that mode and from the result of func_8004BFD4,
 * partly through a table of code addresses at 0x80011004. func_80056CC0 finds a 176-byte record
 * through the pointer table at 0x8006D7F0, then either writes two halfwords into it or hands
 * packed arguments to func_80059C54. When CpuTracking is on, most steps are followed by a PgxpCpu
 * call that mirrors them by register number (1 At, 2 V0, 3 V1, 4 to 7 A0 to A3, 8 T0, 16 S0, 29
 * SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes a mode in A0 and keeps it in S0 across the call to func_8004BFD4, whose result moves
    /// into A0 and steers several switch cases below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSetTickMode(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var old_sp = c.SP;
        c.SP = c.SP - 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
        memory.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 20, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA must hold the return address before the call, as the callee returns through it.
        c.RA = 0x80056B68;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004BFD4(c, m);
        c.A0 = c.V0;
        if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        var temp_t1 = c.S0;
        // Bit 0x1000 of the mode selects between storing it whole and storing only its low 12
        // bits.
        c.V0 = c.S0 & 4096;
        if (CpuTracking) PgxpCpu.Andi(2, 16, 4096, c.V0, temp_t1);
        if (c.V0 == 0)
        {
            // With the bit clear, the flag at 0x800606C8 becomes 0 and the mode is stored
            // unchanged, e.g. mode 2 stores 2.
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80060000;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 1736, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.At + 1736, 0);
            c.At = 0x80060000;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 1732, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.At + 1732, c.S0);
        }
        else
        {
            // With the bit set, the flag becomes 1 and only the low 12 bits are stored, e.g.
            // 0x1003 stores 3.
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80060000;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 1736, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.At + 1736, c.V0);
            var temp_t2 = c.S0;
            c.V0 = c.S0 & 4095;
            if (CpuTracking) PgxpCpu.Andi(2, 16, 4095, c.V0, temp_t2);
            c.At = 0x80060000;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 1732, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.At + 1732, c.V0);
        }
        c.V1 = 0x80060000;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Re-reading the stored word lets both branches above continue from the same value.
        c.V1 = memory.ReadU32(c.V1 + 1732);
        if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 1732, c.V1);
        var temp_v1 = c.V1;
        // The signed test sends values of 6 and above straight to 0x8006D7EC, e.g. mode 0x1800
        // stores 0x800 (2048) there.
        c.V0 = (int)c.V1 < 6 ? 1u : 0u;
        if (CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, temp_v1);
        if (c.V0 == 0)
        {
            var temp_v1_2 = c.V1;
            c.V0 = c.V1 < 6 ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 6, c.V0, temp_v1_2);
            c.At = 0x80070000;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At - 10260, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.At - 10260, c.V1);
        }
        else
        {
            var temp_v1_3 = c.V1;
            // The unsigned test catches negative values, which pass the signed test above. For
            // example, 0x80000000 has bit 0x1000 clear, is negative when signed and large when
            // unsigned, so 60 is stored.
            c.V0 = c.V1 < 6 ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 6, c.V0, temp_v1_3);
            if (c.V0 == 0)
            {
                var temp_v1_4 = c.V1;
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_4);
                c.V0 = 60;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000;
                if (CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 10260, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
            }
            else
            {
                var temp_v1_5 = c.V1;
                // The value 0 to 5 is scaled by 4 to index 4-byte entries at 0x80011004, e.g.
                // value 3 reads 0x80011010.
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_5);
                c.At = 0x80010000;
                if (CpuTracking) PgxpCpu.Lui(1, c.At);
                var temp_at = c.At;
                var temp_v0 = c.V0;
                c.At = temp_at + temp_v0;
                if (CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, temp_at, temp_v0);
                c.V0 = memory.ReadU32(c.At + 4100);
                if (CpuTracking) PgxpCpu.Lw(2, c.At + 4100, c.V0);
                // The word read is used as a code address. The six listed addresses are handled in
                // place, and any other address goes through Dispatcher.Call.
                switch (c.V0)
                {
                    case 0x80056BDC:
                        // Stores 50. When the func_8004BFD4 result in A0 is 1, the mode word
                        // becomes 5; otherwise it becomes the 50 still held in V1.
                        c.V1 = 50;
                        if (CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V1);
                        if (CpuTracking) PgxpCpu.Sw(3, c.At - 10260, c.V1);
                        c.V0 = 1;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 == c.V0)
                        {
                            c.V0 = 5;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 0x80060000;
                            if (CpuTracking) PgxpCpu.Lui(1, c.At);
                            memory.WriteU32(c.At + 1732, c.V0);
                            if (CpuTracking) PgxpCpu.Sw(2, c.At + 1732, c.V0);
                        }
                        else
                        {
                            c.V0 = 5;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 0x80060000;
                            if (CpuTracking) PgxpCpu.Lui(1, c.At);
                            memory.WriteU32(c.At + 1732, c.V1);
                            if (CpuTracking) PgxpCpu.Sw(3, c.At + 1732, c.V1);
                        }
                        break;
                    case 0x80056C04:
                        c.V0 = 60;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
                        // V0 already holds 60 from above, so the mode word becomes 5 only when A0
                        // is 0, and 60 otherwise.
                        if (c.A0 == 0)
                        {
                            c.V0 = 5;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        c.At = 0x80060000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At + 1732, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At + 1732, c.V0);
                        break;
                    case 0x80056C2C:
                        // Only 0x8006D7EC is written here, and the mode word keeps its value; the
                        // same holds for the next case.
                        c.V0 = 120;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
                        break;
                    case 0x80056C40:
                        c.V0 = 240;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
                        break;
                    case 0x80056C54:
                        // The stored result is 50 when A0 is 1 and 60 for any other A0.
                        if (c.A0 == 0)
                        {
                            c.V0 = 1;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 60;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A0 == c.V0)
                            {
                                c.V0 = 50;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 50;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 60;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
                        break;
                    case 0x80056C6C:
                        // Gives the same outcome as the previous case: 50 when A0 is 1, otherwise
                        // 60.
                        if (c.A0 == 0)
                        {
                            c.V0 = 1;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 60;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A0 != c.V0)
                            {
                                c.V0 = 60;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 60;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 50;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        c.At = 0x80070000;
                        if (CpuTracking) PgxpCpu.Lui(1, c.At);
                        memory.WriteU32(c.At - 10260, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 10260, c.V0);
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }
        c.RA = memory.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var old_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old_sp_2);
    }

    /// <summary>
    /// Takes a table index in A0, a record index in A1 and two values in A2 and A3. Only the low 16
    /// bits of each index are used, sign-extended.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056CC0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var old_sp = c.SP;
        c.SP = c.SP - 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
        c.T0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        var temp_t0 = c.T0;
        // Shifting left 16 and then arithmetically right 14 both sign-extends the low halfword and
        // multiplies it by 4, e.g. 2 gives 8 and 0xFFFF gives -4.
        c.A0 = c.T0 << 16;
        if (CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, temp_t0);
        var temp_a0 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 14);
        if (CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, temp_a0);
        var temp_a1 = c.A1;
        // Sign-extends the low halfword of A1 in the same way, without scaling.
        c.V1 = c.A1 << 16;
        if (CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, temp_a1);
        var temp_v1 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, temp_v1);
        var temp_v1_2 = c.V1;
        // Builds 11 times the record index as 2x + x = 3x, times 4 = 12x, minus x; e.g. 3 gives
        // 33.
        c.V0 = c.V1 << 1;
        if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_2);
        var temp_v0 = c.V0;
        var temp_v1_3 = c.V1;
        c.V0 = temp_v0 + temp_v1_3;
        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1_3);
        var temp_v0_2 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_2);
        var temp_v0_3 = c.V0;
        var temp_v1_4 = c.V1;
        c.V0 = temp_v0_3 - temp_v1_4;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_3, temp_v1_4);
        memory.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.At = 0x80070000;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        var temp_at = c.At;
        var temp_a0_2 = c.A0;
        c.At = temp_at + temp_a0_2;
        if (CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, temp_at, temp_a0_2);
        // 0x80070000 - 10256 is 0x8006D7F0, so this loads the pointer at 0x8006D7F0 + 4 * table
        // index.
        c.V1 = memory.ReadU32(c.At - 10256);
        if (CpuTracking) PgxpCpu.Lw(3, c.At - 10256, c.V1);
        var temp_v0_4 = c.V0;
        // Shifting 11x left by 4 gives 176x, the byte offset of the record, e.g. record 3 starts
        // 528 bytes past the loaded pointer.
        c.V0 = c.V0 << 4;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_4);
        var temp_v1_5 = c.V1;
        var temp_v0_5 = c.V0;
        c.A0 = temp_v1_5 + temp_v0_5;
        if (CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, temp_v1_5, temp_v0_5);
        // The word at offset 152 of the record decides the path: any value other than 1 gives
        // direct halfword writes, and 1 gives the call.
        c.V1 = memory.ReadU32(c.A0 + 152);
        if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 152, c.V1);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            // Only the low 16 bits of A2 and A3 are stored, at record offsets 88 and 90.
            memory.WriteU16(c.A0 + 88, (ushort)c.A2);
            if (CpuTracking) PgxpCpu.Sh(6, c.A0 + 88, c.A2);
            memory.WriteU16(c.A0 + 90, (ushort)c.A3);
            if (CpuTracking) PgxpCpu.Sh(7, c.A0 + 90, c.A3);
        }
        else
        {
            var temp_a1_2 = c.A1;
            // Packs the raw A1 above the raw T0 and sign-extends the low 16 bits, e.g. T0 2 and A1
            // 3 give 0x0302 (770). A result with bit 15 set becomes negative.
            c.A0 = c.A1 << 8;
            if (CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, temp_a1_2);
            var temp_t0_2 = c.T0;
            var temp_a0_3 = c.A0;
            c.A0 = temp_t0_2 | temp_a0_3;
            if (CpuTracking) PgxpCpu.Bitwise(4, 8, 4, c.A0, temp_t0_2, temp_a0_3);
            var temp_a0_4 = c.A0;
            c.A0 = c.A0 << 16;
            if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp_a0_4);
            var temp_a0_5 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp_a0_5);
            var temp_a2 = c.A2;
            // A2 and A3 are passed on zero-extended to 16 bits in A1 and A2, with the constant 1
            // in A3 as the fourth argument.
            c.A1 = c.A2 & 65535;
            if (CpuTracking) PgxpCpu.Andi(5, 6, 65535, c.A1, temp_a2);
            var temp_a3 = c.A3;
            c.A2 = c.A3 & 65535;
            if (CpuTracking) PgxpCpu.Andi(6, 7, 65535, c.A2, temp_a3);
            c.A3 = 1;
            if (CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x80056D3C;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059C54(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var old_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old_sp_2);
    }
}
