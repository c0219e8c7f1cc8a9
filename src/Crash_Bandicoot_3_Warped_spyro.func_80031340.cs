/*
 * Runs a fixed setup sequence over globals in the 0x8007xxxx block, as translated MIPS code using
 * explicit CpuContext registers and PSMemory reads and writes. It calls func_80031180, copies six
 * words from 0x80073098 to 0x800730B0, and clears eight words between 0x800730E0 and 0x80073100.
 * It then passes buffers at 0x8007306C and 0x80073060 through four helper calls and stores one
 * helper result at 0x80073120. It finishes by clearing two words below 0x80070000. Saved registers
 * and SP match their entry values on return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes no arguments and sets no result register itself; V0 on return is whatever
    /// func_800312E0 left there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031340(CpuContext c, IMemory m)
    {
        // ms does this method's own reads and writes, while the untyped m is passed on to every
        // callee.
        var ms = (PSMemory)m;
        // The old SP is kept only so the PGXP mirror can record the subtraction.
        var lr_80033478 = c.SP;
        c.SP = c.SP - 0x20u;
        // Each PGXP line repeats the operation before it using MIPS register numbers (29 is SP, 31
        // is RA, 16 and 17 are S0 and S1), and runs only while tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, lr_80033478);
        // RA, S1 and S0 are saved at SP+0x18, +0x14 and +0x10 because the calls below may
        // overwrite them. They are read back from the same slots at the end.
        ms.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        ms.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        ms.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // Setting RA to the address after the call site mirrors the jal that the callee expects.
        c.RA = 0x80031354u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This runs before the loads below, so the copied words are the values after it returns.
        func_80031180(c, m);
        // S0 becomes 0x800730B0 and S1 becomes 0x800730B0 - 0x44 = 0x8007306C. Both survive the
        // calls because callees must preserve them.
        c.S0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var lr_80033564 = c.S0;
        c.S0 = c.S0 + 0x30B0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x30B0), c.S0, lr_80033564);
        var lr_8003356C = c.S0;
        c.S1 = c.S0 - 0x44u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, unchecked((short)0xFFBC), c.S1, lr_8003356C);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Six consecutive words, 0x80073098 through 0x800730AC, are loaded in order into V0, V1
        // and A1 to T0.
        c.V0 = ms.ReadU32(c.V0 + 0x3098u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x3098u, c.V0);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 0x309Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x309Cu, c.V1);
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ms.ReadU32(c.A1 + 0x30A0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x30A0u, c.A1);
        c.A2 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ms.ReadU32(c.A2 + 0x30A4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0x30A4u, c.A2);
        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ms.ReadU32(c.A3 + 0x30A8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x30A8u, c.A3);
        c.T0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = ms.ReadU32(c.T0 + 0x30ACu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 0x30ACu, c.T0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Eight words are cleared: 0x800730E0 through 0x800730F4, then 0x800730FC and 0x80073100.
        // 0x800730F8 is skipped.
        ms.WriteU32(c.At + 0x30E0u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30E0u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30E4u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30E4u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30E8u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30E8u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30ECu, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30ECu, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30F0u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30F0u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30F4u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30F4u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30FCu, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x30FCu, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x3100u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x3100u, 0x00000000u);
        // The first store uses S0 (0x800730B0) as its base, so the six loaded words land at
        // 0x800730B0 through 0x800730C4, 0x18 bytes above their source, in the same order.
        ms.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30B4u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x30B4u, c.V1);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30B8u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x30B8u, c.A1);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30BCu, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 0x30BCu, c.A2);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30C0u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 0x30C0u, c.A3);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 0x30C4u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 0x30C4u, c.T0);
        // func_800311EC gets A0 = 0x8007306C.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80031404u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800311EC(c, m);
        // func_80016D54 gets 0x8007306C as both A0 and A1, and A2 = the word at 0x80073108.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A2 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ms.ReadU32(c.A2 + 0x3108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0x3108u, c.A2);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x80031418u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        var lr_80033D28 = c.S0;
        // S0 becomes 0x800730B0 - 0x50 = 0x80073060, 0xC bytes below S1. It is A0 for the next two
        // calls, and S1 is A1 for func_80016CFC.
        c.S0 = c.S0 - 0x50u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xFFB0), c.S0, lr_80033D28);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x80031428u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80031430u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80030EF0(c, m);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The V0 returned by func_80030EF0 for buffer 0x80073060 is kept at 0x80073120.
        ms.WriteU32(c.At + 0x3120u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x3120u, c.V0);
        c.RA = 0x80031440u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800312E0(c, m);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // These two clears happen after func_800312E0 returns, at 0x80070000 - 0x914 = 0x8006F6EC
        // and 0x80070000 - 0x6E4 = 0x8006F91C.
        ms.WriteU32(c.At - 0x914u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x914u, 0x00000000u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At - 0x6E4u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x6E4u, 0x00000000u);
        // The restores must come before SP is raised by 0x20, because they read the frame slots.
        c.RA = ms.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = ms.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        var lr_80034080 = c.SP;
        c.SP = c.SP + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0020), c.SP, lr_80034080);
    }
}
