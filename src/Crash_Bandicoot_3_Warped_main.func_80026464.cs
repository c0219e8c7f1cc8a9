/*
 * Searches a table of 16-byte entries for a best-scoring match and copies the winner into a second
 * record, working on an emulated MIPS register file (CpuContext) and memory (PSMemory) under the
 * MIPS calling convention: arguments arrive in A0–A3 and on the caller's stack, results return in
 * V0, and S0–S7, FP and RA are saved and restored. The method derives a key from one entry through
 * func_80032DF8 and func_80026140, scores it with one of four functions chosen by the entry count
 * and the A3 flag, and writes the outcome into the record at the A0 pointer. When the count is 1
 * and that first score is nonzero, func_800284E8 fills a stack buffer with more entries, and a
 * loop rescores each one and keeps the best. While Pgxp.CpuTracking is set, every register or
 * memory step is also reported to PgxpCpu, using MIPS register numbers (29 is SP, 31 is RA, 30 is
 * FP).
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments: A0 points to a record holding an entry array, A1 and A2 are passed through to
    /// every scoring call, A3 is a flag, the fifth stack argument is a handle, and the sixth is an
    /// entry count. V0 returns that count, or 2 when the count was 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026464(CpuContext c, IMemory m)
    {
        // The concrete PSMemory type supplies the ReadU32/WriteU32 word accessors used on every
        // stack and data access below.
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Opens a 208-byte frame. SP+16..24 hold outgoing stack arguments, SP+32..143 hold the
        // buffer filled by func_800284E8, SP+144..159 are output slots for callees, SP+160/164
        // hold locals, and SP+168..207 hold the saved registers.
        c.SP = c.SP - 208;
        // Each PgxpCpu call only mirrors the step above it for tracking and has no effect on the
        // emulated result, so it must stay paired with its step.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-208)), c.SP, sp);
        // With a 208-byte frame, the caller's SP+20 (the sixth argument) sits at SP+228. This
        // count selects the entry and the scoring function.
        c.T0 = mem.ReadU32((c.SP + 228u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.SP + 228u), c.T0);
        // Saving FP here lets FP carry the A3 flag for the rest of the call. It is restored at the
        // end.
        mem.WriteU32((c.SP + 200u), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (c.SP + 200u), c.FP);
        c.FP = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 7, c.FP);
        // A1 and A2 are spilled to the caller's argument area because both registers are reused as
        // call arguments. They are reloaded before each scoring call.
        mem.WriteU32((c.SP + 212u), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (c.SP + 212u), c.A1);
        // A1=41 and A2=A3=0, plus the three stack words written below, form the fixed argument set
        // for func_80032DF8. The loop repeats exactly this set.
        c.A1 = 41;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32((c.SP + 216u), c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.SP + 216u), c.A2);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        mem.WriteU32((c.SP + 168u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 168u), c.S0);
        // S0=2 is the value compared against func_80026140's result at 91.
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        mem.WriteU32((c.SP + 176u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 176u), c.S2);
        // The fifth argument (the caller's SP+16) is the handle from which func_8003C364 and
        // func_8003C2F0 derive S7 and S6.
        c.S2 = mem.ReadU32((c.SP + 224u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 224u), c.S2);
        c.T1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
        mem.WriteU32((c.SP + 204u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 204u), c.RA);
        mem.WriteU32((c.SP + 196u), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (c.SP + 196u), c.S7);
        mem.WriteU32((c.SP + 192u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 192u), c.S6);
        mem.WriteU32((c.SP + 188u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 188u), c.S5);
        mem.WriteU32((c.SP + 184u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 184u), c.S4);
        mem.WriteU32((c.SP + 180u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 180u), c.S3);
        mem.WriteU32((c.SP + 172u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 172u), c.S1);
        // The A0 record pointer is parked at SP+208 and reloaded whenever the winning entry is
        // copied into the record.
        mem.WriteU32((c.SP + 208u), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.SP + 208u), c.A0);
        // The outgoing fifth, sixth and seventh arguments for func_80032DF8 are 0, 2 and 0.
        mem.WriteU32((c.SP + 16u), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16u), 0);
        mem.WriteU32((c.SP + 20u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 20u), c.S0);
        mem.WriteU32((c.SP + 24u), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24u), 0);
        var oldT0 = c.T0;
        // S1 = A0 + (count-1)*16 selects the last entry of the 16-byte array. Example: count 3
        // gives A0+32, and count 1 gives A0 itself. A count of 0 would address A0-16.
        c.V0 = c.T0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 4, c.V0, oldT0);
        var oldV0 = c.V0;
        c.V0 = c.V0 - 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, oldV0);
        var baseAddr = c.T1;
        var offset = c.V0;
        c.S1 = baseAddr + offset;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 9, 2, c.S1, baseAddr, offset);
        // SP+164 keeps the count for the later checks and also serves as the return value. The
        // count==1 path overwrites it with 2.
        mem.WriteU32((c.SP + 164u), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.SP + 164u), c.T0);
        // The key lookup starts from word 4 of the selected entry.
        c.A0 = mem.ReadU32((c.S1 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 4u), c.A0);
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        c.RA = 2147640544U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80032DF8's V0 becomes func_80026140's A0. The pair turns the entry's word 4 into a
        // small result code that is compared against 2 here and reused inside the loop.
        func_80032DF8(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 2147640552U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80026140(c, m);
        // S3 holds the count so the count==1 tests at 235 and 270 survive the calls below.
        c.S3 = mem.ReadU32((c.SP + 164u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 164u), c.S3);
        // For any result other than 2, S7 and S6 are fetched from the handle. For a result of 2
        // they are not reloaded and keep their value from entry.
        if (c.V0 != c.S0)
        {
            // The result code is stored at SP+160 on both paths. It is passed to the scoring
            // function and compared against each buffered entry's code in the loop.
            mem.WriteU32((c.SP + 160u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 160u), c.V0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147640572U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            c.S7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147640584U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
        }
        else
        {
            mem.WriteU32((c.SP + 160u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 160u), c.V0);
        }
        c.T2 = mem.ReadU32((c.SP + 164u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.SP + 164u), c.T2);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Four scoring functions share one argument layout: entry pointer, saved A1, saved A2, S7,
        // then S6, the result code and the SP+144 output pointer on the stack. A count of 1 with
        // FP set uses func_8002719C, a count of 1 without FP uses func_80026880, and any other
        // count uses func_80027298 or func_8002697C.
        if (c.T2 == c.V0)
        {
            if (c.FP != 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A3 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                c.A1 = mem.ReadU32((c.SP + 212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                c.A2 = mem.ReadU32((c.SP + 216u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                c.T3 = mem.ReadU32((c.SP + 160u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.SP + 160u), c.T3);
                var oldSp = c.SP;
                // The address SP+144 is passed as the seventh argument. The word found there
                // afterwards is read back at 259 and stored into the entry's word 8.
                c.V0 = c.SP + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 144, c.V0, oldSp);
                mem.WriteU32((c.SP + 16u), c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                mem.WriteU32((c.SP + 24u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
                mem.WriteU32((c.SP + 20u), c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.SP + 20u), c.T3);
                c.RA = 2147640648U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The score in S2 decides whether the buffer scan runs (it must be nonzero) and is
                // the first candidate for best.
                func_8002719C(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A3 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                c.A1 = mem.ReadU32((c.SP + 212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                c.A2 = mem.ReadU32((c.SP + 216u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                c.T4 = mem.ReadU32((c.SP + 160u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.SP + 160u), c.T4);
                var oldSp = c.SP;
                c.V0 = c.SP + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 144, c.V0, oldSp);
                mem.WriteU32((c.SP + 16u), c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                mem.WriteU32((c.SP + 24u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
                mem.WriteU32((c.SP + 20u), c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.SP + 20u), c.T4);
                c.RA = 2147640692U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80026880(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            }
        }
        else
        {
            if (c.FP != 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A3 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                c.A1 = mem.ReadU32((c.SP + 212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                c.A2 = mem.ReadU32((c.SP + 216u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                c.T0 = mem.ReadU32((c.SP + 160u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.SP + 160u), c.T0);
                var oldSp = c.SP;
                c.V0 = c.SP + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 144, c.V0, oldSp);
                mem.WriteU32((c.SP + 16u), c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                mem.WriteU32((c.SP + 24u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
                mem.WriteU32((c.SP + 20u), c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.SP + 20u), c.T0);
                c.RA = 2147640744U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80027298(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A3 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                c.A1 = mem.ReadU32((c.SP + 212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                c.A2 = mem.ReadU32((c.SP + 216u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                c.T1 = mem.ReadU32((c.SP + 160u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.SP + 160u), c.T1);
                var oldSp = c.SP;
                c.V0 = c.SP + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 144, c.V0, oldSp);
                mem.WriteU32((c.SP + 16u), c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                mem.WriteU32((c.SP + 24u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
                mem.WriteU32((c.SP + 20u), c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.SP + 20u), c.T1);
                c.RA = 2147640788U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002697C(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            }
        }
        // A1=1 is reused as the comparison constant at 235 and at 270.
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Count 1 changes the return value to 2 and starts the record's copy area at A0+16 from
        // the entry at A0.
        if (c.S3 == c.A1)
        {
            c.T3 = mem.ReadU32((c.SP + 208u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.SP + 208u), c.T3);
            c.T2 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            mem.WriteU32((c.SP + 164u), c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.SP + 164u), c.T2);
            // Words 0, 4 and 12 of the entry are copied to A0+16, +20 and +28. Word +24 is filled
            // at 263, because S1 advances to A0+16.
            c.V0 = mem.ReadU32((c.T3 + 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.T3 + 0u), c.V0);
            c.V1 = mem.ReadU32((c.T3 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.T3 + 4u), c.V1);
            c.A0 = mem.ReadU32((c.T3 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.T3 + 12u), c.A0);
            var oldS1 = c.S1;
            c.S1 = c.S1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, oldS1);
            mem.WriteU32((c.T3 + 16u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.T3 + 16u), c.V0);
            mem.WriteU32((c.T3 + 20u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.T3 + 20u), c.V1);
            mem.WriteU32((c.T3 + 28u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.T3 + 28u), c.A0);
        }
        // The callee's output word goes to word 8 of S1. With count 1 this is A0+24, completing
        // the copy. With count 3 it is word 8 of the entry at A0+32.
        c.V0 = mem.ReadU32((c.SP + 144u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 144u), c.V0);
        // A zero score ends the work here, skipping the buffer scan.
        if (c.S2 == 0)
        {
            mem.WriteU32((c.S1 + 8u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 8u), c.V0);
        }
        else
        {
            mem.WriteU32((c.S1 + 8u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 8u), c.V0);
            if (c.S3 != c.A1)
            {
                var oldSp = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, oldSp);
            }
            else
            {
                var oldSp = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, oldSp);
                // func_800284E8 receives the buffer SP+32, the record pointer and 0, and returns
                // n, the number of 16-byte entries it supplied. The buffer space up to SP+144 has
                // room for seven entries.
                c.A1 = mem.ReadU32((c.SP + 208u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 208u), c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2147640928U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800284E8(c, m);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                oldSp = c.SP;
                // S1 now walks the buffer, one 16-byte entry per iteration.
                c.S1 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, oldSp);
                // An n of zero means no buffered entries, so the scan is skipped.
                if (c.V0 == 0)
                {
                    var oldS4 = c.S4;
                    c.S4 = c.S4 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(-1)), c.S4, oldS4);
                }
                else
                {
                    var oldS4 = c.S4;
                    // S4 counts down from n-1 and the loop exits after the pass where it is 0.
                    // Example: n=3 runs passes with S4 = 2, 1, 0, one per entry.
                    c.S4 = c.S4 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(-1)), c.S4, oldS4);
                    oldSp = c.SP;
                    // S5 keeps the SP+144 output-slot address passed as the seventh argument to
                    // every scoring call in the loop.
                    c.S5 = c.SP + 144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, 144, c.S5, oldSp);
                    oldSp = c.SP;
                    // S3 stays 8 bytes ahead of S1, so S3-4 is the current entry's word 4 and S3+0
                    // is its word 8.
                    c.S3 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 40, c.S3, oldSp);
                    var aborted = false;
                    while (true)
                    {
                        // Polling interrupts once per pass lets pending emulated interrupts be
                        // serviced during a long scan.
                        Interrupts.Poll(c, m);
                        c.A1 = 41;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.T4 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                        mem.WriteU32((c.SP + 16u), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16u), 0);
                        mem.WriteU32((c.SP + 20u), c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.SP + 20u), c.T4);
                        mem.WriteU32((c.SP + 24u), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24u), 0);
                        // Each buffered entry's word 4 goes through the same func_80032DF8 →
                        // func_80026140 chain as the first entry, with the same fixed arguments
                        // rewritten above.
                        c.A0 = mem.ReadU32((c.S3 - 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S3 - 4), c.A0);
                        c.A3 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                        c.RA = 2147640988U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032DF8(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 2147640996U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80026140(c, m);
                        c.T0 = mem.ReadU32((c.SP + 160u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.SP + 160u), c.T0);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        // An entry whose code matches the first code (SP+160) is scored directly
                        // with the first pass's S7/S6. FP picks func_80027298 when nonzero. After
                        // any successful func_8002616C call FP is nonzero, so later matching
                        // entries use func_80027298.
                        if (c.T0 == c.S0)
                        {
                            if (c.FP != 0)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = mem.ReadU32((c.SP + 212u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                                c.A2 = mem.ReadU32((c.SP + 216u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                                c.A3 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                mem.WriteU32((c.SP + 16u), c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                                mem.WriteU32((c.SP + 20u), c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 20u), c.S0);
                                mem.WriteU32((c.SP + 24u), c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 24u), c.S5);
                                c.RA = 2147641048U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80027298(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            }
                            else
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = mem.ReadU32((c.SP + 212u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                                c.A2 = mem.ReadU32((c.SP + 216u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 216u), c.A2);
                                c.A3 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                mem.WriteU32((c.SP + 16u), c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                                mem.WriteU32((c.SP + 20u), c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 20u), c.S0);
                                mem.WriteU32((c.SP + 24u), c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 24u), c.S5);
                                c.RA = 2147641084U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8002697C(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            }
                            // The best score is replaced when S2 is negative, or when V1 is
                            // non-negative and below S2. Examples: S2=-1,V1=5 replaces.
                            // S2=10,V1=-3 keeps. S2=10,V1=4 replaces. S2=10,V1=10 keeps, so the
                            // earliest of equal scores wins.
                            var replace = true;
                            if ((int)c.S2 >= 0)
                            {
                                if ((int)c.V1 < 0)
                                {
                                    var lhs = c.V1;
                                    var rhs = c.S2;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, lhs, rhs);
                                    replace = false;
                                }
                                else
                                {
                                    var lhs = c.V1;
                                    var rhs = c.S2;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, lhs, rhs);
                                    replace = c.V0 != 0;
                                }
                            }
                            if (replace)
                            {
                                // The winner's word 8 takes the output value from SP+144. All four
                                // of its words are then copied to record+16..+28, and its score
                                // becomes the new best in S2.
                                c.V0 = mem.ReadU32((c.SP + 144u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 144u), c.V0);
                                mem.WriteU32((c.S3 + 0), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S3 + 0), c.V0);
                                c.T1 = mem.ReadU32((c.SP + 208u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.SP + 208u), c.T1);
                                c.T2 = mem.ReadU32((c.S1 + 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.S1 + 0), c.T2);
                                c.T3 = mem.ReadU32((c.S1 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.S1 + 4), c.T3);
                                c.T4 = mem.ReadU32((c.S1 + 8));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.S1 + 8), c.T4);
                                c.T0 = mem.ReadU32((c.S1 + 12));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.S1 + 12), c.T0);
                                mem.WriteU32((c.T1 + 16u), c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.T1 + 16u), c.T2);
                                mem.WriteU32((c.T1 + 20u), c.T3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.T1 + 20u), c.T3);
                                mem.WriteU32((c.T1 + 24u), c.T4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.T1 + 24u), c.T4);
                                mem.WriteU32((c.T1 + 28u), c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.T1 + 28u), c.T0);
                                c.S2 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
                            }
                        }
                        else if (c.S0 == 0)
                        {
                            oldSp = c.SP;
                            c.V0 = c.SP + 156u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 156, c.V0, oldSp);
                        }
                        else
                        {
                            // For any other code, func_8002616C gets the entry, saved A1 and the
                            // output addresses SP+148 and SP+152, with SP+156 as the fifth
                            // argument. The values left in those slots feed the calls below.
                            oldSp = c.SP;
                            c.V0 = c.SP + 156u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 156, c.V0, oldSp);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            oldSp = c.SP;
                            c.A2 = c.SP + 148u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 148, c.A2, oldSp);
                            c.A1 = mem.ReadU32((c.SP + 212u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                            oldSp = c.SP;
                            c.A3 = c.SP + 152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 152, c.A3, oldSp);
                            mem.WriteU32((c.SP + 16u), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                            c.RA = 2147641200U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8002616C(c, m);
                            // FP is overwritten with this result. Its sign now chooses the scoring
                            // function, and because it stays nonzero it also affects later
                            // matching entries at 344.
                            c.FP = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                            // A zero result stops the scan at this entry. The abort path at 598
                            // then copies this entry, unscored, into the record.
                            if (c.FP == 0)
                            {
                                c.T1 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                aborted = true;
                                break;
                            }
                            c.T1 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            // A code other than 2 refreshes S7 and S6 from the handle written to
                            // SP+156. These values persist for the rest of the scan.
                            if (c.S0 != c.T1)
                            {
                                c.A0 = mem.ReadU32((c.SP + 156u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 156u), c.A0);
                                c.RA = 2147641232U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8003C364(c, m);
                                c.A0 = mem.ReadU32((c.SP + 156u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 156u), c.A0);
                                c.S7 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
                                c.RA = 2147641244U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8003C2F0(c, m);
                                c.S6 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
                            }
                            // A negative FP scores with func_80027298 and the SP+152 slot as A2.
                            // Otherwise the function is func_8002697C with the SP+148 slot. The
                            // code is passed as the sixth argument.
                            if ((int)c.FP < 0)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = mem.ReadU32((c.SP + 212u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                                c.A2 = mem.ReadU32((c.SP + 152u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 152u), c.A2);
                                c.A3 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                mem.WriteU32((c.SP + 16u), c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                                mem.WriteU32((c.SP + 20u), c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 20u), c.S0);
                                mem.WriteU32((c.SP + 24u), c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 24u), c.S5);
                                c.RA = 2147641284U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80027298(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            }
                            else
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = mem.ReadU32((c.SP + 212u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 212u), c.A1);
                                c.A2 = mem.ReadU32((c.SP + 148u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.SP + 148u), c.A2);
                                c.A3 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                mem.WriteU32((c.SP + 16u), c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 16u), c.S6);
                                mem.WriteU32((c.SP + 20u), c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 20u), c.S0);
                                mem.WriteU32((c.SP + 24u), c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 24u), c.S5);
                                c.RA = 2147641320U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8002697C(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            }
                            // The same selection rule applies as at 388: a negative best is always
                            // replaced, a negative score never replaces a non-negative best, and
                            // otherwise only a strictly lower score wins.
                            var replace = true;
                            if ((int)c.S2 >= 0)
                            {
                                if ((int)c.V1 < 0)
                                {
                                    var lhs = c.V1;
                                    var rhs = c.S2;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, lhs, rhs);
                                    replace = false;
                                }
                                else
                                {
                                    var lhs = c.V1;
                                    var rhs = c.S2;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, lhs, rhs);
                                    replace = c.V0 != 0;
                                }
                            }
                            if (replace)
                            {
                                c.V0 = mem.ReadU32((c.SP + 144u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 144u), c.V0);
                                mem.WriteU32((c.S3 + 0), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S3 + 0), c.V0);
                                c.T2 = mem.ReadU32((c.SP + 208u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.SP + 208u), c.T2);
                                c.S2 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
                                c.T3 = mem.ReadU32((c.S1 + 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.S1 + 0), c.T3);
                                c.T4 = mem.ReadU32((c.S1 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.S1 + 4), c.T4);
                                c.T0 = mem.ReadU32((c.S1 + 8));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.S1 + 8), c.T0);
                                c.T1 = mem.ReadU32((c.S1 + 12));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.S1 + 12), c.T1);
                                mem.WriteU32((c.T2 + 16u), c.T3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.T2 + 16u), c.T3);
                                mem.WriteU32((c.T2 + 20u), c.T4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.T2 + 20u), c.T4);
                                mem.WriteU32((c.T2 + 24u), c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.T2 + 24u), c.T0);
                                mem.WriteU32((c.T2 + 28u), c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.T2 + 28u), c.T1);
                            }
                        }
                        // Both walkers move to the next 16-byte entry, keeping S3 = S1 + 8.
                        var oldS3 = c.S3;
                        c.S3 = c.S3 + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, oldS3);
                        var oldS1 = c.S1;
                        c.S1 = c.S1 + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, oldS1);
                        c.V0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                        // S4 reaching 0 means the last of the n entries has just been processed.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        oldS4 = c.S4;
                        c.S4 = c.S4 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(-1)), c.S4, oldS4);
                    }
                    // After an abort, S1 still points at the entry that stopped the scan. Its four
                    // words overwrite record+16..+28 without its word 8 being updated.
                    if (aborted)
                    {
                        Interrupts.Poll(c, m);
                        c.T4 = mem.ReadU32((c.SP + 208u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.SP + 208u), c.T4);
                        c.T0 = mem.ReadU32((c.S1 + 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.S1 + 0), c.T0);
                        c.T1 = mem.ReadU32((c.S1 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.S1 + 4), c.T1);
                        c.T2 = mem.ReadU32((c.S1 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.S1 + 8), c.T2);
                        c.T3 = mem.ReadU32((c.S1 + 12));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.S1 + 12), c.T3);
                        mem.WriteU32((c.T4 + 16u), c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.T4 + 16u), c.T0);
                        mem.WriteU32((c.T4 + 20u), c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.T4 + 20u), c.T1);
                        mem.WriteU32((c.T4 + 24u), c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.T4 + 24u), c.T2);
                        mem.WriteU32((c.T4 + 28u), c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.T4 + 28u), c.T3);
                    }
                    else
                    {
                        oldS4 = c.S4;
                        c.S4 = c.S4 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(-1)), c.S4, oldS4);
                    }
                }
            }
        }
        // V0 returns the word at SP+164: the original count, or 2 if the count was 1.
        c.V0 = mem.ReadU32((c.SP + 164u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 164u), c.V0);
        // Every register saved on entry is reloaded from the same slot, so the caller sees its RA,
        // FP and S0–S7 unchanged.
        c.RA = mem.ReadU32((c.SP + 204u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 204u), c.RA);
        c.FP = mem.ReadU32((c.SP + 200u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (c.SP + 200u), c.FP);
        c.S7 = mem.ReadU32((c.SP + 196u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (c.SP + 196u), c.S7);
        c.S6 = mem.ReadU32((c.SP + 192u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 192u), c.S6);
        c.S5 = mem.ReadU32((c.SP + 188u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 188u), c.S5);
        c.S4 = mem.ReadU32((c.SP + 184u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 184u), c.S4);
        c.S3 = mem.ReadU32((c.SP + 180u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 180u), c.S3);
        c.S2 = mem.ReadU32((c.SP + 176u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 176u), c.S2);
        c.S1 = mem.ReadU32((c.SP + 172u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 172u), c.S1);
        c.S0 = mem.ReadU32((c.SP + 168u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 168u), c.S0);
        var frameTop = c.SP;
        // Releases the 208-byte frame, leaving SP equal to its value on entry.
        c.SP = c.SP + 208;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 208, c.SP, frameTop);
    }
}
