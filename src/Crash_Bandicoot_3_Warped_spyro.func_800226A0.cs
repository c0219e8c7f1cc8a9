/*
 * Builds three 68-byte records in a fixed output area from byte indices and entry words found
 * through fixed memory blocks. It then transforms one difference vector with the Gte and, if the
 * result passes range tests, rebuilds the Gte matrix in up to three table-driven steps and passes
 * control to the address in T8 through Dispatcher.Call. SP, FP, GP and RA are used as scratch, so
 * they and S0–S7 are first saved to a fixed area and read back on the path that does not dispatch.
 * Each step is mirrored to PgxpCpu with its register number while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Apart from the registers it saves, every value this method reads comes from memory or
        /// from Gte registers it has just written, so callers need not set any other field of c.
        /// Its results are the memory it writes, the Gte registers and, on the accepted path,
        /// whatever the dispatched code does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800226A0(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException for any IMemory that is not a
            // PSMemory, so callers must pass that type. Every read and write below goes through
            // _mem, while the Dispatcher.Call near the end still receives the original m.
            PSMemory _mem = (PSMemory)m;
            // At becomes 2147942400 + 16448 = 2147958848, the base of a twelve-word save area. The
            // restore block at the end builds the same address and reads each register back from
            // the offset it was saved to, so the two offset lists must change together.
            c.At = 2147942400u;
            // When tracking is on, each step reports its result to PgxpCpu with register numbers
            // matching the fields: 1 for At, 2–3 for V0–V1, 4–7 for A0–A3, 16–23 for S0–S7, 25 for
            // T9, 28 for GP, 29 for SP, 30 for FP and 31 for RA.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            uint _tmp0;
            _tmp0 = c.At;
            c.At = c.At + 16448;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(1, 1, (short)16448, c.At, _tmp0);
            // S0 through S7 go to offsets 0 to 28 in register order. The stores that follow
            // continue with GP, SP, FP and RA at 32 to 44, because all four are overwritten below
            // and used as plain data pointers.
            _mem.WriteU32(c.At, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.At, c.S0);
            _mem.WriteU32(c.At + 4, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.At + 4, c.S1);
            _mem.WriteU32(c.At + 8, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.At + 8, c.S2);
            _mem.WriteU32(c.At + 12, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.At + 12, c.S3);
            _mem.WriteU32(c.At + 16, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.At + 16, c.S4);
            _mem.WriteU32(c.At + 20, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.At + 20, c.S5);
            _mem.WriteU32(c.At + 24, c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(22, c.At + 24, c.S6);
            _mem.WriteU32(c.At + 28, c.S7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(23, c.At + 28, c.S7);
            _mem.WriteU32(c.At + 32, c.GP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(28, c.At + 32, c.GP);
            // SP is saved like any other register because it is loaded with a fixed block address
            // below and never used as a stack. Its entry value survives only in this slot until
            // the restore at the end.
            _mem.WriteU32(c.At + 36, c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(29, c.At + 36, c.SP);
            _mem.WriteU32(c.At + 40, c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(30, c.At + 40, c.FP);
            // RA at offset 44 completes the save. From here on, RA only holds the parameter block
            // address.
            _mem.WriteU32(c.At + 44, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.At + 44, c.RA);
            // RA becomes 2147942400 + 19648 = 2147962048, the parameter block. Bytes at +24 to +29
            // pick table slots, +30 to +35 pick words inside entries, and +36 to +39 drive the
            // records and a clamp. Words at +0, +4 and +8 hold a position, and +12 holds three
            // packed index bytes.
            c.RA = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(31, c.RA);

            uint _tmp1;
            _tmp1 = c.RA;
            c.RA = c.RA + 19648;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(31, 31, (short)19648, c.RA, _tmp1);
            // FP is loaded with the pointer stored at 2147942400 + 9760 = 2147952160. Each lookup
            // turns a parameter byte b into the entry pointer stored at FP + b*4 + 56, so the
            // table behind that pointer needs a word for every byte value used.
            c.FP = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(30, c.FP);
            uint _tmp2;
            _tmp2 = c.FP;
            c.FP = c.FP + 9760;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(30, 30, (short)9760, c.FP, _tmp2);
            c.FP = _mem.ReadU32(c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.FP, c.FP);
            // SP becomes 2147954744. The words at +0 to +16 of that block are copied into Gte
            // control registers 0–4, and its words at +40, +44 and +48 are combined with the
            // parameter block's first three words.
            c.SP = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(29, c.SP);
            uint _tmp3;
            _tmp3 = c.SP;
            c.SP = c.SP + 12344;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)12344, c.SP, _tmp3);
            // T9 is built in two steps, -25636 then +6400, ending at 2147923164. Three records of
            // 68 bytes start there, each with a header word at +0, first-source fields at +36 to
            // +44 and, when a second source is read, fields at +52 to +60.
            c.T9 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(25, c.T9);
            uint _tmp4;
            _tmp4 = c.T9;
            c.T9 = c.T9 - 25636;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 25, (short)(-25636), c.T9, _tmp4);
            uint _tmp5;
            _tmp5 = c.T9;
            c.T9 = c.T9 + 6400;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 25, (short)6400, c.T9, _tmp5);
            // S7 and S6 start at zero. S6 is then replaced by a byte of the first entry, but S7 is
            // replaced only by a byte of the second entry. When the first record reads no second
            // source, S7 stays zero for the shift chosen near the end.
            c.S7 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(23, c.S7);
            c.S6 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(22, c.S6);
            // The byte at RA+36 drives the first record: it becomes header bits 8–15, decides
            // whether a second source is read and, times 256, is the Gte blend weight. Byte loads
            // are reported to PgxpCpu with Invalidate for the register rather than as a tracked
            // load.
            c.T6 = _mem.ReadU8(c.RA + 36);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(14);
            // GP and A0 take two more parameter bytes. GP selects a table slot under FP, and A0
            // selects a word inside the entry that slot points to.
            c.GP = _mem.ReadU8(c.RA + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(28);
            c.A0 = _mem.ReadU8(c.RA + 30);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(4);
            uint _tmp6;
            _tmp6 = c.GP;
            // A byte index becomes a word offset: for GP = 3 the load below reads FP + 12 + 56.
            // The word found there is used as the entry address for the rest of the first record.
            c.GP = c.GP << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(28, 28, 2, c.GP, _tmp6);
            uint _tmp7;
            uint _tmp8;
            _tmp7 = c.GP;
            _tmp8 = c.FP;
            c.GP = _tmp7 + _tmp8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(28, 28, 30, c.GP, _tmp7, _tmp8);
            c.GP = _mem.ReadU32(c.GP + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(28, c.GP + 56, c.GP);
            uint _tmp9;
            _tmp9 = c.A0;
            // A0 is scaled the same way and added to the entry address, so byte 2 reads the word
            // at entry + 8 + 36. Entries therefore keep their word list from offset 36 on.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 2, c.A0, _tmp9);
            uint _tmp10;
            uint _tmp11;
            _tmp10 = c.A0;
            _tmp11 = c.GP;
            c.A0 = _tmp10 + _tmp11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 28, c.A0, _tmp10, _tmp11);
            // This entry word carries a flag in bit 21 and, in its low 21 bits, half of the
            // address of a data block. Both parts are split out below.
            c.A0 = _mem.ReadU32(c.A0 + 36);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A0 + 36, c.A0);
            // Two bytes of the entry feed the first record. The byte at +8 becomes header bits
            // 16–23, and the byte at +11 is kept in S6 as a candidate shift count for the Gte
            // setup near the end.
            c.A1 = _mem.ReadU8(c.GP + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            c.S6 = _mem.ReadU8(c.GP + 11);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(22);
            uint _tmp12;
            _tmp12 = c.A0;
            // Bit 21 of the entry word moves to bit 12 of the header: shifting right by 9 and
            // masking with 4096 keeps only that bit. A word of 2097168 gives 4096, and a word of
            // 16 gives 0.
            c.At = c.A0 >> 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(1, 4, 9, c.At, _tmp12);
            uint _tmp13;
            _tmp13 = c.At;
            c.At = c.At & 4096;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(1, 1, (ushort)4096, c.At, _tmp13);
            uint _tmp14;
            _tmp14 = c.T6;
            // Shifting the byte to bits 8–15 does not change whether it is zero, so the later zero
            // test on T6 still means the byte at RA+36 was zero. The result is at most 65280,
            // which stays positive for the signed test further down.
            c.T6 = c.T6 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(14, 14, 8, c.T6, _tmp14);
            uint _tmp15;
            uint _tmp16;
            _tmp15 = c.At;
            _tmp16 = c.T6;
            // The header parts sit in separate bit ranges (flags at 12–13, byte at 8–15, entry
            // byte at 16–23). As long as each byte is below 256, these additions act like bitwise
            // ORs.
            c.At = _tmp15 + _tmp16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 14, c.At, _tmp15, _tmp16);
            uint _tmp17;
            _tmp17 = c.A0;
            // Shifting left by 11 and then right by 10 keeps the low 21 bits and doubles them, so
            // 2097168 becomes 16 * 2 = 32. The flag bit taken just before is dropped here, and the
            // result is used directly as the address for the next three loads.
            c.A0 = c.A0 << 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 11, c.A0, _tmp17);
            uint _tmp18;
            _tmp18 = c.A0;
            c.A0 = c.A0 >> 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(4, 4, 10, c.A0, _tmp18);
            uint _tmp19;
            _tmp19 = c.A1;
            // The entry byte lands in bits 16–23. With entry byte 5, byte 3 at RA+36 and bit 21
            // set in both sources' words, the first header ends as 327680 + 768 + 4096 + 8192 =
            // 340736.
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 16, c.A1, _tmp19);
            uint _tmp20;
            uint _tmp21;
            _tmp20 = c.At;
            _tmp21 = c.A1;
            c.At = _tmp20 + _tmp21;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 5, c.At, _tmp20, _tmp21);
            // A2 is the word at entry + 16, unchanged. The second and third records add a scaled
            // entry byte to this word; the first record does not.
            c.A2 = _mem.ReadU32(c.GP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.GP + 16, c.A2);
            // Three words are read from the derived address. The word at +8 gives an offset, and
            // the words at +16 and +20 stay in T2 and T3 until the vector unpacking after the
            // third record, so nothing in between may write T2 or T3.
            c.A3 = _mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.A0 + 8, c.A3);
            c.T2 = _mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(10, c.A0 + 16, c.T2);
            c.T3 = _mem.ReadU32(c.A0 + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(11, c.A0 + 20, c.T3);
            uint _tmp22;
            _tmp22 = c.A0;
            // T0 is the first byte past a 24-byte head at the derived address. The first record
            // stores it as is and adds to it the top bits of the word at +8 to form A3.
            c.T0 = c.A0 + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(8, 4, (short)24, c.T0, _tmp22);
            uint _tmp23;
            _tmp23 = c.A3;
            // Only bits 20–31 survive the shift, giving 0 to 4095 with no mask. A word of 5242880
            // adds 5 to T0.
            c.A3 = c.A3 >> 20;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(7, 7, 20, c.A3, _tmp23);
            uint _tmp24;
            uint _tmp25;
            _tmp24 = c.A3;
            _tmp25 = c.T0;
            c.A3 = _tmp24 + _tmp25;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(7, 7, 8, c.A3, _tmp24, _tmp25);
            // The source's fields go to +36, +40 and +44 of the current record. The header at +0
            // is written only after the optional second source has added its flag bit to At.
            _mem.WriteU32(c.T9 + 36, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.T9 + 36, c.A2);
            _mem.WriteU32(c.T9 + 40, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.T9 + 40, c.A3);
            // Both arms store T0 at +44 the same way. Only a nonzero byte at RA+36 reads a second
            // source, and only that arm loads T4, T5 and S7. The blend branch later is guarded by
            // the same byte, so it never reads T4 or T5 unless this arm set them.
            if (c.T6 == 0)
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
            }
            else
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
                // The second source is found the same way as the first, with table slot byte RA+25
                // and word index byte RA+31. V1 holds its entry pointer.
                c.V1 = _mem.ReadU8(c.RA + 25);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                c.A0 = _mem.ReadU8(c.RA + 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(4);
                uint _tmp26;
                _tmp26 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, _tmp26);
                uint _tmp27;
                uint _tmp28;
                _tmp27 = c.V1;
                _tmp28 = c.FP;
                c.V1 = _tmp27 + _tmp28;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 30, c.V1, _tmp27, _tmp28);
                // As for the first source, the slot word at FP + byte*4 + 56 is the entry address,
                // and a second scaled byte then selects a word at entry + 36 onward.
                c.V1 = _mem.ReadU32(c.V1 + 56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 56, c.V1);
                uint _tmp29;
                _tmp29 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 2, c.A0, _tmp29);
                uint _tmp30;
                uint _tmp31;
                _tmp30 = c.A0;
                _tmp31 = c.V1;
                c.A0 = _tmp30 + _tmp31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 3, c.A0, _tmp30, _tmp31);
                c.A0 = _mem.ReadU32(c.A0 + 36);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.A0 + 36, c.A0);
                // S7 takes byte +11 of the second entry. Near the end, the larger of S6 and S7
                // becomes a shift count.
                c.S7 = _mem.ReadU8(c.V1 + 11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(23);
                uint _tmp32;
                _tmp32 = c.A0;
                // The same bit 21 flag is taken from this word but lands on bit 13 (shift 8, mask
                // 8192). The header thus keeps the two sources' flags apart: 4096 for the first
                // source, 8192 for the second.
                c.A1 = c.A0 >> 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(5, 4, 8, c.A1, _tmp32);
                uint _tmp33;
                _tmp33 = c.A1;
                c.A1 = c.A1 & 8192;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, (ushort)8192, c.A1, _tmp33);
                uint _tmp34;
                uint _tmp35;
                _tmp34 = c.At;
                _tmp35 = c.A1;
                c.At = _tmp34 + _tmp35;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 5, c.At, _tmp34, _tmp35);
                uint _tmp36;
                _tmp36 = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 11, c.A0, _tmp36);
                uint _tmp37;
                _tmp37 = c.A0;
                c.A0 = c.A0 >> 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 10, c.A0, _tmp37);
                // Unlike the first source, the second contributes no header byte. Its word at
                // entry + 16 goes straight to +52 without a byte offset.
                c.A2 = _mem.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 16, c.A2);
                c.A3 = _mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.A0 + 8, c.A3);
                // T4 and T5, the second source's words at +16 and +20, are the blend targets
                // paired with T2 and T3. They are set only in this arm.
                c.T4 = _mem.ReadU32(c.A0 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(12, c.A0 + 16, c.T4);
                c.T5 = _mem.ReadU32(c.A0 + 20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(13, c.A0 + 20, c.T5);
                uint _tmp38;
                _tmp38 = c.A0;
                c.T0 = c.A0 + 24;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(8, 4, (short)24, c.T0, _tmp38);
                uint _tmp39;
                _tmp39 = c.A3;
                c.A3 = c.A3 >> 20;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(7, 7, 20, c.A3, _tmp39);
                uint _tmp40;
                uint _tmp41;
                _tmp40 = c.A3;
                _tmp41 = c.T0;
                c.A3 = _tmp40 + _tmp41;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 7, 8, c.A3, _tmp40, _tmp41);
                // The second source's fields fill +52, +56 and +60, sixteen bytes after the first
                // source's.
                _mem.WriteU32(c.T9 + 52, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.T9 + 52, c.A2);
                _mem.WriteU32(c.T9 + 56, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.T9 + 56, c.A3);
                _mem.WriteU32(c.T9 + 60, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 60, c.T0);
            }
            // The header goes to +0 of the record only now, after both flag bits and both bytes
            // have been added into At.
            _mem.WriteU32(c.T9, c.At);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(1, c.T9, c.At);
            uint _tmp42;
            _tmp42 = c.T9;
            // T9 moves to the second record, 68 bytes on. The fields for that record reuse the
            // same +36 to +60 offsets.
            c.T9 = c.T9 + 68;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 25, (short)68, c.T9, _tmp42);
            // The second record uses RA+37 for its header byte and second-source test, RA+26 for
            // the table slot and RA+32 for the word index.
            c.V0 = _mem.ReadU8(c.RA + 37);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.V1 = _mem.ReadU8(c.RA + 26);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.A0 = _mem.ReadU8(c.RA + 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(4);
            uint _tmp43;
            _tmp43 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, _tmp43);
            uint _tmp44;
            uint _tmp45;
            _tmp44 = c.V1;
            _tmp45 = c.FP;
            c.V1 = _tmp44 + _tmp45;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 30, c.V1, _tmp44, _tmp45);
            c.V1 = _mem.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 + 56, c.V1);
            uint _tmp46;
            _tmp46 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 2, c.A0, _tmp46);
            uint _tmp47;
            uint _tmp48;
            _tmp47 = c.A0;
            _tmp48 = c.V1;
            c.A0 = _tmp47 + _tmp48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 3, c.A0, _tmp47, _tmp48);
            c.A0 = _mem.ReadU32(c.A0 + 36);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A0 + 36, c.A0);
            // The header byte for this record comes from entry +9 rather than +8. The byte at +8
            // is read again below for the address offset.
            c.A1 = _mem.ReadU8(c.V1 + 9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            uint _tmp49;
            _tmp49 = c.A0;
            // This record's flag is bit 22 of the entry word; shift 10 and mask 4096 put it on bit
            // 12.
            c.At = c.A0 >> 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(1, 4, 10, c.At, _tmp49);
            uint _tmp50;
            _tmp50 = c.At;
            c.At = c.At & 4096;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(1, 1, (ushort)4096, c.At, _tmp50);
            uint _tmp51;
            _tmp51 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 8, c.V0, _tmp51);
            uint _tmp52;
            uint _tmp53;
            _tmp52 = c.At;
            _tmp53 = c.V0;
            c.At = _tmp52 + _tmp53;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 2, c.At, _tmp52, _tmp53);
            uint _tmp54;
            _tmp54 = c.A0;
            c.A0 = c.A0 << 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 11, c.A0, _tmp54);
            uint _tmp55;
            _tmp55 = c.A0;
            c.A0 = c.A0 >> 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(4, 4, 10, c.A0, _tmp55);
            uint _tmp56;
            _tmp56 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 16, c.A1, _tmp56);
            uint _tmp57;
            uint _tmp58;
            _tmp57 = c.At;
            _tmp58 = c.A1;
            c.At = _tmp57 + _tmp58;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 5, c.At, _tmp57, _tmp58);
            // The byte at entry + 8 is scaled by 4 and added to the word at entry + 16, so byte 3
            // moves A2 on by 12 bytes.
            c.A1 = _mem.ReadU8(c.V1 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            c.A2 = _mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.V1 + 16, c.A2);
            uint _tmp59;
            _tmp59 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 2, c.A1, _tmp59);
            uint _tmp60;
            uint _tmp61;
            _tmp60 = c.A2;
            _tmp61 = c.A1;
            c.A2 = _tmp60 + _tmp61;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(6, 6, 5, c.A2, _tmp60, _tmp61);
            // The word at +12 holds two 16-bit offsets. This record takes the upper one and the
            // third record the lower one, each added to T1.
            c.T0 = _mem.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.A0 + 12, c.T0);
            c.A3 = _mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.A0 + 8, c.A3);
            uint _tmp62;
            _tmp62 = c.A0;
            // T1 is the address 24 bytes into the derived block. Both offsets from the words at +8
            // and +12 are added to it, as T0 was used in the first record.
            c.T1 = c.A0 + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(9, 4, (short)24, c.T1, _tmp62);
            uint _tmp63;
            _tmp63 = c.T0;
            c.T0 = c.T0 >> 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(8, 8, 16, c.T0, _tmp63);
            uint _tmp64;
            uint _tmp65;
            _tmp64 = c.T0;
            _tmp65 = c.T1;
            c.T0 = _tmp64 + _tmp65;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(8, 8, 9, c.T0, _tmp64, _tmp65);
            uint _tmp66;
            _tmp66 = c.A3;
            // The word at +8 is split by record: the second record uses bits 10–19, so a word of
            // 5120 adds 5 here. The third record uses bits 0–9, and the first used bits 20 and up
            // without a mask.
            c.A3 = c.A3 >> 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(7, 7, 10, c.A3, _tmp66);
            uint _tmp67;
            _tmp67 = c.A3;
            c.A3 = c.A3 & 1023;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(7, 7, (ushort)1023, c.A3, _tmp67);
            uint _tmp68;
            uint _tmp69;
            _tmp68 = c.A3;
            _tmp69 = c.T1;
            c.A3 = _tmp68 + _tmp69;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(7, 7, 9, c.A3, _tmp68, _tmp69);
            // The same layout as in the first record: +36, +40 and +44 hold the first source's
            // fields.
            _mem.WriteU32(c.T9 + 36, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.T9 + 36, c.A2);
            _mem.WriteU32(c.T9 + 40, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.T9 + 40, c.A3);
            // V0 holds the RA+37 byte times 256, so it is zero exactly when that byte is, and only
            // then is the second source skipped.
            if (c.V0 == 0)
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
            }
            else
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
                // The second source of this record uses RA+27 for the table slot and RA+33 for the
                // word index.
                c.V1 = _mem.ReadU8(c.RA + 27);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                c.A0 = _mem.ReadU8(c.RA + 33);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(4);
                uint _tmp70;
                _tmp70 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, _tmp70);
                uint _tmp71;
                uint _tmp72;
                _tmp71 = c.V1;
                _tmp72 = c.FP;
                c.V1 = _tmp71 + _tmp72;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 30, c.V1, _tmp71, _tmp72);
                c.V1 = _mem.ReadU32(c.V1 + 56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 56, c.V1);
                uint _tmp73;
                _tmp73 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 2, c.A0, _tmp73);
                uint _tmp74;
                uint _tmp75;
                _tmp74 = c.A0;
                _tmp75 = c.V1;
                c.A0 = _tmp74 + _tmp75;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 3, c.A0, _tmp74, _tmp75);
                c.A0 = _mem.ReadU32(c.A0 + 36);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.A0 + 36, c.A0);
                uint _tmp76;
                _tmp76 = c.A0;
                // The bit 22 flag of the second source lands on bit 13 (shift 9, mask 8192),
                // keeping it apart from the first source's bit 12.
                c.A1 = c.A0 >> 9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(5, 4, 9, c.A1, _tmp76);
                uint _tmp77;
                _tmp77 = c.A1;
                c.A1 = c.A1 & 8192;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, (ushort)8192, c.A1, _tmp77);
                uint _tmp78;
                uint _tmp79;
                _tmp78 = c.At;
                _tmp79 = c.A1;
                c.At = _tmp78 + _tmp79;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 5, c.At, _tmp78, _tmp79);
                uint _tmp80;
                _tmp80 = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 11, c.A0, _tmp80);
                uint _tmp81;
                _tmp81 = c.A0;
                c.A0 = c.A0 >> 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 10, c.A0, _tmp81);
                // Entry +8 scales the address offset as it did for the first source. No header
                // byte comes from the second entry.
                c.A1 = _mem.ReadU8(c.V1 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(5);
                c.A2 = _mem.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 16, c.A2);
                uint _tmp82;
                _tmp82 = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 2, c.A1, _tmp82);
                uint _tmp83;
                uint _tmp84;
                _tmp83 = c.A2;
                _tmp84 = c.A1;
                c.A2 = _tmp83 + _tmp84;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 5, c.A2, _tmp83, _tmp84);
                c.T0 = _mem.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.A0 + 12, c.T0);
                c.A3 = _mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.A0 + 8, c.A3);
                uint _tmp85;
                _tmp85 = c.A0;
                c.T1 = c.A0 + 24;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(9, 4, (short)24, c.T1, _tmp85);
                uint _tmp86;
                _tmp86 = c.T0;
                c.T0 = c.T0 >> 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(8, 8, 16, c.T0, _tmp86);
                uint _tmp87;
                uint _tmp88;
                _tmp87 = c.T0;
                _tmp88 = c.T1;
                c.T0 = _tmp87 + _tmp88;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(8, 8, 9, c.T0, _tmp87, _tmp88);
                uint _tmp89;
                _tmp89 = c.A3;
                c.A3 = c.A3 >> 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(7, 7, 10, c.A3, _tmp89);
                uint _tmp90;
                _tmp90 = c.A3;
                c.A3 = c.A3 & 1023;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(7, 7, (ushort)1023, c.A3, _tmp90);
                uint _tmp91;
                uint _tmp92;
                _tmp91 = c.A3;
                _tmp92 = c.T1;
                c.A3 = _tmp91 + _tmp92;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 7, 9, c.A3, _tmp91, _tmp92);
                // These are the second-source fields of the second record, at the same offsets as
                // in the first record.
                _mem.WriteU32(c.T9 + 52, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.T9 + 52, c.A2);
                _mem.WriteU32(c.T9 + 56, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.T9 + 56, c.A3);
                _mem.WriteU32(c.T9 + 60, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 60, c.T0);
            }
            // The header word for the second record is stored, then T9 advances to the third
            // record.
            _mem.WriteU32(c.T9, c.At);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(1, c.T9, c.At);
            uint _tmp93;
            _tmp93 = c.T9;
            c.T9 = c.T9 + 68;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 25, (short)68, c.T9, _tmp93);
            // The third record uses RA+38, RA+28 and RA+34 the same way. Its entry supplies the
            // header byte from +10 and the address offset from +9.
            c.V0 = _mem.ReadU8(c.RA + 38);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.V1 = _mem.ReadU8(c.RA + 28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.A0 = _mem.ReadU8(c.RA + 34);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(4);
            uint _tmp94;
            _tmp94 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, _tmp94);
            uint _tmp95;
            uint _tmp96;
            _tmp95 = c.V1;
            _tmp96 = c.FP;
            c.V1 = _tmp95 + _tmp96;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 30, c.V1, _tmp95, _tmp96);
            c.V1 = _mem.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 + 56, c.V1);
            uint _tmp97;
            _tmp97 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 2, c.A0, _tmp97);
            uint _tmp98;
            uint _tmp99;
            _tmp98 = c.A0;
            _tmp99 = c.V1;
            c.A0 = _tmp98 + _tmp99;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 3, c.A0, _tmp98, _tmp99);
            c.A0 = _mem.ReadU32(c.A0 + 36);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A0 + 36, c.A0);
            // The byte at entry + 10 goes into header bits 16–23 for this record.
            c.A1 = _mem.ReadU8(c.V1 + 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            uint _tmp100;
            _tmp100 = c.A0;
            // Bit 23 of the entry word is this record's flag, moved to bit 12 by shift 11 and mask
            // 4096.
            c.At = c.A0 >> 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(1, 4, 11, c.At, _tmp100);
            uint _tmp101;
            _tmp101 = c.At;
            c.At = c.At & 4096;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(1, 1, (ushort)4096, c.At, _tmp101);
            uint _tmp102;
            _tmp102 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 8, c.V0, _tmp102);
            uint _tmp103;
            uint _tmp104;
            _tmp103 = c.At;
            _tmp104 = c.V0;
            c.At = _tmp103 + _tmp104;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 2, c.At, _tmp103, _tmp104);
            uint _tmp105;
            _tmp105 = c.A0;
            c.A0 = c.A0 << 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 11, c.A0, _tmp105);
            uint _tmp106;
            _tmp106 = c.A0;
            c.A0 = c.A0 >> 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(4, 4, 10, c.A0, _tmp106);
            uint _tmp107;
            _tmp107 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 16, c.A1, _tmp107);
            uint _tmp108;
            uint _tmp109;
            _tmp108 = c.At;
            _tmp109 = c.A1;
            c.At = _tmp108 + _tmp109;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 5, c.At, _tmp108, _tmp109);
            // Entry +9 scales the address offset for the third record, so byte 2 adds 8 to the
            // word at entry + 16.
            c.A1 = _mem.ReadU8(c.V1 + 9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            c.A2 = _mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.V1 + 16, c.A2);
            uint _tmp110;
            _tmp110 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 2, c.A1, _tmp110);
            uint _tmp111;
            uint _tmp112;
            _tmp111 = c.A2;
            _tmp112 = c.A1;
            c.A2 = _tmp111 + _tmp112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(6, 6, 5, c.A2, _tmp111, _tmp112);
            c.T0 = _mem.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.A0 + 12, c.T0);
            c.A3 = _mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.A0 + 8, c.A3);
            uint _tmp113;
            _tmp113 = c.A0;
            c.T1 = c.A0 + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(9, 4, (short)24, c.T1, _tmp113);
            uint _tmp114;
            _tmp114 = c.T0;
            // The lower 16 bits of the word at +12 give this record's offset; the upper 16 bits
            // went to the second record.
            c.T0 = c.T0 & 65535;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, _tmp114);
            uint _tmp115;
            uint _tmp116;
            _tmp115 = c.T0;
            _tmp116 = c.T1;
            c.T0 = _tmp115 + _tmp116;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(8, 8, 9, c.T0, _tmp115, _tmp116);
            uint _tmp117;
            _tmp117 = c.A3;
            // Bits 0–9 of the word at +8 are masked directly, without a shift.
            c.A3 = c.A3 & 1023;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(7, 7, (ushort)1023, c.A3, _tmp117);
            uint _tmp118;
            uint _tmp119;
            _tmp118 = c.A3;
            _tmp119 = c.T1;
            c.A3 = _tmp118 + _tmp119;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(7, 7, 9, c.A3, _tmp118, _tmp119);
            _mem.WriteU32(c.T9 + 36, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.T9 + 36, c.A2);
            _mem.WriteU32(c.T9 + 40, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.T9 + 40, c.A3);
            // V0 is the RA+38 byte times 256, so it is nonzero exactly when that byte is.
            if (c.V0 == 0)
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
            }
            else
            {
                _mem.WriteU32(c.T9 + 44, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 44, c.T0);
                // The second source of the third record uses RA+29 for the table slot and RA+35
                // for the word index.
                c.V1 = _mem.ReadU8(c.RA + 29);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                c.A0 = _mem.ReadU8(c.RA + 35);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(4);
                uint _tmp120;
                _tmp120 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, _tmp120);
                uint _tmp121;
                uint _tmp122;
                _tmp121 = c.V1;
                _tmp122 = c.FP;
                c.V1 = _tmp121 + _tmp122;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 30, c.V1, _tmp121, _tmp122);
                c.V1 = _mem.ReadU32(c.V1 + 56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 56, c.V1);
                uint _tmp123;
                _tmp123 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 2, c.A0, _tmp123);
                uint _tmp124;
                uint _tmp125;
                _tmp124 = c.A0;
                _tmp125 = c.V1;
                c.A0 = _tmp124 + _tmp125;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 3, c.A0, _tmp124, _tmp125);
                c.A0 = _mem.ReadU32(c.A0 + 36);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.A0 + 36, c.A0);
                uint _tmp126;
                _tmp126 = c.A0;
                // The bit 23 flag of the second source is moved to bit 13 (shift 10, mask 8192).
                c.A1 = c.A0 >> 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(5, 4, 10, c.A1, _tmp126);
                uint _tmp127;
                _tmp127 = c.A1;
                c.A1 = c.A1 & 8192;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, (ushort)8192, c.A1, _tmp127);
                uint _tmp128;
                uint _tmp129;
                _tmp128 = c.At;
                _tmp129 = c.A1;
                c.At = _tmp128 + _tmp129;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 5, c.At, _tmp128, _tmp129);
                uint _tmp130;
                _tmp130 = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 11, c.A0, _tmp130);
                uint _tmp131;
                _tmp131 = c.A0;
                c.A0 = c.A0 >> 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 10, c.A0, _tmp131);
                // Entry +9 again scales the address offset, matching the first source of this
                // record.
                c.A1 = _mem.ReadU8(c.V1 + 9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(5);
                c.A2 = _mem.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 16, c.A2);
                uint _tmp132;
                _tmp132 = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 2, c.A1, _tmp132);
                uint _tmp133;
                uint _tmp134;
                _tmp133 = c.A2;
                _tmp134 = c.A1;
                c.A2 = _tmp133 + _tmp134;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 5, c.A2, _tmp133, _tmp134);
                c.T0 = _mem.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.A0 + 12, c.T0);
                c.A3 = _mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.A0 + 8, c.A3);
                uint _tmp135;
                _tmp135 = c.A0;
                c.T1 = c.A0 + 24;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(9, 4, (short)24, c.T1, _tmp135);
                uint _tmp136;
                _tmp136 = c.T0;
                c.T0 = c.T0 & 65535;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, _tmp136);
                uint _tmp137;
                uint _tmp138;
                _tmp137 = c.T0;
                _tmp138 = c.T1;
                c.T0 = _tmp137 + _tmp138;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(8, 8, 9, c.T0, _tmp137, _tmp138);
                uint _tmp139;
                _tmp139 = c.A3;
                c.A3 = c.A3 & 1023;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(7, 7, (ushort)1023, c.A3, _tmp139);
                uint _tmp140;
                uint _tmp141;
                _tmp140 = c.A3;
                _tmp141 = c.T1;
                c.A3 = _tmp140 + _tmp141;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 7, 9, c.A3, _tmp140, _tmp141);
                _mem.WriteU32(c.T9 + 52, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.T9 + 52, c.A2);
                _mem.WriteU32(c.T9 + 56, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.T9 + 56, c.A3);
                _mem.WriteU32(c.T9 + 60, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.T9 + 60, c.T0);
            }
            // The header word for the third record is stored; T9 stays at base + 136.
            _mem.WriteU32(c.T9, c.At);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(1, c.T9, c.At);
            // T9 + 68 is base + 204, the word just after the third record. The accepted path below
            // clears this word again, together with base + 208 and base + 212.
            _mem.WriteU32(c.T9 + 68, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.T9 + 68, 0u);
            // T6 is the RA+36 byte times 256 (0 to 65280), so this is true exactly when the first
            // record read a second source. With one, the six values below are Gte blends of the
            // two sources; without one, they are unpacked from T2 and T3 directly.
            if ((int)c.T6 > 0)
            {
                c.S4 = c.T3 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(20, 11, 22, c.S4, c.T3);
                // The weight for both blends goes into Gte data register 8; byte 16 at RA+36 gives
                // 4096.
                Gte.Write(8, c.T6);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(8, 14, c.T6);
                // Each packed word splits into three signed values: bits 21–31 by an arithmetic
                // shift of 21, bits 10–20 by shifting left 11 then right 21, and bits 0–9 by
                // shifting left 22 then right 21, which also doubles them. A word of 6296583 gives
                // 3, 5 and 14, and low bits of 1023 give -2.
                c.A1 = (uint)((int)c.T2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(5, 10, 21, c.A1, c.T2);
                c.A2 = c.T2 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 10, 11, c.A2, c.T2);
                uint _tmp277;
                _tmp277 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(6, 6, 21, c.A2, _tmp277);
                c.A3 = c.T2 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 10, 22, c.A3, c.T2);
                uint _tmp278;
                _tmp278 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(7, 7, 21, c.A3, _tmp278);
                // T2's three values go into data registers 9, 10 and 11 as the start vector of the
                // first blend.
                Gte.Write(9, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(9, 5, c.A1);
                Gte.Write(10, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(10, 6, c.A2);
                Gte.Write(11, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(11, 7, c.A3);
                c.A1 = (uint)((int)c.T4 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(5, 12, 21, c.A1, c.T4);
                c.A2 = c.T4 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 12, 11, c.A2, c.T4);
                uint _tmp279;
                _tmp279 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(6, 6, 21, c.A2, _tmp279);
                c.A3 = c.T4 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 12, 22, c.A3, c.T4);
                uint _tmp280;
                _tmp280 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(7, 7, 21, c.A3, _tmp280);
                // T4's values from the second source go into control registers 21–23 as the other
                // end of the first blend. These control writes have no PgxpCpu mirror.
                Gte.WriteControl(21, c.A1);
                Gte.WriteControl(22, c.A2);
                Gte.WriteControl(23, c.A3);
                c.A1 = (uint)((int)c.T3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(5, 11, 21, c.A1, c.T3);
                c.A2 = c.T3 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 11, 11, c.A2, c.T3);
                // The first Intpl runs here, after T2 and T4 are both in place and before any Gte
                // register is replaced for the second blend. The T3 unpacking around it touches
                // only CPU registers.
                Gte.Intpl(12, false);
                uint _tmp281;
                _tmp281 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(6, 6, 21, c.A2, _tmp281);
                c.A3 = c.T3 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 11, 22, c.A3, c.T3);
                uint _tmp282;
                _tmp282 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(7, 7, 21, c.A3, _tmp282);
                c.T0 = (uint)((int)c.T5 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(8, 13, 21, c.T0, c.T5);
                c.T1 = c.T5 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(9, 13, 11, c.T1, c.T5);
                uint _tmp283;
                _tmp283 = c.T1;
                c.T1 = (uint)((int)c.T1 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(9, 9, 21, c.T1, _tmp283);
                c.T2 = c.T5 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(10, 13, 22, c.T2, c.T5);
                uint _tmp284;
                _tmp284 = c.T2;
                c.T2 = (uint)((int)c.T2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(10, 10, 21, c.T2, _tmp284);
                Gte.Write(9, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(9, 5, c.A1);
                Gte.Write(10, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(10, 6, c.A2);
                Gte.Write(11, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(11, 7, c.A3);
                Gte.WriteControl(21, c.T0);
                Gte.WriteControl(22, c.T1);
                Gte.WriteControl(23, c.T2);
                // The first blend's results are read here, just before the second Intpl, in the
                // order the else branch uses: T7, S0 and S1 come from T2's top, middle and low
                // fields. Reading them after the next Intpl would return the second blend instead.
                c.T7 = Gte.Read(25);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(15, 25, c.T7);
                c.S0 = Gte.Read(26);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(16, 26, c.S0);
                c.S1 = Gte.Read(27);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(17, 27, c.S1);
                // The second blend, of T3 toward T5 with the same weight, gives S2, S3 and S4 in
                // the same field order.
                Gte.Intpl(12, false);
                c.S2 = Gte.Read(25);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(18, 25, c.S2);
                c.S3 = Gte.Read(26);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(19, 26, c.S3);
                c.S4 = Gte.Read(27);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(20, 27, c.S4);
            }
            else
            {
                // Without a second source, the six values are T2's and T3's fields unblended. T7,
                // S0 and S1 come from T2's bits 21–31, 10–20 and 0–9, and S2, S3 and S4 from T3's,
                // matching where the blend results land.
                c.S4 = c.T3 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(20, 11, 22, c.S4, c.T3);
                uint _tmp273;
                _tmp273 = c.S4;
                c.S4 = (uint)((int)c.S4 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(20, 20, 21, c.S4, _tmp273);
                c.S3 = c.T3 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(19, 11, 11, c.S3, c.T3);
                uint _tmp274;
                _tmp274 = c.S3;
                c.S3 = (uint)((int)c.S3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(19, 19, 21, c.S3, _tmp274);
                c.S2 = (uint)((int)c.T3 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(18, 11, 21, c.S2, c.T3);
                c.S1 = c.T2 << 22;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(17, 10, 22, c.S1, c.T2);
                uint _tmp275;
                _tmp275 = c.S1;
                c.S1 = (uint)((int)c.S1 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(17, 17, 21, c.S1, _tmp275);
                c.S0 = c.T2 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 10, 11, c.S0, c.T2);
                uint _tmp276;
                _tmp276 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(16, 16, 21, c.S0, _tmp276);
                c.T7 = (uint)((int)c.T2 >> 21);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(15, 10, 21, c.T7, c.T2);
            }
            // The parameter block's first three words and SP's words at +40 to +48 give a
            // difference vector.
            c.At = _mem.ReadU32(c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(1, c.RA, c.At);
            c.V0 = _mem.ReadU32(c.RA + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.RA + 4, c.V0);
            c.V1 = _mem.ReadU32(c.RA + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.RA + 8, c.V1);
            c.A0 = _mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 40, c.A0);
            c.A1 = _mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 44, c.A1);
            c.A2 = _mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.SP + 48, c.A2);
            uint _tmp142;
            uint _tmp143;
            _tmp142 = c.At;
            _tmp143 = c.A0;
            // At = RA[0] - SP[40], while V0 = SP[44] - RA[4] and V1 = SP[48] - RA[8], so the first
            // component is subtracted the other way round from the other two.
            c.At = _tmp142 - _tmp143;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(1, 1, 4, c.At, _tmp142, _tmp143);
            uint _tmp144;
            uint _tmp145;
            _tmp144 = c.A1;
            _tmp145 = c.V0;
            c.V0 = _tmp144 - _tmp145;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 5, 2, c.V0, _tmp144, _tmp145);
            uint _tmp146;
            uint _tmp147;
            _tmp146 = c.A2;
            _tmp147 = c.V1;
            c.V1 = _tmp146 - _tmp147;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 6, 3, c.V1, _tmp146, _tmp147);
            // Five words at SP+0 to +16 become Gte control registers 0–4. They are read back after
            // the range tests and edited by the index steps.
            c.A0 = _mem.ReadU32(c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP, c.A0);
            c.A1 = _mem.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 4, c.A1);
            c.A2 = _mem.ReadU32(c.SP + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.SP + 8, c.A2);
            c.A3 = _mem.ReadU32(c.SP + 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.SP + 12, c.A3);
            c.T0 = _mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.SP + 16, c.T0);
            // These control writes carry no PgxpCpu calls. Control 5–7 are zeroed so the transform
            // adds nothing to the product; they are set to the result if the tests pass.
            Gte.WriteControl(0, c.A0);
            Gte.WriteControl(1, c.A1);
            Gte.WriteControl(2, c.A2);
            Gte.WriteControl(3, c.A3);
            Gte.WriteControl(4, c.T0);
            Gte.WriteControl(5, 0u);
            Gte.WriteControl(6, 0u);
            Gte.WriteControl(7, 0u);
            // The difference vector is fed out of order: At into data register 11, V0 into 9 and
            // V1 into 10, so the Gte sees (V0, V1, At).
            Gte.Write(11, c.At);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mtc2(11, 1, c.At);
            Gte.Write(9, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mtc2(9, 2, c.V0);
            Gte.Write(10, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mtc2(10, 3, c.V1);
            // MvmvaOp runs on the matrix in control 0–4 and the vector in data registers 9–11. The
            // results are read back from 27, 26 and 25 into V1, V0 and At. V1 is the component
            // tested against 16384 and used as the bound for the other two.
            Gte.MvmvaOp(12, false, 0, 3, 3);
            c.V1 = Gte.Read(27);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfc2(3, 27, c.V1);
            c.V0 = Gte.Read(26);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfc2(2, 26, c.V0);
            c.At = Gte.Read(25);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfc2(1, 25, c.At);
            uint _tmp148;
            _tmp148 = c.V1;
            // The first test rejects V1 of 16384 or more: 16383 gives -1 and goes on, while 16384
            // gives 0 and jumps to the restore.
            c.A0 = c.V1 - 16384;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 3, (short)(-16384), c.A0, _tmp148);
            // Both arms set A0 = V1 + 2048. The first arm then leaves for the restore, and the
            // second uses A0 as the bound for At and V0.
            if ((int)c.A0 >= 0)
            {
                uint _tmp149;
                _tmp149 = c.V1;
                c.A0 = c.V1 + 2048;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 3, (short)2048, c.A0, _tmp149);
            }
            else
            {
                uint _tmp150;
                _tmp150 = c.V1;
                c.A0 = c.V1 + 2048;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 3, (short)2048, c.A0, _tmp150);
                uint _tmp151;
                uint _tmp152;
                _tmp151 = c.A0;
                _tmp152 = c.At;
                // Four nested tests require At and V0 to lie strictly between -(V1 + 2048) and V1
                // + 2048; the first test that fails falls through to the restore. With V1 = 1000
                // the bound is 3048: At = 3000 passes, At = 3048 gives 0 and fails, and V0 = -3100
                // fails on the sum. A V1 of -2048 or less leaves no value that passes.
                c.A1 = _tmp151 - _tmp152;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(5, 4, 1, c.A1, _tmp151, _tmp152);
                if ((int)c.A1 <= 0)
                {
                    uint _tmp153;
                    uint _tmp154;
                    _tmp153 = c.A0;
                    _tmp154 = c.At;
                    c.A1 = _tmp153 + _tmp154;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(5, 4, 1, c.A1, _tmp153, _tmp154);
                }
                else
                {
                    uint _tmp155;
                    uint _tmp156;
                    _tmp155 = c.A0;
                    _tmp156 = c.At;
                    c.A1 = _tmp155 + _tmp156;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(5, 4, 1, c.A1, _tmp155, _tmp156);
                    if ((int)c.A1 <= 0)
                    {
                        uint _tmp157;
                        uint _tmp158;
                        _tmp157 = c.A0;
                        _tmp158 = c.V0;
                        c.A1 = _tmp157 - _tmp158;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(5, 4, 2, c.A1, _tmp157, _tmp158);
                    }
                    else
                    {
                        uint _tmp159;
                        uint _tmp160;
                        _tmp159 = c.A0;
                        _tmp160 = c.V0;
                        c.A1 = _tmp159 - _tmp160;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(5, 4, 2, c.A1, _tmp159, _tmp160);
                        if ((int)c.A1 <= 0)
                        {
                            uint _tmp161;
                            uint _tmp162;
                            _tmp161 = c.A0;
                            _tmp162 = c.V0;
                            c.A1 = _tmp161 + _tmp162;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(5, 4, 2, c.A1, _tmp161, _tmp162);
                        }
                        else
                        {
                            uint _tmp163;
                            uint _tmp164;
                            _tmp163 = c.A0;
                            _tmp164 = c.V0;
                            c.A1 = _tmp163 + _tmp164;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(5, 4, 2, c.A1, _tmp163, _tmp164);
                            // All range tests have passed. From here the method fills the Gte and
                            // the output area and dispatches instead of restoring.
                            if ((int)c.A1 > 0)
                            {
                                // A1 is V1 shifted right arithmetically by 7, minus the byte at
                                // RA+39, clamped at zero. V1 = 5000 gives 39, so byte 10 leaves 29
                                // and byte 50 leaves 0.
                                c.A0 = _mem.ReadU8(c.RA + 39);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(4);
                                uint _tmp165;
                                _tmp165 = c.V1;
                                c.A1 = (uint)((int)c.V1 >> 7);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sra(5, 3, 7, c.A1, _tmp165);
                                uint _tmp166;
                                uint _tmp167;
                                _tmp166 = c.A1;
                                _tmp167 = c.A0;
                                c.A1 = _tmp166 - _tmp167;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(5, 5, 4, c.A1, _tmp166, _tmp167);
                                if ((int)c.A1 < 0)
                                {
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(5, c.A1);
                                }
                                uint _tmp168;
                                uint _tmp169;
                                _tmp168 = c.S7;
                                _tmp169 = c.S6;
                                // S7 becomes the larger of the two entry bytes. When the first
                                // record read no second source, S7 is still zero, so S6 alone
                                // decides.
                                c.A2 = _tmp168 - _tmp169;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(6, 23, 22, c.A2, _tmp168, _tmp169);
                                if ((int)c.A2 >= 0)
                                {
                                    c.A2 = 512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(6, c.A2);
                                }
                                else
                                {
                                    c.A2 = 512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(6, c.A2);
                                    uint _tmp170;
                                    _tmp170 = c.S6;
                                    // This copy runs only when S6 is larger. The A2 = 512 in both
                                    // arms is the base the shift below starts from.
                                    c.S7 = c.S6;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(23, 22, (short)0, c.S7, _tmp170);
                                }
                                uint _tmp171;
                                uint _tmp172;
                                _tmp171 = c.S7;
                                _tmp172 = c.A2;
                                // 512 is shifted by the chosen byte masked to 0–31, and the result
                                // is subtracted from V1 and clamped at zero. S7 = 2 gives 2048, so
                                // V1 = 5000 leaves 2952 and V1 = 1000 leaves 0. From a shift of 23
                                // up, 512 moves out of the 32-bit word and A2 is V1 itself.
                                c.A2 = _tmp172 << ((int)_tmp171 & 31);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sll(6, 6, (int)(_tmp171 & 31), c.A2, _tmp172);
                                uint _tmp173;
                                uint _tmp174;
                                _tmp173 = c.V1;
                                _tmp174 = c.A2;
                                c.A2 = _tmp173 - _tmp174;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(6, 3, 6, c.A2, _tmp173, _tmp174);
                                if ((int)c.A2 < 0)
                                {
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(6, c.A2);
                                }
                                // The chosen byte and the two clamped values go to Gte control
                                // registers 13, 14 and 15, with no PgxpCpu mirror.
                                Gte.WriteControl(13, c.S7);
                                Gte.WriteControl(14, c.A1);
                                Gte.WriteControl(15, c.A2);
                                // T9 was moved on by 136 while the records were built, so the base
                                // 2147923164 is built again for the writes that follow.
                                c.T9 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(25, c.T9);
                                uint _tmp175;
                                _tmp175 = c.T9;
                                c.T9 = c.T9 - 25636;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(25, 25, (short)(-25636), c.T9, _tmp175);
                                uint _tmp176;
                                _tmp176 = c.T9;
                                c.T9 = c.T9 + 6400;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(25, 25, (short)6400, c.T9, _tmp176);
                                // Three zero words go to base + 204 to + 212, just after the third
                                // record. The first of them was already cleared when the records
                                // were built.
                                _mem.WriteU32(c.T9 + 204, 0u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(0, c.T9 + 204, 0u);
                                _mem.WriteU32(c.T9 + 208, 0u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(0, c.T9 + 208, 0u);
                                _mem.WriteU32(c.T9 + 212, 0u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(0, c.T9 + 212, 0u);
                                // The six source values, blended or unpacked, go to base + 216
                                // through + 236 in the order T7, S0, S1, S2, S3, S4.
                                _mem.WriteU32(c.T9 + 216, c.T7);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(15, c.T9 + 216, c.T7);
                                _mem.WriteU32(c.T9 + 220, c.S0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(16, c.T9 + 220, c.S0);
                                _mem.WriteU32(c.T9 + 224, c.S1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(17, c.T9 + 224, c.S1);
                                _mem.WriteU32(c.T9 + 228, c.S2);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(18, c.T9 + 228, c.S2);
                                _mem.WriteU32(c.T9 + 232, c.S3);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(19, c.T9 + 232, c.S3);
                                _mem.WriteU32(c.T9 + 236, c.S4);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(20, c.T9 + 236, c.S4);
                                // The transformed vector becomes the Gte value in control 5–7,
                                // replacing the zeros set for the transform. It is also stored at
                                // +4, +8 and +12 of the first record.
                                Gte.WriteControl(5, c.At);
                                Gte.WriteControl(6, c.V0);
                                Gte.WriteControl(7, c.V1);
                                _mem.WriteU32(c.T9 + 4, c.At);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(1, c.T9 + 4, c.At);
                                _mem.WriteU32(c.T9 + 8, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.T9 + 8, c.V0);
                                _mem.WriteU32(c.T9 + 12, c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(3, c.T9 + 12, c.V1);
                                // The matrix words written from SP+0 to +16 are read back from the
                                // Gte so the three steps below can edit them. These reads are
                                // reported to PgxpCpu as Invalidate. Each step ends by writing all
                                // five words back, and a step whose index is zero leaves them
                                // unchanged.
                                c.A3 = Gte.ReadControl(0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(7);
                                c.T0 = Gte.ReadControl(1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(8);
                                c.T1 = Gte.ReadControl(2);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(9);
                                c.T2 = Gte.ReadControl(3);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(10);
                                c.T3 = Gte.ReadControl(4);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(11);
                                // The word at RA+12 holds three indexes, in bits 16–23, 8–15 and
                                // 0–7, applied in that order. T4 = 197121 gives byte offsets 6, 4
                                // and 2.
                                c.T4 = _mem.ReadU32(c.RA + 12);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(12, c.RA + 12, c.T4);
                                // Two tables of 16-bit values, at 2147904136 (T5) and 2147904264
                                // (T6), lie 128 bytes apart. Every step reads both at the same
                                // byte offset.
                                c.T5 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(13, c.T5);
                                uint _tmp177;
                                _tmp177 = c.T5;
                                c.T5 = c.T5 + 27272;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(13, 13, (short)27272, c.T5, _tmp177);
                                c.T6 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(14, c.T6);
                                uint _tmp178;
                                _tmp178 = c.T6;
                                c.T6 = c.T6 + 27400;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(14, 14, (short)27400, c.T6, _tmp178);
                                // T8 is set to 2147626032 here and is the target passed to
                                // Dispatcher.Call at the end of this path.
                                c.T8 = 2147614720u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(24, c.T8);
                                uint _tmp179;
                                _tmp179 = c.T8;
                                c.T8 = c.T8 + 11312;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(24, 24, (short)11312, c.T8, _tmp179);
                                uint _tmp180;
                                _tmp180 = c.T4;
                                // Shifting right by 15 and masking with 510 gives bits 16–23 times
                                // 2, a halfword offset; bit 15 and bits 24–31 drop out.
                                c.At = c.T4 >> 15;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Srl(1, 12, 15, c.At, _tmp180);
                                uint _tmp181;
                                _tmp181 = c.At;
                                c.At = c.At & 510;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(1, 1, (ushort)510, c.At, _tmp181);
                                // An index of zero skips the step, so slot zero of the tables is
                                // never read and the matrix keeps its current words.
                                if (c.At == 0)
                                {
                                    uint _tmp182;
                                    uint _tmp183;
                                    _tmp182 = c.At;
                                    _tmp183 = c.T6;
                                    c.V0 = _tmp182 + _tmp183;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 1, 14, c.V0, _tmp182, _tmp183);
                                }
                                else
                                {
                                    uint _tmp184;
                                    uint _tmp185;
                                    _tmp184 = c.At;
                                    _tmp185 = c.T6;
                                    c.V0 = _tmp184 + _tmp185;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 1, 14, c.V0, _tmp184, _tmp185);
                                    uint _tmp186;
                                    uint _tmp187;
                                    _tmp186 = c.At;
                                    _tmp187 = c.T5;
                                    c.At = _tmp186 + _tmp187;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(1, 1, 13, c.At, _tmp186, _tmp187);
                                    // A value v is read from the T6 table and a value a from the
                                    // T5 table at the same offset. These 16-bit values become the
                                    // vector components below.
                                    c.V0 = _mem.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V0, c.V0);
                                    c.At = _mem.ReadU16(c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(1, c.At, c.At);
                                    uint _tmp188;
                                    _tmp188 = c.V0;
                                    c.V0 = c.V0 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _tmp188);
                                    // Data register 0 gets v in its low half and zero in its high
                                    // half, and register 1 gets a. This forms the vector (v, 0,
                                    // a), which the first MvmvaOp applies to the current matrix.
                                    Gte.Write(0, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 2, c.V0);
                                    Gte.Write(1, c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 1, c.At);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    uint _tmp189;
                                    uint _tmp190;
                                    _tmp189 = 0u;
                                    _tmp190 = c.At;
                                    // The second vector is (-a, 0, v), and for any v and a it is
                                    // orthogonal to the first. Here a is negated and masked to 16
                                    // bits, so a = 100 becomes 65436, with the high half zero.
                                    c.At = _tmp189 - _tmp190;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sub(1, 0, 1, c.At, _tmp189, _tmp190);
                                    uint _tmp191;
                                    _tmp191 = c.At;
                                    c.At = c.At & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(1, 1, (ushort)65535, c.At, _tmp191);
                                    // The first product is read from data registers 9–11 before
                                    // the second MvmvaOp replaces them.
                                    c.A0 = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(4, 9, c.A0);
                                    c.A1 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(5, 10, c.A1);
                                    c.A2 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(6, 11, c.A2);
                                    Gte.Write(0, c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 1, c.At);
                                    Gte.Write(1, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 2, c.V0);
                                    // V1 = 4294901760 is a mask for the high 16 bits, used to keep
                                    // the matrix halves this step does not replace.
                                    c.V1 = 4294901760u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    uint _tmp192;
                                    uint _tmp193;
                                    _tmp192 = c.A3;
                                    _tmp193 = c.V1;
                                    // Control 0 keeps its high half and takes the first product's
                                    // first component in its low half. Control 3 likewise keeps
                                    // its high half and takes the third component.
                                    c.A3 = _tmp192 & _tmp193;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Bitwise(7, 7, 3, c.A3, _tmp192, _tmp193);
                                    uint _tmp194;
                                    _tmp194 = c.A0;
                                    c.A0 = c.A0 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, _tmp194);
                                    uint _tmp195;
                                    uint _tmp196;
                                    _tmp195 = c.A3;
                                    _tmp196 = c.A0;
                                    c.A3 = _tmp195 + _tmp196;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(7, 7, 4, c.A3, _tmp195, _tmp196);
                                    uint _tmp197;
                                    uint _tmp198;
                                    _tmp197 = c.T2;
                                    _tmp198 = c.V1;
                                    c.T2 = _tmp197 & _tmp198;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Bitwise(10, 10, 3, c.T2, _tmp197, _tmp198);
                                    uint _tmp199;
                                    _tmp199 = c.A2;
                                    c.A2 = c.A2 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, _tmp199);
                                    uint _tmp200;
                                    uint _tmp201;
                                    _tmp200 = c.T2;
                                    _tmp201 = c.A2;
                                    c.T2 = _tmp200 + _tmp201;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(10, 10, 6, c.T2, _tmp200, _tmp201);
                                    // The first product's second component is moved to the high
                                    // half of control 1, and control 2 keeps only its low half.
                                    // The second product fills the remaining halves below.
                                    uint _tmp202;
                                    _tmp202 = c.A1;
                                    c.A1 = c.A1 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(5, 5, 16, c.A1, _tmp202);
                                    uint _tmp203;
                                    _tmp203 = c.T1;
                                    c.T1 = c.T1 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(9, 9, (ushort)65535, c.T1, _tmp203);
                                    // The second product goes to the low half of control 1, the
                                    // high half of control 2 and all of control 4. The step thus
                                    // keeps the high halves of controls 0 and 3 and the low half
                                    // of control 2, and replaces the other six halves.
                                    c.At = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(1, 9, c.At);
                                    c.V0 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(2, 10, c.V0);
                                    c.V1 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(3, 11, c.V1);
                                    uint _tmp204;
                                    _tmp204 = c.At;
                                    c.At = c.At & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(1, 1, (ushort)65535, c.At, _tmp204);
                                    uint _tmp205;
                                    uint _tmp206;
                                    _tmp205 = c.At;
                                    _tmp206 = c.A1;
                                    c.T0 = _tmp205 + _tmp206;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(8, 1, 5, c.T0, _tmp205, _tmp206);
                                    uint _tmp207;
                                    _tmp207 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(2, 2, 16, c.V0, _tmp207);
                                    uint _tmp208;
                                    uint _tmp209;
                                    _tmp208 = c.T1;
                                    _tmp209 = c.V0;
                                    c.T1 = _tmp208 + _tmp209;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(9, 9, 2, c.T1, _tmp208, _tmp209);
                                    uint _tmp210;
                                    _tmp210 = c.V1;
                                    c.T3 = c.V1 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(11, 3, (ushort)65535, c.T3, _tmp210);
                                    // All five words are written back, so the next step applies
                                    // its vectors to the matrix this step produced.
                                    Gte.WriteControl(0, c.A3);
                                    Gte.WriteControl(1, c.T0);
                                    Gte.WriteControl(2, c.T1);
                                    Gte.WriteControl(3, c.T2);
                                    Gte.WriteControl(4, c.T3);
                                }
                                // The second index is bits 8–15. Masking with 65280, shifting
                                // right by 8 and then left by 1 gives the byte offset, which is 4
                                // for T4 = 197121.
                                c.At = c.T4 & 65280;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(1, 12, (ushort)65280, c.At, c.T4);
                                if (c.At == 0)
                                {
                                    uint _tmp211;
                                    _tmp211 = c.At;
                                    c.At = c.At >> 8;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Srl(1, 1, 8, c.At, _tmp211);
                                }
                                else
                                {
                                    uint _tmp212;
                                    _tmp212 = c.At;
                                    c.At = c.At >> 8;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Srl(1, 1, 8, c.At, _tmp212);
                                    uint _tmp213;
                                    _tmp213 = c.At;
                                    c.At = c.At << 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(1, 1, 1, c.At, _tmp213);
                                    uint _tmp214;
                                    uint _tmp215;
                                    _tmp214 = c.At;
                                    _tmp215 = c.T6;
                                    c.V0 = _tmp214 + _tmp215;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 1, 14, c.V0, _tmp214, _tmp215);
                                    uint _tmp216;
                                    uint _tmp217;
                                    _tmp216 = c.At;
                                    _tmp217 = c.T5;
                                    c.At = _tmp216 + _tmp217;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(1, 1, 13, c.At, _tmp216, _tmp217);
                                    c.V0 = _mem.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V0, c.V0);
                                    c.At = _mem.ReadU16(c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(1, c.At, c.At);
                                    uint _tmp245;
                                    _tmp245 = c.V0;
                                    // Here v moves to the high half of data register 0 with a in
                                    // register 1, forming (0, v, a). The second vector is (0, -a,
                                    // v), with the negation done on a after it is shifted left by
                                    // 16.
                                    c.V1 = c.V0 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(3, 2, 16, c.V1, _tmp245);
                                    Gte.Write(0, c.V1);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 3, c.V1);
                                    Gte.Write(1, c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 1, c.At);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    uint _tmp246;
                                    _tmp246 = c.At;
                                    c.V1 = c.At << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(3, 1, 16, c.V1, _tmp246);
                                    uint _tmp247;
                                    uint _tmp248;
                                    _tmp247 = 0u;
                                    _tmp248 = c.V1;
                                    c.V1 = _tmp247 - _tmp248;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sub(3, 0, 3, c.V1, _tmp247, _tmp248);
                                    // The first product is read before the second MvmvaOp replaces
                                    // it.
                                    c.A0 = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(4, 9, c.A0);
                                    c.A1 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(5, 10, c.A1);
                                    c.A2 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(6, 11, c.A2);
                                    Gte.Write(0, c.V1);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 3, c.V1);
                                    Gte.Write(1, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 2, c.V0);
                                    c.V1 = 4294901760u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    // This step keeps the low half of control 0, the high half of
                                    // control 1 and the low half of control 3. The first product
                                    // goes to the high halves of controls 0 and 3 and the low half
                                    // of control 2; the second goes to the low half of control 1,
                                    // the high half of control 2 and control 4.
                                    uint _tmp249;
                                    _tmp249 = c.A3;
                                    c.A3 = c.A3 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, _tmp249);
                                    uint _tmp250;
                                    _tmp250 = c.A0;
                                    c.A0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(4, 4, 16, c.A0, _tmp250);
                                    uint _tmp251;
                                    uint _tmp252;
                                    _tmp251 = c.A3;
                                    _tmp252 = c.A0;
                                    c.A3 = _tmp251 + _tmp252;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(7, 7, 4, c.A3, _tmp251, _tmp252);
                                    uint _tmp253;
                                    _tmp253 = c.T2;
                                    c.T2 = c.T2 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(10, 10, (ushort)65535, c.T2, _tmp253);
                                    uint _tmp254;
                                    _tmp254 = c.A2;
                                    c.A2 = c.A2 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(6, 6, 16, c.A2, _tmp254);
                                    uint _tmp255;
                                    uint _tmp256;
                                    _tmp255 = c.T2;
                                    _tmp256 = c.A2;
                                    c.T2 = _tmp255 + _tmp256;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(10, 10, 6, c.T2, _tmp255, _tmp256);
                                    uint _tmp257;
                                    _tmp257 = c.A1;
                                    c.A1 = c.A1 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, _tmp257);
                                    uint _tmp258;
                                    uint _tmp259;
                                    _tmp258 = c.T0;
                                    _tmp259 = c.V1;
                                    c.T0 = _tmp258 & _tmp259;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Bitwise(8, 8, 3, c.T0, _tmp258, _tmp259);
                                    c.At = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(1, 9, c.At);
                                    c.V0 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(2, 10, c.V0);
                                    c.V1 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(3, 11, c.V1);
                                    uint _tmp260;
                                    _tmp260 = c.At;
                                    c.At = c.At & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(1, 1, (ushort)65535, c.At, _tmp260);
                                    uint _tmp261;
                                    uint _tmp262;
                                    _tmp261 = c.T0;
                                    _tmp262 = c.At;
                                    c.T0 = _tmp261 + _tmp262;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(8, 8, 1, c.T0, _tmp261, _tmp262);
                                    uint _tmp263;
                                    _tmp263 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(2, 2, 16, c.V0, _tmp263);
                                    uint _tmp264;
                                    uint _tmp265;
                                    _tmp264 = c.V0;
                                    _tmp265 = c.A1;
                                    c.T1 = _tmp264 + _tmp265;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(9, 2, 5, c.T1, _tmp264, _tmp265);
                                    uint _tmp266;
                                    _tmp266 = c.V1;
                                    c.T3 = c.V1 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(11, 3, (ushort)65535, c.T3, _tmp266);
                                    // The five edited words are written back for the third step.
                                    Gte.WriteControl(0, c.A3);
                                    Gte.WriteControl(1, c.T0);
                                    Gte.WriteControl(2, c.T1);
                                    Gte.WriteControl(3, c.T2);
                                    Gte.WriteControl(4, c.T3);
                                }
                                // The third index is bits 0–7 doubled, which is 2 for T4 = 197121.
                                c.At = c.T4 & 255;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(1, 12, (ushort)255, c.At, c.T4);
                                if (c.At == 0)
                                {
                                    uint _tmp267;
                                    _tmp267 = c.At;
                                    c.At = c.At << 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(1, 1, 1, c.At, _tmp267);
                                }
                                else
                                {
                                    uint _tmp268;
                                    _tmp268 = c.At;
                                    c.At = c.At << 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(1, 1, 1, c.At, _tmp268);
                                    uint _tmp269;
                                    uint _tmp270;
                                    _tmp269 = c.At;
                                    _tmp270 = c.T6;
                                    c.V0 = _tmp269 + _tmp270;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 1, 14, c.V0, _tmp269, _tmp270);
                                    uint _tmp271;
                                    uint _tmp272;
                                    _tmp271 = c.At;
                                    _tmp272 = c.T5;
                                    c.At = _tmp271 + _tmp272;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(1, 1, 13, c.At, _tmp271, _tmp272);
                                    c.V0 = _mem.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V0, c.V0);
                                    c.At = _mem.ReadU16(c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(1, c.At, c.At);
                                    // Register 1 is zeroed first, and register 0 then gets a in
                                    // its high half and v in its low half, forming (v, a, 0). The
                                    // second vector is (-a, v, 0).
                                    Gte.Write(1, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 0, 0u);
                                    uint _tmp218;
                                    _tmp218 = c.At;
                                    c.V1 = c.At << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(3, 1, 16, c.V1, _tmp218);
                                    uint _tmp219;
                                    uint _tmp220;
                                    _tmp219 = c.V1;
                                    _tmp220 = c.V0;
                                    c.V1 = _tmp219 + _tmp220;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(3, 3, 2, c.V1, _tmp219, _tmp220);
                                    Gte.Write(0, c.V1);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 3, c.V1);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    uint _tmp221;
                                    uint _tmp222;
                                    _tmp221 = 0u;
                                    _tmp222 = c.At;
                                    c.At = _tmp221 - _tmp222;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sub(1, 0, 1, c.At, _tmp221, _tmp222);
                                    uint _tmp223;
                                    _tmp223 = c.At;
                                    c.At = c.At & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(1, 1, (ushort)65535, c.At, _tmp223);
                                    uint _tmp224;
                                    _tmp224 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(2, 2, 16, c.V0, _tmp224);
                                    uint _tmp225;
                                    uint _tmp226;
                                    _tmp225 = c.At;
                                    _tmp226 = c.V0;
                                    c.At = _tmp225 + _tmp226;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(1, 1, 2, c.At, _tmp225, _tmp226);
                                    // The first product is read before the second MvmvaOp replaces
                                    // it.
                                    c.A0 = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(4, 9, c.A0);
                                    c.A1 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(5, 10, c.A1);
                                    c.A2 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(6, 11, c.A2);
                                    Gte.Write(0, c.At);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(0, 1, c.At);
                                    Gte.Write(1, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mtc2(1, 0, 0u);
                                    c.V1 = 4294901760u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    // The first product goes to the low half of control 0, the
                                    // high half of control 1 and the low half of control 3. The
                                    // second goes to the high halves of controls 0 and 3 and the
                                    // low half of control 2. The low half of control 1, the high
                                    // half of control 2 and control 4 are kept.
                                    uint _tmp227;
                                    _tmp227 = c.A1;
                                    c.A1 = c.A1 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(5, 5, 16, c.A1, _tmp227);
                                    uint _tmp228;
                                    _tmp228 = c.T0;
                                    c.T0 = c.T0 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, _tmp228);
                                    uint _tmp229;
                                    uint _tmp230;
                                    _tmp229 = c.T0;
                                    _tmp230 = c.A1;
                                    c.T0 = _tmp229 + _tmp230;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(8, 8, 5, c.T0, _tmp229, _tmp230);
                                    uint _tmp231;
                                    _tmp231 = c.A0;
                                    c.A0 = c.A0 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, _tmp231);
                                    uint _tmp232;
                                    _tmp232 = c.A2;
                                    c.A2 = c.A2 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, _tmp232);
                                    uint _tmp233;
                                    uint _tmp234;
                                    _tmp233 = c.T1;
                                    _tmp234 = c.V1;
                                    c.T1 = _tmp233 & _tmp234;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Bitwise(9, 9, 3, c.T1, _tmp233, _tmp234);
                                    c.At = Gte.Read(9);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(1, 9, c.At);
                                    c.V0 = Gte.Read(10);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(2, 10, c.V0);
                                    c.V1 = Gte.Read(11);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Mfc2(3, 11, c.V1);
                                    uint _tmp235;
                                    _tmp235 = c.At;
                                    c.At = c.At << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(1, 1, 16, c.At, _tmp235);
                                    uint _tmp236;
                                    uint _tmp237;
                                    _tmp236 = c.At;
                                    _tmp237 = c.A0;
                                    c.A3 = _tmp236 + _tmp237;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(7, 1, 4, c.A3, _tmp236, _tmp237);
                                    uint _tmp238;
                                    _tmp238 = c.V1;
                                    c.V1 = c.V1 << 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(3, 3, 16, c.V1, _tmp238);
                                    uint _tmp239;
                                    uint _tmp240;
                                    _tmp239 = c.V1;
                                    _tmp240 = c.A2;
                                    c.T2 = _tmp239 + _tmp240;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(10, 3, 6, c.T2, _tmp239, _tmp240);
                                    uint _tmp241;
                                    _tmp241 = c.V0;
                                    c.V0 = c.V0 & 65535;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _tmp241);
                                    uint _tmp242;
                                    uint _tmp243;
                                    _tmp242 = c.T1;
                                    _tmp243 = c.V0;
                                    c.T1 = _tmp242 + _tmp243;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(9, 9, 2, c.T1, _tmp242, _tmp243);
                                    // T3 goes back unchanged. The dispatched code sees the SP+0 to
                                    // +16 matrix after whichever of the three steps had a nonzero
                                    // index.
                                    Gte.WriteControl(0, c.A3);
                                    Gte.WriteControl(1, c.T0);
                                    Gte.WriteControl(2, c.T1);
                                    Gte.WriteControl(3, c.T2);
                                    Gte.WriteControl(4, c.T3);
                                }
                                // Control passes to the code at T8 with the Gte loaded and the
                                // output area filled. The saved registers are not read back on
                                // this path, and this method returns as soon as the call does.
                                Dispatcher.Call(c, m, c.T8);
                                return;
                            }
                        }
                    }
                }
            }
            // This point is reached when any range test fails. At has been used as scratch, so the
            // save area address is built again, and each register comes back from the offset it
            // was saved to.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            uint _tmp244;
            _tmp244 = c.At;
            c.At = c.At + 16448;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(1, 1, (short)16448, c.At, _tmp244);
            // RA, FP, SP and GP are restored first, then S7 down to S0. The order does not matter
            // because At, which every load uses as its base, is not among them.
            c.RA = _mem.ReadU32(c.At + 44);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.At + 44, c.RA);
            c.FP = _mem.ReadU32(c.At + 40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.At + 40, c.FP);
            c.SP = _mem.ReadU32(c.At + 36);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(29, c.At + 36, c.SP);
            c.GP = _mem.ReadU32(c.At + 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(28, c.At + 32, c.GP);
            c.S7 = _mem.ReadU32(c.At + 28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.At + 28, c.S7);
            c.S6 = _mem.ReadU32(c.At + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.At + 24, c.S6);
            c.S5 = _mem.ReadU32(c.At + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.At + 20, c.S5);
            c.S4 = _mem.ReadU32(c.At + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.At + 16, c.S4);
            c.S3 = _mem.ReadU32(c.At + 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.At + 12, c.S3);
            c.S2 = _mem.ReadU32(c.At + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.At + 8, c.S2);
            c.S1 = _mem.ReadU32(c.At + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.At + 4, c.S1);
            c.S0 = _mem.ReadU32(c.At);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.At, c.S0);
        }
    }
}
