using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005458C(CpuContext c, IMemory m) {
        var ps_m = (PSMemory)m;
L_8005458C:
        // lui $v0, 0x8010
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x8D8($v0)
        c.V0 = ps_m.ReadU32((uint)((int)c.V0 + -2264));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + -2264), c.V0);
        // andi $v1, $v0, 0x3F
        {
            uint by = c.V0;
            c.V1 = c.V0 & 0x3F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0x3F, c.V1, by);
        }
        // addiu $v0, $zero, 0x3F
        c.V0 = (uint)((int)0 + 0x3F);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne $v1, $v0, L_80054630
        if (c.V1 != c.V0) {
            goto L_80054630;
        }
        // sll $v1, $v1, 2
        {
            uint by = c.V1;
            // The reserved path still shifts V1 (63 becomes 252), so V1 holds the same value it
            // would after the other path's shift.
            c.V1 = (uint)((int)c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, by);
        }
        // addiu $v0, $zero, -0x1
        c.V0 = unchecked((uint)((int)0 + -0x1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800546A8;
L_80054630:
        // sll $v1, $v1, 2
        {
            uint by = c.V1;
            // The shift scales the index to 4-byte table entries: index 5 becomes offset 20, and
            // the largest index here, 62, becomes 248.
            c.V1 = (uint)((int)c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, by);
        }
        // lui $v0, 0x8010
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x4820($v0)
        c.V0 = ps_m.ReadU32((uint)((int)c.V0 + 18464));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 18464), c.V0);
        // addu $v1, $v1, $v0
        {
            uint lhs = c.V1;
            uint rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        // lw $v0, 0x0($v1)
        c.V0 = ps_m.ReadU32(c.V1 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V1 + 0), c.V0);
        // lbu $v0, 0x0($v0)
        c.V0 = ps_m.ReadU8(c.V0 + 0);
        // Register 2 loses its precision tracking after this byte load rather than being given a
        // tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);    // lbu $v0
L_800546A8:
        return;
    }
}
