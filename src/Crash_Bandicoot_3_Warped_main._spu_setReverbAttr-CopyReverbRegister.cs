/*
 * Copies selected 16-bit values from the structure at A0 into a register block whose base is a
 * pointer read from memory. The 32-bit word at A0 picks which values are copied: bit n sends the
 * halfword at A0+4+2n to base+0x1C0+2n, and a zero word copies all thirty-two.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_setReverbAttr(CpuContext c, IMemory m) {

            var ps1 = (PSMemory)m;
            c.A1 = ps1.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
            uint maskSource = c.A1;
            // A2 is 1 only when the flag word is zero, and that case forces every copy below,
            // including the bit-31 one.
            c.A2 = c.A1 < 1u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(6, 5, (ushort)1, c.A2, maskSource);

            for (int bit = 0; bit < 31; bit++) {
                uint mask = 1u << bit;
                if (bit < 16) {
                    uint flags = c.A1;
                    c.V0 = c.A1 & mask;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)mask, c.V0, flags);
                } else {
                    // For bits 16 and up, V0 starts as the nonzero mask itself. The AND runs only
                    // when A2 is 0, so a zero flag word still passes the test below.
                    c.V0 = mask;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (c.A2 == 0) {
                        uint flags = c.A1;
                        uint bitMask = c.V0;
                        c.V0 = flags & bitMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, flags, bitMask);
                    }
                }
                if (c.A2 != 0 || c.V0 != 0) {
                    // Example: bit 3 copies the halfword at A0+0xA to base+0x1C6.
                    CopyReverbRegister(c, ps1, (uint)(0x4 + 2 * bit), (uint)(0x1c0 + 2 * bit));
                }
            }
            // Bit 31 is tested by the sign of the flag word, and its offsets 0x42 and 0x1FE
            // continue the same layout.
            if (c.A2 != 0 || (int)(c.A1) < 0) {
                CopyReverbRegister(c, ps1, 0x42, 0x1fe);
            }

            static void CopyReverbRegister(CpuContext c, PSMemory ps1, uint sourceOffset, uint registerOffset) {
                // The base pointer is reloaded on every call, so V1 and V0 are overwritten each
                // time and still hold the last copy's values when the method returns.
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 324, c.V1);
                c.V0 = ps1.ReadU16(c.A0 + sourceOffset);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + sourceOffset, c.V0);
                ps1.WriteU16(c.V1 + registerOffset, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + registerOffset, c.V0);
            }
        }
    }
}
