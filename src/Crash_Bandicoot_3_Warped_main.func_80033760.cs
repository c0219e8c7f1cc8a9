/*
 * Updates a record addressed by A0 using a word reached through A1 and returns a status in V0.
 * When CpuTracking is set, each register step is mirrored to the PGXP tracker. The word read from
 * A1 goes to func_80015414 if its bit 0 is set; otherwise the word 4 bytes past that address is
 * passed. The first word of the record then has bits 15 to 17 cleared, the call's result is stored
 * at +20 and the A1 word at +12. A nonzero result sets bits 16 and 18 and returns 0; otherwise
 * func_800142B4 decides the bits set or the value returned.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033760(CpuContext c, IMemory m)
    {
        // The cast requires the passed memory to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        var mem = (PSMemory)m;
        
        // The prologue reserves 32 bytes and saves S0 at +16, S1 at +20 and RA at +24. Every path
        // ends at L_pr_39EDC, which reloads them from the same offsets.
        var savedSP_0 = c.SP;
        c.SP -= 32;
        if (CpuTracking) Addi(29, 29, unchecked((short)-32), c.SP, savedSP_0);
        mem.WriteU32(c.SP + 20U, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20U, c.S1);
        // S0 and S1 hold the two arguments across both calls, because A0 and A1 are reused as
        // scratch.
        c.S1 = c.A1;
        if (CpuTracking) Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 24U, c.RA);
        if (CpuTracking) Sw(31, c.SP + 24U, c.RA);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16U, c.S0);
        c.V0 = mem.ReadU32(c.S1 + 0U);
        if (CpuTracking) Lw(2, c.S1, c.V0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        c.A0 = c.V0;
        if (CpuTracking) Move(4, 2, c.A0);
        uint tmp_1 = c.A0;
        // If bit 0 is clear, the word is used as an address and the word at +4 is loaded instead.
        c.V0 = c.A0 & 1U;
        if (CpuTracking) Andi(2, 4, (ushort)1, c.V0, tmp_1);
        if (c.V0 == 0)
        {
            c.A0 = mem.ReadU32(c.A0 + 4U);
            if (CpuTracking) Lw(4, c.A0 + 4U, c.A0);
        }
        c.RA = 0x80033798;
        if (CpuTracking) Const(31, c.RA);
        func_80015414(c, m);
        // 0xFFFC0000 | 0x7FFF gives the mask 0xFFFC7FFF, which clears bits 15 to 17. For example,
        // 0x00038001 becomes 0x00000001.
        c.A0 = 0xFFFC0000U;
        if (CpuTracking) Lui(4, c.A0);
        c.V1 = mem.ReadU32(c.S0 + 0U);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        uint tmp_2 = c.A0;
        c.A0 = c.A0 | 32767U;
        if (CpuTracking) Ori(4, 4, (ushort)32767, c.A0, tmp_2);
        uint tmp_3 = c.V1;
        uint tmp_4 = c.A0;
        c.V1 = tmp_3 & tmp_4;
        if (CpuTracking) Bitwise(3, 3, 4, c.V1, tmp_3, tmp_4);
        mem.WriteU32(c.S0 + 0U, c.V1);
        if (CpuTracking) Sw(3, c.S0, c.V1);
        c.V1 = mem.ReadU32(c.S1 + 0U);
        if (CpuTracking) Lw(3, c.S1, c.V1);
        // V0 still holds func_80015414's result, so it is stored at +20 before it is tested.
        mem.WriteU32(c.S0 + 20U, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 20U, c.V0);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.S0 + 12U, c.V1);
            if (CpuTracking) Sw(3, c.S0 + 12U, c.V1);
        }
        else
        {
            mem.WriteU32(c.S0 + 12U, c.V1);
            if (CpuTracking) Sw(3, c.S0 + 12U, c.V1);
            c.A1 = 0U;
            if (CpuTracking) Move(5, 0, c.A1);
            c.V0 = mem.ReadU32(c.S0 + 0U);
            if (CpuTracking) Lw(2, c.S0, c.V0);
            // For a nonzero result, the word becomes (first word & mask) | 0x10000 here, and
            // 0x40000 is ORed in at L_pr_39E40. A1 is 0, so 0 is returned.
            c.V1 = 65536U;
            if (CpuTracking) Lui(3, c.V1);
            uint tmp_5 = c.V0;
            uint tmp_6 = c.A0;
            c.V0 = tmp_5 & tmp_6;
            if (CpuTracking) Bitwise(2, 2, 4, c.V0, tmp_5, tmp_6);
            uint tmp_7 = c.V0;
            uint tmp_8 = c.V1;
            c.V0 = tmp_7 | tmp_8;
            if (CpuTracking) Bitwise(2, 2, 3, c.V0, tmp_7, tmp_8);
            c.V1 = 262144U;
            if (CpuTracking) Lui(3, c.V1);
            goto L_pr_39E40;
        }
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.A1 = 0U;
        if (CpuTracking) Move(5, 0, c.A1);
        c.A2 = 1U;
        if (CpuTracking) Const(6, c.A2);
        c.RA = 0x800337E8;
        if (CpuTracking) Const(31, c.RA);
        // func_800142B4 receives the A1 argument, 0 and 1, and its V0 result selects the outcome.
        func_800142B4(c, m);
        c.A0 = c.V0;
        if (CpuTracking) Move(4, 2, c.A0);
        // A zero result falls through to A1 = 0 and L_pr_39ED0, which sets bits 15 and 18 and
        // returns 0.
        if (c.A0 == 0U)
        {
            uint tmp_9 = c.A0;
            c.V0 = (int)c.A0 < -254 ? 1u : 0u;
            if (CpuTracking) Slti(2, 4, unchecked((short)-254), c.V0, tmp_9);
        }
        else
        {
            uint tmp_10 = c.A0;
            c.V0 = (int)c.A0 < -254 ? 1u : 0u;
            if (CpuTracking) Slti(2, 4, unchecked((short)-254), c.V0, tmp_10);
            // This is a signed test: a nonzero result of -254 or more returns 0xFFFFFFF2 (-14)
            // without writing the first word again. For example, 5 or -3 both return -14.
            if (c.V0 == 0)
            {
                c.V0 = 4294967282U;
                if (CpuTracking) Const(2, c.V0);
                goto L_pr_39EDC;
            }
            c.V0 = 4294967282U;
            if (CpuTracking) Const(2, c.V0);
            if (c.A0 == 0U)
            {
                c.V1 = 3221225472U;
                if (CpuTracking) Lui(3, c.V1);
            }
            else
            {
                c.V1 = 3221225472U;
                if (CpuTracking) Lui(3, c.V1);
                uint tmp_11 = c.V1;
                // For results below -254, if bits 31, 30 and 1 are not all set, A1 is 0 and the
                // flag path at L_pr_39ED0 runs.
                c.V1 = c.V1 | 2U;
                if (CpuTracking) Ori(3, 3, (ushort)2, c.V1, tmp_11);
                uint tmp_12 = c.A0;
                uint tmp_13 = c.V1;
                c.V0 = tmp_12 & tmp_13;
                if (CpuTracking) Bitwise(2, 4, 3, c.V0, tmp_12, tmp_13);
                if (c.V0 != c.V1)
                {
                    c.A1 = 0U;
                    if (CpuTracking) Move(5, 0, c.A1);
                    goto L_pr_39ED0;
                }
                c.A1 = 0U;
                if (CpuTracking) Move(5, 0, c.A1);
                // If all three bits are set, 0x3FFFFFFD strips them and the shift by 2 gives the
                // return value. For example, 0xC0000006 becomes 0x4 and then 1. The first word
                // gains no new bits on this path.
                c.V0 = 1073676288U;
                if (CpuTracking) Lui(2, c.V0);
                uint tmp_14 = c.V0;
                c.V0 = c.V0 | 65533U;
                if (CpuTracking) Ori(2, 2, (ushort)65533, c.V0, tmp_14);
                uint tmp_15 = c.A0;
                uint tmp_16 = c.V0;
                c.V0 = tmp_15 & tmp_16;
                if (CpuTracking) Bitwise(2, 4, 2, c.V0, tmp_15, tmp_16);
                uint tmp_17 = c.V0;
                c.A1 = c.V0 >> 2;
                if (CpuTracking) Srl(5, 2, 2, c.A1, tmp_17);
                goto L_pr_39ED8;
            }
        }
        c.A1 = 0U;
        if (CpuTracking) Move(5, 0, c.A1);
    L_pr_39ED0:
        c.A0 = 0xFFFC0000U;
        if (CpuTracking) Lui(4, c.A0);
        uint tmp_18 = c.A0;
        c.A0 = c.A0 | 32767U;
        if (CpuTracking) Ori(4, 4, (ushort)32767, c.A0, tmp_18);
        c.V1 = 262144U;
        if (CpuTracking) Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 0U);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        uint tmp_19 = c.V1;
        c.V1 = c.V1 | 32768U;
        if (CpuTracking) Ori(3, 3, (ushort)32768, c.V1, tmp_19);
        uint tmp_20 = c.V0;
        uint tmp_21 = c.A0;
        c.V0 = tmp_20 & tmp_21;
        if (CpuTracking) Bitwise(2, 2, 4, c.V0, tmp_20, tmp_21);
    // This shared tail ORs the chosen bits into the masked word and writes it back to the record.
    L_pr_39E40:
        uint tmp_22 = c.V0;
        uint tmp_23 = c.V1;
        c.V0 = tmp_22 | tmp_23;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, tmp_22, tmp_23);
        mem.WriteU32(c.S0 + 0U, c.V0);
        if (CpuTracking) Sw(2, c.S0, c.V0);
    // The return value comes from A1 here; the -14 path jumps past this copy.
    L_pr_39ED8:
        c.V0 = c.A1;
        if (CpuTracking) Move(2, 5, c.V0);
    L_pr_39EDC:
        c.RA = mem.ReadU32(c.SP + 24U);
        if (CpuTracking) Lw(31, c.SP + 24U, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (CpuTracking) Lw(17, c.SP + 20U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (CpuTracking) Lw(16, c.SP + 16U, c.S0);
        var savedSP_2 = c.SP;
        c.SP = c.SP + 32U;
        if (CpuTracking) Addi(29, 29, (short)32, c.SP, savedSP_2);
    }
}
