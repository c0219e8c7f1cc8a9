/*
 * These recompiled MIPS routines run on a CpuContext register file and PSMemory. When
 * Pgxp.CpuTracking is on, PgxpCpu repeats each step. func_8003315C sets the word at GP+0x18C to 1
 * and clears bit 3 in 24 records. It then calls SsSetTableSize, SpuInitMalloc,
 * SpuSetTransferMode_main and other routines, passing parameter blocks built on its stack. It also
 * stores a value derived from a global through func_80033280. func_80033238 reads that flag: when
 * it is nonzero, it applies reverb settings and clears it, so the reverb step runs once after each
 * setup.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// The flag at GP+0x18C is set before anything else, so func_80033238 sees pending work even if
    /// func_8003315C returns early.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003315C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;

        // Prologue
        var t0 = c.SP;
        // The 0x40-byte frame holds RA at +0x3C, S0 at +0x38, and a parameter block at +0x10.
        c.SP -= 0x40;
        // PgxpCpu calls take MIPS register numbers (29 is SP, 2 is V0, 4 is A0, 31 is RA) and
        // mirror the operation just done on c.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x40)), c.SP, t0);

        // Setup early globals
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // 0xFFFFFFF7 has only bit 3 clear, so ANDing it into each record clears that bit alone.
        c.A1 = 0xFFFFFFF7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        memory.WriteU32((uint)(c.GP + 0x18C), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x18C, c.V0);

        // Clear bit 3 in 24 entries of 0x50 bytes
        c.V0 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t5 = c.V0;
        // V1 walks records 0x50 bytes apart, starting at 0x8006C7D8, and the loop changes the word
        // at offset 4 of each.
        c.V1 = c.V0 - 0x3828; // = 0x8006C7D8
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-0x3828)), c.V1, t5);

        // Save RA and S0 onto stack
        memory.WriteU32((uint)(c.SP + 0x3C), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x3C, c.RA);
        memory.WriteU32((uint)(c.SP + 0x38), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38, c.S0);

        while (true)
        {
            // Interrupts are polled on every pass, so they are serviced while the loop runs.
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32((uint)(c.V1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            var t11 = c.A0;
            c.A0 = c.A0 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, t11);
            var t13 = c.V0;
            var t14 = c.A1;
            c.V0 = c.V0 & c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, t13, t14);
            memory.WriteU32((uint)(c.V1 + 4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
            var t17 = c.A0;
            // A0 counts finished records. After the 24th, A0 is 0x18, the signed compare gives 0,
            // and the loop exits. Records 0 to 23 are touched, the last at 0x8006C7D8 + 23*0x50 =
            // 0x8006CF08.
            c.V0 = ((int)c.A0 < 0x18) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)0x18), c.V0, t17);
            if (c.V0 == 0) break;
            var t21 = c.V1;
            c.V1 = c.V1 + 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x50), c.V1, t21);
        }
        var t24 = c.V1;
        // V1 still advances once on the exit path, so it ends at 0x8006CF58.
        c.V1 = c.V1 + 0x50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x50), c.V1, t24);

        // S0 holds 0x3FFF. It is written into the parameter block below and later at GP+0x286.
        c.S0 = 0x3FFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // Before each call, RA is set to the address that follows the call in the emulated
        // program.
        c.RA = 0x8003_31A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_800533C8(c, m);

        // Sound table and SPU memory setup
        c.A0 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var t30 = c.A0;
        c.A0 = c.A0 - 0x3008; // = 0x8006CFF8
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-0x3008)), c.A0, t30);
        c.A1 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8003_31B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SsSetTableSize(c, m);
        c.A1 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var t36 = c.A1;
        c.A1 = c.A1 + 0xB10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xB10), c.A1, t36);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8003_31C8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuInitMalloc(c, m);
        var t38 = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, t38);
        c.V0 = 0x3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The parameter block at SP+0x10 holds word 3, then halfwords 0x3FFF at +0x14 and +0x16.
        // A0 points to it for func_80051A74.
        memory.WriteU32((uint)(c.SP + 0x10), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        memory.WriteU16((uint)(c.SP + 0x14), (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x14, c.S0);
        memory.WriteU16((uint)(c.SP + 0x16), (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x16, c.S0);
        c.RA = 0x8003_31E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80051A74(c, m);
        // If func_80051A74 leaves RA different from the expected return address, the method
        // returns at once and skips everything after, including the epilogue.
        if (c.RA != 0x8003_31E0u) return;

        // SPU setup
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8003_31E8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuSetTransferMode_main(c, m);
        c.RA = 0x8003_31F0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80033050(c, m);

        c.V0 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This reads the word at 0x80070000 - 0x7080 = 0x8006EF80.
        c.V0 = memory.ReadU32((uint)(c.V0 - 0x7080));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7080, c.V0);
        var t48 = c.V0;
        // A0 becomes v*16383 (v shifted left 14, minus v). Shifting left 8 then arithmetic right
        // 16 keeps bits 8 to 23 as a signed 16-bit value, about v*16383/256. For v = 100: 1638300,
        // then 419404800, then 6399.
        c.A0 = (uint)(c.V0 << 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 14, c.A0, t48);
        var t49 = c.A0;
        var t50 = c.V0;
        c.A0 = t49 - t50;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t49, t50);
        var t51 = c.A0;
        c.A0 = c.A0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, t51);
        var t52 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t52);
        c.RA = 0x8003_3210u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80033280 stores that result at GP+0x278.
        func_80033280(c, m);
        c.A0 = 0x7F;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // This stores the low half of S0 (0x3FFF) at GP+0x286 and zero at GP+0x288. Both are
        // written before func_80032FC8 runs with A0 = A1 = 0x7F.
        memory.WriteU16((uint)(c.GP + 0x286), (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.GP + 0x286, c.S0);
        memory.WriteU16((uint)(c.GP + 0x288), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP + 0x288, 0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.RA = 0x8003_3224u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032FC8(c, m);

        // Epilogue
        c.RA = memory.ReadU32((uint)(c.SP + 0x3C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3C, c.RA);
        c.S0 = memory.ReadU32((uint)(c.SP + 0x38));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        // GP+0x290 is cleared after RA and S0 are reloaded and before the frame is released.
        memory.WriteU32((uint)(c.GP + 0x290), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x290, 0);
        var t63 = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, t63);
    }

    /// <summary>
    /// func_80033238 does the reverb step only while the word at GP+0x18C is nonzero. It uses a
    /// 0x30-byte frame, with RA at +0x28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033238(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32((uint)(c.GP + 0x18C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18C, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x30)), c.SP, t0);
        // Both branches save RA at SP+0x28, so the shared tail can reload it whichever path ran.
        if (c.V0 == 0)
        {
            memory.WriteU32((uint)(c.SP + 0x28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
        }
        else
        {
            memory.WriteU32((uint)(c.SP + 0x28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
            var t4 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, t4);
            c.V0 = 0x7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The block at SP+0x10 holds word 7, word 0, and zero halfwords at +0x18 and +0x1A. It
            // is passed by pointer in A0 to SpuSetReverbModeParam, and SpuSetReverb then gets A0 =
            // 0.
            memory.WriteU32((uint)(c.SP + 0x10), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            memory.WriteU32((uint)(c.SP + 0x14), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0);
            memory.WriteU16((uint)(c.SP + 0x18), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x18, 0);
            memory.WriteU16((uint)(c.SP + 0x1A), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x1A, 0);
            c.RA = 0x8003_3264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetReverbModeParam(c, m);
            c.A0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8003_326Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetReverb(c, m);
            // Clearing the flag makes later calls take the empty branch until func_8003315C sets
            // it to 1 again.
            memory.WriteU32((uint)(c.GP + 0x18C), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x18C, 0);
        }
        c.RA = memory.ReadU32((uint)(c.SP + 0x28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
        var t8 = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x30), c.SP, t8);
    }

    /// <summary>
    /// func_80033280 keeps only the low 16 bits of A0, storing them as a halfword at GP+0x278. It
    /// reads nothing else and leaves all registers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033280(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        memory.WriteU16((uint)(c.GP + 0x278), (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.GP + 0x278, c.A0);
    }
}
