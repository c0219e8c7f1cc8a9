/*
 * Two routines walk 44-byte records stored at fixed addresses in four tables: a 10-entry table at
 * 0x80060BB8, a 16-entry table at 0x80060D70, a table at 0x8006105C whose count word sits just
 * before it, and a table at 0x800613FC that is also preceded by its count. func_80014468 picks
 * records by the halfword at offset 4 and passes each one's address in A0 to func_80013EFC.
 * func_800145A0 makes no calls. It starts from the count of the 0x8006105C table, subtracts one
 * for each record in the two counted tables that passes a flag test, and returns the result in V0.
 * Every loop calls Interrupts.Poll once per record. When Pgxp.CpuTracking is set, each register or
 * memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// RA and S0–S3 are saved in a 40-byte frame because the loops keep their record cursor,
    /// counter and constant in those registers across calls to func_80013EFC. They are reloaded
    /// before return, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468(CpuContext c, IMemory m)
    {
        // The cast requires the PSMemory implementation; any other IMemory throws
        // InvalidCastException here.
        PSMemory _mem = (PSMemory)m;
        uint _oldSP = c.SP;
        c.SP = (uint)(c.SP + -40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, _oldSP);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        uint _tmp_0 = c.V0;
        // S0 = 0x800613FC, the first record, and V1 = 0x80061030. That makes V1 + 968 =
        // 0x800613F8, the word just before the records, which holds their count.
        c.S0 = c.V0 + 5116u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)5116, c.S0, _tmp_0);
        uint _tmp_1 = c.S0;
        c.V1 = c.S0 - 972u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)(-972), c.V1, _tmp_1);
        _mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        _mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        _mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        _mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.V0 = _mem.ReadU32(c.V1 + 968u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 968u, c.V0);
        // The test is signed, so a count of zero or a negative value skips this table entirely.
        if ((int)c.V0 > (int)0)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // S2 keeps the base so the count can be reloaded after every record, and S3 holds the
            // value 1 that marks records to leave alone.
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            while (true)
            {
                Interrupts.Poll(c, m);
                // The halfword at offset 4 is sign-extended, and every value other than 1 sends
                // the record to func_80013EFC, so 0 and -1 both trigger the call.
                c.V0 = (uint)(short)_mem.ReadU16(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                if (c.V0 != c.S3)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // RA is set to the return address for this call site before entering
                    // func_80013EFC.
                    c.RA = 2147566780u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013EFC(c, m);
                }
                // The bound is read from memory again after each record, so a change to the count
                // word during an iteration moves the end of the loop. S1 counts up from 0, and the
                // loop stops once S1 is no longer below the reloaded count.
                c.V0 = _mem.ReadU32(c.S2 + 968u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 968u, c.V0);
                uint _tmp_2 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _tmp_2);
                uint _tmp_3 = c.S1;
                uint _tmp_4 = c.V0;
                c.V0 = (uint)((int)_tmp_3 < (int)_tmp_4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _tmp_3, _tmp_4);
                if (c.V0 == 0u) break;
                uint _tmp_5 = c.S0;
                c.S0 = c.S0 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_5);
            }
            uint _tmp_6 = c.S0;
            c.S0 = c.S0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_6);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _tmp_7 = c.V0;
        // This is the second counted table, with records from 0x8006105C and the count word at
        // 0x80061058.
        c.S0 = c.V0 + 4188u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)4188, c.S0, _tmp_7);
        c.V0 = _mem.ReadU32(c.S0 - 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4u, c.V0);
        uint _tmp_8 = c.V0;
        // The loop counts down from count-1 to 0. Unlike the first table, this count is read only
        // once, so a count of 3 visits exactly three records whatever the calls write.
        c.S1 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-1), c.S1, _tmp_8);
        // A count of 0 gives -1 here, so the loop is skipped.
        if ((int)c.S1 >= (int)0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)_mem.ReadU16(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                if (c.V0 != c.S2)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147566856u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013EFC(c, m);
                }
                uint _tmp_9 = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1), c.S1, _tmp_9);
                if ((int)c.S1 < (int)0) break;
                uint _tmp_10 = c.S0;
                c.S0 = c.S0 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_10);
            }
            uint _tmp_11 = c.S0;
            c.S0 = c.S0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_11);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        uint _tmp_12 = c.V0;
        // This is a table of 16 records at 0x80060D70 with no count word; S1 runs from 15 down to
        // 0.
        c.S0 = c.V0 + 3440u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)3440, c.S0, _tmp_12);
        c.S1 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        while (true)
        {
            Interrupts.Poll(c, m);
            // Here the halfword is zero-extended. Subtracting 20 and then testing unsigned below 2
            // selects only the values 20 and 21. For example, 19 wraps to 0xFFFFFFFF and 22 gives
            // 2, so both fail.
            c.V0 = _mem.ReadU16(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
            uint _tmp_13 = c.V0;
            c.V0 = c.V0 - 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-20), c.V0, _tmp_13);
            uint _tmp_14 = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _tmp_14);
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147566912u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013EFC(c, m);
            }
            uint _tmp_15 = c.S1;
            c.S1 = c.S1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1), c.S1, _tmp_15);
            if ((int)c.S1 < (int)0) break;
            uint _tmp_16 = c.S0;
            c.S0 = c.S0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_16);
        }
        uint _tmp_17 = c.S0;
        c.S0 = c.S0 + 44u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_17);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _tmp_18 = c.V0;
        // This is a table of 10 records at 0x80060BB8. Since 3000 + 10*44 = 3440, it ends exactly
        // where the 16-record table begins. The same 20-or-21 test chooses the records passed to
        // func_80013EFC.
        c.S0 = c.V0 + 3000u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)3000, c.S0, _tmp_18);
        c.S1 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = _mem.ReadU16(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
            uint _tmp_19 = c.V0;
            c.V0 = c.V0 - 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-20), c.V0, _tmp_19);
            uint _tmp_20 = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _tmp_20);
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147566968u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013EFC(c, m);
            }
            uint _tmp_21 = c.S1;
            c.S1 = c.S1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1), c.S1, _tmp_21);
            if ((int)c.S1 < (int)0) break;
            uint _tmp_22 = c.S0;
            c.S0 = c.S0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_22);
        }
        uint _tmp_23 = c.S0;
        c.S0 = c.S0 + 44u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, _tmp_23);
        // RA and S0–S3 are restored from the frame, and SP is moved back by 40.
        c.RA = _mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = _mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = _mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _tmp_24 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _tmp_24);
        return;
    }

    /// <summary>
    /// This is a leaf routine that only reads memory and works in temporary registers, so it builds
    /// no stack frame and saves nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145A0(CpuContext c, IMemory m)
    {
        PSMemory _mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _tmp_0 = c.V0;
        // V1 = 0x80061030. V1 + 968 is the count word of the 0x800613FC table. V1 + 40 =
        // 0x80061058 is the count word of the 0x8006105C table, and that count seeds the running
        // result in A1.
        c.V1 = c.V0 + 4144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)4144, c.V1, _tmp_0);
        c.V0 = _mem.ReadU32(c.V1 + 968u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 968u, c.V0);
        c.A1 = _mem.ReadU32(c.V1 + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 40u, c.A1);
        uint _tmp_1 = c.V0;
        // The loop runs A0 from count-1 down to 0, and a count of 0 or less skips it.
        c.A0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-1), c.A0, _tmp_1);
        if ((int)c.A0 >= (int)0)
        {
            uint _tmp_2 = c.V1;
            // V1 becomes 0x8006140B, offset 15 of the first record. V1 - 11 then addresses the
            // halfword at offset 4, and V1 itself addresses the flag byte.
            c.V1 = c.V1 + 987u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)987, c.V1, _tmp_2);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)_mem.ReadU16(c.V1 - 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 11u, c.V0);
                // A record counts only if its halfword at offset 4 is not 1 and its signed byte at
                // offset 15 is nonzero, and each such record lowers A1 by one. For example, a seed
                // of 5 with two qualifying records in each table returns 1. More qualifying
                // records than the seed make the result negative.
                if (c.V0 != c.A2)
                {
                    c.V0 = (uint)(sbyte)_mem.ReadU8(c.V1);
                    // The byte load is not reported to PgxpCpu; the tracked value for V0 is
                    // invalidated instead.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        uint _tmp_3 = c.A1;
                        c.A1 = c.A1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, _tmp_3);
                    }
                }
                uint _tmp_4 = c.A0;
                c.A0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, _tmp_4);
                if ((int)c.A0 < (int)0) break;
                uint _tmp_5 = c.V1;
                c.V1 = c.V1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, _tmp_5);
            }
            uint _tmp_6 = c.V1;
            c.V1 = c.V1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, _tmp_6);
        }
        else
        {
            uint _tmp_2 = c.V1;
            c.V1 = c.V1 + 987u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)987, c.V1, _tmp_2);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _tmp_7 = c.V0;
        c.V0 = c.V0 + 4188u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4188, c.V0, _tmp_7);
        c.V1 = _mem.ReadU32(c.V0 - 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4u, c.V1);
        // The test is signed, so a zero or negative count leaves A1 unchanged by this table.
        if ((int)c.V1 > (int)0)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            uint _tmp_8 = c.V0;
            // V1 points at offset 15 of the record at 0x8006105C. A0 counts up from 0, and the
            // loop ends when it reaches the count held in A2, which is read only once.
            c.V1 = c.V0 + 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)15, c.V1, _tmp_8);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)_mem.ReadU16(c.V1 - 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 11u, c.V0);
                if (c.V0 != c.A3)
                {
                    c.V0 = (uint)(sbyte)_mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        uint _tmp_9 = c.A1;
                        c.A1 = c.A1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, _tmp_9);
                    }
                }
                uint _tmp_10 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _tmp_10);
                uint _tmp_11 = c.A0;
                uint _tmp_12 = c.A2;
                c.V0 = (uint)((int)_tmp_11 < (int)_tmp_12 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, _tmp_11, _tmp_12);
                if (c.V0 == 0u) break;
                uint _tmp_13 = c.V1;
                c.V1 = c.V1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, _tmp_13);
            }
            uint _tmp_14 = c.V1;
            c.V1 = c.V1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, _tmp_14);
        }
        else
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        // The result goes back in V0: the seed count minus the qualifying records found in both
        // tables.
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        return;
    }

}
