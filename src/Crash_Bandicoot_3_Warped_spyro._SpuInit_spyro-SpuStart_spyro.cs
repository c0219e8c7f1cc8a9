/*
 * Emulated MIPS routines that set up sound state. Registers live in the CpuContext and guest RAM
 * is reached through PSMemory, and every register or memory step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on. _SpuInit_spyro resets callbacks and runs _spu_init_spyro. It then calls
 * SpuStart_spyro and clears a block of globals near 0x8006CF00 and 0x8006D3xx. SpuStart_spyro uses
 * the word at 0x8006D37C as a run-once flag, so its critical-section setup happens only while that
 * word is zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SpuInit_spyro(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint tmpADDR;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, (uint)(c.SP + 24));
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to the address after each call before the call is made, so callees and
            // PGXP see the same link value.
            c.RA = 0x80057C54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ResetCallback_spyro(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80057C5C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_init_spyro(c, m);
            // A nonzero A0 argument skips the halfword fill loop. Both paths leave A0 at 0xC000.
            if (c.S0 != 0) {
                c.A0 = 0xC000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 49152, c.A0, (uint)0);
            } else {
                c.A0 = 0xC000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 49152, c.A0, (uint)0);
                c.V1 = 0x17;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmpADDR = c.V0;
                // 0x80070000 - 0x308A gives 0x8006CF76, the highest halfword address the loop
                // writes.
                c.V0 -= 0x308A;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12426, c.V0, tmpADDR);
                // Writes 0xC000 downward one halfword at a time while V1 counts 23 to 0, for 24
                // stores. The last store lands at 0x8006CF76 - 23*2 = 0x8006CF48. V1 is checked
                // after it is decremented, so the break leaves V1 at -1 as a signed value.
                while (true) {
                    // Interrupts are polled on each pass so they are serviced while the loop runs.
                    Interrupts.Poll(c, m);
                    mem.WriteU16(c.V0, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0, c.A0);
                    tmpADDR = c.V1;
                    c.V1 -= 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmpADDR);
                    if ((int)c.V1 < 0) break;
                    tmpADDR = c.V0;
                    c.V0 -= 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, tmpADDR);
                }
                tmpADDR = c.V0;
                // This final step leaves V0 at 0x8006CF46.
                c.V0 -= 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, tmpADDR);
            }
            c.RA = 0x80057C88;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called on both branches. A second SpuStart_spyro call elsewhere does nothing while
            // its flag stays set.
            SpuStart_spyro(c, m);
            c.A0 = 0xD1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Loads the word at 0x80070000 - 0x2C18 = 0x8006D3E8. It is stored to 0x8006CF28 below
            // and also passed to _spu_FsetRXX_spyro in A1.
            c.A1 = mem.ReadU32(c.A1 - 0x2C18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 11288, c.A1);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Each write rebuilds At from 0x80070000. For example, At - 12512 is 0x8006CF20. The
            // halfword stores at -12492 and -12490 clear 0x8006CF34 and 0x8006CF36.
            mem.WriteU32(c.At - 12512, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12512, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12508, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12508, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12496, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12496, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At - 12492, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 12492, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At - 12490, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 12490, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12488, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12488, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12484, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12484, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12504, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 12504, c.A1);
            // The _spu_FsetRXX_spyro arguments are A0 = 0xD1, A1 = the word loaded above, and A2 =
            // 0.
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x80057CDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_FsetRXX_spyro(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // These globals are cleared after _spu_FsetRXX_spyro returns, so they hold zero when
            // this method exits. They are 0x8006D3DC, D3E0, D3E4, CF1C, D39C, CF18, CF44, CF40 and
            // D378.
            mem.WriteU32(c.At - 11300, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11300, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 11296, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11296, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 11292, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11292, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12516, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12516, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 11364, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11364, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12520, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12520, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12476, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12476, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 12480, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 12480, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 11400, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11400, 0);
            // Restores RA and S0 from the frame. This relies on the callees leaving SP as it was.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            tmpADDR = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmpADDR);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuStart_spyro(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 11396);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11396, c.V0);
            uint tmpADDR;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, (uint)(c.SP + 24));
            if (c.V0 != 0) {
                mem.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            } else {
                mem.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The flag is set to 1 before setup begins, so later calls take the short path.
                mem.WriteU32(c.At - 11396, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11396, c.V0);
                c.RA = 0x80057D60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The next three calls and the store happen between EnterCriticalSection_spyro and
                // ExitCriticalSection_spyro.
                EnterCriticalSection_spyro(c, m);
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                tmpADDR = c.A0;
                // 0x80060000 - 0x7DEC gives 0x80058214, which is passed in A0.
                c.A0 -= 0x7DEC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32236, c.A0, tmpADDR);
                c.RA = 0x80057D70;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _SpuDataCallback_spyro(c, m);
                c.A0 = 0xF0000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                tmpADDR = c.A0;
                c.A0 |= 0x9;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 9, c.A0, tmpADDR);
                c.A1 = 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0x2000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80057D88;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Arguments are A0 = 0xF0000009, A1 = 0x20, A2 = 0x2000 and A3 = 0. The V0 result
                // is copied to A0.
                func_80059CF4(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The result is stored at 0x80070000 - 12524 = 0x8006CF14. It also stays in A0 as
                // the argument for func_80059D14.
                mem.WriteU32(c.At - 12524, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 12524, c.A0);
                c.RA = 0x80057D9C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80059D14(c, m);
                c.RA = 0x80057DA4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ExitCriticalSection_spyro(c, m);
            }
            // Both branches saved RA at SP+16, so this one restore covers either path.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            tmpADDR = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmpADDR);
            return;
        }
    }
}
