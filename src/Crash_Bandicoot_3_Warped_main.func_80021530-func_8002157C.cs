/*
 * Two routines set and clear bit 0 of a flag word at offset 700 in an object, reached through the
 * pointer at offset 16 of the structure passed in A0. The first sets the bit. If the bit was
 * clear, it first zeroes the words at 0x80068E98 plus 888 and 896 and stores 0x19000 at plus 892.
 * The second clears bits 0 and 1 after calling func_8001AA98, but only when bit 0 is set. Before
 * that, it replaces a pointer at offset 24 of the structure loaded from 0x80060A90 when that
 * pointer equals A0. When Pgxp.CpuTracking is on, each step is mirrored by the matching PgxpCpu
 * call, so the shadow register state stays in step.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    // Start: 0x80021530
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80021530(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // A0 is overwritten with the pointer held at offset 16, and every later access uses it;
        // the caller's A0 is not restored.
        c.A0 = ps.ReadU32(c.A0 + 16);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(4, c.A0 + 16, c.A0);
        }
        c.V0 = ps.ReadU32(c.A0 + 700);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(2, c.A0 + 700, c.V0);
        }
        var tmp_1 = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Andi(2, 2, 1, c.V0, tmp_1);
        }
        // Bit 0 already set: nothing is written and only V1 changes, to 0x10000, so the stores
        // below run once per clearing of the bit.
        if (c.V0 != 0) {
            c.V1 = 65536;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else {
            c.V1 = 65536;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lui(3, c.V1);
            }
            var tmp_2 = c.V1;
            // 0x10000 | 0x9000 gives 0x19000 (102400), the value stored at offset 892.
            c.V1 = c.V1 | 36864;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Ori(3, 3, 36864, c.V1, tmp_2);
            }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lui(2, c.V0);
            }
            var tmp_3 = c.V0;
            // 0x80070000 minus 29032 (0x7168) yields the base 0x80068E98 used by the three stores
            // that follow.
            c.V0 = c.V0 - 29032;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Addi(2, 2, (short)-29032, c.V0, tmp_3);
            }
            ps.WriteU32(c.V0 + 888, 0);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(0, c.V0 + 888, 0);
            }
            ps.WriteU32(c.V0 + 896, 0);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(0, c.V0 + 896, 0);
            }
            ps.WriteU32(c.V0 + 892, c.V1);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(3, c.V0 + 892, c.V1);
            }
            c.V0 = ps.ReadU32(c.A0 + 700);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lw(2, c.A0 + 700, c.V0);
            }
            var tmp_4 = c.V0;
            c.V0 = c.V0 | 1;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Ori(2, 2, 1, c.V0, tmp_4);
            }
            // The bit is set only after the three words are written, so a set bit means they hold
            // these values.
            ps.WriteU32(c.A0 + 700, c.V0);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(2, c.A0 + 700, c.V0);
            }
        }
        return;
    }

    // Start: 0x8002157C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002157C(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lui(3, c.V1);
        }
        // V1 keeps the structure pointer read from 0x80060A90 for the comparison and store below.
        c.V1 = ps.ReadU32(c.V1 + 2704);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(3, c.V1 + 2704, c.V1);
        }
        var tmp_5 = c.SP;
        // A 24-byte frame holds RA at offset 20 and S0 at offset 16, because the call below
        // overwrites RA and S0 must survive it.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Addi(29, 29, (short)-24, c.SP, tmp_5);
        }
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.V0 = ps.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(2, c.V1 + 24, c.V0);
        }
        c.S0 = ps.ReadU32(c.A0 + 16);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(16, c.A0 + 16, c.S0);
        }
        // When offset 24 of that structure points at the argument itself, it is replaced with the
        // word at 0x80065D60 (0x80060000 + 23904); otherwise it is left unchanged.
        if (c.V0 != c.A0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = ps.ReadU32(c.V0 + 23904);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lw(2, c.V0 + 23904, c.V0);
            }
            ps.WriteU32(c.V1 + 24, c.V0);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(2, c.V1 + 24, c.V0);
            }
        }
        c.V0 = ps.ReadU32(c.S0 + 700);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(2, c.S0 + 700, c.V0);
        }
        var tmp_6 = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Andi(2, 2, 1, c.V0, tmp_6);
        }
        if (c.V0 != 0) {
            // RA gets 0x800215C8, the return address of this call site; A0 still holds the
            // argument when func_8001AA98 runs.
            c.RA = 2147620296;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8001AA98(c, m);
            // The flag word is read again after the call rather than reused, so the mask applies
            // to its current value.
            c.V0 = ps.ReadU32(c.S0 + 700);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Lw(2, c.S0 + 700, c.V0);
            }
            // Mask 0xFFFFFFFC clears bits 0 and 1; for example 0x7 becomes 0x4.
            c.V1 = 4294967292;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Const(3, c.V1);
            }
            var tmp_7 = c.V0;
            var tmp_8 = c.V1;
            c.V0 = tmp_7 & tmp_8;
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_7, tmp_8);
            }
            ps.WriteU32(c.S0 + 700, c.V0);
            if (Pgxp.CpuTracking == true) {
                PgxpCpu.Sw(2, c.S0 + 700, c.V0);
            }
        }
        // Both paths end here, restoring RA and S0 and releasing the 24-byte frame.
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        var tmp_9 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking == true) {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_9);
        }
        return;
    }

}
