/*
 * Builds one record for the object in A0 and pushes it onto a linked list kept in a holder
 * structure, which is found through the word at a fixed global address plus 12. The holder's word
 * at +8344 is a bump cursor. Each handled kind claims the next 44, 48, 72 or 112 bytes, stores the
 * old list head from +8336 (+8348 for kind 4) in the record's first word, and makes the record the
 * new head. A kind byte, read through the object's word at +232, picks the path. Kinds 2 and 5
 * first call func_80019090 on table entries, and kind 1 continues through TableDone.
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
    /// <summary>
    /// Entered with the object pointer in A0 and a second pointer in A1, whose words at 0 and 4 are
    /// copied into the records. The effects are the memory writes: the new record, the holder's
    /// cursor and list heads, and for kind 1 possibly the words at GP+544 and GP+548. Kinds 0 and
    /// 3, and every kind byte from 6 to 255, write nothing beyond the stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B7A0(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory once, up front. Passing any other IMemory implementation
        // makes this cast throw InvalidCastException before any register or memory is touched.
        PSMemory padm = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before a register is overwritten. PgxpCpu
        // then receives both the inputs and the result even when the destination is also a source,
        // as in V0 = V0 + 224 or S2 = S2 + S7.
        uint prev, lhs, rhs;
        // prod holds the full signed 64-bit product of a multiply, split into LO and HI. Only LO
        // is ever moved into a general register in this method, so every product used downstream
        // is truncated to its low 32 bits.
        long prod;

        // The frame is 104 bytes. S0–S7, FP and RA are saved at SP+64..SP+100. SP+40..SP+56 are
        // scratch slots for kind 1: two descriptor words at 40 and 44, a third at 48, object+32 at
        // 52, and T3 across calls at 56. Epilogue reloads the saves from the same offsets, so new
        // scratch slots have to stay below 64.
        prev = c.SP;
        c.SP = c.SP - 104U;
        // When Pgxp.CpuTracking is on, each step is mirrored by a PgxpCpu call that names the
        // register numbers involved (2 V0, 3 V1, 4–7 A0–A3, 8–15 T0–T7, 16–23 S0–S7, 29 SP, 30 FP,
        // 31 RA) and passes the result and the inputs. With tracking off, only the plain C# lines
        // run.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, prev);
        padm.WriteU32(c.SP + 80U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80U, c.S4);
        // S4 and S5 keep the two arguments for the whole body, because A0 and A1 are reused as
        // call arguments and field pointers. In kind 1, S5 is later overwritten with a mode byte,
        // but only after its last use at [S5].
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        padm.WriteU32(c.SP + 84U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84U, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        // S0 becomes a fixed global address, formed from this constant plus 6776. The holder
        // pointer at S0+12 is re-read at every use rather than kept in a register, so a value
        // changed by func_80019090 is picked up after the call.
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        padm.WriteU32(c.SP + 64U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64U, c.S0);
        prev = c.V0;
        c.S0 = c.V0 + 6776U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)6776, c.S0, prev);
        padm.WriteU32(c.SP + 100U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100U, c.RA);
        padm.WriteU32(c.SP + 96U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 96U, c.FP);
        padm.WriteU32(c.SP + 92U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92U, c.S7);
        padm.WriteU32(c.SP + 88U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88U, c.S6);
        padm.WriteU32(c.SP + 76U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76U, c.S3);
        padm.WriteU32(c.SP + 72U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72U, c.S2);
        padm.WriteU32(c.SP + 68U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68U, c.S1);
        // A1 becomes the holder. A3 is its cursor at +8344, which is the address the next record
        // will take. V0 is the holder's word at +8340, which the cursor is measured against.
        c.A1 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 12U, c.A1);
        c.V1 = padm.ReadU32(c.S4 + 236U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 236U, c.V1);
        c.A2 = padm.ReadU32(c.S4 + 232U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S4 + 232U, c.A2);
        c.A3 = padm.ReadU32(c.A1 + 8344U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 8344U, c.A3);
        c.V0 = padm.ReadU32(c.A1 + 8340U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8340U, c.V0);
        // Adding 224 and comparing unsigned against 6721 tests the signed gap, cursor minus the
        // +8340 word, for the range −224..6496 in one compare. A gap of 6000 gives 6224 and
        // passes. A gap of 6500 gives 6724 and fails. A gap of −300 gives −76, which as unsigned
        // is about 4.29 billion and also fails.
        lhs = c.A3;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 + 224U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)224, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 < 6721U) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)6721, c.V0, prev);
        // S3 is the object's word at +236 shifted right 8 bits. Kinds 2 and 5 use it as an entry
        // or row index. Kind 1 replaces it with the new record's address, and kind 4 does not read
        // it.
        prev = c.V1;
        c.S3 = c.V1 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(19, 3, 8, c.S3, prev);
        // When the gap check fails, only the object whose address is stored at global +2704 still
        // gets a record. Any other object jumps to Epilogue with nothing written.
        if (c.V0 == 0U)
        {
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = padm.ReadU32(c.V0 + 2704U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704U, c.V0);
            if (c.S4 != c.V0)
                goto Epilogue;
        }
        // The first byte of the block at object+232 selects the kind. Values 1, 2, 4 and 5 build a
        // record; 0, 3 and all values from 6 to 255 reach Epilogue without writing. Because the
        // byte load is unsigned, the signed "< 3" test below behaves like an unsigned one.
        c.V1 = padm.ReadU8(c.A2);
        // Byte loads are followed by Invalidate instead of a load record, so later PgxpCpu calls
        // that read V1 see no tracked value for it.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool isKindTwo = c.V1 == c.V0;
        prev = c.V1;
        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, prev);
        if (!isKindTwo)
        {
            bool kindBelowThree = c.V0 != 0U;
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (kindBelowThree)
            {
                // For kinds 0 and 1, S3 is set to the cursor A3 before the kind-1 test. KindOne
                // then writes every field through S3, which is the start of the 112-byte block it
                // is about to claim.
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                if (c.V1 == c.V0)
                    goto KindOne;
                goto Epilogue;
            }
            c.V0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 5U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto KindFour;
            }
            c.V0 = 5U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S2 takes the +232 block address before the kind-5 test. KindFive reads the entry
            // count from S2+8 and the entries from S2+12 onward.
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            if (c.V1 == c.V0)
                goto KindFive;
            goto Epilogue;
        }

        // Kind 2: the +232 block holds 16-byte entries starting at offset 8. A0 points 4 bytes
        // into entry S3 (A2 + S3·16 + 12), and A1 points at A2+4. For example, S3 = 3 gives A0 =
        // A2 + 60.
        prev = c.S3;
        c.A0 = c.S3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 4, c.A0, prev);
        prev = c.A0;
        c.A0 = c.A0 + 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, prev);
        lhs = c.A2;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs);
        prev = c.A0;
        c.A0 = c.A0 + 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, prev);
        prev = c.A2;
        c.A1 = c.A2 + 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)4, c.A1, prev);
        // S2 and S1 are loaded before the call because func_80019090 may overwrite the A and V
        // registers. The callee-saved S registers carry [S5+4] and the block base across it.
        c.S2 = padm.ReadU32(c.S5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S5 + 4U, c.S2);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // RA is set to the address just after the call site, as the callee would see it. The C#
        // call returns here normally, so this value matters only to code that reads or saves RA.
        c.RA = 2147596416U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80019090(c, m);
        // Claims the 44-byte record in three steps: read the cursor, advance it by 44, then store
        // the old head from holder+8336 into the record's first word before making the record the
        // head. Reading the head before overwriting it is what keeps the list intact; reversing
        // the steps would link the record to itself.
        c.V1 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12U, c.V1);
        c.A0 = padm.ReadU32(c.V1 + 8344U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 8344U, c.A0);
        prev = c.A0;
        c.V0 = c.A0 + 44U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)44, c.V0, prev);
        padm.WriteU32(c.V1 + 8344U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8344U, c.V0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        c.V0 = padm.ReadU32(c.V0 + 8336U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8336U, c.V0);
        padm.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        prev = c.S4;
        // A2 = S4+32 is a sub-block of the object. Its halfwords at +6 and +26..+30 (object
        // offsets 38, 58, 60 and 62) feed fields +28 and +32 further down.
        c.A2 = c.S4 + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, (short)32, c.A2, prev);
        padm.WriteU32(c.V0 + 8336U, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 8336U, c.A0);
        // The table index V1 comes from the object's word at +288. If its second byte is non-zero,
        // that byte is the index. Otherwise the index is 4 when the low byte is 6 or 13, and the
        // global word at +31276 for any other low byte. For example, 0x0305 gives 3, 0x0006 gives
        // 4, and 0x0007 gives the global value.
        c.V0 = padm.ReadU32(c.S4 + 288U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 288U, c.V0);
        prev = c.V0;
        c.V1 = c.V0 & 255U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)255, c.V1, prev);
        prev = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 255U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, prev);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        if (c.V0 != 0U)
        {
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V0 = 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 13U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V0 = 13U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = padm.ReadU32(c.V0 + 31276U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 31276U, c.V1);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
            }
        }
        // Kind-2 layout written below: +0 link, +4 the word at S5, +8 and +12 entries from two
        // global word tables at index V1, +16 the object, +20 the object's word at +8, +28 and +32
        // from the sub-block, +36 the entry address, and +40 the word from S5+4.
        c.V0 = padm.ReadU32(c.S4 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8U, c.V0);
        padm.WriteU32(c.A1 + 20U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 20U, c.V0);
        c.V0 = padm.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
        // V1 is scaled by 4 once and then indexes both tables: the one at the address formed with
        // −15624, and the one formed with −15760, which starts 136 bytes lower. Index 4 reads 16
        // bytes into each.
        prev = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
        padm.WriteU32(c.A1 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 15624U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15624), c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        c.V0 = padm.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        padm.WriteU32(c.A1 + 8U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8U, c.V0);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 15760U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15760), c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        // Recomputes the entry start S1 + S3·16 + 8, using S1 because A2 was replaced by S4+32
        // above. This is 4 bytes before the address that was passed to func_80019090.
        prev = c.S3;
        c.V0 = c.S3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 + 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
        c.V1 = padm.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
        lhs = c.S1;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
        padm.WriteU32(c.A1 + 16U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.A1 + 16U, c.S4);
        padm.WriteU32(c.A1 + 36U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 36U, c.V0);
        padm.WriteU32(c.A1 + 12U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 12U, c.V1);
        // A non-zero signed halfword at object+38 selects packing. The halfwords at object+58, +60
        // and +62 are shifted left by 20, 12 and 4 and ORed into +32, and the +38 value itself
        // goes to +28. When it is zero, +28 gets 0 and +32 is not written. Values 1, 2 and 3 pack
        // to 0x00102030.
        c.V0 = (uint)(short)padm.ReadU16(c.A2 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6U, c.V0);
        if (c.V0 != 0U)
        {
            c.V0 = (uint)(short)padm.ReadU16(c.A2 + 26U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 26U, c.V0);
            c.A0 = (uint)(short)padm.ReadU16(c.A2 + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 28U, c.A0);
            c.V1 = (uint)(short)padm.ReadU16(c.A2 + 30U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 30U, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 20;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 20, c.V0, prev);
            prev = c.A0;
            c.A0 = c.A0 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            padm.WriteU32(c.A1 + 32U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 32U, c.V0);
            c.V0 = (uint)(short)padm.ReadU16(c.A2 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6U, c.V0);
            padm.WriteU32(c.A1 + 28U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 28U, c.V0);
        }
        else
        {
            padm.WriteU32(c.A1 + 28U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 28U, 0U);
        }
        // S2 still holds the word read from S5+4 before the call, because it was kept in a
        // callee-saved register.
        padm.WriteU32(c.A1 + 40U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1 + 40U, c.S2);
        goto Epilogue;

    // Kind 5: the +232 block keeps an entry count at +8 and 24-byte entries from +12, grouped in
    // rows of that count. Row S3 starts at S2 + 12 + S3·count·24. The multiply gives S3·count, and
    // (x·2 + x)·8 forms x·24 using shifts and an add. For example, S3 = 2 and count = 3 give S2 +
    // 156.
    KindFive:
        c.A0 = padm.ReadU32(c.S2 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 8U, c.A0);
        lhs = c.S3;
        rhs = c.A0;
        prod = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)prod;
        c.HI = (uint)(prod >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 4, c.HI, c.LO, lhs, rhs, true);
        c.S0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.S6 = padm.ReadU32(c.S5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.S5 + 4U, c.S6);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        prev = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 + 12U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12, c.V0, prev);
        lhs = c.S2;
        rhs = c.V0;
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 18, 2, c.S1, lhs, rhs);
        // The loop calls func_80019090 once per entry of the row, passing entry+4 in A0 and
        // block+4 in A1. A count of zero or below skips the loop. The count is re-read from S2+8
        // on each pass, so if the callee changes it, the number of passes changes too.
        if ((int)c.A0 > 0)
        {
            while (true)
            {
                // Interrupts.Poll is given a chance to run once per pass, before each call.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                prev = c.S1;
                c.A0 = c.S1 + 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)4, c.A0, prev);
                prev = c.S2;
                c.A1 = c.S2 + 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)4, c.A1, prev);
                c.RA = 2147596768U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80019090(c, m);
                c.V0 = padm.ReadU32(c.S2 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8U, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                lhs = c.S0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                if (c.V0 == 0U)
                    break;
                prev = c.S1;
                c.S1 = c.S1 + 24U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)24, c.S1, prev);
            }
            prev = c.S1;
            c.S1 = c.S1 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)24, c.S1, prev);
        }
        // The holder address is rebuilt from the constant because S0 was reused as the loop
        // counter. The 48-byte record is then claimed and linked in front of holder+8336 in the
        // same order as in kind 2.
        c.V1 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V1 = c.V1 + 6776U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6776, c.V1, prev);
        c.A1 = padm.ReadU32(c.V1 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12U, c.A1);
        c.A0 = padm.ReadU32(c.A1 + 8344U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 8344U, c.A0);
        prev = c.A0;
        c.V0 = c.A0 + 48U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)48, c.V0, prev);
        padm.WriteU32(c.A1 + 8344U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8344U, c.V0);
        c.V0 = padm.ReadU32(c.V1 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12U, c.V0);
        c.V0 = padm.ReadU32(c.V0 + 8336U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8336U, c.V0);
        padm.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.V0 = padm.ReadU32(c.V1 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12U, c.V0);
        padm.WriteU32(c.V0 + 8336U, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 8336U, c.A0);
        c.V0 = padm.ReadU32(c.S4 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8U, c.V0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        padm.WriteU32(c.A1 + 20U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 20U, c.V0);
        c.V0 = padm.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
        padm.WriteU32(c.A1 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
        // +8 and +12 read the same two global tables as kind 2, but 8 bytes past their bases,
        // which is index 2. Kind 5 does not derive an index from the object's +288 word.
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = padm.ReadU32(c.V0 - 15616U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 15616U, c.V0);
        padm.WriteU32(c.A1 + 8U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8U, c.V0);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = padm.ReadU32(c.V0 - 15752U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 15752U, c.V0);
        prev = c.S4;
        c.A2 = c.S4 + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, (short)32, c.A2, prev);
        padm.WriteU32(c.A1 + 16U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.A1 + 16U, c.S4);
        // +36 holds the block base S2 rather than an entry address. +40 holds the word from S5+4,
        // kept in S6 across the loop. +44 holds the row number S3, which kind 2 does not store.
        padm.WriteU32(c.A1 + 36U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1 + 36U, c.S2);
        padm.WriteU32(c.A1 + 12U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
        c.V0 = (uint)(short)padm.ReadU16(c.A2 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6U, c.V0);
        // This is the same sub-block rule as kind 2: a non-zero halfword at object+38 gives the
        // packed word at +32 and its own value at +28, while zero stores 0 at +28.
        if (c.V0 != 0U)
        {
            c.V0 = (uint)(short)padm.ReadU16(c.A2 + 26U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 26U, c.V0);
            c.A0 = (uint)(short)padm.ReadU16(c.A2 + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 28U, c.A0);
            c.V1 = (uint)(short)padm.ReadU16(c.A2 + 30U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 30U, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 20;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 20, c.V0, prev);
            prev = c.A0;
            c.A0 = c.A0 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            padm.WriteU32(c.A1 + 32U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 32U, c.V0);
            c.V0 = (uint)(short)padm.ReadU16(c.A2 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6U, c.V0);
            padm.WriteU32(c.A1 + 28U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 28U, c.V0);
        }
        else
        {
            padm.WriteU32(c.A1 + 28U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 28U, 0U);
        }
        padm.WriteU32(c.A1 + 40U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.A1 + 40U, c.S6);
        padm.WriteU32(c.A1 + 44U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A1 + 44U, c.S3);
        goto Epilogue;

    // Kind 4 uses the second list at holder+8348 and a 72-byte record. A1 still holds the holder
    // read at the start. The old head is saved in A0, the head becomes the cursor A3, and the
    // cursor moves by 72. The new head then gets the old head in its first word and the object in
    // its second. Only these two words are written.
    KindFour:
        c.A0 = padm.ReadU32(c.A1 + 8348U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 8348U, c.A0);
        padm.WriteU32(c.A1 + 8348U, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A1 + 8348U, c.A3);
        c.V1 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12U, c.V1);
        c.V0 = padm.ReadU32(c.V1 + 8344U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8344U, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 72U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)72, c.V0, prev);
        padm.WriteU32(c.V1 + 8344U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8344U, c.V0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        c.V0 = padm.ReadU32(c.V0 + 8348U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8348U, c.V0);
        padm.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        c.V0 = padm.ReadU32(c.V0 + 8348U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8348U, c.V0);
        padm.WriteU32(c.V0 + 4U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 4U, c.S4);
        goto Epilogue;

    // Kind 1 reads a descriptor through the object's word at +8. Its words +32 and +36 are parked
    // at SP+40/SP+44 and its word +40 at SP+48, because they arrive in T registers, which calls to
    // func_8003D9DC need not preserve. TableDone later compares the first two.
    KindOne:
        c.V0 = padm.ReadU32(c.S4 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8U, c.V0);
        c.T4 = padm.ReadU32(c.V0 + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 32U, c.T4);
        padm.WriteU32(c.SP + 40U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 40U, c.T4);
        c.V0 = padm.ReadU32(c.V0 + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 36U, c.V0);
        padm.WriteU32(c.SP + 44U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44U, c.V0);
        // The cursor advances by 112 through A1, which still holds the holder. The link to the old
        // +8336 head and the head update then go through fresh reads of S0+12, again head-first.
        prev = c.A3;
        c.V0 = c.A3 + 112U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)112, c.V0, prev);
        padm.WriteU32(c.A1 + 8344U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8344U, c.V0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        c.V0 = padm.ReadU32(c.V0 + 8336U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8336U, c.V0);
        padm.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
        c.V0 = padm.ReadU32(c.S0 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12U, c.V0);
        padm.WriteU32(c.V0 + 8336U, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 8336U, c.A3);
        c.V0 = padm.ReadU32(c.S4 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8U, c.V0);
        // T3 carries the table index into TableDone. It starts as the object's byte at +289. Modes
        // 3 and 4 force it to 6, and the first table target below may also force 6.
        c.T3 = padm.ReadU8(c.S4 + 289U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T5 = padm.ReadU32(c.V0 + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 40U, c.T5);
        padm.WriteU32(c.SP + 48U, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 48U, c.T5);
        padm.WriteU32(c.S3 + 20U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20U, c.V0);
        c.V0 = padm.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
        padm.WriteU32(c.S3 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4U, c.V0);
        c.V0 = padm.ReadU32(c.S4 + 160U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 160U, c.V0);
        prev = c.S4;
        c.T4 = c.S4 + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 20, (short)32, c.T4, prev);
        padm.WriteU32(c.S3 + 16U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 16U, c.S4);
        // +80 starts as the object's word at +160. Modes 3 and 4 overwrite it with the packed
        // first vector.
        padm.WriteU32(c.S3 + 80U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 80U, c.V0);
        padm.WriteU32(c.SP + 52U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 52U, c.T4);
        // Bit 0x00100000 of the object's flag word at +172 chooses +24. When the bit is clear, +24
        // gets a global word; when it is set, it gets the object's own word at +228.
        c.V0 = padm.ReadU32(c.S4 + 172U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 172U, c.V0);
        c.V1 = 1048576U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 == 0U)
        {
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = padm.ReadU32(c.V0 - 28620U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28620U, c.V0);
        }
        else
        {
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = padm.ReadU32(c.S4 + 228U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 228U, c.V0);
        }
        padm.WriteU32(c.S3 + 24U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 24U, c.V0);
        // Bit 0x00040000 of the same flag word picks one of two fixed addresses for +36, 320 bytes
        // apart. The address itself is stored, not a word read from it.
        c.V0 = padm.ReadU32(c.S4 + 172U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 172U, c.V0);
        c.V1 = 262144U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 == 0U)
        {
            c.V0 = 2147745792U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2147745792U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 8460U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8460), c.V0, prev);
        }
        else
        {
            c.V0 = 2147745792U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 8140U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8140), c.V0, prev);
        }
        padm.WriteU32(c.S3 + 36U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 36U, c.V0);
        // A zero byte at +289 falls back to the global word at +31260.
        if (c.T3 == 0U)
        {
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T3 = padm.ReadU32(c.V0 + 31260U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 31260U, c.T3);
        }
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S5 now holds the object's mode byte at +290. It indexes two more global word tables for
        // +40 and +44, whose bases are formed with −15824 and −15792 and lie 32 bytes apart. For
        // example, mode 2 reads offset 8 of each.
        c.S5 = padm.ReadU8(c.S4 + 290U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(21);
        prev = c.V0;
        c.V0 = c.V0 - 15824U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15824), c.V0, prev);
        prev = c.S5;
        c.V1 = c.S5 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 2, c.V1, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        c.V0 = padm.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        padm.WriteU32(c.S3 + 40U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 40U, c.V0);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 15792U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15792), c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = padm.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        padm.WriteU32(c.S3 + 44U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 44U, c.V0);
        // The mode decides the extra fields. Modes below 3 add nothing. Modes 3 and 4 compute
        // packed vectors at +80/+84 and +88/+92. Mode 6 copies the object's word at +316 to +76.
        // Mode 5 and modes 7 to 255 add nothing.
        prev = c.S5;
        c.V0 = (uint)((int)c.S5 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)3, c.V0, prev);
        bool modeBelowThree = c.V0 != 0U;
        prev = c.S5;
        c.V0 = (uint)((int)c.S5 < 5 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)5, c.V0, prev);
        if (!modeBelowThree)
        {
            if (c.V0 == 0U)
            {
                c.V0 = 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 6U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S5 == c.V0)
                {
                    c.V0 = padm.ReadU32(c.S4 + 316U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 316U, c.V0);
                    padm.WriteU32(c.S3 + 76U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 76U, c.V0);
                }
            }
            else
            {
                c.V0 = 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Modes 3 and 4 start from the signed halfwords at object+46, +48 and +50 as a
                // vector (S7, FP, S6), and set T3 to 6 whatever byte +289 held.
                c.S7 = (uint)(short)padm.ReadU16(c.S4 + 46U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.S4 + 46U, c.S7);
                c.FP = (uint)(short)padm.ReadU16(c.S4 + 48U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(30, c.S4 + 48U, c.FP);
                c.S6 = (uint)(short)padm.ReadU16(c.S4 + 50U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.S4 + 50U, c.S6);
                c.T3 = 6U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                // Mode 4 multiplies the vector by the 3×3 matrix of words at object+132..+164,
                // then shifts each sum right arithmetically by 18. Words +144..+152 give S7, words
                // +156..+164 give FP, and words +132..+140 give S6. All nine products are formed
                // before any result is written, so every row sees the unrotated inputs. For
                // example, S7 = 100 with row 262144, 0, 0 gives 100.
                if (c.S5 == c.V0)
                {
                    c.V0 = padm.ReadU32(c.S4 + 144U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 144U, c.V0);
                    lhs = c.S7;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(23, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 148U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 148U, c.V0);
                    lhs = c.FP;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(30, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 152U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 152U, c.V0);
                    lhs = c.S6;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 156U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 156U, c.V0);
                    lhs = c.S7;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(23, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 160U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 160U, c.V0);
                    lhs = c.FP;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(30, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 164U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 164U, c.V0);
                    lhs = c.S6;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 132U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 132U, c.V0);
                    lhs = c.S7;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(23, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 136U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 136U, c.V0);
                    lhs = c.FP;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(30, 2, c.HI, c.LO, lhs, rhs, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 140U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 140U, c.V0);
                    lhs = c.S6;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, lhs, rhs, true);
                    lhs = c.T2;
                    rhs = c.T1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 9, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S7 = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(23, 2, 18, c.S7, prev);
                    lhs = c.T0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.FP = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(30, 2, 18, c.FP, prev);
                    lhs = c.A1;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, lhs, rhs);
                    c.T6 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                    lhs = c.V0;
                    rhs = c.T6;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 14, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S6 = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 2, 18, c.S6, prev);
                }
                // +80 gets FP in its upper 16 bits and the low 16 bits of S7, and +84 gets S6
                // whole. For example, S7 = −1 and FP = 2 pack to 0x0002FFFF.
                prev = c.FP;
                c.V0 = c.FP << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 16, c.V0, prev);
                prev = c.S7;
                c.V1 = c.S7 & 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 23, (ushort)65535, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 80U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 80U, c.V0);
                padm.WriteU32(c.S3 + 84U, c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S3 + 84U, c.S6);
                // The low byte at object+288 picks the second vector. For 10 or 15, it is the
                // global three-word point at +23792 minus the object's words at +96, +100 and
                // +104, each difference shifted right by 8. For any other value, it is (−2896, 0,
                // 2896). S2 is preset to −2896 before the test and is overwritten when the byte is
                // 15.
                c.V1 = padm.ReadU8(c.S4 + 288U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 10U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool isTen = c.V1 == c.V0;
                c.V0 = 15U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!isTen)
                {
                    c.S2 = 4294964400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                }
                if (isTen || c.V1 == c.V0)
                {
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = padm.ReadU32(c.A0 + 23792U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 23792U, c.V0);
                    c.V1 = padm.ReadU32(c.S4 + 96U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 96U, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S2 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, prev);
                    lhs = c.S2;
                    rhs = c.S2;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 18, c.HI, c.LO, lhs, rhs, true);
                    prev = c.A0;
                    c.A0 = c.A0 + 23792U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23792, c.A0, prev);
                    c.V0 = padm.ReadU32(c.A0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4U, c.V0);
                    c.V1 = padm.ReadU32(c.S4 + 100U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 100U, c.V1);
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 8, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, lhs, rhs, true);
                    c.V0 = padm.ReadU32(c.A0 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8U, c.V0);
                    c.V1 = padm.ReadU32(c.S4 + 104U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 104U, c.V1);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 8, c.S1, prev);
                    lhs = c.S1;
                    rhs = c.S1;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 17, c.HI, c.LO, lhs, rhs, true);
                    lhs = c.A2;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 5, c.V0, lhs, rhs);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, lhs, rhs);
                    // A squared length of 0 sets all three components to 0 and skips
                    // func_8003D9DC. Otherwise the sum of squares goes in A0, and the V0 it
                    // returns becomes the divisor for each component shifted left by 12. For
                    // example, (3, 0, 4) gives a sum of 25; with a returned 5, the components
                    // become 2457, 0 and 3276, since division truncates toward zero.
                    if (c.A0 == 0U)
                    {
                        c.S2 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        c.S0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                        c.S1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                    }
                    else
                    {
                        // T3 is parked at SP+56 across the call, because the callee may overwrite
                        // T registers, and it is reloaded before it is needed again.
                        padm.WriteU32(c.SP + 56U, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 56U, c.T3);
                        c.RA = 2147597760U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D9DC(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        prev = c.S2;
                        c.V0 = c.S2 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, prev);
                        DivideV0ByA0();
                        c.S2 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                        prev = c.S0;
                        c.V0 = c.S0 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 12, c.V0, prev);
                        DivideV0ByA0();
                        c.S0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                        prev = c.S1;
                        c.V0 = c.S1 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 12, c.V0, prev);
                        c.T3 = padm.ReadU32(c.SP + 56U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 56U, c.T3);
                        DivideV0ByA0();
                        c.S1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                    }
                }
                else
                {
                    c.S0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = 2896U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                c.V0 = 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 4 applies the same matrix rows and 18-bit shift to the second vector; mode
                // 3 leaves it unchanged.
                if (c.S5 == c.V0)
                {
                    c.V0 = padm.ReadU32(c.S4 + 144U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 144U, c.V0);
                    lhs = c.S2;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 148U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 148U, c.V0);
                    lhs = c.S0;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 152U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 152U, c.V0);
                    lhs = c.S1;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 156U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 156U, c.V0);
                    lhs = c.S2;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, lhs, rhs, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 160U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 160U, c.V0);
                    lhs = c.S0;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 164U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 164U, c.V0);
                    lhs = c.S1;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 132U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 132U, c.V0);
                    lhs = c.S2;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 136U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 136U, c.V0);
                    lhs = c.S0;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, lhs, rhs, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = padm.ReadU32(c.S4 + 140U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 140U, c.V0);
                    lhs = c.S1;
                    rhs = c.V0;
                    prod = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, lhs, rhs, true);
                    lhs = c.T2;
                    rhs = c.T1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 9, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S2 = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 18, c.S2, prev);
                    lhs = c.T0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S0 = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 18, c.S0, prev);
                    lhs = c.A1;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, lhs, rhs);
                    c.T6 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                    lhs = c.V0;
                    rhs = c.T6;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 14, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 18, c.S1, prev);
                }
                // The first vector is added to the second component by component. The sum goes
                // through the same zero test and scaled division as above, and the results are
                // packed into +88 (S0 high, S2 low 16 bits) and +92 (S1).
                lhs = c.S2;
                rhs = c.S7;
                c.S2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 23, c.S2, lhs, rhs);
                lhs = c.S2;
                rhs = c.S2;
                prod = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 18, c.HI, c.LO, lhs, rhs, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                lhs = c.S0;
                rhs = c.FP;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 30, c.S0, lhs, rhs);
                lhs = c.S1;
                rhs = c.S6;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 22, c.S1, lhs, rhs);
                lhs = c.S0;
                rhs = c.S0;
                prod = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, lhs, rhs, true);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                lhs = c.S1;
                rhs = c.S1;
                prod = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 17, c.HI, c.LO, lhs, rhs, true);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                lhs = c.V0;
                rhs = c.V1;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, lhs, rhs);
                if (c.A0 == 0U)
                {
                    c.S2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.S0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                }
                else
                {
                    padm.WriteU32(c.SP + 56U, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 56U, c.T3);
                    c.RA = 2147598208U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003D9DC(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    prev = c.S2;
                    c.V0 = c.S2 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, prev);
                    DivideV0ByA0();
                    c.S2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                    prev = c.S0;
                    c.V0 = c.S0 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 12, c.V0, prev);
                    DivideV0ByA0();
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                    prev = c.S1;
                    c.V0 = c.S1 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 12, c.V0, prev);
                    DivideV0ByA0();
                    c.S1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                    c.T3 = padm.ReadU32(c.SP + 56U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 56U, c.T3);
                }
                prev = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, prev);
                prev = c.S2;
                c.V1 = c.S2 & 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)65535, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 88U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 88U, c.V0);
                padm.WriteU32(c.S3 + 92U, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S3 + 92U, c.S1);
            }
        }

        // +72 is preset from the object's word at +280. ReadOffsets may replace it with that word
        // plus an offset.
        c.V0 = padm.ReadU32(c.S4 + 280U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 280U, c.V0);
        // T3 − 10 compared unsigned against 21 accepts only T3 from 10 to 30. T3 = 12 gives 2 and
        // reads the third word of the table formed with +876. T3 = 6 wraps to 4294967292 and goes
        // straight to TableDone. Because modes 3 and 4 set T3 to 6, their +84..+92 values never
        // reach ReadOffsets.
        prev = c.T3;
        c.V1 = c.T3 - 10U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 11, (short)(-10), c.V1, prev);
        padm.WriteU32(c.S3 + 72U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 72U, c.V0);
        prev = c.V1;
        c.V0 = (uint)(c.V1 < 21U ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)21, c.V0, prev);
        if (c.V0 == 0U)
        {
            c.V0 = 2147549184U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147549184U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 876U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)876, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = padm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The table word is a code address. The four known addresses map to the blocks below.
            // Any other address is passed to Dispatcher.Call, and this method then returns at once
            // without reaching TableDone or Epilogue.
            switch (c.V0)
            {
                case 2147598440U:
                    break;
                case 2147598580U:
                    goto ReadOffsets;
                case 2147598796U:
                    goto UseFixedTable;
                case 2147598812U:
                    goto TableDone;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // With bit 0x1000 of the global flag word at +31272 clear, control falls to ForceSix.
            // With it set, bit 0x02000000 decides for the object at global +2704, and for any
            // object whose +180 word is 0x0003001E: if that bit is clear, the path goes to
            // ForceSix. Every other case reaches CheckDistance.
            c.A0 = padm.ReadU32(c.V0 + 31272U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 31272U, c.A0);
            prev = c.A0;
            c.V0 = c.A0 & 4096U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)4096, c.V0, prev);
            if (c.V0 != 0U)
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = padm.ReadU32(c.V0 + 2704U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704U, c.V0);
                if (c.S4 == c.V0)
                {
                    c.V1 = 196608U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 196608U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = padm.ReadU32(c.S4 + 180U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 180U, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 | 30U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)30, c.V1, prev);
                    if (c.V0 != c.V1)
                        goto CheckDistance;
                }
                c.V0 = 33554432U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, lhs, rhs);
                if (c.V0 == 0U)
                    goto ForceSix;
            // Only the object at global +2704 can still get T3 = 6 here. This happens when its
            // word at +100, minus the global word at +30436 shifted right by 4, exceeds 409600 in
            // a signed compare. For example, 500000 − 1000000/16 = 437500 exceeds it. Every other
            // outcome goes to ReadOffsets.
            CheckDistance:
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = padm.ReadU32(c.V0 + 2704U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704U, c.V0);
                bool isPlayer = c.S4 == c.V0;
                c.A0 = 393216U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (!isPlayer)
                    goto ReadOffsets;
                prev = c.A0;
                c.A0 = c.A0 | 16384U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)16384, c.A0, prev);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = padm.ReadU32(c.V0 + 30436U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 30436U, c.V0);
                c.V1 = padm.ReadU32(c.S4 + 100U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 100U, c.V1);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, lhs, rhs);
                if (c.A0 == 0U)
                    goto ReadOffsets;
            }
        ForceSix:
            c.T3 = 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            goto TableDone;
        // ReadOffsets fills +72..+104 from one of two sources, chosen by the sign bit of the flag
        // word at object+172. A set bit reads a block through the object's pointer at +308; a
        // clear bit reads a fixed global block at +30384. In both cases, +72 and +76 become the
        // object's +280 word plus a per-source offset, which also replaces any mode-6 value at
        // +76.
        ReadOffsets:
            c.V0 = padm.ReadU32(c.S4 + 172U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 172U, c.V0);
            bool fromObject = (int)c.V0 < 0;
            c.A0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            if (fromObject)
            {
                // From the object's block, word 0 is multiplied by 16 before it goes to +84. Words
                // 4 and 8 go to +88 and +92, words 20 and 24 are the offsets, and words 12 and 16
                // go to +100 and +104.
                c.A0 = padm.ReadU32(c.S4 + 308U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 308U, c.A0);
                c.V0 = padm.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                prev = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                padm.WriteU32(c.S3 + 84U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 84U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4U, c.V0);
                padm.WriteU32(c.S3 + 88U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 88U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8U, c.V0);
                padm.WriteU32(c.S3 + 92U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 92U, c.V0);
                c.V0 = padm.ReadU32(c.S4 + 280U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 280U, c.V0);
                c.V1 = padm.ReadU32(c.A0 + 20U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20U, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 72U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 72U, c.V0);
                c.V0 = padm.ReadU32(c.S4 + 280U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 280U, c.V0);
                c.V1 = padm.ReadU32(c.A0 + 24U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24U, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 76U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 76U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 12U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
                padm.WriteU32(c.S3 + 100U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 100U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16U, c.V0);
                padm.WriteU32(c.S3 + 104U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 104U, c.V0);
            }
            else
            {
                // From the global block, +84 gets word 52 unshifted and +88/+92 get words 56 and
                // 60. The offsets come from words 880 and 884, and +100/+104 are set to zero.
                prev = c.A0;
                c.A0 = c.A0 + 30384U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)30384, c.A0, prev);
                c.V0 = padm.ReadU32(c.A0 + 52U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 52U, c.V0);
                padm.WriteU32(c.S3 + 84U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 84U, c.V0);
                c.V0 = padm.ReadU32(c.S4 + 280U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 280U, c.V0);
                c.V1 = padm.ReadU32(c.A0 + 880U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 880U, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 72U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 72U, c.V0);
                c.V0 = padm.ReadU32(c.S4 + 280U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 280U, c.V0);
                c.V1 = padm.ReadU32(c.A0 + 884U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 884U, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                padm.WriteU32(c.S3 + 76U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 76U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56U, c.V0);
                padm.WriteU32(c.S3 + 88U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 88U, c.V0);
                c.V0 = padm.ReadU32(c.A0 + 60U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 60U, c.V0);
                padm.WriteU32(c.S3 + 100U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 100U, 0U);
                padm.WriteU32(c.S3 + 104U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 104U, 0U);
                padm.WriteU32(c.S3 + 92U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 92U, c.V0);
            }
            goto TableDone;
        // +104 gets a fixed address rather than a loaded word, and +100 is zeroed. The other
        // fields keep what earlier steps wrote.
        UseFixedTable:
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 20808U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-20808), c.V0, prev);
            padm.WriteU32(c.S3 + 104U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 104U, c.V0);
            padm.WriteU32(c.S3 + 100U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 100U, 0U);
        }

    // TableDone takes +8 and +12 from the same two global tables as kind 2, indexed by T3. If the
    // descriptor words at SP+40 and SP+44 are equal, it uses index T3, stores the word at +48 and
    // starts +28 as 0x40000000. Otherwise it uses T3+1, stores both words at +48/+52 and starts
    // +28 as 0x60000000. For example, T3 = 6 reads byte offset 24 or 28.
    TableDone:
        c.T4 = padm.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 40U, c.T4);
        c.T5 = padm.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 44U, c.T5);
        bool sameSides = c.T4 == c.T5;
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 15624U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15624), c.V0, prev);
        if (sameSides)
        {
            prev = c.T3;
            c.V1 = c.T3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            c.V0 = padm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            padm.WriteU32(c.S3 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8U, c.V0);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 15760U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15760), c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V1 = padm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            c.V0 = 1073741824U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            padm.WriteU32(c.S3 + 48U, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S3 + 48U, c.T5);
        }
        else
        {
            prev = c.T3;
            c.V1 = c.T3 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 11, (short)1, c.V1, prev);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            c.V0 = padm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            padm.WriteU32(c.S3 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8U, c.V0);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 15760U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-15760), c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.T4 = padm.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 40U, c.T4);
            c.V1 = padm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            padm.WriteU32(c.S3 + 48U, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S3 + 48U, c.T4);
            c.T5 = padm.ReadU32(c.SP + 44U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 44U, c.T5);
            c.V0 = 1610612736U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            padm.WriteU32(c.S3 + 52U, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S3 + 52U, c.T5);
        }
        // +28 is written here and then extended by read-modify-write ORs: 0x10000000 when the
        // object's halfword at +182 is 56, the sub-block halfword at object+38 when that is
        // non-zero, and 0x80000000 when the object's word at +120 is negative.
        padm.WriteU32(c.S3 + 28U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 28U, c.V0);
        padm.WriteU32(c.S3 + 12U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 12U, c.V1);
        // This halfword is zero-extended, so only an exact 56 matches; a negative value cannot.
        c.V1 = padm.ReadU16(c.S4 + 182U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 182U, c.V1);
        c.V0 = 56U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool isFiftySix = c.V1 == c.V0;
        c.V1 = 268435456U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        if (isFiftySix)
        {
            c.V0 = padm.ReadU32(c.S3 + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 28U, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            padm.WriteU32(c.S3 + 28U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 28U, c.V0);
        }
        // When bit 0x10000000 of the object's flag word is set, two global pointers are checked in
        // turn; their addresses are formed with −28476 and −28192. If a pointer is non-zero and
        // its word at +68 is this object, the record address goes to GP+544 or GP+548
        // respectively. A zero pointer skips only its own check.
        c.V0 = padm.ReadU32(c.S4 + 172U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 172U, c.V0);
        c.V1 = 268435456U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        c.V0 = c.V0 == 0U ? 0U : 1U;
        bool flagged = c.V0 != 0U;
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (flagged)
        {
            c.V0 = padm.ReadU32(c.V0 - 28476U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28476U, c.V0);
            if (c.V0 != 0U)
            {
                c.V0 = padm.ReadU32(c.V0 + 68U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68U, c.V0);
                bool isFirstOwner = c.S4 == c.V0;
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (isFirstOwner)
                {
                    padm.WriteU32(c.GP + 544U, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.GP + 544U, c.S3);
                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = padm.ReadU32(c.V0 - 28192U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28192U, c.V0);
            if (c.V0 != 0U)
            {
                c.V0 = padm.ReadU32(c.V0 + 68U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68U, c.V0);
                if (c.S4 == c.V0)
                {
                    padm.WriteU32(c.GP + 548U, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.GP + 548U, c.S3);
                }
            }
        }
        // SP+48 holds the descriptor's +40 word, which is used as a pointer. Its words +20..+32
        // are copied to +56..+68, and its word +16 to +108. Its word +12 decides +96: below 6
        // (signed) stores 0, otherwise its word +36 is copied.
        c.T4 = padm.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 48U, c.T4);
        c.V0 = padm.ReadU32(c.T4 + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 20U, c.V0);
        padm.WriteU32(c.S3 + 56U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 56U, c.V0);
        c.V0 = padm.ReadU32(c.T4 + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 24U, c.V0);
        padm.WriteU32(c.S3 + 60U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 60U, c.V0);
        c.V0 = padm.ReadU32(c.T4 + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 28U, c.V0);
        padm.WriteU32(c.S3 + 64U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 64U, c.V0);
        c.V0 = padm.ReadU32(c.T4 + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 32U, c.V0);
        padm.WriteU32(c.S3 + 68U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 68U, c.V0);
        c.V0 = padm.ReadU32(c.T4 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 16U, c.V0);
        padm.WriteU32(c.S3 + 108U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 108U, c.V0);
        c.V0 = padm.ReadU32(c.T4 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 12U, c.V0);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6, c.V0, prev);
        if (c.V0 != 0U)
        {
            padm.WriteU32(c.S3 + 96U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 96U, 0U);
        }
        else
        {
            c.T5 = padm.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 48U, c.T5);
            c.V0 = padm.ReadU32(c.T5 + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5 + 36U, c.V0);
            padm.WriteU32(c.S3 + 96U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 96U, c.V0);
        }
        // SP+52 still holds object+32, so this is the same halfword packing as in kinds 2 and 5.
        // The difference is that the +38 value is ORed into +28 instead of replacing it.
        c.T4 = padm.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 52U, c.T4);
        c.V0 = (uint)(short)padm.ReadU16(c.T4 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T4 + 6U, c.V0);
        if (c.V0 != 0U)
        {
            c.V0 = (uint)(short)padm.ReadU16(c.T4 + 26U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T4 + 26U, c.V0);
            c.A0 = (uint)(short)padm.ReadU16(c.T4 + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T4 + 28U, c.A0);
            c.V1 = (uint)(short)padm.ReadU16(c.T4 + 30U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T4 + 30U, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 20;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 20, c.V0, prev);
            prev = c.A0;
            c.A0 = c.A0 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            padm.WriteU32(c.S3 + 32U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 32U, c.V0);
            c.V1 = (uint)(short)padm.ReadU16(c.T4 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T4 + 6U, c.V1);
            c.V0 = padm.ReadU32(c.S3 + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 28U, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            padm.WriteU32(c.S3 + 28U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 28U, c.V0);
        }
        // A negative word at object+120 adds the top bit to +28, and +28 is written back either
        // way.
        c.V0 = padm.ReadU32(c.S4 + 120U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 120U, c.V0);
        c.V1 = padm.ReadU32(c.S3 + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 28U, c.V1);
        bool isNegative = (int)c.V0 < 0;
        c.V0 = 2147483648U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (isNegative)
        {
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        }
        padm.WriteU32(c.S3 + 28U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 28U, c.V1);

    // Epilogue restores RA, FP and S0–S7 from the frame and releases its 104 bytes. Every path
    // reaches it except the Dispatcher.Call exit. V0, V1, the A registers and the T registers keep
    // whatever the last step left in them.
    Epilogue:
        c.RA = padm.ReadU32(c.SP + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100U, c.RA);
        c.FP = padm.ReadU32(c.SP + 96U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96U, c.FP);
        c.S7 = padm.ReadU32(c.SP + 92U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92U, c.S7);
        c.S6 = padm.ReadU32(c.SP + 88U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88U, c.S6);
        c.S5 = padm.ReadU32(c.SP + 84U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84U, c.S5);
        c.S4 = padm.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80U, c.S4);
        c.S3 = padm.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76U, c.S3);
        c.S2 = padm.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72U, c.S2);
        c.S1 = padm.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, c.S1);
        c.S0 = padm.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, c.S0);
        prev = c.SP;
        c.SP = c.SP + 104U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, prev);

        // Performs the signed division V0 / A0 into LO (quotient) and HI (remainder) for the six
        // scaled divisions. A zero divisor leaves LO and HI unchanged. Dividing 0x80000000 by −1
        // gives LO = 0x80000000 and HI = 0, instead of the OverflowException that C# int division
        // throws. Other quotients truncate toward zero, so −7 / 2 gives −3 with remainder −1.
        void DivideV0ByA0()
        {
            uint dividend = c.V0;
            uint divisor = c.A0;
            if (divisor != 0U)
            {
                if (dividend == 2147483648U && divisor == uint.MaxValue)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)dividend / (int)divisor);
                    c.HI = (uint)((int)dividend % (int)divisor);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, dividend, divisor, true);
            // After the divide, Bios.Break is called for a zero divisor, and again when the
            // divisor is −1 and the dividend 0x80000000. At is loaded with −1 and then 0x80000000
            // as the comparison values, and is left holding the latter.
            if (c.A0 == 0U)
                Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            bool byMinusOne = c.A0 == c.At;
            c.At = 2147483648U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (byMinusOne && c.V0 == c.At)
                Bios.Break(c, m);
        }
    }
}
