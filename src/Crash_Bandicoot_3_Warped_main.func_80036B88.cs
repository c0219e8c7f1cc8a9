/*
 * Works over CpuContext registers and PSMemory. It keeps A0 in S1 as a structure base and A1 in S6
 * as a word of bit fields, and derives two records from them: S2, a 12-byte group at S1+96 onward,
 * and S0, taken from a call, from a 4-byte slot at S1+64 onward, or from a pointer lowered at
 * S1+188. Bits 18–20 of S6 index a fixed table, and the word read there selects one of ten inline
 * cases; any other word goes to Dispatcher.Call. The cases move groups of three words between S0,
 * S2, SP scratch slots and other structures, with helper calls in between, while register steps
 * are echoed to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// NoInlining keeps this very large body as its own call, so each func_ caller reaches it
        /// through a normal method invocation with the shared CpuContext and memory objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036B88(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException when m is some other IMemory implementation.
            // All reads and writes here go through _m, while callees still receive the original m.
            PSMemory _m = (PSMemory)m;
            // Four cases set this flag (the ones that write groups at S0+96 onward or call
            // func_8002A728). It makes the method leave through the 128-byte restore instead of
            // the 144-byte one.
            bool shortFrame = false;
            
            {
                // tmp_ keeps the old SP so the tracker receives both the previous and the new
                // value. This old/new pairing repeats for every tracked arithmetic step in the
                // method.
                uint tmp_ = c.SP;
                // SP drops by 144 bytes. Every SP-relative access that follows lies in this
                // region: save slots from SP+104 to SP+136 and scratch words from SP+16 upward.
                c.SP = c.SP - 144;
                // The flag is checked at every step rather than once, so tracking can be switched
                // without restarting the method. The numbers passed identify the CpuContext field
                // that changed: 29 with SP, 17 with S1, 22 with S6, 2 with V0, 3 with V1, 4 with
                // A0 and so on.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, -144, c.SP, tmp_);
                }
            }
            
            // S1's incoming value goes to SP+108 before S1 is reused. The normal exit reads it
            // back from the same slot, so the caller sees S1 unchanged on that path.
            _m.WriteU32(c.SP + 108, c.S1);
            if (Pgxp.CpuTracking) {
                // Tracked stores pass the source register number, the target address and the
                // stored value.
                PgxpCpu.Sw(17, c.SP + 108, c.S1);
            }
            // S1 holds the incoming A0 so that A0 can be reused for call values. Field offsets
            // such as 96, 148, 188, 240, 252, 260 and 288 are taken relative to this copy.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                // Tracked moves pass the destination number, the source number and the copied
                // value. No old value is needed, because nothing is combined.
                PgxpCpu.Move(17, 4, c.S1);
            }
            // S6's own value is saved at SP+128 first, because S6 is overwritten on the next step
            // and the normal exit restores it from this slot.
            _m.WriteU32(c.SP + 128, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 128, c.S6);
            }
            // From here on, S6 supplies the bit fields that decide both record addresses and the
            // table slot. It is not written again until the normal exit reloads it.
            c.S6 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 5, c.S6);
            }
            {
                uint tmp_ = c.S6;
                // A logical shift by 12 and a mask with 7 turn bits 12 to 14 of S6 into an index
                // from 0 to 7.
                c.V1 = c.S6 >> 12;
                if (Pgxp.CpuTracking) {
                    // Srl is a logical shift, so the top bits of S6 enter as zeros and cannot make
                    // the index negative.
                    PgxpCpu.Srl(3, 22, 12, c.V1, tmp_);
                }
            }
            {
                uint tmp_ = c.V1;
                c.V1 = c.V1 & 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                }
            }
            {
                uint tmp_ = c.V1;
                // index << 1 gives index*2, and adding index on the next step makes index*3. The
                // shift by 2 then yields index*12, so each index addresses one 12-byte group of
                // three 4-byte words.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                }
            }
            {
                uint tmp_ = c.V0;
                uint tmp2_ = c.V1;
                c.V0 = tmp_ + tmp2_;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                }
            }
            {
                uint tmp_ = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                }
            }
            {
                uint tmp_ = c.V0;
                // Adding 96 places group 0 at S1+96. Example: index 2 gives 2*2 + 2 = 6, then 6 <<
                // 2 = 24, then 24 + 96 = 120, so S2 = S1 + 120. Indexes 0 through 7 start groups
                // from S1+96 to S1+180.
                c.V0 = c.V0 + 96;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 96, c.V0, tmp_);
                }
            }
            // S2 is saved before it is replaced by the group address. The normal exit reloads it
            // from SP+112.
            _m.WriteU32(c.SP + 112, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 112, c.S2);
            }
            {
                uint tmp_ = c.S1;
                uint tmp2_ = c.V0;
                // S2 stays fixed for the rest of the method. The cases read or write its three
                // words at S2, S2+4 and S2+8, or pass S2 itself to a helper.
                c.S2 = tmp_ + tmp2_;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(18, 17, 2, c.S2, tmp_, tmp2_);
                }
            }
            {
                uint tmp_ = c.S6;
                // The low 12 bits of S6 form a selector. A1 gets a copy on the next step, and
                // nothing touches A1 before func_80035410 is called, so that call receives the
                // same 12-bit value.
                c.A0 = c.S6 & 4095;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(4, 22, 4095, c.A0, tmp_);
                }
            }
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 4, c.A1);
            }
            {
                uint tmp_ = c.S6;
                // The mask 3584 keeps bits 9, 10 and 11. The comparison with the constant 3584 in
                // V0 asks whether all three bits are set.
                c.V1 = c.S6 & 3584;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 22, 3584, c.V1, tmp_);
                }
            }
            // The constant is loaded into V0 so the test can compare two registers. The tracker
            // records it with Const rather than with an arithmetic step.
            c.V0 = 3584;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // RA and S7 through S3 are stored before any helper call, so the helpers may change
            // those registers. The exits read them back from these slots.
            _m.WriteU32(c.SP + 136, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 136, c.RA);
            }
            _m.WriteU32(c.SP + 132, c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 132, c.S7);
            }
            _m.WriteU32(c.SP + 124, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 124, c.S5);
            }
            _m.WriteU32(c.SP + 120, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 120, c.S4);
            }
            _m.WriteU32(c.SP + 116, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 116, c.S3);
            }
            
            // If bits 9–11 of S6 are not all set, S0 comes from func_80035410. Otherwise the low
            // bits of S6 either give a slot at S1+64 onward, or, for the single value 3615, a
            // pointer at S1+188.
            if (c.V1 != c.V0) {
                // Both branches store S0 at SP+104 before replacing it. The normal exit therefore
                // restores the caller's S0, whichever way S0 was chosen.
                _m.WriteU32(c.SP + 104, c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 104, c.S0);
                }
                // func_80035410 runs with A0 = S1 and A1 = the low 12 bits of S6. Its V0 becomes
                // S0, the record the cases below read, copy into, or pass on.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                // As before every call in this method, RA is first set to a fixed constant and
                // reported to the tracker with Const.
                c.RA = 2147707940;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80035410(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 2, c.S0);
                }
            } else {
                _m.WriteU32(c.SP + 104, c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 104, c.S0);
                }
                // 3615 equals 3584 + 31. The low 12 bits equal it only when bits 9–11 are all set
                // and bits 0–8 equal 31. Every other value with bits 9–11 set takes the slot path.
                c.V0 = 3615;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A0 != c.V0) {
                    {
                        uint tmp_ = c.S6;
                        // S0 = S1 + (S6 & 511)*4 + 64. Example: with bits 9–11 set and low nine
                        // bits 5, 5*4 = 20 and 20 + 64 = 84, so S0 = S1 + 84. Values up to 511
                        // reach this path, except 31.
                        c.V0 = c.S6 & 511;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 22, 511, c.V0, tmp_);
                        }
                    }
                    {
                        uint tmp_ = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                        }
                    }
                    {
                        uint tmp_ = c.V0;
                        c.V0 = c.V0 + 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, 64, c.V0, tmp_);
                        }
                    }
                    {
                        uint tmp_ = c.S1;
                        uint tmp2_ = c.V0;
                        c.S0 = tmp_ + tmp2_;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(16, 17, 2, c.S0, tmp_, tmp2_);
                        }
                    }
                } else {
                    {
                        uint tmp_ = c.S6;
                        c.V0 = c.S6 & 511;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 22, 511, c.V0, tmp_);
                        }
                    }
                    // S1+188 holds a pointer. This path lowers it by 4, writes it back, and uses
                    // the lowered value as S0. Example: 1000 stored there becomes 996, 996 is
                    // written back, and S0 = 996. Repeating the path moves it down another 4 each
                    // time.
                    c.V0 = _m.ReadU32(c.S1 + 188);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 188, c.V0);
                    }
                    {
                        uint tmp_ = c.V0;
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -4, c.V0, tmp_);
                        }
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    _m.WriteU32(c.S1 + 188, c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(16, c.S1 + 188, c.S0);
                    }
                }
            }
            
            {
                uint tmp_ = c.S6;
                // A logical shift by 18 and a mask with 7 give bits 18–20 of S6, a value from 0 to
                // 7. It selects the table entry below, and several cases test the same field again
                // to choose a sub-path.
                c.V0 = c.S6 >> 18;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 22, 18, c.V0, tmp_);
                }
            }
            {
                uint tmp_ = c.V0;
                c.V1 = c.V0 & 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 2, 7, c.V1, tmp_);
                }
            }
            {
                uint tmp_ = c.V1;
                c.V0 = c.V1 < 8 ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 3, 8, c.V0, tmp_);
                }
            }
            
            if (c.V0 == 0) {
                c.V0 = 2147549184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // V0 gets the upper constant, and adding 2088 gives the start of a table of 4-byte
                // words read through _m.
                c.V0 = 2147549184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    uint tmp_ = c.V0;
                    c.V0 = c.V0 + 2088;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 2088, c.V0, tmp_);
                    }
                }
                {
                    uint tmp_ = c.V1;
                    // The field times 4 is added to the table start. Example: field 5 reads the
                    // word 20 bytes past the start, and field 0 reads the first word.
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, tmp_);
                    }
                }
                {
                    uint tmp_ = c.V1;
                    uint tmp2_ = c.V0;
                    c.V1 = tmp_ + tmp2_;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                    }
                }
                // The word read here is what the switch compares. Its value comes from memory at
                // this moment, so a change in that table changes which case runs.
                c.V0 = _m.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                
                // Each label is a table word handled inline. Any other value falls to the default.
                // Cases that set shortFrame leave through the 128-byte restore; the rest use the
                // 144-byte one.
                switch (c.V0) {
                    case 2147707992:
                        // This case writes nothing when S0 is zero. When the word at S1+240 is
                        // zero, it only sets A0 to S1 before leaving.
                        if (c.S0 == 0) {
                            break;
                        }
                        c.V0 = _m.ReadU32(c.S1 + 240);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 240, c.V0);
                        }
                        if (c.V0 == 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                        // The three words of the S2 group are copied to SP+24..SP+32, so
                        // func_80020670 works on that copy through A2, with A0 = S1 and A1 = the
                        // word at S0.
                        c.T1 = _m.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S2, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S2 + 4, c.T2);
                        }
                        c.T3 = _m.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(11, c.S2 + 8, c.T3);
                        }
                        _m.WriteU32(c.SP + 24, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 24, c.T1);
                        }
                        _m.WriteU32(c.SP + 28, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 28, c.T2);
                        }
                        _m.WriteU32(c.SP + 32, c.T3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(11, c.SP + 32, c.T3);
                        }
                        c.A1 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S0, c.A1);
                        }
                        {
                            uint tmp_ = c.SP;
                            c.A2 = c.SP + 24;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, 24, c.A2, tmp_);
                            }
                        }
                        c.RA = 2147708052;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80020670(c, m);
                        // The copy is read back only after the call returns. Whatever
                        // func_80020670 left at SP+24..SP+32 then overwrites S2, S2+4 and S2+8.
                        c.T1 = _m.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 24, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.SP + 28);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.SP + 28, c.T2);
                        }
                        c.T3 = _m.ReadU32(c.SP + 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(11, c.SP + 32, c.T3);
                        }
                        _m.WriteU32(c.S2, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.S2, c.T1);
                        }
                        _m.WriteU32(c.S2 + 4, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.S2 + 4, c.T2);
                        }
                        _m.WriteU32(c.S2 + 8, c.T3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(11, c.S2 + 8, c.T3);
                        }
                        // The updated middle word of the group, S2+4, is also stored at S1+252, so
                        // both places hold the same value when the case ends.
                        c.V0 = _m.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                        }
                        _m.WriteU32(c.S1 + 252, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 252, c.V0);
                        }
                        break;
                    
                    case 2147708088:
                        // A0 is the word at S1+148 with only its low 12 bits kept. func_8003C2F0
                        // runs on it, and its V0 result is scaled below.
                        c.A0 = _m.ReadU32(c.S1 + 148);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S1 + 148, c.A0);
                        }
                        {
                            uint tmp_ = c.A0;
                            c.A0 = c.A0 & 4095;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(4, 4, 4095, c.A0, tmp_);
                            }
                        }
                        c.RA = 2147708100;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8003C2F0(c, m);
                        c.V1 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0, c.V1);
                        }
                        {
                            uint tmp_ = c.V0;
                            // The shift is arithmetic, so a negative result stays negative.
                            // Example: V0 = 4096 becomes 256. If the word at S0 is 512, 256*512 =
                            // 131072, and 131072 >> 8 = 512 is stored at S2.
                            c.V0 = (uint)((int)c.V0 >> 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(2, 2, 4, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            // Both values are treated as signed 32-bit and multiplied in 64 bits.
                            // LO gets the low half and HI the high half. Only LO is read
                            // afterwards.
                            long result = (long)(int)tmp_ * (long)(int)tmp2_;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mult(2, 3, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        c.T1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            // Mflo reports the register that receives LO, so the tracker can
                            // follow the product into T1.
                            PgxpCpu.Mflo(9, c.T1, c.LO);
                        }
                        {
                            uint tmp_ = c.T1;
                            c.V0 = (uint)((int)c.T1 >> 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(2, 9, 8, c.V0, tmp_);
                            }
                        }
                        _m.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2, c.V0);
                        }
                        // Subtracting 6 and comparing unsigned against 2 is true only for the
                        // bytes 6 and 7. Smaller bytes wrap to large unsigned numbers: for example
                        // 5 - 6 = 4294967295, which is not below 2.
                        c.V0 = _m.ReadU8(c.S1 + 288);
                        // Byte loads are not recorded as tracked loads. The tracker is told to
                        // invalidate register 2 (V0) instead.
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 - 6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -6, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 < 2 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        // For bytes other than 6 and 7, the func_8003C364 result, scaled the same
                        // way (>> 4, times the word at S0, >> 8), goes to S2+8. For 6 and 7 it
                        // goes to S2+4. S2 itself already holds the func_8003C2F0 product in both
                        // cases.
                        if (c.V0 == 0) {
                            // A0 is reloaded from S1+148 and masked again, because func_8003C2F0
                            // may have changed A0.
                            c.A0 = _m.ReadU32(c.S1 + 148);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S1 + 148, c.A0);
                            }
                            {
                                uint tmp_ = c.A0;
                                c.A0 = c.A0 & 4095;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(4, 4, 4095, c.A0, tmp_);
                                }
                            }
                            c.RA = 2147708160;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // RA gets a different constant on each call site, while the call
                            // target is the same func_8003C364 as in the other branch.
                            func_8003C364(c, m);
                            // The word at S0 is read again after the call instead of reusing the
                            // earlier V1, which the call may have changed.
                            c.V1 = _m.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0, c.V1);
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 2, 4, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 3, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V0 = (uint)((int)c.T1 >> 8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 9, 8, c.V0, tmp_);
                                }
                            }
                            _m.WriteU32(c.S2 + 8, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 8, c.V0);
                            }
                        } else {
                            // This branch repeats the steps of the other branch, but the result is
                            // stored at S2+4 instead of S2+8.
                            c.A0 = _m.ReadU32(c.S1 + 148);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S1 + 148, c.A0);
                            }
                            {
                                uint tmp_ = c.A0;
                                c.A0 = c.A0 & 4095;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(4, 4, 4095, c.A0, tmp_);
                                }
                            }
                            c.RA = 2147708200;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8003C364(c, m);
                            c.V1 = _m.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0, c.V1);
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 2, 4, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 3, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V0 = (uint)((int)c.T1 >> 8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 9, 8, c.V0, tmp_);
                                }
                            }
                            _m.WriteU32(c.S2 + 4, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 4, c.V0);
                            }
                        }
                        // On both paths, the word at S0 is copied to S1+260 after the group has
                        // been updated.
                        c.V0 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0, c.V0);
                        }
                        _m.WriteU32(c.S1 + 260, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 260, c.V0);
                        }
                        break;
                    
                    case 2147708236:
                        // The word at S0 goes to SP+48. It becomes the third word of the scratch
                        // group and, on the field-4 path, a multiplier, so it must be saved before
                        // S0 is replaced there.
                        c.V0 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0, c.V0);
                        }
                        _m.WriteU32(c.SP + 48, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 48, c.V0);
                        }
                        // Two words are taken from the pointer at S1+188. Each time, the pointer P
                        // is read, P - 4 is written back, and the word at P - 4 is loaded.
                        // Example: P = 2000 reads 1996 and then 1992, and leaves 1992 stored.
                        c.V1 = _m.ReadU32(c.S1 + 188);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1 + 188, c.V1);
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 - 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, -4, c.V0, tmp_);
                            }
                        }
                        _m.WriteU32(c.S1 + 188, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 188, c.V0);
                        }
                        // The address is V1 - 4, where V1 is the old pointer, so it equals the
                        // value just written back. The first word taken goes to SP+44.
                        c.V0 = _m.ReadU32(c.V1 - 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 - 4, c.V0);
                        }
                        _m.WriteU32(c.SP + 44, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 44, c.V0);
                        }
                        c.V1 = _m.ReadU32(c.S1 + 188);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1 + 188, c.V1);
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 - 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, -4, c.V0, tmp_);
                            }
                        }
                        _m.WriteU32(c.S1 + 188, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 188, c.V0);
                        }
                        // The second word taken goes to SP+40. SP+40, +44 and +48 then hold three
                        // consecutive words: second taken, first taken, word from S0.
                        c.V0 = _m.ReadU32(c.V1 - 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 - 4, c.V0);
                        }
                        {
                            uint tmp_ = c.S6;
                            // Bits 15–17 of S6 choose a second 12-byte group in the same way bits
                            // 12–14 chose S2: index*12 + 96 from S1. Example: index 7 gives 7*3 =
                            // 21, 21*4 = 84, 84 + 96 = 180, so S3 = S1 + 180.
                            c.V1 = c.S6 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(3, 22, 15, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                            }
                        }
                        // The store of the second word sits between index steps. V0 is reused on
                        // the very next step, so the store has to happen here.
                        _m.WriteU32(c.SP + 40, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 40, c.V0);
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 + 96;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 96, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            uint tmp2_ = c.V0;
                            c.S3 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(19, 17, 2, c.S3, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.S6;
                            // Bits 18–20 are tested again. The value 4 takes the computed path,
                            // and any other value in this case calls func_8001FFF0.
                            c.V0 = c.S6 >> 18;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 22, 18, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 7, c.V0, tmp_);
                            }
                        }
                        c.V1 = 4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        if (c.V0 != c.V1) {
                            {
                                uint tmp_ = c.SP;
                                // func_8001FFF0 is set up with A0 = SP+40 (the three scratch
                                // words), A1 = S2, A2 = S1+144, A3 = 0, and with 0 at SP+16 and S3
                                // at SP+20.
                                c.A0 = c.SP + 40;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 40, c.A0, tmp_);
                                }
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            {
                                uint tmp_ = c.S1;
                                c.A2 = c.S1 + 144;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(6, 17, 144, c.A2, tmp_);
                                }
                            }
                            c.A3 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(7, 0, c.A3);
                            }
                            _m.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.SP + 16, 0);
                            }
                            _m.WriteU32(c.SP + 20, c.S3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(19, c.SP + 20, c.S3);
                            }
                            c.RA = 2147708556;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8001FFF0(c, m);
                        } else {
                            {
                                uint tmp_ = c.SP;
                                c.A0 = c.SP + 40;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 40, c.A0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.S6;
                                // (S6 >> 19) & 28 equals bits 21–23 of S6 times 4, because 28 is 7
                                // shifted left by 2. Example: a field of 3 gives 12, so S0 becomes
                                // the word at S1 + 76.
                                c.V0 = c.S6 >> 19;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Srl(2, 22, 19, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = c.V0 & 28;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 2, 28, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.S1;
                                uint tmp2_ = c.V0;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 17, 2, c.V0, tmp_, tmp2_);
                                }
                            }
                            c.S0 = _m.ReadU32(c.V0 + 64);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(16, c.V0 + 64, c.S0);
                            }
                            // A0 is the negated word at S0+108, computed as 0 - value.
                            // func_8003C364 receives it here, and func_8003C2F0 receives it after
                            // the next multiply.
                            c.A0 = _m.ReadU32(c.S0 + 108);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S0 + 108, c.A0);
                            }
                            {
                                uint tmp_ = 0;
                                uint tmp2_ = c.A0;
                                c.A0 = tmp_ - tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(4, 0, 4, c.A0, tmp_, tmp2_);
                                }
                            }
                            c.RA = 2147708380;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8003C364(c, m);
                            // SP+48 still holds the word copied from the old S0 before S0 was
                            // replaced. It is shifted right arithmetically by 2 and multiplied by
                            // the func_8003C364 result.
                            c.V1 = _m.ReadU32(c.SP + 48);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.SP + 48, c.V1);
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 3, 2, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            // The negated value is recomputed from S0+108 because the call may
                            // have changed A0. func_8003C2F0 must receive the same input
                            // func_8003C364 did.
                            c.A0 = _m.ReadU32(c.S0 + 108);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S0 + 108, c.A0);
                            }
                            {
                                uint tmp_ = 0;
                                uint tmp2_ = c.A0;
                                c.A0 = tmp_ - tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(4, 0, 4, c.A0, tmp_, tmp2_);
                                }
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                // S1 is overwritten with LO >> 12 and is used as the scale of the
                                // last two products. Example: 8192 at SP+48 gives 2048, times a
                                // result of 4096 is 8388608, and >> 12 gives 2048. The rest of
                                // this path makes no S1-relative access.
                                c.S1 = (uint)((int)c.T1 >> 12);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(17, 9, 12, c.S1, tmp_);
                                }
                            }
                            c.RA = 2147708420;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8003C2F0(c, m);
                            c.V1 = _m.ReadU32(c.SP + 48);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.SP + 48, c.V1);
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 3, 2, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V1 = _m.ReadU32(c.S0 + 100);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0 + 100, c.V1);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                // (2048-style scaled word * func_8003C2F0 result) >> 10, plus the
                                // word at S0+100, goes to S3+4. Example: 2048*4096 = 8388608, >>
                                // 10 = 8192, plus 500 gives 8692.
                                c.V0 = (uint)((int)c.T1 >> 10);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 9, 10, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S3 + 4, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S3 + 4, c.V0);
                            }
                            // For both remaining calls, A0 is the word at S0+112. The
                            // func_8003C2F0 result times S1, shifted right by 10, plus the word at
                            // S0+96, goes to S3.
                            c.A0 = _m.ReadU32(c.S0 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S0 + 112, c.A0);
                            }
                            c.RA = 2147708468;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8003C2F0(c, m);
                            {
                                uint tmp_ = c.S1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(17, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V1 = _m.ReadU32(c.S0 + 96);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V0 = (uint)((int)c.T1 >> 10);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 9, 10, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S3, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S3, c.V0);
                            }
                            // A0 is read from S0+112 again before func_8003C364, because the
                            // previous call may have changed A0.
                            c.A0 = _m.ReadU32(c.S0 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S0 + 112, c.A0);
                            }
                            c.RA = 2147708504;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The func_8003C364 result times S1, shifted right by 10, plus the
                            // word at S0+104, goes to S3+8. That completes S3, S3+4 and S3+8,
                            // written in the order +4, +0, +8.
                            func_8003C364(c, m);
                            {
                                uint tmp_ = c.S1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(17, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V1 = _m.ReadU32(c.S0 + 104);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0 + 104, c.V1);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V0 = (uint)((int)c.T1 >> 10);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 9, 10, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S3 + 8, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S3 + 8, c.V0);
                            }
                        }
                        break;
                    
                    case 2147708564:
                        {
                            uint tmp_ = c.S6;
                            // Bits 21–23 times 4 index the pointers at S1+64, as in the previous
                            // case. S4 is the chosen pointer and stays fixed for the rest of this
                            // case.
                            c.V0 = c.S6 >> 19;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 22, 19, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 & 28;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 28, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            uint tmp2_ = c.V0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 17, 2, c.V0, tmp_, tmp2_);
                            }
                        }
                        c.S4 = _m.ReadU32(c.V0 + 64);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(20, c.V0 + 64, c.S4);
                        }
                        c.V0 = _m.ReadU32(c.S4 + 232);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S4 + 232, c.V0);
                        }
                        // A zero word at S4+232 ends the case with nothing written.
                        if (c.V0 == 0) {
                            break;
                        }
                        // The byte at that address must equal 1, or the case ends before any
                        // write. As with other byte loads, the tracker invalidates V1 instead of
                        // recording the load.
                        c.V1 = _m.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0) {
                            break;
                        }
                        // A1 = the word at S4+8. From it, S3 = the word at A1+32 and S1 = the word
                        // at A1+36, so S1 is replaced here. Later, A0 = the word at A1+40 yields
                        // S7 = the word at A0+16.
                        c.A1 = _m.ReadU32(c.S4 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S4 + 8, c.A1);
                        }
                        c.A0 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S0, c.A0);
                        }
                        c.S3 = _m.ReadU32(c.A1 + 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(19, c.A1 + 32, c.S3);
                        }
                        {
                            uint tmp_ = c.A0;
                            // The word at S0, shifted right logically by 8, picks a 3-byte entry.
                            c.A0 = c.A0 >> 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(4, 4, 8, c.A0, tmp_);
                            }
                        }
                        c.V0 = _m.ReadU32(c.S3 + 20);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S3 + 20, c.V0);
                        }
                        c.S1 = _m.ReadU32(c.A1 + 36);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(17, c.A1 + 36, c.S1);
                        }
                        {
                            // V1 = count*4 + count = count*5, then << 3 = count*40, then + 28,
                            // where count is the word at S3+20. The entry offset is added after
                            // that.
                            uint tmp_ = c.V0;
                            c.V1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 2, 2, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 3, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 + 28;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, 28, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.S3;
                            uint tmp2_ = c.V1;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 19, 3, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 4, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.A0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 4, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            // A2 = S3 + count*40 + 28 + entry*3. Example: count 2 and a word of
                            // 1280 at S0 (1280 >> 8 = 5) give S3 + 80 + 28 + 15 = S3 + 123.
                            c.A2 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(6, 3, 2, c.A2, tmp_, tmp2_);
                            }
                        }
                        // Each coordinate is (base + byte << 5) << 8. Example: base 100 and byte 3
                        // give (100 + 96) << 8 = 50176.
                        c.V0 = _m.ReadU8(c.A2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // The halfword at S3 is sign-extended through short before widening to
                        // uint. A negative base therefore stays negative in the later shifts and
                        // in the averaging with >> 1.
                        c.V1 = (uint)(short)_m.ReadU16(c.S3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S3, c.V1);
                        }
                        c.A0 = _m.ReadU32(c.A1 + 40);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A1 + 40, c.A0);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 5, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        // S7 comes from the chain starting at the word at A1+40. S5 gets a copy
                        // because S7 is passed as A3 on one path, while S5 is read as a three-word
                        // source after func_800200C8.
                        c.S7 = _m.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(23, c.A0 + 16, c.S7);
                        }
                        {
                            uint tmp_ = c.V1;
                            // The first coordinate, from byte A2 and the halfword at S3, goes to
                            // A1 and SP+40. A1 keeps it for the two-record average below.
                            c.A1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 3, 8, c.A1, tmp_);
                            }
                        }
                        _m.WriteU32(c.SP + 40, c.A1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(5, c.SP + 40, c.A1);
                        }
                        c.V0 = _m.ReadU8(c.A2 + 2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        c.V1 = (uint)(short)_m.ReadU16(c.S3 + 2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S3 + 2, c.V1);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 5, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            // The second coordinate, from byte A2+2 and the halfword at S3+2, goes
                            // to A3 and SP+44.
                            c.A3 = c.V1 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(7, 3, 8, c.A3, tmp_);
                            }
                        }
                        c.S5 = c.S7;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(21, 23, c.S5);
                        }
                        _m.WriteU32(c.SP + 44, c.A3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(7, c.SP + 44, c.A3);
                        }
                        c.V0 = _m.ReadU8(c.A2 + 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // The third coordinate uses byte A2+1 and the full word at S3+4, not a
                        // halfword. It is kept in T0.
                        c.V1 = _m.ReadU32(c.S3 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S3 + 4, c.V1);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 5, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.T0 = c.V1 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(8, 3, 8, c.T0, tmp_);
                            }
                        }
                        // When S3 and S1 are the same record, only the third coordinate is still
                        // to be stored. Otherwise the record at S1 is decoded the same way, and
                        // each coordinate becomes (first + second) >> 1.
                        if (c.S3 == c.S1) {
                            _m.WriteU32(c.SP + 48, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.SP + 48, c.T0);
                            }
                        } else {
                            _m.WriteU32(c.SP + 48, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.SP + 48, c.T0);
                            }
                            c.V0 = _m.ReadU32(c.S1 + 20);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S1 + 20, c.V0);
                            }
                            // The word at S0 is read again because A0 was overwritten. The second
                            // record uses its own count, at S1+20, with the same entry index.
                            c.A0 = _m.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S0, c.A0);
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V1 = c.V0 << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 2, 2, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                c.V1 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = c.V1 << 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 3, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = c.V1 + 28;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, 28, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.S1;
                                uint tmp2_ = c.V1;
                                c.V1 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 17, 3, c.V1, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.A0;
                                c.A0 = c.A0 >> 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Srl(4, 4, 8, c.A0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.A0;
                                c.V0 = c.A0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 4, 1, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.A0;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 4, c.V0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                c.A2 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(6, 3, 2, c.A2, tmp_, tmp2_);
                                }
                            }
                            c.V0 = _m.ReadU8(c.A2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            c.A0 = (uint)(short)_m.ReadU16(c.S1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.S1, c.A0);
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = c.V0 << 5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 5, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.A0;
                                uint tmp2_ = c.V0;
                                c.A0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 4, 2, c.A0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.A0;
                                c.A0 = c.A0 << 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(4, 4, 8, c.A0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.A1;
                                uint tmp2_ = c.A0;
                                c.A0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 5, 4, c.A0, tmp_, tmp2_);
                                }
                            }
                            // The sum is stored and then halved, and the halved value is written
                            // to SP+40 later. Example: 50176 + 51200 = 101376, and 101376 >> 1 =
                            // 50688.
                            _m.WriteU32(c.SP + 40, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(4, c.SP + 40, c.A0);
                            }
                            {
                                uint tmp_ = c.A0;
                                // The arithmetic shift keeps the sign, so a negative sum halves
                                // toward minus infinity; for example -3 >> 1 = -2.
                                c.A0 = (uint)((int)c.A0 >> 1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(4, 4, 1, c.A0, tmp_);
                                }
                            }
                            c.V1 = _m.ReadU8(c.A2 + 2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = (uint)(short)_m.ReadU16(c.S1 + 2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S1 + 2, c.V0);
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = c.V1 << 5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 5, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 8, c.V0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.A3;
                                uint tmp2_ = c.V0;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 7, 2, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.SP + 44, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 44, c.V0);
                            }
                            // A1 now gets the byte at A2+1 for the third coordinate. The
                            // first-coordinate sum it held has already moved to A0.
                            c.A1 = _m.ReadU8(c.A2 + 1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(5);
                            }
                            c.V1 = _m.ReadU32(c.S1 + 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S1 + 4, c.V1);
                            }
                            {
                                uint tmp_ = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 2, 1, c.V0, tmp_);
                                }
                            }
                            // The halved first and second coordinates overwrite the sums at SP+40
                            // and SP+44. The third is halved and stored at SP+48 below.
                            _m.WriteU32(c.SP + 40, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(4, c.SP + 40, c.A0);
                            }
                            _m.WriteU32(c.SP + 44, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 44, c.V0);
                            }
                            {
                                uint tmp_ = c.A1;
                                c.A1 = c.A1 << 5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(5, 5, 5, c.A1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.A1;
                                c.V1 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 5, c.V1, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 8, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.T0;
                                uint tmp2_ = c.V1;
                                c.V1 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 8, 3, c.V1, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.SP + 48, c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(3, c.SP + 48, c.V1);
                            }
                            {
                                uint tmp_ = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 3, 1, c.V1, tmp_);
                                }
                            }
                            _m.WriteU32(c.SP + 48, c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(3, c.SP + 48, c.V1);
                            }
                        }
                        {
                            uint tmp_ = c.S6;
                            // Bits 18–20 are compared with 3. The value 3 prepares a 12-byte area
                            // at SP+72 and calls func_8001FFF0. Any other value calls
                            // func_800200C8 and then scales words from S5.
                            c.V0 = c.S6 >> 18;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 22, 18, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 7, c.V0, tmp_);
                            }
                        }
                        c.V1 = 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        if (c.V0 != c.V1) {
                            // On this path A0 = S4 is the first value for func_800200C8, which is
                            // then set up with A1 = 0, A2 = SP+40 and A3 = S2.
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 20, c.A0);
                            }
                        } else {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 20, c.A0);
                            }
                            {
                                uint tmp_ = c.SP;
                                // S0 is repointed at SP+72 and passed to func_80048100 with A1 = 0
                                // and A2 = 12. The earlier A0 = S4 is overwritten before that
                                // call.
                                c.S0 = c.SP + 72;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(16, 29, 72, c.S0, tmp_);
                                }
                            }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147708952;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80048100(c, m);
                            {
                                uint tmp_ = c.SP;
                                c.A0 = c.SP + 40;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 40, c.A0, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.S4;
                                c.A1 = c.S4 + 96;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(5, 20, 96, c.A1, tmp_);
                                }
                            }
                            c.A2 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(6, 16, c.A2);
                            }
                            c.A3 = c.S7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(7, 23, c.A3);
                            }
                            _m.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.SP + 16, 0);
                            }
                            _m.WriteU32(c.SP + 20, c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(18, c.SP + 20, c.S2);
                            }
                            c.RA = 2147708980;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8001FFF0(c, m);
                            break;
                        }
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 0, c.A1);
                        }
                        {
                            uint tmp_ = c.SP;
                            c.A2 = c.SP + 40;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, 40, c.A2, tmp_);
                            }
                        }
                        c.A3 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(7, 18, c.A3);
                        }
                        c.RA = 2147709004;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800200C8(c, m);
                        // After func_800200C8, the three words at S5 are multiplied by the words
                        // at S4+120, +124 and +128, and each product is shifted right
                        // arithmetically by 12. Example: 8192*2048 = 16777216, >> 12 = 4096.
                        c.V1 = _m.ReadU32(c.S5);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S5, c.V1);
                        }
                        c.V0 = _m.ReadU32(c.S4 + 120);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S4 + 120, c.V0);
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            long result = (long)(int)tmp_ * (long)(int)tmp2_;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        c.T1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(9, c.T1, c.LO);
                        }
                        {
                            uint tmp_ = c.T1;
                            c.A0 = (uint)((int)c.T1 >> 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(4, 9, 12, c.A0, tmp_);
                            }
                        }
                        // The first scale goes to SP+56 and stays in A0. The second goes to SP+60,
                        // and the third, in V0, is stored at SP+64 inside the branches.
                        _m.WriteU32(c.SP + 56, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.SP + 56, c.A0);
                        }
                        c.V1 = _m.ReadU32(c.S5 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S5 + 4, c.V1);
                        }
                        c.V0 = _m.ReadU32(c.S4 + 124);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S4 + 124, c.V0);
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            long result = (long)(int)tmp_ * (long)(int)tmp2_;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        c.T1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(9, c.T1, c.LO);
                        }
                        {
                            uint tmp_ = c.T1;
                            c.V0 = (uint)((int)c.T1 >> 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(2, 9, 12, c.V0, tmp_);
                            }
                        }
                        _m.WriteU32(c.SP + 60, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 60, c.V0);
                        }
                        c.V1 = _m.ReadU32(c.S5 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S5 + 8, c.V1);
                        }
                        c.V0 = _m.ReadU32(c.S4 + 128);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S4 + 128, c.V0);
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            long result = (long)(int)tmp_ * (long)(int)tmp2_;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        c.T1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(9, c.T1, c.LO);
                        }
                        {
                            uint tmp_ = c.T1;
                            c.V0 = (uint)((int)c.T1 >> 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(2, 9, 12, c.V0, tmp_);
                            }
                        }
                        // With one record, each S2 word gains (value * scale) >> 4. With two
                        // records, the values are added first and the shift is 5. Example: 10 and
                        // 14 with scale 4096 give 24*4096 >> 5 = 3072, the same as 12*4096 >> 4.
                        if (c.S3 == c.S1) {
                            _m.WriteU32(c.SP + 64, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 64, c.V0);
                            }
                            // The halfwords at +8 and +10 are sign-extended. The third value is a
                            // full word at +12, matching the mix of halfword and word bases used
                            // for the coordinates.
                            c.V0 = (uint)(short)_m.ReadU16(c.S3 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S3 + 8, c.V0);
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.A0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            // S2 and S2+4 are updated in place inside each branch. S2+8 is
                            // finished once the branches join.
                            c.V0 = _m.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V1 = (uint)((int)c.T1 >> 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 4, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S2, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2, c.V0);
                            }
                            c.V1 = (uint)(short)_m.ReadU16(c.S3 + 10);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S3 + 10, c.V1);
                            }
                            c.V0 = _m.ReadU32(c.SP + 60);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.SP + 60, c.V0);
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S2 + 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V1 = (uint)((int)c.T1 >> 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 4, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S2 + 4, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 4, c.V0);
                            }
                            c.V1 = _m.ReadU32(c.S3 + 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S3 + 12, c.V1);
                            }
                            c.V0 = _m.ReadU32(c.SP + 64);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.SP + 64, c.V0);
                            }
                            {
                                uint tmp_ = c.V1;
                                uint tmp2_ = c.V0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S2 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V1 = (uint)((int)c.T1 >> 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 4, c.V1, tmp_);
                                }
                            }
                        } else {
                            // Two-record branch: the values from S3 and S1 are summed before
                            // multiplying, so one multiply per word covers both records.
                            _m.WriteU32(c.SP + 64, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 64, c.V0);
                            }
                            c.V0 = (uint)(short)_m.ReadU16(c.S3 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S3 + 8, c.V0);
                            }
                            c.V1 = (uint)(short)_m.ReadU16(c.S1 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S1 + 8, c.V1);
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.A0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                // The shift by 5 halves the sum of two records, compared with the
                                // shift by 4 used for one record.
                                c.V1 = (uint)((int)c.T1 >> 5);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 5, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S2, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2, c.V0);
                            }
                            c.V0 = (uint)(short)_m.ReadU16(c.S3 + 10);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S3 + 10, c.V0);
                            }
                            c.V1 = (uint)(short)_m.ReadU16(c.S1 + 10);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S1 + 10, c.V1);
                            }
                            c.A0 = _m.ReadU32(c.SP + 60);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 60, c.A0);
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.A0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S2 + 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V1 = (uint)((int)c.T1 >> 5);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 5, c.V1, tmp_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            _m.WriteU32(c.S2 + 4, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 4, c.V0);
                            }
                            c.V0 = _m.ReadU32(c.S3 + 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S3 + 12, c.V0);
                            }
                            c.V1 = _m.ReadU32(c.S1 + 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S1 + 12, c.V1);
                            }
                            c.A0 = _m.ReadU32(c.SP + 64);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 64, c.A0);
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.V1;
                                c.V0 = tmp_ + tmp2_;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                                }
                            }
                            {
                                uint tmp_ = c.V0;
                                uint tmp2_ = c.A0;
                                long result = (long)(int)tmp_ * (long)(int)tmp2_;
                                c.LO = (uint)result;
                                c.HI = (uint)(result >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_, tmp2_, true);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S2 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                            }
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mflo(9, c.T1, c.LO);
                            }
                            {
                                uint tmp_ = c.T1;
                                c.V1 = (uint)((int)c.T1 >> 5);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(3, 9, 5, c.V1, tmp_);
                                }
                            }
                        }
                        {
                            // Both branches leave the old S2+8 in V0 and the scaled amount in V1.
                            // This single add and store finish the third word for either branch.
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        _m.WriteU32(c.S2 + 8, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 8, c.V0);
                        }
                        break;
                    
                    case 2147709316:
                        // A0 = S2 and A1 = the bits-15–17 group (index*12 + 96 from S1) are set up
                        // for func_800203A4. S1 is replaced by that group address and read again
                        // at S1+8 after the call.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        {
                            uint tmp_ = c.S6;
                            c.V1 = c.S6 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(3, 22, 15, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 + 96;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 96, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            uint tmp2_ = c.V0;
                            c.S1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(17, 17, 2, c.S1, tmp_, tmp2_);
                            }
                        }
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 17, c.A1);
                        }
                        c.RA = 2147709356;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800203A4(c, m);
                        c.V1 = _m.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0, c.V1);
                        }
                        // A zero word at S0 ends the case. The words at S0+4 and S0+8 are not
                        // checked.
                        if (c.V1 == 0) {
                            break;
                        }
                        c.V0 = _m.ReadU32(c.S1 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 8, c.V0);
                        }
                        {
                            uint tmp_ = c.V0;
                            // The divisor is the word at S1+8, shifted right arithmetically by 8.
                            // If it is zero, the case ends after A1 gets the word at S0 times 8.
                            c.A2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(6, 2, 8, c.A2, tmp_);
                            }
                        }
                        if (c.A2 == 0) {
                            uint tmp_ = c.V1;
                            c.A1 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 3, 3, c.A1, tmp_);
                            }
                            break;
                        }
                        {
                            uint tmp_ = c.V1;
                            // V1*8 + V1 = 9*V1, << 2 = 36*V1, minus V1 = 35*V1, << 3 = 280*V1.
                            // Example: 3 becomes 840, and with 2560 at S1+8 (divisor 10) the
                            // result is 84.
                            c.A1 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 3, 3, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            uint tmp2_ = c.V1;
                            c.A1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(5, 5, 3, c.A1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            c.A1 = c.A1 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 5, 2, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            uint tmp2_ = c.V1;
                            c.A1 = tmp_ - tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(5, 5, 3, c.A1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            c.A1 = c.A1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 5, 3, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            uint tmp2_ = c.A2;
                            // Signed division puts the quotient, truncated toward zero, in LO and
                            // the remainder in HI. The pair 0x80000000 / -1, which would make C#
                            // throw OverflowException, instead gives LO 0x80000000 and HI 0. A
                            // zero divisor leaves LO and HI as they were.
                            if (tmp2_ != 0) {
                                if (tmp_ == 0x80000000 && tmp2_ == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)tmp_ / (int)tmp2_);
                                    c.HI = (uint)((int)tmp_ % (int)tmp2_);
                                }
                            }
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Div(5, 6, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        if (c.A2 == 0) {
                            Bios.Break(c, m);
                        }
                        // At is set to all ones and then to 0x80000000 to test the same overflow
                        // pair. Bios.Break runs for divisor -1 with dividend 0x80000000, after LO
                        // already holds 0x80000000.
                        c.At = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(1, c.At);
                        }
                        if (c.A2 != c.At) {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                        } else {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            if (c.A1 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.A1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(5, c.A1, c.LO);
                        }
                        // The words at S0+4 and S0+8 go through the same *280 / divisor steps. All
                        // three quotients are kept in A1, V1 and V0 until every division is done.
                        c.V0 = _m.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V1 = c.V0 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 2, 3, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 2, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ - tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 3, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.A2;
                            if (tmp2_ != 0) {
                                if (tmp_ == 0x80000000 && tmp2_ == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)tmp_ / (int)tmp2_);
                                    c.HI = (uint)((int)tmp_ % (int)tmp2_);
                                }
                            }
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Div(3, 6, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        if (c.A2 == 0) {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(1, c.At);
                        }
                        if (c.A2 != c.At) {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                        } else {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            if (c.V1 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }
                        c.A0 = _m.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S0 + 8, c.A0);
                        }
                        {
                            uint tmp_ = c.A0;
                            c.V0 = c.A0 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 4, 3, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.A0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 4, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.A0;
                            c.V0 = tmp_ - tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 2, 4, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 3, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.A2;
                            if (tmp2_ != 0) {
                                if (tmp_ == 0x80000000 && tmp2_ == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)tmp_ / (int)tmp2_);
                                    c.HI = (uint)((int)tmp_ % (int)tmp2_);
                                }
                            }
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Div(2, 6, c.HI, c.LO, tmp_, tmp2_, true);
                            }
                        }
                        if (c.A2 == 0) {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(1, c.At);
                        }
                        if (c.A2 != c.At) {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                        } else {
                            c.At = 0x80000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            if (c.V0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(2, c.V0, c.LO);
                        }
                        // Writing the three quotients only at the end means each division read the
                        // unmodified word at S0, S0+4 or S0+8.
                        _m.WriteU32(c.S0, c.A1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(5, c.S0, c.A1);
                        }
                        _m.WriteU32(c.S0 + 4, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S0 + 4, c.V1);
                        }
                        _m.WriteU32(c.S0 + 8, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                        }
                        break;
                    
                    case 2147709612:
                        // This case sets A0 = S2, A1 = the bits-15–17 group from S1, and A2 = 0,
                        // calls func_800202CC, and writes nothing itself before the normal exit.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        {
                            uint tmp_ = c.S6;
                            c.V0 = c.S6 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 22, 15, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 7, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.A1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 2, 1, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            uint tmp2_ = c.V0;
                            c.A1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(5, 5, 2, c.A1, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            c.A1 = c.A1 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(5, 5, 2, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A1;
                            c.A1 = c.A1 + 96;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 5, 96, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            uint tmp2_ = c.A1;
                            c.A1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(5, 17, 5, c.A1, tmp_, tmp2_);
                            }
                        }
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(6, 0, c.A2);
                        }
                        c.RA = 2147709652;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800202CC(c, m);
                        break;
                    
                    case 2147709812:
                        // The three words at S0+96 are copied to SP+16..SP+24, and the S2 group to
                        // SP+32..SP+40. The helpers receive these copies through A0 = SP+16 and A1
                        // = SP+32.
                        c.T0 = _m.ReadU32(c.S0 + 96);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.S0 + 96, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S0 + 100, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S0 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S0 + 104, c.T2);
                        }
                        _m.WriteU32(c.SP + 16, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.SP + 16, c.T0);
                        }
                        _m.WriteU32(c.SP + 20, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 20, c.T1);
                        }
                        _m.WriteU32(c.SP + 24, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 24, c.T2);
                        }
                        c.T0 = _m.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.S2, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S2 + 4, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S2 + 8, c.T2);
                        }
                        _m.WriteU32(c.SP + 32, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.SP + 32, c.T0);
                        }
                        _m.WriteU32(c.SP + 36, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 36, c.T1);
                        }
                        _m.WriteU32(c.SP + 40, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 40, c.T2);
                        }
                        c.V0 = _m.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                        }
                        {
                            uint tmp_ = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, tmp_);
                            }
                        }
                        // V1 is the word at (word at S0+8) + 64. V0 is its sign bit, and (V1 +
                        // sign) >> 1 halves it, rounding toward zero. Example: -5 gives (-5 + 1)
                        // >> 1 = -2, where a plain shift gives -3; 7 gives 3.
                        c.V1 = _m.ReadU32(c.V0 + 64);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V0 + 64, c.V1);
                        }
                        {
                            uint tmp_ = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 29, 32, c.A1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 >> 31;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 3, 31, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            uint tmp2_ = c.V0;
                            c.V1 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_, tmp2_);
                            }
                        }
                        c.V0 = _m.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.SP + 20, c.V0);
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sra(3, 3, 1, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        // The halved value is added to the middle copied word at SP+20 before
                        // func_800296F8 runs, so the helper and the later write-back both see the
                        // raised value.
                        _m.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        }
                        c.RA = 2147709904;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800296F8(c, m);
                        {
                            uint tmp_ = c.S1;
                            c.A1 = c.S1 & 4095;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(5, 17, 4095, c.A1, tmp_);
                            }
                        }
                        // func_800296F8's V0 is stored at S0+212. From here, S1's low 12 bits and
                        // bit fields select destinations with S0 as the base, the reverse of the
                        // roles at the start.
                        _m.WriteU32(c.S0 + 212, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 212, c.V0);
                        }
                        c.V0 = 3040;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // When the low 12 bits of S1 equal 3040, the copy of the SP+32 words is
                        // skipped entirely, and the case goes straight to the write at S0+96
                        // onward.
                        if (c.A1 == c.V0) {
                            uint tmp_ = c.S1;
                            c.V1 = c.S1 & 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                            }
                        } else {
                            {
                                uint tmp_ = c.S1;
                                c.V1 = c.S1 & 3584;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                                }
                            }
                            c.V0 = 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // This selection mirrors the one at the start. Bits 9–11 not all set:
                            // func_80035410 (A0 = S0, A1 = low 12 bits). Otherwise, not 3615: S0 +
                            // (S1 & 511)*4 + 64. Exactly 3615: the pointer at S0+188.
                            if (c.V1 != c.V0) {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2147709992;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80035410(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(3, 2, c.V1);
                                }
                            } else {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.A1 != c.V0) {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 64;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 64, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.S0;
                                        uint tmp2_ = c.V0;
                                        c.V1 = tmp_ + tmp2_;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 16, 2, c.V1, tmp_, tmp2_);
                                        }
                                    }
                                } else {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    // On the 3615 path the pointer at S0+188 is used first and
                                    // then raised by 4, the opposite of the lowering at the start.
                                    // Example: 2000 there makes V1 = 2000 and stores 2004.
                                    c.V0 = _m.ReadU32(c.S0 + 188);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                                    }
                                    c.V1 = c.V0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(3, 2, c.V1);
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 4;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 4, c.V0, tmp_);
                                        }
                                    }
                                    _m.WriteU32(c.S0 + 188, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S0 + 188, c.V0);
                                    }
                                }
                            }
                            // The copied S2 words are written to V1, V1+4 and V1+8, whichever of
                            // the three ways V1 was found.
                            c.T0 = _m.ReadU32(c.SP + 32);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.SP + 32, c.T0);
                            }
                            c.T1 = _m.ReadU32(c.SP + 36);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(9, c.SP + 36, c.T1);
                            }
                            c.T2 = _m.ReadU32(c.SP + 40);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(10, c.SP + 40, c.T2);
                            }
                            _m.WriteU32(c.V1, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.V1, c.T0);
                            }
                            _m.WriteU32(c.V1 + 4, c.T1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                            }
                            _m.WriteU32(c.V1 + 8, c.T2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            // Bits 15–17 of S1 give index*12 added to S0. The SP+16 words, with
                            // the adjusted middle word, go to that group at +96. Example: index 1
                            // writes S0+108, +112 and +116.
                            c.V1 = c.S1 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(3, 17, 15, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.S0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 16, c.V0, tmp_, tmp2_);
                            }
                        }
                        c.T0 = _m.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.SP + 16, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 20, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.SP + 24, c.T2);
                        }
                        _m.WriteU32(c.V0 + 96, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.V0 + 96, c.T0);
                        }
                        _m.WriteU32(c.V0 + 100, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.V0 + 100, c.T1);
                        }
                        _m.WriteU32(c.V0 + 104, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.V0 + 104, c.T2);
                        }
                        // These group writes at S0+96 onward end the case through the shortFrame
                        // exit.
                        shortFrame = true;
                        break;
                    
                    case 2147710076:
                        // V1 = the word at the upper constant plus 2704. It is compared with S0
                        // and with the word at S0+68.
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = _m.ReadU32(c.V1 + 2704);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 + 2704, c.V1);
                        }
                        // The three words at S0+96 are copied twice, to SP+48..SP+56 and
                        // SP+64..SP+72. func_80029E40 may receive the first copy, while
                        // func_80029C1C always receives the second.
                        c.T0 = _m.ReadU32(c.S0 + 96);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.S0 + 96, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S0 + 100, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S0 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S0 + 104, c.T2);
                        }
                        _m.WriteU32(c.SP + 48, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.SP + 48, c.T0);
                        }
                        _m.WriteU32(c.SP + 52, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 52, c.T1);
                        }
                        _m.WriteU32(c.SP + 56, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 56, c.T2);
                        }
                        c.T0 = _m.ReadU32(c.S0 + 96);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.S0 + 96, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S0 + 100, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S0 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S0 + 104, c.T2);
                        }
                        _m.WriteU32(c.SP + 64, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.SP + 64, c.T0);
                        }
                        _m.WriteU32(c.SP + 68, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 68, c.T1);
                        }
                        _m.WriteU32(c.SP + 72, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 72, c.T2);
                        }
                        // func_80029E40 (A0 = S0, A1 = SP+48) runs when S0 equals that word, or
                        // when the word at S0+68 does; otherwise it is skipped. A0 = S0 is set on
                        // each path before func_80029C1C.
                        if (c.S0 == c.V1) {
                            {
                                uint tmp_ = c.SP;
                                c.A1 = c.SP + 48;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(5, 29, 48, c.A1, tmp_);
                                }
                            }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = 2147710164;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80029E40(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                        } else {
                            {
                                uint tmp_ = c.SP;
                                c.A1 = c.SP + 48;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(5, 29, 48, c.A1, tmp_);
                                }
                            }
                            c.V0 = _m.ReadU32(c.S0 + 68);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S0 + 68, c.V0);
                            }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            if (c.V0 == c.V1) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2147710164;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80029E40(c, m);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                            }
                        }
                        {
                            uint tmp_ = c.SP;
                            c.A1 = c.SP + 64;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 29, 64, c.A1, tmp_);
                            }
                        }
                        c.RA = 2147710176;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // func_80029C1C's V0 is stored at S0+212, the same field the previous case
                        // fills from func_800296F8.
                        func_80029C1C(c, m);
                        _m.WriteU32(c.S0 + 212, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 212, c.V0);
                        }
                        {
                            uint tmp_ = c.S1;
                            c.A1 = c.S1 & 4095;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(5, 17, 4095, c.A1, tmp_);
                            }
                        }
                        c.V0 = 3040;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The destination is chosen in the same way as in the previous case. Here
                        // the three words written come from SP+80..SP+88.
                        if (c.A1 == c.V0) {
                            uint tmp_ = c.S1;
                            c.V1 = c.S1 & 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                            }
                        } else {
                            {
                                uint tmp_ = c.S1;
                                c.V1 = c.S1 & 3584;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                                }
                            }
                            c.V0 = 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0) {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2147710264;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80035410(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(3, 2, c.V1);
                                }
                            } else {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.A1 != c.V0) {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 64;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 64, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.S0;
                                        uint tmp2_ = c.V0;
                                        c.V1 = tmp_ + tmp2_;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 16, 2, c.V1, tmp_, tmp2_);
                                        }
                                    }
                                } else {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    c.V0 = _m.ReadU32(c.S0 + 188);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                                    }
                                    c.V1 = c.V0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(3, 2, c.V1);
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 4;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 4, c.V0, tmp_);
                                        }
                                    }
                                    _m.WriteU32(c.S0 + 188, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S0 + 188, c.V0);
                                    }
                                }
                            }
                            c.T0 = _m.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.SP + 80, c.T0);
                            }
                            c.T1 = _m.ReadU32(c.SP + 84);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(9, c.SP + 84, c.T1);
                            }
                            c.T2 = _m.ReadU32(c.SP + 88);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(10, c.SP + 88, c.T2);
                            }
                            _m.WriteU32(c.V1, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.V1, c.T0);
                            }
                            _m.WriteU32(c.V1 + 4, c.T1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                            }
                            _m.WriteU32(c.V1 + 8, c.T2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                            }
                        }
                        {
                            // The second copy at SP+64..SP+72, as func_80029C1C left it, goes to
                            // the bits-15–17 group at S0 + index*12 + 96.
                            uint tmp_ = c.S1;
                            c.V1 = c.S1 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(3, 17, 15, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.S0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 16, c.V0, tmp_, tmp2_);
                            }
                        }
                        c.T0 = _m.ReadU32(c.SP + 64);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.SP + 64, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.SP + 68);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 68, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.SP + 72);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.SP + 72, c.T2);
                        }
                        _m.WriteU32(c.V0 + 96, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.V0 + 96, c.T0);
                        }
                        _m.WriteU32(c.V0 + 100, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.V0 + 100, c.T1);
                        }
                        _m.WriteU32(c.V0 + 104, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.V0 + 104, c.T2);
                        }
                        shortFrame = true;
                        break;
                    
                    case 2147710348:
                        {
                            uint tmp_ = c.S1;
                            // Bits 18–20 of S1 are read. A3 = 1 when the field is 4 or 5, because
                            // (field - 4) unsigned is below 2 only then. A0 = 1 when the field is
                            // 5 or 3. Example: 5 sets both, 3 sets only A0, and 4 sets only A3.
                            c.V0 = c.S1 >> 18;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 17, 18, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V1 = c.V0 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 2, 7, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.A3 = c.V1 - 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(7, 3, -4, c.A3, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.A3;
                            c.A3 = c.A3 < 2 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltiu(7, 7, 2, c.A3, tmp_);
                            }
                        }
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0) {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                            c.A0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                        } else {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 == c.V0) {
                                c.A0 = 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(4, c.A0);
                                }
                            }
                        }
                        // The three words at S0+96 are copied to SP+80..SP+88, which func_8002A22C
                        // receives through A1 and which are written back later.
                        c.T0 = _m.ReadU32(c.S0 + 96);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.S0 + 96, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.S0 + 100, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.S0 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.S0 + 104, c.T2);
                        }
                        _m.WriteU32(c.SP + 80, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.SP + 80, c.T0);
                        }
                        _m.WriteU32(c.SP + 84, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.SP + 84, c.T1);
                        }
                        _m.WriteU32(c.SP + 88, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.SP + 88, c.T2);
                        }
                        // The pointer used is the word at S0+24, or, when that is zero, the word
                        // at the upper constant plus 23900. Bit 0 of the word at (word at that
                        // pointer + 16) + 732 is then tested.
                        c.V0 = _m.ReadU32(c.S0 + 24);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 24, c.V0);
                        }
                        if (c.V0 != 0) {
                            uint tmp_ = c.SP;
                            c.A1 = c.SP + 80;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 29, 80, c.A1, tmp_);
                            }
                        } else {
                            {
                                uint tmp_ = c.SP;
                                c.A1 = c.SP + 80;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(5, 29, 80, c.A1, tmp_);
                                }
                            }
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = _m.ReadU32(c.V0 + 23900);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 23900, c.V0);
                            }
                        }
                        c.V0 = _m.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                        }
                        c.V0 = _m.ReadU32(c.V0 + 732);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 732, c.V0);
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 1, c.V0, tmp_);
                            }
                        }
                        // A2 is 1 or 2 according to that bit, plus 4 when A0 was set. Bit clear
                        // gives 1 or 5; bit set gives 2 or 6.
                        if (c.V0 != 0) {
                            if (c.A0 == 0) {
                                c.A2 = 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                            } else {
                                c.A2 = 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.A2 = 6;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                            }
                        } else if (c.A0 == 0) {
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                        } else {
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.A2 = 5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        {
                            uint tmp_ = c.A3;
                            // The unsigned compare against 1 inverts A3: the earlier 1 (field 4 or
                            // 5) becomes 0, and 0 becomes 1.
                            c.A3 = c.A3 < 1 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltiu(7, 7, 1, c.A3, tmp_);
                            }
                        }
                        c.RA = 2147710512;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // func_8002A22C runs with A0 = S0, A1 = SP+80, and A2 and A3 as computed
                        // above.
                        func_8002A22C(c, m);
                        {
                            uint tmp_ = c.S1;
                            c.A1 = c.S1 & 4095;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(5, 17, 4095, c.A1, tmp_);
                            }
                        }
                        c.V0 = 3040;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The destination is chosen in the same way as in the two previous cases.
                        // The three words written come from SP+96..SP+104.
                        if (c.A1 == c.V0) {
                            uint tmp_ = c.S1;
                            c.V1 = c.S1 & 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                            }
                        } else {
                            {
                                uint tmp_ = c.S1;
                                c.V1 = c.S1 & 3584;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(3, 17, 3584, c.V1, tmp_);
                                }
                            }
                            c.V0 = 3584;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0) {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2147710596;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80035410(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(3, 2, c.V1);
                                }
                            } else {
                                c.V0 = 3615;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.A1 != c.V0) {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 64;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 64, c.V0, tmp_);
                                        }
                                    }
                                    {
                                        uint tmp_ = c.S0;
                                        uint tmp2_ = c.V0;
                                        c.V1 = tmp_ + tmp2_;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 16, 2, c.V1, tmp_, tmp2_);
                                        }
                                    }
                                } else {
                                    {
                                        uint tmp_ = c.S1;
                                        c.V0 = c.S1 & 511;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 17, 511, c.V0, tmp_);
                                        }
                                    }
                                    c.V0 = _m.ReadU32(c.S0 + 188);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                                    }
                                    c.V1 = c.V0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(3, 2, c.V1);
                                    }
                                    {
                                        uint tmp_ = c.V0;
                                        c.V0 = c.V0 + 4;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, 4, c.V0, tmp_);
                                        }
                                    }
                                    _m.WriteU32(c.S0 + 188, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S0 + 188, c.V0);
                                    }
                                }
                            }
                            c.T0 = _m.ReadU32(c.SP + 96);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.SP + 96, c.T0);
                            }
                            c.T1 = _m.ReadU32(c.SP + 100);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(9, c.SP + 100, c.T1);
                            }
                            c.T2 = _m.ReadU32(c.SP + 104);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(10, c.SP + 104, c.T2);
                            }
                            _m.WriteU32(c.V1, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.V1, c.T0);
                            }
                            _m.WriteU32(c.V1 + 4, c.T1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                            }
                            _m.WriteU32(c.V1 + 8, c.T2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                            }
                        }
                        {
                            uint tmp_ = c.S1;
                            c.V1 = c.S1 >> 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(3, 17, 15, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V1 = c.V1 & 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 3, 7, c.V1, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 1, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.V1;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, tmp_, tmp2_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_);
                            }
                        }
                        {
                            uint tmp_ = c.V0;
                            uint tmp2_ = c.S0;
                            c.V0 = tmp_ + tmp2_;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 16, c.V0, tmp_, tmp2_);
                            }
                        }
                        // SP+80..SP+88, as left after func_8002A22C, go to the bits-15–17 group at
                        // S0 + index*12 + 96.
                        c.T0 = _m.ReadU32(c.SP + 80);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.SP + 80, c.T0);
                        }
                        c.T1 = _m.ReadU32(c.SP + 84);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 84, c.T1);
                        }
                        c.T2 = _m.ReadU32(c.SP + 88);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.SP + 88, c.T2);
                        }
                        _m.WriteU32(c.V0 + 96, c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(8, c.V0 + 96, c.T0);
                        }
                        _m.WriteU32(c.V0 + 100, c.T1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(9, c.V0 + 100, c.T1);
                        }
                        _m.WriteU32(c.V0 + 104, c.T2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(10, c.V0 + 104, c.T2);
                        }
                        shortFrame = true;
                        break;
                    
                    case 2147710680:
                        // This case only calls func_8002A728 with A0 = S0 and then takes the
                        // shortFrame exit.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2147710688;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8002A728(c, m);
                        shortFrame = true;
                        break;
                    
                    default:
                        // Table words with no inline case go to Dispatcher.Call with the current
                        // context. The method returns right after, so neither exit runs on this
                        // path, and the call sees SP still lowered by 144.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            
            if (shortFrame) {
                // shortFrame exit: RA, S2, S1 and S0 are read from SP+124, +120, +116 and +112,
                // and SP rises by 128. S3 through S7 keep whatever the case left in them.
                c.RA = _m.ReadU32(c.SP + 124);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(31, c.SP + 124, c.RA);
                }
                c.S2 = _m.ReadU32(c.SP + 120);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(18, c.SP + 120, c.S2);
                }
                c.S1 = _m.ReadU32(c.SP + 116);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(17, c.SP + 116, c.S1);
                }
                c.S0 = _m.ReadU32(c.SP + 112);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.SP + 112, c.S0);
                }
                {
                    uint tmp_ = c.SP;
                    c.SP = c.SP + 128;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(29, 29, 128, c.SP, tmp_);
                    }
                }
            } else {
                // Normal exit: each slot written at entry is read back, from SP+136 down to
                // SP+104, and SP rises by the full 144. All nine saved registers regain their
                // entry values.
                c.RA = _m.ReadU32(c.SP + 136);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(31, c.SP + 136, c.RA);
                }
                c.S7 = _m.ReadU32(c.SP + 132);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(23, c.SP + 132, c.S7);
                }
                c.S6 = _m.ReadU32(c.SP + 128);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(22, c.SP + 128, c.S6);
                }
                c.S5 = _m.ReadU32(c.SP + 124);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(21, c.SP + 124, c.S5);
                }
                c.S4 = _m.ReadU32(c.SP + 120);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(20, c.SP + 120, c.S4);
                }
                c.S3 = _m.ReadU32(c.SP + 116);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(19, c.SP + 116, c.S3);
                }
                c.S2 = _m.ReadU32(c.SP + 112);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(18, c.SP + 112, c.S2);
                }
                c.S1 = _m.ReadU32(c.SP + 108);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(17, c.SP + 108, c.S1);
                }
                c.S0 = _m.ReadU32(c.SP + 104);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.SP + 104, c.S0);
                }
                {
                    uint tmp_ = c.SP;
                    c.SP = c.SP + 144;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(29, 29, 144, c.SP, tmp_);
                    }
                }
            }
        }
    }
}
