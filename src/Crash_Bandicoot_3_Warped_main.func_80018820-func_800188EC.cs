/*
 * Two routines work on a shared CPU register context and a memory image, following the MIPS
 * calling convention. Arguments arrive in A0–A3 and in caller stack slots, and callee-saved
 * registers S0–S6 and RA are spilled to a stack frame and restored before returning. func_80018820
 * makes up to two paired calls, func_8001832C then func_800186D8, which share a scratch area in
 * its frame, and it returns its sixth argument in V0. func_800188EC calls SetGeomScreen_main,
 * SetGeomOffset_main and func_80018DA8, then clears or sets fixed words around 0x80065C70 and
 * 0x80068E98. Each guarded PgxpCpu call repeats the operation just before it for the PGXP tracker,
 * where 29 is SP, 31 is RA, 16–22 are S0–S6, 4–7 are A0–A3 and 2–3 are V0–V1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>Address: 0x80018820</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018820(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 0x150-byte frame, so the caller's stack argument slots now sit at SP+0x160
        // and above.
        c.SP = c.SP - 0x150u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-336), c.SP, oldSp);

        ram.WriteU32(c.SP + 0x144u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x144u, c.S5);
        // Moves the incoming arguments into callee-saved registers so they survive the calls
        // below: A0 goes to S5, A1 to S3, A2 to S4 and A3 to S2.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        ram.WriteU32(c.SP + 0x13Cu, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x13Cu, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        ram.WriteU32(c.SP + 0x140u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x140u, c.S4);
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        ram.WriteU32(c.SP + 0x138u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x138u, c.S2);
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        ram.WriteU32(c.SP + 0x148u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x148u, c.S6);
        // SP+0x160 is the caller's fifth-argument slot (0x150 + 0x10), so S6 holds the fifth
        // argument and S0, loaded below from SP+0x164, holds the sixth.
        c.S6 = ram.ReadU32(c.SP + 0x160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x160u, c.S6);
        c.V1 = c.SP + 0x2Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)47, c.V1, c.SP);
        ram.WriteU32(c.SP + 0x130u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x130u, c.S0);
        c.S0 = ram.ReadU32(c.SP + 0x164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x164u, c.S0);
        c.V0 = 0xFFFFFFF0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.SP + 0x134u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x134u, c.S1);
        uint left = c.V1;
        uint right = c.V0;
        // Masking with 0xFFFFFFF0 rounds SP+0x2F down to a 16-byte boundary inside the frame,
        // between SP+0x20 and SP+0x2F. For example, with SP = 0x801FFE00, SP+0x2F = 0x801FFE2F
        // becomes 0x801FFE20.
        c.S1 = left & right;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 3, 2, c.S1, left, right);
        ram.WriteU32(c.SP + 0x14Cu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14Cu, c.RA);

        // The first call pair runs only when the fourth argument is nonzero.
        if (c.S2 != 0u)
        {
            // A1 and A2 are not reloaded here because nothing has changed them since entry, so
            // func_8001832C still receives the original second and third arguments, with the
            // scratch area at SP+0x18 as its fourth.
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A3 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, c.A3, c.SP);
            c.RA = 0x80018878u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001832C(c, m);
            // The sixth argument is placed in the outgoing fifth-argument slot at SP+0x10 for
            // func_800186D8. It must be rewritten before each call, since a callee may overwrite
            // its own argument slots.
            ram.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            c.RA = 0x80018890u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800186D8(c, m);
        }

        // A0 is set to 1 before the branch. If S6 is zero it is simply discarded, and the return
        // value does not depend on it.
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        if (c.S6 != 0u)
        {
            // A1 and A2 are reloaded from S3 and S4 because the first call pair may have clobbered
            // the argument registers.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, c.A3, c.SP);
            c.RA = 0x800188A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001832C(c, m);
            ram.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // The second call pair mirrors the first, but uses mode 1 and the fifth argument in
            // place of the fourth.
            c.A3 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
            c.RA = 0x800188C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800186D8(c, m);
        }

        // The return value is the sixth argument, unchanged, whether or not either call pair ran.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // Registers are restored from the same offsets they were saved to, before the frame is
        // released, so the caller sees S0–S6, RA and SP as they were at entry.
        c.RA = ram.ReadU32(c.SP + 0x14Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14Cu, c.RA);
        c.S6 = ram.ReadU32(c.SP + 0x148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x148u, c.S6);
        c.S5 = ram.ReadU32(c.SP + 0x144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x144u, c.S5);
        c.S4 = ram.ReadU32(c.SP + 0x140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x140u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 0x13Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x13Cu, c.S3);
        c.S2 = ram.ReadU32(c.SP + 0x138u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x138u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 0x134u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x134u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 0x130u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x130u, c.S0);
        oldSp = c.SP;
        c.SP = c.SP + 0x150u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)336, c.SP, oldSp);
    }

    /// <summary>Address: 0x800188EC</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800188EC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint oldSp = c.SP;
        // This function uses a 0x20-byte frame, saving S0 at +0x10, S1 at +0x14 and RA at +0x18.
        c.SP = c.SP - 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);

        c.A0 = 0x120u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldValue = c.V0;
        c.V0 = c.V0 + 0x5C70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)23664, c.V0, oldValue);
        ram.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        c.S1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        oldValue = c.S1;
        c.S1 = c.S1 + 0x5C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)23696, c.S1, oldValue);
        ram.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        ram.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // 0x80060000 + 0x5C70 = 0x80065C70, so these stores clear the words at 0x80065C84,
        // 0x80065C88 and 0x80065C8C.
        ram.WriteU32(c.V0 + 0x1Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1Cu, 0u);
        ram.WriteU32(c.V0 + 0x18u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x18u, 0u);
        ram.WriteU32(c.V0 + 0x14u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x14u, 0u);
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        // The value 0x120 is stored at 0x80065C90 + 0xC4 = 0x80065D54 and is also left in A0 as
        // the argument to SetGeomScreen_main.
        ram.WriteU32(c.S1 + 0xC4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xC4u, c.V0);
        c.RA = 0x80018928u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGeomScreen_main(c, m);

        // SetGeomOffset_main receives 0 in both A0 and A1.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.RA = 0x80018934u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGeomOffset_main(c, m);

        // S1 is callee-saved, so it still holds 0x80065C90 after the calls. The block passed to
        // func_80018DA8 therefore starts at 0x80065CF0.
        c.S0 = c.S1 + 0x60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)96, c.S0, c.S1);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80018940u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80018DA8(c, m);

        c.V0 = 0x10000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        oldValue = c.V0;
        c.V0 = c.V0 | 0xF400u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)62464, c.V0, oldValue);
        // These stores come after func_80018DA8, so their values take precedence over anything
        // that call wrote to the same words. The block's word 0 (S1+0x60 equals S0) is cleared,
        // word +8 gets 0x1F400, and words +4, +0xC, +0x10 and +0x14 are cleared.
        ram.WriteU32(c.S1 + 0x60u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x60u, 0u);
        ram.WriteU32(c.S0 + 0x8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8u, c.V0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        oldValue = c.V0;
        // 0x80070000 - 29032 (0x7168) = 0x80068E98, so the two stores below clear 0x80068FA8 and
        // 0x80068FAC.
        c.V0 = c.V0 - 29032u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-29032), c.V0, oldValue);
        ram.WriteU32(c.S0 + 0x4u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x4u, 0u);
        ram.WriteU32(c.S0 + 0xCu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0xCu, 0u);
        ram.WriteU32(c.S0 + 0x10u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x10u, 0u);
        ram.WriteU32(c.S0 + 0x14u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x14u, 0u);
        // This clears 0x80065C90 + 0xA8 = 0x80065D38.
        ram.WriteU32(c.S1 + 0xA8u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0xA8u, 0u);
        ram.WriteU32(c.V0 + 0x110u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x110u, 0u);
        ram.WriteU32(c.V0 + 0x114u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x114u, 0u);

        // The saved RA, S1 and S0 are restored, and the frame is released before returning.
        c.RA = ram.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = ram.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        oldSp = c.SP;
        c.SP = c.SP + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, oldSp);
    }
}
