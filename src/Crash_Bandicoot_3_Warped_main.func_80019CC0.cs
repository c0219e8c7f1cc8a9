/*
 * Tests whether the 32-bit word at offset 0x100 from the address in A0 has any bit of the mask in
 * A1 set. The result goes in V0: A0 itself when a masked bit is set, or 0 when none is. V1 is left
 * holding the masked word. When CpuTracking is on, each register write is also reported to the
 * PGXP tracker.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019CC0(CpuContext c, IMemory m) {
            // The cast throws if m is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            
            // 0x80019CC0: addu $v0, $a0, $zero
            c.V0 = c.A0;
    
            if (CpuTracking) {
                // Indices are MIPS register numbers: 2 is $v0 and 4 is $a0.
                PgxpCpu.Move(2, 4, c.V0);
            }
            
            // 0x80019CC4: lw $v1, 0x100($v0)
            c.V1 = mem.ReadU32(c.V0 + 256u);
    
            if (CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 256u, c.V1);
            }
            
            // 0x80019CC8: and $v1, $v1, $a1
            uint t = c.V1;
            uint t2 = c.A1;
            // For example, word 0x0C with mask 0x04 gives 0x04, so V0 keeps A0.
            c.V1 = (uint)(t & t2);
    
            if (CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 5, c.V1, t, t2);
            }
            
            // 0x80019CCC: beql $v1, $zero, L_80019CDC
            if (c.V1 == 0u) {
                // 0x80019CD0: addu $v0, $zero, $zero
                c.V0 = 0u;
    
                if (CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                // Under beql the delay-slot instruction runs only when the branch is taken, so V0
                // is zeroed only on this path.
                return; /* branch */
            }
            
            // 0x80019CDC: jr $ra
            return;
        }
    }
}
