using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Each drive register is reached through a pointer word stored at 0x8005EF28 and nearby, so
    /// every write first reloads that pointer instead of using a fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void CD_vol_spyro(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // CD_vol_spyro
        // 800335c4         lui v1, 0x8006
        c.V1 = 0x80060000;
        // 0x80060000 - 4312 = 0x8005EF28, the word holding the index register pointer.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800335c8         lw v1, -0x10d8(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4312));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4312), c.V1);
        // 800335cc         addiu v0, zero, 0x2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 800335d0         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 800335d4         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800335d8         lw v1, -0x10d0(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4304));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4304), c.V1);
        // 800335dc         lb v0, 0x0(a0)
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 800335e0         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 800335e4         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800335e8         lw v1, -0x10cc(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4300), c.V1);
        // 800335ec         lb v0, 0x1(a0)
        c.V0 = mem.ReadU8((uint)(c.A0 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 800335f0         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 800335f4         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800335f8         lw v1, -0x10d8(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4312));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4312), c.V1);
        // 800335fc         addiu v0, zero, 0x3
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 80033600         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 80033604         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80033608         lw v1, -0x10d4(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4308));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4308), c.V1);
        // 8003360c         lb v0, 0x2(a0)
        c.V0 = mem.ReadU8((uint)(c.A0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80033610         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 80033614         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80033618         lw v1, -0x10d0(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4304));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4304), c.V1);
        // 8003361c         lb v0, 0x3(a0)
        c.V0 = mem.ReadU8((uint)(c.A0 + 3));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80033620         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 80033624         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80033628         lw v1, -0x10cc(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4300), c.V1);
        // 8003362c         addiu v0, zero, 0x20
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 80033630         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 80033634         addu v0, zero, zero
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
    }
}
