/*
 * Records a data block whose base pointer arrives in A0: the base goes to 0x8002247C, and the
 * address just past the 32-bit count at base+256 goes to 0x80022478. When A1 is nonzero, the first
 * word of each of the count 20-byte records at that address is raised by 4112, working from the
 * last record down to the first. Every emulated operation is mirrored to PgxpCpu while CPU
 * tracking is on, and interrupts are polled once per loop pass.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using CpuContext = RecompOne.Runtime.Context.CpuContext;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800128EC(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.At = 0x80020000;                              // Lui 
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        ram.WriteU32(c.At + 9340, c.A0);                // Sw at+9340 = 0x8002247C
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.At + 9340, c.A0);
        }
        uint A0_1 = c.A0;                               // Addi 
        c.A0 += 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)256, c.A0, A0_1);
        }
        // A2 takes the record count stored at base+256.
        c.A2 = ram.ReadU32(c.A0);                       // Lw 
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.A0, c.A2);
        }
        uint A0_2 = c.A0;                               // Addi 
        c.A0 += 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)4, c.A0, A0_2);
        }
        c.At = 0x80020000;                              // Lui 
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        // This global points at the first record, just past the count word, and the loop below
        // reads its base address back from here.
        ram.WriteU32(c.At + 9336, c.A0);                // Sw at+9336 = 0x80022478
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.At + 9336, c.A0);
        }
        // A zero A1 skips the adjustment, but both globals have already been written.
        if (c.A1 != 0) {
            uint A2_1 = c.A2;                           // Addi 
            c.A2 -= 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, (short)(-1), c.A2, A2_1);
            }
            // A count of zero leaves A2 at -1, so no record is touched.
            if ((int)c.A2 >= 0) {
                uint V0_1 = c.A2;                       // Sll 
                c.V0 = c.A2 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 6, 2, c.V0, V0_1);
                }
                uint V0_2 = c.V0;                       // Add 
                uint V0_3 = c.A2;
                c.V0 = V0_2 + V0_3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 6, c.V0, V0_2, V0_3);
                }
                uint V0_4 = c.V0;                       // Sll 
                // A0 becomes the byte offset of the last record, (count-1)*5*4; for example, a
                // count of 3 gives an offset of 40.
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 2, c.A0, V0_4);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = 0x80020000;                  // Lui 
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // The record base is read again from the global on every pass rather than kept
                    // in a register.
                    c.V1 = ram.ReadU32(c.V1 + 9336);    // Lw v1+9336 = 0x80022478
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 + 9336, c.V1);
                    }
                    uint A2_2 = c.A2;                   // Addi 
                    c.A2 -= 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, (short)(-1), c.A2, A2_2);
                    }
                    uint A0_3 = c.A0;                   // Add 
                    uint V1_1 = c.V1;
                    c.V1 = A0_3 + V1_1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 4, 3, c.V1, A0_3, V1_1);
                    }
                    c.V0 = ram.ReadU32(c.V1);           // Lw 
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    uint A0_4 = c.A0;                   // Addi 
                    c.A0 -= 20;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, (short)(-20), c.A0, A0_4);
                    }
                    uint V0_5 = c.V0;                   // Addi 
                    c.V0 += 4112;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)4112, c.V0, V0_5);
                    }
                    // The exit test comes after the load and add but before the store. With a
                    // count of 3, the loop stores records at offsets 40 and 20, then breaks with
                    // record 0 still unwritten.
                    if ((int)c.A2 < 0) {
                        break;
                    }
                    ram.WriteU32(c.V1, c.V0);           // Sw 
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                }
                // This store writes the value computed for record 0 on the final pass.
                ram.WriteU32(c.V1, c.V0);               // Sw 
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
            }
        }
    }
}
