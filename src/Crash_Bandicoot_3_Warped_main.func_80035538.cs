/*
 * Decodes a packed operand word in A1 into a memory address and leaves it in V0, by testing bits
 * 11 down to 7 in turn. Depending on those bits, the address is found in the record at A0, reached
 * through two pointer loads from it, taken from a pair of global slots reached through GP, or read
 * from a word at A0+188 that moves by four bytes on each use. Two cases store a sign-extended
 * immediate from A1 into a global slot and return that slot's address. The index-31 case also
 * updates the word at A0+188. Both top-level branches lower SP by 16 and the shared exit raises it
 * again, and when Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs are A0 (record base), A1 (operand bits), GP (global area holding the slot pair)
        /// and, for one case, A2 as a direction flag. Outputs are V0, plus A1 narrowed to its low
        /// nine bits on the path where bits 10 and 9 are both set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035538(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, and any other IMemory throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            uint t0;
            uint t2;
            uint old_SP;
            uint t3_old;
            uint a2;
            uint t5_old;
            uint t1;
            uint t4;
            uint t6;
            uint t7;
            uint t8;
            t0 = c.A1;
            c.V0 = c.A1 & 2048;
            // Each Pgxp call repeats the step just done, with its register numbers (2 V0, 3 V1, 4
            // A0, 5 A1, 29 SP) and source values, so precision tracking stays in step; it does not
            // change c or memory.
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 2048, c.V0, t0); }
            // Bit 11 separates the double-load array lookup (clear, handled in the last else) from
            // the encoded forms below.
            if (c.V0 != 0)
            {
                old_SP = c.SP;
                // Nothing is stored in this 16-byte frame; it is released at the shared exit.
                c.SP = c.SP - 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-16, c.SP, old_SP);}
                t0 = c.A1;
                c.V0 = c.A1 & 1024;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 1024, c.V0, t0); }
                // With bit 10 clear, bits 9 and 8 choose the width of an immediate, or pick an
                // offset from the pointer at A0+196.
                if (c.V0 == 0)
                {
                    t0 = c.A1;
                    c.V0 = c.A1 & 512;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 512, c.V0, t0); }
                    if (c.V0 == 0)
                    {
                        t0 = c.A1;
                        c.V0 = c.A1 & 256;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 256, c.V0, t0); }
                        // GP+432 holds a selector and GP+428 a pointer to two consecutive words,
                        // so consecutive calls through either immediate form write different
                        // words.
                        c.V1 = mem.ReadU32(c.GP + 432);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 432, c.V1); }
                        c.A0 = mem.ReadU32(c.GP + 428);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 428, c.A0); }
                        t1 = c.V1;
                        // The selector flips, so 0 becomes 1 and any nonzero value becomes 0,
                        // which makes the slot offset below 4 or 0.
                        c.V1 = (uint)((c.V1 < 1 ? 1 : 0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, t1); }
                        t4 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t4); }
                        t6 = c.V0;
                        t7 = c.A0;
                        // The slot address is base + selector*4, so a base of 0x1000 and a new
                        // selector of 1 give 0x1004, which is also the returned address.
                        c.V0 = t6 + t7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, t6, t7); }
                        mem.WriteU32(c.GP + 432, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 432, c.V1); }
                        t0 = c.A1;
                        // Shifting left 23 and then arithmetic right 15 sign-extends the low nine
                        // bits of A1 and multiplies them by 256: low bits 0x1FF give -256
                        // (0xFFFFFF00), and 0x001 gives 256.
                        c.V1 = c.A1 << 23;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 23, c.V1, t0); }
                        t8 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 15);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 15, c.V1, t8); }
                        // The immediate is stored in the chosen slot, and V0 still holds that
                        // slot's address as the result.
                        mem.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                    }
                    else
                    {
                        t0 = c.A1;
                        c.V0 = c.A1 & 256;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 256, c.V0, t0); }
                        // Bit 9 set with bit 8 clear selects the eight-bit immediate form; bit 8
                        // set leads to the forms that use A0+196 or compare whole values.
                        if (c.V0 == 0)
                        {
                            t0 = c.A1;
                            c.V0 = c.A1 & 128;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 128, c.V0, t0); }
                            c.V1 = mem.ReadU32(c.GP + 432);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 432, c.V1); }
                            c.A0 = mem.ReadU32(c.GP + 428);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 428, c.A0); }
                            t1 = c.V1;
                            c.V1 = (uint)((c.V1 < 1 ? 1 : 0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, t1); }
                            t4 = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t4); }
                            t6 = c.V0;
                            t7 = c.A0;
                            c.V0 = t6 + t7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, t6, t7); }
                            mem.WriteU32(c.GP + 432, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 432, c.V1); }
                            t0 = c.A1;
                            // Shifting left 24 and then arithmetic right 20 sign-extends the low
                            // eight bits and scales them by 16: a low byte of 0x80 gives -2048,
                            // and 0x7F gives 2032.
                            c.V1 = c.A1 << 24;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 24, c.V1, t0); }
                            t8 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 20);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 20, c.V1, t8); }
                            mem.WriteU32(c.V0, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                        }
                        else
                        {
                            t0 = c.A1;
                            c.V0 = c.A1 & 128;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 128, c.V0, t0); }
                            // Bit 7 clear selects a signed word offset from the pointer stored at
                            // A0+196.
                            if (c.V0 == 0)
                            {
                                t0 = c.A1;
                                // (A1<<25)>>23 sign-extends the low seven bits and multiplies them
                                // by 4, so low bits 0x7F give -4 (the word just before the
                                // pointer) and 0x3F give +252.
                                c.V0 = c.A1 << 25;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 25, c.V0, t0); }
                                c.V1 = mem.ReadU32(c.A0 + 196);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 196, c.V1); }
                                t1 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 23);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 23, c.V0, t1); }
                                t4 = c.V1;
                                t6 = c.V0;
                                c.V0 = t4 + t6;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, t4, t6); }
                            }
                            else
                            {
                                t0 = c.A1;
                                c.V0 = c.A1 << 25;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 25, c.V0, t0); }
                                // With bit 7 set, only a comparison of the whole value decides: A1
                                // equal to 3040 yields 0 and A1 equal to 3056 yields 1, while any
                                // other A1 leaves 3056 in V0.
                                c.V0 = 3040;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.A1 != c.V0)
                                {
                                    c.V0 = 3056;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    if (c.A1 == c.V0)
                                    {
                                        c.V0 = 1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    }
                                }
                                else
                                {
                                    c.V0 = 3056;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                                }
                            }
                        }
                    }
                }
                else
                {
                    t0 = c.A1;
                    c.V0 = c.A1 & 512;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 512, c.V0, t0); }
                    // With bits 11 and 10 set, bit 9 chooses between an indirect table entry
                    // (clear) and either a direct record word or the moving pointer (set).
                    if (c.V0 == 0)
                    {
                        t0 = c.A1;
                        c.V1 = c.A1 & 511;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 511, c.V1, t0); }
                        t0 = c.A1;
                        // (A1>>4)&28 takes bits 6 to 8 of A1 already multiplied by 4, which picks
                        // one of eight pointer words from A0+64 through A0+92.
                        c.V0 = c.A1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 4, c.V0, t0); }
                        t2 = c.V0;
                        c.V0 = c.V0 & 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 28, c.V0, t2); }
                        t4 = c.A0;
                        t3_old = c.V0;
                        c.V0 = t4 + t3_old;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, t4, t3_old); }
                        c.V1 = mem.ReadU32(c.V0 + 64);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 64, c.V1); }
                        // A null table entry makes the result 0 instead of an offset from it.
                        if (c.V1 == 0)
                        {
                            t0 = c.A1;
                            c.V0 = c.A1 & 63;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 63, c.V0, t0); }
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        }
                        else
                        {
                            // A live entry is offset by the low six bits as a word index past 64
                            // bytes. For A1 = 0xC85, bits 6 to 8 give slot 2 (A0+72) and the low
                            // bits 5 give 5*4+64 = 84, so the result is that pointer plus 84.
                            t0 = c.A1;
                            c.V0 = c.A1 & 63;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 63, c.V0, t0); }
                            t2 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t2); }
                            t3_old = c.V0;
                            c.V0 = c.V0 + 64;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, t3_old); }
                            a2 = c.V1;
                            t5_old = c.V0;
                            c.V0 = a2 + t5_old;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, a2, t5_old); }
                        }
                    }
                    else
                    {
                        t0 = c.A1;
                        c.V1 = c.A1 & 511;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 511, c.V1, t0); }
                        c.V0 = 31;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Index 31 selects the moving pointer at A0+188, and any other nine-bit
                        // index names a word in the record itself.
                        if (c.V1 != c.V0)
                        {
                            // From here on A1 holds only the index, and the result is A0 + index*4
                            // + 64, so index 3 gives A0+76.
                            c.A1 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                            t0 = c.A1;
                            c.V0 = c.A1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, t0); }
                            t2 = c.V0;
                            c.V0 = c.V0 + 64;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, t2); }
                            t4 = c.A0;
                            t3_old = c.V0;
                            c.V1 = t4 + t3_old;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 2, c.V1, t4, t3_old); }
                        }
                        else
                        {
                            c.A1 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                            // When A2 is zero, the word at A0+188 is lowered by 4 first and the
                            // new value is returned (pre-decrement), so 0x2000 becomes 0x1FFC and
                            // 0x1FFC is returned.
                            if (c.A2 == 0)
                            {
                                c.V0 = mem.ReadU32(c.A0 + 188);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 188, c.V0); }
                                t2 = c.V0;
                                c.V0 = c.V0 - 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-4, c.V0, t2); }
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                                mem.WriteU32(c.A0 + 188, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 188, c.V1); }
                            }
                            else
                            {
                                // When A2 is nonzero, the current value is returned and value+4 is
                                // stored (post-increment), so a returned 0x1FFC leaves 0x2000
                                // behind, undoing the other branch.
                                c.V0 = mem.ReadU32(c.A0 + 188);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 188, c.V0); }
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                                t2 = c.V0;
                                c.V0 = c.V0 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, t2); }
                                mem.WriteU32(c.A0 + 188, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 188, c.V0); }
                            }
                        }
                        // The direct index and both index-31 cases leave the address in V1, and it
                        // is copied here to become the result.
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                    }
                }
            }
            else
            {
                old_SP = c.SP;
                c.SP = c.SP - 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-16, c.SP, old_SP);}
                t0 = c.A1;
                c.V0 = c.A1 & 1024;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 1024, c.V0, t0); }
                // Here the low ten bits index a word array reached through two loads: the pointer
                // at A0+16 (bit 10 clear) or A0+20 (bit 10 set), then the word at offset 24 inside
                // the record it points to.
                if (c.V0 == 0)
                {
                    t0 = c.A1;
                    c.V1 = c.A1 & 1023;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, t0); }
                    c.V0 = mem.ReadU32(c.A0 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16, c.V0); }
                    c.V0 = mem.ReadU32(c.V0 + 24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 24, c.V0); }
                    t4 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t4); }
                    t6 = c.V0;
                    t7 = c.V1;
                    // The index becomes a byte offset, so low bits 5 give array+20 and the largest
                    // field, 1023, reaches array+4092.
                    c.V0 = t6 + t7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t6, t7); }
                }
                else
                {
                    t0 = c.A1;
                    c.V1 = c.A1 & 1023;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, t0); }
                    // Same double load as the bit-10-clear case, but it starts from the pointer at
                    // A0+20.
                    c.V0 = mem.ReadU32(c.A0 + 20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 20, c.V0); }
                    c.V0 = mem.ReadU32(c.V0 + 24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 24, c.V0); }
                    t4 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t4); }
                    t6 = c.V0;
                    t7 = c.V1;
                    c.V0 = t6 + t7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t6, t7); }
                }
            }
            // Every branch passes through this shared exit, which undoes the 16-byte adjustment so
            // SP leaves with the value it had on entry.
            old_SP = c.SP;
            c.SP = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)16, c.SP, old_SP); }
            return;
        }
    }
}
