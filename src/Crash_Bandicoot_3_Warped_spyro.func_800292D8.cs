/*
 * Advances sequences of timed keys for the objects in seven lists by the step passed in A0, then
 * applies whatever key each object lands on. Each list is a count and a pointer to an array of
 * object pointers, read as word pairs from the table at 0x800947C8 kept in T9. Every object holds
 * flags, a current key index and a countdown in header bytes 1 to 3, followed by an array of keys.
 * The step is taken off the countdown, and when the countdown runs out the keys are followed
 * through their successor bytes, spending the leftover step, until a key outlasts it or is marked
 * to hold. The key reached then drives one of four actions, depending on the list: copying a
 * 16-byte record and a 168-byte block between slots, writing a wrapped phase value into one byte
 * of every word of such a slot, storing the object's list position into a structure, or copying or
 * blending packed three-value words into a destination array through the GTE.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The step comes in through c.A0; everything else goes through c's registers and memory m.
    /// Nothing is returned, and all results are stores into memory. T8 (the step) and T9 (the list
    /// table base) stay fixed for the whole call. Every other temporary register is rewritten by
    /// each of the seven list passes, so after the call they hold only whatever the last pass left
    /// in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800292D8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is an IMemory of another type. Every load
        // and store below goes through ps; m itself is passed only to Interrupts.Poll.
        var ps = (PSMemory)m;
        // T9 becomes 0x800947C8 (0x80090000 + 18376) and never changes afterwards. Word pairs at
        // this base each give an entry count followed by a pointer to an array of object pointers.
        // The pairs at offsets 0/4, 8/12, 16/20, 24/28, 32/36, 40/44 and 64/68 drive the seven
        // passes, in that order.
        c.T9 = 0x80090000u;
        // Every operation in this method is followed by a report like this one, made only while
        // Pgxp.CpuTracking is set. PgxpCpu receives the register numbers involved, the result and
        // the operand values from just before the operation. No return value from these calls is
        // used, so the arithmetic here is the same with tracking on or off. Byte loads and byte
        // stores are reported through Invalidate and InvalidateMem rather than as value moves.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(25, c.T9);
        }
        // Locals such as __x capture a register's value just before it is overwritten. They exist
        // only so the tracker report can receive the old operand alongside the new result, and
        // they play no part in the computation itself.
        var __x = c.T9;
        c.T9 = c.T9 + 18376u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(25, 25, (short)18376, c.T9, __x);
        }
        // T8 keeps the caller's step for all seven passes, because A0 is reused below as a key
        // address, a slot index and a loop bound. Each pass starts its per-object arithmetic from
        // T8 again, so the same full step is applied to every object in every list rather than
        // being shared out between them.
        var __x1 = c.A0;
        c.T8 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(24, 4, (short)0, c.T8, __x1);
        }
        // First pass: T7 gets the entry count from T9+0 and T6 the start of the object-pointer
        // array from T9+4.
        c.T7 = ps.ReadU32(c.T9);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 4u, c.T6);
        }
        var __x2 = c.T7;
        // The end pointer is start + count * 4, one past the last object pointer. For example,
        // count 3 with an array at 0x80100000 ends at 0x8010000C. A count of zero makes start
        // equal to end, so the loop below leaves on its first test without touching any object.
        // The multiply is a shift, so counts of 0x40000000 or more wrap.
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x2);
        }
        var __x3 = c.T7;
        var __y = c.T6;
        c.T7 = __x3 + __y;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x3, __y);
        }
        // Walks the object-pointer array one word per pass. Each object either keeps running down
        // its countdown or, when the countdown runs out, moves on to a new key; in this pass that
        // key then names a slot whose 16-byte record and 168-byte block are copied over the
        // object's own slot.
        while (true)
        {
            // Interrupts.Poll runs at the head of every loop pass in this method, outer and inner
            // alike. As a result, interrupt handling is reached at regular points even while a
            // long list or a long chain of keys is being walked.
            Interrupts.Poll(c, m);
            // The walk ends on equality, not on a less-than test, so T7 must be exactly start +
            // count * 4. T6 only ever advances in steps of 4, which keeps that value reachable. On
            // the way out the word at the end pointer is loaded into T5; the next pass reloads
            // every register it reads before using it.
            if (c.T6 == c.T7)
            {
                c.T5 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.T6, c.T5);
                }
                break;
            }
            // T5 is the current object. This pass uses its header as follows: byte 1 holds flags
            // (bits 0 and 1 are tested), byte 2 the current key index, byte 3 the countdown, and
            // word 4 the object's own slot index. An array of 4-byte keys starts 8 bytes in.
            c.T5 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(13, c.T6, c.T5);
            }
            var __x4 = c.T6;
            // T6 advances before the object is examined. Every path below, including the early
            // continue when the countdown is still running, has therefore already moved the walk
            // on to the next pointer.
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x4);
            }
            // Flag bit 1 marks an object that is not advanced at all. Flag bit 0 chooses which of
            // a key's two successor bytes is followed when the key runs out.
            c.At = ps.ReadU8(c.T5 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            // The countdown is an unsigned byte from 0 to 255, zero-extended into V0. The
            // subtraction below therefore runs in full 32-bit width and can go below zero instead
            // of wrapping at 8 bits.
            c.V0 = ps.ReadU8(c.T5 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x5 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x5);
            }
            // Flag bit 1 set: the only work done is copying the step into T4. Control then reaches
            // the end of the loop body and the next pointer is taken, so this object's countdown,
            // key index and slot are left exactly as they were.
            if (unchecked((int)c.V1) > 0)
            {
                var __x6 = c.T8;
                c.T4 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(12, 24, (short)0, c.T4, __x6);
                }
            }
            else
            {
                var __x7 = c.T8;
                c.T4 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(12, 24, (short)0, c.T4, __x7);
                }
                // Countdown minus step; countdown 10 with step 4 gives 6. The difference is tested
                // as a signed value, so a step larger than the countdown, such as 3 - 5, wraps to
                // 0xFFFFFFFE and reads as -2 once cast to int.
                var __x8 = c.V0;
                var __y1 = c.T4;
                c.V0 = __x8 - __y1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 12, c.V0, __x8, __y1);
                }
                // Zero or below means the countdown has run out. T4 becomes the leftover, the part
                // of the step the countdown could not absorb: -2 gives a leftover of 2. A result
                // of exactly zero still triggers a key change, with a leftover of 0.
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x9 = 0u;
                    var __y2 = c.V0;
                    c.T4 = __x9 - __y2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(12, 0, 2, c.T4, __x9, __y2);
                    }
                }
                else
                {
                    // Still positive: only the new countdown is written back into byte 3, and this
                    // object's key index and slot stay unchanged during this call. T4 receives the
                    // negated remainder here, but the continue below means nothing reads it for
                    // this object.
                    var __x10 = 0u;
                    var __y3 = c.V0;
                    c.T4 = __x10 - __y3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(12, 0, 2, c.T4, __x10, __y3);
                    }
                    // The (byte) cast stores the low 8 bits of the new countdown into header byte
                    // 3.
                    ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                    }
                    // continue skips the key walk and the slot copy, and goes straight to the
                    // end-of-list test for the next object.
                    continue;
                }
                // Countdown expired: V1 is the index of the key that has just finished, taken from
                // header byte 2.
                c.V1 = ps.ReadU8(c.T5 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x11 = c.T5;
                // Keys in this pass are 4 bytes each and start 8 bytes into the object. Key k
                // therefore sits at object + 8 + 4k; index 5, for example, lands at object + 28.
                c.T3 = c.T5 + 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 13, (short)8, c.T3, __x11);
                }
                var __x12 = c.V1;
                c.A0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 2, c.A0, __x12);
                }
                var __x13 = c.A0;
                var __y5 = c.T3;
                c.A0 = __x13 + __y5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 11, c.A0, __x13, __y5);
                }
                var __x14 = c.At;
                // Bit 0 of the object's flags adds 1 to the key address. The byte then read at +1
                // is key byte 1 when the bit is clear and key byte 2 when it is set, which lets
                // one key offer two different successors.
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x14);
                }
                var __x15 = c.A0;
                var __y6 = c.At;
                c.A0 = __x15 + __y6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x15, __y6);
                }
                // V1 is the index of the key after the one that expired. It is an unsigned byte,
                // so it can name keys 0 to 255 of this object's array.
                c.V1 = ps.ReadU8(c.A0 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // Key walk: enter key V1, take its flags and duration, and keep moving on while
                // the leftover covers the whole duration. The walk stops at a key that lasts
                // longer than the leftover, or at a key flagged to hold. On exit V1 is the index
                // of that key, V0 its new countdown, and A0 its address.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x16 = c.V1;
                    c.A0 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 2, c.A0, __x16);
                    }
                    var __x17 = c.A0;
                    var __y8 = c.T3;
                    c.A0 = __x17 + __y8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 11, c.A0, __x17, __y8);
                    }
                    // Key byte 0 packs the key's flags into its low 2 bits and its duration into
                    // the upper 6 bits, so durations range from 0 to 63. A byte of 0x1A, for
                    // example, means flags 2 and duration 6.
                    c.V0 = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x18 = c.V0;
                    c.At = c.V0 & 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(1, 2, (ushort)3, c.At, __x18);
                    }
                    // The object's flags are replaced by the entered key's low two bits before the
                    // hold test. Even when the walk carries on, the flags left behind are those of
                    // the last key entered.
                    ps.WriteU8(c.T5 + 1u, (byte)c.At);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T5 + 1u, c.At);
                    }
                    var __x19 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x19);
                    }
                    // Flag bit 1 on the entered key stops the walk at once. The key's duration
                    // becomes the new countdown in full, and the leftover is dropped rather than
                    // subtracted. Because the object now carries bit 1 itself, later calls to this
                    // method skip it for as long as that bit stays set.
                    if (unchecked((int)c.A1) > 0)
                    {
                        var __x20 = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 2, c.V0, __x20);
                        }
                        break;
                    }
                    else
                    {
                        var __x21 = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 2, c.V0, __x21);
                        }
                        var __x22 = c.V0;
                        var __y11 = c.T4;
                        // Otherwise the leftover is taken off this key's duration: duration 6 with
                        // leftover 2 gives 4.
                        c.V0 = __x22 - __y11;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 12, c.V0, __x22, __y11);
                        }
                        // A positive remainder means this key outlasts the leftover, so the walk
                        // stops here with V0 as the new countdown. T4 is set to the negated
                        // remainder on the way out; the stores after the loop use only V0, V1 and
                        // A0.
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x23 = 0u;
                            var __y12 = c.V0;
                            c.T4 = __x23 - __y12;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 0, 2, c.T4, __x23, __y12);
                            }
                            break;
                        }
                        else
                        {
                            // Zero or negative: the key was fully used up, and the negation is the
                            // leftover still to spend. Duration 3 with leftover 5 gives -2, so 2
                            // carries on into the next key. A remainder of exactly 0 also moves
                            // on, so a key that is not a hold key never ends up with a countdown
                            // of zero.
                            var __x24 = 0u;
                            var __y13 = c.V0;
                            c.T4 = __x24 - __y13;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 0, 2, c.T4, __x24, __y13);
                            }
                            // The successor is chosen using the entered key's own bit 0, not the
                            // object's flags from before the walk. It is read from key byte 1 or
                            // key byte 2 in the same way as before the loop began.
                            var __x25 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x25);
                            }
                            var __x26 = c.A0;
                            var __y14 = c.At;
                            c.A0 = __x26 + __y14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x26, __y14);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 1u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // The walk's results become the object's new countdown in byte 3 and its new
                // current key in byte 2. The flags were already written during the walk, so all
                // three header bytes now describe the reached key.
                ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                }
                ps.WriteU8(c.T5 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 2u, c.V1);
                }
                // Byte 3 of the reached key names the source slot. A0 still addresses that key
                // itself, because the walk adds the bit-0 offset only after a key has been passed
                // over, never on the key it stops at.
                c.V1 = ps.ReadU8(c.A0 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // Word 4 of the object is its own destination slot, read as a full 32-bit value.
                c.A0 = ps.ReadU32(c.T5 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.T5 + 4u, c.A0);
                }
                // At becomes 0x80094810 (0x80090000 + 18448). Its word at +24 holds the base of an
                // area of 16-byte records, and its word at +28 the base of an area of 168-byte
                // blocks.
                c.At = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                var __x27 = c.At;
                c.At = c.At + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 1, (short)18448, c.At, __x27);
                }
                // The block base is loaded first, because the next load overwrites At, the
                // register that addresses both words.
                c.V0 = ps.ReadU32(c.At + 28u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.At + 28u, c.V0);
                }
                c.At = ps.ReadU32(c.At + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.At + 24u, c.At);
                }
                var __x28 = c.V1;
                // Slot n's record sits at record base + 16n. With source slot 2 and destination
                // slot 5, for instance, the record is copied from base + 32 to base + 80.
                c.A1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 3, 4, c.A1, __x28);
                }
                var __x29 = c.A0;
                c.A2 = c.A0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 4, 4, c.A2, __x29);
                }
                var __x30 = c.A1;
                var __y18 = c.At;
                c.A1 = __x30 + __y18;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 1, c.A1, __x30, __y18);
                }
                var __x31 = c.A2;
                var __y19 = c.At;
                c.A2 = __x31 + __y19;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 6, 1, c.A2, __x31, __y19);
                }
                // 168 is the size of one block; slot n's block starts at block base + 168n.
                c.At = 168u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(1, c.At);
                }
                // Products are formed as signed 64-bit values and split into LO and HI, so both
                // operands count as signed 32-bit numbers. Only LO is used for the offsets, which
                // wrap at 32 bits like the rest of the address arithmetic.
                long __mult = (long)(int)c.At * (long)(int)c.V1;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(1, 3, c.HI, c.LO, c.At, c.V1, true);
                }
                // All four record words are read into A3, T0, T1 and T2 before any of them is
                // written. A slot copied onto itself therefore gets its own values back unchanged.
                c.A3 = ps.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.A1, c.A3);
                }
                c.T0 = ps.ReadU32(c.A1 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(8, c.A1 + 4u, c.T0);
                }
                c.T1 = ps.ReadU32(c.A1 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.A1 + 8u, c.T1);
                }
                c.T2 = ps.ReadU32(c.A1 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.A1 + 12u, c.T2);
                }
                // The first product has to be taken out of LO before the second multiply replaces
                // it. Moving the second multiply above this read would give V1 the destination
                // offset instead of the source offset.
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                ps.WriteU32(c.A2, c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(7, c.A2, c.A3);
                }
                ps.WriteU32(c.A2 + 4u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.A2 + 4u, c.T0);
                }
                // Second product: 168 times the destination slot, so slot 5 gives 840.
                long __mult1 = (long)(int)c.At * (long)(int)c.A0;
                c.LO = (uint)__mult1;
                c.HI = (uint)(__mult1 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(1, 4, c.HI, c.LO, c.At, c.A0, true);
                }
                ps.WriteU32(c.A2 + 8u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.A2 + 8u, c.T1);
                }
                ps.WriteU32(c.A2 + 12u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(10, c.A2 + 12u, c.T2);
                }
                // At = block base + 168 * source slot, the first byte to copy; source slot 2 gives
                // base + 336.
                var __x32 = c.V0;
                var __y20 = c.V1;
                c.At = __x32 + __y20;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 2, 3, c.At, __x32, __y20);
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                var __x33 = c.V0;
                var __y21 = c.V1;
                // V0 = block base + 168 * destination slot, the first byte to be written.
                c.V0 = __x33 + __y21;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, __x33, __y21);
                }
                var __x34 = c.At;
                // The copy stops when At reaches source + 168, that is after 21 steps of 8 bytes
                // each.
                c.V1 = c.At + 168u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 1, (short)168, c.V1, __x34);
                }
                // Copies the block 8 bytes per pass: two words are read, then two written. Source
                // and destination advance together, and the source pointer alone decides when to
                // stop. Slot addresses differ by whole multiples of 168, so the two ranges either
                // coincide, when the slots are equal, or do not overlap at all.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = ps.ReadU32(c.At);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.At, c.A0);
                    }
                    c.A1 = ps.ReadU32(c.At + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.At + 4u, c.A1);
                    }
                    ps.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(4, c.V0, c.A0);
                    }
                    ps.WriteU32(c.V0 + 4u, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.V0 + 4u, c.A1);
                    }
                    var __x35 = c.At;
                    c.At = c.At + 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(1, 1, (short)8, c.At, __x35);
                    }
                    // The end test sits between the two increments, so on the last pass At
                    // advances but V0 does not; the increment after the loop makes up for that
                    // difference.
                    if (c.At == c.V1)
                    {
                        break;
                    }
                    var __x36 = c.V0;
                    c.V0 = c.V0 + 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)8, c.V0, __x36);
                    }
                }
                var __x37 = c.V0;
                // V0 now points just past the destination block. The outer loop then continues
                // with the next object pointer.
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)8, c.V0, __x37);
                }
            }
        }
        // Second pass, over the list given at T9+8 and T9+12. Keys have the same 4-byte layout and
        // follow the same stopping rules as in the first pass. Here the keys entered also carry
        // signed phase changes, and the result is written as a phase from 0 to 127 into one byte
        // of each word of the object's record and block.
        c.T7 = ps.ReadU32(c.T9 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 8u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 12u, c.T6);
        }
        var __x38 = c.T7;
        // The end pointer is again start + count * 4; each entry is a 4-byte object pointer, as in
        // the first pass.
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x38);
        }
        var __x39 = c.T7;
        var __y22 = c.T6;
        c.T7 = __x39 + __y22;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x39, __y22);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            if (c.T6 == c.T7)
            {
                c.T5 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.T6, c.T5);
                }
                break;
            }
            // The object header keeps the same meaning here (flags +1, key index +2, countdown +3,
            // 4-byte keys from +8). The half-words at +4 and +6 are read as the slot index and the
            // stored phase.
            c.T5 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(13, c.T6, c.T5);
            }
            var __x40 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x40);
            }
            c.At = ps.ReadU8(c.T5 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T5 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x41 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x41);
            }
            // Flag bit 1 skips the object just as in the first pass. Its phase is not advanced
            // either, since the phase changes only when a key change happens.
            if (unchecked((int)c.V1) > 0)
            {
                var __x42 = c.T8;
                c.T4 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(12, 24, (short)0, c.T4, __x42);
                }
            }
            else
            {
                var __x43 = c.T8;
                c.T4 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(12, 24, (short)0, c.T4, __x43);
                }
                var __x44 = c.V0;
                var __y23 = c.T4;
                // Countdown minus step. A positive result is simply stored back: countdown 9 with
                // step 2 stores 7 and leaves the phase alone.
                c.V0 = __x44 - __y23;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 12, c.V0, __x44, __y23);
                }
                // Run out: the negated remainder becomes the leftover to spend across the keys
                // that follow.
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x45 = 0u;
                    var __y24 = c.V0;
                    c.T4 = __x45 - __y24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(12, 0, 2, c.T4, __x45, __y24);
                    }
                }
                else
                {
                    var __x46 = 0u;
                    var __y25 = c.V0;
                    c.T4 = __x46 - __y25;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(12, 0, 2, c.T4, __x46, __y25);
                    }
                    // Only the countdown byte changes for objects whose countdown is still
                    // running.
                    ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                    }
                    continue;
                }
                // Countdown expired: the walk starts from the successor of the current key, chosen
                // with flag bit 0 exactly as in the first pass.
                c.V1 = ps.ReadU8(c.T5 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x47 = c.T5;
                // Keys start 8 bytes into the object and are 4 bytes each, as in the first pass.
                c.T3 = c.T5 + 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 13, (short)8, c.T3, __x47);
                }
                var __x48 = c.V1;
                c.A0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 2, c.A0, __x48);
                }
                var __x49 = c.A0;
                var __y27 = c.T3;
                c.A0 = __x49 + __y27;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 11, c.A0, __x49, __y27);
                }
                var __x50 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x50);
                }
                var __x51 = c.A0;
                var __y28 = c.At;
                c.A0 = __x51 + __y28;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x51, __y28);
                }
                c.V1 = ps.ReadU8(c.A0 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // A2 sums the phase change of every key entered during the walk, starting from
                // zero. The key that has just expired adds nothing to it.
                c.A2 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                // The same walk as the first pass, with one addition: each key entered contributes
                // its byte 3 to A2 before the hold and duration tests.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x196 = c.V1;
                    c.A0 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 2, c.A0, __x196);
                    }
                    var __x197 = c.A0;
                    var __y118 = c.T3;
                    c.A0 = __x197 + __y118;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 11, c.A0, __x197, __y118);
                    }
                    // Byte 0 is again flags in its low 2 bits and a duration from 0 to 63 in its
                    // upper 6 bits.
                    c.V0 = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // Key byte 3 is read sign-extended here, unlike the unsigned byte the first
                    // pass reads at the same offset. A byte of 0xF6 therefore adds -10 and 0x0A
                    // adds 10.
                    c.A3 = unchecked((uint)(sbyte)ps.ReadU8(c.A0 + 3u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    var __x198 = c.V0;
                    c.At = c.V0 & 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(1, 2, (ushort)3, c.At, __x198);
                    }
                    // The object's flags become the entered key's low two bits, as in the first
                    // pass.
                    ps.WriteU8(c.T5 + 1u, (byte)c.At);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T5 + 1u, c.At);
                    }
                    var __x199 = c.A2;
                    var __y119 = c.A3;
                    // The delta is added before the stopping tests, so every key entered counts,
                    // including the one the walk stops on. Entering keys with deltas 5, -2 and 7,
                    // for example, gives a total of 10.
                    c.A2 = __x199 + __y119;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(6, 6, 7, c.A2, __x199, __y119);
                    }
                    var __x200 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x200);
                    }
                    // A hold key stops the walk with its full duration as the countdown, and the
                    // leftover is dropped.
                    if (unchecked((int)c.A1) > 0)
                    {
                        var __x201 = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 2, c.V0, __x201);
                        }
                        break;
                    }
                    else
                    {
                        var __x202 = c.V0;
                        // Non-hold key: duration minus leftover, e.g. duration 12 with leftover 5
                        // gives 7 and the walk stops.
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 2, c.V0, __x202);
                        }
                        var __x203 = c.V0;
                        var __y123 = c.T4;
                        c.V0 = __x203 - __y123;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 12, c.V0, __x203, __y123);
                        }
                        // A positive remainder ends the walk, with V0 as the new countdown.
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x204 = 0u;
                            var __y124 = c.V0;
                            c.T4 = __x204 - __y124;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 0, 2, c.T4, __x204, __y124);
                            }
                            break;
                        }
                        else
                        {
                            // Fully spent: the walk continues from key byte 1 or key byte 2,
                            // depending on this key's bit 0.
                            var __x205 = 0u;
                            var __y125 = c.V0;
                            c.T4 = __x205 - __y125;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 0, 2, c.T4, __x205, __y125);
                            }
                            var __x206 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x206);
                            }
                            var __x207 = c.A0;
                            var __y126 = c.At;
                            // A0 + 1 + bit 0 selects the successor byte, the same rule as before
                            // the loop.
                            c.A0 = __x207 + __y126;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x207, __y126);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 1u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // The new countdown and key index are stored before the slot data is touched.
                ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                }
                ps.WriteU8(c.T5 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 2u, c.V1);
                }
                // The slot index is read as an unsigned 16-bit value from +4, so it ranges from 0
                // to 65535. The first pass reads a full word at this same offset.
                c.V1 = ps.ReadU16(c.T5 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.T5 + 4u, c.V1);
                }
                // At = 0x80094810 again; only the record base (+24) and the block base (+28) are
                // needed from it.
                c.At = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                var __x208 = c.At;
                c.At = c.At + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 1, (short)18448, c.At, __x208);
                }
                c.V0 = 168u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Block offset = 168 * slot, multiplied while the two bases load; slot 3 gives
                // 504.
                long __mult4 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)__mult4;
                c.HI = (uint)(__mult4 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                }
                // Block base first, then the record base, which overwrites At.
                c.V0 = ps.ReadU32(c.At + 28u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.At + 28u, c.V0);
                }
                c.At = ps.ReadU32(c.At + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.At + 24u, c.At);
                }
                // The stored phase, an unsigned half-word at +6.
                c.A0 = ps.ReadU16(c.T5 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.T5 + 6u, c.A0);
                }
                var __x209 = c.V1;
                // Record offset = slot * 16, added to the record base to give the slot's record
                // address in At.
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 4, c.V1, __x209);
                }
                var __x210 = c.At;
                var __y127 = c.V1;
                c.At = __x210 + __y127;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 1, 3, c.At, __x210, __y127);
                }
                // V1 takes the 168 * slot product from LO, and V0 becomes the address of the
                // slot's block.
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                var __x211 = c.V0;
                var __y128 = c.V1;
                c.V0 = __x211 + __y128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, __x211, __y128);
                }
                var __x212 = c.A0;
                var __y129 = c.A2;
                // New phase = (stored phase + total delta) & 127, so it wraps within 0 to 127 in
                // either direction: 120 + 10 gives 2, and 3 - 5 gives -2, which masks to 126.
                // Masking the full 32-bit sum makes a negative sum wrap the same way as a positive
                // one.
                c.V1 = __x212 + __y129;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 4, 6, c.V1, __x212, __y129);
                }
                var __x213 = c.V1;
                c.V1 = c.V1 & 127u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, (ushort)127, c.V1, __x213);
                }
                // The wrapped phase is stored back as a half-word, so the next key change builds
                // on it.
                ps.WriteU16(c.T5 + 6u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.T5 + 6u, c.V1);
                }
                var __x214 = c.V1;
                // The quarter phase (0 to 31) goes into byte 1 of each of the record's four words,
                // at +1, +5, +9 and +13.
                c.A0 = c.V1 >> 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 3, 2, c.A0, __x214);
                }
                ps.WriteU8(c.At + 1u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 1u, c.A0);
                }
                ps.WriteU8(c.At + 5u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 5u, c.A0);
                }
                ps.WriteU8(c.At + 9u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 9u, c.A0);
                }
                ps.WriteU8(c.At + 13u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 13u, c.A0);
                }
                // The same quarter phase also goes into byte 1 of the block's first two words, at
                // +1 and +5.
                ps.WriteU8(c.V0 + 1u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 1u, c.A0);
                }
                ps.WriteU8(c.V0 + 5u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 5u, c.A0);
                }
                var __x215 = c.V1;
                // The half phase (0 to 63) goes into byte 1 of the block's next four words, at +9
                // through +21.
                c.A0 = c.V1 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 3, 1, c.A0, __x215);
                }
                ps.WriteU8(c.V0 + 9u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 9u, c.A0);
                }
                ps.WriteU8(c.V0 + 13u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 13u, c.A0);
                }
                ps.WriteU8(c.V0 + 17u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 17u, c.A0);
                }
                ps.WriteU8(c.V0 + 21u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 21u, c.A0);
                }
                var __x216 = c.A0;
                // Half phase plus 32, wrapped to 6 bits, goes into bytes +25 to +37. With phase 12
                // the half phase is 6, so these bytes receive 38.
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)32, c.A0, __x216);
                }
                var __x217 = c.A0;
                c.A0 = c.A0 & 63u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)63, c.A0, __x217);
                }
                ps.WriteU8(c.V0 + 25u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 25u, c.A0);
                }
                ps.WriteU8(c.V0 + 29u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 29u, c.A0);
                }
                ps.WriteU8(c.V0 + 33u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 33u, c.A0);
                }
                ps.WriteU8(c.V0 + 37u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 37u, c.A0);
                }
                var __x218 = c.V1;
                // Recomputed from V1 because A0 was changed just above. The next eight words, at
                // +41 through +69, receive the plain half phase again.
                c.A0 = c.V1 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 3, 1, c.A0, __x218);
                }
                ps.WriteU8(c.V0 + 41u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 41u, c.A0);
                }
                ps.WriteU8(c.V0 + 45u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 45u, c.A0);
                }
                ps.WriteU8(c.V0 + 49u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 49u, c.A0);
                }
                ps.WriteU8(c.V0 + 53u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 53u, c.A0);
                }
                ps.WriteU8(c.V0 + 57u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 57u, c.A0);
                }
                ps.WriteU8(c.V0 + 61u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 61u, c.A0);
                }
                ps.WriteU8(c.V0 + 65u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 65u, c.A0);
                }
                ps.WriteU8(c.V0 + 69u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 69u, c.A0);
                }
                var __x219 = c.A0;
                // The group at +73 to +101 gets the half phase plus 16, wrapped at 64. With half
                // phase 6 that is 22.
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)16, c.A0, __x219);
                }
                var __x220 = c.A0;
                c.A0 = c.A0 & 63u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)63, c.A0, __x220);
                }
                ps.WriteU8(c.V0 + 73u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 73u, c.A0);
                }
                ps.WriteU8(c.V0 + 77u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 77u, c.A0);
                }
                ps.WriteU8(c.V0 + 81u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 81u, c.A0);
                }
                ps.WriteU8(c.V0 + 85u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 85u, c.A0);
                }
                ps.WriteU8(c.V0 + 89u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 89u, c.A0);
                }
                ps.WriteU8(c.V0 + 93u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 93u, c.A0);
                }
                ps.WriteU8(c.V0 + 97u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 97u, c.A0);
                }
                ps.WriteU8(c.V0 + 101u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 101u, c.A0);
                }
                var __x221 = c.A0;
                // Another 16 is added, wrapped at 64, for the group at +105 to +133; with half
                // phase 6 that gives 38.
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)16, c.A0, __x221);
                }
                var __x222 = c.A0;
                c.A0 = c.A0 & 63u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)63, c.A0, __x222);
                }
                ps.WriteU8(c.V0 + 105u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 105u, c.A0);
                }
                ps.WriteU8(c.V0 + 109u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 109u, c.A0);
                }
                ps.WriteU8(c.V0 + 113u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 113u, c.A0);
                }
                ps.WriteU8(c.V0 + 117u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 117u, c.A0);
                }
                ps.WriteU8(c.V0 + 121u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 121u, c.A0);
                }
                ps.WriteU8(c.V0 + 125u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 125u, c.A0);
                }
                ps.WriteU8(c.V0 + 129u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 129u, c.A0);
                }
                ps.WriteU8(c.V0 + 133u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 133u, c.A0);
                }
                var __x223 = c.A0;
                // Another 16 again for the last group, at +137 to +165; half phase 6 gives 54, and
                // half phase 60 wraps to 44.
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)16, c.A0, __x223);
                }
                var __x224 = c.A0;
                c.A0 = c.A0 & 63u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)63, c.A0, __x224);
                }
                // The last group ends at +165, byte 1 of the block's 42nd word. The block writes
                // therefore cover byte 1 of every word in the 168-byte block: 2 + 4 + 4 + 8 + 8 +
                // 8 + 8 = 42 words.
                ps.WriteU8(c.V0 + 137u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 137u, c.A0);
                }
                ps.WriteU8(c.V0 + 141u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 141u, c.A0);
                }
                ps.WriteU8(c.V0 + 145u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 145u, c.A0);
                }
                ps.WriteU8(c.V0 + 149u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 149u, c.A0);
                }
                ps.WriteU8(c.V0 + 153u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 153u, c.A0);
                }
                ps.WriteU8(c.V0 + 157u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 157u, c.A0);
                }
                ps.WriteU8(c.V0 + 161u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 161u, c.A0);
                }
                ps.WriteU8(c.V0 + 165u, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 165u, c.A0);
                }
            }
        }
        // Third pass, over the list given at T9+16 and T9+20. Objects here have 8-byte keys
        // starting at +12. The result of reaching a new key is the object's position within this
        // list, stored into a byte of a structure found through a pointer table.
        c.T7 = ps.ReadU32(c.T9 + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 16u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 20u, c.T6);
        }
        // T5 counts list positions. It starts at 0xFFFFFFFF and is incremented once on every loop
        // pass, before the end test, so the first object sees 0, the second 1, and so on. Skipped
        // objects and those still counting down are counted too, so positions always match array
        // positions.
        c.T5 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(13, c.T5);
        }
        var __x74 = c.T7;
        // End pointer = start + count * 4, as in the earlier passes.
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x74);
        }
        var __x75 = c.T7;
        var __y50 = c.T6;
        c.T7 = __x75 + __y50;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x75, __y50);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            // On reaching the end, the counter is still incremented once before the loop is left.
            if (c.T6 == c.T7)
            {
                var __x76 = c.T5;
                c.T5 = c.T5 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(13, 13, (short)1, c.T5, __x76);
                }
                break;
            }
            var __x77 = c.T5;
            c.T5 = c.T5 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(13, 13, (short)1, c.T5, __x77);
            }
            // Here the object pointer is in T4, and T3 carries the step and then the leftover.
            // Header bytes +1, +2 and +3 keep the same meaning as in the first two passes.
            c.T4 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(12, c.T6, c.T4);
            }
            var __x78 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x78);
            }
            c.At = ps.ReadU8(c.T4 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T4 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x79 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x79);
            }
            // Flag bit 1 skips the object, leaving its key, countdown and the indexed structure
            // unchanged.
            if (unchecked((int)c.V1) > 0)
            {
                var __x80 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x80);
                }
            }
            else
            {
                var __x81 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x81);
                }
                var __x82 = c.V0;
                var __y51 = c.T3;
                // Countdown minus step; countdown 4 with step 1 just stores 3.
                c.V0 = __x82 - __y51;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 11, c.V0, __x82, __y51);
                }
                // Run out: T3 becomes the leftover, e.g. countdown 2 with step 5 leaves 3.
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x83 = 0u;
                    var __y52 = c.V0;
                    c.T3 = __x83 - __y52;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x83, __y52);
                    }
                }
                else
                {
                    var __x84 = 0u;
                    var __y53 = c.V0;
                    c.T3 = __x84 - __y53;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x84, __y53);
                    }
                    // Countdown still running: only byte 3 changes, and the indexed structure is
                    // not written.
                    ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                    }
                    continue;
                }
                c.V1 = ps.ReadU8(c.T4 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x85 = c.T4;
                // Keys here are 8 bytes each and start 12 bytes into the object, so key k is at
                // object + 12 + 8k; index 4 lands at object + 44.
                c.T2 = c.T4 + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 12, (short)12, c.T2, __x85);
                }
                var __x86 = c.V1;
                // Index times 8, shifted by 3 instead of the 2 used for the 4-byte keys of the
                // first two passes.
                c.A0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 3, c.A0, __x86);
                }
                var __x87 = c.A0;
                var __y55 = c.T2;
                c.A0 = __x87 + __y55;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 10, c.A0, __x87, __y55);
                }
                var __x88 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x88);
                }
                var __x89 = c.A0;
                var __y56 = c.At;
                c.A0 = __x89 + __y56;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x89, __y56);
                }
                // The successor index is key byte 2, or key byte 3 when flag bit 0 is set, since
                // bit 0 adds 1 to the address before the +2 offset.
                c.V1 = ps.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // The key walk follows the 8-byte layout: byte 0 is a flag byte, byte 1 a duration
                // from 0 to 255 (not shifted), and bytes 2 and 3 the two successors. The stopping
                // rules are those of the first pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x90 = c.V1;
                    c.A0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 3, c.A0, __x90);
                    }
                    var __x91 = c.A0;
                    var __y57 = c.T2;
                    c.A0 = __x91 + __y57;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 10, c.A0, __x91, __y57);
                    }
                    // The whole key byte 0 is copied into the object's flags, not just its low two
                    // bits. Only bits 0 and 1 are tested afterwards.
                    c.At = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(1);
                    }
                    c.V0 = ps.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x92 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x92);
                    }
                    // Hold key: the flags are written, and the walk stops with V0 holding the
                    // key's full duration.
                    if (unchecked((int)c.A1) > 0)
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        break;
                    }
                    else
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        var __x93 = c.V0;
                        var __y59 = c.T3;
                        // Non-hold key: duration minus leftover; duration 10 with leftover 4 gives
                        // 6, and the walk stops.
                        c.V0 = __x93 - __y59;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 11, c.V0, __x93, __y59);
                        }
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x94 = 0u;
                            var __y60 = c.V0;
                            c.T3 = __x94 - __y60;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x94, __y60);
                            }
                            break;
                        }
                        else
                        {
                            // Leftover remains: move on, using this key's bit 0 to pick key byte 2
                            // or key byte 3.
                            var __x95 = 0u;
                            var __y61 = c.V0;
                            c.T3 = __x95 - __y61;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x95, __y61);
                            }
                            var __x96 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x96);
                            }
                            var __x97 = c.A0;
                            var __y62 = c.At;
                            c.A0 = __x97 + __y62;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x97, __y62);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // The new countdown and key index are written back into the header.
                ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                }
                ps.WriteU8(c.T4 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 2u, c.V1);
                }
                // The half-word at +4 indexes a table of pointers; entry n sits at table base +
                // 4n.
                c.At = ps.ReadU16(c.T4 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(1, c.T4 + 4u, c.At);
                }
                c.V0 = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                var __x98 = c.V0;
                c.V0 = c.V0 + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)18448, c.V0, __x98);
                }
                // The pointer-table base is the word at 0x80094810 itself, the same address whose
                // later words hold the record and block bases used by the first two passes.
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                var __x99 = c.At;
                c.At = c.At << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 2, c.At, __x99);
                }
                var __x100 = c.V0;
                var __y65 = c.At;
                c.V0 = __x100 + __y65;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 1, c.V0, __x100, __y65);
                }
                // At is the structure pointer held in table entry n.
                c.At = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V0, c.At);
                }
                // Writes this object's list position into byte 24 of the structure. For instance,
                // the third object (position 2) with index 7 reads the pointer at base + 28 and
                // stores 2 through it. Only the low 8 bits are kept, so positions above 255 wrap.
                ps.WriteU8(c.At + 24u, (byte)c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 24u, c.T5);
                }
            }
        }
        // Fourth pass, the same as the third except that it reads the list at T9+24 and T9+28 and
        // stores the position into byte 25 of the indexed structure.
        c.T7 = ps.ReadU32(c.T9 + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 24u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 28u, c.T6);
        }
        // The position counter restarts at 0xFFFFFFFF, so this list is numbered from 0
        // independently of the previous one.
        c.T5 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(13, c.T5);
        }
        var __x101 = c.T7;
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x101);
        }
        var __x102 = c.T7;
        var __y67 = c.T6;
        c.T7 = __x102 + __y67;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x102, __y67);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            // Equality with the end pointer ends the walk; the counter is incremented once more on
            // the way out.
            if (c.T6 == c.T7)
            {
                var __x103 = c.T5;
                c.T5 = c.T5 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(13, 13, (short)1, c.T5, __x103);
                }
                break;
            }
            var __x104 = c.T5;
            c.T5 = c.T5 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(13, 13, (short)1, c.T5, __x104);
            }
            // T4 is the object; its header and 8-byte keys follow the same layout as in the third
            // pass.
            c.T4 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(12, c.T6, c.T4);
            }
            var __x105 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x105);
            }
            c.At = ps.ReadU8(c.T4 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T4 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x106 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x106);
            }
            // Flag bit 1 set: the object and its structure are left alone, but its position has
            // already been counted.
            if (unchecked((int)c.V1) > 0)
            {
                var __x107 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x107);
                }
            }
            else
            {
                var __x108 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x108);
                }
                var __x109 = c.V0;
                var __y68 = c.T3;
                c.V0 = __x109 - __y68;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 11, c.V0, __x109, __y68);
                }
                // A result of zero or below means a key change, with T3 set to the leftover.
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x110 = 0u;
                    var __y69 = c.V0;
                    c.T3 = __x110 - __y69;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x110, __y69);
                    }
                }
                else
                {
                    var __x111 = 0u;
                    var __y70 = c.V0;
                    c.T3 = __x111 - __y70;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x111, __y70);
                    }
                    // Still counting down: the countdown byte is the only write.
                    ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                    }
                    continue;
                }
                // Walk setup: current key index, key base at object + 12, and the successor chosen
                // by flag bit 0.
                c.V1 = ps.ReadU8(c.T4 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x112 = c.T4;
                c.T2 = c.T4 + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 12, (short)12, c.T2, __x112);
                }
                var __x113 = c.V1;
                c.A0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 3, c.A0, __x113);
                }
                var __x114 = c.A0;
                var __y71 = c.T2;
                c.A0 = __x114 + __y71;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 10, c.A0, __x114, __y71);
                }
                var __x115 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x115);
                }
                var __x116 = c.A0;
                var __y72 = c.At;
                c.A0 = __x116 + __y72;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x116, __y72);
                }
                c.V1 = ps.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // The same walk as in the third pass: it stops at a hold key, or at a key whose
                // duration exceeds the leftover, e.g. durations 2, 2, 9 with leftover 5 stop on
                // the third key with countdown 8.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x117 = c.V1;
                    c.A0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 3, c.A0, __x117);
                    }
                    var __x118 = c.A0;
                    var __y73 = c.T2;
                    c.A0 = __x118 + __y73;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 10, c.A0, __x118, __y73);
                    }
                    c.At = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(1);
                    }
                    c.V0 = ps.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x119 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x119);
                    }
                    // A hold key keeps its full duration as the countdown.
                    if (unchecked((int)c.A1) > 0)
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        break;
                    }
                    else
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        var __x120 = c.V0;
                        var __y75 = c.T3;
                        c.V0 = __x120 - __y75;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 11, c.V0, __x120, __y75);
                        }
                        // A positive remainder ends the walk.
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x121 = 0u;
                            var __y76 = c.V0;
                            c.T3 = __x121 - __y76;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x121, __y76);
                            }
                            break;
                        }
                        else
                        {
                            var __x122 = 0u;
                            var __y77 = c.V0;
                            c.T3 = __x122 - __y77;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x122, __y77);
                            }
                            var __x123 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x123);
                            }
                            var __x124 = c.A0;
                            var __y78 = c.At;
                            c.A0 = __x124 + __y78;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x124, __y78);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // The countdown and key index are stored back into the header.
                ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                }
                ps.WriteU8(c.T4 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 2u, c.V1);
                }
                // The structure is chosen through the pointer table at 0x80094810 using the
                // half-word at +4, as in the third pass.
                c.At = ps.ReadU16(c.T4 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(1, c.T4 + 4u, c.At);
                }
                c.V0 = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                var __x125 = c.V0;
                c.V0 = c.V0 + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)18448, c.V0, __x125);
                }
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                var __x126 = c.At;
                c.At = c.At << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 2, c.At, __x126);
                }
                var __x127 = c.V0;
                var __y80 = c.At;
                c.V0 = __x127 + __y80;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 1, c.V0, __x127, __y80);
                }
                c.At = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V0, c.At);
                }
                // Position stored into byte 25, the byte next to the one the third pass writes.
                ps.WriteU8(c.At + 25u, (byte)c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 25u, c.T5);
                }
            }
        }
        // Fifth pass, over the list at T9+32 and T9+36, storing the position into byte 26 of the
        // indexed structure; otherwise the same as the third pass.
        c.T7 = ps.ReadU32(c.T9 + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 32u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 36u, c.T6);
        }
        // The counter restarts, so positions in this list also start at 0.
        c.T5 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(13, c.T5);
        }
        var __x128 = c.T7;
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x128);
        }
        var __x129 = c.T7;
        var __y82 = c.T6;
        c.T7 = __x129 + __y82;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x129, __y82);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            if (c.T6 == c.T7)
            {
                var __x130 = c.T5;
                c.T5 = c.T5 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(13, 13, (short)1, c.T5, __x130);
                }
                break;
            }
            var __x131 = c.T5;
            c.T5 = c.T5 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(13, 13, (short)1, c.T5, __x131);
            }
            // T4 is the object for this entry; T5 already holds its position.
            c.T4 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(12, c.T6, c.T4);
            }
            var __x132 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x132);
            }
            c.At = ps.ReadU8(c.T4 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T4 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x133 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x133);
            }
            // Flag bit 1 skips the object after it has been counted.
            if (unchecked((int)c.V1) > 0)
            {
                var __x134 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x134);
                }
            }
            else
            {
                var __x135 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x135);
                }
                var __x136 = c.V0;
                var __y83 = c.T3;
                // Countdown minus step, tested as a signed value.
                c.V0 = __x136 - __y83;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 11, c.V0, __x136, __y83);
                }
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x137 = 0u;
                    var __y84 = c.V0;
                    c.T3 = __x137 - __y84;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x137, __y84);
                    }
                }
                else
                {
                    var __x138 = 0u;
                    var __y85 = c.V0;
                    c.T3 = __x138 - __y85;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x138, __y85);
                    }
                    // Still running: only the new countdown is stored.
                    ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                    }
                    continue;
                }
                // Key change: the walk starts from the current key's successor.
                c.V1 = ps.ReadU8(c.T4 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x139 = c.T4;
                c.T2 = c.T4 + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 12, (short)12, c.T2, __x139);
                }
                var __x140 = c.V1;
                c.A0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 3, c.A0, __x140);
                }
                var __x141 = c.A0;
                var __y86 = c.T2;
                c.A0 = __x141 + __y86;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 10, c.A0, __x141, __y86);
                }
                var __x142 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x142);
                }
                var __x143 = c.A0;
                var __y87 = c.At;
                c.A0 = __x143 + __y87;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x143, __y87);
                }
                c.V1 = ps.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // The walk over 8-byte keys, as in the third pass; flags, countdown and index are
                // all taken from the last key entered.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x144 = c.V1;
                    c.A0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 3, c.A0, __x144);
                    }
                    var __x145 = c.A0;
                    var __y88 = c.T2;
                    c.A0 = __x145 + __y88;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 10, c.A0, __x145, __y88);
                    }
                    c.At = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(1);
                    }
                    c.V0 = ps.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x146 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x146);
                    }
                    // Hold key: stop at once with its full duration.
                    if (unchecked((int)c.A1) > 0)
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        break;
                    }
                    else
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        var __x147 = c.V0;
                        var __y90 = c.T3;
                        // Duration minus leftover; a positive result ends the walk.
                        c.V0 = __x147 - __y90;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 11, c.V0, __x147, __y90);
                        }
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x148 = 0u;
                            var __y91 = c.V0;
                            c.T3 = __x148 - __y91;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x148, __y91);
                            }
                            break;
                        }
                        else
                        {
                            // Otherwise the next key is chosen by this key's bit 0.
                            var __x149 = 0u;
                            var __y92 = c.V0;
                            c.T3 = __x149 - __y92;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x149, __y92);
                            }
                            var __x150 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x150);
                            }
                            var __x151 = c.A0;
                            var __y93 = c.At;
                            c.A0 = __x151 + __y93;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x151, __y93);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // New countdown and key index written back.
                ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                }
                ps.WriteU8(c.T4 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 2u, c.V1);
                }
                // The half-word at +4 picks the pointer-table entry, and through it the structure.
                c.At = ps.ReadU16(c.T4 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(1, c.T4 + 4u, c.At);
                }
                c.V0 = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                var __x152 = c.V0;
                c.V0 = c.V0 + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)18448, c.V0, __x152);
                }
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                var __x153 = c.At;
                c.At = c.At << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 2, c.At, __x153);
                }
                var __x154 = c.V0;
                var __y95 = c.At;
                c.V0 = __x154 + __y95;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 1, c.V0, __x154, __y95);
                }
                c.At = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V0, c.At);
                }
                // Position stored into byte 26.
                ps.WriteU8(c.At + 26u, (byte)c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 26u, c.T5);
                }
            }
        }
        // Sixth pass, over the list at T9+40 and T9+44, storing the position into byte 27;
        // otherwise the same as the third pass. Together the third to sixth passes fill bytes 24
        // to 27 of the structures they reach, one list per byte.
        c.T7 = ps.ReadU32(c.T9 + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 40u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 44u, c.T6);
        }
        // The counter restarts for this list.
        c.T5 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(13, c.T5);
        }
        var __x155 = c.T7;
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x155);
        }
        var __x156 = c.T7;
        var __y97 = c.T6;
        c.T7 = __x156 + __y97;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x156, __y97);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            if (c.T6 == c.T7)
            {
                var __x157 = c.T5;
                c.T5 = c.T5 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(13, 13, (short)1, c.T5, __x157);
                }
                break;
            }
            var __x158 = c.T5;
            c.T5 = c.T5 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(13, 13, (short)1, c.T5, __x158);
            }
            // T4 is the object, read after the counter has already been incremented for it.
            c.T4 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(12, c.T6, c.T4);
            }
            var __x159 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x159);
            }
            c.At = ps.ReadU8(c.T4 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T4 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x160 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x160);
            }
            // Flag bit 1 skips the object.
            if (unchecked((int)c.V1) > 0)
            {
                var __x161 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x161);
                }
            }
            else
            {
                var __x162 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x162);
                }
                var __x163 = c.V0;
                var __y98 = c.T3;
                // Countdown minus step; zero or below starts a key change.
                c.V0 = __x163 - __y98;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 11, c.V0, __x163, __y98);
                }
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x164 = 0u;
                    var __y99 = c.V0;
                    c.T3 = __x164 - __y99;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x164, __y99);
                    }
                }
                else
                {
                    var __x165 = 0u;
                    var __y100 = c.V0;
                    c.T3 = __x165 - __y100;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x165, __y100);
                    }
                    // Still running: the countdown byte is the only write.
                    ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                    }
                    continue;
                }
                // Key change: the walk starts from the successor of the current key.
                c.V1 = ps.ReadU8(c.T4 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x166 = c.T4;
                c.T2 = c.T4 + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 12, (short)12, c.T2, __x166);
                }
                var __x167 = c.V1;
                c.A0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 3, c.A0, __x167);
                }
                var __x168 = c.A0;
                var __y101 = c.T2;
                c.A0 = __x168 + __y101;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 10, c.A0, __x168, __y101);
                }
                var __x169 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x169);
                }
                var __x170 = c.A0;
                var __y102 = c.At;
                c.A0 = __x170 + __y102;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x170, __y102);
                }
                c.V1 = ps.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // The same 8-byte key walk as in the previous three passes.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x171 = c.V1;
                    c.A0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 3, c.A0, __x171);
                    }
                    var __x172 = c.A0;
                    var __y103 = c.T2;
                    c.A0 = __x172 + __y103;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 10, c.A0, __x172, __y103);
                    }
                    c.At = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(1);
                    }
                    c.V0 = ps.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x173 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x173);
                    }
                    // Hold key stops the walk.
                    if (unchecked((int)c.A1) > 0)
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        break;
                    }
                    else
                    {
                        ps.WriteU8(c.T4 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T4 + 1u, c.At);
                        }
                        var __x174 = c.V0;
                        var __y105 = c.T3;
                        // Duration minus leftover decides whether the walk stops here.
                        c.V0 = __x174 - __y105;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 11, c.V0, __x174, __y105);
                        }
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x175 = 0u;
                            var __y106 = c.V0;
                            c.T3 = __x175 - __y106;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x175, __y106);
                            }
                            break;
                        }
                        else
                        {
                            // Keep walking with the leftover that remains.
                            var __x176 = 0u;
                            var __y107 = c.V0;
                            c.T3 = __x176 - __y107;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x176, __y107);
                            }
                            var __x177 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x177);
                            }
                            var __x178 = c.A0;
                            var __y108 = c.At;
                            c.A0 = __x178 + __y108;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x178, __y108);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // Countdown and key index written back.
                ps.WriteU8(c.T4 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 3u, c.V0);
                }
                ps.WriteU8(c.T4 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T4 + 2u, c.V1);
                }
                // Pointer-table lookup by the half-word at +4, as in the third pass.
                c.At = ps.ReadU16(c.T4 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(1, c.T4 + 4u, c.At);
                }
                c.V0 = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                var __x179 = c.V0;
                c.V0 = c.V0 + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)18448, c.V0, __x179);
                }
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                var __x180 = c.At;
                c.At = c.At << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 2, c.At, __x180);
                }
                var __x181 = c.V0;
                var __y110 = c.At;
                c.V0 = __x181 + __y110;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 1, c.V0, __x181, __y110);
                }
                c.At = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V0, c.At);
                }
                // Position stored into byte 27 of the structure.
                ps.WriteU8(c.At + 27u, (byte)c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.At + 27u, c.T5);
                }
            }
        }
        // Last pass, over the list at T9+64 and T9+68. Each object's reached key names two frames
        // of packed entries and a weight. A weight of zero copies the first frame; any other
        // weight blends both frames on the GTE. Either way each entry is rewritten so the smallest
        // value of its third word comes first, and the result goes into a destination array.
        c.T7 = ps.ReadU32(c.T9 + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(15, c.T9 + 64u, c.T7);
        }
        c.T6 = ps.ReadU32(c.T9 + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(14, c.T9 + 68u, c.T6);
        }
        // End pointer = start + count * 4.
        var __x182 = c.T7;
        c.T7 = c.T7 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(15, 15, 2, c.T7, __x182);
        }
        var __x183 = c.T7;
        var __y112 = c.T6;
        c.T7 = __x183 + __y112;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(15, 15, 14, c.T7, __x183, __y112);
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            // As in the first pass, the word at the end pointer is loaded into T5 on the way out.
            if (c.T6 == c.T7)
            {
                c.T5 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.T6, c.T5);
                }
                break;
            }
            // The object pointer is back in T5, with T3 carrying the step. This pass has no
            // position counter.
            c.T5 = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(13, c.T6, c.T5);
            }
            var __x184 = c.T6;
            c.T6 = c.T6 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 14, (short)4, c.T6, __x184);
            }
            c.At = ps.ReadU8(c.T5 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(1);
            }
            c.V0 = ps.ReadU8(c.T5 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            var __x185 = c.At;
            c.V1 = c.At & 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 1, (ushort)2, c.V1, __x185);
            }
            // Flag bit 1 skips the object; its destination entries are not written during this
            // call.
            if (unchecked((int)c.V1) > 0)
            {
                var __x186 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x186);
                }
            }
            else
            {
                var __x187 = c.T8;
                c.T3 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(11, 24, (short)0, c.T3, __x187);
                }
                var __x188 = c.V0;
                var __y113 = c.T3;
                // Countdown minus step; zero or below starts a key change.
                c.V0 = __x188 - __y113;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 11, c.V0, __x188, __y113);
                }
                if (unchecked((int)c.V0) <= 0)
                {
                    var __x189 = 0u;
                    var __y114 = c.V0;
                    c.T3 = __x189 - __y114;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x189, __y114);
                    }
                }
                else
                {
                    var __x190 = 0u;
                    var __y115 = c.V0;
                    c.T3 = __x190 - __y115;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(11, 0, 2, c.T3, __x190, __y115);
                    }
                    // Still running: only the countdown byte changes.
                    ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                    }
                    continue;
                }
                c.V1 = ps.ReadU8(c.T5 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var __x191 = c.T5;
                // The same 8-byte key layout, starting at object + 12, as in the previous four
                // passes.
                c.T2 = c.T5 + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 13, (short)12, c.T2, __x191);
                }
                var __x192 = c.V1;
                c.A0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 3, 3, c.A0, __x192);
                }
                var __x193 = c.A0;
                var __y116 = c.T2;
                c.A0 = __x193 + __y116;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 10, c.A0, __x193, __y116);
                }
                var __x194 = c.At;
                c.At = c.At & 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x194);
                }
                var __x195 = c.A0;
                var __y117 = c.At;
                c.A0 = __x195 + __y117;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 1, c.A0, __x195, __y117);
                }
                c.V1 = ps.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // Key walk with the same rules as the third pass; on exit A0 addresses the reached
                // key itself, which is read next.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __x225 = c.V1;
                    c.A0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 3, c.A0, __x225);
                    }
                    var __x226 = c.A0;
                    var __y130 = c.T2;
                    c.A0 = __x226 + __y130;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 10, c.A0, __x226, __y130);
                    }
                    c.At = ps.ReadU8(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(1);
                    }
                    c.V0 = ps.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    var __x227 = c.At;
                    c.A1 = c.At & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 1, (ushort)2, c.A1, __x227);
                    }
                    // A hold key stops the walk.
                    if (unchecked((int)c.A1) > 0)
                    {
                        ps.WriteU8(c.T5 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T5 + 1u, c.At);
                        }
                        break;
                    }
                    else
                    {
                        ps.WriteU8(c.T5 + 1u, (byte)c.At);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.T5 + 1u, c.At);
                        }
                        var __x228 = c.V0;
                        var __y131 = c.T3;
                        c.V0 = __x228 - __y131;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 11, c.V0, __x228, __y131);
                        }
                        // A positive remainder ends the walk with V0 as the countdown.
                        if (unchecked((int)c.V0) > 0)
                        {
                            var __x229 = 0u;
                            var __y132 = c.V0;
                            c.T3 = __x229 - __y132;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x229, __y132);
                            }
                            break;
                        }
                        else
                        {
                            // Otherwise move on to the successor chosen by this key's bit 0.
                            var __x230 = 0u;
                            var __y133 = c.V0;
                            c.T3 = __x230 - __y133;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 0, 2, c.T3, __x230, __y133);
                            }
                            var __x231 = c.At;
                            c.At = c.At & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(1, 1, (ushort)1, c.At, __x231);
                            }
                            var __x232 = c.A0;
                            var __y134 = c.At;
                            c.A0 = __x232 + __y134;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 4, 1, c.A0, __x232, __y134);
                            }
                            c.V1 = ps.ReadU8(c.A0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                        }
                    }
                }
                // Countdown and key index written back before the frame data is used.
                ps.WriteU8(c.T5 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 3u, c.V0);
                }
                ps.WriteU8(c.T5 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T5 + 2u, c.V1);
                }
                // Word 4 of the reached key packs three bytes: bits 0-7 are the blend weight, bits
                // 8-15 the first frame, and bits 16-23 the second frame. A value of 0x00050240,
                // for example, gives weight 64, first frame 2 and second frame 5.
                c.T2 = ps.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.A0 + 4u, c.T2);
                }
                // Word 4 of the object: the low half-word is the number of packed entries per
                // frame, and the high half-word the index of the first destination entry.
                c.At = ps.ReadU32(c.T5 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.T5 + 4u, c.At);
                }
                var __x233 = c.T2;
                // T4 = weight, T3 = first frame, T2 = second frame, each masked to one byte.
                c.T4 = c.T2 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(12, 10, (ushort)255, c.T4, __x233);
                }
                var __x234 = c.T2;
                c.T3 = c.T2 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(11, 10, 8, c.T3, __x234);
                }
                var __x235 = c.T3;
                c.T3 = c.T3 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(11, 11, (ushort)255, c.T3, __x235);
                }
                var __x236 = c.T2;
                c.T2 = c.T2 >> 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(10, 10, 16, c.T2, __x236);
                }
                var __x237 = c.T2;
                c.T2 = c.T2 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(10, 10, (ushort)255, c.T2, __x237);
                }
                // Word 8 of the object is an offset from the object itself to its frame data;
                // adding T5 below makes it an absolute address.
                c.A1 = ps.ReadU32(c.T5 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.T5 + 8u, c.A1);
                }
                var __x238 = c.At;
                c.V0 = c.At & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 1, (ushort)65535, c.V0, __x238);
                }
                var __x239 = c.At;
                c.At = c.At >> 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(1, 1, 16, c.At, __x239);
                }
                var __x240 = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 2, c.V1, __x240);
                }
                var __x241 = c.V0;
                // Each entry is three words, so the frame size is count * 12, built as count * 8 +
                // count * 4; 50 entries give 600 bytes.
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 3, c.V0, __x241);
                }
                var __x242 = c.V0;
                var __y135 = c.V1;
                c.V0 = __x242 + __y135;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, __x242, __y135);
                }
                // The word at 0x80094810 + 44 is a pointer to a structure whose word at +16 is the
                // destination base.
                c.A2 = 0x80090000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }
                var __x243 = c.A2;
                c.A2 = c.A2 + 18448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, (short)18448, c.A2, __x243);
                }
                var __x244 = c.A1;
                var __y136 = c.T5;
                c.A1 = __x244 + __y136;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 13, c.A1, __x244, __y136);
                }
                // A weight of zero takes the copy path below; weights 1 to 255 take the blend path
                // that follows it. Both branches load the same pointer into A2.
                if (unchecked((int)c.T4) > 0)
                {
                    c.A2 = ps.ReadU32(c.A2 + 44u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.A2 + 44u, c.A2);
                    }
                }
                else
                {
                    c.A2 = ps.ReadU32(c.A2 + 44u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.A2 + 44u, c.A2);
                    }
                    // Copy path: first frame start = frame data + frame size * first frame index;
                    // with 600-byte frames, frame 2 starts 1200 bytes in.
                    long __mult5 = (long)(int)c.V0 * (long)(int)c.T3;
                    c.LO = (uint)__mult5;
                    c.HI = (uint)(__mult5 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 11, c.HI, c.LO, c.V0, c.T3, true);
                    }
                    var __x245 = c.At;
                    c.V1 = c.At << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 1, 2, c.V1, __x245);
                    }
                    var __x246 = c.At;
                    // Destination offset = start index * 12, built from shifts by 3 and 2.
                    c.At = c.At << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(1, 1, 3, c.At, __x246);
                    }
                    var __x247 = c.At;
                    var __y137 = c.V1;
                    c.At = __x247 + __y137;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 3, c.At, __x247, __y137);
                    }
                    c.T3 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(11, c.T3, c.LO);
                    }
                    // The destination base is read through the pointer loaded above.
                    c.A2 = ps.ReadU32(c.A2 + 16u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.A2 + 16u, c.A2);
                    }
                    var __x248 = c.A1;
                    var __y138 = c.T3;
                    // A0 = first frame start + frame size, one past its last entry.
                    c.A0 = __x248 + __y138;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 5, 11, c.A0, __x248, __y138);
                    }
                    var __x249 = c.A0;
                    var __y139 = c.V0;
                    c.A0 = __x249 + __y139;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 2, c.A0, __x249, __y139);
                    }
                    var __x250 = c.A1;
                    var __y140 = c.T3;
                    // V0 = first frame start, the read cursor.
                    c.V0 = __x250 + __y140;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 5, 11, c.V0, __x250, __y140);
                    }
                    var __x251 = c.At;
                    var __y141 = c.A2;
                    // At = destination base + start index * 12, the write cursor.
                    c.At = __x251 + __y141;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 6, c.At, __x251, __y141);
                    }
                    // Each pass handles one 12-byte entry of three words. Each word packs a 14-bit
                    // base in bits 0-13 and two signed 9-bit offsets in bits 14-22 and 23-31,
                    // giving three values per word. The entry is rewritten so that, judged by the
                    // third word's values, the smallest becomes the base and both offsets are zero
                    // or more.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.T3 = ps.ReadU32(c.V0 + 8u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.V0 + 8u, c.T3);
                        }
                        c.T0 = ps.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(8, c.V0 + 4u, c.T0);
                        }
                        c.A1 = ps.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.V0, c.A1);
                        }
                        var __x252 = c.T3;
                        // Shifting left 9 and then arithmetic right 23 sign-extends bits 14-22; a
                        // plain arithmetic right shift by 23 sign-extends bits 23-31. A base of
                        // 100 with fields -5 and 3 therefore stands for the values 100, 95 and
                        // 103.
                        c.T4 = c.T3 << 9;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(12, 11, 9, c.T4, __x252);
                        }
                        var __x253 = c.T4;
                        c.T4 = unchecked((uint)((int)c.T4 >> 23));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(12, 12, 23, c.T4, __x253);
                        }
                        var __done = false;
                        // The third word's offsets decide the order for all three words. A
                        // negative middle field or a negative top field means the base is not the
                        // smallest value.
                        if (unchecked((int)c.T4) < 0)
                        {
                            var __x254 = c.T3;
                            c.T5 = unchecked((uint)((int)c.T3 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(13, 11, 23, c.T5, __x254);
                            }
                        }
                        else
                        {
                            var __x255 = c.T3;
                            c.T5 = unchecked((uint)((int)c.T3 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(13, 11, 23, c.T5, __x255);
                            }
                            // Both offsets are zero or more, so the base is already smallest:
                            // words 0 and 1 are copied unchanged, and word 2 is rebuilt with its
                            // offsets moved to bits 16 and 24.
                            if (unchecked((int)c.T5) < 0)
                            {
                                var __x256 = c.T3;
                                c.T3 = c.T3 & 16383u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x256);
                                }
                            }
                            else
                            {
                                var __x257 = c.T3;
                                c.T3 = c.T3 & 16383u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x257);
                                }
                                ps.WriteU32(c.At, c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(5, c.At, c.A1);
                                }
                                ps.WriteU32(c.At + 4u, c.T0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(8, c.At + 4u, c.T0);
                                }
                                var __x258 = c.T4;
                                // Fields that are not negative range from 0 to 255, so each fits
                                // the 8 bits it receives here: the base stays in bits 0-13, the
                                // middle offset goes to bits 16-23 and the top offset to bits
                                // 24-31. A base of 100 with offsets 3 and 5 becomes 100 | 3 << 16
                                // | 5 << 24.
                                c.T4 = c.T4 << 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(12, 12, 16, c.T4, __x258);
                                }
                                var __x259 = c.T5;
                                c.T5 = c.T5 << 24;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(13, 13, 24, c.T5, __x259);
                                }
                                var __x260 = c.T3;
                                var __y142 = c.T4;
                                c.T3 = __x260 | __y142;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(11, 11, 12, c.T3, __x260, __y142);
                                }
                                var __x261 = c.T3;
                                var __y143 = c.T5;
                                c.T3 = __x261 | __y143;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(11, 11, 13, c.T3, __x261, __y143);
                                }
                                // Word 2 is stored last, after the two unchanged words.
                                ps.WriteU32(c.At + 8u, c.T3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(11, c.At + 8u, c.T3);
                                }
                                // __done marks that this entry is finished, so both rotation
                                // blocks below are skipped.
                                __done = true;
                            }
                        }
                        if (!__done)
                        {
                            var __x262 = c.T5;
                            var __y144 = c.T4;
                            // V1 = top field - middle field decides which value is smallest. Zero
                            // or more means the middle value, negative means the top value. For a
                            // middle of -5 and a top of 3, V1 is 8, so the middle value becomes
                            // the new base.
                            c.V1 = __x262 - __y144;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 13, 12, c.V1, __x262, __y144);
                            }
                            var __x263 = c.T3;
                            c.T3 = c.T3 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x263);
                            }
                            var __x264 = c.T5;
                            var __y145 = c.T3;
                            // The offsets become absolute values by adding the base: T3 holds the
                            // base, T4 the middle value and T5 the top value of word 2.
                            c.T5 = __x264 + __y145;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(13, 13, 11, c.T5, __x264, __y145);
                            }
                            var __x265 = c.T4;
                            var __y146 = c.T3;
                            c.T4 = __x265 + __y146;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(12, 12, 11, c.T4, __x265, __y146);
                            }
                            var __x266 = c.A1;
                            // Words 0 and 1 are unpacked the same way: A1, A2 and A3 hold the
                            // base, middle and top values of word 0, and T0, T1 and T2 those of
                            // word 1.
                            c.A3 = unchecked((uint)((int)c.A1 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(7, 5, 23, c.A3, __x266);
                            }
                            var __x267 = c.A1;
                            c.A2 = c.A1 << 9;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(6, 5, 9, c.A2, __x267);
                            }
                            var __x268 = c.A2;
                            c.A2 = unchecked((uint)((int)c.A2 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(6, 6, 23, c.A2, __x268);
                            }
                            var __x269 = c.A1;
                            c.A1 = c.A1 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(5, 5, (ushort)16383, c.A1, __x269);
                            }
                            var __x270 = c.A3;
                            var __y147 = c.A1;
                            c.A3 = __x270 + __y147;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(7, 7, 5, c.A3, __x270, __y147);
                            }
                            var __x271 = c.A2;
                            var __y148 = c.A1;
                            c.A2 = __x271 + __y148;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(6, 6, 5, c.A2, __x271, __y148);
                            }
                            var __x272 = c.T0;
                            c.T2 = unchecked((uint)((int)c.T0 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(10, 8, 23, c.T2, __x272);
                            }
                            var __x273 = c.T0;
                            c.T1 = c.T0 << 9;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(9, 8, 9, c.T1, __x273);
                            }
                            var __x274 = c.T1;
                            c.T1 = unchecked((uint)((int)c.T1 >> 23));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(9, 9, 23, c.T1, __x274);
                            }
                            var __x275 = c.T0;
                            c.T0 = c.T0 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(8, 8, (ushort)16383, c.T0, __x275);
                            }
                            var __x276 = c.T2;
                            var __y149 = c.T0;
                            c.T2 = __x276 + __y149;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(10, 10, 8, c.T2, __x276, __y149);
                            }
                            // Both branches add the base to T1; only the branch for a negative V1
                            // skips the middle-first repacking below.
                            if (unchecked((int)c.V1) < 0)
                            {
                                var __x277 = c.T1;
                                var __y150 = c.T0;
                                c.T1 = __x277 + __y150;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(9, 9, 8, c.T1, __x277, __y150);
                                }
                            }
                            else
                            {
                                var __x278 = c.T1;
                                var __y151 = c.T0;
                                c.T1 = __x278 + __y151;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(9, 9, 8, c.T1, __x278, __y151);
                                }
                                var __x279 = c.A1;
                                var __y152 = c.A2;
                                // Middle value smallest: each word is repacked with base = middle,
                                // bits 14-22 = top - middle and bits 23-31 = base - middle. The
                                // three values keep their cyclic order, now (middle, top, base),
                                // so 100, 95, 103 becomes base 95 with offsets 8 and 5.
                                c.A1 = __x279 - __y152;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(5, 5, 6, c.A1, __x279, __y152);
                                }
                                var __x280 = c.A1;
                                // Shifting left by 23 drops everything above the low 9 bits
                                // without masking. The other offset goes through & 511 before its
                                // shift to bit 14, so it stays within bits 14-22.
                                c.A1 = c.A1 << 23;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(5, 5, 23, c.A1, __x280);
                                }
                                var __x281 = c.A3;
                                var __y153 = c.A2;
                                c.A3 = __x281 - __y153;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(7, 7, 6, c.A3, __x281, __y153);
                                }
                                var __x282 = c.A3;
                                c.A3 = c.A3 & 511u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(7, 7, (ushort)511, c.A3, __x282);
                                }
                                var __x283 = c.A3;
                                c.A3 = c.A3 << 14;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(7, 7, 14, c.A3, __x283);
                                }
                                var __x284 = c.A2;
                                c.A2 = c.A2 & 16383u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(6, 6, (ushort)16383, c.A2, __x284);
                                }
                                var __x285 = c.A2;
                                var __y154 = c.A1;
                                c.A2 = __x285 | __y154;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(6, 6, 5, c.A2, __x285, __y154);
                                }
                                var __x286 = c.A2;
                                var __y155 = c.A3;
                                c.A2 = __x286 | __y155;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(6, 6, 7, c.A2, __x286, __y155);
                                }
                                // Word 0 stored; word 1 follows with the same arrangement.
                                ps.WriteU32(c.At, c.A2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(6, c.At, c.A2);
                                }
                                var __x287 = c.T0;
                                var __y156 = c.T1;
                                c.T0 = __x287 - __y156;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(8, 8, 9, c.T0, __x287, __y156);
                                }
                                var __x288 = c.T0;
                                c.T0 = c.T0 << 23;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(8, 8, 23, c.T0, __x288);
                                }
                                var __x289 = c.T2;
                                var __y157 = c.T1;
                                c.T2 = __x289 - __y157;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(10, 10, 9, c.T2, __x289, __y157);
                                }
                                var __x290 = c.T2;
                                c.T2 = c.T2 & 511u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(10, 10, (ushort)511, c.T2, __x290);
                                }
                                var __x291 = c.T2;
                                c.T2 = c.T2 << 14;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(10, 10, 14, c.T2, __x291);
                                }
                                var __x292 = c.T1;
                                c.T1 = c.T1 & 16383u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(9, 9, (ushort)16383, c.T1, __x292);
                                }
                                var __x293 = c.T1;
                                var __y158 = c.T0;
                                c.T1 = __x293 | __y158;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(9, 9, 8, c.T1, __x293, __y158);
                                }
                                var __x294 = c.T1;
                                var __y159 = c.T2;
                                c.T1 = __x294 | __y159;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(9, 9, 10, c.T1, __x294, __y159);
                                }
                                // Word 1 stored.
                                ps.WriteU32(c.At + 4u, c.T1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(9, c.At + 4u, c.T1);
                                }
                                var __x295 = c.T3;
                                var __y160 = c.T4;
                                // Word 2 gets the same order, with its offsets placed at bits 24
                                // and 16, matching the layout the fast copy above produces.
                                c.T3 = __x295 - __y160;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(11, 11, 12, c.T3, __x295, __y160);
                                }
                                var __x296 = c.T3;
                                c.T3 = c.T3 << 24;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(11, 11, 24, c.T3, __x296);
                                }
                                var __x297 = c.T5;
                                var __y161 = c.T4;
                                c.T5 = __x297 - __y161;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(13, 13, 12, c.T5, __x297, __y161);
                                }
                                var __x298 = c.T5;
                                c.T5 = c.T5 & 511u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(13, 13, (ushort)511, c.T5, __x298);
                                }
                                var __x299 = c.T5;
                                c.T5 = c.T5 << 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(13, 13, 16, c.T5, __x299);
                                }
                                var __x300 = c.T4;
                                c.T4 = c.T4 & 16383u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(12, 12, (ushort)16383, c.T4, __x300);
                                }
                                var __x301 = c.T4;
                                var __y162 = c.T3;
                                c.T4 = __x301 | __y162;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(12, 12, 11, c.T4, __x301, __y162);
                                }
                                var __x302 = c.T4;
                                var __y163 = c.T5;
                                c.T4 = __x302 | __y163;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(12, 12, 13, c.T4, __x302, __y163);
                                }
                                // Word 2 stored, which finishes the middle-first case.
                                ps.WriteU32(c.At + 8u, c.T4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(12, c.At + 8u, c.T4);
                                }
                                __done = true;
                            }
                        }
                        // Top value smallest: each word is repacked as (top, base, middle), so
                        // base = top, bits 14-22 = base - top and bits 23-31 = middle - top.
                        // Values 100, 105, 90 give base 90 with offsets 10 and 15.
                        if (!__done)
                        {
                            var __x303 = c.A2;
                            var __y164 = c.A3;
                            c.A2 = __x303 - __y164;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(6, 6, 7, c.A2, __x303, __y164);
                            }
                            var __x304 = c.A2;
                            c.A2 = c.A2 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(6, 6, 23, c.A2, __x304);
                            }
                            var __x305 = c.A1;
                            var __y165 = c.A3;
                            c.A1 = __x305 - __y165;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(5, 5, 7, c.A1, __x305, __y165);
                            }
                            var __x306 = c.A1;
                            c.A1 = c.A1 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(5, 5, (ushort)511, c.A1, __x306);
                            }
                            var __x307 = c.A1;
                            c.A1 = c.A1 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(5, 5, 14, c.A1, __x307);
                            }
                            var __x308 = c.A3;
                            c.A3 = c.A3 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(7, 7, (ushort)16383, c.A3, __x308);
                            }
                            var __x309 = c.A3;
                            var __y166 = c.A2;
                            c.A3 = __x309 | __y166;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(7, 7, 6, c.A3, __x309, __y166);
                            }
                            var __x310 = c.A3;
                            var __y167 = c.A1;
                            c.A3 = __x310 | __y167;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(7, 7, 5, c.A3, __x310, __y167);
                            }
                            // Word 0 stored in the top-first order.
                            ps.WriteU32(c.At, c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(7, c.At, c.A3);
                            }
                            var __x311 = c.T1;
                            var __y168 = c.T2;
                            c.T1 = __x311 - __y168;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(9, 9, 10, c.T1, __x311, __y168);
                            }
                            var __x312 = c.T1;
                            c.T1 = c.T1 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(9, 9, 23, c.T1, __x312);
                            }
                            var __x313 = c.T0;
                            var __y169 = c.T2;
                            c.T0 = __x313 - __y169;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(8, 8, 10, c.T0, __x313, __y169);
                            }
                            var __x314 = c.T0;
                            c.T0 = c.T0 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(8, 8, (ushort)511, c.T0, __x314);
                            }
                            var __x315 = c.T0;
                            c.T0 = c.T0 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(8, 8, 14, c.T0, __x315);
                            }
                            var __x316 = c.T2;
                            c.T2 = c.T2 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(10, 10, (ushort)16383, c.T2, __x316);
                            }
                            var __x317 = c.T2;
                            var __y170 = c.T1;
                            c.T2 = __x317 | __y170;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(10, 10, 9, c.T2, __x317, __y170);
                            }
                            var __x318 = c.T2;
                            var __y171 = c.T0;
                            c.T2 = __x318 | __y171;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(10, 10, 8, c.T2, __x318, __y171);
                            }
                            // Word 1 stored; word 2 follows with its offsets at bits 16 and 24.
                            ps.WriteU32(c.At + 4u, c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(10, c.At + 4u, c.T2);
                            }
                            var __x319 = c.T4;
                            var __y172 = c.T5;
                            c.T4 = __x319 - __y172;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 12, 13, c.T4, __x319, __y172);
                            }
                            var __x320 = c.T4;
                            c.T4 = c.T4 << 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(12, 12, 24, c.T4, __x320);
                            }
                            var __x321 = c.T3;
                            var __y173 = c.T5;
                            c.T3 = __x321 - __y173;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 11, 13, c.T3, __x321, __y173);
                            }
                            var __x322 = c.T3;
                            c.T3 = c.T3 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(11, 11, (ushort)511, c.T3, __x322);
                            }
                            var __x323 = c.T3;
                            c.T3 = c.T3 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(11, 11, 16, c.T3, __x323);
                            }
                            var __x324 = c.T5;
                            c.T5 = c.T5 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(13, 13, (ushort)16383, c.T5, __x324);
                            }
                            var __x325 = c.T5;
                            var __y174 = c.T4;
                            c.T5 = __x325 | __y174;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(13, 13, 12, c.T5, __x325, __y174);
                            }
                            var __x326 = c.T5;
                            var __y175 = c.T3;
                            c.T5 = __x326 | __y175;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(13, 13, 11, c.T5, __x326, __y175);
                            }
                            // Word 2 stored, which finishes the entry.
                            ps.WriteU32(c.At + 8u, c.T5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(13, c.At + 8u, c.T5);
                            }
                        }
                        // V0 moves to the next source entry and is compared with the frame end.
                        // At, the destination cursor, advances inside the loop only when another
                        // entry follows, and once more after the loop.
                        var __x327 = c.V0;
                        c.V0 = c.V0 + 12u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)12, c.V0, __x327);
                        }
                        if (c.V0 == c.A0)
                        {
                            break;
                        }
                        var __x328 = c.At;
                        c.At = c.At + 12u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(1, 1, (short)12, c.At, __x328);
                        }
                    }
                    // Leaves the destination cursor past the last entry written. The continue then
                    // returns to the outer loop for the next object, skipping the blend code
                    // below.
                    var __x329 = c.At;
                    c.At = c.At + 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(1, 1, (short)12, c.At, __x329);
                    }
                    continue;
                }
                // Blend path: second frame start = frame data + frame size * second frame index.
                // The product is read from LO before the next multiply replaces it.
                long __mult6 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)__mult6;
                c.HI = (uint)(__mult6 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 10, c.HI, c.LO, c.V0, c.T2, true);
                }
                var __x330 = c.At;
                // Destination offset = start index * 12, as in the copy path.
                c.V1 = c.At << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 1, 2, c.V1, __x330);
                }
                var __x331 = c.At;
                c.At = c.At << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 3, c.At, __x331);
                }
                var __x332 = c.At;
                var __y176 = c.V1;
                c.At = __x332 + __y176;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 1, 3, c.At, __x332, __y176);
                }
                c.T2 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(10, c.T2, c.LO);
                }
                // The destination base is read through the pointer loaded before the branch.
                c.A2 = ps.ReadU32(c.A2 + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.A2 + 16u, c.A2);
                }
                var __x333 = c.A1;
                var __y177 = c.T2;
                // V1 = second frame start, the second read cursor.
                c.V1 = __x333 + __y177;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 5, 10, c.V1, __x333, __y177);
                }
                // The first frame's start and end are computed as in the copy path, from its own
                // index.
                long __mult7 = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)__mult7;
                c.HI = (uint)(__mult7 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 11, c.HI, c.LO, c.V0, c.T3, true);
                }
                var __x334 = c.At;
                var __y178 = c.A2;
                // At = destination base + start index * 12.
                c.At = __x334 + __y178;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 1, 6, c.At, __x334, __y178);
                }
                c.T3 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(11, c.T3, c.LO);
                }
                var __x335 = c.A1;
                var __y179 = c.T3;
                c.A0 = __x335 + __y179;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 5, 11, c.A0, __x335, __y179);
                }
                var __x336 = c.A0;
                var __y180 = c.V0;
                c.A0 = __x336 + __y180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 2, c.A0, __x336, __y180);
                }
                var __x337 = c.A1;
                var __y181 = c.T3;
                c.V0 = __x337 + __y181;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 5, 11, c.V0, __x337, __y181);
                }
                var __x338 = c.T4;
                // Weights in 4.12 fixed point: the second frame gets weight * 16 and the first
                // frame 4096 minus that, so the two always sum to 4096. A weight of 64 gives 1024
                // and 3072, a quarter of the way from the first frame toward the second; a weight
                // of 255 gives 4080 and 16.
                c.A1 = c.T4 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 12, 4, c.A1, __x338);
                }
                c.A2 = 4096u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                var __x339 = c.A2;
                var __y182 = c.A1;
                c.A2 = __x339 - __y182;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(6, 6, 5, c.A2, __x339, __y182);
                }
                // Each pass blends one 12-byte entry from each frame. For each of the three words,
                // the first frame's three unpacked values are weighted by A2 and the second
                // frame's by A1 on the GTE, and the sums are shifted down by 12. The results are
                // then repacked in smallest-first order, judged by word 2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A3 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.V0, c.A3);
                    }
                    c.T2 = ps.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.V1, c.T2);
                    }
                    var __x340 = c.A3;
                    // Unpack first-frame word 0 into base (A3), middle (T0) and top (T1) values,
                    // the same field layout as the copy path.
                    c.T1 = unchecked((uint)((int)c.A3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(9, 7, 23, c.T1, __x340);
                    }
                    var __x341 = c.A3;
                    c.T0 = c.A3 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(8, 7, 9, c.T0, __x341);
                    }
                    var __x342 = c.T0;
                    c.T0 = unchecked((uint)((int)c.T0 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(8, 8, 23, c.T0, __x342);
                    }
                    var __x343 = c.A3;
                    c.A3 = c.A3 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(7, 7, (ushort)16383, c.A3, __x343);
                    }
                    var __x344 = c.T0;
                    var __y183 = c.A3;
                    c.T0 = __x344 + __y183;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(8, 8, 7, c.T0, __x344, __y183);
                    }
                    var __x345 = c.T1;
                    var __y184 = c.A3;
                    c.T1 = __x345 + __y184;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(9, 9, 7, c.T1, __x345, __y184);
                    }
                    // GTE data registers 8 to 11 are IR0 to IR3. IR0 takes the first frame's
                    // weight and IR1 to IR3 the three values. GPF then sets MAC1 to MAC3 to IR0
                    // times each of them.
                    Gte.Write(8, c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 6, c.A2);
                    }
                    Gte.Write(9, c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 7, c.A3);
                    }
                    Gte.Write(10, c.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 8, c.T0);
                    }
                    Gte.Write(11, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 9, c.T1);
                    }
                    var __x346 = c.T2;
                    c.T4 = unchecked((uint)((int)c.T2 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(12, 10, 23, c.T4, __x346);
                    }
                    var __x347 = c.T2;
                    c.T3 = c.T2 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(11, 10, 9, c.T3, __x347);
                    }
                    // GPF is issued partway through unpacking the second frame's word. It uses
                    // only the IR registers already written, so this interleaving does not change
                    // the result.
                    Gte.Gpf(0, false);
                    var __x348 = c.T3;
                    c.T3 = unchecked((uint)((int)c.T3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(11, 11, 23, c.T3, __x348);
                    }
                    var __x349 = c.T2;
                    c.T2 = c.T2 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(10, 10, (ushort)16383, c.T2, __x349);
                    }
                    var __x350 = c.T3;
                    var __y185 = c.T2;
                    c.T3 = __x350 + __y185;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(11, 11, 10, c.T3, __x350, __y185);
                    }
                    var __x351 = c.T4;
                    var __y186 = c.T2;
                    c.T4 = __x351 + __y186;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 10, c.T4, __x351, __y186);
                    }
                    // IR0 now takes the second frame's weight and IR1 to IR3 that frame's values.
                    // GPL adds IR0 times each of them onto MAC1 to MAC3, giving (4096 - w*16) * a
                    // + w*16 * b for each value.
                    Gte.Write(8, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 5, c.A1);
                    }
                    Gte.Write(9, c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 10, c.T2);
                    }
                    Gte.Write(10, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 11, c.T3);
                    }
                    Gte.Write(11, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 12, c.T4);
                    }
                    // T0 = 0x1F800000, the scratchpad area. The blended values of words 0 and 1
                    // are kept there until word 2 decides the order they are packed in.
                    c.T0 = 0x1F800000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(8, c.T0);
                    }
                    Gte.Gpl(0, false);
                    // The next first-frame word is loaded before the MAC results are read back.
                    c.A3 = ps.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
                    }
                    // MAC1 to MAC3 are GTE registers 25 to 27. With weights 3072 and 1024 and
                    // values 100 and 200: 3072*100 + 1024*200 = 512000, and 512000 >> 12 = 125.
                    c.T3 = Gte.Read(25);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(11, 25, c.T3);
                    }
                    c.T4 = Gte.Read(26);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(12, 26, c.T4);
                    }
                    c.T5 = Gte.Read(27);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(13, 27, c.T5);
                    }
                    // The second frame's next word is loaded ahead of the shifts, the same pattern
                    // used for the first frame.
                    c.T2 = ps.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
                    }
                    var __x352 = c.T3;
                    // An arithmetic shift keeps negative sums negative for words 0 and 1.
                    c.T3 = unchecked((uint)((int)c.T3 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(11, 11, 12, c.T3, __x352);
                    }
                    var __x353 = c.T4;
                    c.T4 = unchecked((uint)((int)c.T4 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(12, 12, 12, c.T4, __x353);
                    }
                    var __x354 = c.T5;
                    c.T5 = unchecked((uint)((int)c.T5 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(13, 13, 12, c.T5, __x354);
                    }
                    // Blended word 0 goes to scratchpad +0, +4 and +8 as base, middle and top.
                    ps.WriteU32(c.T0, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(11, c.T0, c.T3);
                    }
                    ps.WriteU32(c.T0 + 4u, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(12, c.T0 + 4u, c.T4);
                    }
                    ps.WriteU32(c.T0 + 8u, c.T5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(13, c.T0 + 8u, c.T5);
                    }
                    // Word 1 of the first frame is unpacked and weighted the same way as word 0.
                    var __x355 = c.A3;
                    c.T1 = unchecked((uint)((int)c.A3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(9, 7, 23, c.T1, __x355);
                    }
                    var __x356 = c.A3;
                    c.T0 = c.A3 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(8, 7, 9, c.T0, __x356);
                    }
                    var __x357 = c.T0;
                    c.T0 = unchecked((uint)((int)c.T0 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(8, 8, 23, c.T0, __x357);
                    }
                    var __x358 = c.A3;
                    c.A3 = c.A3 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(7, 7, (ushort)16383, c.A3, __x358);
                    }
                    var __x359 = c.T0;
                    var __y187 = c.A3;
                    c.T0 = __x359 + __y187;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(8, 8, 7, c.T0, __x359, __y187);
                    }
                    var __x360 = c.T1;
                    var __y188 = c.A3;
                    c.T1 = __x360 + __y188;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(9, 9, 7, c.T1, __x360, __y188);
                    }
                    // IR0 is reloaded with the first frame's weight, because the previous GPL left
                    // the second frame's weight in it.
                    Gte.Write(8, c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 6, c.A2);
                    }
                    Gte.Write(9, c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 7, c.A3);
                    }
                    Gte.Write(10, c.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 8, c.T0);
                    }
                    Gte.Write(11, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 9, c.T1);
                    }
                    var __x361 = c.T2;
                    c.T4 = unchecked((uint)((int)c.T2 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(12, 10, 23, c.T4, __x361);
                    }
                    var __x362 = c.T2;
                    c.T3 = c.T2 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(11, 10, 9, c.T3, __x362);
                    }
                    Gte.Gpf(0, false);
                    var __x363 = c.T3;
                    c.T3 = unchecked((uint)((int)c.T3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(11, 11, 23, c.T3, __x363);
                    }
                    var __x364 = c.T2;
                    c.T2 = c.T2 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(10, 10, (ushort)16383, c.T2, __x364);
                    }
                    var __x365 = c.T3;
                    var __y189 = c.T2;
                    c.T3 = __x365 + __y189;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(11, 11, 10, c.T3, __x365, __y189);
                    }
                    var __x366 = c.T4;
                    var __y190 = c.T2;
                    c.T4 = __x366 + __y190;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 10, c.T4, __x366, __y190);
                    }
                    // Second frame, word 1, weighted by A1 and accumulated with GPL.
                    Gte.Write(8, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 5, c.A1);
                    }
                    Gte.Write(9, c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 10, c.T2);
                    }
                    Gte.Write(10, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 11, c.T3);
                    }
                    Gte.Write(11, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 12, c.T4);
                    }
                    c.T0 = 0x1F800000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(8, c.T0);
                    }
                    Gte.Gpl(0, false);
                    // The first frame's word 2 is loaded ahead of use.
                    c.A3 = ps.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.V0 + 8u, c.A3);
                    }
                    c.T3 = Gte.Read(25);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(11, 25, c.T3);
                    }
                    c.T4 = Gte.Read(26);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(12, 26, c.T4);
                    }
                    c.T5 = Gte.Read(27);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(13, 27, c.T5);
                    }
                    c.T2 = ps.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                    }
                    var __x367 = c.T3;
                    c.T3 = unchecked((uint)((int)c.T3 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(11, 11, 12, c.T3, __x367);
                    }
                    var __x368 = c.T4;
                    c.T4 = unchecked((uint)((int)c.T4 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(12, 12, 12, c.T4, __x368);
                    }
                    var __x369 = c.T5;
                    c.T5 = unchecked((uint)((int)c.T5 >> 12));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(13, 13, 12, c.T5, __x369);
                    }
                    // Blended word 1 goes to scratchpad +12, +16 and +20.
                    ps.WriteU32(c.T0 + 12u, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(11, c.T0 + 12u, c.T3);
                    }
                    ps.WriteU32(c.T0 + 16u, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(12, c.T0 + 16u, c.T4);
                    }
                    ps.WriteU32(c.T0 + 20u, c.T5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(13, c.T0 + 20u, c.T5);
                    }
                    // Word 2 of both frames is blended the same way; these values decide the
                    // order.
                    var __x370 = c.A3;
                    c.T1 = unchecked((uint)((int)c.A3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(9, 7, 23, c.T1, __x370);
                    }
                    var __x371 = c.A3;
                    c.T0 = c.A3 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(8, 7, 9, c.T0, __x371);
                    }
                    var __x372 = c.T0;
                    c.T0 = unchecked((uint)((int)c.T0 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(8, 8, 23, c.T0, __x372);
                    }
                    var __x373 = c.A3;
                    c.A3 = c.A3 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(7, 7, (ushort)16383, c.A3, __x373);
                    }
                    var __x374 = c.T0;
                    var __y191 = c.A3;
                    c.T0 = __x374 + __y191;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(8, 8, 7, c.T0, __x374, __y191);
                    }
                    var __x375 = c.T1;
                    var __y192 = c.A3;
                    c.T1 = __x375 + __y192;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(9, 9, 7, c.T1, __x375, __y192);
                    }
                    Gte.Write(8, c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 6, c.A2);
                    }
                    Gte.Write(9, c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 7, c.A3);
                    }
                    Gte.Write(10, c.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 8, c.T0);
                    }
                    Gte.Write(11, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 9, c.T1);
                    }
                    var __x376 = c.T2;
                    c.T4 = unchecked((uint)((int)c.T2 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(12, 10, 23, c.T4, __x376);
                    }
                    var __x377 = c.T2;
                    c.T3 = c.T2 << 9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(11, 10, 9, c.T3, __x377);
                    }
                    Gte.Gpf(0, false);
                    var __x378 = c.T3;
                    c.T3 = unchecked((uint)((int)c.T3 >> 23));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(11, 11, 23, c.T3, __x378);
                    }
                    var __x379 = c.T2;
                    c.T2 = c.T2 & 16383u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(10, 10, (ushort)16383, c.T2, __x379);
                    }
                    var __x380 = c.T3;
                    var __y193 = c.T2;
                    c.T3 = __x380 + __y193;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(11, 11, 10, c.T3, __x380, __y193);
                    }
                    var __x381 = c.T4;
                    var __y194 = c.T2;
                    c.T4 = __x381 + __y194;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 10, c.T4, __x381, __y194);
                    }
                    // Second frame, word 2, accumulated with GPL onto the first frame's products.
                    Gte.Write(8, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(8, 5, c.A1);
                    }
                    Gte.Write(9, c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(9, 10, c.T2);
                    }
                    Gte.Write(10, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(10, 11, c.T3);
                    }
                    Gte.Write(11, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mtc2(11, 12, c.T4);
                    }
                    c.T0 = 0x1F800000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(8, c.T0);
                    }
                    Gte.Gpl(0, false);
                    // Word 2's blended values stay in T3, T4 and T5 for the order tests.
                    c.T3 = Gte.Read(25);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(11, 25, c.T3);
                    }
                    c.T4 = Gte.Read(26);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(12, 26, c.T4);
                    }
                    c.T5 = Gte.Read(27);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mfc2(13, 27, c.T5);
                    }
                    var __x382 = c.T3;
                    // Unlike words 0 and 1, word 2 is shifted logically, so a negative sum comes
                    // out as a large positive value here.
                    c.T3 = c.T3 >> 12;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(11, 11, 12, c.T3, __x382);
                    }
                    var __x383 = c.T4;
                    c.T4 = c.T4 >> 12;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(12, 12, 12, c.T4, __x383);
                    }
                    var __x384 = c.T5;
                    c.T5 = c.T5 >> 12;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(13, 13, 12, c.T5, __x384);
                    }
                    // Finds the smallest of the three word-2 values. T4 - T3 and T5 - T3 test
                    // whether the first value is smallest; otherwise T5 - T4 picks between the
                    // second and third. On a tie the earlier value wins. A3 is reused for these
                    // differences and then for the scratchpad pointer.
                    var __x385 = c.T4;
                    var __y195 = c.T3;
                    c.A3 = __x385 - __y195;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(7, 12, 11, c.A3, __x385, __y195);
                    }
                    var __done1 = false;
                    if (unchecked((int)c.A3) < 0)
                    {
                        var __x386 = c.T5;
                        var __y196 = c.T3;
                        c.A3 = __x386 - __y196;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(7, 13, 11, c.A3, __x386, __y196);
                        }
                    }
                    else
                    {
                        var __x387 = c.T5;
                        var __y197 = c.T3;
                        c.A3 = __x387 - __y197;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(7, 13, 11, c.A3, __x387, __y197);
                        }
                        if (unchecked((int)c.A3) < 0)
                        {
                            c.A3 = 0x1F800000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(7, c.A3);
                            }
                        }
                        else
                        {
                            // First value smallest: no rotation is needed. Word 2 is packed as
                            // first | ((second - first) & 255) << 16 | (third - first) << 24 and
                            // stored at +8; values 120, 125, 130 give base 120 with offsets 5 and
                            // 10.
                            c.A3 = 0x1F800000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(7, c.A3);
                            }
                            var __x388 = c.T5;
                            var __y198 = c.T3;
                            c.T5 = __x388 - __y198;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 11, c.T5, __x388, __y198);
                            }
                            var __x389 = c.T5;
                            c.T5 = c.T5 << 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 24, c.T5, __x389);
                            }
                            var __x390 = c.T4;
                            var __y199 = c.T3;
                            c.T4 = __x390 - __y199;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 12, 11, c.T4, __x390, __y199);
                            }
                            var __x391 = c.T4;
                            c.T4 = c.T4 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)255, c.T4, __x391);
                            }
                            var __x392 = c.T4;
                            c.T4 = c.T4 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(12, 12, 16, c.T4, __x392);
                            }
                            var __x393 = c.T3;
                            c.T3 = c.T3 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x393);
                            }
                            var __x394 = c.T3;
                            var __y200 = c.T4;
                            c.T3 = __x394 | __y200;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 12, c.T3, __x394, __y200);
                            }
                            var __x395 = c.T3;
                            var __y201 = c.T5;
                            c.T3 = __x395 | __y201;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 13, c.T3, __x395, __y201);
                            }
                            ps.WriteU32(c.At + 8u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.At + 8u, c.T3);
                            }
                            // Word 1 is rebuilt from scratchpad +12 to +20 in the same order, with
                            // its offsets at bits 14 and 23. Word 0 is then rebuilt from +0 to +8,
                            // so the words are written in the order 2, 1, 0.
                            c.T3 = ps.ReadU32(c.A3 + 12u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.A3 + 12u, c.T3);
                            }
                            c.T5 = ps.ReadU32(c.A3 + 20u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.A3 + 20u, c.T5);
                            }
                            c.T4 = ps.ReadU32(c.A3 + 16u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.A3 + 16u, c.T4);
                            }
                            var __x396 = c.T5;
                            var __y202 = c.T3;
                            c.T5 = __x396 - __y202;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 11, c.T5, __x396, __y202);
                            }
                            var __x397 = c.T5;
                            c.T5 = c.T5 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 23, c.T5, __x397);
                            }
                            var __x398 = c.T4;
                            var __y203 = c.T3;
                            c.T4 = __x398 - __y203;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 12, 11, c.T4, __x398, __y203);
                            }
                            var __x399 = c.T4;
                            c.T4 = c.T4 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)511, c.T4, __x399);
                            }
                            var __x400 = c.T4;
                            c.T4 = c.T4 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(12, 12, 14, c.T4, __x400);
                            }
                            var __x401 = c.T3;
                            c.T3 = c.T3 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x401);
                            }
                            var __x402 = c.T3;
                            var __y204 = c.T4;
                            c.T3 = __x402 | __y204;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 12, c.T3, __x402, __y204);
                            }
                            var __x403 = c.T3;
                            var __y205 = c.T5;
                            c.T3 = __x403 | __y205;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 13, c.T3, __x403, __y205);
                            }
                            ps.WriteU32(c.At + 4u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.At + 4u, c.T3);
                            }
                            // Word 0 from scratchpad +0, +4, +8, repacked with the first value as
                            // base.
                            c.T3 = ps.ReadU32(c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.A3, c.T3);
                            }
                            c.T5 = ps.ReadU32(c.A3 + 8u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.A3 + 8u, c.T5);
                            }
                            c.T4 = ps.ReadU32(c.A3 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.A3 + 4u, c.T4);
                            }
                            var __x404 = c.T5;
                            var __y206 = c.T3;
                            c.T5 = __x404 - __y206;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 11, c.T5, __x404, __y206);
                            }
                            var __x405 = c.T5;
                            c.T5 = c.T5 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 23, c.T5, __x405);
                            }
                            var __x406 = c.T4;
                            var __y207 = c.T3;
                            c.T4 = __x406 - __y207;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(12, 12, 11, c.T4, __x406, __y207);
                            }
                            var __x407 = c.T4;
                            c.T4 = c.T4 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)511, c.T4, __x407);
                            }
                            var __x408 = c.T4;
                            c.T4 = c.T4 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(12, 12, 14, c.T4, __x408);
                            }
                            var __x409 = c.T3;
                            c.T3 = c.T3 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(11, 11, (ushort)16383, c.T3, __x409);
                            }
                            var __x410 = c.T3;
                            var __y208 = c.T4;
                            c.T3 = __x410 | __y208;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 12, c.T3, __x410, __y208);
                            }
                            var __x411 = c.T3;
                            var __y209 = c.T5;
                            c.T3 = __x411 | __y209;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(11, 11, 13, c.T3, __x411, __y209);
                            }
                            ps.WriteU32(c.At, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.At, c.T3);
                            }
                            // __done1 skips the two remaining cases.
                            __done1 = true;
                        }
                    }
                    if (!__done1)
                    {
                        var __x412 = c.T5;
                        var __y210 = c.T4;
                        c.A3 = __x412 - __y210;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(7, 13, 12, c.A3, __x412, __y210);
                        }
                        // The first value is not smallest; T5 - T4 picks between the second and
                        // the third.
                        if (unchecked((int)c.A3) < 0)
                        {
                            c.A3 = 0x1F800000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(7, c.A3);
                            }
                        }
                        else
                        {
                            // Second value smallest: rotated to (second, third, first), as in the
                            // copy path. Values 130, 120, 128 give base 120 with bits 16-23 = 8
                            // and bits 24-31 = 10.
                            c.A3 = 0x1F800000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(7, c.A3);
                            }
                            var __x413 = c.T3;
                            var __y211 = c.T4;
                            c.T3 = __x413 - __y211;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 11, 12, c.T3, __x413, __y211);
                            }
                            var __x414 = c.T3;
                            c.T3 = c.T3 << 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(11, 11, 24, c.T3, __x414);
                            }
                            var __x415 = c.T5;
                            var __y212 = c.T4;
                            c.T5 = __x415 - __y212;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 12, c.T5, __x415, __y212);
                            }
                            var __x416 = c.T5;
                            c.T5 = c.T5 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(13, 13, (ushort)255, c.T5, __x416);
                            }
                            var __x417 = c.T5;
                            c.T5 = c.T5 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 16, c.T5, __x417);
                            }
                            var __x418 = c.T4;
                            c.T4 = c.T4 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)16383, c.T4, __x418);
                            }
                            var __x419 = c.T4;
                            var __y213 = c.T5;
                            c.T4 = __x419 | __y213;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 13, c.T4, __x419, __y213);
                            }
                            var __x420 = c.T4;
                            var __y214 = c.T3;
                            c.T4 = __x420 | __y214;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 11, c.T4, __x420, __y214);
                            }
                            ps.WriteU32(c.At + 8u, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.At + 8u, c.T4);
                            }
                            // Word 1 from the scratchpad, rotated the same way, with its offsets
                            // at bits 14 and 23.
                            c.T3 = ps.ReadU32(c.A3 + 12u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.A3 + 12u, c.T3);
                            }
                            c.T4 = ps.ReadU32(c.A3 + 16u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.A3 + 16u, c.T4);
                            }
                            c.T5 = ps.ReadU32(c.A3 + 20u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.A3 + 20u, c.T5);
                            }
                            var __x421 = c.T3;
                            var __y215 = c.T4;
                            c.T3 = __x421 - __y215;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 11, 12, c.T3, __x421, __y215);
                            }
                            var __x422 = c.T3;
                            c.T3 = c.T3 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(11, 11, 23, c.T3, __x422);
                            }
                            var __x423 = c.T5;
                            var __y216 = c.T4;
                            c.T5 = __x423 - __y216;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 12, c.T5, __x423, __y216);
                            }
                            var __x424 = c.T5;
                            c.T5 = c.T5 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(13, 13, (ushort)511, c.T5, __x424);
                            }
                            var __x425 = c.T5;
                            c.T5 = c.T5 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 14, c.T5, __x425);
                            }
                            var __x426 = c.T4;
                            c.T4 = c.T4 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)16383, c.T4, __x426);
                            }
                            var __x427 = c.T4;
                            var __y217 = c.T5;
                            c.T4 = __x427 | __y217;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 13, c.T4, __x427, __y217);
                            }
                            var __x428 = c.T4;
                            var __y218 = c.T3;
                            c.T4 = __x428 | __y218;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 11, c.T4, __x428, __y218);
                            }
                            ps.WriteU32(c.At + 4u, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.At + 4u, c.T4);
                            }
                            // Word 0 from the scratchpad in the same rotated order.
                            c.T3 = ps.ReadU32(c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.A3, c.T3);
                            }
                            c.T4 = ps.ReadU32(c.A3 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.A3 + 4u, c.T4);
                            }
                            c.T5 = ps.ReadU32(c.A3 + 8u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.A3 + 8u, c.T5);
                            }
                            var __x429 = c.T3;
                            var __y219 = c.T4;
                            c.T3 = __x429 - __y219;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(11, 11, 12, c.T3, __x429, __y219);
                            }
                            var __x430 = c.T3;
                            c.T3 = c.T3 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(11, 11, 23, c.T3, __x430);
                            }
                            var __x431 = c.T5;
                            var __y220 = c.T4;
                            c.T5 = __x431 - __y220;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(13, 13, 12, c.T5, __x431, __y220);
                            }
                            var __x432 = c.T5;
                            c.T5 = c.T5 & 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(13, 13, (ushort)511, c.T5, __x432);
                            }
                            var __x433 = c.T5;
                            c.T5 = c.T5 << 14;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(13, 13, 14, c.T5, __x433);
                            }
                            var __x434 = c.T4;
                            c.T4 = c.T4 & 16383u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(12, 12, (ushort)16383, c.T4, __x434);
                            }
                            var __x435 = c.T4;
                            var __y221 = c.T5;
                            c.T4 = __x435 | __y221;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 13, c.T4, __x435, __y221);
                            }
                            var __x436 = c.T4;
                            var __y222 = c.T3;
                            c.T4 = __x436 | __y222;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(12, 12, 11, c.T4, __x436, __y222);
                            }
                            ps.WriteU32(c.At, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.At, c.T4);
                            }
                            __done1 = true;
                        }
                    }
                    if (!__done1)
                    {
                        // Third value smallest: rotated to (third, first, second). Values 120,
                        // 125, 110 give base 110 with offsets 10 at bit 16 and 15 at bit 24.
                        var __x437 = c.T4;
                        var __y223 = c.T5;
                        c.T4 = __x437 - __y223;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(12, 12, 13, c.T4, __x437, __y223);
                        }
                        var __x438 = c.T4;
                        c.T4 = c.T4 << 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(12, 12, 24, c.T4, __x438);
                        }
                        var __x439 = c.T3;
                        var __y224 = c.T5;
                        c.T3 = __x439 - __y224;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(11, 11, 13, c.T3, __x439, __y224);
                        }
                        var __x440 = c.T3;
                        c.T3 = c.T3 & 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(11, 11, (ushort)255, c.T3, __x440);
                        }
                        var __x441 = c.T3;
                        c.T3 = c.T3 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, 16, c.T3, __x441);
                        }
                        var __x442 = c.T5;
                        c.T5 = c.T5 & 16383u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(13, 13, (ushort)16383, c.T5, __x442);
                        }
                        var __x443 = c.T5;
                        var __y225 = c.T3;
                        c.T5 = __x443 | __y225;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 11, c.T5, __x443, __y225);
                        }
                        var __x444 = c.T5;
                        var __y226 = c.T4;
                        c.T5 = __x444 | __y226;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 12, c.T5, __x444, __y226);
                        }
                        ps.WriteU32(c.At + 8u, c.T5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(13, c.At + 8u, c.T5);
                        }
                        // Word 1 from the scratchpad in the third-first order.
                        c.T4 = ps.ReadU32(c.A3 + 16u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(12, c.A3 + 16u, c.T4);
                        }
                        c.T5 = ps.ReadU32(c.A3 + 20u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(13, c.A3 + 20u, c.T5);
                        }
                        c.T3 = ps.ReadU32(c.A3 + 12u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.A3 + 12u, c.T3);
                        }
                        var __x445 = c.T4;
                        var __y227 = c.T5;
                        c.T4 = __x445 - __y227;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(12, 12, 13, c.T4, __x445, __y227);
                        }
                        var __x446 = c.T4;
                        c.T4 = c.T4 << 23;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(12, 12, 23, c.T4, __x446);
                        }
                        var __x447 = c.T3;
                        var __y228 = c.T5;
                        c.T3 = __x447 - __y228;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(11, 11, 13, c.T3, __x447, __y228);
                        }
                        var __x448 = c.T3;
                        c.T3 = c.T3 & 511u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(11, 11, (ushort)511, c.T3, __x448);
                        }
                        var __x449 = c.T3;
                        c.T3 = c.T3 << 14;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, 14, c.T3, __x449);
                        }
                        var __x450 = c.T5;
                        c.T5 = c.T5 & 16383u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(13, 13, (ushort)16383, c.T5, __x450);
                        }
                        var __x451 = c.T5;
                        var __y229 = c.T3;
                        c.T5 = __x451 | __y229;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 11, c.T5, __x451, __y229);
                        }
                        var __x452 = c.T5;
                        var __y230 = c.T4;
                        c.T5 = __x452 | __y230;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 12, c.T5, __x452, __y230);
                        }
                        ps.WriteU32(c.At + 4u, c.T5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(13, c.At + 4u, c.T5);
                        }
                        // Word 0 from the scratchpad in the third-first order, which finishes the
                        // entry.
                        c.T4 = ps.ReadU32(c.A3 + 4u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(12, c.A3 + 4u, c.T4);
                        }
                        c.T5 = ps.ReadU32(c.A3 + 8u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(13, c.A3 + 8u, c.T5);
                        }
                        c.T3 = ps.ReadU32(c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.A3, c.T3);
                        }
                        var __x453 = c.T4;
                        var __y231 = c.T5;
                        c.T4 = __x453 - __y231;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(12, 12, 13, c.T4, __x453, __y231);
                        }
                        var __x454 = c.T4;
                        c.T4 = c.T4 << 23;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(12, 12, 23, c.T4, __x454);
                        }
                        var __x455 = c.T3;
                        var __y232 = c.T5;
                        c.T3 = __x455 - __y232;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(11, 11, 13, c.T3, __x455, __y232);
                        }
                        var __x456 = c.T3;
                        c.T3 = c.T3 & 511u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(11, 11, (ushort)511, c.T3, __x456);
                        }
                        var __x457 = c.T3;
                        c.T3 = c.T3 << 14;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, 14, c.T3, __x457);
                        }
                        var __x458 = c.T5;
                        c.T5 = c.T5 & 16383u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(13, 13, (ushort)16383, c.T5, __x458);
                        }
                        var __x459 = c.T5;
                        var __y233 = c.T3;
                        c.T5 = __x459 | __y233;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 11, c.T5, __x459, __y233);
                        }
                        var __x460 = c.T5;
                        var __y234 = c.T4;
                        c.T5 = __x460 | __y234;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(13, 13, 12, c.T5, __x460, __y234);
                        }
                        ps.WriteU32(c.At, c.T5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(13, c.At, c.T5);
                        }
                    }
                    // Both frame cursors advance one entry together. The first frame's cursor
                    // decides when the loop ends, and the destination cursor advances only when
                    // another entry follows.
                    var __x461 = c.V0;
                    c.V0 = c.V0 + 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)12, c.V0, __x461);
                    }
                    var __x462 = c.V1;
                    c.V1 = c.V1 + 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)12, c.V1, __x462);
                    }
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    var __x463 = c.At;
                    c.At = c.At + 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(1, 1, (short)12, c.At, __x463);
                    }
                }
                // The final destination step; the outer loop then takes the next object pointer.
                var __x464 = c.At;
                c.At = c.At + 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 1, (short)12, c.At, __x464);
                }
            }
        }
    }
}
