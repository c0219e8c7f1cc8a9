// Function: func_80016CE4
// File: Crash_Bandicoot_3_Warped_main

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Keeps this routine as its own frame, so a call to AddPrim_main from here always passes
    /// through this method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016CE4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Reserves 24 bytes; RA is saved at SP+16, and the caller's stacked arguments are now at
        // SP+40, +44 and +48.
        c.SP -= 24;
        if (CpuTracking) Addi(29, 29, unchecked((short)(ushort)(65512)), c.SP, unchecked(c.SP + 24));

        // LUI $T1, 0x8001
        c.T1 = 2147876864;
        if (CpuTracking) Lui(9, c.T1);

        // ADDIU $T1, $T1, 0x1a78
        c.T1 = c.T1 + 6776;
        if (CpuTracking) Addi(9, 9, unchecked((short)(ushort)(6776)), c.T1, c.T1 - 6776);

        // SW $RA, 0x10($SP)
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        if (CpuTracking) Sw(31, c.SP + 16, c.RA);

        // LW $T0, 0xc($T1)
        c.T0 = ram.ReadU32((uint)(c.T1 + 12));
        // The pointer loaded from T1+12 is reread before each later use, so it must stay at that
        // address for the whole routine.
        if (CpuTracking) Lw(8, c.T1 + 12, c.T0);

        // LW $V1, 0x8($T0)
        c.V1 = ram.ReadU32((uint)(c.T0 + 8));
        // V1 is the old cursor, where this 16-byte command is written; the cursor moves past it
        // before any field is filled.
        if (CpuTracking) Lw(3, c.T0 + 8, c.V1);

        // ADDIU $V0, $V1, 0x10
        c.V0 = c.V1 + 16;
        if (CpuTracking) Addi(2, 3, unchecked((short)(ushort)(16)), c.V0, c.V1);

        // SW $V0, 0x8($T0)
        ram.WriteU32((uint)(c.T0 + 8), c.V0);
        if (CpuTracking) Sw(2, c.T0 + 8, c.V0);

        // LW $T0, 0x28($SP)
        c.T0 = ram.ReadU32((uint)(c.SP + 40));
        if (CpuTracking) Lw(8, c.SP + 40, c.T0);

        // LW $T2, 0x2c($SP)
        c.T2 = ram.ReadU32((uint)(c.SP + 44));
        if (CpuTracking) Lw(10, c.SP + 44, c.T2);

        // LW $T3, 0x30($SP)
        c.T3 = ram.ReadU32((uint)(c.SP + 48));
        if (CpuTracking) Lw(11, c.SP + 48, c.T3);

        // ADDIU $V0, $ZERO, 0x3
        c.V0 = unchecked((uint)3);
        if (CpuTracking) Const(2, unchecked((uint)3));

        // SB $V0, 0x3($V1)
        ram.WriteU8((uint)(c.V1 + 3), unchecked((byte)c.V0));
        // Byte 3 gets 3 and byte 7 gets 2, set apart from the colour bytes at 4, 5 and 6.
        if (CpuTracking) InvalidateMem(c.V1 + 3, c.V0);

        // ADDIU $V0, $ZERO, 0x2
        c.V0 = unchecked((uint)2);
        if (CpuTracking) Const(2, unchecked((uint)2));

        // SB $V0, 0x7($V1)
        ram.WriteU8((uint)(c.V1 + 7), unchecked((byte)c.V0));
        if (CpuTracking) InvalidateMem(c.V1 + 7, c.V0);

        // SH $A2, 0xc($V1)
        ram.WriteU16((uint)(c.V1 + 12), unchecked((ushort)c.A2));
        if (CpuTracking) Sh(6, c.V1 + 12, c.A2);

        // SH $A3, 0xe($V1)
        ram.WriteU16((uint)(c.V1 + 14), unchecked((ushort)c.A3));
        if (CpuTracking) Sh(7, c.V1 + 14, c.A3);

        // SB $T0, 0x4($V1)
        ram.WriteU8((uint)(c.V1 + 4), unchecked((byte)c.T0));
        // Only the low byte of each stacked argument is stored.
        if (CpuTracking) InvalidateMem(c.V1 + 4, c.T0);

        // SB $T2, 0x5($V1)
        ram.WriteU8((uint)(c.V1 + 5), unchecked((byte)c.T2));
        if (CpuTracking) InvalidateMem(c.V1 + 5, c.T2);

        // SB $T3, 0x6($V1)
        ram.WriteU8((uint)(c.V1 + 6), unchecked((byte)c.T3));
        if (CpuTracking) InvalidateMem(c.V1 + 6, c.T3);

        // LW $V0, 0xc($T1)
        c.V0 = ram.ReadU32((uint)(c.T1 + 12));
        if (CpuTracking) Lw(2, c.T1 + 12, c.V0);

        // LH $V0, 0x2034($V0)
        c.V0 = ram.ReadU16((uint)(c.V0 + 8244));
        if (CpuTracking) Lh(2, c.V0 + 8244, c.V0);

        // ADDU $V0, $V0, $A0
        uint _3 = c.V0;
        uint _4 = c.A0;
        c.V0 = unchecked(_3 + _4);
        // Example: an offset of 100 at +0x2034 and an A0 of 20 store 120 at +8.
        if (CpuTracking) Add(2, 2, 4, c.V0, _3, _4);

        // SH $V0, 0x8($V1)
        ram.WriteU16((uint)(c.V1 + 8), unchecked((ushort)c.V0));
        if (CpuTracking) Sh(2, c.V1 + 8, c.V0);

        // LW $V0, 0xc($T1)
        c.V0 = ram.ReadU32((uint)(c.T1 + 12));
        if (CpuTracking) Lw(2, c.T1 + 12, c.V0);

        // LH $V0, 0x2036($V0)
        c.V0 = ram.ReadU16((uint)(c.V0 + 8246));
        if (CpuTracking) Lh(2, c.V0 + 8246, c.V0);

        // ADDU $V0, $V0, $A1
        uint _5 = c.V0;
        uint _6 = c.A1;
        c.V0 = unchecked(_5 + _6);
        if (CpuTracking) Add(2, 2, 5, c.V0, _5, _6);

        // SH $V0, 0xa($V1)
        ram.WriteU16((uint)(c.V1 + 10), unchecked((ushort)c.V0));
        if (CpuTracking) Sh(2, c.V1 + 10, c.V0);

        // LW $A0, 0xc($T1)
        c.A0 = ram.ReadU32((uint)(c.T1 + 12));
        if (CpuTracking) Lw(4, c.T1 + 12, c.A0);

        // Delay slot instruction (executed before branch):
        // ADDU $A1, $ZERO, $V1
        c.A1 = c.V1;
        // A1 must point at the new command before AddPrim runs.
        if (CpuTracking) Move(5, 3, c.A1);

        // ADDIU $A0, $A0, 0x20
        c.A0 = c.A0 + 32;
        if (CpuTracking) Addi(4, 4, unchecked((short)(ushort)(32)), c.A0, c.A0 - 32);

        // JAL AddPrim
        c.RA = 2147577212;
        if (CpuTracking) Const(31, unchecked((uint)2147577212));
        // RA is restored from the stack afterwards, because the callee may change it.
        AddPrim_main(c, m);

        // LW $RA, 0x10($SP)
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        if (CpuTracking) Lw(31, c.SP + 16, c.RA);

        // Delay slot instruction (executed before branch):
        // ADDIU $SP, $SP, 0x18
        c.SP = c.SP + 24;
        if (CpuTracking) Addi(29, 29, unchecked((short)(ushort)(24)), c.SP, c.SP - 24);
    }
}
