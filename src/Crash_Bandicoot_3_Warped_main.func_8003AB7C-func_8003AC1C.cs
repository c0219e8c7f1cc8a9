/*
 * Copies 16-bit halfwords from the address in A0 to the address in A1, reading and writing through
 * PSMemory and updating the CPU context registers in place. The fixed-size routines copy one to
 * four halfwords, and the last routine copies a count given in A2. Whenever Pgxp.CpuTracking is
 * on, each load, store and register add is also reported to PgxpCpu with the same address and
 * value. The fixed-size routines take the first halfword already in At and never read A0+0
 * themselves.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AB7C(CpuContext c, IMemory m) {
        // Leaves the context and memory unchanged.
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AB9C(CpuContext c, IMemory m) {
        ((PSMemory)m).WriteU16(c.A1, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1, c.At);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003ABBC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // At is stored as the first halfword, so the caller has to load it beforehand. V0 carries
        // the second halfword from A0+2 to A1+2 and still holds it on return.
        c.V0 = (uint)(mem.ReadU16((uint)(c.A0 + 2)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        }
        mem.WriteU16(c.A1, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1, c.At);
        }
        mem.WriteU16(c.A1 + 2, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 2, c.V0);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003ABDC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = (uint)(mem.ReadU16((uint)(c.A0 + 2)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        }
        mem.WriteU16(c.A1, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1, c.At);
        }
        // At is reloaded only after its previous value has been written to A1, so reusing the
        // register loses nothing.
        c.At = (uint)(mem.ReadU16((uint)(c.A0 + 4)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(1, c.A0 + 4, c.At);
        }
        mem.WriteU16(c.A1 + 2, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 2, c.V0);
        }
        mem.WriteU16(c.A1 + 4, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1 + 4, c.At);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003ABFC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = (uint)(mem.ReadU16((uint)(c.A0 + 2)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        }
        mem.WriteU16(c.A1, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1, c.At);
        }
        c.At = (uint)(mem.ReadU16(c.A0 + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(1, c.A0 + 4, c.At);
        }
        mem.WriteU16(c.A1 + 2, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 2, c.V0);
        }
        // V0 is reused for the fourth halfword once the second one is stored. On return At and V0
        // hold the third and fourth halfwords copied.
        c.V0 = (uint)(mem.ReadU16(c.A0 + 6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 6, c.V0);
        }
        mem.WriteU16(c.A1 + 4, (ushort)(c.At));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(1, c.A1 + 4, c.At);
        }
        mem.WriteU16(c.A1 + 6, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 6, c.V0);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AC1C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // A2 is the halfword count. With zero, nothing is copied, A0 and A1 stay put, and A2 wraps
        // to 0xFFFFFFFF.
        if (c.A2 == 0) {
            if (Pgxp.CpuTracking) {
                // The unchecked short cast of 0x00FFFFFF is -1, so tracking records the decrement
                // as an add of -1.
                PgxpCpu.Addi(0x6, 0x6, unchecked((short)(0X00FFFFFF)), c.A2 - 1, c.A2);
            }
            c.A2 = c.A2 - 1;
        }
        else {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(0x6, 0x6, unchecked((short)(0X00FFFFFF)), c.A2 - 1, c.A2);
            }
            c.A2 = c.A2 - 1;
            // Each pass polls interrupts, copies one halfword and advances A0 and A1 by 2. The
            // count is tested after the copy, which is why A2 was decremented once before the
            // loop. For example, A2 = 3 becomes 2, the next passes leave 1 and then 0, and the
            // third pass breaks.
            while(true) {
                Interrupts.Poll(c, m);
                c.At = (uint)(mem.ReadU16(c.A0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(1, c.A0, c.At);
                }
                c.A0 = c.A0 + 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(0x4, 0x4, unchecked((short)(0x2)), c.A0, c.A0 - 2);
                }
                mem.WriteU16(c.A1, (ushort)(c.At));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(1, c.A1, c.At);
                }
                c.A1 = c.A1 + 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(0x5, 0x5, unchecked((short)(0x2)), c.A1, c.A1 - 2);
                }
                if (c.A2 == 0) {
                    break;
                }
                else {
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(0x6, 0x6, unchecked((short)(0X00FFFFFF)), c.A2 - 1, c.A2);
                    }
                    c.A2 = c.A2 - 1;
                }
            }
            {
                // After the break A2 is 0, and this final decrement leaves it 0xFFFFFFFF, the same
                // as on the zero-count path. A0 and A1 end just past the copied data.
                uint tmp = c.A2;
                c.A2 = c.A2 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(0x6, 0x6, unchecked((short)(0X00FFFFFF)), c.A2, tmp);
                }
            }
        }
        return;
    }
}
