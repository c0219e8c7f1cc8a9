using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>Auto-generated from ELF text section. Do not edit.</summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F648(CpuContext ctx, IMemory mem)
    {
        var psMem = (PSMemory)mem;
        uint v0;
        uint v1;
        unchecked
        {
            // 0x8002F648: lw $v1, 0 ($a2)
            ctx.V1 = psMem.ReadU32(ctx.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A2, ctx.V1);
            // 0x8002F64C: lw $v0, 0 ($a1)
            ctx.V0 = psMem.ReadU32(ctx.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A1, ctx.V0);
            // 0x8002F650: subu $v1, $v1, $v0
            v1 = ctx.V1;
            v0 = ctx.V0;
            ctx.V1 = (uint)(v1 - v0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, v1, v0);
            // 0x8002F654: subu $v0, $v0, $v1
            v0 = ctx.V0;
            v1 = ctx.V1;
            ctx.V0 = (uint)(v0 - v1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, v0, v1);
            // 0x8002F658: sw $v0, 0 ($a0)
            psMem.WriteU32(ctx.A0, ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ctx.A0, ctx.V0);
            // 0x8002F65C: lw $v0, 4 ($a2)
            ctx.V0 = psMem.ReadU32(unchecked(ctx.A2 + 4u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(ctx.A2 + 4u), ctx.V0);
            // 0x8002F660: sw $v0, 4 ($a0)
            psMem.WriteU32(unchecked(ctx.A0 + 4u), ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(ctx.A0 + 4u), ctx.V0);
            // 0x8002F664: lw $v0, 8 ($a2)
            ctx.V0 = psMem.ReadU32(unchecked(ctx.A2 + 8u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(ctx.A2 + 8u), ctx.V0);
            // 0x8002F668: sw $v0, 8 ($a0)
            psMem.WriteU32(unchecked(ctx.A0 + 8u), ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(ctx.A0 + 8u), ctx.V0);
            return;
        }
    }
}
