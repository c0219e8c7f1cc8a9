/*
 * Runs a table scan over emulated MIPS state. It takes its arguments from CpuContext registers
 * A0–A3 and a halfword from the caller's stack. For each 54-byte global entry whose three halfword
 * keys match the arguments, it computes two 16-bit levels, writes them to a 16-byte-stride output
 * array, sets two flag bits in a per-index byte and counts the match. The count is returned in V0.
 * S0–S6 and RA are spilled to a 48-byte frame on entry and reloaded on exit. Register and memory
 * steps are mirrored to PgxpCpu when Pgxp.CpuTracking is set, _SsVmVSetUp is called once before
 * the scan, and interrupts are polled on each loop pass.
 */
using System;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs and outputs all travel through c and memory. The low halves of A0, A1, A2 and A3,
        /// plus a halfword from the caller's stack, are the arguments. V0 carries the match count
        /// back. S0–S6, RA and SP hold their entry values again when the method returns. Nothing
        /// comes back through the C# signature, so a caller reads c.V0 after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A3D4 (CpuContext c, IMemory m)
        {
            // Casting to PSMemory throws InvalidCastException when m is some other IMemory
            // implementation. The typed alias serves every read and write here, while the untyped
            // m is what gets passed on to _SsVmVSetUp and Interrupts.Poll.
            var memory = (RecompOne.Runtime.Memory.PSMemory)m;
            // The entry stack pointer is captured before the decrement so the tracker can be given
            // both the old and the new SP value; nothing else reads it.
            uint __pm_sp = c.SP;
            // Opens a 48-byte frame. Slots SP+16 through SP+44 receive S0, S1, S2, S3, S4, S5, S6
            // and RA in that order of offsets. The caller's own SP+16 is addressed as SP+64 from
            // here on.
            c.SP = c.SP - 48;
            // Every tracker call in this method has one shape. It runs only when Pgxp.CpuTracking
            // is true, names MIPS registers by number (1 beside At, 2 and 3 beside V0 and V1, 4–7
            // beside A0–A3, 8–15 beside T0–T7, 16–22 beside S0–S6, 24 beside T8, 29 beside SP, 31
            // beside RA) and passes the values the preceding line produced. With tracking off,
            // only the register and memory effects happen.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, __pm_sp);
            }
            // S3's caller value is spilled before S3 is reused, and the epilogue reloads the same
            // SP+28 slot. Doing the copy from A3 first would lose the caller's value for good.
            memory.WriteU32 (c.SP + 28, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28, c.S3);
            }
            // S3 keeps the fourth argument. Only its low 16 bits are used later: as a level
            // multiplied into each matched entry, and as the value compared against a per-record
            // halfword. A zero low half is replaced by 1 before the scan starts.
            c.S3 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 7, c.S3);
            }
            // S4's caller value goes to SP+32 before S4 is turned into the match counter.
            memory.WriteU32 (c.SP + 32, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 32, c.S4);
            }
            // S4 starts at zero and counts fully matched entries. It is incremented once per match
            // inside the loop and copied to V0 as the result.
            c.S4 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 0, c.S4);
            }
            // S5 is spilled to SP+36 so it can carry the first argument across the call and the
            // scan.
            memory.WriteU32 (c.SP + 36, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 36, c.S5);
            }
            // All of A0 is copied into S5 because A0 is about to be split destructively into its
            // two low bytes. S5's low half later serves as the first key, compared with field +8
            // of each table entry, and is stored to a global right after the call.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 4, c.S5);
            }
            // S6 is spilled to SP+40 so it can carry the second argument through the whole scan.
            memory.WriteU32 (c.SP + 40, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 40, c.S6);
            }
            // S6 holds the second argument. Its sign-extended low half is the third key, compared
            // with field +16 of each entry, while A1 itself is reused for the call arguments
            // below.
            c.S6 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(22, 5, c.S6);
            }
            // The low byte of A0, times 4, becomes a byte offset into a table of 32-bit words.
            // Example: A0 = 0x0305 gives V1 = 5 * 4 = 20.
            uint __pm_val = c.A0;
            c.V1 = c.A0 & 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 4, unchecked((ushort)(255)), c.V1, __pm_val);
            }
            uint __pm_val0 = c.V1;
            // Scaling by 4 matches 32-bit slots: low byte 0 reads the first word, low byte 1 the
            // second, and so on up to 255.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, __pm_val0);
            }
            // Isolates the second byte of A0. After the mask the value is at most 0xFF00, so the
            // arithmetic shift right by 8 cannot pull in sign bits and yields 0..255. Example: A0
            // = 0x0305 gives 3.
            uint __pm_val1 = c.A0;
            c.A0 = c.A0 & 65280;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 4, unchecked((ushort)(65280)), c.A0, __pm_val1);
            }
            uint __pm_val2 = c.A0;
            c.A0 = unchecked ((uint)((int)c.A0 >> 8));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 8, c.A0, __pm_val2);
            }
            // Shifts and adds multiply the second byte by 176. x becomes 2x + x = 3x, then 12x,
            // then 12x − x = 11x, then 11x * 16 = 176x. Example: x = 3 gives 528, the start of the
            // fourth 176-byte record.
            uint __pm_val3 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 1, c.V0, __pm_val3);
            }
            uint __pm_val4 = c.V0;
            uint __pm_val5 = c.A0;
            // First step of the ×176 chain: 2x + x = 3x.
            c.V0 = __pm_val4 + __pm_val5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, __pm_val4, __pm_val5);
            }
            uint __pm_val6 = c.V0;
            // 3x shifted left by 2 is 12x.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __pm_val6);
            }
            uint __pm_val7 = c.V0;
            uint __pm_val8 = c.A0;
            // 12x − x = 11x.
            c.V0 = __pm_val7 - __pm_val8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, __pm_val7, __pm_val8);
            }
            uint __pm_val9 = c.V0;
            // 11x shifted left by 4 is 176x, the byte offset of record x in a run of 176-byte
            // records.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, __pm_val9);
            }
            // A1 and A2 are shifted up 16 so that the arithmetic shifts right by 16 below
            // sign-extend their low halves, dropping any upper bits of the arguments. Example: a
            // low half of 0xFFFE becomes −2, and 0x0005 stays 5.
            uint __pm_val10 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 16, c.A1, __pm_val10);
            }
            uint __pm_val11 = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 6, 16, c.A2, __pm_val11);
            }
            // S0 is spilled only now, just before its first overwrite. Its SP+16 slot is the last
            // one reloaded in the epilogue.
            memory.WriteU32 (c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 receives the sign-extended low half of the third argument. It stays live across
            // the call and serves as the second key, compared with field +12 of each entry. Later,
            // its value times 16 indexes a table of 16-byte records.
            uint __pm_val12 = c.A2;
            c.S0 = unchecked ((uint)((int)c.A2 >> 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(16, 6, 16, c.S0, __pm_val12);
            }
            // Call arguments are set up here. A0 gets the sign-extended low half of the second
            // argument.
            uint __pm_val13 = c.A1;
            c.A0 = unchecked ((uint)((int)c.A1 >> 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 5, 16, c.A0, __pm_val13);
            }
            // A1 takes the same sign-extended value that S0 holds. S0 keeps it past the call,
            // while A1 is only an argument.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            // RA has to be saved before the link value is written below. The copy at SP+44 is what
            // the epilogue restores.
            memory.WriteU32 (c.SP + 44, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 44, c.RA);
            }
            // S2 and S1 are spilled just before they are overwritten with the stack argument and
            // the record address.
            memory.WriteU32 (c.SP + 24, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            }
            memory.WriteU32 (c.SP + 20, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            // 32775 shifted left 16 is 0x80070000. Every global this method touches is addressed
            // as that base plus or minus an offset. The base is rebuilt from the constant each
            // time because At, V0 and V1 are reused in between.
            c.At = unchecked ((uint)((int)(32775) << 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            uint __pm_val14 = c.At;
            uint __pm_val15 = c.V1;
            // The low-byte offset is added to the base first. The negative displacement of the
            // table is applied in the load itself.
            c.At = __pm_val14 + __pm_val15;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(1, 1, 3, c.At, __pm_val14, __pm_val15);
            }
            // Loads the word at base − 10256 + 4 * low byte. Together with 176 * second byte added
            // below, it gives S1: a 176-byte record from which offsets 23, 88, 90 and 96 onward
            // are read.
            c.V1 = memory.ReadU32 (c.At - 10256);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.At - 10256, c.V1);
            }
            // SP+64 is the caller's SP+16, where the O32 convention places the fifth argument. The
            // halfword is read as an unsigned 16-bit value into S2. Its low byte becomes the last
            // of three byte scales applied to each matched entry.
            c.S2 = memory.ReadU16 (c.SP + 64);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(18, c.SP + 64, c.S2);
            }
            uint __pm_val16 = c.V1;
            uint __pm_val17 = c.V0;
            // S1 = loaded word + 176 * second byte of A0, kept in a preserved register so it
            // survives the call. Example: loaded word P and A0 = 0x0305 give S1 = P + 528.
            c.S1 = __pm_val16 + __pm_val17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(17, 3, 2, c.S1, __pm_val16, __pm_val17);
            }
            // RA gets the link value that a jump-and-link at this point would store. The caller's
            // RA is already saved at SP+44 and is put back in the epilogue.
            c.RA = unchecked ((uint)(int)(0x8005A458));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // After this call only S0–S6 are relied on. V0, V1, At and the A and T registers are
            // rebuilt from constants or from S registers before use, as the calling convention
            // requires, since a callee may change them.
            _SsVmVSetUp(c, m);
            c.At = unchecked ((uint)((int)(32775) << 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // The low 16 bits of the first argument are stored at base − 6002, after the call
            // returns.
            memory.WriteU16 (c.At - 6002, (ushort)c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(21, c.At - 6002, c.S5);
            }
            // A zero fifth-argument halfword is replaced by 1. Only a fully zero halfword triggers
            // this: 0x0100 stays as it is, and its low byte 0 later scales a value to zero. Both
            // branches mask S3's low half into V0 for the test that follows.
            if (c.S2 != 0)
            {
                uint __pm_val18 = c.S3;
                c.V0 = c.S3 & 65535;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 19, unchecked((ushort)(65535)), c.V0, __pm_val18);
                }
            }
            else
            {
                uint __pm_val19 = c.S3;
                c.V0 = c.S3 & 65535;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 19, unchecked((ushort)(65535)), c.V0, __pm_val19);
                }
                // The default of 1 sends the third scale down its below-64 path with a factor of
                // 1/63, rather than a factor of 0.
                c.S2 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
            }
            // A zero low half of the fourth argument makes S3 = 1, so S3 & 0xFFFF is at least 1
            // from here on. Example: A3 = 0x10000 has low half 0 and becomes 1. A3 = 0x10005 keeps
            // its upper bits, which later masks discard.
            if (c.V0 == 0)
            {
                c.S3 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(19, c.S3);
                }
            }
            c.V0 = unchecked ((uint)((int)(32775) << 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte at base − 6028 is the entry count. A count of 0 skips the scan entirely,
            // and the method returns 0.
            c.V0 = memory.ReadU8 (c.V0 - 6028);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint __pm_val20 = c.S4;
            uint __pm_val21 = c.V0;
            // Slt compares signed ints. S4 is still 0 and the byte is zero-extended, so this tests
            // only 0 < count.
            c.V0 = (uint)((int)__pm_val20 < (int)__pm_val21 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 20, 2, c.V0, __pm_val20, __pm_val21);
            }
            // With no entries, T1 is set to 0 and control goes straight to the epilogue.
            if (c.V0 == 0)
            {
                c.T1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(9, 0, c.T1);
                }
            }
            else
            {
                c.T1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(9, 0, c.T1);
                }
                // T5 keeps the sign-extended second key for comparisons inside the loop. That
                // frees S0 to become key * 16, the byte offset of the matching 16-byte record.
                c.T5 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(13, 16, c.T5);
                }
                uint __pm_val22 = c.T5;
                // Example: key 3 gives S0 = 48. A negative key gives a negative offset, by plain
                // two's-complement arithmetic.
                c.S0 = c.T5 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(16, 13, 4, c.S0, __pm_val22);
                }
                // T4 = 0x02040811 serves as an unsigned divide by 127. Take hi = high word of
                // unsigned n * T4, then compute ((n − hi) >> 1 + hi) >> 6, which is n / 127
                // rounded down. Example: n = 254 gives hi = 2, then 126 + 2 = 128, and 128 >> 6 =
                // 2.
                c.T4 = unchecked ((uint)((int)(516) << 16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(12, c.T4);
                }
                uint __pm_val23 = c.T4;
                c.T4 = c.T4 | 2065;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(12, 12, unchecked((ushort)(2065)), c.T4, __pm_val23);
                }
                // T2 = 0x04104105 uses the same high-word correction with a final shift of 5 to
                // give unsigned n / 63. Example: n = 63 gives hi = 1, then 31 + 1 = 32, and 32 >>
                // 5 = 1. n = 62 gives 0.
                c.T2 = unchecked ((uint)((int)(1040) << 16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(10, c.T2);
                }
                uint __pm_val24 = c.T2;
                c.T2 = c.T2 | 16645;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(10, 10, unchecked((ushort)(16645)), c.T2, __pm_val24);
                }
                // T6 = 127 is the top of the byte scale. For a scale byte of 64 or more, the code
                // multiplies by 127 − byte instead of by the byte itself.
                c.T6 = 127;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(14, c.T6);
                }
                // T3 = 0x00040011 uses the same correction with a final shift of 13 to give
                // unsigned n / 16383. Example: n = 16383 gives hi = 1, then 8191 + 1 = 8192, and
                // 8192 >> 13 = 1. n = 16382 gives 0.
                c.T3 = unchecked ((uint)((int)(4) << 16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(11, c.T3);
                }
                uint __pm_val25 = c.T3;
                c.T3 = c.T3 | 17;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(11, 11, unchecked((ushort)(17)), c.T3, __pm_val25);
                }
                // T7 = base − 6736 and T8 = T7 + 2 address an output array with a 16-byte stride.
                // For index i, the two computed levels go to T7 + 16i and T8 + 16i.
                c.T7 = unchecked ((uint)((int)(32775) << 16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(15, c.T7);
                }
                uint __pm_val26 = c.T7;
                c.T7 = c.T7 - 6736;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(15, 15, unchecked((short)(-6736)), c.T7, __pm_val26);
                }
                uint __pm_val27 = c.T7;
                c.T8 = c.T7 + 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(24, 15, unchecked((short)(2)), c.T8, __pm_val27);
                }
                uint __pm_val28 = c.T1;
                // The index lives in T1 and is always handled as a signed 16-bit value. Shifting
                // it up 16 here lets the arithmetic shift at the top of the loop sign-extend it.
                c.V1 = c.T1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 9, 16, c.V1, __pm_val28);
                }
                while (true)
                {
                    // Interrupts.Poll runs at the start of every pass, before any table read,
                    // including passes that end in a mismatch.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The arithmetic shift by 16 restores the signed 16-bit index. Example: T1 = 5
                    // gives V1 = 0x50000, which shifts back to 5.
                    uint __pm_val29 = c.V1;
                    c.V1 = unchecked ((uint)((int)c.V1 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 16, c.V1, __pm_val29);
                    }
                    // Index times 54 gives the entry's byte offset: i becomes 8i − i = 7i, then
                    // 28i, then 28i − i = 27i, then 54i. Example: i = 2 gives 108. Entries start
                    // at base − 8056, and fields are read at +0, +8, +10, +12, +14 and +16.
                    uint __pm_val30 = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 3, c.V0, __pm_val30);
                    }
                    uint __pm_val31 = c.V0;
                    uint __pm_val32 = c.V1;
                    c.V0 = __pm_val31 - __pm_val32;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val31, __pm_val32);
                    }
                    uint __pm_val33 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, __pm_val33);
                    }
                    uint __pm_val34 = c.V0;
                    uint __pm_val35 = c.V1;
                    c.V0 = __pm_val34 - __pm_val35;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val34, __pm_val35);
                    }
                    uint __pm_val36 = c.V0;
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 2, 1, c.A0, __pm_val36);
                    }
                    c.At = unchecked ((uint)((int)(32775) << 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    uint __pm_val37 = c.At;
                    uint __pm_val38 = c.A0;
                    c.At = __pm_val37 + __pm_val38;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 4, c.At, __pm_val37, __pm_val38);
                    }
                    // Field +8 of entry i, at base − 8056 + 54i + 8, is read sign-extended and
                    // compared with the first key.
                    c.V1 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8048))));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.At - 8048, c.V1);
                    }
                    uint __pm_val39 = c.S5;
                    // S5's low half is sign-extended in the same way, so both sides compare as
                    // signed 16-bit values. Example: 0xFFFF is −1 on both sides.
                    c.V0 = c.S5 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 21, 16, c.V0, __pm_val39);
                    }
                    uint __pm_val40 = c.V0;
                    c.V0 = unchecked ((uint)((int)c.V0 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, __pm_val40);
                    }
                    // A mismatch on any of the three keys leaves V0 = T1 + 1 and falls to the
                    // bottom of the loop. The full-match path ends the same way, so every pass
                    // advances the index by exactly one.
                    if (c.V1 != c.V0)
                    {
                        uint __pm_val41 = c.T1;
                        c.V0 = c.T1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val41);
                        }
                    }
                    else
                    {
                        uint __pm_val42 = c.T1;
                        c.V0 = c.T1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val42);
                        }
                        c.At = unchecked ((uint)((int)(32775) << 16));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        uint __pm_val43 = c.At;
                        uint __pm_val44 = c.A0;
                        c.At = __pm_val43 + __pm_val44;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(1, 1, 4, c.At, __pm_val43, __pm_val44);
                        }
                        // Second key: field +12 of the entry must equal T5, the sign-extended low
                        // half of the third argument.
                        c.V0 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8044))));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.At - 8044, c.V0);
                        }
                        // A mismatch on the second key just advances to the next index, like the
                        // first-key mismatch.
                        if (c.V0 != c.T5)
                        {
                            uint __pm_val45 = c.T1;
                            c.V0 = c.T1 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val45);
                            }
                        }
                        else
                        {
                            uint __pm_val46 = c.T1;
                            c.V0 = c.T1 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val46);
                            }
                            c.At = unchecked ((uint)((int)(32775) << 16));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                            uint __pm_val47 = c.At;
                            uint __pm_val48 = c.A0;
                            c.At = __pm_val47 + __pm_val48;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(1, 1, 4, c.At, __pm_val47, __pm_val48);
                            }
                            // Third key: field +16 of the entry must equal the second argument's
                            // low half.
                            c.V1 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8040))));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.At - 8040, c.V1);
                            }
                            uint __pm_val49 = c.S6;
                            // S6's low half is sign-extended like the field, giving an exact
                            // signed 16-bit comparison.
                            c.V0 = c.S6 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 22, 16, c.V0, __pm_val49);
                            }
                            uint __pm_val50 = c.V0;
                            c.V0 = unchecked ((uint)((int)c.V0 >> 16));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 16, c.V0, __pm_val50);
                            }
                            if (c.V1 != c.V0)
                            {
                                uint __pm_val51 = c.T1;
                                c.V0 = c.T1 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val51);
                                }
                            }
                            else
                            {
                                uint __pm_val52 = c.T1;
                                c.V0 = c.T1 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val52);
                                }
                                // On a full match, byte 23 of the S1 record selects a halfword in
                                // the array at S1 + 96, with A0 = S1 + 2 * byte. Example: byte 3
                                // gives S1 + 102.
                                c.V0 = memory.ReadU8 (c.S1 + 23);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                uint __pm_val53 = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, __pm_val53);
                                }
                                uint __pm_val54 = c.V0;
                                uint __pm_val55 = c.S1;
                                c.A0 = __pm_val54 + __pm_val55;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(4, 2, 17, c.A0, __pm_val54, __pm_val55);
                                }
                                c.V1 = unchecked ((uint)((short)(memory.ReadU16 (c.A0 + 96))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.A0 + 96, c.V1);
                                }
                                uint __pm_val56 = c.S3;
                                c.V0 = c.S3 & 65535;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, unchecked((ushort)(65535)), c.V0, __pm_val56);
                                }
                                // S3's low half was forced to at least 1, so a halfword that
                                // compares equal is never zero. The net effect of the two tests is
                                // therefore that a zero halfword is rewritten as 1 and any other
                                // value is left alone. Every path then sets V0 = T1 << 16 for the
                                // sign extension that follows.
                                if (c.V1 != c.V0)
                                {
                                    if (c.V1 != 0)
                                    {
                                        uint __pm_val57 = c.T1;
                                        c.V0 = c.T1 << 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 9, 16, c.V0, __pm_val57);
                                        }
                                    }
                                    else
                                    {
                                        uint __pm_val58 = c.T1;
                                        c.V0 = c.T1 << 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 9, 16, c.V0, __pm_val58);
                                        }
                                        c.V0 = 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // The 1 is written back into the S1 record, at the
                                        // halfword chosen by byte 23.
                                        memory.WriteU16 (c.A0 + 96, (ushort)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(2, c.A0 + 96, c.V0);
                                        }
                                        uint __pm_val59 = c.T1;
                                        c.V0 = c.T1 << 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 9, 16, c.V0, __pm_val59);
                                        }
                                    }
                                }
                                else
                                {
                                    uint __pm_val277 = c.T1;
                                    c.V0 = c.T1 << 16;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 9, 16, c.V0, __pm_val277);
                                    }
                                }
                                uint __pm_val60 = c.V0;
                                // All three branches meet with V0 = T1 << 16, and the arithmetic
                                // shift gives the signed index again.
                                c.V0 = unchecked ((uint)((int)c.V0 >> 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 16, c.V0, __pm_val60);
                                }
                                uint __pm_val61 = c.V0;
                                // The entry offset 54i is computed again into A3, because A0 now
                                // holds the S1 array address. The steps are the same as at the
                                // loop top: 7i, 28i, 27i, 54i.
                                c.A3 = c.V0 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(7, 2, 3, c.A3, __pm_val61);
                                }
                                uint __pm_val62 = c.A3;
                                uint __pm_val63 = c.V0;
                                c.A3 = __pm_val62 - __pm_val63;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(7, 7, 2, c.A3, __pm_val62, __pm_val63);
                                }
                                uint __pm_val64 = c.A3;
                                c.A3 = c.A3 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(7, 7, 2, c.A3, __pm_val64);
                                }
                                uint __pm_val65 = c.A3;
                                uint __pm_val66 = c.V0;
                                c.A3 = __pm_val65 - __pm_val66;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(7, 7, 2, c.A3, __pm_val65, __pm_val66);
                                }
                                uint __pm_val67 = c.A3;
                                c.A3 = c.A3 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(7, 7, 1, c.A3, __pm_val67);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val68 = c.At;
                                uint __pm_val69 = c.A3;
                                c.At = __pm_val68 + __pm_val69;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 7, c.At, __pm_val68, __pm_val69);
                                }
                                // Field +0 of the entry is read as a signed halfword and
                                // multiplied, signed, by the fourth argument's low half.
                                c.V1 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8056))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.At - 8056, c.V1);
                                }
                                uint __pm_val70 = c.S3;
                                c.V0 = c.S3 & 65535;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, unchecked((ushort)(65535)), c.V0, __pm_val70);
                                }
                                uint __pm_val71 = c.V1;
                                uint __pm_val72 = c.V0;
                                c.LO = (uint)(((long)((int)__pm_val71)) * ((long)((int)__pm_val72)));
                                c.HI = (uint)((((long)((int)__pm_val71)) * ((long)((int)__pm_val72))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, __pm_val71, __pm_val72, true);
                                }
                                // Only LO is taken from the product, so the result is a 32-bit
                                // value, and it feeds the division by 127 that follows.
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(3, c.V1, c.LO);
                                }
                                // V0 = 0x81020409, negative as a signed word. Take the signed hi
                                // of n * V0, add n, shift right arithmetically by 6, then subtract
                                // the sign word n >> 31. The result is n / 127 truncated toward
                                // zero. Example: n = 127 gives hi = −63; −63 + 127 = 64, and 64 >>
                                // 6 = 1.
                                c.V0 = unchecked ((uint)((int)(33026) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                uint __pm_val73 = c.V0;
                                c.V0 = c.V0 | 1033;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 2, unchecked((ushort)(1033)), c.V0, __pm_val73);
                                }
                                uint __pm_val74 = c.V1;
                                uint __pm_val75 = c.V0;
                                c.LO = (uint)(((long)((int)__pm_val74)) * ((long)((int)__pm_val75)));
                                c.HI = (uint)((((long)((int)__pm_val74)) * ((long)((int)__pm_val75))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, __pm_val74, __pm_val75, true);
                                }
                                c.V0 = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // A pointer is loaded from base − 6036. The byte at pointer + 24
                                // is then scaled by 16383, computed as (b << 14) − b. Example: b =
                                // 2 gives 32768 − 2 = 32766.
                                c.V0 = memory.ReadU32 (c.V0 - 6036);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V0 - 6036, c.V0);
                                }
                                c.A1 = memory.ReadU8 (c.V0 + 24);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(5);
                                }
                                uint __pm_val76 = c.A1;
                                c.V0 = c.A1 << 14;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 5, 14, c.V0, __pm_val76);
                                }
                                uint __pm_val77 = c.V0;
                                uint __pm_val78 = c.A1;
                                c.V0 = __pm_val77 - __pm_val78;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 5, c.V0, __pm_val77, __pm_val78);
                                }
                                // No multiply ran since the one by 0x81020409, so HI is still that
                                // product's high word.
                                c.T0 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                                }
                                uint __pm_val79 = c.T0;
                                uint __pm_val80 = c.V1;
                                // Adding n to the high word is part of the signed-division formula
                                // for this negative multiplier.
                                c.A0 = __pm_val79 + __pm_val80;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(4, 8, 3, c.A0, __pm_val79, __pm_val80);
                                }
                                uint __pm_val81 = c.A0;
                                // The shift by 6 is arithmetic, so negative sums stay negative.
                                c.A0 = unchecked ((uint)((int)c.A0 >> 6));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(4, 4, 6, c.A0, __pm_val81);
                                }
                                uint __pm_val82 = c.V1;
                                // n >> 31 is −1 for negative n and 0 otherwise. Subtracting it
                                // adds 1 to negative quotients, which turns the floor into
                                // truncation toward zero. Example: n = −127 gives hi = 62; 62 −
                                // 127 = −65, −65 >> 6 = −2, and −2 − (−1) = −1.
                                c.V1 = unchecked ((uint)((int)c.V1 >> 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(3, 3, 31, c.V1, __pm_val82);
                                }
                                uint __pm_val83 = c.A0;
                                uint __pm_val84 = c.V1;
                                c.A0 = __pm_val83 - __pm_val84;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(4, 4, 3, c.A0, __pm_val83, __pm_val84);
                                }
                                uint __pm_val85 = c.A0;
                                uint __pm_val86 = c.V0;
                                // The quotient from the division by 127 is multiplied, signed, by
                                // byte * 16383.
                                c.LO = (uint)(((long)((int)__pm_val85)) * ((long)((int)__pm_val86)));
                                c.HI = (uint)((((long)((int)__pm_val85)) * ((long)((int)__pm_val86))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(4, 2, c.HI, c.LO, __pm_val85, __pm_val86, true);
                                }
                                // Only LO of that product is kept, as the dividend for the
                                // division by 16129 that follows.
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(4, c.A0, c.LO);
                                }
                                // V0 = 0x82061029. The same signed pattern with an arithmetic
                                // shift of 13 divides by 16129, which is 127 * 127. Example: n =
                                // 16129 gives hi = −7937; −7937 + 16129 = 8192, and 8192 >> 13 =
                                // 1. n = 16128 gives 8191 >> 13 = 0.
                                c.V0 = unchecked ((uint)((int)(33286) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                uint __pm_val87 = c.V0;
                                c.V0 = c.V0 | 4137;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 2, unchecked((ushort)(4137)), c.V0, __pm_val87);
                                }
                                uint __pm_val88 = c.A0;
                                uint __pm_val89 = c.V0;
                                // The multiply by 0x82061029 is issued now, and its HI is read
                                // only after the table loads below.
                                c.LO = (uint)(((long)((int)__pm_val88)) * ((long)((int)__pm_val89)));
                                c.HI = (uint)((((long)((int)__pm_val88)) * ((long)((int)__pm_val89))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(4, 2, c.HI, c.LO, __pm_val88, __pm_val89, true);
                                }
                                c.V0 = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // A pointer is loaded from base − 6044. Adding S0 (16 * second
                                // key) addresses a 16-byte record, whose byte +1 is the next
                                // factor.
                                c.V0 = memory.ReadU32 (c.V0 - 6044);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V0 - 6044, c.V0);
                                }
                                uint __pm_val90 = c.S0;
                                uint __pm_val91 = c.V0;
                                // S0 = 16 * second key selects the record within that table.
                                c.V0 = __pm_val90 + __pm_val91;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 16, 2, c.V0, __pm_val90, __pm_val91);
                                }
                                // Byte +1 of that record is loaded. A byte load gives the tracker
                                // no value to follow, so V0 is invalidated there.
                                c.V0 = memory.ReadU8 (c.V0 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // HI still belongs to the multiply by 0x82061029, with no multiply
                                // in between.
                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                                }
                                uint __pm_val92 = c.V1;
                                uint __pm_val93 = c.A0;
                                c.V1 = __pm_val92 + __pm_val93;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 4, c.V1, __pm_val92, __pm_val93);
                                }
                                uint __pm_val94 = c.V1;
                                // The arithmetic shift by 13 and the sign correction below finish
                                // A0 / 16129, truncated toward zero, into T0.
                                c.V1 = unchecked ((uint)((int)c.V1 >> 13));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(3, 3, 13, c.V1, __pm_val94);
                                }
                                uint __pm_val95 = c.A0;
                                c.A0 = unchecked ((uint)((int)c.A0 >> 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(4, 4, 31, c.A0, __pm_val95);
                                }
                                uint __pm_val96 = c.V1;
                                uint __pm_val97 = c.A0;
                                c.T0 = __pm_val96 - __pm_val97;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(8, 3, 4, c.T0, __pm_val96, __pm_val97);
                                }
                                uint __pm_val98 = c.T0;
                                uint __pm_val99 = c.V0;
                                // T0 is multiplied by the byte +1 factor. The product is picked up
                                // from LO after the record address is built.
                                c.LO = (uint)(((long)((int)__pm_val98)) * ((long)((int)__pm_val99)));
                                c.HI = (uint)((((long)((int)__pm_val98)) * ((long)((int)__pm_val99))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(8, 2, c.HI, c.LO, __pm_val98, __pm_val99, true);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val100 = c.At;
                                uint __pm_val101 = c.A3;
                                c.At = __pm_val100 + __pm_val101;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 7, c.At, __pm_val100, __pm_val101);
                                }
                                // A2 becomes the address of a 32-byte record: fields +10 and +14
                                // of the entry are combined as 16 * f10 + f14, times 32, plus the
                                // pointer at base − 6032. Example: f10 = 1 and f14 = 2 give 18 *
                                // 32 = 576 bytes past the pointer.
                                c.A2 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8046))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(6, c.At - 8046, c.A2);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val102 = c.At;
                                uint __pm_val103 = c.A3;
                                c.At = __pm_val102 + __pm_val103;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 7, c.At, __pm_val102, __pm_val103);
                                }
                                c.V0 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8042))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.At - 8042, c.V0);
                                }
                                uint __pm_val104 = c.A2;
                                // f10 << 4 plus f14 forms a combined index, so each step in f10 is
                                // worth 16 steps in f14.
                                c.A2 = c.A2 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(6, 6, 4, c.A2, __pm_val104);
                                }
                                uint __pm_val105 = c.A2;
                                uint __pm_val106 = c.V0;
                                c.A2 = __pm_val105 + __pm_val106;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(6, 6, 2, c.A2, __pm_val105, __pm_val106);
                                }
                                c.V0 = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.V0 = memory.ReadU32 (c.V0 - 6032);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V0 - 6032, c.V0);
                                }
                                uint __pm_val107 = c.A2;
                                // The combined index times 32 gives the byte offset of the 32-byte
                                // record.
                                c.A2 = c.A2 << 5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(6, 6, 5, c.A2, __pm_val107);
                                }
                                uint __pm_val108 = c.A2;
                                uint __pm_val109 = c.V0;
                                c.A2 = __pm_val108 + __pm_val109;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(6, 6, 2, c.A2, __pm_val108, __pm_val109);
                                }
                                // LO still holds T0 * byte +1 from the multiply issued earlier;
                                // nothing multiplied in between.
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(3, c.V1, c.LO);
                                }
                                // Byte +2 of the 32-byte record is a further factor, and the
                                // product is taken from LO as the next dividend.
                                c.V0 = memory.ReadU8 (c.A2 + 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                uint __pm_val110 = c.V1;
                                uint __pm_val111 = c.V0;
                                c.LO = (uint)(((long)((int)__pm_val110)) * ((long)((int)__pm_val111)));
                                c.HI = (uint)((((long)((int)__pm_val110)) * ((long)((int)__pm_val111))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, __pm_val110, __pm_val111, true);
                                }
                                c.V0 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(2, c.V0, c.LO);
                                }
                                // V1 = 0x040C2051 serves as an unsigned divide by 16129. Take hi =
                                // high word of unsigned n * V1, then compute ((n − hi) >> 1 + hi)
                                // >> 13. Example: n = 16129 gives hi = 255; 7937 + 255 = 8192, and
                                // 8192 >> 13 = 1.
                                c.V1 = unchecked ((uint)((int)(1036) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                uint __pm_val112 = c.V1;
                                c.V1 = c.V1 | 8273;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(3, 3, unchecked((ushort)(8273)), c.V1, __pm_val112);
                                }
                                uint __pm_val113 = c.V0;
                                uint __pm_val114 = c.V1;
                                // An unsigned multiply, so the dividend is treated as a 32-bit
                                // unsigned value from here on.
                                c.LO = (uint)((((ulong)__pm_val113)) * ((ulong)__pm_val114));
                                c.HI = (uint)(((((ulong)__pm_val113)) * ((ulong)__pm_val114)) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(2, 3, c.HI, c.LO, __pm_val113, __pm_val114, false);
                                }
                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                                }
                                // (n − hi) >> 1 + hi stands in for a multiplier one bit wider than
                                // 32 bits while staying within 32-bit arithmetic.
                                uint __pm_val115 = c.V0;
                                uint __pm_val116 = c.V1;
                                c.V0 = __pm_val115 - __pm_val116;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val115, __pm_val116);
                                }
                                uint __pm_val117 = c.V0;
                                c.V0 = c.V0 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val117);
                                }
                                uint __pm_val118 = c.V1;
                                uint __pm_val119 = c.V0;
                                c.V1 = __pm_val118 + __pm_val119;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, __pm_val118, __pm_val119);
                                }
                                uint __pm_val120 = c.V1;
                                // Two halfwords of the S1 record, at +88 and +90, are read as
                                // unsigned values. Each multiplies the common value in A0,
                                // producing the first value (from +88) and the second value (from
                                // +90) that the rest of the pass scales and stores.
                                c.V0 = unchecked ((uint)(memory.ReadU16 (c.S1 + 88)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S1 + 88, c.V0);
                                }
                                // The final logical shift by 13 completes the unsigned division by
                                // 16129 into A0.
                                c.A0 = c.V1 >> 13;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(4, 3, 13, c.A0, __pm_val120);
                                }
                                uint __pm_val121 = c.A0;
                                uint __pm_val122 = c.V0;
                                // The signed multiply by the +88 halfword is safe in sign, since
                                // the zero-extended halfword is nonnegative as an int.
                                c.LO = (uint)(((long)((int)__pm_val121)) * ((long)((int)__pm_val122)));
                                c.HI = (uint)((((long)((int)__pm_val121)) * ((long)((int)__pm_val122))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(4, 2, c.HI, c.LO, __pm_val121, __pm_val122, true);
                                }
                                c.V0 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(2, c.V0, c.LO);
                                }
                                // The +90 halfword multiplies the same A0, which the previous
                                // multiply left unchanged.
                                c.V1 = unchecked ((uint)(memory.ReadU16 (c.S1 + 90)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.S1 + 90, c.V1);
                                }
                                uint __pm_val123 = c.A0;
                                uint __pm_val124 = c.V1;
                                c.LO = (uint)(((long)((int)__pm_val123)) * ((long)((int)__pm_val124)));
                                c.HI = (uint)((((long)((int)__pm_val123)) * ((long)((int)__pm_val124))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(4, 3, c.HI, c.LO, __pm_val123, __pm_val124, true);
                                }
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(3, c.V1, c.LO);
                                }
                                // Both products are divided by 127 with T4. The first finishes
                                // with >> 6 into T0. The second stops before its final shift,
                                // which each branch below applies as A1 >> 6.
                                uint __pm_val125 = c.V0;
                                uint __pm_val126 = c.T4;
                                c.LO = (uint)((((ulong)__pm_val125)) * ((ulong)__pm_val126));
                                c.HI = (uint)(((((ulong)__pm_val125)) * ((ulong)__pm_val126)) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(2, 12, c.HI, c.LO, __pm_val125, __pm_val126, false);
                                }
                                // This HI comes from the first value times T4 and is the hi for
                                // its division by 127.
                                c.A0 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(4, c.A0, c.HI);
                                }
                                uint __pm_val127 = c.V1;
                                uint __pm_val128 = c.T4;
                                c.LO = (uint)((((ulong)__pm_val127)) * ((ulong)__pm_val128));
                                c.HI = (uint)(((((ulong)__pm_val127)) * ((ulong)__pm_val128)) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 12, c.HI, c.LO, __pm_val127, __pm_val128, false);
                                }
                                uint __pm_val129 = c.V0;
                                uint __pm_val130 = c.A0;
                                // (first − hi) >> 1 + hi, then >> 6, gives first / 127 in T0.
                                c.V0 = __pm_val129 - __pm_val130;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 4, c.V0, __pm_val129, __pm_val130);
                                }
                                uint __pm_val131 = c.V0;
                                c.V0 = c.V0 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val131);
                                }
                                uint __pm_val132 = c.A0;
                                uint __pm_val133 = c.V0;
                                c.A0 = __pm_val132 + __pm_val133;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(4, 4, 2, c.A0, __pm_val132, __pm_val133);
                                }
                                uint __pm_val134 = c.A0;
                                c.T0 = c.A0 >> 6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(8, 4, 6, c.T0, __pm_val134);
                                }
                                // HI now comes from the second multiply by T4, issued after the
                                // first product's HI was already read.
                                c.A1 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(5, c.A1, c.HI);
                                }
                                uint __pm_val135 = c.V1;
                                uint __pm_val136 = c.A1;
                                // The same correction is applied to the second value; its final >>
                                // 6 waits for the branches.
                                c.V1 = __pm_val135 - __pm_val136;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 3, 5, c.V1, __pm_val135, __pm_val136);
                                }
                                uint __pm_val137 = c.V1;
                                c.V1 = c.V1 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(3, 3, 1, c.V1, __pm_val137);
                                }
                                uint __pm_val138 = c.A1;
                                uint __pm_val139 = c.V1;
                                c.A1 = __pm_val138 + __pm_val139;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(5, 5, 3, c.A1, __pm_val138, __pm_val139);
                                }
                                // Byte +3 of the 32-byte record picks which value to attenuate.
                                // Below 64, the second value is multiplied by the byte and divided
                                // by 63. From 64 up, the first value is multiplied by 127 − byte
                                // and divided by 63. Example: byte 32 with second = 100 gives 3200
                                // / 63 = 50. Byte 127 zeroes the first value. Bytes 63 and 64
                                // leave both values as they were.
                                c.V1 = memory.ReadU8 (c.A2 + 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint __pm_val140 = c.V1;
                                // An unsigned compare, so bytes 0..63 take the first branch and
                                // 64..255 the second.
                                c.V0 = ((__pm_val140 < 64) ? 1u : 0u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, unchecked((ushort)(64)), c.V0, __pm_val140);
                                }
                                if (c.V0 != 0)
                                {
                                    uint __pm_val141 = c.A1;
                                    // A1 >> 6 completes second / 127.
                                    c.A0 = c.A1 >> 6;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(4, 5, 6, c.A0, __pm_val141);
                                    }
                                    uint __pm_val142 = c.A0;
                                    uint __pm_val143 = c.V1;
                                    // The second value is multiplied, signed, by the scale byte.
                                    c.LO = (uint)(((long)((int)__pm_val142)) * ((long)((int)__pm_val143)));
                                    c.HI = (uint)((((long)((int)__pm_val142)) * ((long)((int)__pm_val143))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(4, 3, c.HI, c.LO, __pm_val142, __pm_val143, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val144 = c.V0;
                                    uint __pm_val145 = c.T2;
                                    // Division by 63 with T2: take hi, then ((n − hi) >> 1 + hi)
                                    // >> 5.
                                    c.LO = (uint)((((ulong)__pm_val144)) * ((ulong)__pm_val145));
                                    c.HI = (uint)(((((ulong)__pm_val144)) * ((ulong)__pm_val145)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val144, __pm_val145, false);
                                    }
                                    // In this branch the first value passes through unchanged into
                                    // A2.
                                    c.A2 = c.T0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 8, c.A2);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val146 = c.V0;
                                    uint __pm_val147 = c.V1;
                                    c.V0 = __pm_val146 - __pm_val147;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val146, __pm_val147);
                                    }
                                    uint __pm_val148 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val148);
                                    }
                                    uint __pm_val149 = c.V1;
                                    uint __pm_val150 = c.V0;
                                    c.V1 = __pm_val149 + __pm_val150;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val149, __pm_val150);
                                    }
                                    uint __pm_val151 = c.V1;
                                    // The scaled second value returns to A1, giving second * byte
                                    // / 63.
                                    c.A1 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(5, 3, 5, c.A1, __pm_val151);
                                    }
                                }
                                else
                                {
                                    // In this branch the second value gets its >> 6 and is carried
                                    // unchanged into A1 by the move below.
                                    c.A0 = c.A1 >> 6;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(4, 5, 6, c.A0, c.A1);
                                    }
                                    uint __pm_val152 = c.T6;
                                    uint __pm_val153 = c.V1;
                                    // For bytes from 64 to 127, 127 − byte runs from 63 down to 0.
                                    c.V0 = __pm_val152 - __pm_val153;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 14, 3, c.V0, __pm_val152, __pm_val153);
                                    }
                                    uint __pm_val154 = c.T0;
                                    uint __pm_val155 = c.V0;
                                    // The first value is multiplied by 127 − byte, and the
                                    // division by 63 below puts the result in A2.
                                    c.LO = (uint)(((long)((int)__pm_val154)) * ((long)((int)__pm_val155)));
                                    c.HI = (uint)((((long)((int)__pm_val154)) * ((long)((int)__pm_val155))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(8, 2, c.HI, c.LO, __pm_val154, __pm_val155, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val156 = c.V0;
                                    uint __pm_val157 = c.T2;
                                    c.LO = (uint)((((ulong)__pm_val156)) * ((ulong)__pm_val157));
                                    c.HI = (uint)(((((ulong)__pm_val156)) * ((ulong)__pm_val157)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val156, __pm_val157, false);
                                    }
                                    c.A1 = c.A0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 4, c.A1);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val158 = c.V0;
                                    uint __pm_val159 = c.V1;
                                    c.V0 = __pm_val158 - __pm_val159;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val158, __pm_val159);
                                    }
                                    uint __pm_val160 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val160);
                                    }
                                    uint __pm_val161 = c.V1;
                                    uint __pm_val162 = c.V0;
                                    c.V1 = __pm_val161 + __pm_val162;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val161, __pm_val162);
                                    }
                                    uint __pm_val163 = c.V1;
                                    // The scaled first value goes to A2, while A1 already holds
                                    // the unchanged second value.
                                    c.A2 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(6, 3, 5, c.A2, __pm_val163);
                                    }
                                }
                                // The entry offset 54i is rebuilt a third time, since V0, V1 and
                                // A0 were all reused by the arithmetic above.
                                uint __pm_val164 = c.T1;
                                c.V1 = c.T1 << 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 9, 16, c.V1, __pm_val164);
                                }
                                uint __pm_val165 = c.V1;
                                c.V1 = unchecked ((uint)((int)c.V1 >> 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(3, 3, 16, c.V1, __pm_val165);
                                }
                                uint __pm_val166 = c.V1;
                                c.V0 = c.V1 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, __pm_val166);
                                }
                                uint __pm_val167 = c.V0;
                                uint __pm_val168 = c.V1;
                                c.V0 = __pm_val167 - __pm_val168;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val167, __pm_val168);
                                }
                                uint __pm_val169 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, __pm_val169);
                                }
                                uint __pm_val170 = c.V0;
                                uint __pm_val171 = c.V1;
                                c.V0 = __pm_val170 - __pm_val171;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val170, __pm_val171);
                                }
                                uint __pm_val172 = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, __pm_val172);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val173 = c.At;
                                uint __pm_val174 = c.V0;
                                c.At = __pm_val173 + __pm_val174;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, __pm_val173, __pm_val174);
                                }
                                // Field +12 of the entry is read again. The match made it equal to
                                // the second key, so this addresses the same 16-byte record at
                                // base − 6044 as before, and this time its byte +4 is the scale.
                                c.V0 = unchecked ((uint)((short)(memory.ReadU16 (c.At - 8044))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.At - 8044, c.V0);
                                }
                                c.V1 = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                c.V1 = memory.ReadU32 (c.V1 - 6044);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.V1 - 6044, c.V1);
                                }
                                uint __pm_val175 = c.V0;
                                // The key times 16, plus the table pointer, addresses the 16-byte
                                // record.
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 4, c.V0, __pm_val175);
                                }
                                uint __pm_val176 = c.V0;
                                uint __pm_val177 = c.V1;
                                c.V0 = __pm_val176 + __pm_val177;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, __pm_val176, __pm_val177);
                                }
                                // Byte +4 of the record is the second scale byte. The tracker
                                // cannot follow a byte load, so register 3 is invalidated.
                                c.V1 = memory.ReadU8 (c.V0 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint __pm_val178 = c.V1;
                                c.V0 = ((__pm_val178 < 64) ? 1u : 0u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, unchecked((ushort)(64)), c.V0, __pm_val178);
                                }
                                // Same rule as the byte +3 scale: below 64, the second value is
                                // scaled by byte / 63; otherwise the first value is scaled by (127
                                // − byte) / 63. Example: byte 126 gives first * 1 / 63, so 630
                                // becomes 10.
                                if (c.V0 != 0)
                                {
                                    uint __pm_val181 = c.A1;
                                    uint __pm_val182 = c.V1;
                                    c.LO = (uint)(((long)((int)__pm_val181)) * ((long)((int)__pm_val182)));
                                    c.HI = (uint)((((long)((int)__pm_val181)) * ((long)((int)__pm_val182))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(5, 3, c.HI, c.LO, __pm_val181, __pm_val182, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val183 = c.V0;
                                    uint __pm_val184 = c.T2;
                                    c.LO = (uint)((((ulong)__pm_val183)) * ((ulong)__pm_val184));
                                    c.HI = (uint)(((((ulong)__pm_val183)) * ((ulong)__pm_val184)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val183, __pm_val184, false);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val185 = c.V0;
                                    uint __pm_val186 = c.V1;
                                    c.V0 = __pm_val185 - __pm_val186;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val185, __pm_val186);
                                    }
                                    uint __pm_val187 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val187);
                                    }
                                    uint __pm_val188 = c.V1;
                                    uint __pm_val189 = c.V0;
                                    c.V1 = __pm_val188 + __pm_val189;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val188, __pm_val189);
                                    }
                                    uint __pm_val190 = c.V1;
                                    // A1 = second * byte / 63, and A2 is unchanged.
                                    c.A1 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(5, 3, 5, c.A1, __pm_val190);
                                    }
                                }
                                else
                                {
                                    uint __pm_val179 = c.A1;
                                    uint __pm_val180 = c.V1;
                                    c.LO = (uint)(((long)((int)__pm_val179)) * ((long)((int)__pm_val180)));
                                    c.HI = (uint)((((long)((int)__pm_val179)) * ((long)((int)__pm_val180))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(5, 3, c.HI, c.LO, __pm_val179, __pm_val180, true);
                                    }
                                    // In the upper branch only A2 changes, to first * (127 − byte)
                                    // / 63, and A1 keeps its value.
                                    uint __pm_val191 = c.T6;
                                    uint __pm_val192 = c.V1;
                                    c.V0 = __pm_val191 - __pm_val192;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 14, 3, c.V0, __pm_val191, __pm_val192);
                                    }
                                    uint __pm_val193 = c.A2;
                                    uint __pm_val194 = c.V0;
                                    c.LO = (uint)(((long)((int)__pm_val193)) * ((long)((int)__pm_val194)));
                                    c.HI = (uint)((((long)((int)__pm_val193)) * ((long)((int)__pm_val194))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(6, 2, c.HI, c.LO, __pm_val193, __pm_val194, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val195 = c.V0;
                                    uint __pm_val196 = c.T2;
                                    c.LO = (uint)((((ulong)__pm_val195)) * ((ulong)__pm_val196));
                                    c.HI = (uint)(((((ulong)__pm_val195)) * ((ulong)__pm_val196)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val195, __pm_val196, false);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val197 = c.V0;
                                    uint __pm_val198 = c.V1;
                                    c.V0 = __pm_val197 - __pm_val198;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val197, __pm_val198);
                                    }
                                    uint __pm_val199 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val199);
                                    }
                                    uint __pm_val200 = c.V1;
                                    uint __pm_val201 = c.V0;
                                    c.V1 = __pm_val200 + __pm_val201;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val200, __pm_val201);
                                    }
                                    uint __pm_val202 = c.V1;
                                    // A2 = first * (127 − byte) / 63.
                                    c.A2 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(6, 3, 5, c.A2, __pm_val202);
                                    }
                                }
                                // The third scale is the low byte of the fifth argument, with the
                                // same below-64 rule. With the default of 1 set for a zero
                                // argument, the second value becomes second * 1 / 63. Example: 126
                                // becomes 2.
                                uint __pm_val203 = c.S2;
                                c.V1 = c.S2 & 255;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(3, 18, unchecked((ushort)(255)), c.V1, __pm_val203);
                                }
                                uint __pm_val204 = c.V1;
                                // An unsigned compare on the masked low byte, with the same
                                // threshold as the other two scales.
                                c.V0 = ((__pm_val204 < 64) ? 1u : 0u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, unchecked((ushort)(64)), c.V0, __pm_val204);
                                }
                                if (c.V0 != 0)
                                {
                                    uint __pm_val207 = c.A1;
                                    uint __pm_val208 = c.V1;
                                    c.LO = (uint)(((long)((int)__pm_val207)) * ((long)((int)__pm_val208)));
                                    c.HI = (uint)((((long)((int)__pm_val207)) * ((long)((int)__pm_val208))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(5, 3, c.HI, c.LO, __pm_val207, __pm_val208, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val209 = c.V0;
                                    uint __pm_val210 = c.T2;
                                    c.LO = (uint)((((ulong)__pm_val209)) * ((ulong)__pm_val210));
                                    c.HI = (uint)(((((ulong)__pm_val209)) * ((ulong)__pm_val210)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val209, __pm_val210, false);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val211 = c.V0;
                                    uint __pm_val212 = c.V1;
                                    c.V0 = __pm_val211 - __pm_val212;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val211, __pm_val212);
                                    }
                                    uint __pm_val213 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val213);
                                    }
                                    uint __pm_val214 = c.V1;
                                    uint __pm_val215 = c.V0;
                                    c.V1 = __pm_val214 + __pm_val215;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val214, __pm_val215);
                                    }
                                    uint __pm_val216 = c.V1;
                                    // A1 = second * byte / 63.
                                    c.A1 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(5, 3, 5, c.A1, __pm_val216);
                                    }
                                }
                                else
                                {
                                    uint __pm_val205 = c.A1;
                                    uint __pm_val206 = c.V1;
                                    c.LO = (uint)(((long)((int)__pm_val205)) * ((long)((int)__pm_val206)));
                                    c.HI = (uint)((((long)((int)__pm_val205)) * ((long)((int)__pm_val206))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(5, 3, c.HI, c.LO, __pm_val205, __pm_val206, true);
                                    }
                                    uint __pm_val217 = c.T6;
                                    uint __pm_val218 = c.V1;
                                    c.V0 = __pm_val217 - __pm_val218;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 14, 3, c.V0, __pm_val217, __pm_val218);
                                    }
                                    uint __pm_val219 = c.A2;
                                    uint __pm_val220 = c.V0;
                                    c.LO = (uint)(((long)((int)__pm_val219)) * ((long)((int)__pm_val220)));
                                    c.HI = (uint)((((long)((int)__pm_val219)) * ((long)((int)__pm_val220))) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(6, 2, c.HI, c.LO, __pm_val219, __pm_val220, true);
                                    }
                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(2, c.V0, c.LO);
                                    }
                                    uint __pm_val221 = c.V0;
                                    uint __pm_val222 = c.T2;
                                    c.LO = (uint)((((ulong)__pm_val221)) * ((ulong)__pm_val222));
                                    c.HI = (uint)(((((ulong)__pm_val221)) * ((ulong)__pm_val222)) >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 10, c.HI, c.LO, __pm_val221, __pm_val222, false);
                                    }
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint __pm_val223 = c.V0;
                                    uint __pm_val224 = c.V1;
                                    c.V0 = __pm_val223 - __pm_val224;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val223, __pm_val224);
                                    }
                                    uint __pm_val225 = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val225);
                                    }
                                    uint __pm_val226 = c.V1;
                                    uint __pm_val227 = c.V0;
                                    c.V1 = __pm_val226 + __pm_val227;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __pm_val226, __pm_val227);
                                    }
                                    uint __pm_val228 = c.V1;
                                    // A2 = first * (127 − byte) / 63.
                                    c.A2 = c.V1 >> 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Srl(6, 3, 5, c.A2, __pm_val228);
                                    }
                                }
                                c.V1 = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                // The signed halfword at base − 6048 is compared with 1. When it
                                // equals 1, both values are set to the larger of the two, compared
                                // unsigned. Otherwise they keep their separate values.
                                c.V1 = unchecked ((uint)((short)(memory.ReadU16 (c.V1 - 6048))));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.V1 - 6048, c.V1);
                                }
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 != c.V0)
                                {
                                    uint __pm_val229 = c.A2;
                                    uint __pm_val230 = c.A1;
                                    c.V0 = ((__pm_val229 < __pm_val230) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sltu(2, 6, 5, c.V0, __pm_val229, __pm_val230);
                                    }
                                }
                                else
                                {
                                    uint __pm_val231 = c.A2;
                                    uint __pm_val232 = c.A1;
                                    c.V0 = ((__pm_val231 < __pm_val232) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sltu(2, 6, 5, c.V0, __pm_val231, __pm_val232);
                                    }
                                    // Example: A2 = 300 and A1 = 500 both become 500. If A2 equals
                                    // A1, either branch leaves them equal.
                                    if (c.V0 != 0)
                                    {
                                        c.A2 = c.A1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 5, c.A2);
                                        }
                                    }
                                    else
                                    {
                                        c.A1 = c.A2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 6, c.A1);
                                        }
                                    }
                                }
                                // Each value is squared and then divided by 16383 with T3,
                                // unsigned. Example: 16383 stays 16383, and 8191 becomes 67092481
                                // / 16383 = 4095.
                                uint __pm_val233 = c.A2;
                                uint __pm_val234 = c.A2;
                                c.LO = (uint)(((long)((int)__pm_val233)) * ((long)((int)__pm_val234)));
                                c.HI = (uint)((((long)((int)__pm_val233)) * ((long)((int)__pm_val234))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(6, 6, c.HI, c.LO, __pm_val233, __pm_val234, true);
                                }
                                c.V0 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(2, c.V0, c.LO);
                                }
                                uint __pm_val237 = c.A1;
                                uint __pm_val238 = c.A1;
                                // A1 squared is kept in A0 for its own division.
                                c.LO = (uint)(((long)((int)__pm_val237)) * ((long)((int)__pm_val238)));
                                c.HI = (uint)((((long)((int)__pm_val237)) * ((long)((int)__pm_val238))) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(5, 5, c.HI, c.LO, __pm_val237, __pm_val238, true);
                                }
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mflo(4, c.A0, c.LO);
                                }
                                uint __pm_val241 = c.V0;
                                uint __pm_val242 = c.T3;
                                // A2 squared is multiplied by T3. Its high word is read into V1
                                // right away, because the next multiply replaces HI.
                                c.LO = (uint)((((ulong)__pm_val241)) * ((ulong)__pm_val242));
                                c.HI = (uint)(((((ulong)__pm_val241)) * ((ulong)__pm_val242)) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(2, 11, c.HI, c.LO, __pm_val241, __pm_val242, false);
                                }
                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                                }
                                uint __pm_val243 = c.A0;
                                uint __pm_val244 = c.T3;
                                c.LO = (uint)((((ulong)__pm_val243)) * ((ulong)__pm_val244));
                                c.HI = (uint)(((((ulong)__pm_val243)) * ((ulong)__pm_val244)) >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(4, 11, c.HI, c.LO, __pm_val243, __pm_val244, false);
                                }
                                uint __pm_val245 = c.V0;
                                uint __pm_val246 = c.V1;
                                c.V0 = __pm_val245 - __pm_val246;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, __pm_val245, __pm_val246);
                                }
                                uint __pm_val247 = c.V0;
                                c.V0 = c.V0 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(2, 2, 1, c.V0, __pm_val247);
                                }
                                uint __pm_val248 = c.V1;
                                uint __pm_val249 = c.V0;
                                c.V1 = __pm_val248 + __pm_val249;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, __pm_val248, __pm_val249);
                                }
                                uint __pm_val250 = c.V1;
                                // A2 = A2² / 16383.
                                c.A2 = c.V1 >> 13;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(6, 3, 13, c.A2, __pm_val250);
                                }
                                // HI now belongs to the multiply of A0 (A1 squared) by T3, so this
                                // step finishes A1² / 16383.
                                c.A1 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(5, c.A1, c.HI);
                                }
                                uint __pm_val251 = c.A0;
                                uint __pm_val252 = c.A1;
                                c.A0 = __pm_val251 - __pm_val252;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(4, 4, 5, c.A0, __pm_val251, __pm_val252);
                                }
                                uint __pm_val253 = c.A0;
                                c.A0 = c.A0 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(4, 4, 1, c.A0, __pm_val253);
                                }
                                uint __pm_val254 = c.A1;
                                uint __pm_val255 = c.A0;
                                c.A1 = __pm_val254 + __pm_val255;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(5, 5, 4, c.A1, __pm_val254, __pm_val255);
                                }
                                uint __pm_val256 = c.A1;
                                // A1 = A1² / 16383.
                                c.A1 = c.A1 >> 13;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(5, 5, 13, c.A1, __pm_val256);
                                }
                                // The index is sign-extended again into A0. It addresses both the
                                // 16-byte output array and a byte array.
                                uint __pm_val257 = c.T1;
                                c.A0 = c.T1 << 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(4, 9, 16, c.A0, __pm_val257);
                                }
                                uint __pm_val258 = c.A0;
                                c.A0 = unchecked ((uint)((int)c.A0 >> 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(4, 4, 16, c.A0, __pm_val258);
                                }
                                uint __pm_val259 = c.A0;
                                // The output offset is 16 * index. Example: index 2 stores A2 at
                                // T7 + 32 and A1 at T7 + 34, each truncated to its low 16 bits.
                                c.V1 = c.A0 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 4, 4, c.V1, __pm_val259);
                                }
                                uint __pm_val260 = c.V1;
                                uint __pm_val261 = c.T7;
                                // T7 + 16i holds the first value's slot.
                                c.V0 = __pm_val260 + __pm_val261;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 3, 15, c.V0, __pm_val260, __pm_val261);
                                }
                                uint __pm_val262 = c.V1;
                                uint __pm_val263 = c.T8;
                                // T8 + 16i, two bytes further on, holds the second value's slot.
                                c.V1 = __pm_val262 + __pm_val263;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 24, c.V1, __pm_val262, __pm_val263);
                                }
                                memory.WriteU16 (c.V0, (ushort)c.A2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(6, c.V0, c.A2);
                                }
                                memory.WriteU16 (c.V1, (ushort)c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(5, c.V1, c.A1);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val264 = c.At;
                                uint __pm_val265 = c.A0;
                                c.At = __pm_val264 + __pm_val265;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 4, c.At, __pm_val264, __pm_val265);
                                }
                                // The byte for this index, at base − 6768 + index, gets its two
                                // low bits set. The other six bits keep their prior values.
                                c.V0 = memory.ReadU8 (c.At - 6768);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                uint __pm_val266 = c.S4;
                                // S4 is incremented only here, between the read and the write of
                                // the flag byte, so it counts complete matches.
                                c.S4 = c.S4 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(20, 20, unchecked((short)(1)), c.S4, __pm_val266);
                                }
                                uint __pm_val267 = c.V0;
                                // OR 3 sets bits 0 and 1. Example: a byte of 0x80 becomes 0x83.
                                c.V0 = c.V0 | 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 2, unchecked((ushort)(3)), c.V0, __pm_val267);
                                }
                                c.At = unchecked ((uint)((int)(32775) << 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                uint __pm_val268 = c.At;
                                uint __pm_val269 = c.A0;
                                c.At = __pm_val268 + __pm_val269;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 4, c.At, __pm_val268, __pm_val269);
                                }
                                // The byte is stored back to the address it was read from, and the
                                // tracker marks that memory as holding a value it cannot follow.
                                memory.WriteU8 (c.At - 6768, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.At - 6768, c.V0);
                                }
                                uint __pm_val270 = c.T1;
                                // The match path ends like the mismatch paths, with V0 = T1 + 1.
                                c.V0 = c.T1 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, __pm_val270);
                                }
                            }
                        }
                    }
                    // T1 takes the next index from V0, which every path above set to T1 + 1.
                    c.T1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(9, 2, c.T1);
                    }
                    uint __pm_val271 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, __pm_val271);
                    }
                    c.V1 = unchecked ((uint)((int)(32775) << 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // The count byte at base − 6028 is read again on every pass, instead of
                    // reusing the value checked before the loop.
                    c.V1 = memory.ReadU8 (c.V1 - 6028);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    uint __pm_val272 = c.V0;
                    c.V0 = unchecked ((uint)((int)c.V0 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, __pm_val272);
                    }
                    // The loop continues while the sign-extended index is below the count,
                    // compared signed. The count is at most 255, so the 16-bit index never wraps
                    // before the exit. Example: count 3 gives passes for indices 0, 1 and 2.
                    uint __pm_val273 = c.V0;
                    uint __pm_val274 = c.V1;
                    c.V0 = (uint)((int)__pm_val273 < (int)__pm_val274 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, __pm_val273, __pm_val274);
                    }
                    // Leaving here skips the V1 setup for another pass.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // V1 gets the index in its upper half for the sign-extending shift at the top
                    // of the next pass.
                    uint __pm_val278 = c.T1;
                    c.V1 = c.T1 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 9, 16, c.V1, __pm_val278);
                    }
                }
                uint __pm_val275 = c.T1;
                c.V1 = c.T1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 9, 16, c.V1, __pm_val275);
                }
            }
            // The match count becomes the result in V0. Example: three fully matching entries give
            // V0 = 3, and a count byte of 0 gives V0 = 0.
            c.V0 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 20, c.V0);
            }
            // Saved registers are reloaded from the slots they were spilled to. RA gets the
            // caller's value back, but control returns to the caller through the C# return, not
            // through RA.
            c.RA = memory.ReadU32 (c.SP + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 44, c.RA);
            }
            c.S6 = memory.ReadU32 (c.SP + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 40, c.S6);
            }
            c.S5 = memory.ReadU32 (c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 36, c.S5);
            }
            c.S4 = memory.ReadU32 (c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 32, c.S4);
            }
            c.S3 = memory.ReadU32 (c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28, c.S3);
            }
            c.S2 = memory.ReadU32 (c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }
            c.S1 = memory.ReadU32 (c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = memory.ReadU32 (c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint __pm_val276 = c.SP;
            // Adding 48 closes the frame and leaves SP equal to its value on entry.
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, __pm_val276);
            }
        }
    }
}
