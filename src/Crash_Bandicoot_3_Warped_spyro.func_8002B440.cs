/*
 * Fills a fixed global block from the structure the argument points to, bumps some counters, then
 * passes parts of the argument to two callees. It saves S0, S1 and RA in a 32-byte stack frame. It
 * clears and fills words of the block at S0 (base+12992) and increments a slot in a word table.
 * When the word at +32 of the structure pointed to by the argument's first word is not -1, it also
 * sets a flag byte in an 88-byte table element. It then calls func_80016CFC, advances the word at
 * base+9468 by 64, and calls func_80052C84. When CpuTracking is on, each emulated step is mirrored
 * into PGXP tracking.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B440(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        uint addi = c.SP;
        uint lhs, rhs;
        // Reserves a 32-byte frame, with offsets 16, 20 and 24 holding the caller's S0, S1 and RA;
        // these are restored at the end before SP is raised back by 32.
        c.SP = c.SP - 32;
        if (CpuTracking) Addi(29, 29, unchecked((short) -32), c.SP, addi);;
        // A3 keeps the incoming argument pointer because A0 is reused below, first for the
        // constant 1 and later as a call argument.
        c.A3 = c.A0;
        if (CpuTracking) Move(7, 4, c.A3);;
        c.V0 = 8;
        if (CpuTracking) Const(2, c.V0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At - 2068, c.V0);
        if (CpuTracking) Sw(2, c.At - 2068, c.V0);;
        c.V0 = 2147942400;
        if (CpuTracking) Lui(2, c.V0);;
        addi = c.V0;
        // V0 becomes the base of a word table indexed by the global loaded into V1 below.
        c.V0 += 13632;
        if (CpuTracking) Addi(2, 2, 13632, c.V0, addi);;
        c.A0 = 1;
        if (CpuTracking) Const(4, c.A0);;
        memory.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16, c.S0);;
        c.S0 = 2147942400;
        if (CpuTracking) Lui(16, c.S0);;
        addi = c.S0;
        c.S0 += 12992;
        if (CpuTracking) Addi(16, 16, 12992, c.S0, addi);;
        memory.WriteU32(c.SP + 24, c.RA);
        if (CpuTracking) Sw(31, c.SP + 24, c.RA);;
        memory.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20, c.S1);;
        // A2 is the pointer held in the argument's first word; its fields at +24 and +32 are read
        // further down.
        c.A2 = memory.ReadU32(c.A3);
        if (CpuTracking) Lw(6, c.A3, c.A2);;
        c.V1 = 2147942400;
        if (CpuTracking) Lui(3, c.V1);;
        c.V1 = memory.ReadU32(c.V1 - 1684);
        if (CpuTracking) Lw(3, c.V1 - 1684, c.V1);;
        c.A1 = 2147942400;
        if (CpuTracking) Lui(5, c.A1);;
        c.A1 = memory.ReadU32(c.A1 - 2204);
        if (CpuTracking) Lw(5, c.A1 - 2204, c.A1);;
        addi = c.V1;
        // Multiplying the index by 4 selects a word slot, so index 3 gives table base + 12.
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, addi);;
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (CpuTracking) Add(3, 3, 2, c.V1, lhs, rhs);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        // The counter read from base-2204 is copied here before it is incremented further down, so
        // this copy always lags the stored counter by one.
        memory.WriteU32(c.At + 16948, c.A1);
        if (CpuTracking) Sw(5, c.At + 16948, c.A1);;
        c.V0 = memory.ReadU32(c.V1);
        if (CpuTracking) Lw(2, c.V1, c.V0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At - 2276, c.A0);
        if (CpuTracking) Sw(4, c.At - 2276, c.A0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At - 2128, c.A0);
        if (CpuTracking) Sw(4, c.At - 2128, c.A0);;
        addi = c.V0;
        c.V0 += 1;
        if (CpuTracking) Addi(2, 2, 1, c.V0, addi);;
        // Increments the selected table slot in place, so each call with the same index adds one
        // to it.
        memory.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);;
        // Together, the zero stores here and at 12996, 13012, 13032, 13044 and 13040 clear the
        // words at S0+0, +4, +20, +40, +52 and +48; the word at 12988 lies at S0-4.
        memory.WriteU32(c.S0, 0);
        if (CpuTracking) Sw(0, c.S0, 0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 12996, 0);
        if (CpuTracking) Sw(0, c.At + 12996, 0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 13012, 0);
        if (CpuTracking) Sw(0, c.At + 13012, 0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 13032, 0);
        if (CpuTracking) Sw(0, c.At + 13032, 0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 13044, 0);
        if (CpuTracking) Sw(0, c.At + 13044, 0);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 13040, 0);
        if (CpuTracking) Sw(0, c.At + 13040, 0);;
        // Records the argument pointer at S0+104, where it is read back after the first call to
        // build the +84 address.
        memory.WriteU32(c.S0 + 104, c.A3);
        if (CpuTracking) Sw(7, c.S0 + 104, c.A3);;
        c.V0 = memory.ReadU32(c.A2 + 24);
        if (CpuTracking) Lw(2, c.A2 + 24, c.V0);;
        addi = c.A1;
        c.A1 += 1;
        if (CpuTracking) Addi(5, 5, 1, c.A1, addi);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At - 2204, c.A1);
        if (CpuTracking) Sw(5, c.At - 2204, c.A1);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 12988, c.V0);
        if (CpuTracking) Sw(2, c.At + 12988, c.V0);;
        c.V1 = memory.ReadU32(c.A2 + 32);
        if (CpuTracking) Lw(3, c.A2 + 32, c.V1);;
        c.V0 = unchecked((uint) -1);
        if (CpuTracking) Const(2, c.V0);;
        // A value of -1 in the +32 field skips the flagging. S1 is set to S0+104 identically in
        // both branches, so it is valid after the if.
        if (c.V1 == c.V0) {
            addi = c.S0;
            c.S1 = c.S0 + 104;
            if (CpuTracking) Addi(17, 16, 104, c.S1, addi);;
        } else {
            addi = c.S0;
            c.S1 = c.S0 + 104;
            if (CpuTracking) Addi(17, 16, 104, c.S1, addi);;
            addi = c.V1;
            // The shifts, add and subtract compute ((v*2+v)*4 - v)*8 = 88*v as a byte offset into
            // 88-byte elements; for example, v = 2 gives 176 bytes past the pointer loaded from
            // base-1984.
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, addi);;
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (CpuTracking) Add(2, 2, 3, c.V0, lhs, rhs);;
            addi = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, addi);;
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (CpuTracking) Sub(2, 2, 3, c.V0, lhs, rhs);;
            c.V1 = 2147942400;
            if (CpuTracking) Lui(3, c.V1);;
            c.V1 = memory.ReadU32(c.V1 - 1984);
            if (CpuTracking) Lw(3, c.V1 - 1984, c.V1);;
            addi = c.V0;
            c.V0 <<= 3;
            if (CpuTracking) Sll(2, 2, 3, c.V0, addi);;
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (CpuTracking) Add(2, 2, 3, c.V0, lhs, rhs);;
            c.V1 = 1;
            if (CpuTracking) Const(3, c.V1);;
            // Sets the byte at +60 of the selected element to 1.
            memory.WriteU8(c.V0 + 60, (byte) c.V1);
            if (CpuTracking) InvalidateMem(c.V0 + 60, c.V1);;
        }
        c.A0 = 2147942400;
        if (CpuTracking) Lui(4, c.A0);;
        addi = c.A0;
        c.A0 += 9460;
        if (CpuTracking) Addi(4, 4, 9460, c.A0, addi);;
        addi = c.A3;
        c.A1 = c.A3 + 12;
        if (CpuTracking) Addi(5, 7, 12, c.A1, addi);;
        // RA is loaded with the return address that the emulated call sequence expects.
        c.RA = 2147661124;
        if (CpuTracking) Const(31, c.RA);;
        // Called with A0 = base+9460 and A1 = the argument's address plus 12.
        func_80016CFC(c, m);
        c.A1 = c.S1;
        if (CpuTracking) Move(5, 17, c.A1);;
        c.A2 = 16;
        if (CpuTracking) Const(6, c.A2);;
        c.V0 = 2147942400;
        if (CpuTracking) Lui(2, c.V0);;
        // This word is read only after the first call returns, so it reflects any change that call
        // made; it is then advanced by 64.
        c.V0 = memory.ReadU32(c.V0 + 9468);
        if (CpuTracking) Lw(2, c.V0 + 9468, c.V0);;
        c.V1 = 2147942400;
        if (CpuTracking) Lui(3, c.V1);;
        c.V1 = memory.ReadU32(c.V1 + 9340);
        if (CpuTracking) Lw(3, c.V1 + 9340, c.V1);;
        addi = c.V0;
        c.V0 += 64;
        if (CpuTracking) Addi(2, 2, 64, c.V0, addi);;
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);;
        memory.WriteU32(c.At + 9468, c.V0);
        if (CpuTracking) Sw(2, c.At + 9468, c.V0);;
        // The argument pointer is reloaded from S0+104 instead of A3, since A3 is not preserved
        // across the call.
        c.A3 = memory.ReadU32(c.S0 + 104);
        if (CpuTracking) Lw(7, c.S0 + 104, c.A3);;
        // A0 becomes the byte at +48 of the object whose address is stored at base+9340.
        c.A0 = memory.ReadU8(c.V1 + 48);
        if (CpuTracking) Invalidate(4);;
        addi = c.A3;
        c.A3 += 84;
        if (CpuTracking) Addi(7, 7, 84, c.A3, addi);;
        c.RA = 2147661176;
        if (CpuTracking) Const(31, c.RA);;
        // Called with A1 = S0+104, A2 = 16 and A3 = the saved argument pointer plus 84.
        func_80052C84(c, m);
        // Restores RA, S1 and S0 from the slots they were saved in, then releases the frame.
        c.RA = memory.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(31, c.SP + 24, c.RA);;
        c.S1 = memory.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(17, c.SP + 20, c.S1);;
        c.S0 = memory.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(16, c.SP + 16, c.S0);;
        addi = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) Addi(29, 29, 32, c.SP, addi);;
    }
}
