/*
 * Saves RA and S0–S3 in a 40-byte stack frame. It reads a byte through a pointer held in a global
 * word and keeps its low two bits in S2. It then calls func_80045FEC in a loop until that call
 * returns zero. For each nonzero result, the bits of value 4 and 2 can each trigger an indirect
 * call through a function pointer held in its own global, passing a byte read next to S1 in A0 and
 * a fixed address in A1. After the loop it writes S2 back through the pointer, restores the saved
 * registers and pops the frame. Each register or memory step is mirrored to PgxpCpu, using MIPS
 * register numbers, only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800476E0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = ps.ReadU32(c.V0 - 7916u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 7916u, c.V0);
        }
        uint prevSP = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, prevSP);
        }
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        c.S1 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(17, c.S1);
        }
        uint prevS1 = c.S1;
        // S1 ends up 7891 bytes below the base and S3 one byte lower, so the two handlers read
        // adjacent bytes.
        c.S1 = c.S1 - 7891u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 17, -7891, c.S1, prevS1);
        }
        ps.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        ps.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        ps.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        uint prevS1_1 = c.S1;
        c.S3 = c.S1 - 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(19, 17, -1, c.S3, prevS1_1);
        }
        uint prevV0 = c.V0;
        // Keeps only the low two bits of that byte: a byte of 14 gives S2 = 2. That value survives
        // the loop in a callee-saved register.
        c.S2 = c.V0 & 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(18, 2, 3, c.S2, prevV0);
        }
        uint prevS0_3;
        uint prevS0_2;
        uint prevS0_1;
        uint prevS0;
        uint prevA1;
        uint prevS0_4;
        uint prevA1_1;
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = 2147776284u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80045FEC(c, m);
            // If func_80045FEC left RA at anything other than the return address set just before
            // the call, this method returns at once and skips the write-back and the register
            // restore.
            if (c.RA != 2147776284u) {
                return;
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, c.S0);
            }
            // A zero result ends the loop; the masked value computed just before the break is not
            // read afterwards.
            if (c.S0 == 0u) {
                prevS0_3 = c.S0;
                c.V0 = c.S0 & 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 16, 4, c.V0, prevS0_3);
                }
                break;
            }
            prevS0_2 = c.S0;
            c.V0 = c.S0 & 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 16, 4, c.V0, prevS0_2);
            }
            if (c.V0 == 0u) {
                prevS0_1 = c.S0;
                c.V0 = c.S0 & 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 16, 2, c.V0, prevS0_1);
                }
            } else {
                prevS0 = c.S0;
                c.V0 = c.S0 & 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 16, 2, c.V0, prevS0);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ps.ReadU32(c.V0 - 8624u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 8624u, c.V0);
                }
                // A zero function pointer skips the call; otherwise it is called with A0 set to
                // the byte at S1 and A1 set to a fixed address.
                if (c.V0 != 0u) {
                    c.A0 = ps.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    prevA1 = c.A1;
                    c.A1 = c.A1 - 11936u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, -11936, c.A1, prevA1);
                    }
                    c.RA = 2147776344u;
                    Dispatcher.Call(c, m, c.V0);
                }
                prevS0_4 = c.S0;
                // S0 & 2 is computed again because the pointer load and any dispatched call have
                // replaced V0. S0 keeps the loop value across the call.
                c.V0 = c.S0 & 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 16, 2, c.V0, prevS0_4);
                }
            }
            // Example: a result of 6 has both bits set, so the bit-4 handler runs first and then
            // the bit-2 handler.
            if (c.V0 != 0u) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ps.ReadU32(c.V0 - 8628u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 8628u, c.V0);
                }
                // This handler uses the global 8628 bytes below the base, reads its byte from S3
                // rather than S1, and uses a fixed address 8 bytes lower in A1.
                if (c.V0 != 0u) {
                    c.A0 = ps.ReadU8(c.S3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    prevA1_1 = c.A1;
                    c.A1 = c.A1 - 11944u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, -11944, c.A1, prevA1_1);
                    }
                    c.RA = 2147776396u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // The pointer is loaded again rather than reused, so the write goes to wherever the global
        // points after the loop's calls.
        c.V0 = ps.ReadU32(c.V0 - 7916u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 7916u, c.V0);
        }
        // Writes only the saved two bits, so any higher bits of that byte become zero.
        ps.WriteU8(c.V0, (byte)c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0, c.S2);
        }
        // Restores RA and S0–S3 from the offsets used in the prologue, then releases the 40-byte
        // frame.
        c.RA = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S3 = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint prevSP_1 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, prevSP_1);
        }
    }
}
