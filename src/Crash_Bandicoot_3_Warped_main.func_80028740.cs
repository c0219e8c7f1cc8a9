/*
 * Looks up two records for an object (A0) using an integer index taken from the high bits of a
 * packed second argument (A1), and writes six words to the buffer in A2. The first three words are
 * a base vector from the object plus signed 16-bit offsets from the first record, shifted left by
 * 8. The last three words are signed 16-bit values from the second record. When A3 is non-null, it
 * also receives three more values from the second record. Both records come from func_80032710; if
 * the first lookup returns 0, every output word is zeroed instead. When the low byte of A1 is
 * non-zero and the next index is below the count from func_80032EDC, all six words are blended
 * toward the next record using that byte as an 8-bit fraction.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void func_80028740(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation, because
        // every load and store below goes through PSMemory.
        var mem = (PSMemory)m;
        // t0 keeps the old SP only so the PGXP record of the subtraction can see both values.
        var t0 = c.SP;
        // The 120-byte frame has three regions. SP+16..32 holds outgoing stack arguments,
        // SP+40..60 is scratch for the next record's values, and SP+80..116 holds the saved S0–S7,
        // FP and RA.
        c.SP -= 120U;
        // Each guarded PgxpCpu call replays the step just performed for the PGXP tracker, using
        // MIPS register numbers: 29 SP, 2–3 V0–V1, 4–7 A0–A3, 8 T0, 16–23 S0–S7, 30 FP, 31 RA.
        // These calls run only while CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, t0);
        mem.WriteU32((uint)(c.SP + 108U), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 108U, c.S7);
        // S7 holds the object pointer from A0 for the whole method. It is passed again to the
        // later lookups and compared against a global slot.
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32((uint)(c.SP + 112U), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 112U, c.FP);
        // FP holds the packed argument. Bits above the low 8 form the index, and the low byte is
        // the blend fraction; for example, 0x305 gives index 3 and fraction 5.
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        mem.WriteU32((uint)(c.SP + 92U), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92U, c.S3);
        // S3 is the six-word result buffer, written at offsets 0, 4, 8, 12, 16 and 20 on every
        // path that returns normally.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32((uint)(c.SP + 88U), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88U, c.S2);
        // S2 is an optional three-word buffer. Every write to it is guarded by a non-zero check.
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // A1 = 75 and A2 = 0 are arguments for the first lookup; A3 is filled in with the index
        // further down.
        c.A1 = 75U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        mem.WriteU32((uint)(c.SP + 84U), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84U, c.S1);
        var t1 = c.FP;
        // The shift is arithmetic, so a negative packed value gives a negative index: 0xFFFFFF00
        // becomes -1.
        c.S1 = (uint)((int)c.FP >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 30, 8, c.S1, t1);
        // The prologue saves RA and every callee-saved register this method overwrites. The
        // epilogue reloads them from the same slots.
        mem.WriteU32((uint)(c.SP + 116U), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116U, c.RA);
        mem.WriteU32((uint)(c.SP + 104U), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104U, c.S6);
        mem.WriteU32((uint)(c.SP + 100U), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100U, c.S5);
        mem.WriteU32((uint)(c.SP + 96U), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96U, c.S4);
        mem.WriteU32((uint)(c.SP + 80U), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80U, c.S0);
        // S0 is the word at S7+4. S5, read from that pointer plus 20, addresses the three-word
        // base vector that every position result is built from.
        c.S0 = mem.ReadU32((uint)(c.S7 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S7 + 4U, c.S0);
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        c.S5 = mem.ReadU32((uint)(c.S0 + 20U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.S0 + 20U, c.S5);
        // S6 = 2 is reused as the second stack argument in each call to the two lookup functions.
        c.S6 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        // Under the MIPS o32 convention, SP+16 onward carries the fifth and later arguments,
        // because the first 16 bytes are the home area for A0–A3.
        mem.WriteU32((uint)(c.SP + 16U), 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
        mem.WriteU32((uint)(c.SP + 20U), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20U, c.S6);
        mem.WriteU32((uint)(c.SP + 24U), 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
        mem.WriteU32((uint)(c.SP + 28U), 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
        mem.WriteU32((uint)(c.SP + 32U), 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
        // RA is loaded with the return address the call is expected to come back to. The check
        // after the call compares against the same constant.
        c.RA = 2147649456U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        // If the callee returns with a different RA, this method exits at once. It then skips the
        // register restore and stack pop at its end.
        if (c.RA != 2147649456U)
        {
            return;
        }

        // S4 points to the first record, a series of signed 16-bit triples. The triple for this
        // index is at offsets 0, 2, 4, and the next one is at 6, 8, 10.
        c.S4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        if (c.S4 == 0U)
        {
            // A zero lookup result zeroes all six result words, so the caller never sees stale
            // data.
            mem.WriteU32((uint)(c.S3 + 8U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 8U, 0U);
            mem.WriteU32((uint)(c.S3 + 4U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 4U, 0U);
            mem.WriteU32((uint)c.S3, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3, 0U);
            mem.WriteU32((uint)(c.S3 + 20U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 20U, 0U);
            mem.WriteU32((uint)(c.S3 + 16U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 16U, 0U);
            // Offset 12 is cleared in both branches; only the non-null case also clears the three
            // words of S2.
            if (c.S2 == 0U)
            {
                mem.WriteU32((uint)(c.S3 + 12U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 12U, 0U);
            }
            else
            {
                mem.WriteU32((uint)(c.S3 + 12U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 12U, 0U);
                mem.WriteU32((uint)(c.S2 + 8U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 8U, 0U);
                mem.WriteU32((uint)(c.S2 + 4U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 4U, 0U);
                mem.WriteU32((uint)c.S2, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0U);
            }
        }
        else
        {
            // V1 becomes the base of a global block. Its word at +212 decides which object is used
            // for the second lookup.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2 = c.V0;
            c.V1 = c.V0 + 23696U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)23696, c.V1, t2);
            c.V0 = mem.ReadU32((uint)(c.V1 + 212U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 212U, c.V0);
            // When S7 is not the object stored in the global slot, func_80032DF8 is queried first.
            // Its result selects the object passed to the second lookup.
            if (c.S7 != c.V0)
            {
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                // The arguments are S7, 371, 0 and 0, with stack arguments 0, 2 and 0.
                c.A1 = 371U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                mem.WriteU32((uint)(c.SP + 16U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                mem.WriteU32((uint)(c.SP + 20U), c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20U, c.S6);
                mem.WriteU32((uint)(c.SP + 24U), 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 2147649580U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                // A1 and A2 are reloaded because the call may overwrite argument registers.
                c.A1 = 75U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                // The address is built as S0 + 16 + 4 * (3 * V0 + n + 1), where n is the word at
                // +388 of the object at S0+16. For example, V0 = 2 and n = 4 give index 11, which
                // reads S0+60.
                c.A0 = mem.ReadU32((uint)(c.S0 + 16U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16U, c.A0);
                var t3 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t3);
                c.A0 = mem.ReadU32((uint)(c.A0 + 388U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 388U, c.A0);
                var t4 = c.V1;
                var t5 = c.V0;
                c.V1 = t4 + t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t4, t5);
                var t6 = c.A0;
                c.A0 = c.A0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, t6);
                var t7 = c.V1;
                var t8 = c.A0;
                c.V1 = t7 + t8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t7, t8);
                var t9 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t9);
                var ta = c.S0;
                var tb = c.V1;
                c.V1 = ta + tb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, ta, tb);
                c.A0 = mem.ReadU32((uint)(c.V1 + 16U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 16U, c.A0);
            }
            else
            {
                // The copy of S7 into A0 is overwritten two steps later. The object passed in this
                // branch is the word at +216 of the global block.
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                c.A1 = 75U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = mem.ReadU32((uint)(c.V1 + 216U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 216U, c.A0);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }

            // A3 is twice the index, so index 3 asks for entry 6. S1 still holds FP >> 8 here only
            // because the callees preserve S1, as this method does with its own saved registers.
            var tc = c.S1;
            c.A3 = c.S1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 1, c.A3, tc);
            // These are the same stack arguments as the first lookup, rewritten because the
            // earlier call may have used this area.
            mem.WriteU32((uint)(c.SP + 16U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            mem.WriteU32((uint)(c.SP + 20U), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20U, c.S6);
            mem.WriteU32((uint)(c.SP + 24U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            mem.WriteU32((uint)(c.SP + 28U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
            mem.WriteU32((uint)(c.SP + 32U), 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
            c.RA = 2147649652U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call is guarded like the first one: an unexpected RA ends the method without
            // restoring registers.
            func_80032710(c, m);
            if (c.RA != 2147649652U)
            {
                return;
            }

            // S1 now points to the second record. Its signed halfwords at 0..10 belong to this
            // index, and those at 12..16 belong to the next index.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // Result word 0 is (base.x + offset) << 8. For example, base 100 and offset -4 give 96
            // << 8 = 24576. Words 1 and 2 follow the same pattern with the base words at +4 and
            // +8.
            c.V1 = (uint)(short)mem.ReadU16((uint)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4, c.V1);
            c.V0 = mem.ReadU32((uint)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
            var td = c.V0;
            var te = c.V1;
            c.V0 = td + te;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, td, te);
            var tf = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tf);
            mem.WriteU32((uint)c.S3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.S4 + 2U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 2U, c.V1);
            c.V0 = mem.ReadU32((uint)(c.S5 + 4U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4U, c.V0);
            var t10 = c.V0;
            var t11 = c.V1;
            c.V0 = t10 + t11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t10, t11);
            var t12 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t12);
            mem.WriteU32((uint)(c.S3 + 4U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4U, c.V0);
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.S4 + 4U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 4U, c.V1);
            c.V0 = mem.ReadU32((uint)(c.S5 + 8U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8U, c.V0);
            var t13 = c.V0;
            var t14 = c.V1;
            c.V0 = t13 + t14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t13, t14);
            var t15 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t15);
            mem.WriteU32((uint)(c.S3 + 8U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8U, c.V0);
            // Words 3 to 5 are the halfwords at S1+0, +2 and +4, sign-extended and stored without
            // any shift.
            c.V0 = (uint)(short)mem.ReadU16((uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            mem.WriteU32((uint)(c.S3 + 12U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12U, c.V0);
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 2U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2U, c.V0);
            mem.WriteU32((uint)(c.S3 + 16U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16U, c.V0);
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 4U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4U, c.V0);
            var t16 = c.FP;
            // S0 is no longer needed as the sub-object pointer. It is reloaded with the index,
            // which is used later for the range check against the count.
            c.S0 = (uint)((int)c.FP >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 30, 8, c.S0, t16);
            // Word 20 is stored in both branches. The non-null S2 branch also copies the halfwords
            // at S1+6, +8 and +10 into S2, and those three are never blended.
            if (c.S2 == 0U)
            {
                mem.WriteU32((uint)(c.S3 + 20U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20U, c.V0);
            }
            else
            {
                mem.WriteU32((uint)(c.S3 + 20U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20U, c.V0);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 6U));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6U, c.V0);
                mem.WriteU32((uint)c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 8U));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 8U, c.V0);
                mem.WriteU32((uint)(c.S2 + 4U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4U, c.V0);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 10U));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 10U, c.V0);
                mem.WriteU32((uint)(c.S2 + 8U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8U, c.V0);
            }

            var t17 = c.FP;
            // S2 is reused for the fraction in the low byte. A zero fraction means the exact index
            // was requested, so the unblended results stand.
            c.S2 = c.FP & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 30, 255, c.S2, t17);
            if (c.S2 == 0U)
            {
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
            }
            else
            {
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                // func_80032EDC is called with S7, 639, 0 and 2. S0 is set to index + 1 before the
                // call and relies on the callee preserving S0.
                c.A1 = 639U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                var t18 = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t18);
                c.RA = 2147649836U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032EDC(c, m);
                var t19 = c.S0;
                var t1a = c.V0;
                // This is a signed comparison, and blending happens only when index + 1 is below
                // the returned count. For example, index 3 with count 4 gives 4 < 4, which is
                // false, so the results are left as they are.
                c.S0 = (uint)((int)t19 < (int)t1a ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, t19, t1a);
                if (c.S0 == 0U)
                {
                    var t1b = c.S4;
                    c.A1 = c.S4 + 6U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)6, c.A1, t1b);
                }
                else
                {
                    var t1c = c.S4;
                    c.A1 = c.S4 + 6U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)6, c.A1, t1c);
                    // The next record's position is built the same way as words 0 to 2. Its x
                    // value stays in V1 for the first blend, and y and z go to SP+44 and SP+48.
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.S4 + 6U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6U, c.V0);
                    c.V1 = mem.ReadU32((uint)c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
                    var t1d = c.V1;
                    var t1e = c.V0;
                    c.V1 = t1d + t1e;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1d, t1e);
                    var t1f = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t1f);
                    mem.WriteU32((uint)(c.SP + 40U), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40U, c.V1);
                    c.A0 = (uint)(short)mem.ReadU16((uint)(c.A1 + 2U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 2U, c.A0);
                    c.V0 = mem.ReadU32((uint)(c.S5 + 4U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4U, c.V0);
                    var t20 = c.V0;
                    var t21 = c.A0;
                    c.V0 = t20 + t21;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t20, t21);
                    var t22 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t22);
                    mem.WriteU32((uint)(c.SP + 44U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44U, c.V0);
                    c.A0 = (uint)(short)mem.ReadU16((uint)(c.A1 + 4U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 4U, c.A0);
                    c.V0 = mem.ReadU32((uint)(c.S5 + 8U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8U, c.V0);
                    var t23 = c.V0;
                    var t24 = c.A0;
                    c.V0 = t23 + t24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t23, t24);
                    var t25 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t25);
                    mem.WriteU32((uint)(c.SP + 48U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48U, c.V0);
                    // The next three halfwords from S1+12 are parked at SP+52..60. They must
                    // outlive the calls to func_80031E10, which may overwrite argument and
                    // temporary registers.
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.S1 + 12U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 12U, c.V0);
                    var t26 = c.S1;
                    c.A0 = c.S1 + 12U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)12, c.A0, t26);
                    mem.WriteU32((uint)(c.SP + 52U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52U, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 2U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
                    mem.WriteU32((uint)(c.SP + 56U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56U, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 4U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4U, c.V0);
                    mem.WriteU32((uint)(c.SP + 60U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60U, c.V0);
                    // Each position word becomes cur + (((next - cur) * frac) >> 8). For example,
                    // cur 0x1000, next 0x1200 and frac 128 give 0x200 * 128 = 0x10000, then >> 8 =
                    // 0x100, so the result is 0x1100.
                    c.V0 = mem.ReadU32((uint)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                    var t27 = c.V1;
                    var t28 = c.V0;
                    c.V1 = t27 - t28;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t27, t28);
                    var t29 = c.V1;
                    var t2a = c.S2;
                    // This is a signed 64-bit product split into HI and LO. Only LO is used, so
                    // the product is cut to 32 bits before the arithmetic shift.
                    var t2b = (long)(int)t29 * (long)(int)t2a;
                    c.LO = (uint)t2b;
                    c.HI = (uint)(t2b >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, t29, t2a, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    var t2c = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 8, c.V1, t2c);
                    var t2d = c.V0;
                    var t2e = c.V1;
                    c.V0 = t2d + t2e;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t2d, t2e);
                    mem.WriteU32((uint)c.S3, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                    c.V0 = mem.ReadU32((uint)(c.SP + 44U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44U, c.V0);
                    c.V1 = mem.ReadU32((uint)(c.S3 + 4U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4U, c.V1);
                    var t2f = c.V0;
                    var t30 = c.V1;
                    c.V0 = t2f - t30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t2f, t30);
                    var t31 = c.V0;
                    var t32 = c.S2;
                    var t33 = (long)(int)t31 * (long)(int)t32;
                    c.LO = (uint)t33;
                    c.HI = (uint)(t33 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, t31, t32, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    var t34 = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, t34);
                    var t35 = c.V1;
                    var t36 = c.V0;
                    c.V1 = t35 + t36;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t35, t36);
                    mem.WriteU32((uint)(c.S3 + 4U), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 4U, c.V1);
                    c.V0 = mem.ReadU32((uint)(c.SP + 48U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48U, c.V0);
                    c.V1 = mem.ReadU32((uint)(c.S3 + 8U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8U, c.V1);
                    var t37 = c.V0;
                    var t38 = c.V1;
                    c.V0 = t37 - t38;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t37, t38);
                    var t39 = c.V0;
                    var t3a = c.S2;
                    var t3b = (long)(int)t39 * (long)(int)t3a;
                    c.LO = (uint)t3b;
                    c.HI = (uint)(t3b >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, t39, t3a, true);
                    // A0 is loaded with the current word 3 ahead of the first blend call. The
                    // call's result replaces that word once the z blend is stored.
                    c.A0 = mem.ReadU32((uint)(c.S3 + 12U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 12U, c.A0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    var t3c = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, t3c);
                    var t3d = c.V1;
                    var t3e = c.V0;
                    c.V1 = t3d + t3e;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t3d, t3e);
                    mem.WriteU32((uint)(c.S3 + 8U), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 8U, c.V1);
                    // func_80031E10 takes the current value in A0, the next value in A1 and the
                    // fraction in A2. Its V0 result overwrites result word 12, then 16, then 20.
                    c.A1 = mem.ReadU32((uint)(c.SP + 52U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 52U, c.A1);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 2147650076U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80031E10(c, m);
                    // The next current value is read into A0 before the previous result is stored.
                    // This order only matters because the two accesses use different offsets.
                    c.A0 = mem.ReadU32((uint)(c.S3 + 16U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 16U, c.A0);
                    mem.WriteU32((uint)(c.S3 + 12U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12U, c.V0);
                    c.A1 = mem.ReadU32((uint)(c.SP + 56U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 56U, c.A1);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 2147650096U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80031E10(c, m);
                    c.A0 = mem.ReadU32((uint)(c.S3 + 20U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 20U, c.A0);
                    mem.WriteU32((uint)(c.S3 + 16U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16U, c.V0);
                    c.A1 = mem.ReadU32((uint)(c.SP + 60U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60U, c.A1);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 2147650116U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80031E10(c, m);
                    mem.WriteU32((uint)(c.S3 + 20U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20U, c.V0);
                }
            }
        }

        // All paths except the two early returns reach this point and restore RA, FP and S0–S7
        // from the slots written in the prologue.
        c.RA = mem.ReadU32((uint)(c.SP + 116U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116U, c.RA);
        c.FP = mem.ReadU32((uint)(c.SP + 112U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 112U, c.FP);
        c.S7 = mem.ReadU32((uint)(c.SP + 108U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108U, c.S7);
        c.S6 = mem.ReadU32((uint)(c.SP + 104U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104U, c.S6);
        c.S5 = mem.ReadU32((uint)(c.SP + 100U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100U, c.S5);
        c.S4 = mem.ReadU32((uint)(c.SP + 96U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96U, c.S4);
        c.S3 = mem.ReadU32((uint)(c.SP + 92U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92U, c.S3);
        c.S2 = mem.ReadU32((uint)(c.SP + 88U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88U, c.S2);
        c.S1 = mem.ReadU32((uint)(c.SP + 84U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84U, c.S1);
        c.S0 = mem.ReadU32((uint)(c.SP + 80U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80U, c.S0);
        var t3f = c.SP;
        // Popping the 120-byte frame returns SP to the value the caller had on entry.
        c.SP = c.SP + 120U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)120, c.SP, t3f);
        return;
    }
}
