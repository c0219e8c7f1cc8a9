using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        // func_8003FC5C @ 0x8003FC5C;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003FC5C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory; later calls still
            // receive the uncast m.
            PSMemory ps = (PSMemory)m;

/* 0x8003FC5C */ c.T9 = ps.ReadU32(c.GP + 168);
                // The tracker is given register index 25 (T9) along with the address read, so it
                // records where the loaded value came from.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)(c.GP + 168), c.T9);
/* 0x8003FC60 */ c.RA = 0x8003FC64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
/* 0x8003FC64 */ func_8003F754(c, m);
/* 0x8003FC68 */ c.S3 = ps.ReadU32(c.SP + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 44), c.S3);
/* 0x8003FC6C */ c.RA = 0x8003FC6C;
/* 0x8003FC70 */ Dispatcher.Call(c, m, c.T8);
                // T8 is tested after the indirect call. A nonzero value hands control to
                // func_8003CE60 and ends this routine there, skipping the remaining steps.
                if (c.T8 != 0)
                {
/* 0x8003FC70 */     func_8003CE60(c, m); return;

                }
/* 0x8003FC74 */ c.S7 = 0x80030000;
                // Register 23 is S7. The upper half set here is completed by the OR below, in the
                // call's delay slot, before func_8003F5D8 starts.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
/* 0x8003FC80 */ var lea_t = c.S7; c.S7 |= 53500; if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)53500, c.S7, lea_t); }
/* 0x8003FC78 */ c.RA = 0x8003FC7C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
/* 0x8003FC7C */ func_8003F5D8(c, m);
/* 0x8003FC80 */ func_8003CC88(c, m);
/* 0x8003FC84 */ return;
        }
    }
}
