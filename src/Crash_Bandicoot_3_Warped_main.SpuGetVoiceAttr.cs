/*
 * Scans the 32-bit mask at the start of a caller-supplied record for its lowest set bit among bits
 * 0 to 23. For that index, it fills the record's fields at offsets 8 to 60 from per-index tables.
 * The tables are reached through a base address held in a global word: a 16-byte record per index,
 * a 4-byte entry per index at base offset 512, and a separate 2-byte-per-index table at a fixed
 * location. Guest registers in c serve as working variables, with S0 holding the record pointer,
 * S1 the index and S2 the index times eight. When no bit in range is set, the method only pushes
 * and pops its stack frame and does not write the record.
 */
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuGetVoiceAttr(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // All reads and writes below go through this PSMemory view. The cast throws
            // InvalidCastException if m is some other IMemory implementation.
            RecompOne.Runtime.Memory.PSMemory local = (RecompOne.Runtime.Memory.PSMemory)m;
            // oldSP is kept only so the tracking call on the next lines can see SP both before and
            // after the 32-byte frame is opened.
            uint oldSP = c.SP;
            c.SP -= 32u;
            // Each line guarded by Pgxp.CpuTracking mirrors the step just before it into PgxpCpu.
            // It passes the MIPS register numbers (29 is SP, 16 to 18 are S0 to S2, 31 is RA, 2 to
            // 7 are V0 to A3, 0 is the zero register) together with the new value and the inputs.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, oldSP);
            // S0, S1, S2 and RA are saved at SP+16, +20, +24 and +28 because the body overwrites
            // all four. The epilogue reads them back from the same slots, so these offsets must
            // stay paired with those loads. The lowest 16 bytes of the frame are not written here.
            local.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the caller's record pointer for the whole body. Every output offset below
            // is relative to it, which frees A0 for reuse as a scratch register.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            local.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 starts as 0xFFFFFFFF, meaning no index found. Only a hit in the scan below
            // replaces it, and the test after the loop compares against this same value to decide
            // whether anything is filled in.
            c.S1 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            // V1 is the bit index under test, starting at 0. A1 is the constant 1 that gets
            // shifted to build each probe; A1 is reused for other values once the scan is over.
            c.V1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
            c.A1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            local.WriteU32(c.SP + 28u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            local.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // The first 32-bit word of the caller's record is the mask the scan tests; it is read
            // once, so the loop does not see later changes to it.
            c.A0 = local.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
            {
                uint _b0 = c.V1;
                uint _b1 = c.A1;
                // Builds the probe for index 0 (1 << 0 = 1) before entering the loop. The shift
                // amount is masked to five bits, as a MIPS variable shift would be.
                c.V0 = _b1 << (int)((uint)_b0 & 31u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, (int)_b0 & 31, c.V0, _b1);
            }

            // Finds the lowest set bit of the mask among bits 0 to 23. Example: mask 0x0C tests
            // bits 0 and 1 (both clear), then hits bit 2 and leaves with S1 = 2. A mask of 0, or
            // one with only bits 24 to 31 set, runs V1 up to 24 and leaves S1 at 0xFFFFFFFF. Bits
            // above 23 are never tested.
            for (;;) {
                // Interrupts are polled once per pass, so a scan that finds nothing polls 24 times
                // before the body continues.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                {
                    uint _b0 = c.A0;
                    uint _b1 = c.V0;
                    // Tests one mask bit: V0 becomes nonzero only when the mask has the probe bit
                    // set.
                    c.V0 = (uint)(_b0 & _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 4, 2, c.V0, _b0, _b1);
                }
                // On a hit the index is copied into S1 and the loop stops. Because the scan rises
                // from index 0, a mask with several bits set reports only its lowest one; for
                // example, 0x30 gives 4.
                if (c.V0 != 0) {
                    c.S1 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 3, c.S1);
                    break;
                }
                uint o_624 = c.V1;
                // Moves to the next index after a miss. The compare that follows decides whether
                // the range is exhausted.
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, o_624);
                {
                    uint _b0 = c.V1;
                    // Signed compare against 24. While V1 stays small, this behaves like an
                    // unsigned one; V0 is 0 once V1 reaches 24, which ends the scan with no hit.
                    c.V0 = (uint)(((int)(_b0)) < ((int)24) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)24, c.V0, _b0);
                }
                if (c.V0 == 0) {
                    {
                        uint _b0 = c.V1;
                        uint _b1 = c.A1;
                        // On the exhausted route the probe is rebuilt as 1 << 24 before leaving.
                        // V0 is then reloaded right after the loop.
                        c.V0 = _b1 << (int)((uint)_b0 & 31u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, (int)_b0 & 31, c.V0, _b1);
                    }
                    break;
                }
                {
                    uint _b0 = c.V1;
                    uint _b1 = c.A1;
                    // Probe for the next index, tested at the top of the next pass. Example: V1 =
                    // 5 gives V0 = 0x20.
                    c.V0 = _b1 << (int)((uint)_b0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, (int)_b0 & 31, c.V0, _b1);
                }
            }
            // One more poll after the scan, reached by both the hit and the no-hit exits.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // No set bit in range: nothing is read from the tables and nothing is written to the
            // record. The method goes straight to the epilogue, and the record's fields from
            // offset 8 keep whatever they held before.
            if (c.S1 == c.V0) {
                c.A2 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            } else {
                // A2 defaults to 0. That is the code stored at offset 12 when bit 15 of the
                // record's first halfword is clear.
                c.A2 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                {
                    uint _b0 = c.S1;
                    // V1 = index * 16, because each index owns a 16-byte record in the block whose
                    // address sits in a global word. Example: index 2 gives offset 32 into that
                    // block.
                    c.V1 = c.S1 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 4, c.V1, _b0);
                }
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // The block address is loaded from memory rather than held as a constant. It is
                // re-read from the same global word several times below instead of being kept in a
                // register across the call.
                c.V0 = local.ReadU32(c.V0 - 324u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                {
                    uint _b0 = c.S1;
                    // T0 = index * 2, doubled later to index * 4 to reach a second table of 4-byte
                    // entries at block offset 512.
                    c.T0 = c.S1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 17, 1, c.T0, _b0);
                }
                {
                    uint _b0 = c.V1;
                    uint _b1 = c.V0;
                    // V1 now points at this index's 16-byte record. Its halfword 0 goes to A1 and
                    // halfword 2 to A3.
                    c.V1 = (uint)(_b0 + _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, _b0, _b1);
                }
                c.A1 = local.ReadU16(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V1, c.A1);
                {
                    uint _addr = c.V1 + 2u;
                    // The two halfwords are decoded the same way below: the first into output
                    // offsets 8 and 12, the second into offsets 10 and 14.
                    c.A3 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, _addr, c.A3);
                }
                {
                    uint _b0 = c.A1;
                    // Bit 15 of the first halfword chooses the path. If it is clear, the halfword
                    // is passed on whole and A2 stays 0. If it is set, the top four bits become a
                    // code from 1 to 7 in A2 and only the low 12 bits are kept.
                    c.V0 = (uint)(_b0 & 32768u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)32768, c.V0, _b0);
                }
                if (c.V0 == 0) {
                    {
                        uint _b0 = c.S1;
                        // S2 = index * 8 is set on both paths. Doubled later, it gives index * 16
                        // again to re-address the 16-byte record after the call, since S2 must
                        // survive that call.
                        c.S2 = c.S1 << 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(18, 17, 3, c.S2, _b0);
                    }
                } else {
                    {
                        uint _b0 = c.S1;
                        c.S2 = c.S1 << 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(18, 17, 3, c.S2, _b0);
                    }
                    {
                        uint _b0 = c.A1;
                        // With bit 15 known to be set, the top nibble here can only be 0x8000
                        // through 0xF000. The compare tree below maps each of the eight values to
                        // a code: 0x8000→1, 0x9000→2, 0xA000→3, 0xB000→4, 0xC000→5, 0xD000→6,
                        // 0xE000→7, 0xF000→7. So A2 always ends nonzero on this path.
                        c.V1 = (uint)(_b0 & 61440u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 5, (ushort)61440, c.V1, _b0);
                    }
                    {
                        uint _b0 = 0u;
                        c.V0 = 45056u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)45056, c.V0, _b0);
                    }
                    // The tree splits first at 0xB000, then at 0xD000 on the upper side or 0x9000
                    // on the lower side, and then tests the few values left for equality.
                    if (c.V1 == c.V0) {
                        {
                            uint _b0 = c.V0;
                            uint _b1 = c.V1;
                            c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                        }
                        c.A2 = 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    } else {
                        {
                            uint _b0 = c.V0;
                            uint _b1 = c.V1;
                            // Signed compare of two values below 0x10000, so it acts as an
                            // unsigned one: V0 is 1 when the nibble lies above 0xB000, sending
                            // control to the 0xC000 to 0xF000 side.
                            c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                        }
                        if (c.V0 != 0u) {
                            {
                                uint _b0 = 0u;
                                c.V0 = 53248u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, _b0);
                            }
                            // On the upper side, 0xD000 gives code 6. Otherwise the next compare
                            // separates 0xE000 and 0xF000 from 0xC000.
                            if (c.V1 == c.V0) {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                c.A2 = 6u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                            } else {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                // Above 0xD000 only 0xE000 and 0xF000 remain, and both of them set
                                // code 7.
                                if (c.V0 != 0u) {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 57344u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            uint _b0 = 0u;
                                            c.V0 = 61440u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)61440, c.V0, _b0);
                                        }
                                        c.A2 = 7u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                    } else {
                                        {
                                            uint _b0 = 0u;
                                            c.V0 = 61440u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)61440, c.V0, _b0);
                                        }
                                        if (c.V1 == c.V0) {
                                            c.A2 = 7u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                        }
                                    }
                                } else {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 57344u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, _b0);
                                    }
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 49152u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)49152, c.V0, _b0);
                                    }
                                    // Between 0xB000 and 0xD000 only 0xC000 remains, giving code
                                    // 5.
                                    if (c.V1 == c.V0) {
                                        c.A2 = 5u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                    }
                                }
                            }
                        } else {
                            {
                                uint _b0 = 0u;
                                c.V0 = 53248u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, _b0);
                            }
                            {
                                uint _b0 = 0u;
                                c.V0 = 36864u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)36864, c.V0, _b0);
                            }
                            // Below 0xB000, 0x9000 gives code 2. Above it only 0xA000 can remain,
                            // giving code 3; below it only 0x8000, giving code 1.
                            if (c.V1 == c.V0) {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                c.A2 = 2u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                            } else {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                if (c.V0 != 0u) {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 40960u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)40960, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        c.A2 = 3u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                    }
                                } else {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 40960u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)40960, c.V0, _b0);
                                    }
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 32768u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        c.A2 = 1u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                    }
                                }
                            }
                        }
                    }
                    {
                        uint _b0 = c.A1;
                        // Keeps only the low 12 bits once the top nibble has been turned into a
                        // code. Example: 0xA123 yields code 3 in A2 and value 0x0123 in A1.
                        c.A1 = (uint)(_b0 & 4095u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)4095, c.A1, _b0);
                    }
                }
                {
                    uint _b0 = c.A3;
                    // The second halfword, in A3, goes through the same decoding. Its code lands
                    // in A0 instead of A2, and is 0 when bit 15 is clear.
                    c.V0 = (uint)(_b0 & 32768u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 7, (ushort)32768, c.V0, _b0);
                }
                if (c.V0 == 0) {
                    c.A0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    {
                        uint _b0 = c.A3;
                        // Same nibble-to-code tree as for the first halfword, writing A0. Example:
                        // 0xC456 gives code 5, and after the mask below, value 0x0456.
                        c.V1 = (uint)(_b0 & 61440u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, (ushort)61440, c.V1, _b0);
                    }
                    {
                        uint _b0 = 0u;
                        c.V0 = 45056u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)45056, c.V0, _b0);
                    }
                    if (c.V1 == c.V0) {
                        {
                            uint _b0 = c.V0;
                            uint _b1 = c.V1;
                            c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                        }
                        c.A0 = 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    } else {
                        {
                            uint _b0 = c.V0;
                            uint _b1 = c.V1;
                            c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                        }
                        if (c.V0 != 0u) {
                            {
                                uint _b0 = 0u;
                                c.V0 = 53248u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, _b0);
                            }
                            if (c.V1 == c.V0) {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                c.A0 = 6u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            } else {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                if (c.V0 != 0u) {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 57344u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            uint _b0 = 0u;
                                            c.V0 = 61440u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)61440, c.V0, _b0);
                                        }
                                        c.A0 = 7u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    } else {
                                        {
                                            uint _b0 = 0u;
                                            c.V0 = 61440u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)61440, c.V0, _b0);
                                        }
                                        if (c.V1 == c.V0) {
                                            c.A0 = 7u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                        }
                                    }
                                } else {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 57344u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, _b0);
                                    }
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 49152u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)49152, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        c.A0 = 5u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    }
                                }
                            }
                        } else {
                            {
                                uint _b0 = 0u;
                                c.V0 = 53248u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, _b0);
                            }
                            {
                                uint _b0 = 0u;
                                c.V0 = 36864u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)36864, c.V0, _b0);
                            }
                            if (c.V1 == c.V0) {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                c.A0 = 2u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            } else {
                                {
                                    uint _b0 = c.V0;
                                    uint _b1 = c.V1;
                                    c.V0 = (uint)(((int)(_b0)) < ((int)(_b1)) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _b0, _b1);
                                }
                                if (c.V0 != 0u) {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 40960u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)40960, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        c.A0 = 3u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    }
                                } else {
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 40960u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)40960, c.V0, _b0);
                                    }
                                    {
                                        uint _b0 = 0u;
                                        c.V0 = 32768u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                                    }
                                    if (c.V1 == c.V0) {
                                        c.A0 = 1u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    }
                                }
                            }
                        }
                    }
                    {
                        uint _b0 = c.A3;
                        // Low 12 bits of the second halfword, kept for offset 10 once its top
                        // nibble has become a code.
                        c.A3 = (uint)(_b0 & 4095u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, (ushort)4095, c.A3, _b0);
                    }
                }
                {
                    uint _b0 = c.A1;
                    // Value for offset 8. Below 0x4000 it is stored as is, which covers every
                    // masked value from the bit-15 path. A value from 0x4000 to 0x7FFF has 0x8000
                    // subtracted and is stored as its low 16 bits. Example: 0x5000 gives
                    // 0xFFFFD000, stored as 0xD000, the 16-bit pattern of −0x3000.
                    c.V1 = (uint)(_b0 & 65535u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 5, (ushort)65535, c.V1, _b0);
                }
                {
                    uint _b0 = c.V1;
                    c.V0 = (uint)((_b0) < 16384u ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)16384, c.V0, _b0);
                }
                if (c.V0 == 0) {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    {
                        uint _b0 = c.V1;
                        uint _b1 = c.V0;
                        c.V0 = _b0 - _b1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, _b0, _b1);
                    }
                    // Only the low 16 bits of the difference are written; the upper bits of the
                    // 32-bit result are dropped by the ushort cast.
                    local.WriteU16(c.S0 + 8u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 8u, c.V0);
                } else {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    // Values below 0x4000 go to offset 8 unchanged, e.g. 0x0123 stays 0x0123.
                    local.WriteU16(c.S0 + 8u, (ushort)c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.S0 + 8u, c.A1);
                }
                {
                    uint _b0 = c.A3;
                    // The same rule applies to the second halfword, stored at offset 10. Example:
                    // 0x7FFF becomes 0xFFFF, while 0x3FFF stays 0x3FFF.
                    c.V1 = (uint)(_b0 & 65535u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, (ushort)65535, c.V1, _b0);
                }
                {
                    uint _b0 = c.V1;
                    c.V0 = (uint)((_b0) < 16384u ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)16384, c.V0, _b0);
                }
                if (c.V0 == 0) {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    {
                        uint _b0 = c.V1;
                        uint _b1 = c.V0;
                        c.V0 = _b0 - _b1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, _b0, _b1);
                    }
                    local.WriteU16(c.S0 + 10u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 10u, c.V0);
                } else {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    local.WriteU16(c.S0 + 10u, (ushort)c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.S0 + 10u, c.A3);
                }
                // Offset 14 takes the code for the second halfword and offset 12 the code for the
                // first. Each is written before A0 and A2 are reused for other values.
                local.WriteU16(c.S0 + 14u, (ushort)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S0 + 14u, c.A0);
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                // Re-reads the block address from the global word. A0 holds it for the next three
                // table reads.
                c.A0 = local.ReadU32(c.A0 - 324u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 324u, c.A0);
                {
                    uint _b0 = c.T0;
                    // V0 = index * 4. The halfwords at block offsets 512 and 514 of that entry go
                    // to output offsets 16 and 18. Example: index 3 reads block offsets 524 and
                    // 526.
                    c.V0 = c.T0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 1, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 12u, (ushort)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, c.S0 + 12u, c.A2);
                {
                    uint _b0 = c.V0;
                    uint _b1 = c.A0;
                    c.V0 = (uint)(_b0 + _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _b0, _b1);
                }
                {
                    uint _addr = c.V0 + 512u;
                    // Reads the first halfword of the 4-byte entry. The second is read from the
                    // same V0 two bytes further on, so V0 must not change between the two reads.
                    c.V1 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, _addr, c.V1);
                }
                local.WriteU16(c.S0 + 16u, (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S0 + 16u, c.V1);
                c.V0 = local.ReadU16(c.V0 + 514u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 514u, c.V0);
                local.WriteU16(c.S0 + 18u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                {
                    uint _b0 = c.S2;
                    // S2 * 2 rebuilds index * 16, so this reads halfword 4 of the index's 16-byte
                    // record into offset 20. Example: index 2 reads block offset 36.
                    c.V0 = c.S2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 1, c.V0, _b0);
                }
                {
                    uint _b0 = c.V0;
                    uint _b1 = c.A0;
                    c.V0 = (uint)(_b0 + _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _b0, _b1);
                }
                c.V0 = local.ReadU16(c.V0 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 4u, c.V0);
                local.WriteU16(c.S0 + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                {
                    uint _b0 = c.S1;
                    // A separate table with one halfword per index at a fixed global location is
                    // read for this index. Its high byte goes to A0 and its low byte to A1 as the
                    // call's first two arguments. Example: 0x1A40 gives A0 = 0x1A and A1 = 0x40.
                    c.V0 = c.S1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 1, c.V0, _b0);
                }
                c.A1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                {
                    uint _b0 = c.A1;
                    uint _b1 = c.V0;
                    c.A1 = (uint)(_b0 + _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, _b0, _b1);
                }
                c.A1 = local.ReadU16(c.A1 - 152u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 - 152u, c.A1);
                {
                    uint _addr = c.S0 + 20u;
                    // The third argument, A2, is read back from offset 20 of the output rather
                    // than taken from a register. The store to offset 20 above must therefore
                    // happen first.
                    c.A2 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, _addr, c.A2);
                }
                {
                    uint _b0 = c.A1;
                    c.A0 = c.A1 >> 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 5, 8, c.A0, _b0);
                }
                {
                    uint _b0 = c.A1;
                    c.A1 = (uint)(_b0 & 255u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)255, c.A1, _b0);
                }
                // RA is set to a fixed guest return address before the call, as a jump-and-link
                // would do. The caller's RA was saved in the prologue and is reloaded from the
                // frame at the end.
                c.RA = 2147822336u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // _spu_pitch2note_main takes A0, A1 and A2 and returns in V0. S0, S1 and S2 are
                // used again after it, so the callee must leave them as they were, as the MIPS
                // calling convention requires of callees.
                _spu_pitch2note_main(c, m);
                // A result that is negative as a signed 32-bit value is stored as 0 at offset 22.
                // Any other result is stored as its low 16 bits.
                if ((int)c.V0 >= 0) {
                    local.WriteU16(c.S0 + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                } else {
                    local.WriteU16(c.S0 + 22u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 22u, 0);
                }
                {
                    uint _b0 = c.S1;
                    c.V0 = c.S1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 1, c.V0, _b0);
                }
                c.At = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                {
                    uint _b0 = c.At;
                    uint _b1 = c.V0;
                    c.At = (uint)(_b0 + _b1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, _b0, _b1);
                }
                {
                    uint _addr = c.At - 152u;
                    // The same table entry that was split for the call is read again and stored
                    // whole at offset 24. Example: 0x1A40 is stored as 0x1A40.
                    c.V0 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _addr, c.V0);
                }
                {
                    uint _b0 = c.S2;
                    // V1 = index * 16 again, taken from S2, which survived the call.
                    c.V1 = c.S2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 18, 1, c.V1, _b0);
                }
                local.WriteU16(c.S0 + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = local.ReadU32(c.V0 - 324u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                // A second global word, read whole, is used as the left-shift amount for offsets
                // 28 and 32. Only its low five bits count, as with a MIPS variable shift.
                c.A0 = local.ReadU32(c.A0 - 284u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 284u, c.A0);
                {
                    uint _b0 = c.V1;
                    uint _b1 = c.V0;
                    c.V1 = (uint)(_b0 + _b1);
                    // V1 is now the address of this index's 16-byte record. Halfwords 12, 6, 14, 8
                    // and 10 of it are read below.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, _b0, _b1);
                }
                {
                    uint _addr = c.V1 + 12u;
                    c.V0 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _addr, c.V0);
                }
                // Record halfword 12 is copied to offset 26 unchanged.
                local.WriteU16(c.S0 + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 26u, c.V0);
                {
                    uint _addr = c.V1 + 6u;
                    c.V0 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _addr, c.V0);
                }
                {
                    uint _b0 = c.A0;
                    uint _b1 = c.V0;
                    // Record halfword 6, shifted left by the global amount, fills the 32-bit word
                    // at offset 28. Example: 0x0200 with a shift of 3 gives 0x1000. Bits shifted
                    // past bit 31 are lost.
                    c.V0 = _b1 << (int)((uint)_b0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)_b0 & 31, c.V0, _b1);
                }
                local.WriteU32(c.S0 + 28u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
                {
                    uint _addr = c.V1 + 14u;
                    c.V0 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _addr, c.V0);
                }
                {
                    uint _b0 = c.A0;
                    uint _b1 = c.V0;
                    // Record halfword 14 is scaled the same way into the 32-bit word at offset 32.
                    c.V0 = _b1 << (int)((uint)_b0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)_b0 & 31, c.V0, _b1);
                }
                local.WriteU32(c.S0 + 32u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                {
                    uint _addr = c.V1 + 8u;
                    // Record halfwords 8 (in A1) and 10 (in A0) feed every remaining output field
                    // from offset 36 through 60.
                    c.A1 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, _addr, c.A1);
                }
                {
                    uint _addr = c.V1 + 10u;
                    c.A0 = local.ReadU16(_addr);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, _addr, c.A0);
                }
                {
                    uint _b0 = c.A1;
                    // Offset 36 becomes 5 when bit 15 of halfword 8 is set and 1 when it is clear.
                    c.V0 = (uint)(_b0 & 32768u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)32768, c.V0, _b0);
                }
                if (c.V0 != 0u) {
                    c.V0 = 5u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else { c.V0 = 5u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                local.WriteU32(c.S0 + 36u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                {
                    uint _b0 = c.A0;
                    // Offset 40 is chosen from the top three bits of halfword 10. 0xC000 gives 7,
                    // 0x8000 gives 5 and 0x4000 gives 3. Every other pattern (0x0000, 0x2000,
                    // 0x6000, 0xA000, 0xE000) gives 1.
                    c.V1 = (uint)(_b0 & 57344u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, (ushort)57344, c.V1, _b0);
                }
                {
                    uint _b0 = 0u;
                    c.V0 = 49152u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)49152, c.V0, _b0);
                }
                if (c.V1 != c.V0) {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    if (c.V1 != c.V0) {
                        c.V0 = 16384u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            c.V0 = 3u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 16384u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 5u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    {
                        uint _b0 = 0u;
                        c.V0 = 32768u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, _b0);
                    }
                    c.V0 = 7u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                local.WriteU32(c.S0 + 40u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                {
                    uint _b0 = c.A0;
                    // Offset 44 becomes 7 when bit 5 (0x20) of halfword 10 is set, otherwise 3.
                    c.V0 = (uint)(_b0 & 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, (ushort)32, c.V0, _b0);
                }
                if (c.V0 != 0u) {
                    c.V0 = 7u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else { c.V0 = 7u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                local.WriteU32(c.S0 + 44u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
                {
                    uint _b0 = c.A1;
                    // Halfword 8 is split into bit groups: bits 8 to 13 go to offset 48, bits 4 to
                    // 7 to offset 50, bits 0 to 3 to offset 56, and the whole value to offset 58.
                    // Example: 0x8F3A gives 15, 3, 10 and 0x8F3A, and its bit 15 also made offset
                    // 36 equal 5.
                    c.V0 = c.A1 >> 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 5, 8, c.V0, _b0);
                }
                {
                    uint _b0 = c.V0;
                    c.V0 = (uint)(_b0 & 63u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)63, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 48u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 48u, c.V0);
                {
                    uint _b0 = c.A1;
                    c.V0 = (uint)(_b0 & 240u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)240, c.V0, _b0);
                }
                {
                    uint _b0 = c.V0;
                    c.V0 = c.V0 >> 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 4, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 50u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 50u, c.V0);
                {
                    uint _b0 = c.A0;
                    // Halfword 10 is split the same way: bits 6 to 12 go to offset 52, bits 0 to 4
                    // to offset 54, and the whole value to offset 60. Example: 0xC0A5 gives 2 and
                    // 5, with offsets 40 and 44 both 7 from the tests above.
                    c.V0 = c.A0 >> 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 4, 6, c.V0, _b0);
                }
                {
                    uint _b0 = c.V0;
                    c.V0 = (uint)(_b0 & 127u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)127, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 52u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 52u, c.V0);
                {
                    uint _b0 = c.A0;
                    c.V0 = (uint)(_b0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, (ushort)31, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 54u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 54u, c.V0);
                {
                    uint _b0 = c.A1;
                    c.V0 = (uint)(_b0 & 15u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)15, c.V0, _b0);
                }
                local.WriteU16(c.S0 + 56u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 56u, c.V0);
                // The two raw halfwords are kept alongside their decoded fields, so a reader of
                // the record can rebuild any bit not split out above.
                local.WriteU16(c.S0 + 58u, (ushort)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.S0 + 58u, c.A1);
                local.WriteU16(c.S0 + 60u, (ushort)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S0 + 60u, c.A0);
            }
            // Epilogue for both the found and not-found routes: RA, S2, S1 and S0 are reloaded
            // from the slots the prologue used.
            c.RA = local.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = local.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = local.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = local.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint _b0 = c.SP;
                // Raises SP by the same 32 bytes the prologue subtracted, which leaves SP as the
                // caller had it.
                c.SP = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, _b0);
            }
            return;
        }
    }
}
