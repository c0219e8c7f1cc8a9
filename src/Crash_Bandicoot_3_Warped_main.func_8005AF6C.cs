/*
 * Claims one of 16 slots for a block described by a header in memory, checks the header, and lays
 * the block's pieces out at a target address. Per-slot bookkeeping goes into fixed tables at
 * offsets below a shared base address. Control checks _spu_getInTransfer first and then calls
 * _spu_setInTransfer with 1. Next it marks the slot's state byte 1, raises a shared claim counter,
 * and tests the header's first word. It then fills a 256-word stack array with scaled piece sizes,
 * gets a target address from the caller or from SpuMalloc, and writes cumulative end offsets back
 * into the header's 16-byte entries. Success returns the slot number in V0 with the state byte at
 * 2. Each failure after the first _spu_setInTransfer call undoes any state-byte and counter
 * change, calls it with 0, and returns 0xFFFFFFFF.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Arguments arrive in registers. A0 points at the header and the low 16 bits of A1 give
        /// the slot, where -1 asks for the first free one. A nonzero low half of A2 means A3 is
        /// used as the target address instead of calling SpuMalloc. The 1080-byte frame keeps the
        /// saved registers at SP+1048..SP+1072 and a 256-word scratch array at SP+16..SP+1040.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005AF6C(CpuContext c, IMemory m) {
            // Memory is always accessed through PSMemory, so m must be that concrete type or this
            // cast throws InvalidCastException.
            PSMemory @as = (PSMemory)m;
            uint _sp = c.SP;
            // S0-S5 and RA are spilled into the top of the new frame below. Every path, success or
            // failure, falls through to the single epilogue that reloads them and pops the frame.
            c.SP -= 1080;
            // Each PgxpCpu call mirrors the register or memory operation just before it, and runs
            // only while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-1080)), c.SP, _sp);
            @as.WriteU32(c.SP + 1060, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 1060, c.S3);
            // A0 is reused later as the argument to _spu_setInTransfer and SpuMalloc, so the
            // header pointer has to live in S3 for the whole method.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            @as.WriteU32(c.SP + 1048, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 1048, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            @as.WriteU32(c.SP + 1052, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 1052, c.S1);
            // S1 starts at 16, one past the last valid slot. If nothing is claimed it stays 16,
            // and the slot < 16 test at the join fails, sending control to the failure path.
            c.S1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            @as.WriteU32(c.SP + 1068, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 1068, c.S5);
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            @as.WriteU32(c.SP + 1064, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 1064, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            @as.WriteU32(c.SP + 1072, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 1072, c.RA);
            @as.WriteU32(c.SP + 1056, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 1056, c.S2);
            // RA is loaded with the guest return address before each helper call, matching the
            // value the callee would return through.
            c.RA = 2147856292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_getInTransfer(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // A result of 1 from _spu_getInTransfer ends the call at once with 0xFFFFFFFF. In that
            // case no slot, table or counter is touched and _spu_setInTransfer is never called.
            if (c.V0 != c.V1) 
                {
                // S2 keeps the raw requested slot so the explicit-slot claim below can copy it
                // into S1.
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147856320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0 = 1 before any table is changed. Each later failure path calls it
                // again with A0 = 0, while the success path makes no second call.
                _spu_setInTransfer(c, m);
                uint _t7 = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _t7);
                uint _a3 = c.V0;
                // The slot is the low 16 bits of A1, sign-extended. For example, 0xFFFF becomes -1
                // (pick a free slot), 3 stays 3, and 16 or more fails the test that follows.
                c.V1 = unchecked((uint)(((int)c.V0 >> 16)));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _a3);
                uint _v0 = c.V1;
                c.V0 = unchecked((uint)((((int)c.V1 < 16))? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)16), c.V0, _v0);
                bool slotReady = false;
                // A slot of 16 or more leaves slotReady false. Only the _spu_setInTransfer(0) call
                // runs and 0xFFFFFFFF is returned, since no state byte or counter has changed yet.
                if (c.V0 == 0) {
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool slotClaimed = false;
                    // An explicit slot is taken only when its state byte is 0. The state bytes are
                    // one per slot at the base minus 5992. If the byte is nonzero, V0 ends up as
                    // 16 << 16 and the later slot < 16 test rejects the call.
                    if (c.V1 != c.V0) 
                        {
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint _t0_5 = c.At;
                        uint _v1_11 = c.V1;
                        c.At = _t0_5 + _v1_11;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, _t0_5, _v1_11);
                        // The slot number is added directly to the base, so this table is indexed
                        // by byte, unlike the word tables below, which use slot*4.
                        c.V0 = (uint)@as.ReadU8(c.At - 5992);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            uint _t3 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t3);
                        } else {
                            uint _t1_6 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t1_6);
                            // Claiming writes 1 into the slot's state byte and loads the shared
                            // 16-bit claim counter. The increment and store happen after the join,
                            // so both claim paths share them.
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t0_6 = c.At;
                            uint _v1_15 = c.V1;
                            c.At = _t0_6 + _v1_15;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, _t0_6, _v1_15);
                            @as.WriteU8(c.At - 5992, unchecked((byte)(c.V0)));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, c.V0);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = (uint)@as.ReadU16(c.V0 - 5904);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 5904, c.V0);
                            // S1 now carries the claimed slot for the rest of the method, and
                            // every later per-slot index is derived from it.
                            c.S1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                            slotClaimed = true;
                        }
                    } else 
                        {
                        // With slot -1, A1 scans state bytes 0..15 and stops at the first 0. For
                        // example, bytes 1,2,0,... stop with A1 = 2.
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        while (true) {
                            // Every loop in this method starts each iteration with Interrupts.Poll
                            // on the same context and memory.
                            Interrupts.Poll(c, m);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t9 = c.At;
                            uint _t8_45 = c.A1;
                            c.At = _t9 + _t8_45;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, _t9, _t8_45);
                            c.V0 = (uint)@as.ReadU8(c.At - 5992);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0) {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                slotClaimed = true;
                                break;
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint _a1 = c.A1;
                            c.A1 = c.A1 + unchecked((uint)(1));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, _a1);
                            uint _v0_15 = c.A1;
                            c.V0 = unchecked((uint)((((int)c.A1 < 16))? 1 : 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)16), c.V0, _v0_15);
                            // If all 16 state bytes are nonzero, the scan ends with A1 = 16 and
                            // slotClaimed still false.
                            if (c.V0 == 0) {
                                break;
                            }
                            uint _t6 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t6);
                        }
                        // V0 is still 1 from the loop exit. The found slot's state byte therefore
                        // becomes 1, the counter is read, and S1 takes the slot number found.
                        if (slotClaimed) {
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t0_7 = c.At;
                            uint _a1_4 = c.A1;
                            c.At = _t0_7 + _a1_4;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, _t0_7, _a1_4);
                            @as.WriteU8(c.At - 5992, unchecked((byte)(c.V0)));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, c.V0);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = (uint)@as.ReadU16(c.V0 - 5904);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 5904, c.V0);
                            c.S1 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                        } else {
                            uint _t6 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t6);
                        }
                    }
                    // The claim counter is raised by one for each successful claim. Every failure
                    // after this point lowers it again in the shared failure tail.
                    if (slotClaimed) {
                        uint _v0_11 = c.V0;
                        c.V0 = c.V0 + unchecked((uint)(1));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _v0_11);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        @as.WriteU16(c.At - 5904, unchecked((ushort)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 5904, c.V0);
                        uint _t1_10 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t1_10);
                    }
                    // A3 becomes the final slot number: the claimed slot, or 16 when nothing was
                    // claimed. Only values below 16 go on to read the header.
                    uint _v0_13 = c.V0;
                    c.A3 = unchecked((uint)(((int)c.V0 >> 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, _v0_13);
                    uint _a3_4 = c.A3;
                    c.V0 = unchecked((uint)((((int)c.A3 < 16))? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)16), c.V0, _a3_4);
                    if (c.V0 != 0) {
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        slotReady = true;
                    } else {
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    }
                }
                // This is failure before any claim. Only the transfer call with 0 is made, and the
                // return value is 0xFFFFFFFF.
                if (!slotReady) {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147856516u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _spu_setInTransfer(c, m);
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    // Word tables use slot*4 as their offset. This one, at the base minus 6184,
                    // records the header pointer; for example, slot 3 writes at base - 6184 + 12.
                    c.V0 = c.A3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, c.A3);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint _t2_2 = c.At;
                    uint _v0_18 = c.V0;
                    c.At = _t2_2 + _v0_18;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t2_2, _v0_18);
                    @as.WriteU32(c.At - 6184, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 6184, c.A2);
                    // V1 is assembled from two 16-bit halves into a 24-bit constant. The top three
                    // bytes of the header's first word must equal it; the low byte is tested
                    // separately below.
                    c.V1 = 5636096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    // A1 holds the header's first word from here on, so both the signature test
                    // and the low-byte test read the same value.
                    c.A1 = @as.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
                    uint _v1 = c.V1;
                    c.V1 = c.V1 | unchecked((ushort)(16706));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(16706)), c.V1, _v1);
                    uint _a1_2 = c.A1;
                    c.V0 = c.A1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 8, c.V0, _a1_2);
                    bool bankLoaded = false;
                    // On a mismatch the layout is skipped. The else branch clears the slot's state
                    // byte, and the shared tail returns 0xFFFFFFFF.
                    if (c.V0 == c.V1) {
                        uint _a2 = c.A2;
                        c.A2 = c.A2 + unchecked((uint)(32));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(32)), c.A2, _a2);
                        uint _a1_3 = c.A1;
                        // The entry limit stored below is 128 only when the low byte of the first
                        // word is 112 and the signed word at header+4 is 5 or more. Every other
                        // combination stores 64.
                        c.V1 = c.A1 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, unchecked((ushort)(255)), c.V1, _a1_3);
                        c.V0 = 112u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = 64u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 64u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = (uint)@as.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                            uint _v0_22 = c.V0;
                            c.V0 = unchecked((uint)((((int)c.V0 < 5))? 1 : 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)5), c.V0, _v0_22);
                            if (c.V0 != 0) {
                                c.V0 = 64u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 64u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The limit goes into a shared halfword at the base minus 6046. It is then
                        // read back sign-extended and compared with the unsigned halfword count at
                        // header+18.
                        @as.WriteU16(c.At - 6046, unchecked((ushort)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6046, c.V0);
                        c.V0 = (uint)@as.ReadU16(c.A0 + 18u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 18u, c.V0);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = (uint)(short)@as.ReadU16(c.V1 - 6046);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 6046, c.V1);
                        uint _v1_6 = c.V1;
                        uint _v0_31 = c.V0;
                        c.V0 = unchecked((uint)((((int)_v1_6 < (int)_v0_31))? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _v1_6, _v0_31);
                        // A count above the limit fails and leaves bankLoaded false, which
                        // triggers the rollback. For example, a count of 70 against 64 fails,
                        // while a count equal to the limit passes.
                        if (c.V0 != 0) {
                            c.S2 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                        } else {
                            // From here S2 points at the entry array at header+32. Its address is
                            // kept per slot in the table at the base minus 6248, at offset slot*4.
                            c.S2 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                            uint _t2 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t2);
                            uint _v0_34 = c.V0;
                            c.V0 = unchecked((uint)(((int)c.V0 >> 14)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, _v0_34);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t3_2 = c.At;
                            uint _v0_38 = c.V0;
                            c.At = _t3_2 + _v0_38;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t3_2, _v0_38);
                            @as.WriteU32(c.At - 6248, c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 6248, c.A2);
                            uint _t3_3 = c.V1;
                            // A2 moves past the whole limit's worth of 16-byte entries. For
                            // example, 64 entries move it 1024 bytes past S2, and that end address
                            // is stored per slot further down.
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _t3_3);
                            uint _t2_5 = c.S2;
                            uint _v0_42 = c.V0;
                            c.A2 = _t2_5 + _v0_42;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 18, 2, c.A2, _t2_5, _v0_42);
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            // V1 is the limit just read back, which is 64 or 128 on the shown
                            // paths, so the numbering loop covers the full entry array.
                            if ((int)c.V1 <= 0) {
                                c.S0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            } else {
                                c.S0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                c.A3 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                                c.V1 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
                                // Entries whose first byte is nonzero get consecutive numbers in
                                // their word at +8. A zero entry gets the current number without
                                // advancing it; for example, first bytes 5,0,7 give +8 values
                                // 0,1,1.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = (uint)@as.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 == 0) {
                                        @as.WriteU32(c.V1 + 8u, c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + 8u, c.S0);
                                    } else {
                                        @as.WriteU32(c.V1 + 8u, c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + 8u, c.S0);
                                        uint _s0 = c.S0;
                                        c.S0 = c.S0 + unchecked((uint)(1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, _s0);
                                    }
                                    uint _a1_12 = c.A1;
                                    c.A1 = c.A1 + unchecked((uint)(1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, _a1_12);
                                    uint _a1_14 = c.A1;
                                    uint _a3_7 = c.A3;
                                    c.V0 = unchecked((uint)((((int)_a1_14 < (int)_a3_7))? 1 : 0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, _a1_14, _a3_7);
                                    if (c.V0 == 0) {
                                        break;
                                    }
                                    uint _v1_13 = c.V1;
                                    c.V1 = c.V1 + unchecked((uint)(16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(16)), c.V1, _v1_13);
                                }
                                {
                                    uint _v1_13 = c.V1;
                                    c.V1 = c.V1 + unchecked((uint)(16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(16)), c.V1, _v1_13);
                                }
                            }
                            // The sizes pass uses the stack array at SP+16 up to SP+1040 (T0),
                            // with S0 as a running total reset to 0.
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            uint _sp_4 = c.SP;
                            c.A1 = c.SP + unchecked((uint)(16));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, _sp_4);
                            uint _t4 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t4);
                            uint _v0_49 = c.V0;
                            c.V0 = unchecked((uint)(((int)c.V0 >> 14)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, _v0_49);
                            uint _sp_5 = c.SP;
                            // T0 marks the end of the 256-word stack array and bounds the sizes
                            // loop, so it never writes past SP+1040 into the saved registers.
                            c.T0 = c.SP + unchecked((uint)(1040));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, unchecked((short)(1040)), c.T0, _sp_5);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t5 = c.At;
                            uint _v0_54 = c.V0;
                            c.At = _t5 + _v0_54;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t5, _v0_54);
                            // The end of the entry array is stored per slot in the table at the
                            // base minus 6112 before A2 moves on.
                            @as.WriteU32(c.At - 6112, c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 6112, c.A2);
                            c.V0 = (uint)@as.ReadU16(c.A0 + 18u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 18u, c.V0);
                            // S3 is overwritten with a byte from header+22, the last index filled
                            // in the sizes and offsets passes. The header pointer stays in A0.
                            c.S3 = unchecked((uint)@as.ReadU8(c.A0 + 22u));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                            uint _v0_57 = c.V0;
                            // A2 skips count*512 bytes past the entry array to reach an array of
                            // 16-bit values. For example, a count of 2 moves it 1024 bytes.
                            c.V0 = c.V0 << 9;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, _v0_57);
                            uint _a2_7 = c.A2;
                            uint _v0_58 = c.V0;
                            c.A2 = _a2_7 + _v0_58;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _a2_7, _v0_58);
                            uint _s3 = c.S3;
                            // A3 is the stack address of index S3, so only indexes 0..S3 are
                            // written below. For example, S3 = 2 fills three words and leaves the
                            // other stack words as they were.
                            c.V0 = c.S3 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, _s3);
                            uint _v0_61 = c.V0;
                            uint _a1_21 = c.A1;
                            c.A3 = _v0_61 + _a1_21;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 5, c.A3, _v0_61, _a1_21);
                            // A2 advances by 2 on every iteration, written or not, so stack index
                            // i always pairs with the i-th halfword of the array.
                            while (true) {
                                Interrupts.Poll(c, m);
                                uint _a3_10 = c.A3;
                                uint _a1_23 = c.A1;
                                c.V0 = unchecked((uint)((((int)_a3_10 < (int)_a1_23))? 1 : 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, _a3_10, _a1_23);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)@as.ReadU32(c.A0 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                                    c.V1 = (uint)@as.ReadU16(c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
                                    uint _v0_66 = c.V0;
                                    // Each halfword is scaled by 4 when the word at header+4 is
                                    // below 5, and by 8 otherwise. For example, 100 becomes 400 or
                                    // 800.
                                    c.V0 = unchecked((uint)((((int)c.V0 < 5))? 1 : 0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)5), c.V0, _v0_66);
                                    if (c.V0 != 0) {
                                        uint _v1_16 = c.V1;
                                        c.V0 = c.V1 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _v1_16);
                                    } else {
                                        uint _v1_17 = c.V1;
                                        c.V0 = c.V1 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _v1_17);
                                        uint _v1_18 = c.V1;
                                        c.V0 = c.V1 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _v1_18);
                                    }
                                    @as.WriteU32(c.A1, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                                    // The scaled size is read back from the stack and added to S0,
                                    // so S0 sums exactly the words the offsets pass will read
                                    // later.
                                    c.V0 = (uint)@as.ReadU32(c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                                    uint _s0_7 = c.S0;
                                    uint _v0_71 = c.V0;
                                    c.S0 = _s0_7 + _v0_71;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _s0_7, _v0_71);
                                }
                                uint _a1_30 = c.A1;
                                c.A1 = c.A1 + unchecked((uint)(4));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4)), c.A1, _a1_30);
                                uint _a1_32 = c.A1;
                                uint _t4_35 = c.T0;
                                c.V0 = unchecked((uint)((((int)_a1_32 < (int)_t4_35))? 1 : 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 8, c.V0, _a1_32, _t4_35);
                                if (c.V0 == 0) {
                                    break;
                                }
                                uint _a2_12 = c.A2;
                                c.A2 = c.A2 + unchecked((uint)(2));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(2)), c.A2, _a2_12);
                            }
                            {
                                uint _a2_12 = c.A2;
                                c.A2 = c.A2 + unchecked((uint)(2));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(2)), c.A2, _a2_12);
                            }
                            // Only the low 16 bits of S4, the incoming A2, choose the target. A
                            // nonzero value uses the caller's A3 as given; zero asks SpuMalloc for
                            // S0 bytes.
                            uint _s4 = c.S4;
                            c.V0 = c.S4 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, _s4);
                            bool allocFailed = false;
                            if (c.V0 != 0) {
                                c.A3 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                                uint _a3_17 = c.A3;
                                uint _s0_14 = c.S0;
                                c.V1 = _a3_17 + _s0_14;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 16, c.V1, _a3_17, _s0_14);
                            } else {
                                c.A3 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 2147856892u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // SpuMalloc gets the total size in A0, and its V0 becomes the
                                // target address. A result of 0xFFFFFFFF marks the allocation as
                                // failed and sends control to the rollback.
                                SpuMalloc(c, m);
                                c.A3 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                                c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.A3 != c.V0) 
                                {
                                    uint _a3_13 = c.A3;
                                    uint _s0_10 = c.S0;
                                    c.V1 = _a3_13 + _s0_10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 16, c.V1, _a3_13, _s0_10);
                                } else 
                                {
                                    uint _a3_15 = c.A3;
                                    uint _s0_12 = c.S0;
                                    c.V1 = _a3_15 + _s0_12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 16, c.V1, _a3_15, _s0_12);
                                    allocFailed = true;
                                }
                            }
                            if (!allocFailed) {
                                // The target plus the total must not exceed 524288 as an unsigned
                                // value. For example, target 520000 with total 8000 ends at 528000
                                // and fails. A caller-supplied address goes through the same
                                // check.
                                c.V0 = 524288u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint _v0_86 = c.V0;
                                uint _v1_20 = c.V1;
                                c.V0 = unchecked((uint)(((_v0_86 < _v1_20))? 1 : 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _v0_86, _v1_20);
                                if (c.V0 == 0) {
                                    c.S0 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                    // S0 is reset so the offsets pass below can rebuild the
                                    // running total from the stack words.
                                    bankLoaded = true;
                                } else {
                                    c.S0 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                }
                            }
                        }
                        // This is the rollback for a header that matched the signature: the slot's
                        // state byte goes back to 0, and A0 is zeroed for the transfer call in the
                        // shared tail.
                        if (!bankLoaded) {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            uint _t6_8 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t6_8);
                            uint _v0_89 = c.V0;
                            c.V0 = unchecked((uint)(((int)c.V0 >> 16)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _v0_89);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            uint _t7_5 = c.At;
                            uint _v0_93 = c.V0;
                            c.At = _t7_5 + _v0_93;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t7_5, _v0_93);
                            // S1 is sign-extended again, so the byte cleared is the same slot's
                            // state byte that was set to 1 at claim time.
                            @as.WriteU8(c.At - 5992, unchecked((byte)(0u)));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, 0u);
                        }
                    } else {
                        // On a signature mismatch, the state byte of slot A3 is cleared and A0 is
                        // set to 0 for the shared failure tail below.
                        uint _a2_2 = c.A2;
                        c.A2 = c.A2 + unchecked((uint)(32));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(32)), c.A2, _a2_2);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint _t8 = c.At;
                        uint _a3_5 = c.A3;
                        c.At = _t8 + _a3_5;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 7, c.At, _t8, _a3_5);
                        @as.WriteU8(c.At - 5992, unchecked((byte)(0u)));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, 0u);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    // The shared failure tail after a claim calls _spu_setInTransfer with 0,
                    // undoes the counter increment made at claim time, and returns 0xFFFFFFFF.
                    if (!bankLoaded) {
                        c.RA = 2147856968u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _spu_setInTransfer(c, m);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = (uint)@as.ReadU16(c.V1 - 5904);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 5904, c.V1);
                        uint _v1_21 = c.V1;
                        c.V1 = c.V1 - unchecked((uint)(1));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, _v1_21);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        @as.WriteU16(c.At - 5904, unchecked((ushort)(c.V1)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 5904, c.V1);
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        // On success, the target address is stored per slot in the table at the
                        // base minus 5896.
                        uint _t9_2 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t9_2);
                        uint _v0_95 = c.V0;
                        c.V0 = unchecked((uint)(((int)c.V0 >> 14)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, _v0_95);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint _t0_9 = c.At;
                        uint _v0_96 = c.V0;
                        c.At = _t0_9 + _v0_96;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t0_9, _v0_96);
                        @as.WriteU32(c.At - 5896, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At - 5896, c.A3);
                        uint _s3_2 = c.S3;
                        // S3 holds a byte from header+22, so the masked value is 0..255 and never
                        // negative. The loop therefore runs S3 + 1 times, over stack indexes
                        // 0..S3.
                        c.V1 = c.S3 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, unchecked((ushort)(255)), c.V1, _s3_2);
                        uint _v1_23 = c.V1;
                        c.V0 = unchecked((uint)((((int)c.V1 < 0))? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0), c.V0, _v1_23);
                        if (c.V0 != 0) {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        } else {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                            uint _sp_6 = c.SP;
                            c.A0 = c.SP + unchecked((uint)(16));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _sp_6);
                            // Each iteration adds stack word i to S0, then writes (target + S0) >>
                            // 3, the end of piece i in 8-byte units, into entry i/2 of the array
                            // at S2. For example, target 4096 with sizes 16 and 32 writes 514 and
                            // then 518.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)@as.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                uint _s0_15 = c.S0;
                                uint _v0_97 = c.V0;
                                c.S0 = _s0_15 + _v0_97;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _s0_15, _v0_97);
                                uint _a1_34 = c.A1;
                                c.V0 = c.A1 & 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, unchecked((ushort)(1)), c.V0, _a1_34);
                                if (c.V0 != 0) {
                                    uint _a1_35 = c.A1;
                                    // The sign-bit add before the arithmetic shift rounds i/2
                                    // toward zero. Since i starts at 0 and only grows, this is
                                    // plain i/2, with two pieces per 16-byte entry.
                                    c.V1 = c.A1 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 31, c.V1, _a1_35);
                                    uint _a1_36 = c.A1;
                                    uint _v1_24 = c.V1;
                                    c.V1 = _a1_36 + _v1_24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, _a1_36, _v1_24);
                                    uint _v1_25 = c.V1;
                                    c.V1 = unchecked((uint)(((int)c.V1 >> 1)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _v1_25);
                                    uint _v1_26 = c.V1;
                                    c.V1 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _v1_26);
                                    uint _v1_27 = c.V1;
                                    uint _s2 = c.S2;
                                    c.V1 = _v1_27 + _s2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, _v1_27, _s2);
                                    uint _a3_18 = c.A3;
                                    uint _s0_16 = c.S0;
                                    c.V0 = _a3_18 + _s0_16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 16, c.V0, _a3_18, _s0_16);
                                    uint _v0_98 = c.V0;
                                    c.V0 = c.V0 >> 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v0_98);
                                    // Odd indexes store their end offset as a halfword at entry
                                    // offset +14.
                                    @as.WriteU16(c.V1 + 14u, unchecked((ushort)(c.V0)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 14u, c.V0);
                                } else {
                                    uint _a1_40 = c.A1;
                                    c.V1 = c.A1 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 31, c.V1, _a1_40);
                                    uint _a1_41 = c.A1;
                                    uint _v1_30 = c.V1;
                                    c.V1 = _a1_41 + _v1_30;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, _a1_41, _v1_30);
                                    uint _v1_31 = c.V1;
                                    c.V1 = unchecked((uint)(((int)c.V1 >> 1)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _v1_31);
                                    uint _v1_32 = c.V1;
                                    c.V1 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _v1_32);
                                    uint _v1_33 = c.V1;
                                    uint _s2_2 = c.S2;
                                    c.V1 = _v1_33 + _s2_2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, _v1_33, _s2_2);
                                    uint _a3_19 = c.A3;
                                    uint _s0_17 = c.S0;
                                    c.V0 = _a3_19 + _s0_17;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 16, c.V0, _a3_19, _s0_17);
                                    uint _v0_99 = c.V0;
                                    c.V0 = c.V0 >> 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v0_99);
                                    // Even indexes store their end offset as a halfword at entry
                                    // offset +12, so each entry receives the ends of two
                                    // consecutive pieces.
                                    @as.WriteU16(c.V1 + 12u, unchecked((ushort)(c.V0)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 12u, c.V0);
                                }
                                uint _a1_37 = c.A1;
                                c.A1 = c.A1 + unchecked((uint)(1));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, _a1_37);
                                uint _a2_14 = c.A2;
                                uint _a1_38 = c.A1;
                                c.V0 = unchecked((uint)((((int)_a2_14 < (int)_a1_38))? 1 : 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 5, c.V0, _a2_14, _a1_38);
                                if (c.V0 != 0) {
                                    break;
                                }
                                uint _a0 = c.A0;
                                c.A0 = c.A0 + unchecked((uint)(4));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(4)), c.A0, _a0);
                            }
                            {
                                uint _a0 = c.A0;
                                c.A0 = c.A0 + unchecked((uint)(4));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(4)), c.A0, _a0);
                            }
                        }
                        // After the loop S0 equals the total from the sizes pass. It is stored per
                        // slot in the table at the base minus 5968.
                        uint _t1_12 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _t1_12);
                        uint _v0_100 = c.V0;
                        c.V0 = unchecked((uint)(((int)c.V0 >> 16)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _v0_100);
                        uint _v0_101 = c.V0;
                        c.V1 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _v0_101);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint _t2_7 = c.At;
                        uint _v1_28 = c.V1;
                        c.At = _t2_7 + _v1_28;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, _t2_7, _v1_28);
                        @as.WriteU32(c.At - 5968, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 5968, c.S0);
                        // The state byte becomes 2, marking the slot as complete. V0 still holds
                        // the sign-extended slot number, which is the return value.
                        c.V1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint _t3_5 = c.At;
                        uint _v0_102 = c.V0;
                        c.At = _t3_5 + _v0_102;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t3_5, _v0_102);
                        @as.WriteU8(c.At - 5992, unchecked((byte)(c.V1)));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, c.V1);
                    }
                }
            } else 
                {
                // This is the early reject: V0 = 0xFFFFFFFF, and no table or counter has changed.
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The epilogue is shared by every path. It restores the saved registers and releases
            // the 1080-byte frame, and V0 carries the slot number or 0xFFFFFFFF.
            c.RA = (uint)@as.ReadU32(c.SP + 1072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 1072u, c.RA);
            c.S5 = (uint)@as.ReadU32(c.SP + 1068u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 1068u, c.S5);
            c.S4 = (uint)@as.ReadU32(c.SP + 1064u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 1064u, c.S4);
            c.S3 = (uint)@as.ReadU32(c.SP + 1060u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 1060u, c.S3);
            c.S2 = (uint)@as.ReadU32(c.SP + 1056u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 1056u, c.S2);
            c.S1 = (uint)@as.ReadU32(c.SP + 1052u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 1052u, c.S1);
            c.S0 = (uint)@as.ReadU32(c.SP + 1048u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 1048u, c.S0);
            uint _sp_8 = c.SP;
            c.SP = c.SP + unchecked((uint)(1080));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(1080)), c.SP, _sp_8);
        }
    }
}
