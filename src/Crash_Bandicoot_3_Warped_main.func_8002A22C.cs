/*
 * Works on the object passed in A0 and the three coordinate words at the address in A1. When bit
 * 26 of the object's word at +172 is set (and, under bit 2 of the A2 flags, the same bit in the
 * object linked at A0+68), it copies the coordinate into a stack buffer, adds 25000 to its second
 * word and searches for a match, returning it in V0, or 0 when inactive or nothing matches. A
 * first phase scans entries under a fixed global pointer, testing them with func_800142B4 and
 * func_80031868 and passing a hit to func_8003C990. A second phase walks a fixed table of bounds
 * records, either moving one buffer word onto a record's lower bound or keeping the record with
 * the largest upper bound at or below the point. A value derived from the winner then goes to
 * func_80029BBC for A0 and, under flag bit 2, for the linked object, with S5, S6, S7 and FP
 * carrying the buffer pointer, result and running best between phases.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002A22C(CpuContext c, IMemory m)
        {
            // The concrete PSMemory type supplies the ReadU32/WriteU32 calls used below; an
            // IMemory of another type makes this cast throw InvalidCastException before any
            // register is changed.
            PSMemory mem = (PSMemory)m;
            {
                // Opens a 120-byte frame: SP+16..36 carry six outgoing stack words for
                // func_8003C990, SP+40..48 a snapshot of the adjusted coordinate, SP+56..64 the
                // working coordinate buffer, SP+72 a table-result flag and SP+80..116 the saved
                // registers, while SP+120, +128 and +132 lie in the caller's frame and receive A0,
                // A2 and A3.
                uint oldSP = c.SP;
                c.SP = c.SP - 120u;
                // The guarded PgxpCpu calls report the operation just performed to precision
                // tracking when Pgxp.CpuTracking is on; their leading integer arguments are MIPS
                // register numbers (0 zero, 2 V0, 4..7 A0..A3, 16..23 S0..S7, 29 SP, 30 FP, 31
                // RA), so they have to stay in step with the register the C# line touches.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-120)), c.SP, oldSP);
            }
            // S0..S7, FP and RA are written to the frame before use and read back at the end so
            // the caller sees them unchanged; S7 is stored first because the next lines overwrite
            // it.
            mem.WriteU32(c.SP + 108u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 108u, c.S7);
            // S7 starts from this fixed constant, built by the Lui/Ori pair, and serves as the
            // running best upper bound in the table scan; it is replaced only at the candidate
            // update, by a bound that compares greater under the signed tests.
            c.S7 = 3294953472u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            {
                uint oldValue = c.S7;
                c.S7 |= 13825u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, 13825, c.S7, oldValue); }
            }
            mem.WriteU32(c.SP + 104u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104u, c.S6);
            // S6 holds the result; it stays 0 unless the first phase's func_8003C990 call or the
            // table scan picks something, and 0 is what V0 receives when neither does.
            c.S6 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            mem.WriteU32(c.SP + 112u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 112u, c.FP);
            mem.WriteU32(c.SP + 116u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116u, c.RA);
            mem.WriteU32(c.SP + 100u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
            mem.WriteU32(c.SP + 96u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
            mem.WriteU32(c.SP + 92u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
            mem.WriteU32(c.SP + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
            mem.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            mem.WriteU32(c.SP + 80u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            // The incoming A0, A2 and A3 are parked in the caller's area because the calls below
            // can change the argument registers: SP+120 is reread for the self check and the final
            // calls, SP+128 for every flag test after the first, and SP+132 as the A2 given to
            // func_80029BBC. A1 is not stored, since its three words are copied into the frame
            // before any call.
            mem.WriteU32(c.SP + 120u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 120u, c.A0);
            mem.WriteU32(c.SP + 128u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 128u, c.A2);
            mem.WriteU32(c.SP + 132u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 132u, c.A3);
            // SP+72 records that the table scan, not the first phase, chose S6; it is set to 1 on
            // a range hit or a candidate replacement and later decides whether S6 is decoded from
            // its own bits or read as an object's word at +312.
            mem.WriteU32(c.SP + 72u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 72u, 0u);
            // Activity test: 67108864 isolates bit 26 of the object's word at +172; with that bit
            // clear the search is skipped and V0 becomes 0. V1 keeps the mask for the
            // linked-object test below.
            c.V0 = mem.ReadU32(c.A0 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 172u, c.V0);
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            }
            // active combines the checks. FP, which later remembers the best candidate's object,
            // is cleared from S6 (0) on both branches, so a nonzero FP after the table scan means
            // a candidate was recorded.
            bool active;
            if (c.V0 == 0u)
            {
                c.FP = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 22, c.FP);
                active = false;
            }
            else
            {
                c.FP = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 22, c.FP);
                {
                    uint oldValue = c.A2;
                    // Flag bit 2 (value 4) adds a second condition: the object whose pointer is at
                    // A0+68 must also have bit 26 set at its +172; with bit 2 clear the first
                    // object's bit alone makes the call active.
                    c.V0 = c.A2 & 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, unchecked((ushort)(4)), c.V0, oldValue);
                }
                if (c.V0 == 0u)
                {
                    {
                        uint oldValue = c.SP;
                        // S5 is the address of the working buffer at SP+56; the buffer is later
                        // reached through S5 for the +25000 adjustment, the range tests and the
                        // final writes, and S5 is passed as A1 to func_80031868 and func_8003C990.
                        c.S5 = c.SP + 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, unchecked((short)(56)), c.S5, oldValue);
                    }
                    active = true;
                }
                else
                {
                    {
                        uint oldValue = c.SP;
                        c.S5 = c.SP + 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, unchecked((short)(56)), c.S5, oldValue);
                    }
                    // Loads the linked object pointer from A0+68 and tests the same bit 26 with
                    // the mask still in V1 from the first test; a zero result leaves active false.
                    c.V0 = mem.ReadU32(c.A0 + 68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 68u, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 172u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 172u, c.V0);
                    {
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    }
                    active = c.V0 != 0u;
                }
            }
            if (!active)
            {
                // Inactive path: returns 0 without filling the buffer or calling anything, while
                // the epilogue still restores the saved registers.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // Copies the three words at A1 into the buffer through T4..T6, so this method's
                // later writes go to the frame copy rather than to the words at A1.
                c.T4 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1, c.T4);
                c.T5 = mem.ReadU32(c.A1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 4u, c.T5);
                c.T6 = mem.ReadU32(c.A1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 8u, c.T6);
                mem.WriteU32(c.SP + 56u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 56u, c.T4);
                mem.WriteU32(c.SP + 60u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 60u, c.T5);
                mem.WriteU32(c.SP + 64u, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 64u, c.T6);
                // Raises the second buffer word by 25000 with uint arithmetic; for example 1000
                // becomes 26000. The snapshot below is taken after this step, so the table scan's
                // second snapshot word also carries the raised value.
                c.V0 = mem.ReadU32(c.S5 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4u, c.V0);
                {
                    uint oldValue = c.V0;
                    c.V0 = c.V0 + 25000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(25000)), c.V0, oldValue);
                }
                mem.WriteU32(c.S5 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 4u, c.V0);
                // Reads a pointer from a fixed global word, then the pointer at its +16; S3 is
                // that header, with a count at +400, entry slots from +404 and flag words from
                // +468, indexed in steps of 4.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 23900u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23900u, c.V0);
                c.S3 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 + 16u, c.S3);
                // Snapshots the buffer into SP+40..48; the table scan loads its three test values
                // (A3, T0, T1) from this copy, while the values compared for a range hit are read
                // from the live buffer through S5, which the first-phase calls also receive.
                c.T4 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 56u, c.T4);
                c.T5 = mem.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 60u, c.T5);
                c.T6 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 64u, c.T6);
                mem.WriteU32(c.SP + 40u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 40u, c.T4);
                mem.WriteU32(c.SP + 44u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 44u, c.T5);
                mem.WriteU32(c.SP + 48u, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 48u, c.T6);
                // First phase: repeats the scan while a hit's func_8003C990 call returns 0,
                // restarting from index 0 on each pass; it ends with S6 nonzero or, when a pass
                // finds no hit, with S6 set to 0.
                do
                {
                    Interrupts.Poll(c, m);
                    // The count at S3+400 is compared as a signed int; a count of 0 or less skips
                    // the inner scan, and a count of 0 then ends the loop through the S4 == count
                    // test.
                    c.V0 = mem.ReadU32(c.S3 + 400u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 400u, c.V0);
                    bool hit = false;
                    if ((int)c.V0 <= 0)
                    {
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    }
                    else
                    {
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                        // S2 is the byte offset of the current entry slot (404, 408, ...), S1
                        // walks S3 in steps of 4 so that S1+468 reaches the matching flag word,
                        // and S4 is the index; the three advance in step.
                        c.S2 = 404u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        c.S1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, c.S1);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Only entries whose flag word has bit 2 (value 4) are tested; others
                            // just advance the index.
                            c.V0 = mem.ReadU32(c.S1 + 468u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 468u, c.V0);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 & 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(4)), c.V0, oldValue);
                            }
                            if (c.V0 == 0u)
                            {
                                {
                                    uint lhs = c.S3;
                                    uint rhs = c.S2;
                                    c.A0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
                                }
                            }
                            else
                            {
                                {
                                    uint lhs = c.S3;
                                    uint rhs = c.S2;
                                    c.A0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
                                }
                                // Passes the address of entry slot S3+S2 with A1 = 1 and A2 = 0 to
                                // func_800142B4; its V0 result is kept in S0, both as the first
                                // argument to func_80031868 and, after a hit, as the base for the
                                // pointer at S0+20.
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                // RA receives the call's return address, following the MIPS call
                                // convention the callees use.
                                c.RA = 2147656512u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800142B4(c, m);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                c.RA = 2147656528u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_80031868 gets the func_800142B4 result and the buffer
                                // address; a nonzero V0 counts as a hit and leaves the loop with
                                // S4 still at the hit's index, so S4 stays below the count.
                                func_80031868(c, m);
                                if (c.V0 != 0u)
                                {
                                    hit = true;
                                    break;
                                }
                            }
                            {
                                uint oldValue = c.S2;
                                c.S2 = c.S2 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(4)), c.S2, oldValue);
                            }
                            c.V0 = mem.ReadU32(c.S3 + 400u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 400u, c.V0);
                            {
                                uint oldValue = c.S4;
                                c.S4 = c.S4 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(1)), c.S4, oldValue);
                            }
                            {
                                uint lhs = c.S4;
                                uint rhs = c.V0;
                                // Signed index test against the count reread from S3+400 after the
                                // calls; with a count of 3, S4 takes 0, 1 and 2 and the loop exits
                                // when it reaches 3.
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0u) break;
                            {
                                uint oldValue = c.S1;
                                c.S1 = c.S1 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, oldValue);
                            }
                        }
                        if (hit)
                        {
                            // On a hit, A0 becomes the pointer at S0+20, which func_8003C990 also
                            // receives as A0, and its six words are each shifted left by 8 into
                            // the outgoing stack slots SP+16..36; for example a word of 5 becomes
                            // 1280, and the top 8 bits of each word are lost.
                            c.A0 = mem.ReadU32(c.S0 + 20u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
                            c.V0 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
                            // A1 = S5 gives func_8003C990 the working buffer.
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 28u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
                            c.T4 = mem.ReadU32(c.SP + 128u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 128u, c.T4);
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 32u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 20u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
                            {
                                uint oldValue = c.T4;
                                // A2 for func_8003C990 is the low two bits of the saved flag word,
                                // so flag values 1, 2 and 3 pass through while bit 2 is stripped.
                                c.A2 = c.T4 & 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 12, unchecked((ushort)(3)), c.A2, oldValue);
                            }
                            {
                                uint oldValue = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldValue);
                            }
                            mem.WriteU32(c.SP + 36u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                            c.RA = 2147656692u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003C990(c, m);
                            // func_8003C990's V0 becomes the first-phase result in S6; zero sends
                            // the outer loop back to scan again, nonzero ends it.
                            c.S6 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
                        }
                        else
                        {
                            {
                                uint oldValue = c.S1;
                                c.S1 = c.S1 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, oldValue);
                            }
                        }
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S3 + 400u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 400u, c.V0);
                    }
                    // S4 equals the reread count when the scan ran to the end without a hit, or
                    // when the count is 0; the first phase then gives no result and S6 is cleared
                    // before leaving the loop.
                    if (c.S4 == c.V0)
                    {
                        c.S6 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                        break;
                    }
                } while (c.S6 == 0u);
                // The second phase uses another fixed base address: the table count is at base+92
                // and the entry pointers at base+912, base+916 and onward, walked by T2.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint oldValue = c.V0;
                    c.V0 = c.V0 - 29032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-29032)), c.V0, oldValue);
                }
                c.V1 = mem.ReadU32(c.V0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 92u, c.V1);
                // exitAxis stays 0 while scanning, becomes 1 when the live second buffer word
                // falls inside a record's second range (flag bit 0 path) and 2 when the third word
                // falls inside its third range (flag bit 1 path); either nonzero value stops the
                // scan at once.
                int exitAxis = 0;
                if ((int)c.V1 > 0)
                {
                    if ((int)c.V1 <= 0)
                    {
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    }
                    else
                    {
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                        // T3 holds the count and T2 the slot pointer, while A3, T0 and T1 receive
                        // snapshot words 0, 2 and 1 from SP+40, SP+48 and SP+44 and are not
                        // changed inside the loop.
                        c.T3 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 3, c.T3);
                        c.T2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
                        c.A3 = mem.ReadU32(c.SP + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40u, c.A3);
                        c.T1 = mem.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 48u, c.T1);
                        c.T0 = mem.ReadU32(c.SP + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 44u, c.T0);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Each slot points to an entry whose word at +4 is an object pointer
                            // (A2) and whose word at +0 carries a type in its low three bits.
                            c.A0 = mem.ReadU32(c.T2 + 912u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 912u, c.A0);
                            c.T5 = mem.ReadU32(c.SP + 120u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 120u, c.T5);
                            c.A2 = mem.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 4u, c.A2);
                            bool candidate = false;
                            // An entry whose object is the caller's own A0, reread from SP+120, is
                            // skipped.
                            if (c.A2 == c.T5)
                            {
                                {
                                    uint oldValue = 0u;
                                    c.V0 = oldValue | 65535u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, oldValue); }
                                }
                            }
                            else
                            {
                                {
                                    uint oldValue = 0u;
                                    c.V0 = oldValue | 65535u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, oldValue); }
                                }
                                // Objects whose word at +312 equals 65535 are skipped too; V0 is
                                // loaded with 65535 on both branches for this comparison.
                                c.V1 = mem.ReadU32(c.A2 + 312u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 312u, c.V1);
                                if (c.V1 != c.V0)
                                {
                                    // The bounds record starts at entry+44 when the entry's type
                                    // is 1 and at entry+8 otherwise; a record holds lower bounds
                                    // at +0, +4, +8 and upper bounds at +12, +16, +20, one pair
                                    // per coordinate word.
                                    c.V0 = mem.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                    c.V1 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    {
                                        uint oldValue = c.V0;
                                        c.V0 = c.V0 & 7u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, oldValue);
                                    }
                                    if (c.V0 != c.V1)
                                    {
                                        {
                                            uint oldValue = c.A0;
                                            c.V1 = c.A0 + 8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(8)), c.V1, oldValue);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint oldValue = c.A0;
                                            c.V1 = c.A0 + 8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(8)), c.V1, oldValue);
                                        }
                                        {
                                            uint oldValue = c.A0;
                                            c.V1 = c.A0 + 44u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(44)), c.V1, oldValue);
                                        }
                                    }
                                    // Flag bit 0 selects the second-word path: snapshot word 0
                                    // must lie in [+0, +12] and word 2 in [+8, +20], all signed
                                    // and inclusive, before the second range is examined.
                                    c.T6 = mem.ReadU32(c.SP + 128u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 128u, c.T6);
                                    {
                                        uint oldValue = c.T6;
                                        c.V0 = c.T6 & 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 14, unchecked((ushort)(1)), c.V0, oldValue);
                                    }
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = mem.ReadU32(c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                        c.A1 = mem.ReadU32(c.V1 + 16u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 16u, c.A1);
                                        {
                                            uint lhs = c.A3;
                                            uint rhs = c.V0;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, lhs, rhs);
                                        }
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = mem.ReadU32(c.V1 + 12u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.A3;
                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, lhs, rhs);
                                            }
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = mem.ReadU32(c.V1 + 8u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
                                                {
                                                    uint lhs = c.T1;
                                                    uint rhs = c.V0;
                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                                                }
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = mem.ReadU32(c.V1 + 20u);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
                                                    {
                                                        uint lhs = c.V0;
                                                        uint rhs = c.T1;
                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 9, c.V0, lhs, rhs);
                                                    }
                                                    if (c.V0 == 0u)
                                                    {
                                                        // Compares the live second buffer word with [+4,
                                                        // +16]; inside it, the scan stops with exitAxis 1
                                                        // and V1 holding the lower bound +4, which is later
                                                        // written into the buffer.
                                                        c.A0 = mem.ReadU32(c.S5 + 4u);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 4u, c.A0);
                                                        {
                                                            uint lhs = c.A1;
                                                            uint rhs = c.A0;
                                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
                                                        }
                                                        if (c.V0 != 0u)
                                                        {
                                                            {
                                                                uint lhs = c.S7;
                                                                uint rhs = c.A1;
                                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            {
                                                                uint lhs = c.S7;
                                                                uint rhs = c.A1;
                                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                            }
                                                            c.V1 = mem.ReadU32(c.V1 + 4u);
                                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4u, c.V1);
                                                            {
                                                                uint lhs = c.A0;
                                                                uint rhs = c.V1;
                                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                                            }
                                                            if (c.V0 == 0u)
                                                            {
                                                                {
                                                                    uint lhs = c.S7;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                }
                                                                exitAxis = 1;
                                                            }
                                                            else
                                                            {
                                                                {
                                                                    uint lhs = c.S7;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                }
                                                            }
                                                        }
                                                        // Otherwise the record is a candidate when its upper
                                                        // bound +16 (A1) is greater than the best so far in
                                                        // S7; V0 is then recomputed as snapshot word 1 <
                                                        // upper bound, so the update below happens only for
                                                        // an upper bound at or below that word.
                                                        if (exitAxis == 0)
                                                        {
                                                            if (c.V0 == 0u)
                                                            {
                                                                {
                                                                    uint lhs = c.T0;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, lhs, rhs);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                {
                                                                    uint lhs = c.T0;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, lhs, rhs);
                                                                }
                                                                candidate = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Flag bit 1, reached when bit 0 is clear, mirrors the
                                        // second-word path on the third word: snapshot word 0 must
                                        // be in [+0, +12] and word 1 in [+4, +16], with the upper
                                        // bound +20 kept in A1.
                                        c.T7 = mem.ReadU32(c.SP + 128u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 128u, c.T7);
                                        {
                                            uint oldValue = c.T7;
                                            c.V0 = c.T7 & 2u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 15, unchecked((ushort)(2)), c.V0, oldValue);
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = mem.ReadU32(c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                            c.A1 = mem.ReadU32(c.V1 + 20u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 20u, c.A1);
                                            {
                                                uint lhs = c.A3;
                                                uint rhs = c.V0;
                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, lhs, rhs);
                                            }
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = mem.ReadU32(c.V1 + 12u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
                                                {
                                                    uint lhs = c.V0;
                                                    uint rhs = c.A3;
                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, lhs, rhs);
                                                }
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = mem.ReadU32(c.V1 + 4u);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                                                    {
                                                        uint lhs = c.T0;
                                                        uint rhs = c.V0;
                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, lhs, rhs);
                                                    }
                                                    if (c.V0 == 0u)
                                                    {
                                                        c.V0 = mem.ReadU32(c.V1 + 16u);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
                                                        {
                                                            uint lhs = c.V0;
                                                            uint rhs = c.T0;
                                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, lhs, rhs);
                                                        }
                                                        if (c.V0 == 0u)
                                                        {
                                                            // Compares the live third buffer word with [+8,
                                                            // +20]; inside it, the scan stops with exitAxis 2
                                                            // and V1 holding the lower bound +8.
                                                            c.A0 = mem.ReadU32(c.S5 + 8u);
                                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 8u, c.A0);
                                                            {
                                                                uint lhs = c.A1;
                                                                uint rhs = c.A0;
                                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
                                                            }
                                                            if (c.V0 != 0u)
                                                            {
                                                                {
                                                                    uint lhs = c.S7;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                {
                                                                    uint lhs = c.S7;
                                                                    uint rhs = c.A1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                }
                                                                c.V1 = mem.ReadU32(c.V1 + 8u);
                                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8u, c.V1);
                                                                {
                                                                    uint lhs = c.A0;
                                                                    uint rhs = c.V1;
                                                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                                                }
                                                                if (c.V0 == 0u)
                                                                {
                                                                    {
                                                                        uint lhs = c.S7;
                                                                        uint rhs = c.A1;
                                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                    }
                                                                    exitAxis = 2;
                                                                }
                                                                else
                                                                {
                                                                    {
                                                                        uint lhs = c.S7;
                                                                        uint rhs = c.A1;
                                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 5, c.V0, lhs, rhs);
                                                                    }
                                                                }
                                                            }
                                                            // Same candidate rule as the second-word path, with
                                                            // snapshot word 2 in T1 in place of T0.
                                                            if (exitAxis == 0)
                                                            {
                                                                if (c.V0 == 0u)
                                                                {
                                                                    {
                                                                        uint lhs = c.T1;
                                                                        uint rhs = c.A1;
                                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 5, c.V0, lhs, rhs);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    {
                                                                        uint lhs = c.T1;
                                                                        uint rhs = c.A1;
                                                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 5, c.V0, lhs, rhs);
                                                                    }
                                                                    candidate = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Records the candidate: FP takes the entry's object and S7
                                    // its upper bound. For example, with S7 at 1000 and the
                                    // snapshot word at 5000, a bound of 3000 replaces S7 (1000 <
                                    // 3000 and 3000 <= 5000), while a bound of 6000 is passed over
                                    // because it lies above the word.
                                    if (candidate && c.V0 == 0u)
                                    {
                                        c.FP = c.A2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
                                        c.S7 = c.A1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
                                    }
                                }
                            }
                            // A range hit ends the scan before the index moves, so A2 and V1 still
                            // belong to that record.
                            if (exitAxis != 0) break;
                            {
                                uint oldValue = c.S4;
                                c.S4 = c.S4 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(1)), c.S4, oldValue);
                            }
                            {
                                // Signed index test against T3, the count read once before the
                                // loop, unlike the first phase's reread count.
                                uint lhs = c.S4;
                                uint rhs = c.T3;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 11, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0u) break;
                            {
                                uint oldValue = c.T2;
                                c.T2 = c.T2 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)(4)), c.T2, oldValue);
                            }
                        }
                        if (exitAxis == 0)
                        {
                            {
                                uint oldValue = c.T2;
                                c.T2 = c.T2 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)(4)), c.T2, oldValue);
                            }
                        }
                    }
                    // Range hit on the second word: the record's object becomes the result, the
                    // buffer's second word is set to the record's lower bound, and SP+72 marks the
                    // result as coming from the table, overriding any first-phase S6.
                    if (exitAxis == 1)
                    {
                        c.S6 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
                        c.T6 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
                        mem.WriteU32(c.S5 + 4u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 4u, c.V1);
                        mem.WriteU32(c.SP + 72u, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 72u, c.T6);
                    }
                    else if (exitAxis == 2)
                    {
                        // Range hit on the third word: same as above, writing the lower bound +8
                        // into the buffer's third word.
                        c.S6 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
                        c.T7 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(15, c.T7);
                        mem.WriteU32(c.S5 + 8u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 8u, c.V1);
                        mem.WriteU32(c.SP + 72u, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.SP + 72u, c.T7);
                    }
                    else if (c.FP != 0u)
                    {
                        // Without a range hit, a candidate in FP may be used; the flag word is
                        // reread to choose the buffer word its bound goes to: bit 0 the second
                        // word, otherwise bit 1 the third, and with neither bit the candidate is
                        // not used.
                        c.T4 = mem.ReadU32(c.SP + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 128u, c.T4);
                        {
                            uint oldValue = c.T4;
                            c.V0 = c.T4 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 12, unchecked((ushort)(1)), c.V0, oldValue);
                        }
                        if (c.V0 == 0u)
                        {
                            {
                                uint oldValue = c.T4;
                                c.V0 = c.T4 & 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 12, unchecked((ushort)(2)), c.V0, oldValue);
                            }
                            if (c.V0 != 0u)
                            {
                                bool replace = true;
                                // When the first phase already produced S6, the candidate replaces
                                // it only if its bound S7 is not below the buffer's third word
                                // under signed comparison; for example S7 = 400 against a word of
                                // 500 keeps the first-phase result.
                                if (c.S6 != 0u)
                                {
                                    c.V0 = mem.ReadU32(c.S5 + 8u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8u, c.V0);
                                    {
                                        uint lhs = c.S7;
                                        uint rhs = c.V0;
                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 2, c.V0, lhs, rhs);
                                    }
                                    replace = c.V0 == 0u;
                                }
                                if (replace)
                                {
                                    // Writes the candidate's upper bound into the buffer's third
                                    // word and makes its object the result.
                                    mem.WriteU32(c.S5 + 8u, c.S7);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S5 + 8u, c.S7);
                                    c.S6 = c.FP;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 30, c.S6);
                                    c.T5 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
                                    mem.WriteU32(c.SP + 72u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 72u, c.T5);
                                }
                            }
                        }
                        else
                        {
                            {
                                uint oldValue = c.T4;
                                c.V0 = c.T4 & 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 12, unchecked((ushort)(2)), c.V0, oldValue);
                            }
                            // Flag bit 0 path: the same replacement rule, comparing S7 with the
                            // buffer's second word and writing it there.
                            bool replace = true;
                            if (c.S6 != 0u)
                            {
                                c.V0 = mem.ReadU32(c.S5 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4u, c.V0);
                                {
                                    uint lhs = c.S7;
                                    uint rhs = c.V0;
                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 2, c.V0, lhs, rhs);
                                }
                                replace = c.V0 == 0u;
                            }
                            if (replace)
                            {
                                c.S6 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 30, c.S6);
                                c.T5 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
                                mem.WriteU32(c.S5 + 4u, c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S5 + 4u, c.S7);
                                mem.WriteU32(c.SP + 72u, c.T5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 72u, c.T5);
                            }
                        }
                    }
                }
                // S0 is the value handed to func_80029BBC: uint.MaxValue, which is -1 as int, when
                // there is no result.
                if (c.S6 == 0u)
                {
                    c.S0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                else
                {
                    c.S0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.T6 = mem.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 72u, c.T6);
                    // With SP+72 clear, S6 came from func_8003C990: bits 4..9 (mask 1008) are
                    // extracted and kept only when they lie in 48..63, else S0 stays
                    // uint.MaxValue. For example S6 = 850 gives 848 >> 4 = 53, and 53 - 48 = 5 <
                    // 16 keeps 53; S6 = 200 gives 12, and 12 - 48 wraps to a large unsigned value,
                    // so S0 becomes uint.MaxValue.
                    if (c.T6 == 0u)
                    {
                        {
                            uint oldValue = c.S6;
                            c.V0 = c.S6 & 1008u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 22, unchecked((ushort)(1008)), c.V0, oldValue);
                        }
                        {
                            uint oldValue = c.V0;
                            c.S0 = c.V0 >> 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 4, c.S0, oldValue);
                        }
                        {
                            uint oldValue = c.S0;
                            c.V0 = c.S0 - 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-48)), c.V0, oldValue);
                        }
                        {
                            uint oldValue = c.V0;
                            c.V0 = (c.V0 < 16u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(16)), c.V0, oldValue);
                        }
                        if (c.V0 == 0u)
                        {
                            c.S0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                    }
                    else
                    {
                        {
                            uint oldValue = c.S6;
                            c.V0 = c.S6 & 1008u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 22, unchecked((ushort)(1008)), c.V0, oldValue);
                        }
                        // With SP+72 set, S6 is a table object and S0 is its word at +312; a
                        // negative value is negated and the saved A3 slot is cleared, so
                        // func_80029BBC then receives 0 in A2. For example -7 becomes 7 with A2 =
                        // 0.
                        c.S0 = mem.ReadU32(c.S6 + 312u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S6 + 312u, c.S0);
                        if ((int)c.S0 < 0)
                        {
                            {
                                uint oldValue = c.S0;
                                c.S0 = 0u - c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0u, oldValue);
                            }
                            mem.WriteU32(c.SP + 132u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 132u, 0u);
                        }
                    }
                }
                // Calls func_80029BBC with the caller's A0, the value in S0 and the possibly
                // cleared A3 from SP+132.
                c.A0 = mem.ReadU32(c.SP + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                c.A2 = mem.ReadU32(c.SP + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 132u, c.A2);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147657416u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80029BBC(c, m);
                // Flag bit 2 repeats the call for the linked object at A0+68, the one whose bit 26
                // was checked at entry, with the same S0 and A2 values.
                c.T7 = mem.ReadU32(c.SP + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 128u, c.T7);
                {
                    uint oldValue = c.T7;
                    c.V0 = c.T7 & 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 15, unchecked((ushort)(4)), c.V0, oldValue);
                }
                if (c.V0 == 0u)
                {
                    // Both branches return S6 in V0, replacing whatever func_80029BBC left there.
                    c.V0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                }
                else
                {
                    c.V0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                    c.T4 = mem.ReadU32(c.SP + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 120u, c.T4);
                    c.A0 = mem.ReadU32(c.T4 + 68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T4 + 68u, c.A0);
                    c.A2 = mem.ReadU32(c.SP + 132u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 132u, c.A2);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147657460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80029BBC(c, m);
                    c.V0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                }
            }
            // Restores RA, FP and S0..S7 from the frame, then releases the 120 bytes; these
            // offsets have to match the prologue's stores.
            c.RA = mem.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116u, c.RA);
            c.FP = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 112u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            {
                uint oldSP = c.SP;
                c.SP = c.SP + 120u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(120)), c.SP, oldSP);
            }
        }
    }
}
