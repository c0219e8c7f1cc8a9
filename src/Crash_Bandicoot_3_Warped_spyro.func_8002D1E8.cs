/*
 * Runs func_8002B438 inside a 24-byte stack frame, saving RA at SP+16 before the call and
 * restoring it afterwards so this function still returns to its caller; each register change is
 * also reported to Pgxp when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D1E8(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            // addiu $sp, $sp, -0x18
            {
                uint _prev = c.SP;
                // Adding 4294967272 wraps modulo 2^32 to subtracting 24, e.g. SP 0x801FFF00
                // becomes 0x801FFEE8.
                c.SP = unchecked(c.SP + 4294967272);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _prev);
            }

            // sw $ra, 0x10($sp)
            ps.WriteU32(unchecked(c.SP + 16u), unchecked(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 16u), c.RA);

            // jal 0x8002B438
            c.RA = 0x8002D1F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The callee may overwrite RA, which is why RA was saved first.
            func_8002B438(c, m);

            // lw $ra, 0x10($sp)
            c.RA = ps.ReadU32(unchecked(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16u), c.RA);

            // addiu $sp, $sp, 0x18
            {
                uint _prev = c.SP;
                // Undoes the earlier subtraction, so SP ends at its value on entry.
                c.SP = unchecked(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _prev);
            }

            // jr $ra
            return;
        }
    }
}
