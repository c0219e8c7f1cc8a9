/*
 * Walks an 8-byte-per-entry table whose base is in S2, with the entry count in the word at
 * S2+4100. For each entry that passes a type and range filter chosen by the mode in A1, it builds
 * three coordinates and calls func_8002D990 with them, then returns the number of calls made in
 * V0. Each coordinate is the origin word at S2+4104/4108/4112, plus a signed entry halfword times
 * 16, minus one of the three words that A2 points at. A shifted value from the last header entry
 * is added to it, and the result is divided by 2048. A header entry has a zero first halfword and
 * takes up two table slots: it sets the offsets that later entries add and the caps on their shift
 * amounts. Callee-saved registers are stored in a 104-byte frame and restored before return, and
 * the incoming A0 is passed on to every call as a fifth, stack-held argument.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using Context = RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        // func_8002EDF0 at 0x8002EDF0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002EDF0(Context.CpuContext c, IMemory m)
        {
            // t0 is the memory viewed as PSMemory for every load and store. The t2_* locals
            // snapshot source operands just before each operation, so the Pgxp call gets the old
            // inputs even when the destination is also a source, as in the V0 >> 2 shifts.
            var t0 = (PSMemory)m;
            uint t2_0, t2_1, t2_2, t2_3, t2_4, t2_5, t2_6, t2_7, t2_8, t2_9, t2_a, t2_b, t2_c, t2_d, t2_e, t2_f;
            uint t2_10, t2_11, t2_12, t2_13, t2_14, t2_15, t2_16, t2_17, t2_18, t2_19, t2_1a, t2_1b, t2_1c, t2_1d, t2_1e, t2_1f;
            uint t2_20, t2_21, t2_22, t2_23, t2_24, t2_25, t2_26, t2_27, t2_28, t2_29, t2_2a, t2_2b, t2_2c, t2_2d, t2_2e, t2_2f;
            uint t2_30, t2_31, t2_32, t2_33, t2_34, t2_35, t2_36, t2_37, t2_38, t2_39, t2_3a, t2_3b, t2_3c, t2_3d, t2_3e, t2_3f;
            uint t2_40, t2_41, t2_42, t2_43, t2_44, t2_45, t2_46, t2_47, t2_48, t2_49, t2_4a, t2_4b, t2_4c, t2_4d, t2_4e, t2_4f;
            uint t2_50, t2_51, t2_52, t2_53, t2_54, t2_55, t2_56, t2_57, t2_58, t2_59, t2_5a, t2_5b, t2_5c, t2_5d, t2_5e, t2_5f;
            uint t2_60, t2_61, t2_62, t2_63, t2_64;
            // Frame layout: SP+16 is the outgoing fifth-argument slot, SP+24..56 hold per-entry
            // scratch values, SP+64..100 hold saved registers, and SP+104 is the caller-provided
            // home of the incoming A0.
            c.SP = (uint)(c.SP - 104);
            // Every Pgxp line mirrors the register operation before it for precision tracking; the
            // && short-circuit skips the call when Pgxp.CpuTracking is off, so the emulated
            // results never depend on it.
            _ = Pgxp.CpuTracking && PgxpCpu.Addi(29, 29, -104, c.SP, (uint)(c.SP + 104));
            t0.WriteU32(c.SP + 80, c.S4);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(20, (uint)(c.SP + 80), c.S4);
            // S4 keeps the mode from A1: 0 processes only types 2 and 6 and range-checks the
            // second coordinate, 1 skips types 2 and 6 and rejects a negative combined second
            // coordinate, and any other value processes every type except 5.
            c.S4 = c.A1;
            _ = Pgxp.CpuTracking && PgxpCpu.Move(20, 5, c.S4);
            t0.WriteU32(c.SP + 96, c.FP);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(30, (uint)(c.SP + 96), c.FP);
            // FP keeps A2, a pointer to three 32-bit words subtracted from the first, second and
            // third coordinates (FP+0, FP+4, FP+8).
            c.FP = c.A2;
            _ = Pgxp.CpuTracking && PgxpCpu.Move(30, 6, c.FP);
            t0.WriteU32(c.SP + 64, c.S0);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(16, (uint)(c.SP + 64), c.S0);
            // S0 is the entry index; it starts at 0 and is bumped once per entry, or twice for a
            // header pair.
            c.S0 = 0;
            _ = Pgxp.CpuTracking && PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 2147876864;
            _ = Pgxp.CpuTracking && PgxpCpu.Lui(2, c.V0);
            t0.WriteU32(c.SP + 72, c.S2);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(18, (uint)(c.SP + 72), c.S2);
            t2_0 = c.V0;
            // S2 is the table base; entry i sits at S2 + i*8, and the words at S2+4100 (count) and
            // S2+4104/4108/4112 (origin components) are read relative to it.
            c.S2 = (uint)(c.V0 + 32320);
            _ = Pgxp.CpuTracking && PgxpCpu.Addi(18, 2, 32320, c.S2, t2_0);
            t0.WriteU32(c.SP + 100, c.RA);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(31, (uint)(c.SP + 100), c.RA);
            t0.WriteU32(c.SP + 92, c.S7);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(23, (uint)(c.SP + 92), c.S7);
            t0.WriteU32(c.SP + 88, c.S6);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(22, (uint)(c.SP + 88), c.S6);
            t0.WriteU32(c.SP + 84, c.S5);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(21, (uint)(c.SP + 84), c.S5);
            t0.WriteU32(c.SP + 76, c.S3);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(19, (uint)(c.SP + 76), c.S3);
            t0.WriteU32(c.SP + 68, c.S1);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(17, (uint)(c.SP + 68), c.S1);
            // The incoming A0 is parked in its caller-reserved home slot so it survives the calls
            // and can be copied to SP+16 for each of them.
            t0.WriteU32(c.SP + 104, c.A0);
            _ = Pgxp.CpuTracking && PgxpCpu.Sw(4, (uint)(c.SP + 104), c.A0);
            // The count is compared as signed: zero or a negative value skips the loop, leaving S3
            // = 0 as the result.
            c.V0 = t0.ReadU32(c.S2 + 4100);
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.S2 + 4100), c.V0);
            if ((int)c.V0 <= 0)
            {
                // S3 counts the calls to func_8002D990 and becomes the return value.
                c.S3 = c.S0;
                _ = Pgxp.CpuTracking && PgxpCpu.Move(19, 16, c.S3);
            }
            else
            {
                c.S3 = c.S0;
                _ = Pgxp.CpuTracking && PgxpCpu.Move(19, 16, c.S3);
                t2_1 = c.S0;
                // V0 = S0 * 8, the byte offset of the current entry; it is refreshed at the bottom
                // of the loop for the next pass.
                c.V0 = (uint)(c.S0 << 3);
                _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 16, 3, c.V0, t2_1);
                while (true)
                {
                    // Interrupts are polled once per entry, so a long table does not hold them off
                    // for the whole walk.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    t2_2 = c.S2;
                    t2_3 = c.V0;
                    c.A3 = (uint)(t2_2 + t2_3);
                    _ = Pgxp.CpuTracking && PgxpCpu.Add(7, 18, 2, c.A3, t2_2, t2_3);
                    // The first halfword of the entry is read zero-extended; a value of 0 marks a
                    // header, and any other value carries the type in bits 3..5 and a shift in
                    // bits 0..2.
                    c.V0 = t0.ReadU16(c.A3);
                    _ = Pgxp.CpuTracking && PgxpCpu.Lh(2, c.A3, c.V0);
                    if (c.V0 != 0)
                    {
                        t2_4 = c.V0;
                        c.V0 = c.V0 >> 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Srl(2, 2, 2, c.V0, t2_4);
                    }
                    else
                    {
                        // Header path: the three halfwords of this entry become offsets, and the
                        // next entry's three halfwords become shift caps; no call is made for
                        // either slot.
                        t2_5 = c.V0;
                        c.V0 = c.V0 >> 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Srl(2, 2, 2, c.V0, t2_5);
                        c.V0 = t0.ReadU16(c.A3 + 2);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(2, (uint)(c.A3 + 2), c.V0);
                        t2_6 = c.S0;
                        // S0 is advanced here and again at L_Next, so a header consumes two slots.
                        // If the header is the last slot, its caps are read from just past the
                        // counted entries and the loop then ends.
                        c.S0 = (uint)(c.S0 + 1);
                        _ = Pgxp.CpuTracking && PgxpCpu.Addi(16, 16, 1, c.S0, t2_6);
                        t2_7 = c.V0;
                        c.V0 = c.V0 << 8;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 2, 8, c.V0, t2_7);
                        // SP+48/52/56 keep the header halfwords times 256; they are read unsigned
                        // here, so 0x0003 becomes 768. Later entries shift them right by their own
                        // amount and add them to their coordinates.
                        t0.WriteU32(c.SP + 48, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 48), c.V0);
                        c.V0 = t0.ReadU16(c.A3 + 4);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(2, (uint)(c.A3 + 4), c.V0);
                        t2_8 = c.S0;
                        c.V1 = c.S0 << 3;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(3, 16, 3, c.V1, t2_8);
                        t2_9 = c.V0;
                        c.V0 = c.V0 << 8;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 2, 8, c.V0, t2_9);
                        t0.WriteU32(c.SP + 52, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 52), c.V0);
                        c.V0 = t0.ReadU16(c.A3 + 6);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(2, (uint)(c.A3 + 6), c.V0);
                        t2_a = c.S2;
                        t2_b = c.V1;
                        // A3 now points at the slot after the header, the source of the caps.
                        c.A3 = (uint)(t2_a + t2_b);
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(7, 18, 3, c.A3, t2_a, t2_b);
                        t2_c = c.V0;
                        c.V0 = c.V0 << 8;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 2, 8, c.V0, t2_c);
                        t0.WriteU32(c.SP + 56, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 56), c.V0);
                        // S7, S6 and S5 cap the shift for the first, second and third coordinates.
                        // They persist until the next header, and before any header they still
                        // hold whatever the caller left in those registers.
                        c.S7 = t0.ReadU16(c.A3 + 2);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(23, (uint)(c.A3 + 2), c.S7);
                        c.S6 = t0.ReadU16(c.A3 + 4);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(22, (uint)(c.A3 + 4), c.S6);
                        c.S5 = t0.ReadU16(c.A3 + 6);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(21, (uint)(c.A3 + 6), c.S5);
                        goto L_Next;
                    }
                    t2_d = c.V0;
                    // Setting bit 0 and then masking with 14 drops it again, so V1 ends up as
                    // ((entry >> 3) & 7) + 1, in the range 1..8. For entry 0x000B: >>2 gives 2, |1
                    // gives 3, &14 gives 2, >>1 gives 1, so V1 = 2.
                    c.V0 = c.V0 | 1;
                    _ = Pgxp.CpuTracking && PgxpCpu.Ori(2, 2, 1, c.V0, t2_d);
                    if (c.V0 == 0)
                    {
                        t2_e = c.V0;
                        c.V0 = c.V0 & 14;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(2, 2, 14, c.V0, t2_e);
                    }
                    else
                    {
                        t2_f = c.V0;
                        c.V0 = c.V0 & 14;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(2, 2, 14, c.V0, t2_f);
                        t2_10 = c.V0;
                        c.V0 = c.V0 >> 1;
                        _ = Pgxp.CpuTracking && PgxpCpu.Srl(2, 2, 1, c.V0, t2_10);
                        t2_11 = c.V0;
                        c.V1 = c.V0 + 1;
                        _ = Pgxp.CpuTracking && PgxpCpu.Addi(3, 2, 1, c.V1, t2_11);
                        goto L_TypeKnown;
                    }
                    c.V1 = 0;
                    _ = Pgxp.CpuTracking && PgxpCpu.Move(3, 0, c.V1);
                L_TypeKnown:
                    c.V0 = 5;
                    _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                    // Type 5 falls straight to L_Next: no coordinates, no call and no count.
                    if (c.V1 != c.V0 && c.V1 != 0)
                    {
                        // Mode dispatch for the first filter. A2 gets the second-coordinate cap S6
                        // on every path that goes on to compute.
                        if (c.S4 == 0)
                        {
                            c.V0 = 1;
                            _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                            if (c.S4 == c.V0)
                            {
                                t2_12 = c.S6;
                                c.A2 = c.S6 & 65535;
                                _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 22, 65535, c.A2, t2_12);
                                goto L_ModeOne;
                            }
                            t2_13 = c.S6;
                            c.A2 = c.S6 & 65535;
                            _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 22, 65535, c.A2, t2_13);
                            goto L_ComputeZ;
                        }
                        // Mode 0: type 2 reaches the computation through L_MaskS6, type 6 jumps
                        // there directly, and every other type is skipped.
                        c.V0 = 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 6;
                            _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                            goto L_MaskS6;
                        }
                        c.V0 = 6;
                        _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            t2_14 = c.S6;
                            c.A2 = c.S6 & 65535;
                            _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 22, 65535, c.A2, t2_14);
                            goto L_Next;
                        }
                        t2_15 = c.S6;
                        c.A2 = c.S6 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 22, 65535, c.A2, t2_15);
                        goto L_ComputeZ;
                    L_ModeOne:
                        c.V0 = 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 6;
                            _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                            goto L_Next;
                        }
                        c.V0 = 6;
                        _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            goto L_Next;
                        }
                    L_MaskS6:
                        t2_16 = c.S6;
                        c.A2 = c.S6 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 22, 65535, c.A2, t2_16);
                    L_ComputeZ:
                        c.V1 = (uint)(short)t0.ReadU16(c.A3 + 4);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(3, (uint)(c.A3 + 4), c.V1);
                        c.V0 = t0.ReadU32(c.S2 + 4108);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.S2 + 4108), c.V0);
                        c.A0 = t0.ReadU32(c.FP + 4);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(4, (uint)(c.FP + 4), c.A0);
                        t2_17 = c.V1;
                        c.V1 = c.V1 << 4;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(3, 3, 4, c.V1, t2_17);
                        t2_18 = c.V0;
                        t2_19 = c.V1;
                        c.V0 = t2_18 + t2_19;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 2, 3, c.V0, t2_18, t2_19);
                        t2_1a = c.V0;
                        t2_1b = c.A0;
                        c.A1 = t2_1a - t2_1b;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sub(5, 2, 4, c.A1, t2_1a, t2_1b);
                        t2_1c = c.S1;
                        // S1 still holds the low three bits of the previously processed entry,
                        // because it is only set later in the first-coordinate step. For the first
                        // processed entry it is the caller's S1, so the second coordinate uses
                        // that older shift.
                        c.A0 = c.S1 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(4, 17, 65535, c.A0, t2_1c);
                        c.V1 = t0.ReadU32(c.SP + 52);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(3, (uint)(c.SP + 52), c.V1);
                        t2_1d = c.A2;
                        t2_1e = c.A0;
                        // Unsigned compare; the header offset SP+52 is shifted right
                        // arithmetically by the smaller of cap S6 and S1. For example, cap 1 and
                        // S1 3 shift 512 by 1, giving 256.
                        c.V0 = (uint)(t2_1d < t2_1e ? 1 : 0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sltu(2, 6, 4, c.V0, t2_1d, t2_1e);
                        if (c.V0 == 0)
                        {
                            // SP+28 keeps the relative value without the header part, which the
                            // mode 0 range check reads.
                            t0.WriteU32(c.SP + 28, c.A1);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sw(5, (uint)(c.SP + 28), c.A1);
                        }
                        else
                        {
                            t0.WriteU32(c.SP + 28, c.A1);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sw(5, (uint)(c.SP + 28), c.A1);
                            t2_1f = c.A2;
                            t2_20 = c.V1;
                            c.V0 = (uint)((int)t2_20 >> ((int)t2_1f & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_1f & 31, c.V0, t2_20);
                            goto L_StoreZ;
                        }
                        t2_21 = c.A0;
                        t2_22 = c.V1;
                        c.V0 = (uint)((int)t2_22 >> ((int)t2_21 & 31));
                        _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_21 & 31, c.V0, t2_22);
                    L_StoreZ:
                        t2_23 = c.A1;
                        t2_24 = c.V0;
                        // SP+40 = relative value + shifted header part; continuing the example,
                        // 780 + 256 = 1036.
                        c.V0 = t2_23 + t2_24;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 5, 2, c.V0, t2_23, t2_24);
                        // Second filter, applied after the second coordinate; A1 gets the
                        // first-coordinate cap S7 on every path that continues.
                        if (c.S4 == 0)
                        {
                            t0.WriteU32(c.SP + 40, c.V0);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 40), c.V0);
                        }
                        else
                        {
                            t0.WriteU32(c.SP + 40, c.V0);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 40), c.V0);
                            c.V0 = 1;
                            _ = Pgxp.CpuTracking && PgxpCpu.Const(2, c.V0);
                            if (c.S4 == c.V0)
                            {
                                t2_25 = c.S7;
                                c.A1 = c.S7 & 65535;
                                _ = Pgxp.CpuTracking && PgxpCpu.Andi(5, 23, 65535, c.A1, t2_25);
                                goto L_CheckNegative;
                            }
                            t2_26 = c.S7;
                            c.A1 = c.S7 & 65535;
                            _ = Pgxp.CpuTracking && PgxpCpu.Andi(5, 23, 65535, c.A1, t2_26);
                            goto L_ComputeXY;
                        }
                        c.V0 = t0.ReadU32(c.SP + 28);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 28), c.V0);
                        t2_27 = c.V0;
                        // Mode 0 keeps the entry only if the relative value is at most 25600,
                        // since 25601 fails the less-than test.
                        c.V0 = (int)c.V0 < 25601 ? 1U : 0U;
                        _ = Pgxp.CpuTracking && PgxpCpu.Slti(2, 2, 25601, c.V0, t2_27);
                        if (c.V0 == 0)
                        {
                            // The upper half 0xFFFE0000 OR 0x7000 gives 0xFFFE7000, which is
                            // -102400 as signed.
                            c.V1 = 4294836224U;
                            _ = Pgxp.CpuTracking && PgxpCpu.Lui(3, c.V1);
                            goto L_Next;
                        }
                        c.V1 = 4294836224U;
                        _ = Pgxp.CpuTracking && PgxpCpu.Lui(3, c.V1);
                        c.V0 = t0.ReadU32(c.SP + 40);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 40), c.V0);
                        t2_28 = c.V1;
                        c.V1 = c.V1 | 28672U;
                        _ = Pgxp.CpuTracking && PgxpCpu.Ori(3, 3, 28672, c.V1, t2_28);
                        t2_29 = c.V0;
                        t2_2a = c.V1;
                        c.V0 = (uint)((int)t2_29 < (int)t2_2a ? 1 : 0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Slt(2, 2, 3, c.V0, t2_29, t2_2a);
                        // Mode 0 also drops the entry when the combined value at SP+40 is below
                        // -102400.
                        if (c.V0 != 0)
                        {
                            t2_2b = c.S7;
                            c.A1 = c.S7 & 65535;
                            _ = Pgxp.CpuTracking && PgxpCpu.Andi(5, 23, 65535, c.A1, t2_2b);
                            goto L_Next;
                        }
                        t2_2c = c.S7;
                        c.A1 = c.S7 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(5, 23, 65535, c.A1, t2_2c);
                        goto L_ComputeXY;
                    L_CheckNegative:
                        c.V0 = t0.ReadU32(c.SP + 40);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 40), c.V0);
                        if ((int)c.V0 < 0)
                        {
                            goto L_Next;
                        }
                    L_ComputeXY:
                        c.V1 = (uint)(short)t0.ReadU16(c.A3 + 2);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(3, (uint)(c.A3 + 2), c.V1);
                        c.V0 = t0.ReadU32(c.S2 + 4104);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.S2 + 4104), c.V0);
                        c.A0 = t0.ReadU32(c.FP);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(4, c.FP, c.A0);
                        t2_2d = c.V1;
                        c.V1 = c.V1 << 4;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(3, 3, 4, c.V1, t2_2d);
                        t2_2e = c.V0;
                        t2_2f = c.V1;
                        c.V0 = t2_2e + t2_2f;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 2, 3, c.V0, t2_2e, t2_2f);
                        t2_30 = c.V0;
                        t2_31 = c.A0;
                        c.A2 = t2_30 - t2_31;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sub(6, 2, 4, c.A2, t2_30, t2_31);
                        t0.WriteU32(c.SP + 24, c.A2);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(6, (uint)(c.SP + 24), c.A2);
                        // Third coordinate: halfword at +6 times 16, plus the word at S2+4112,
                        // minus FP[2], giving the relative value in SP+32.
                        c.V1 = (uint)(short)t0.ReadU16(c.A3 + 6);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(3, (uint)(c.A3 + 6), c.V1);
                        c.V0 = t0.ReadU32(c.S2 + 4112);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.S2 + 4112), c.V0);
                        c.A0 = t0.ReadU32(c.FP + 8);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(4, (uint)(c.FP + 8), c.A0);
                        t2_32 = c.V1;
                        c.V1 = c.V1 << 4;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(3, 3, 4, c.V1, t2_32);
                        t2_33 = c.V0;
                        t2_34 = c.V1;
                        c.V0 = t2_33 + t2_34;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 2, 3, c.V0, t2_33, t2_34);
                        t2_35 = c.V0;
                        t2_36 = c.A0;
                        c.V0 = t2_35 - t2_36;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sub(2, 2, 4, c.V0, t2_35, t2_36);
                        t0.WriteU32(c.SP + 32, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
                        c.V0 = t0.ReadU16(c.A3);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lh(2, c.A3, c.V0);
                        c.V1 = t0.ReadU32(c.SP + 48);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(3, (uint)(c.SP + 48), c.V1);
                        t2_37 = c.V0;
                        // S1 = the low three bits of this entry's first halfword. It sets the
                        // shift for the first and third coordinates here and carries over to the
                        // next entry's second coordinate.
                        c.S1 = c.V0 & 7;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(17, 2, 7, c.S1, t2_37);
                        t2_38 = c.S1;
                        c.A0 = c.S1 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(4, 17, 65535, c.A0, t2_38);
                        t2_39 = c.A1;
                        t2_3a = c.A0;
                        // The shift is min(S7, S1). Both branches first shift by A1, and the else
                        // branch then replaces that result with a shift by A0, the smaller value.
                        c.V0 = (uint)(t2_39 < t2_3a ? 1 : 0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sltu(2, 5, 4, c.V0, t2_39, t2_3a);
                        if (c.V0 != 0)
                        {
                            t2_3b = c.A1;
                            t2_3c = c.V1;
                            c.V0 = (uint)((int)t2_3c >> ((int)t2_3b & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_3b & 31, c.V0, t2_3c);
                        }
                        else
                        {
                            t2_3d = c.A1;
                            t2_3e = c.V1;
                            c.V0 = (uint)((int)t2_3e >> ((int)t2_3d & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_3d & 31, c.V0, t2_3e);
                            t2_3f = c.A0;
                            t2_40 = c.V1;
                            c.V0 = (uint)((int)t2_40 >> ((int)t2_3f & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_3f & 31, c.V0, t2_40);
                        }
                        t2_41 = c.A2;
                        t2_42 = c.V0;
                        c.V0 = t2_41 + t2_42;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 6, 2, c.V0, t2_41, t2_42);
                        // SP+36 = relative first coordinate + header offset SP+48 shifted by
                        // min(S7, S1).
                        t0.WriteU32(c.SP + 36, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 36), c.V0);
                        t2_43 = c.S5;
                        // Cap S5 against S1 selects the shift for the header offset SP+56 added to
                        // the third coordinate.
                        c.A2 = c.S5 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(6, 21, 65535, c.A2, t2_43);
                        t2_44 = c.S1;
                        c.A1 = c.S1 & 65535;
                        _ = Pgxp.CpuTracking && PgxpCpu.Andi(5, 17, 65535, c.A1, t2_44);
                        t2_45 = c.A2;
                        t2_46 = c.A1;
                        c.V0 = (uint)(t2_45 < t2_46 ? 1 : 0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sltu(2, 6, 5, c.V0, t2_45, t2_46);
                        c.V1 = t0.ReadU32(c.SP + 56);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(3, (uint)(c.SP + 56), c.V1);
                        c.A0 = t0.ReadU32(c.SP + 32);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(4, (uint)(c.SP + 32), c.A0);
                        if (c.V0 != 0)
                        {
                            t2_47 = c.A2;
                            t2_48 = c.V1;
                            c.V0 = (uint)((int)t2_48 >> ((int)t2_47 & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_47 & 31, c.V0, t2_48);
                        }
                        else
                        {
                            t2_49 = c.A2;
                            t2_4a = c.V1;
                            c.V0 = (uint)((int)t2_4a >> ((int)t2_49 & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_49 & 31, c.V0, t2_4a);
                            t2_4b = c.A1;
                            t2_4c = c.V1;
                            c.V0 = (uint)((int)t2_4c >> ((int)t2_4b & 31));
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(2, 3, (int)t2_4b & 31, c.V0, t2_4c);
                        }
                        t2_4d = c.A0;
                        t2_4e = c.V0;
                        c.V0 = t2_4d + t2_4e;
                        _ = Pgxp.CpuTracking && PgxpCpu.Add(2, 4, 2, c.V0, t2_4d, t2_4e);
                        // SP+44 = relative third coordinate + the shifted header part.
                        t0.WriteU32(c.SP + 44, c.V0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(2, (uint)(c.SP + 44), c.V0);
                        c.V0 = t0.ReadU32(c.SP + 24);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 24), c.V0);
                        t2_4f = c.V0;
                        // Each value is divided by 2048 rounding toward zero: shift left by 2, add
                        // 8191 when negative, then shift right by 13. For 4096: 16384 >> 13 = 2.
                        // For -3000: -12000 + 8191 = -3809, and -3809 >> 13 = -1.
                        c.A0 = c.V0 << 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(4, 2, 2, c.A0, t2_4f);
                        if ((int)c.A0 < 0)
                        {
                            t2_50 = c.A0;
                            c.A0 = c.A0 + 8191;
                            _ = Pgxp.CpuTracking && PgxpCpu.Addi(4, 4, 8191, c.A0, t2_50);
                        }
                        c.V0 = t0.ReadU32(c.SP + 36);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 36), c.V0);
                        t2_51 = c.V0;
                        c.A2 = c.V0 << 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(6, 2, 2, c.A2, t2_51);
                        // The four divisions are interleaved: each sign test biases the newly
                        // shifted value while the previous value gets its >> 13. The final results
                        // are A0 = SP+24, A2 = SP+36, A1 = SP+32 and A3 = SP+44, each divided by
                        // 2048.
                        if ((int)c.A2 >= 0)
                        {
                            t2_52 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(4, 4, 13, c.A0, t2_52);
                        }
                        else
                        {
                            t2_53 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(4, 4, 13, c.A0, t2_53);
                            t2_54 = c.A2;
                            c.A2 = c.A2 + 8191;
                            _ = Pgxp.CpuTracking && PgxpCpu.Addi(6, 6, 8191, c.A2, t2_54);
                        }
                        c.V0 = t0.ReadU32(c.SP + 32);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 32), c.V0);
                        t2_55 = c.V0;
                        c.A1 = c.V0 << 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(5, 2, 2, c.A1, t2_55);
                        if ((int)c.A1 >= 0)
                        {
                            t2_56 = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(6, 6, 13, c.A2, t2_56);
                        }
                        else
                        {
                            t2_57 = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(6, 6, 13, c.A2, t2_57);
                            t2_58 = c.A1;
                            c.A1 = c.A1 + 8191;
                            _ = Pgxp.CpuTracking && PgxpCpu.Addi(5, 5, 8191, c.A1, t2_58);
                        }
                        c.V0 = t0.ReadU32(c.SP + 44);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.SP + 44), c.V0);
                        t2_59 = c.V0;
                        c.V0 = c.V0 << 2;
                        _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 2, 2, c.V0, t2_59);
                        if ((int)c.V0 >= 0)
                        {
                            t2_5a = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(5, 5, 13, c.A1, t2_5a);
                        }
                        else
                        {
                            t2_5b = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 13);
                            _ = Pgxp.CpuTracking && PgxpCpu.Sra(5, 5, 13, c.A1, t2_5b);
                            t2_5c = c.V0;
                            c.V0 = c.V0 + 8191;
                            _ = Pgxp.CpuTracking && PgxpCpu.Addi(2, 2, 8191, c.V0, t2_5c);
                        }
                        // The incoming A0, saved at entry, is copied to SP+16, the fifth-argument
                        // slot of the call.
                        c.T0 = t0.ReadU32(c.SP + 104);
                        _ = Pgxp.CpuTracking && PgxpCpu.Lw(8, (uint)(c.SP + 104), c.T0);
                        t2_5d = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 13);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sra(7, 2, 13, c.A3, t2_5d);
                        t0.WriteU32(c.SP + 16, c.T0);
                        _ = Pgxp.CpuTracking && PgxpCpu.Sw(8, (uint)(c.SP + 16), c.T0);
                        // RA gets the return address of this call site, as a jump-and-link would
                        // set it; it is restored from the frame before this method returns.
                        c.RA = 2147676332U;
                        _ = Pgxp.CpuTracking && PgxpCpu.Const(31, c.RA);
                        // Arguments: A0 is the relative first coordinate, A1 the relative third,
                        // A2 the combined first and A3 the combined third, all divided by 2048,
                        // with the original A0 on the stack.
                        func_8002D990(c, m);
                        t2_5e = c.S3;
                        // Only entries that reached the call are counted; headers and skipped
                        // types leave S3 unchanged.
                        c.S3 = c.S3 + 1;
                        _ = Pgxp.CpuTracking && PgxpCpu.Addi(19, 19, 1, c.S3, t2_5e);
                    }
                L_Next:
                    c.V0 = t0.ReadU32(c.S2 + 4100);
                    _ = Pgxp.CpuTracking && PgxpCpu.Lw(2, (uint)(c.S2 + 4100), c.V0);
                    t2_5f = c.S0;
                    c.S0 = (uint)(c.S0 + 1);
                    _ = Pgxp.CpuTracking && PgxpCpu.Addi(16, 16, 1, c.S0, t2_5f);
                    t2_60 = c.S0;
                    t2_61 = c.V0;
                    c.V0 = (uint)((int)t2_60 < (int)t2_61 ? 1 : 0);
                    _ = Pgxp.CpuTracking && PgxpCpu.Slt(2, 16, 2, c.V0, t2_60, t2_61);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    t2_62 = c.S0;
                    // Byte offset of the next entry, used at the top of the loop.
                    c.V0 = (uint)(c.S0 << 3);
                    _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 16, 3, c.V0, t2_62);
                }
                t2_63 = c.S0;
                c.V0 = (uint)(c.S0 << 3);
                _ = Pgxp.CpuTracking && PgxpCpu.Sll(2, 16, 3, c.V0, t2_63);
            }
            // The result is the number of calls made, 0 when the table is empty.
            c.V0 = c.S3;
            _ = Pgxp.CpuTracking && PgxpCpu.Move(2, 19, c.V0);
            // RA, FP and S0..S7 are reloaded from the slots saved in the prologue, and the frame
            // is released by adding 104 back to SP.
            c.RA = t0.ReadU32((uint)(c.SP + 100));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA);
            c.FP = t0.ReadU32((uint)(c.SP + 96));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(30, (uint)(c.SP + 96), c.FP);
            c.S7 = t0.ReadU32((uint)(c.SP + 92));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(23, (uint)(c.SP + 92), c.S7);
            c.S6 = t0.ReadU32((uint)(c.SP + 88));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(22, (uint)(c.SP + 88), c.S6);
            c.S5 = t0.ReadU32((uint)(c.SP + 84));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(21, (uint)(c.SP + 84), c.S5);
            c.S4 = t0.ReadU32((uint)(c.SP + 80));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(20, (uint)(c.SP + 80), c.S4);
            c.S3 = t0.ReadU32((uint)(c.SP + 76));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(19, (uint)(c.SP + 76), c.S3);
            c.S2 = t0.ReadU32((uint)(c.SP + 72));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(18, (uint)(c.SP + 72), c.S2);
            c.S1 = t0.ReadU32((uint)(c.SP + 68));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(17, (uint)(c.SP + 68), c.S1);
            c.S0 = t0.ReadU32((uint)(c.SP + 64));
            _ = Pgxp.CpuTracking && PgxpCpu.Lw(16, (uint)(c.SP + 64), c.S0);
            t2_64 = c.SP;
            c.SP = (uint)(c.SP + 104);
            _ = Pgxp.CpuTracking && PgxpCpu.Addi(29, 29, 104, c.SP, t2_64);
            return;
        }
    }
}
