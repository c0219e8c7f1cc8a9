/*
 * Runs a fixed eight-pass routine on the emulated CPU state. It saves the caller's registers in a
 * 56-byte stack frame and calls func_80015F10 once. Each pass then calls func_80017520 with a
 * stepped offset, passes a rectangle to the routine at 0x8005BBC8, waits on DrawSync_spyro and
 * VSync_spyro, and calls PutDispEnv_spyro. The arguments arrive in A0–A2 and are moved into S4, S1
 * and S5 so they survive the nested calls. When Pgxp.CpuTracking is on, every register and memory
 * step is mirrored to PgxpCpu using the standard MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001764C(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var pm = (PSMemory)m;
        // The old SP is kept so the Pgxp mirror receives both the source and result values.
        var ___tempSp = c.SP;
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)-56, c.SP, ___tempSp);
        }
        // Frame layout: S0 at +24, S1 +28, S2 +32, S3 +36, S4 +40, S5 +44, RA +48. Bytes +16 to
        // +23 hold the rectangle rebuilt each pass. Each S register is saved before it is
        // overwritten.
        pm.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 40, c.S4);
        }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 4, c.S4);
        }
        pm.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        pm.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 44, c.S5);
        }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 6, c.S5);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.A1 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 0x50000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        var ___tempA2 = c.A2;
        // A2 becomes 0x50000 | 0xA000 = 0x5A000 for the func_80015F10 call.
        c.A2 = c.A2 | 0xA000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(6, 6, unchecked((ushort)0xA000), c.A2, ___tempA2);
        }
        // RA must be saved because every call below replaces it with its own return address.
        pm.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 48, c.RA);
        }
        pm.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 36, c.S3);
        }
        pm.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 32, c.S2);
        }
        pm.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        // RA is set to the emulated return address before each call so callees see the value they
        // would expect.
        c.RA = 0x8001768C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80015F10(c, m);
        // S0 counts passes 0 to 7. S3 starts at -32 and drops by 32 per pass, while S2 starts at
        // -224 and rises by 32.
        c.S0 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.S3 = 0xFFFFFFE0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(19, c.S3);
        }
        c.S2 = 0xFFFFFF20;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(18, c.S2);
        }
        while (true) {
            // Pending interrupts are serviced once per pass, which matters because each pass
            // blocks in VSync_spyro.
            Interrupts.Poll(c, m);
            // With S5 zero, A2 runs -32, -64, …, -256. Otherwise it runs -224, -192, …, 0. Both
            // give eight values 32 apart.
            if (c.S5 == 0) {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 20, c.A0);
                }
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 19, c.A2);
                }
            } else {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 20, c.A0);
                }
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 18, c.A2);
                }
            }
            c.RA = 0x800176BC;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80017520(c, m);
            var ___tempSp1 = c.SP;
            // A0 points at the 8-byte rectangle at SP+16, made of halfwords 0 at +16, 0 at +18,
            // 0x300 (768) at +20 and 0xF0 (240) at +22.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, ___tempSp1);
            }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 17, c.A1);
            }
            c.V0 = 0x300;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            // V0 is reused: 0x300 has already been stored, and 0xF0 is stored after the two zeros.
            c.V0 = 0xF0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU16(c.SP + 16, (ushort)(0 & 0xFFFF));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 16, 0);
            }
            pm.WriteU16(c.SP + 18, (ushort)(0 & 0xFFFF));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 18, 0);
            }
            pm.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            c.RA = 0x800176E0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // This call goes through the Dispatcher by address rather than to a named method.
            Dispatcher.Call(c, m, 0x8005BBC8);
            c.A0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 0x800176E8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawSync_spyro(c, m);
            c.A0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 0x800176F0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            VSync_spyro(c, m);
            // 0x80070000 + 0x3228 gives the fixed address 0x80073228 passed to PutDispEnv_spyro.
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            var ___tempA0 = c.A0;
            c.A0 = c.A0 + 0x3228;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)0x3228, c.A0, ___tempA0);
            }
            c.RA = 0x80017700;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            PutDispEnv_spyro(c, m);
            // SetDispMask_spyro(1) runs only on the first pass, and only when S5 is nonzero.
            if (c.S5 != 0) {
                if (c.S0 == 0) {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 0x80017718;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetDispMask_spyro(c, m);
                }
            }
            var ___tempS3 = c.S3;
            // S3 is stepped even when S5 is nonzero, so both sequences stay aligned with S0.
            c.S3 = c.S3 - 0x20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 19, (short)-0x20, c.S3, ___tempS3);
            }
            var ___tempS0 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)1, c.S0, ___tempS0);
            }
            // This is a signed compare against 8. After the pass with S0 = 7, S0 becomes 8 and the
            // loop exits, giving exactly eight passes.
            c.V0 = (uint)((int)c.S0 < (int)8
                ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 16, (short)8, c.V0, c.S0);
            }
            if (c.V0 == 0) {
                break;
            }
            var ___tempS2 = c.S2;
            // S2 is stepped only when another pass follows, so its eighth value is 0.
            c.S2 = c.S2 + 0x20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18, 18, (short)0x20, c.S2, ___tempS2);
            }
        }
        var ___tempS21 = c.S2;
        // This last step has no effect on the outcome, since S2 is reloaded from the frame just
        // below.
        c.S2 = c.S2 + 0x20;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(18, 18, (short)0x20, c.S2, ___tempS21);
        }
        // Every saved register is reloaded from the same offsets used on entry, so the caller's
        // S0–S5 and RA are unchanged.
        c.RA = pm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 48, c.RA);
        }
        c.S5 = pm.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 44, c.S5);
        }
        c.S4 = pm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 40, c.S4);
        }
        c.S3 = pm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 36, c.S3);
        }
        c.S2 = pm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32, c.S2);
        }
        c.S1 = pm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        var ___tempSp2 = c.SP;
        // Releasing the 56-byte frame returns SP to its value on entry.
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)56, c.SP, ___tempSp2);
        }
        return;
    }
}
