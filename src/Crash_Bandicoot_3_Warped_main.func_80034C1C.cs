/*
 * Runs only when the signed halfword at GP+644 is at least 2 and the word at GP+672 equals 3, then
 * branches on A0 shifted right arithmetically by 8. A result of exactly 3 sets the word at GP+656
 * to 16383 or 0 from two flag words, then calls func_800352FC on 0x8006CFC8 with (2,0) and on
 * 0x8006CFDC with (0,1). Any other result calls it on 0x8006CFDC with (1,0) and on 0x8006CFC8 with
 * (3,0), and clears GP+656. Both paths then pass the halfwords at GP+678, 0x8006CFDC and GP+656
 * (twice) to func_80056DAC. A 24-byte stack frame holds RA and S0, and they are restored at
 * L_80034D04.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034C1C(CpuContext c, IMemory m) {
            PSMemory ms = (PSMemory) m;
            // Signed load, so any value below 2, negatives included, skips all work and goes
            // straight to the epilogue.
            c.V0 = (uint)(short)ms.ReadU16(c.GP + 644u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.GP + 644u, c.V0); }
            {
                uint tmp2c = c.SP;
                // Frame layout: S0 at SP+16, RA at SP+20; the epilogue reads both back from the
                // same offsets.
                c.SP = (uint)(c.SP + -24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, tmp2c); }
            }
            ms.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            {
                uint tmp88 = c.V0;
                c.V0 = (uint)((int)(uint)c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, tmp88); }
            }
            if (c.V0 != 0)
            {
                // S0 is stored on both sides of the branch, so the restore at L_80034D04 is valid
                // whichever way the test goes.
                ms.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                goto L_80034D04;
            }
            ms.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.V1 = ms.ReadU32(c.GP + 672u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 672u, c.V1); }
            c.V0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Only the value 3 continues; any other value goes to the epilogue after the shift.
            if (c.V1 != c.V0)
            {
                {
                    uint tmpd8 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, tmpd8); }
                }
                goto L_80034D04;
            }
            else
            {
                {
                    uint tmpf0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, tmpf0); }
                }
                if ((int)c.A0 <= 0)
                {
                    {
                        uint tmp104 = c.A0;
                        uint otmp104 = c.V0;
                        c.V0 = (uint)((int)(uint)tmp104 < (int)(uint)otmp104 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, tmp104, otmp104); }
                    }
                }
                else
                {
                    {
                        uint tmpf4 = c.A0;
                        uint otmpf4 = c.V0;
                        c.V0 = (uint)((int)(uint)tmpf4 < (int)(uint)otmpf4 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, tmpf4, otmpf4); }
                    }
                    // A0 of 1 or 2 is below V0 (3) and takes the non-3 sequence directly.
                    if (c.V0 != 0)
                    {
                        c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                        goto L_800350EC;
                    }
                    c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                    if (c.A0 == c.V1)
                    {
                        c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        goto L_800350CC;
                    }
                    c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            }
        L_800350EC:
            {
                uint tmp108 = c.S0;
                // 0x80070000 - 12324 = 0x8006CFDC. S0 keeps it across both calls because the
                // second call's address is derived from it.
                c.S0 = (uint)(c.S0 + -12324); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -12324, c.S0, tmp108); }
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147699828u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800352FC(c, m);
            // If the callee left RA different from the return address set here, control does not
            // resume in this method and it returns without running the epilogue.
            if (c.RA != 2147699828u) return;
            {
                uint tmp124 = c.S0;
                // 20 bytes lower: 0x8006CFC8.
                c.A0 = (uint)(c.S0 + -20); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, -20, c.A0, tmp124); }
            }
            c.A1 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147699844u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800352FC(c, m);
            if (c.RA != 2147699844u) return;
            ms.WriteU32(c.GP + 656u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 656u, 0u); }
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L_800350F8;
        L_800350CC:
            {
                uint tmp16c = c.V0;
                // 0x80070000 - 29032 = 0x80068E98; the words at +236 and then +232 are tested.
                c.V1 = (uint)(c.V0 + -29032); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -29032, c.V1, tmp16c); }
            }
            c.V0 = ms.ReadU32(c.V1 + 236u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 236u, c.V0); }
            // If either word is nonzero, 16383 is stored to GP+656; only when both are zero is 0
            // stored instead.
            if (c.V0 != 0)
            {
                c.V0 = 16383; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_800351F4;
            }
            c.V0 = 16383; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = ms.ReadU32(c.V1 + 232u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 232u, c.V0); }
            if (c.V0 != 0)
            {
                c.V0 = 16383; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_800351F4;
            }
            c.V0 = 16383; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ms.WriteU32(c.GP + 656u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 656u, 0u); }
            c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            goto L_800351E0;
        L_800351F4:
            ms.WriteU32(c.GP + 656u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 656u, c.V0); }
            c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        L_800351E0:
            {
                uint tmp1f4 = c.S0;
                // 0x80070000 - 12344 = 0x8006CFC8, so this path calls on the two entries in the
                // reverse order of the other path.
                c.S0 = (uint)(c.S0 + -12344); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -12344, c.S0, tmp1f4); }
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147699932u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800352FC(c, m);
            if (c.RA != 2147699932u) return;
            {
                uint tmp210 = c.S0;
                // S0 + 20 = 0x8006CFDC, the entry used first on the other path.
                c.A0 = (uint)(c.S0 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 20, c.A0, tmp210); }
            }
            c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2147699948u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800352FC(c, m);
            if (c.RA != 2147699948u) return;
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        L_800350F8:
            c.A0 = (uint)(short)ms.ReadU16(c.GP + 678u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.GP + 678u, c.A0); }
            // The halfword loaded here is also copied to A3, so func_80056DAC receives it as both
            // its third and fourth argument.
            c.A2 = (uint)(short)ms.ReadU16(c.GP + 656u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.GP + 656u, c.A2); }
            // 0x8006CFDC is read only after both func_800352FC calls have run.
            c.A1 = (uint)(short)ms.ReadU16((uint)(c.V0 + -12324)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, (uint)(c.V0 + -12324), c.A1); }
            c.A3 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            c.RA = 2147699972u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // No RA check follows because the code that comes next is the epilogue either way.
            func_80056DAC(c, m);
        L_80034D04:
            c.RA = ms.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = ms.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            {
                uint tmp228 = c.SP;
                c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, tmp228); }
            }
        }
    }
}
