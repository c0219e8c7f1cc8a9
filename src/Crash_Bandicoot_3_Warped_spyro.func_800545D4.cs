/*
 * Walks a list of 32-byte records and turns each accepted one into a packet at a moving output
 * cursor, then chains that packet into a bucket chosen by depth. The high byte of a record's first
 * halfword picks one of seven paths: types 0 to 5, and 6 or more. Each path projects its points
 * with the GTE. Most paths drop a record that lies too near, too far or wholly past one screen
 * edge, and the rest write a 16-, 20- or 40-byte packet. A high byte of 0xFF ends the walk, while
 * running short of room stops it early and sets a flag word.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// The method takes only the CPU context c and memory m, and every other input comes from
        /// fixed addresses. Its results are the packets and bucket links written to memory and the
        /// advanced cursor stored back. It puts back the callee-saved registers it used. Other
        /// registers such as T0 to T9, A0 to A3, V0, V1 and At are left holding whatever the last
        /// step put there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800545D4(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // callers must pass a PSMemory.
            PSMemory e = (PSMemory)m;
            // x, y and z keep operand values from before an assignment. The tracker call after it
            // can then be given the inputs as well as the result, even when the destination is
            // also a source, as in c.At = c.At + 12344.
            uint x, y, z;
            // This is set only when a record with high byte 0xFF ends the walk. Every other loop
            // exit is the out-of-room case, and that case leaves it false so the flag word after
            // the loop gets set.
            bool endOfList = false;
            // 0x1F800000 is used as a 48-byte save area, and the twelve registers below fill
            // offsets 0 to 44. They must be saved because the loop uses S0 to S7 as constants and
            // table bases, and GP, SP, FP and RA as record, bucket and cursor pointers. Each
            // trailing PgxpCpu call runs only when Pgxp.CpuTracking is on. It is handed the
            // register numbers and values of the statement before it, and that assignment is the
            // emulated result.
            c.At = 528482304; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            e.WriteU32(c.At, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
            e.WriteU32(c.At + 4, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4, c.S1);
            e.WriteU32(c.At + 8, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8, c.S2);
            e.WriteU32(c.At + 12, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12, c.S3);
            e.WriteU32(c.At + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16, c.S4);
            e.WriteU32(c.At + 20, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20, c.S5);
            e.WriteU32(c.At + 24, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24, c.S6);
            e.WriteU32(c.At + 28, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28, c.S7);
            e.WriteU32(c.At + 32, c.GP); if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32, c.GP);
            e.WriteU32(c.At + 36, c.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36, c.SP);
            e.WriteU32(c.At + 40, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40, c.FP);
            e.WriteU32(c.At + 44, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44, c.RA);
            // 0x80070000 + 0x3038 = 0x80073038 starts a block. Its first five words are loaded
            // into the GTE rotation matrix, and its words at +40, +44 and +48 give the reference
            // point read further down.
            c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = c.At + 12344; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 12344, c.At, x);
            c.T2 = e.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.At, c.T2);
            c.T3 = e.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.At + 4, c.T3);
            c.T4 = e.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.At + 8, c.T4);
            c.T5 = e.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.At + 12, c.T5);
            c.T6 = e.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.At + 16, c.T6);
            // Control registers 0 to 4 hold the rotation matrix and 5 to 7 hold the translation.
            // With the translation zeroed, record vertices are rotated about the origin exactly as
            // built. Types 2, 4 and 5 write translations of their own later in the loop.
            Gte.WriteControl(0, c.T2);
            Gte.WriteControl(1, c.T3);
            Gte.WriteControl(2, c.T4);
            Gte.WriteControl(3, c.T5);
            Gte.WriteControl(4, c.T6);
            Gte.WriteControl(5, 0);
            Gte.WriteControl(6, 0);
            Gte.WriteControl(7, 0);
            // The same block is addressed again for the three reference-point words.
            c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = c.At + 12344; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 12344, c.At, x);
            c.S7 = e.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 40, c.S7);
            c.T8 = e.ReadU32(c.At + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At + 44, c.T8);
            c.T9 = e.ReadU32(c.At + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At + 48, c.T9);
            // Each word is divided by 4 with an arithmetic shift, which rounds toward minus
            // infinity, so 1000 becomes 250 and -3 becomes -1. S7, T8 and T9 then act as the
            // reference point for types 0 to 3 and 6. For those types, Z is a record field minus
            // S7, and X and Y are T8 or T9 minus a record field.
            x = c.S7; c.S7 = unchecked((uint)((int)c.S7 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(23, 23, 2, c.S7, x);
            x = c.T8; c.T8 = unchecked((uint)((int)c.T8 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 2, c.T8, x);
            x = c.T9; c.T9 = unchecked((uint)((int)c.T9 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 2, c.T9, x);
            // DQB is set to 0 here and DQA to 256 just below, so after each projection MAC0 is 256
            // times the perspective divide result. Type 3 reads MAC0 as a size scale. The other
            // paths ignore it.
            Gte.WriteControl(28, 0);
            c.At = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            Gte.WriteControl(27, c.At);
            // T7 becomes the word at 0x8006F794 less 1024, and the subtraction is done a few steps
            // later. Every path compares T7 with the cursor FP before writing and stops the walk
            // once FP has reached T7. The 1024 bytes below that limit are therefore never started,
            // and the largest packet is 40 bytes.
            c.T7 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
            x = c.T7; c.T7 = c.T7 - 2156; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)-2156), c.T7, x);
            c.T7 = e.ReadU32(c.T7); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
            // RA is the current record pointer, loaded from 0x8006F83C. At +0 is a halfword with
            // the table selector in its low byte and the type in its high byte. Byte 3 is a flag
            // cleared and set here, and the words at +4 to +20 carry each type's data. Paths move
            // RA on by 32 partway through, so later reads use RA - 16 for the old +16, RA - 20 for
            // the old +12 and RA - 29 for the old +3.
            c.RA = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
            x = c.RA; c.RA = c.RA - 1988; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)-1988), c.RA, x);
            c.RA = e.ReadU32(c.RA); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.RA, c.RA);
            // FP is the output cursor, loaded from 0x8006F7C4 and stored back there after the
            // loop. Every accepted record moves it on by its packet size of 16, 20 or 40 bytes.
            c.FP = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
            x = c.FP; c.FP = c.FP - 2108; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)-2108), c.FP, x);
            c.FP = e.ReadU32(c.FP); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP, c.FP);
            // SP is the bucket table base, loaded from 0x8006F838. A bucket is 8 bytes: word 0
            // holds the packet linked most recently and word 1 the first packet, and both are zero
            // while the bucket is empty. A depth index n selects the bucket at SP + n * 8.
            c.SP = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(29, c.SP);
            x = c.SP; c.SP = c.SP - 1992; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-1992), c.SP, x);
            c.SP = e.ReadU32(c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.SP, c.SP);
            // GP holds the sign-extended first halfword of a record. Every path reloads it from
            // the next record just before RA moves on, so at the top of the loop it always
            // describes the record at RA.
            c.GP = (uint)(short)e.ReadU16(c.RA); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA, c.GP);
            x = c.T7; c.T7 = c.T7 - 1024; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)-1024), c.T7, x);
            // S0 (0x80066A88) is the base of a signed-halfword table. The first entry is picked by
            // an even byte offset from 0 to 510, and the second entry sits 128 bytes (64 entries)
            // further on, so entries 0 to 319 can be read.
            c.S0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            x = c.S0; c.S0 = c.S0 + 27272; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 27272, c.S0, x);
            // S1 (0x80072520) is a table of addresses indexed by the low byte of the first
            // halfword times 4. Each address starts an array of 8-byte entries. Types 6, 5, 3 and
            // 2 copy the words at +4 and +8 of one entry into their packet.
            c.S1 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            x = c.S1; c.S1 = c.S1 + 9504; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 9504, c.S1, x);
            // S2 = 1 is the value stored into a flag byte, and S3 = 2 is the bound the depth index
            // must exceed in types 0 and 1. S4 = 0x00090000, S5 = 0x00E80000 and S6 = 0x02000000
            // are screen-edge limits, compared with projected positions packed as Y in the high
            // half and X in the low half.
            c.S2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S4 = 589824; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            c.S5 = 15204352; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            c.S6 = 33554432; if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
            // Each pass handles one record. A pass leaves by continue after RA has moved on, by
            // break when the cursor has reached T7, or by break with endOfList set at the end
            // marker. Many assignments appear on both sides of a test, so registers hold the same
            // values whichever way the test goes. On continue or break paths that value goes
            // unused.
            while (true) {
                // This is called once per record, before the record is decoded.
                Interrupts.Poll(c, m);
                // A negative first halfword skips the type dispatch and jumps to the advance step
                // after it. There, At, set to GP >> 8 on this branch, decides between skipping the
                // record and ending the walk.
                if (unchecked((int)c.GP) < 0) {
                    x = c.GP; c.At = unchecked((uint)((int)c.GP >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 28, 8, c.At, x);
                } else {
                    // The dispatch runs on t = GP >> 8, which is 0 to 127 here. At counts down by
                    // one per level, and a zero test that succeeds falls through to the code after
                    // its own else block. That is why types 4, 3, 2, 1 and 0 follow one another
                    // toward the bottom of the method, and type 5 comes right after the block for
                    // 6 or more. For example, t = 3 reaches zero at the fourth test.
                    x = c.GP; c.At = unchecked((uint)((int)c.GP >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 28, 8, c.At, x);
                    if (c.At == 0) {
                        // The -1 left in At on a matching branch is never used, because every path
                        // reloads At before reading it.
                        x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                    } else {
                        x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                        if (c.At == 0) {
                            x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                        } else {
                            x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                            if (c.At == 0) {
                                x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                            } else {
                                x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                                if (c.At == 0) {
                                    x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                                } else {
                                    x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                                    if (c.At == 0) {
                                        x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                                    } else {
                                        x = c.At; c.At = c.At - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-1, c.At, x);
                                        // This block handles type 6 or more: a flat square around
                                        // a record position. Its corner offsets come from two
                                        // table entries 64 apart, each scaled by a size byte. All
                                        // four corners are projected, tested by depth sum and
                                        // screen edges, and written as a 40-byte packet.
                                        if (c.At != 0) {
                                            // Word +4 packs Z in its low half and X in its high
                                            // half. Word +8 packs Y in its low half, a size byte
                                            // in bits 16 to 23 and a table index in bits 24 to 31.
                                            c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                                            c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                                            // This is the room check. If FP has reached T7 (the
                                            // signed difference is zero or less), the walk stops
                                            // here without moving RA, and the flag word is set
                                            // after the loop.
                                            y = c.T7; z = c.FP; c.V0 = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 15, 30, c.V0, y, z);
                                            if (unchecked((int)c.V0) <= 0) {
                                                x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                                                break;
                                            }
                                            // At becomes Z, the low half of word +4 minus S7, so a
                                            // stored 300 with S7 = 250 gives 50. V0 holds the raw
                                            // high half until T8 is subtracted from it below.
                                            x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                                            x = c.At; c.At = c.At & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, x);
                                            x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                                            // The flag byte is cleared before any test, so a
                                            // square that fails a later test keeps 0. It becomes 1
                                            // only once every test has passed.
                                            e.WriteU8(c.RA + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA + 3, 0);
                                            // V1 takes the raw Y field. A1 becomes (word >> 23) &
                                            // 510, which is the top byte times 2, a byte offset
                                            // into S0. For example, top byte 0x40 gives offset 128
                                            // (entry 64), and A2 points 128 bytes further on, at
                                            // entry 128.
                                            x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                                            x = c.A0; c.A1 = c.A0 >> 23; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 23, c.A1, x);
                                            x = c.A1; c.A1 = c.A1 & 510; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 510, c.A1, x);
                                            x = c.A1; y = c.S0; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, x, y);
                                            x = c.A1; c.A2 = c.A1 + 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, 128, c.A2, x);
                                            c.A1 = (uint)(short)e.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                                            c.A2 = (uint)(short)e.ReadU16(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2, c.A2);
                                            // A0 is cut down to bits 16 to 23, the size byte,
                                            // which goes into IR0.
                                            x = c.A0; c.A0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, x);
                                            x = c.A0; c.A0 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 255, c.A0, x);
                                            // X becomes T8 minus the raw X. The Y part becomes T9
                                            // minus the raw Y, moved into the high half so that it
                                            // can be added straight into each packed vertex word.
                                            x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                                            x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                                            x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                                            // IR0 gets the size byte and IR1 and IR2 the two table
                                            // entries. The GPF below multiplies IR0 by IR1 and by
                                            // IR2 into MAC1 and MAC2 without scaling.
                                            Gte.Write(8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 4, c.A0);
                                            Gte.Write(9, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 5, c.A1);
                                            Gte.Write(10, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 6, c.A2);
                                            // T6 becomes the S1 word picked by the low byte of the
                                            // first halfword; for example, low byte 3 reads S1 +
                                            // 12.
                                            x = c.GP; c.T6 = c.GP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 28, 255, c.T6, x);
                                            x = c.T6; c.T6 = c.T6 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, c.T6, x);
                                            Gte.Gpf(0, false);
                                            x = c.T6; y = c.S1; c.T6 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 17, c.T6, x, y);
                                            c.T6 = e.ReadU32(c.T6); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
                                            // MAC1 and MAC2 shifted right by 12 give the offsets
                                            // a1 and a0 in position units. A size of 128 with an
                                            // entry of 2048 gives 128 * 2048 >> 12 = 64.
                                            c.A1 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 25, c.A1);
                                            c.A0 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 26, c.A0);
                                            // The next record's first halfword is fetched before
                                            // RA moves on. Any later test that continues the loop
                                            // therefore already finds GP describing the next
                                            // record.
                                            c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                                            x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                                            x = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 12)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 12, c.A1, x);
                                            x = c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 12)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 12, c.A0, x);
                                            // Four corners are built around the centre (X in V0, Z
                                            // in At), all sharing the Y part V1: (X - a1, Z + a0),
                                            // (X + a0, Z + a1), (X - a0, Z - a1) and (X + a1, Z -
                                            // a0). VXY takes X in its low half and Y in its high
                                            // half, and VZ takes Z. With a0 = 0 and a1 = 64, the
                                            // corners lie 64 units from the centre along X and Z.
                                            x = c.At; y = c.A0; c.A3 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 4, c.A3, x, y);
                                            x = c.V0; y = c.A1; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 5, c.T0, x, y);
                                            x = c.T0; y = c.V1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, x, y);
                                            Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
                                            Gte.Write(1, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
                                            x = c.At; y = c.A1; c.A3 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 5, c.A3, x, y);
                                            x = c.V0; y = c.A0; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 4, c.T0, x, y);
                                            x = c.T0; y = c.V1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, x, y);
                                            Gte.Write(2, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 8, c.T0);
                                            Gte.Write(3, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 7, c.A3);
                                            x = c.At; y = c.A1; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 1, 5, c.A3, x, y);
                                            x = c.V0; y = c.A0; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 4, c.T0, x, y);
                                            x = c.T0; y = c.V1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, x, y);
                                            Gte.Write(4, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 8, c.T0);
                                            Gte.Write(5, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 7, c.A3);
                                            x = c.At; y = c.A0; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 1, 4, c.A3, x, y);
                                            x = c.V0; y = c.A1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 5, c.T0, x, y);
                                            // RTPT projects the three corners loaded so far.
                                            // Corner 3 is finished meanwhile but is loaded only
                                            // after those three results have been read out.
                                            Gte.Rtpt(12, false);
                                            x = c.T0; y = c.V1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, x, y);
                                            // The halfword at old +16 is read without sign
                                            // extension. Its high byte is a depth bias from 0 to
                                            // 255. Its low byte times 8, plus T6, selects an
                                            // 8-byte entry whose words at +4 and +8 become T1 and
                                            // T2.
                                            c.T2 = e.ReadU16(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.RA - 16, c.T2);
                                            // T4 is the word at old +12, which is copied into the
                                            // packet right after the header.
                                            c.T4 = e.ReadU32(c.RA - 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.RA - 20, c.T4);
                                            x = c.T2; c.T3 = c.T2 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 10, 8, c.T3, x);
                                            x = c.T2; c.T2 = c.T2 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, 255, c.T2, x);
                                            x = c.T2; c.T2 = c.T2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 3, c.T2, x);
                                            x = c.T2; y = c.T6; c.T2 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 14, c.T2, x, y);
                                            c.T1 = e.ReadU32(c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 4, c.T1);
                                            c.T2 = e.ReadU32(c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2 + 8, c.T2);
                                            // SXY0 to SXY2 and SZ1 to SZ3 for the first three
                                            // corners must be read before the RTPS below. A single
                                            // projection shifts both FIFOs and would overwrite
                                            // them.
                                            c.At = Gte.Read(12); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 12, c.At);
                                            c.V0 = Gte.Read(13); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 13, c.V0);
                                            c.V1 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
                                            Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
                                            Gte.Write(1, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
                                            c.A1 = Gte.Read(17); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 17, c.A1);
                                            c.A2 = Gte.Read(18); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 18, c.A2);
                                            c.A3 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 19, c.A3);
                                            // RTPS projects corner 3, whose screen position lands
                                            // in SXY2 and whose depth lands in SZ3.
                                            Gte.Rtps(12, false);
                                            // The 40-byte packet has header 0x09000000 at +0, then
                                            // the word from old +12. Screen positions at +8, +16,
                                            // +24 and +32 alternate with entry-derived words at
                                            // +12, +20, +28 and +36. The header's top byte, 9,
                                            // counts the words after it. Its low 24 bits stay zero
                                            // until a later packet in the same bucket links to it.
                                            e.WriteU32(c.FP + 4, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 4, c.T4);
                                            c.T4 = 150994944; if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
                                            e.WriteU32(c.FP, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP, c.T4);
                                            e.WriteU32(c.FP + 12, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.FP + 12, c.T1);
                                            e.WriteU32(c.FP + 36, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.FP + 36, c.T2);
                                            // The two middle words trade bytes between the entry
                                            // words. With T1 = 0xAAAA1122 and T2 = 0xBBBB3344, +28
                                            // gets 0x22 | 0x3300 = 0x00003322, and +20 gets T2
                                            // with bits 8 to 15 taken from T1, giving 0xBBBB1144.
                                            x = c.T1; c.T4 = c.T1 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 9, 255, c.T4, x);
                                            x = c.T2; c.T5 = c.T2 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 10, 65280, c.T5, x);
                                            x = c.T4; y = c.T5; c.T4 = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 13, c.T4, x, y);
                                            e.WriteU32(c.FP + 28, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 28, c.T4);
                                            x = c.T2; c.T4 = c.T2 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 10, 65280, c.T4, x);
                                            x = c.T2; y = c.T4; c.T2 = x ^ y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 12, c.T2, x, y);
                                            x = c.T1; c.T5 = c.T1 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 9, 65280, c.T5, x);
                                            x = c.T2; y = c.T5; c.T2 = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 13, c.T2, x, y);
                                            e.WriteU32(c.FP + 20, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.FP + 20, c.T2);
                                            // A0 gets corner 3's screen position and T0 its depth.
                                            c.A0 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 14, c.A0);
                                            c.T0 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 19, c.T0);
                                            // The depth test uses the sum of the four SZ values,
                                            // and the square is dropped when that sum is below 512
                                            // or at least 32768. Otherwise the bucket index is sum
                                            // >> 7 (the average depth / 32) less the bias. Depths
                                            // 1000, 1100, 1200 and 1300 sum to 4600, 4600 >> 7 =
                                            // 35, and a bias of 5 leaves 30. A negative index also
                                            // drops the square.
                                            x = c.A1; y = c.A2; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, x, y);
                                            x = c.A1; y = c.A3; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, x, y);
                                            x = c.A1; y = c.T0; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, x, y);
                                            x = c.A1; c.A2 = c.A1 - 512; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, unchecked((short)-512), c.A2, x);
                                            if (unchecked((int)c.A2) < 0) {
                                                x = c.A1; c.A2 = c.A1 - 32768; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, unchecked((short)-32768), c.A2, x);
                                                continue;
                                            }
                                            x = c.A1; c.A2 = c.A1 - 32768; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, unchecked((short)-32768), c.A2, x);
                                            if (unchecked((int)c.A2) >= 0) {
                                                x = c.A1; c.A1 = c.A1 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 7, c.A1, x);
                                                continue;
                                            }
                                            x = c.A1; c.A1 = c.A1 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 7, c.A1, x);
                                            x = c.A1; y = c.T3; c.T3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 11, c.T3, x, y);
                                            if (unchecked((int)c.T3) < 0) {
                                                x = c.T3; c.T3 = c.T3 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 3, c.T3, x);
                                                continue;
                                            }
                                            // The index times 8 gives the bucket's byte offset,
                                            // which is 240 in the example above.
                                            x = c.T3; c.T3 = c.T3 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 3, c.T3, x);
                                            // The four screen positions are stored now. If an edge
                                            // test below drops the square, the cursor has not
                                            // moved, and the next accepted packet overwrites them.
                                            e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                                            e.WriteU32(c.FP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16, c.V0);
                                            e.WriteU32(c.FP + 24, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 24, c.V1);
                                            e.WriteU32(c.FP + 32, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 32, c.A0);
                                            // The edge tests compare whole packed words as signed
                                            // values, and the square is dropped only when all four
                                            // corners fail the same test. The tests are: word >
                                            // 0x00090000 (Y of 10 or more, or 9 with nonzero X);
                                            // word < 0x00E80000 (Y below 232); low half as signed
                                            // > 0; and low half as signed < 512. A corner at X 80,
                                            // Y 100 (word 0x00640050) passes all four.
                                            x = c.At; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 1, 20, c.A1, x, y);
                                            if (unchecked((int)c.A1) > 0) {
                                                x = c.V0; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 20, c.A1, x, y);
                                            } else {
                                                x = c.V0; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 20, c.A1, x, y);
                                                if (unchecked((int)c.A1) > 0) {
                                                    x = c.V1; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 20, c.A1, x, y);
                                                } else {
                                                    x = c.V1; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 20, c.A1, x, y);
                                                    if (unchecked((int)c.A1) > 0) {
                                                        x = c.A0; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 20, c.A1, x, y);
                                                    } else {
                                                        x = c.A0; y = c.S4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 20, c.A1, x, y);
                                                        if (unchecked((int)c.A1) <= 0) {
                                                            x = c.At; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 1, 21, c.A1, x, y);
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // The second group drops the square when every corner
                                            // has Y of 232 or more.
                                            x = c.At; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 1, 21, c.A1, x, y);
                                            if (unchecked((int)c.A1) < 0) {
                                                x = c.V0; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 21, c.A1, x, y);
                                            } else {
                                                x = c.V0; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 21, c.A1, x, y);
                                                if (unchecked((int)c.A1) < 0) {
                                                    x = c.V1; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 21, c.A1, x, y);
                                                } else {
                                                    x = c.V1; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 21, c.A1, x, y);
                                                    if (unchecked((int)c.A1) < 0) {
                                                        x = c.A0; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 21, c.A1, x, y);
                                                    } else {
                                                        x = c.A0; y = c.S5; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 21, c.A1, x, y);
                                                        if (unchecked((int)c.A1) >= 0) {
                                                            x = c.At; c.A1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 1, 16, c.A1, x);
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // The third group drops it when every corner's X, read
                                            // as a signed 16-bit value, is 0 or less.
                                            x = c.At; c.A1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 1, 16, c.A1, x);
                                            if (unchecked((int)c.A1) > 0) {
                                                x = c.V0; c.A1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, x);
                                            } else {
                                                x = c.V0; c.A1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, x);
                                                if (unchecked((int)c.A1) > 0) {
                                                    x = c.V1; c.A1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, x);
                                                } else {
                                                    x = c.V1; c.A1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, x);
                                                    if (unchecked((int)c.A1) > 0) {
                                                        x = c.A0; c.A1 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, x);
                                                    } else {
                                                        x = c.A0; c.A1 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, x);
                                                        if (unchecked((int)c.A1) <= 0) {
                                                            x = c.At; c.A1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 1, 16, c.A1, x);
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // The fourth group drops it when every corner's X is
                                            // 512 or more, tested as (word << 16) - 0x02000000.
                                            x = c.At; c.A1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 1, 16, c.A1, x);
                                            x = c.A1; y = c.S6; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 22, c.A1, x, y);
                                            if (unchecked((int)c.A1) < 0) {
                                                x = c.V0; c.A1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, x);
                                            } else {
                                                x = c.V0; c.A1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, x);
                                                x = c.A1; y = c.S6; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 22, c.A1, x, y);
                                                if (unchecked((int)c.A1) < 0) {
                                                    x = c.V1; c.A1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, x);
                                                } else {
                                                    x = c.V1; c.A1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, x);
                                                    x = c.A1; y = c.S6; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 22, c.A1, x, y);
                                                    if (unchecked((int)c.A1) < 0) {
                                                        x = c.A0; c.A1 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, x);
                                                    } else {
                                                        x = c.A0; c.A1 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, x);
                                                        x = c.A1; y = c.S6; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 22, c.A1, x, y);
                                                        if (unchecked((int)c.A1) >= 0) {
                                                            x = c.T3; y = c.SP; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 11, 29, c.A1, x, y);
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // A1 is the address of the chosen bucket.
                                            x = c.T3; y = c.SP; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 11, 29, c.A1, x, y);
                                            // The square is accepted, so its record's flag byte
                                            // (old +3) becomes 1.
                                            e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                                            // Linking swaps the new packet's address into the
                                            // bucket's word 0. A zero old value means the bucket
                                            // was empty, so word 1 also gets the packet as its
                                            // first entry. Otherwise the previous last packet's
                                            // header gets the new address in its low 24 bits, and
                                            // its top count byte is left as is. With FP =
                                            // 0x800A1234 that writes halfword 0x1234 and byte
                                            // 0x0A.
                                            c.At = e.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
                                            e.WriteU32(c.A1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1, c.FP);
                                            if (c.At == 0) {
                                                x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                            } else {
                                                x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                                e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                                                e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                                                // The cursor moves past the 40-byte packet.
                                                x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                                continue;
                                            }
                                            e.WriteU32(c.A1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1 + 4, c.FP);
                                            x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                            continue;
                                        }
                                        // This is type 5: four corners offset around a translation
                                        // stored in the record, using a diagonal matrix instead of
                                        // the scene rotation, then projected and linked by depth.
                                        // Word +4 packs X in its low half and Y in its high half.
                                        // Word +8 packs Z, a size byte and a table index. This
                                        // path tests only the biased depth index, and it never
                                        // touches the flag byte.
                                        c.A1 = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.RA + 4, c.A1);
                                        c.A2 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.RA + 8, c.A2);
                                        // This is the same room check as the other paths.
                                        y = c.T7; z = c.FP; c.At = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 15, 30, c.At, y, z);
                                        if (unchecked((int)c.At) <= 0) {
                                            x = c.GP; c.At = c.GP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 28, 255, c.At, x);
                                            break;
                                        }
                                        // At becomes the S1 address for the record's low byte.
                                        x = c.GP; c.At = c.GP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 28, 255, c.At, x);
                                        x = c.At; c.At = c.At << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, x);
                                        x = c.At; y = c.S1; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, x, y);
                                        c.At = e.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
                                        // V0 gets the size byte. The table index is the top byte
                                        // plus 32, wrapping at 256, because ((word >> 23) + 64) &
                                        // 510 drops bit 23 and adds 64 bytes. A top byte of 240
                                        // gives entry (240 + 32) & 255 = 16, and the second entry
                                        // read is 80.
                                        x = c.A2; c.V0 = c.A2 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, 16, c.V0, x);
                                        x = c.V0; c.V0 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, x);
                                        x = c.A2; c.V1 = c.A2 >> 23; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 23, c.V1, x);
                                        x = c.V1; c.V1 = c.V1 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, x);
                                        x = c.V1; c.A0 = c.V1 & 510; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 510, c.A0, x);
                                        c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                                        x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                                        x = c.A0; y = c.S0; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 16, c.V1, x, y);
                                        x = c.V1; c.A0 = c.V1 + 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 128, c.A0, x);
                                        c.V1 = (uint)(short)e.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1);
                                        c.A0 = (uint)(short)e.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
                                        Gte.Write(8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 2, c.V0);
                                        Gte.Write(9, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 3, c.V1);
                                        Gte.Write(10, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 4, c.A0);
                                        // The translation comes from the record at four times
                                        // scale. X is the signed low half of word +4 times 4. Y is
                                        // word +4 >> 14 as signed (four times the high half plus
                                        // the top two bits of the low half). Z is the signed low
                                        // half of word +8 times 4.
                                        x = c.A1; c.V0 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, x);
                                        x = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 14)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, x);
                                        Gte.Gpf(0, false);
                                        x = c.A1; c.V1 = unchecked((uint)((int)c.A1 >> 14)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 14, c.V1, x);
                                        x = c.A2; c.A0 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 16, c.A0, x);
                                        x = c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 14)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, x);
                                        // A1 = Z >> 7 with an unsigned shift is the depth index
                                        // before bias. A Z field of 3200 gives 12800 and index
                                        // 100.
                                        x = c.A0; c.A1 = c.A0 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 7, c.A1, x);
                                        // The translation is loaded after the GPF has started. It
                                        // is used only by the projections further down.
                                        Gte.WriteControl(5, c.V0);
                                        Gte.WriteControl(6, c.V1);
                                        Gte.WriteControl(7, c.A0);
                                        // MAC1 and MAC2 from the GPF are shifted right by 10
                                        // (signed) to give the offsets a2 and a3. That is four
                                        // times the scale of type 6, which shifts by 12.
                                        c.A2 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
                                        c.A3 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
                                        x = c.A2; c.A2 = unchecked((uint)((int)c.A2 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 10, c.A2, x);
                                        x = c.A3; c.A3 = unchecked((uint)((int)c.A3 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 10, c.A3, x);
                                        // The corners sit at Z 0: VXY0 = (-a2, -a3), VXY1 = (a3,
                                        // -a2), VXY2 = (-a3, a2), and later VXY0 again = (a2, a3).
                                        // Each is packed with X masked into the low half and Y in
                                        // the high half. With a2 = 20 and a3 = 0, they lie 20
                                        // units from the centre along each axis.
                                        Gte.Write(1, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
                                        x = 0; y = c.A2; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 6, c.T0, x, y);
                                        x = 0; y = c.A3; c.T1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 7, c.T1, x, y);
                                        x = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, x);
                                        x = c.T0; c.T0 = c.T0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, x);
                                        x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                                        Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
                                        Gte.Write(3, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 0, 0);
                                        x = 0; y = c.A2; c.T1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 6, c.T1, x, y);
                                        x = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, x);
                                        x = c.A3; c.T0 = c.A3 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 7, 65535, c.T0, x);
                                        x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                                        Gte.Write(2, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 8, c.T0);
                                        Gte.Write(5, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 0, 0);
                                        x = 0; y = c.A3; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 7, c.T0, x, y);
                                        x = c.A2; c.T1 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 6, 16, c.T1, x);
                                        x = c.T0; c.T0 = c.T0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, x);
                                        x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                                        Gte.Write(4, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 8, c.T0);
                                        c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                                        c.V1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                                        // The scene matrix is saved in A2, A3, T0, T1 and T2 and
                                        // replaced by a diagonal one with 4096, 2560 and 4096 on
                                        // the diagonal. At 4096 per unit, X and Z pass unchanged
                                        // and Y is scaled by 0.625. The corners therefore stay
                                        // around the translated position instead of turning with
                                        // the scene.
                                        c.A2 = Gte.ReadControl(0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                        c.A3 = Gte.ReadControl(1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                        c.T0 = Gte.ReadControl(2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                        c.T1 = Gte.ReadControl(3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                        c.T2 = Gte.ReadControl(4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                                        Gte.WriteControl(1, 0);
                                        Gte.WriteControl(3, 0);
                                        c.T3 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                                        Gte.WriteControl(0, c.T3);
                                        Gte.WriteControl(4, c.T3);
                                        c.T3 = 2560; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                                        Gte.WriteControl(2, c.T3);
                                        x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                                        x = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, x);
                                        // RTPT projects corners 0 to 2 around the translation.
                                        // Corner 3 is loaded and projected by the RTPS below,
                                        // after SXY0 to SXY2 have been read.
                                        Gte.Rtpt(12, false);
                                        x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                                        // In the halfword at old +16, the high byte is the bias
                                        // and the low byte the entry index. The word at old +12
                                        // goes to packet +4.
                                        c.T3 = e.ReadU16(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.RA - 16, c.T3);
                                        c.V1 = e.ReadU32(c.RA - 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.RA - 20, c.V1);
                                        x = c.T3; c.T4 = c.T3 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 11, 8, c.T4, x);
                                        x = c.A1; y = c.T4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 12, c.A1, x, y);
                                        // A depth index below zero after the bias drops the
                                        // record. For example, a Z field of 3200 with bias 100
                                        // gives index 0 and is kept.
                                        if (unchecked((int)c.A1) < 0) {
                                            x = c.T3; c.T4 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 11, 255, c.T4, x);
                                            continue;
                                        }
                                        // The entry address is the S1 address plus index * 8, read
                                        // at +4 and +8 as in type 6.
                                        x = c.T3; c.T4 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 11, 255, c.T4, x);
                                        x = c.T4; c.T4 = c.T4 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 3, c.T4, x);
                                        x = c.At; y = c.T4; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 12, c.At, x, y);
                                        c.T3 = e.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.At + 4, c.T3);
                                        c.T4 = e.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.At + 8, c.T4);
                                        // SXY0, SXY1 and SXY2 are taken before the RTPS for corner
                                        // 3 shifts the FIFO. Corner 3's position is read from SXY2
                                        // afterwards.
                                        c.At = Gte.Read(12); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 12, c.At);
                                        Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                                        Gte.Write(1, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
                                        c.V0 = Gte.Read(13); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 13, c.V0);
                                        c.A0 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 14, c.A0);
                                        Gte.Rtps(12, false);
                                        // This path uses the same 40-byte layout, header and byte
                                        // mixing as type 6.
                                        e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                                        e.WriteU32(c.FP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16, c.V0);
                                        e.WriteU32(c.FP + 24, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 24, c.A0);
                                        e.WriteU32(c.FP + 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 4, c.V1);
                                        c.At = 150994944; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        e.WriteU32(c.FP, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP, c.At);
                                        e.WriteU32(c.FP + 12, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.FP + 12, c.T3);
                                        e.WriteU32(c.FP + 36, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 36, c.T4);
                                        x = c.T3; c.At = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 11, 255, c.At, x);
                                        x = c.T4; c.V0 = c.T4 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 12, 65280, c.V0, x);
                                        x = c.At; y = c.V0; c.At = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, x, y);
                                        e.WriteU32(c.FP + 28, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 28, c.At);
                                        x = c.T4; c.At = c.T4 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 12, 65280, c.At, x);
                                        x = c.T4; y = c.At; c.T4 = x ^ y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 1, c.T4, x, y);
                                        x = c.T3; c.At = c.T3 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 11, 65280, c.At, x);
                                        x = c.T4; y = c.At; c.T4 = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 1, c.T4, x, y);
                                        c.At = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 14, c.At);
                                        e.WriteU32(c.FP + 20, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 20, c.T4);
                                        e.WriteU32(c.FP + 32, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 32, c.At);
                                        // The saved scene matrix goes back and the translation is
                                        // cleared, so on this path the next record finds the GTE
                                        // as it was at the start of the walk.
                                        Gte.WriteControl(0, c.A2);
                                        Gte.WriteControl(1, c.A3);
                                        Gte.WriteControl(2, c.T0);
                                        Gte.WriteControl(3, c.T1);
                                        Gte.WriteControl(4, c.T2);
                                        Gte.WriteControl(5, 0);
                                        Gte.WriteControl(6, 0);
                                        Gte.WriteControl(7, 0);
                                        // The bucket offset is the depth index times 8, and the
                                        // link then swaps in the same way as type 6.
                                        x = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, x);
                                        x = c.A1; y = c.SP; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 29, c.A1, x, y);
                                        c.At = e.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
                                        e.WriteU32(c.A1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1, c.FP);
                                        if (c.At == 0) {
                                            x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                        } else {
                                            x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                            e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                                            e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                                            x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                            continue;
                                        }
                                        e.WriteU32(c.A1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1 + 4, c.FP);
                                        x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                        continue;
                                    }
                                    // This is type 4: two points given directly as translations,
                                    // each projected through a zero vertex. Word +4 holds the
                                    // first point's X (low half) and Y (high half), word +8 its Z
                                    // (low) and the second point's X (high), and word +12 the
                                    // second point's Y (low) and Z (high). Only the first point is
                                    // tested, and the packet is 20 bytes.
                                    c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                                    c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                                    x = c.At; c.V0 = unchecked((uint)((int)c.At >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 1, 16, c.V0, x);
                                    x = c.At; c.At = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 16, c.At, x);
                                    x = c.At; c.At = unchecked((uint)((int)c.At >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 16, c.At, x);
                                    x = c.A0; c.V1 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, x);
                                    x = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, x);
                                    Gte.WriteControl(5, c.At);
                                    Gte.WriteControl(6, c.V0);
                                    Gte.WriteControl(7, c.V1);
                                    // A zero vertex makes each projection depend on the
                                    // translation alone. The points are used as given rather than
                                    // measured from the reference point.
                                    Gte.Write(0, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 0, 0);
                                    Gte.Write(1, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
                                    y = c.T7; z = c.FP; c.At = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 15, 30, c.At, y, z);
                                    if (unchecked((int)c.At) <= 0) {
                                        x = c.A0; c.At = unchecked((uint)((int)c.A0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 4, 16, c.At, x);
                                        break;
                                    }
                                    x = c.A0; c.At = unchecked((uint)((int)c.A0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 4, 16, c.At, x);
                                    Gte.Rtps(12, false);
                                    // The second point's Y and Z come from word +12, and its X
                                    // from the signed high half of word +8.
                                    c.V1 = e.ReadU32(c.RA + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.RA + 12, c.V1);
                                    c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                                    x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                                    x = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, x);
                                    x = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, x);
                                    x = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, x);
                                    // The flag is cleared after RA has moved, so the old +3 byte
                                    // is at RA - 29.
                                    e.WriteU8(c.RA - 29, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, 0);
                                    Gte.WriteControl(5, c.At);
                                    Gte.WriteControl(6, c.V0);
                                    Gte.WriteControl(7, c.V1);
                                    // The first point's depth and screen position are read before
                                    // the second RTPS replaces them in the FIFOs.
                                    c.V0 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 19, c.V0);
                                    c.At = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 14, c.At);
                                    Gte.Rtps(12, false);
                                    // The words at old +16 and old +20 become packet words +4 and
                                    // +12. The top byte of old +20 also serves as the depth bias.
                                    c.A0 = e.ReadU32(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA - 16, c.A0);
                                    c.A1 = e.ReadU32(c.RA - 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.RA - 12, c.A1);
                                    // The translation is zeroed here, before any test, so no exit
                                    // from this path leaves it set.
                                    Gte.WriteControl(5, 0);
                                    Gte.WriteControl(6, 0);
                                    Gte.WriteControl(7, 0);
                                    // The first point is dropped when SZ is 64 or less, or 2048 or
                                    // more. The four edge tests below then drop it for a word not
                                    // above 0x00090000, Y of 232 or more, X of 0 or less, or X of
                                    // 512 or more.
                                    x = c.V0; c.V1 = c.V0 - 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-64), c.V1, x);
                                    if (unchecked((int)c.V1) <= 0) {
                                        x = c.V0; c.V1 = c.V0 - 2048; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-2048), c.V1, x);
                                        continue;
                                    }
                                    x = c.V0; c.V1 = c.V0 - 2048; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-2048), c.V1, x);
                                    if (unchecked((int)c.V1) >= 0) {
                                        x = c.At; y = c.S4; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 20, c.V1, x, y);
                                        continue;
                                    }
                                    x = c.At; y = c.S4; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 20, c.V1, x, y);
                                    if (unchecked((int)c.V1) <= 0) {
                                        x = c.At; y = c.S5; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 21, c.V1, x, y);
                                        continue;
                                    }
                                    x = c.At; y = c.S5; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 21, c.V1, x, y);
                                    if (unchecked((int)c.V1) >= 0) {
                                        x = c.At; c.V1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 16, c.V1, x);
                                        continue;
                                    }
                                    x = c.At; c.V1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 16, c.V1, x);
                                    if (unchecked((int)c.V1) <= 0) {
                                        x = c.V1; y = c.S6; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                                        continue;
                                    }
                                    x = c.V1; y = c.S6; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                                    if (unchecked((int)c.V1) >= 0) {
                                        x = c.V0; c.V0 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, x);
                                        continue;
                                    }
                                    // The depth index is SZ >> 5; for example, SZ 1600 gives 50.
                                    x = c.V0; c.V0 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, x);
                                    e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                                    // This is the second point's screen position, taken after the
                                    // tests and not tested itself.
                                    c.V1 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
                                    // The 20-byte packet is header 0x04000000, then the word from
                                    // old +16, the first position, the word from old +20 and the
                                    // second position. The header's top byte, 4, counts the words
                                    // after it.
                                    e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                                    e.WriteU32(c.FP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16, c.V1);
                                    e.WriteU32(c.FP + 4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 4, c.A0);
                                    e.WriteU32(c.FP + 12, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 12, c.A1);
                                    // Unlike the other paths, an index pushed below zero by the
                                    // bias is clamped to 0 instead of dropping the record. Index
                                    // 50 with bias 60 goes to bucket 0.
                                    x = c.A1; c.A1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 24, c.A1, x);
                                    x = c.V0; y = c.A1; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, x, y);
                                    if (unchecked((int)c.V0) >= 0) {
                                        // Both branches load the header into At, and only the
                                        // negative case also zeroes the index.
                                        c.At = 67108864; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    } else {
                                        c.At = 67108864; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU32(c.FP, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP, c.At);
                                    x = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, x);
                                    x = c.V0; y = c.SP; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 29, c.V1, x, y);
                                    // This is the same bucket swap as in type 6, and the cursor
                                    // advances by 20.
                                    c.At = e.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
                                    e.WriteU32(c.V1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1, c.FP);
                                    if (c.At == 0) {
                                        x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                    } else {
                                        x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                        e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                                        e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                                        x = c.FP; c.FP = c.FP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, x);
                                        continue;
                                    }
                                    e.WriteU32(c.V1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1 + 4, c.FP);
                                    x = c.FP; c.FP = c.FP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, x);
                                    continue;
                                }
                                // This is type 3: a screen-aligned rectangle centred on one
                                // projected point, sized by two record bytes scaled by depth.
                                // Position decoding matches type 6, and word +8 also holds a width
                                // byte in bits 16 to 23 and a height byte in bits 24 to 31.
                                c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                                c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                                y = c.T7; z = c.FP; c.V0 = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 15, 30, c.V0, y, z);
                                if (unchecked((int)c.V0) <= 0) {
                                    x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                                    break;
                                }
                                x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                                x = c.At; c.At = c.At & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, x);
                                x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                                x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                                Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
                                x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                                x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                                x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                                x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                                Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                                // The flag byte is cleared before RA moves on and set again only
                                // after the depth and edge tests pass.
                                e.WriteU8(c.RA + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA + 3, 0);
                                x = c.GP; c.At = c.GP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 28, 255, c.At, x);
                                Gte.Rtps(12, false);
                                x = c.At; c.At = c.At << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, x);
                                x = c.At; y = c.S1; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, x, y);
                                c.At = e.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
                                // IR1 gets the width byte and IR2 the height byte. IR0 gets the
                                // projection scale once the point has passed its tests.
                                x = c.A0; c.V0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 16, c.V0, x);
                                x = c.V0; c.V0 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, x);
                                x = c.A0; c.V1 = c.A0 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 24, c.V1, x);
                                Gte.Write(9, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 2, c.V0);
                                Gte.Write(10, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 3, c.V1);
                                c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                                x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                                // These are the depth SZ3 and screen position SXY2 of the
                                // projected point.
                                c.V1 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 19, c.V1);
                                c.V0 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
                                // The point is dropped when SZ is below 128 or at least 8192, and
                                // then by the four single-point edge tests.
                                x = c.V1; c.A0 = c.V1 - 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)-128), c.A0, x);
                                if (unchecked((int)c.A0) < 0) {
                                    x = c.V1; c.A0 = c.V1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)-8192), c.A0, x);
                                    continue;
                                }
                                x = c.V1; c.A0 = c.V1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)-8192), c.A0, x);
                                if (unchecked((int)c.A0) >= 0) {
                                    x = c.V0; y = c.S4; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 20, c.A0, x, y);
                                    continue;
                                }
                                x = c.V0; y = c.S4; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 20, c.A0, x, y);
                                if (unchecked((int)c.A0) <= 0) {
                                    x = c.V0; y = c.S5; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 21, c.A0, x, y);
                                    continue;
                                }
                                x = c.V0; y = c.S5; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 21, c.A0, x, y);
                                // The halfword at old +16 (bias in the high byte, entry index in
                                // the low byte) is read between tests and used only if the point
                                // passes.
                                c.A1 = e.ReadU16(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.RA - 16, c.A1);
                                if (unchecked((int)c.A0) >= 0) {
                                    x = c.V0; c.A0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, x);
                                    continue;
                                }
                                x = c.V0; c.A0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, x);
                                if (unchecked((int)c.A0) <= 0) {
                                    x = c.A0; y = c.S6; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 22, c.A0, x, y);
                                    continue;
                                }
                                x = c.A0; y = c.S6; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 22, c.A0, x, y);
                                if (unchecked((int)c.A0) >= 0) {
                                    x = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 5, c.V1, x);
                                    continue;
                                }
                                // The depth index before bias is SZ >> 5.
                                x = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 5, c.V1, x);
                                e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                                // With DQA 256 and DQB 0, MAC0 >> 12 is the projection's divide
                                // result divided by 16, about 4096 * H / SZ. At SZ = 4 * H the
                                // scale in IR0 is about 1024, so the rectangle shrinks as depth
                                // grows.
                                c.A0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
                                // A2 is the bias. An index it makes negative drops the point, and
                                // the flag byte already set above stays 1 in that case.
                                x = c.A1; c.A2 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 8, c.A2, x);
                                x = c.A0; c.A0 = c.A0 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 12, c.A0, x);
                                Gte.Write(8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 4, c.A0);
                                x = c.V1; y = c.A2; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, x, y);
                                if (unchecked((int)c.V1) < 0) {
                                    x = c.A1; c.A1 = c.A1 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, x);
                                    continue;
                                }
                                x = c.A1; c.A1 = c.A1 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, x);
                                // GPF multiplies the scale in IR0 by the width and height bytes
                                // into MAC1 and MAC2.
                                Gte.Gpf(0, false);
                                x = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, x);
                                x = c.At; y = c.A1; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, x, y);
                                c.A0 = e.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 4, c.A0);
                                c.A1 = e.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 8, c.A1);
                                // Width and height in screen units are MAC >> 12, shifted
                                // unsigned; width byte 64 at scale 1024 gives 16. T0 and T1 are
                                // half-sizes, with T1 and A3 moved into the Y half.
                                c.A2 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
                                c.A3 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
                                x = c.A2; c.A2 = c.A2 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 12, c.A2, x);
                                x = c.A3; c.A3 = c.A3 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 12, c.A3, x);
                                x = c.A2; c.T0 = c.A2 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 6, 1, c.T0, x);
                                // The word at old +12 goes to packet +4.
                                c.At = e.ReadU32(c.RA - 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA - 20, c.At);
                                x = c.A3; c.T1 = c.A3 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 7, 1, c.T1, x);
                                x = c.A3; c.A3 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, x);
                                x = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, x);
                                // The corners are built from the centre: +32 is the centre plus
                                // both half-sizes, +24 is that minus the width, +16 is +32 minus
                                // the height, and +8 is +16 minus the width. A centre at X 100, Y
                                // 50 with width 16 and height 8 gives (108, 54), (92, 54), (108,
                                // 46) and (92, 46).
                                x = c.V0; y = c.T0; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, x, y);
                                x = c.V0; y = c.T1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, x, y);
                                e.WriteU32(c.FP + 4, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 4, c.At);
                                e.WriteU32(c.FP + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 32, c.V0);
                                x = c.V0; y = c.A2; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 2, 6, c.At, x, y);
                                e.WriteU32(c.FP + 24, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 24, c.At);
                                x = c.V0; y = c.A3; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 2, 7, c.At, x, y);
                                e.WriteU32(c.FP + 16, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 16, c.At);
                                x = c.At; y = c.A2; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 6, c.At, x, y);
                                e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                                // The entry words and byte mixing follow type 6, with header
                                // 0x09000000 and a 40-byte advance.
                                e.WriteU32(c.FP + 12, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 12, c.A0);
                                e.WriteU32(c.FP + 36, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 36, c.A1);
                                x = c.A0; c.At = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 4, 255, c.At, x);
                                x = c.A1; c.V0 = c.A1 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 65280, c.V0, x);
                                x = c.At; y = c.V0; c.At = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, x, y);
                                e.WriteU32(c.FP + 28, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 28, c.At);
                                x = c.A1; c.At = c.A1 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 5, 65280, c.At, x);
                                x = c.A1; y = c.At; c.A1 = x ^ y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 1, c.A1, x, y);
                                x = c.A0; c.At = c.A0 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 4, 65280, c.At, x);
                                x = c.A1; y = c.At; c.A1 = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 1, c.A1, x, y);
                                e.WriteU32(c.FP + 20, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 20, c.A1);
                                c.At = 150994944; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                e.WriteU32(c.FP, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP, c.At);
                                x = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, x);
                                x = c.V1; y = c.SP; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 29, c.V1, x, y);
                                c.At = e.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
                                e.WriteU32(c.V1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1, c.FP);
                                if (c.At == 0) {
                                    x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                } else {
                                    x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                    e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                                    e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                                    x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                    continue;
                                }
                                e.WriteU32(c.V1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1 + 4, c.FP);
                                x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                continue;
                            }
                            // This is type 2: type 5's diagonal-matrix corners placed at a
                            // projected record point instead of a stored translation. Position
                            // decoding matches type 3, the table index is the top byte of word +8
                            // plus 32 as in type 5, and the point must pass the type 3 depth and
                            // edge tests.
                            c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                            c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                            y = c.T7; z = c.FP; c.V0 = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 15, 30, c.V0, y, z);
                            if (unchecked((int)c.V0) <= 0) {
                                x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                                break;
                            }
                            x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                            x = c.At; c.At = c.At & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, x);
                            x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                            x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                            Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
                            x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                            x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                            x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                            x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                            e.WriteU8(c.RA + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA + 3, 0);
                            Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                            x = c.GP; c.At = c.GP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 28, 255, c.At, x);
                            x = c.At; c.At = c.At << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, x);
                            Gte.Rtps(12, false);
                            x = c.At; y = c.S1; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, x, y);
                            c.At = e.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
                            x = c.A0; c.V0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 16, c.V0, x);
                            x = c.V0; c.V0 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, x);
                            x = c.A0; c.V1 = c.A0 >> 23; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 23, c.V1, x);
                            x = c.V1; c.V1 = c.V1 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, x);
                            x = c.V1; c.A0 = c.V1 & 510; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 510, c.A0, x);
                            c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                            x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                            x = c.A0; y = c.S0; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 16, c.V1, x, y);
                            x = c.V1; c.A0 = c.V1 + 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 128, c.A0, x);
                            // These are SZ3 and SXY2 of the projected point. V1 gets the first
                            // table entry, and A0 gets the second one between tests.
                            c.A1 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 19, c.A1);
                            c.A2 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 14, c.A2);
                            c.V1 = (uint)(short)e.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1);
                            x = c.A1; c.A3 = c.A1 - 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, unchecked((short)-128), c.A3, x);
                            if (unchecked((int)c.A3) < 0) {
                                x = c.A1; c.A3 = c.A1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, unchecked((short)-8192), c.A3, x);
                                continue;
                            }
                            x = c.A1; c.A3 = c.A1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, unchecked((short)-8192), c.A3, x);
                            if (unchecked((int)c.A3) >= 0) {
                                x = c.A2; y = c.S4; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 6, 20, c.A3, x, y);
                                continue;
                            }
                            x = c.A2; y = c.S4; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 6, 20, c.A3, x, y);
                            if (unchecked((int)c.A3) <= 0) {
                                x = c.A2; y = c.S5; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 6, 21, c.A3, x, y);
                                continue;
                            }
                            x = c.A2; y = c.S5; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 6, 21, c.A3, x, y);
                            c.A0 = (uint)(short)e.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
                            if (unchecked((int)c.A3) >= 0) {
                                x = c.A2; c.A3 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 6, 16, c.A3, x);
                                continue;
                            }
                            x = c.A2; c.A3 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 6, 16, c.A3, x);
                            if (unchecked((int)c.A3) <= 0) {
                                x = c.A3; y = c.S6; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 22, c.A3, x, y);
                                continue;
                            }
                            x = c.A3; y = c.S6; c.A3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 22, c.A3, x, y);
                            if (unchecked((int)c.A3) >= 0) {
                                x = c.A1; c.A1 = c.A1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 5, c.A1, x);
                                continue;
                            }
                            // The depth index before bias is SZ >> 5. The bias from old +16 is
                            // subtracted after the RTPT below.
                            x = c.A1; c.A1 = c.A1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 5, c.A1, x);
                            Gte.Write(8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 2, c.V0);
                            Gte.Write(9, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 3, c.V1);
                            Gte.Write(10, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 4, c.A0);
                            // MAC1 to MAC3 still hold the view-space position from the earlier
                            // RTPS, because writing IR registers leaves them alone. They must be
                            // read before the GPF overwrites them. Shifted left by 2, they become
                            // the translation, matching the four-times scale of type 5.
                            c.V0 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 25, c.V0);
                            c.V1 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 26, c.V1);
                            c.A0 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 27, c.A0);
                            Gte.Gpf(0, false);
                            // The flag is set once the depth and edge tests pass. It stays 1 even
                            // if the bias test below drops the record.
                            e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                            x = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, x);
                            x = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, x);
                            x = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, x);
                            Gte.WriteControl(5, c.V0);
                            Gte.WriteControl(6, c.V1);
                            Gte.WriteControl(7, c.A0);
                            // From here up to the linking step, the path repeats type 5: offsets
                            // are MAC >> 10, the corners sit at Z 0, the diagonal matrix is
                            // swapped in, then RTPT and RTPS, the entry words, a 40-byte packet,
                            // and the matrix put back.
                            c.A2 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
                            c.A3 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
                            x = c.A2; c.A2 = unchecked((uint)((int)c.A2 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 10, c.A2, x);
                            x = c.A3; c.A3 = unchecked((uint)((int)c.A3 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 10, c.A3, x);
                            Gte.Write(1, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
                            x = 0; y = c.A2; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 6, c.T0, x, y);
                            x = 0; y = c.A3; c.T1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 7, c.T1, x, y);
                            x = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, x);
                            x = c.T0; c.T0 = c.T0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, x);
                            x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                            Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
                            Gte.Write(3, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 0, 0);
                            x = 0; y = c.A2; c.T1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 6, c.T1, x, y);
                            x = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, x);
                            x = c.A3; c.T0 = c.A3 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 7, 65535, c.T0, x);
                            x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                            Gte.Write(2, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 8, c.T0);
                            Gte.Write(5, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 0, 0);
                            x = 0; y = c.A3; c.T0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 7, c.T0, x, y);
                            x = c.A2; c.T1 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 6, 16, c.T1, x);
                            x = c.T0; c.T0 = c.T0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, x);
                            x = c.T0; y = c.T1; c.T0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, x, y);
                            Gte.Write(4, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 8, c.T0);
                            c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                            c.V1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                            c.A2 = Gte.ReadControl(0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            c.A3 = Gte.ReadControl(1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                            c.T0 = Gte.ReadControl(2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                            c.T1 = Gte.ReadControl(3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                            c.T2 = Gte.ReadControl(4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                            Gte.WriteControl(1, 0);
                            Gte.WriteControl(3, 0);
                            c.T3 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                            Gte.WriteControl(0, c.T3);
                            Gte.WriteControl(4, c.T3);
                            c.T3 = 2560; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                            Gte.WriteControl(2, c.T3);
                            x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                            x = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, x);
                            Gte.Rtpt(12, false);
                            x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                            c.T3 = e.ReadU16(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.RA - 16, c.T3);
                            c.V1 = e.ReadU32(c.RA - 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.RA - 20, c.V1);
                            x = c.T3; c.T4 = c.T3 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 11, 8, c.T4, x);
                            // The index is SZ >> 5 less the bias, and a negative index drops the
                            // record.
                            x = c.A1; y = c.T4; c.A1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 12, c.A1, x, y);
                            if (unchecked((int)c.A1) < 0) {
                                x = c.T3; c.T4 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 11, 255, c.T4, x);
                                continue;
                            }
                            x = c.T3; c.T4 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 11, 255, c.T4, x);
                            x = c.T4; c.T4 = c.T4 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 3, c.T4, x);
                            x = c.At; y = c.T4; c.At = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 12, c.At, x, y);
                            c.T3 = e.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.At + 4, c.T3);
                            c.T4 = e.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.At + 8, c.T4);
                            c.At = Gte.Read(12); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 12, c.At);
                            Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                            Gte.Write(1, 0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
                            c.V0 = Gte.Read(13); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 13, c.V0);
                            c.A0 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 14, c.A0);
                            Gte.Rtps(12, false);
                            e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                            e.WriteU32(c.FP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16, c.V0);
                            e.WriteU32(c.FP + 24, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 24, c.A0);
                            e.WriteU32(c.FP + 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 4, c.V1);
                            c.At = 150994944; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            e.WriteU32(c.FP, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP, c.At);
                            e.WriteU32(c.FP + 12, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.FP + 12, c.T3);
                            e.WriteU32(c.FP + 36, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 36, c.T4);
                            x = c.T3; c.At = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 11, 255, c.At, x);
                            x = c.T4; c.V0 = c.T4 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 12, 65280, c.V0, x);
                            x = c.At; y = c.V0; c.At = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, x, y);
                            e.WriteU32(c.FP + 28, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 28, c.At);
                            x = c.T4; c.At = c.T4 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 12, 65280, c.At, x);
                            x = c.T4; y = c.At; c.T4 = x ^ y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 1, c.T4, x, y);
                            x = c.T3; c.At = c.T3 & 65280; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 11, 65280, c.At, x);
                            x = c.T4; y = c.At; c.T4 = x | y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 1, c.T4, x, y);
                            c.At = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 14, c.At);
                            e.WriteU32(c.FP + 20, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.FP + 20, c.T4);
                            e.WriteU32(c.FP + 32, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 32, c.At);
                            Gte.WriteControl(0, c.A2);
                            Gte.WriteControl(1, c.A3);
                            Gte.WriteControl(2, c.T0);
                            Gte.WriteControl(3, c.T1);
                            Gte.WriteControl(4, c.T2);
                            Gte.WriteControl(5, 0);
                            Gte.WriteControl(6, 0);
                            Gte.WriteControl(7, 0);
                            x = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, x);
                            x = c.A1; y = c.SP; c.A1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 29, c.A1, x, y);
                            c.At = e.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
                            e.WriteU32(c.A1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1, c.FP);
                            if (c.At == 0) {
                                x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                            } else {
                                x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                                e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                                e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                                x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                                continue;
                            }
                            e.WriteU32(c.A1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A1 + 4, c.FP);
                            x = c.FP; c.FP = c.FP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 40, c.FP, x);
                            continue;
                        }
                        // This is type 1: two points measured from the reference point, both
                        // projected into a 20-byte packet. First point: Z is the low half of word
                        // +4 minus S7, X is T8 minus its high half, and Y is T9 minus the low half
                        // of word +8. Second point: Z is the high half of word +8 minus S7, X is
                        // T8 minus the low half of word +12, and Y is T9 minus its high half.
                        c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                        c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                        x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                        x = c.At; c.At = c.At & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, x);
                        x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                        x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                        // The room check comes after the first point's X and Z are worked out, and
                        // those values go unused on the break.
                        y = c.T7; z = c.FP; c.V1 = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 15, 30, c.V1, y, z);
                        if (unchecked((int)c.V1) <= 0) {
                            x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                            break;
                        }
                        x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                        x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                        x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                        x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                        Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                        Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
                        x = c.A0; c.At = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 4, 16, c.At, x);
                        x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                        Gte.Rtps(12, false);
                        c.V1 = e.ReadU32(c.RA + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.RA + 12, c.V1);
                        c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                        x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                        x = c.V1; c.V0 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 65535, c.V0, x);
                        x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                        x = c.V1; c.V1 = c.V1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 16, c.V1, x);
                        x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                        x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                        // The flag byte is cleared after RA has moved, so the old +3 byte is at RA
                        // - 29.
                        e.WriteU8(c.RA - 29, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, 0);
                        x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                        Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                        Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
                        // SZ3 and SXY2 of the first point are read before the second RTPS. The
                        // second point's position is read only after the tests.
                        c.V0 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 19, c.V0);
                        c.At = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 14, c.At);
                        Gte.Rtps(12, false);
                        c.A0 = e.ReadU32(c.RA - 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA - 16, c.A0);
                        // The first point is dropped when its depth is exactly 0 or at least 8192,
                        // and then by the four edge tests.
                        if (c.V0 == 0) {
                            x = c.V0; c.V1 = c.V0 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-8192), c.V1, x);
                            continue;
                        }
                        x = c.V0; c.V1 = c.V0 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-8192), c.V1, x);
                        if (unchecked((int)c.V1) >= 0) {
                            x = c.At; y = c.S4; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 20, c.V1, x, y);
                            continue;
                        }
                        x = c.At; y = c.S4; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 20, c.V1, x, y);
                        if (unchecked((int)c.V1) <= 0) {
                            x = c.At; y = c.S5; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 21, c.V1, x, y);
                            continue;
                        }
                        x = c.At; y = c.S5; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 21, c.V1, x, y);
                        if (unchecked((int)c.V1) >= 0) {
                            // A1 is the word at old +20, loaded on both sides of the test, and its
                            // top byte is the depth bias.
                            c.A1 = e.ReadU32(c.RA - 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.RA - 12, c.A1);
                            continue;
                        }
                        c.A1 = e.ReadU32(c.RA - 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.RA - 12, c.A1);
                        x = c.At; c.V1 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 16, c.V1, x);
                        if (unchecked((int)c.V1) <= 0) {
                            x = c.V1; y = c.S6; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                            continue;
                        }
                        x = c.V1; y = c.S6; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                        if (unchecked((int)c.V1) >= 0) {
                            x = c.V0; c.V0 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, x);
                            continue;
                        }
                        x = c.V0; c.V0 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, x);
                        // Packet +4 is the word from old +16, +8 the first position, +12 the word
                        // from old +20, and +16 the second position.
                        c.V1 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
                        e.WriteU32(c.FP + 8, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8, c.At);
                        e.WriteU32(c.FP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16, c.V1);
                        e.WriteU32(c.FP + 4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 4, c.A0);
                        e.WriteU32(c.FP + 12, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 12, c.A1);
                        // The index is SZ >> 5 less the bias, and it must be 3 or more. Index 2 or
                        // below, negatives included, drops the record after the data words are
                        // written but before the header and flag.
                        x = c.A1; c.A1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 24, c.A1, x);
                        x = c.V0; y = c.A1; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, x, y);
                        x = c.V0; y = c.S3; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 2, 19, c.At, x, y);
                        if (unchecked((int)c.At) <= 0) {
                            c.At = 67108864; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            continue;
                        }
                        c.At = 67108864; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The header 0x04000000 (four words follow) is written and the flag set,
                        // then the usual bucket swap runs and the cursor advances by 20.
                        e.WriteU32(c.FP, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP, c.At);
                        e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                        x = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, x);
                        x = c.V0; y = c.SP; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 29, c.V1, x, y);
                        c.At = e.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
                        e.WriteU32(c.V1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1, c.FP);
                        if (c.At == 0) {
                            x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                        } else {
                            x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                            e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                            e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                            x = c.FP; c.FP = c.FP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, x);
                            continue;
                        }
                        e.WriteU32(c.V1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1 + 4, c.FP);
                        x = c.FP; c.FP = c.FP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, x);
                        continue;
                    }
                    // This is type 0: one point decoded like type 1's first point, giving a
                    // 16-byte packet whose second position is the first one moved by one unit in
                    // X. Word +8 also carries the depth bias in bits 16 to 23, and word +12 is
                    // copied to packet +4.
                    c.At = e.ReadU32(c.RA + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA + 4, c.At);
                    c.A0 = e.ReadU32(c.RA + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.RA + 8, c.A0);
                    x = c.At; c.V0 = c.At >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 16, c.V0, x);
                    x = c.At; c.At = c.At & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, x);
                    x = c.At; y = c.S7; c.At = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 23, c.At, x, y);
                    x = c.T8; y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, x, y);
                    // This is the room check. On the break, At and V0 already hold the decoded Z
                    // and X, which go unused.
                    y = c.T7; z = c.FP; c.V1 = y - z; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 15, 30, c.V1, y, z);
                    if (unchecked((int)c.V1) <= 0) {
                        x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                        break;
                    }
                    x = c.A0; c.V1 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, x);
                    x = c.T9; y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 25, 3, c.V1, x, y);
                    x = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
                    x = c.V0; y = c.V1; c.V0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                    Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
                    x = c.A0; c.At = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 4, 16, c.At, x);
                    x = c.At; c.At = c.At & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 255, c.At, x);
                    Gte.Rtps(12, false);
                    // Word +12 is written to packet +4 before any test. If the point is dropped,
                    // the cursor does not move and the next packet overwrites it.
                    c.V0 = e.ReadU32(c.RA + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.RA + 12, c.V0);
                    c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                    e.WriteU32(c.FP + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 4, c.V0);
                    e.WriteU8(c.RA + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA + 3, 0);
                    x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                    c.V1 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 19, c.V1);
                    c.V0 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
                    // The point is dropped when SZ is exactly 0 or at least 8192, and then by the
                    // four edge tests on SXY2.
                    if (c.V1 == 0) {
                        x = c.V1; c.A0 = c.V1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)-8192), c.A0, x);
                        continue;
                    }
                    x = c.V1; c.A0 = c.V1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)-8192), c.A0, x);
                    if (unchecked((int)c.A0) >= 0) {
                        x = c.V0; y = c.S4; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 20, c.A0, x, y);
                        continue;
                    }
                    x = c.V0; y = c.S4; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 20, c.A0, x, y);
                    if (unchecked((int)c.A0) <= 0) {
                        x = c.V0; y = c.S5; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 21, c.A0, x, y);
                        continue;
                    }
                    x = c.V0; y = c.S5; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 21, c.A0, x, y);
                    if (unchecked((int)c.A0) >= 0) {
                        x = c.V0; c.A0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, x);
                        continue;
                    }
                    x = c.V0; c.A0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, x);
                    if (unchecked((int)c.A0) <= 0) {
                        x = c.A0; y = c.S6; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 22, c.A0, x, y);
                        continue;
                    }
                    x = c.A0; y = c.S6; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 22, c.A0, x, y);
                    if (unchecked((int)c.A0) >= 0) {
                        x = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 5, c.V1, x);
                        continue;
                    }
                    // The depth index before bias is SZ >> 5.
                    x = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 5, c.V1, x);
                    e.WriteU8(c.RA - 29, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.RA - 29, c.S2);
                    // The edge tests have already limited X to 1 to 511, so adding 1 stays inside
                    // the low half. X 80, Y 100 gives 0x00640050 and 0x00640051.
                    e.WriteU32(c.FP + 8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 8, c.V0);
                    x = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, x);
                    e.WriteU32(c.FP + 12, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 12, c.V0);
                    // The header 0x03000000 means three words follow, 16 bytes in all.
                    c.V0 = 50331648; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    e.WriteU32(c.FP, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP, c.V0);
                    // The index is SZ >> 5 less the bias byte, and an index of 2 or less drops the
                    // point. The flag byte set above stays 1 in that case.
                    x = c.V1; y = c.At; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 1, c.V1, x, y);
                    x = c.V1; y = c.S3; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 19, c.V0, x, y);
                    if (unchecked((int)c.V0) <= 0) {
                        x = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, x);
                        continue;
                    }
                    x = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, x);
                    x = c.V1; y = c.SP; c.V1 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 29, c.V1, x, y);
                    c.At = e.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
                    e.WriteU32(c.V1, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1, c.FP);
                    if (c.At == 0) {
                        x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                    } else {
                        x = c.FP; c.V0 = c.FP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 30, 16, c.V0, x);
                        e.WriteU16(c.At, unchecked((ushort)c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.At, c.FP);
                        e.WriteU8(c.At + 2, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V0);
                        x = c.FP; c.FP = c.FP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 16, c.FP, x);
                        continue;
                    }
                    e.WriteU32(c.V1 + 4, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.V1 + 4, c.FP);
                    x = c.FP; c.FP = c.FP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 16, c.FP, x);
                    continue;
                }
                // This is reached only for a negative first halfword. The next halfword is loaded
                // and RA moves on. At still holds the old GP >> 8, so At + 1 is zero exactly when
                // that halfword was 0xFF00 to 0xFFFF. Other negative values, such as 0x8000 with
                // At = -128, are just skipped.
                c.GP = (uint)(short)e.ReadU16(c.RA + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.RA + 32, c.GP);
                x = c.RA; c.RA = c.RA + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 32, c.RA, x);
                x = c.At; c.At = c.At + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 1, c.At, x);
                if (c.At == 0) {
                    endOfList = true;
                    break;
                }
            }
            // Only the out-of-room exits reach this. The word at 0x8006F8C8 gets 1, and V0 is left
            // as 1.
            if (!endOfList) {
                c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                x = c.At; c.At = c.At - 1848; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-1848), c.At, x);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.At, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
            }
            // The cursor is written back to 0x8006F7C4 on every exit, the same word it was read
            // from at the start.
            c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = c.At - 2108; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-2108), c.At, x);
            e.WriteU32(c.At, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
            // The twelve registers saved in the 0x1F800000 area are restored, so the caller gets
            // back its S0 to S7, GP, SP, FP and RA.
            c.At = 528482304; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            c.RA = e.ReadU32(c.At + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 44, c.RA);
            c.FP = e.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 40, c.FP);
            c.SP = e.ReadU32(c.At + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 36, c.SP);
            c.GP = e.ReadU32(c.At + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 32, c.GP);
            c.S7 = e.ReadU32(c.At + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28, c.S7);
            c.S6 = e.ReadU32(c.At + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24, c.S6);
            c.S5 = e.ReadU32(c.At + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20, c.S5);
            c.S4 = e.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16, c.S4);
            c.S3 = e.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12, c.S3);
            c.S2 = e.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8, c.S2);
            c.S1 = e.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4, c.S1);
            c.S0 = e.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
        }
    }
}
