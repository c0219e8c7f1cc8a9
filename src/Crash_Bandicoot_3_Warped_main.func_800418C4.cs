/*
 * Runs a vertex step on the GTE through a CpuContext and PSMemory, passing each ALU step to
 * PgxpCpu when CPU tracking is on. It saves GTE registers 0 and 1 into a block at V1 and runs
 * Rtpt. T3's 0x1800 bits choose one of two table layouts for loading S3 and GP. It builds word
 * offsets into a table at S2 from bit fields of register pairs, then runs Rtps and Avsz4. Four
 * screen words are tested against the word at V1+0x21C, handing off to func_800414AC when a sign
 * test fires; otherwise FP gets a clamped offset and control continues at the address stored at
 * V1+0x68.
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
    public static void func_800418C4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is not a PSMemory.
        var ram = (PSMemory)m;
        uint value, lhs, rhs;

    L_800418C4:
        value = Gte.Read(0);
        ram.WriteU32(c.V1 + 0x1B4, value);
        // Swc2 is reported to PgxpCpu whether or not CpuTracking is set, unlike the guarded calls.
        PgxpCpu.Swc2(0, c.V1 + 0x1B4, value);
        value = Gte.Read(1);
        ram.WriteU32(c.V1 + 0x1B8, value);
        PgxpCpu.Swc2(1, c.V1 + 0x1B8, value);
        Gte.Rtpt(12, false);
        c.T5 = ram.ReadU32(c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T5, c.T5);
        value = c.T3;
        // T3 is split into three fields. For T3 = 0x2805: S4 = 0x2000, stored at V1+0x74, then
        // shifted to 0x20; T9 = 5; T3 & 0x1800 = 0x800 is nonzero, so control falls through to
        // L_800418F0. S4 then becomes V1+0x20, picking one of eight word slots spaced 0x20 apart.
        c.S4 = c.T3 & 0xE000;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 11, 0xE000, c.S4, value);
        ram.WriteU32(c.V1 + 0x74, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V1 + 0x74, c.S4);
        value = c.S4;
        c.S4 = c.S4 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 20, 8, c.S4, value);
        value = c.T3;
        c.T9 = c.T3 & 0x7FF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 11, 0x7FF, c.T9, value);
        value = c.T3;
        c.T3 = c.T3 & 0x1800;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 11, 0x1800, c.T3, value);
        if (c.T3 == 0)
        {
            // The V1 add is done on both branches before they part.
            lhs = c.S4;
            rhs = c.V1;
            c.S4 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, lhs, rhs);
            goto L_80041918;
        }
        lhs = c.S4;
        rhs = c.V1;
        c.S4 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, lhs, rhs);

    L_800418F0:
        c.T8 = ram.ReadU32(c.S4 + 0x28C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 0x28C, c.T8);
        value = c.T9;
        c.T9 = c.T9 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 3, c.T9, value);
        lhs = c.T8;
        rhs = c.T9;
        c.T9 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 25, c.T9, lhs, rhs);
        c.S3 = ram.ReadU32(c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T9, c.S3);
        value = c.T6;
        c.T6 = c.T6 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, c.T6, value);
        value = c.T6;
        c.T6 = c.T6 & 0x3C;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 0x3C, c.T6, value);
        value = c.A3;
        c.T8 = c.A3 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, c.T8, value);
        value = c.T8;
        c.T8 = c.T8 & 0xC00;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xC00, c.T8, value);
        c.GP = ram.ReadU32(c.T9 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.T9 + 0x4, c.GP);
        goto L_80041944;

    L_80041918:
        c.T8 = ram.ReadU32(c.S4 + 0x288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 0x288, c.T8);
        value = c.T9;
        c.GP = c.T9 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(28, 25, 1, c.GP, value);
        lhs = c.T8;
        rhs = c.GP;
        c.GP = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(28, 24, 28, c.GP, lhs, rhs);
        // ReadU16 zero-extends, so the entry is sign-extended here to match the Lh the tracker
        // is told.
        c.GP = (uint)(int)(short)ram.ReadU16(c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.GP, c.GP);
        value = c.T9;
        c.T9 = c.T9 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 2, c.T9, value);
        lhs = c.T8;
        rhs = c.T9;
        c.T9 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
        // Both layouts prepare T6 and T8 the same way, so L_80041944 sees identical values
        // whichever path ran.
        value = c.T6;
        c.T6 = c.T6 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, c.T6, value);
        value = c.T6;
        c.T6 = c.T6 & 0x3C;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 0x3C, c.T6, value);
        value = c.A3;
        c.T8 = c.A3 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, c.T8, value);
        value = c.T8;
        c.T8 = c.T8 & 0xC00;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xC00, c.T8, value);
        c.S3 = ram.ReadU32(c.T9 - 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T9 - 0x4, c.S3);

    L_80041944:
        lhs = c.T6;
        rhs = c.T8;
        c.T6 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs);
        value = c.A3;
        c.T8 = c.A3 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 6, c.T8, value);
        value = c.T8;
        c.T8 = c.T8 & 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0x3C0, c.T8, value);
        lhs = c.T6;
        rhs = c.T8;
        c.T6 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs);
        lhs = c.T6;
        rhs = c.S2;
        c.T6 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 18, c.T6, lhs, rhs);
        // Registers 12 and 17 are saved before registers 0 and 1 are rewritten and Rtps runs.
        value = Gte.Read(12);
        ram.WriteU32(c.V1 + 0x178, value);
        PgxpCpu.Swc2(12, c.V1 + 0x178, value);
        value = Gte.Read(17);
        ram.WriteU32(c.V1 + 0x17C, value);
        PgxpCpu.Swc2(17, c.V1 + 0x17C, value);
        Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
        Gte.Write(1, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 6, c.A2);
        // T8, T9 and V0 take the three Rtpt results; only T8 is also stored, at S7+8.
        c.T8 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
        c.T9 = Gte.Read(13);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 13, c.T9);
        c.V0 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
        ram.WriteU32(c.S7 + 0x8, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 0x8, c.T8);
        c.RA = ram.ReadU32(c.V1 + 0x21C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 0x21C, c.RA);
        Gte.Rtps(12, false);
        c.T6 = ram.ReadU32(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
        // A2 collects the AND of the four raw words, and T8 the OR of each word minus RA, the word
        // loaded from V1+0x21C.
        lhs = c.T8;
        rhs = c.T9;
        c.A2 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, lhs, rhs);
        lhs = c.T8;
        rhs = c.RA;
        c.T8 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 31, c.T8, lhs, rhs);
        lhs = c.T9;
        rhs = c.RA;
        c.T9 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, c.T9, lhs, rhs);
        lhs = c.A2;
        rhs = c.V0;
        c.A2 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, c.A2, lhs, rhs);
        lhs = c.V0;
        rhs = c.RA;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 31, c.V0, lhs, rhs);
        lhs = c.T8;
        rhs = c.T9;
        c.T8 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
        value = c.T7;
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 2, c.T7, value);
        value = c.T7;
        c.T7 = c.T7 & 0x3C;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 0x3C, c.T7, value);
        value = c.T0;
        c.T9 = c.T0 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 8, 6, c.T9, value);
        value = c.T9;
        c.T9 = c.T9 & 0xC00;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0xC00, c.T9, value);
        lhs = c.T7;
        rhs = c.T9;
        c.T7 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs);
        c.T9 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 14, c.T9);
        lhs = c.T8;
        rhs = c.V0;
        c.T8 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 2, c.T8, lhs, rhs);
        lhs = c.A2;
        rhs = c.T9;
        c.A2 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 25, c.A2, lhs, rhs);
        Gte.Avsz4();
        lhs = c.T9;
        rhs = c.RA;
        c.T9 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, c.T9, lhs, rhs);
        lhs = c.T8;
        rhs = c.T9;
        // After this, T8 is the NOR of the four differences ORed with the AND of the raw words.
        // Bit 31 is set when all four raw words have bit 31 set or none of the differences does;
        // bit 15 follows the same rule for the low halves.
        c.T8 = ~(lhs | rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
        lhs = c.T8;
        rhs = c.A2;
        c.T8 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, lhs, rhs);
        // Bit 31 is tested before the shift, and the shift is done on both paths, so func_800414AC
        // always receives the shifted T8.
        if ((int)c.T8 < 0)
        {
            value = c.T8;
            c.T8 = c.T8 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, value);
            func_800414AC(c, m);
            return;
        }
        value = c.T8;
        c.T8 = c.T8 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, value);

    L_800419D4:
        if ((int)c.T8 < 0)
        {
            value = c.T0;
            c.T9 = c.T0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 6, c.T9, value);
            func_800414AC(c, m);
            return;
        }
        value = c.T0;
        c.T9 = c.T0 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 6, c.T9, value);

    L_800419DC:
        value = c.T9;
        c.T9 = c.T9 & 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0x3C0, c.T9, value);
        lhs = c.T7;
        rhs = c.T9;
        c.T7 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs);
        lhs = c.T7;
        rhs = c.S2;
        c.T7 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 18, c.T7, lhs, rhs);
        c.T7 = ram.ReadU32(c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
        value = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, value);
        value = c.A1;
        c.A1 = c.A1 & 0x3C;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x3C, c.A1, value);
        value = c.A0;
        c.T9 = c.A0 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 4, 6, c.T9, value);
        value = c.T9;
        c.T9 = c.T9 & 0xC00;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0xC00, c.T9, value);
        lhs = c.A1;
        rhs = c.T9;
        c.A1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, c.A1, lhs, rhs);
        value = c.A0;
        c.T9 = c.A0 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 4, 6, c.T9, value);
        value = c.T9;
        c.T9 = c.T9 & 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0x3C0, c.T9, value);
        lhs = c.A1;
        rhs = c.T9;
        c.A1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, c.A1, lhs, rhs);
        lhs = c.A1;
        rhs = c.S2;
        c.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, lhs, rhs);
        c.A1 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
        c.RA = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(31, 24, c.RA);
        c.A2 = ram.ReadU32(c.V1 + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0x68, c.A2);
        value = c.RA;
        c.RA = c.RA >> 15;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, 15, c.RA, value);
        // V0 = 0x770 - (reg24 >> 15), clamped at zero, times 4, plus FP. RA = 0x700 gives 0x70, so
        // 0x1C0 + FP; RA = 0x800 goes negative and gives FP alone.
        c.T8 = 0x770;
        if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
        lhs = c.T8;
        rhs = c.RA;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 31, c.V0, lhs, rhs);
        if ((int)c.V0 >= 0)
        {
            value = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, value);
            goto L_80041A34;
        }
        value = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, value);

    L_80041A30:
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

    L_80041A34:
        lhs = c.V0;
        rhs = c.FP;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
        switch (c.A2)
        {
            case 0x800418C4u:
                goto L_800418C4;
            case 0x800418F0u:
                goto L_800418F0;
            case 0x80041918u:
                goto L_80041918;
            case 0x80041944u:
                goto L_80041944;
            case 0x800419D4u:
                goto L_800419D4;
            case 0x800419DCu:
                goto L_800419DC;
            case 0x80041A30u:
                goto L_80041A30;
            case 0x80041A34u:
                goto L_80041A34;
            default:
                Dispatcher.Call(c, m, c.A2);
                return;
        }
    }
}
