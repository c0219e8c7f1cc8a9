/*
 * Builds the eight corners of a box from two coordinate triples in the first argument's record and
 * passes them to func_8003F520. Then, for up to three slice values taken from the second
 * argument's record, it asks func_80030AD8 for a list of edges. Edge endpoints are turned into
 * grid cells relative to the point the third argument addresses. Stepping along each edge records,
 * per row, the lowest and highest column in a 32-row table on the stack; a non-zero fourth
 * argument also calls func_8002D944 about every eighth cell. Each row's range is then OR-ed as a
 * run of bits into 32 words reached through GP+612.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs arrive in the MIPS argument registers. A0 points to a record whose six words at
    /// +8..+28 give the corners, and whose +4, +32, +44, +48 and +60 words feed the calls and
    /// clamps. A1 points to a record whose +4 and +16 words give the slice range. A2 points to a
    /// reference point whose +0 and +8 words are subtracted before the cell conversion. A3 is a
    /// flag that enables the per-cell calls and widens the window. No register is set as a result;
    /// V0 keeps whatever the last step left there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002DA74(CpuContext c, IMemory m)
    {
        // Every load and store below goes through _mem. The explicit cast throws
        // InvalidCastException if m is some other IMemory implementation, and that happens before
        // any register or memory is touched.
        var _mem = (PSMemory)m;
        // _old_sp keeps the pre-decrement stack pointer only for the tracking call. The 424-byte
        // frame holds the following: outgoing arguments five and six at +16/+20, eight 12-byte
        // corner records at +24..+119, endpoint records from +120, and the 32-row span table at
        // +264..+327. It also holds slice values at +328/+332/+336, the pending row at +340, the
        // table pointer at +344, a spill area at +352..+380 and saved registers at +384..+423.
        uint _old_sp = c.SP;
        // The frame must be reserved before any store, since every local slot is addressed from
        // the new SP. Each state change is followed by a PgxpCpu call, made only while
        // Pgxp.CpuTracking is on, that repeats the operation with MIPS register numbers (29 is SP)
        // and the values involved.
        c.SP = c.SP - 424;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-424)), c.SP, _old_sp);
        // S0 must be stored before the next step replaces it with the first argument. With S1, RA,
        // FP and S2..S7 below, these ten slots at +384..+420 are reloaded by the epilogue, so no
        // local use may write there.
        _mem.WriteU32(c.SP + 384, c.S0);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 384, c.S0);
        // S0 holds the first argument's record pointer through the setup. Inside the slice loop it
        // is reused as the edge buffer pointer and later as a column, so the record is read only
        // before that loop starts.
        c.S0 = c.A0;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // S1 is saved at +388 before it receives the second argument, for the same reason as S0.
        _mem.WriteU32(c.SP + 388, c.S1);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 388, c.S1);
        // S1 keeps the second argument because its +4 and +16 words are read after func_8003F520
        // returns, and a callee-saved register is the one place that survives that call.
        c.S1 = c.A1;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // func_8003191C receives the second argument's pointer in A0 and the first argument's
        // address plus 44 in A1. Only whether its V0 result is zero matters afterwards.
        c.A0 = c.S1;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // Locals such as _t7 capture a source register before the destination is written. The
        // tracking call then gets the input value even when source and destination are the same
        // register; this pattern repeats all through the method.
        uint _t7 = c.S0;
        c.A1 = c.S0 + 44;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)44), c.A1, _t7);
        // RA must be saved because each call below replaces it. The value reloaded from +420 at
        // the end is the one the caller set.
        _mem.WriteU32(c.SP + 420, c.RA);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 420, c.RA);
        // FP and S7..S2 are saved at +416 down to +392 because every one of them is overwritten
        // inside the slice loop as a column, row, counter or pointer.
        _mem.WriteU32(c.SP + 416, c.FP);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 416, c.FP);
        _mem.WriteU32(c.SP + 412, c.S7);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 412, c.S7);
        _mem.WriteU32(c.SP + 408, c.S6);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 408, c.S6);
        _mem.WriteU32(c.SP + 404, c.S5);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 404, c.S5);
        _mem.WriteU32(c.SP + 400, c.S4);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 400, c.S4);
        _mem.WriteU32(c.SP + 396, c.S3);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 396, c.S3);
        _mem.WriteU32(c.SP + 392, c.S2);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 392, c.S2);
        // The third and fourth arguments go into the caller's argument home slots at SP+432 and
        // SP+436 (entry SP plus 8 and 12), outside this frame. A2 and A3 are reused as scratch
        // from here on, so the reference pointer and the flag are always re-read from these slots.
        _mem.WriteU32(c.SP + 432, c.A2);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 432, c.A2);
        _mem.WriteU32(c.SP + 436, c.A3);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 436, c.A3);
        // RA is loaded with a fixed value before every call, as a MIPS jal would. The same
        // pattern, with a different constant, comes before each call site below.
        c.RA = 2147670716;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This call acts as a gate: everything from the corner building to the slice loop is
        // skipped when it returns zero in V0.
        func_8003191C(c, _mem);
        // On the zero path only A0 changes, to SP+24, before the epilogue. The non-zero path sets
        // A0 to the same address first, so both paths leave A0 pointing at the corner buffer.
        if(c.V0 == 0)
        {
            c.A0 = c.SP + 24;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, c.SP);
        }
        else
        {
            c.A0 = c.SP + 24;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, c.SP);
            // Builds eight 12-byte records at SP+24..SP+119 from the first argument's words at
            // +8/+12/+16 and +20/+24/+28. Writing a,b,c and d,e,f for those words, records 0..7
            // are (a,b,c), (a,e,c), (d,e,c), (d,b,c), (a,b,f), (a,e,f), (d,e,f), (d,b,f). That is
            // every choice of one of two values per coordinate, with each word copied into four
            // slots.
            c.V0 = _mem.ReadU32(c.S0 + 8);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            _mem.WriteU32(c.SP + 84, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
            _mem.WriteU32(c.SP + 72, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
            _mem.WriteU32(c.SP + 36, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
            _mem.WriteU32(c.SP + 24, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            // The word at +20 fills the first slot of records 2, 3, 6 and 7 (SP+48, +60, +96,
            // +108); records 0, 1, 4 and 5 took the +8 word.
            c.V0 = _mem.ReadU32(c.S0 + 20);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            _mem.WriteU32(c.SP + 108, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 108, c.V0);
            _mem.WriteU32(c.SP + 96, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
            _mem.WriteU32(c.SP + 60, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
            _mem.WriteU32(c.SP + 48, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
            // The word at +12 fills the second slot of records 0, 3, 4 and 7.
            c.V0 = _mem.ReadU32(c.S0 + 12);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            _mem.WriteU32(c.SP + 112, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 112, c.V0);
            _mem.WriteU32(c.SP + 76, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76, c.V0);
            _mem.WriteU32(c.SP + 64, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
            _mem.WriteU32(c.SP + 28, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            // The word at +24 fills the second slot of records 1, 2, 5 and 6, the complement of
            // the +12 set.
            c.V0 = _mem.ReadU32(c.S0 + 24);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
            _mem.WriteU32(c.SP + 100, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
            _mem.WriteU32(c.SP + 88, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
            _mem.WriteU32(c.SP + 52, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
            _mem.WriteU32(c.SP + 40, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
            // The word at +16 fills the third slot of records 0..3, the first four records.
            c.V0 = _mem.ReadU32(c.S0 + 16);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
            _mem.WriteU32(c.SP + 68, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
            _mem.WriteU32(c.SP + 56, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            _mem.WriteU32(c.SP + 44, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
            _mem.WriteU32(c.SP + 32, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            // The word at +28 fills the third slot of records 4..7. With these writes the 96-byte
            // corner block is complete.
            c.V0 = _mem.ReadU32(c.S0 + 28);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
            // A1 gets the same SP+24 address as A0, so func_8003F520 receives the corner buffer as
            // both of its first two arguments. The slice loop later hands that same buffer to
            // func_80030AD8 without touching it in between.
            c.A1 = c.A0;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            _mem.WriteU32(c.SP + 116, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 116, c.V0);
            _mem.WriteU32(c.SP + 104, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104, c.V0);
            _mem.WriteU32(c.SP + 92, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 92, c.V0);
            _mem.WriteU32(c.SP + 80, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
            // V1 is a pointer read from the first argument's +4 word; the word at its +8 becomes
            // the third argument.
            c.V1 = _mem.ReadU32(c.S0 + 4);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            // The constants 8 and 7 go to SP+16 and SP+20, the fifth and sixth argument slots
            // under the MIPS o32 convention, because only four arguments fit in A0..A3. The 8
            // equals the number of corner records built above.
            c.V0 = 8;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _mem.WriteU32(c.SP + 16, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 7;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _mem.WriteU32(c.SP + 20, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            // A2 is loaded through V1, so the first argument's +4 word must hold a readable
            // address on this path.
            c.A2 = _mem.ReadU32(c.V1 + 8);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 8, c.A2);
            uint _t7_2 = c.S0;
            // A3, the fourth argument, is the first argument's address plus 32.
            c.A3 = c.S0 + 32;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, unchecked((short)32), c.A3, _t7_2);
            c.RA = 2147670900;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Nothing here reads its V0. What follows uses only the corner buffer it was given and
            // S0 and S1, which it must preserve.
            func_8003F520(c, _mem);
            // Derives three slice values. Take second-argument words +4=100 and +16=500, and
            // first-argument words +48=150 and +60=400. End = min(500, 400) = 400 goes to SP+328
            // and start = max(100, 150) = 150 to SP+336. Mid = (100+500)>>1 = 300, clamped into
            // 150..400, goes to SP+332, and the loop then runs for 150, 300 and 400.
            c.T6 = _mem.ReadU32(c.S1 + 16);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S1 + 16, c.T6);
            _mem.WriteU32(c.SP + 328, c.T6);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 328, c.T6);
            c.A1 = _mem.ReadU32(c.S1 + 4);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 4, c.A1);
            // V1 = first argument's +60 word, the upper limit for both the end value and the
            // midpoint.
            c.V1 = _mem.ReadU32(c.S0 + 60);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 60, c.V1);
            uint _add = c.T6;
            uint _add_1 = c.A1;
            // The midpoint uses the unclamped range ends. The arithmetic shift rounds toward minus
            // infinity, so a sum of −7 gives −4.
            c.V0 = _add + _add_1;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 5, c.V0, _add, _add_1);
            uint _add_2 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _add_2);
            // The midpoint is stored before it is clamped, so the comparisons below reuse it from
            // memory after A1 and A0 take new roles.
            _mem.WriteU32(c.SP + 332, c.V0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 332, c.V0);
            uint _and = c.V1;
            uint _and_1 = c.T6;
            c.V0 = (uint)((int)_and < (int)_and_1 ? 1 : 0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 14, c.V0, _and, _and_1);
            // The end value is lowered to the +60 limit when that is smaller. The midpoint's copy
            // at SP+332 is not affected by this step.
            if(c.V0 != 0)
            {
                _mem.WriteU32(c.SP + 328, c.V1);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 328, c.V1);
            }
            // A0 = first argument's +48 word, the lower limit for the start value and the
            // midpoint.
            c.A0 = _mem.ReadU32(c.S0 + 48);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 48, c.A0);
            uint _and_2 = c.A1;
            uint _and_3 = c.A0;
            c.V0 = (uint)((int)_and_2 < (int)_and_3 ? 1 : 0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, _and_2, _and_3);
            // The start value in A1 is raised to the +48 limit when it is smaller; A0 keeps that
            // limit for the midpoint clamp that follows.
            if(c.V0 != 0)
            {
                c.A1 = c.A0;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            }
            c.T7 = _mem.ReadU32(c.SP + 332);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 332, c.T7);
            uint _and_4 = c.V1;
            uint _and_5 = c.T7;
            c.V0 = (uint)((int)_and_4 < (int)_and_5 ? 1 : 0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 15, c.V0, _and_4, _and_5);
            // The midpoint is first capped at the +60 limit and then raised to the +48 limit. If
            // the limits are inverted, the +48 value therefore wins.
            if(c.V0 != 0)
            {
                _mem.WriteU32(c.SP + 332, c.V1);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 332, c.V1);
            }
            c.T6 = _mem.ReadU32(c.SP + 332);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 332, c.T6);
            uint _and_6 = c.T6;
            uint _and_7 = c.A0;
            c.V0 = (uint)((int)_and_6 < (int)_and_7 ? 1 : 0);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 14, 4, c.V0, _and_6, _and_7);
            if(c.V0 != 0)
            {
                _mem.WriteU32(c.SP + 332, c.A0);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 332, c.A0);
            }
            // SP+336 holds the slice value being processed. It starts at the clamped start and
            // changes only at the bottom of the loop.
            _mem.WriteU32(c.SP + 336, c.A1);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 336, c.A1);
            uint _t3 = c.SP;
            c.T7 = c.SP + 264;
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 29, unchecked((short)264), c.T7, _t3);
            // The span table's base is kept at SP+344 because S1, the register that walks the
            // table, is reused elsewhere. Each row address is recomputed from this slot.
            _mem.WriteU32(c.SP + 344, c.T7);
            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.SP + 344, c.T7);

            // Runs once per slice value and at most three times: start, then mid, then end, with
            // the exit test at the bottom.
            while(true)
            {
                // Every loop in this method starts its pass with Interrupts.Poll on the same
                // context and memory before any other work.
                Interrupts.Poll(c, _mem);
                // func_80030AD8 receives the current slice value, the corner buffer at SP+24 and
                // the edge buffer at SP+120. Its V0 result is used as the edge count, and each
                // edge is read back as two consecutive 12-byte endpoint records from SP+120.
                c.A0 = _mem.ReadU32(c.SP + 336);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 336, c.A0);
                uint _t7_3 = c.SP;
                c.A1 = c.SP + 24;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, _t7_3);
                uint _t3_2 = c.SP;
                // S0 is reset to the edge buffer base here, which is why the first argument's
                // pointer is no longer available past this point.
                c.S0 = c.SP + 120;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)120), c.S0, _t3_2);
                c.A2 = c.S0;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2147671052;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80030AD8(c, _mem);
                // T0 keeps the edge count through the bounding-box scan and then seeds the edge
                // loop counter. Each sloped edge later overwrites it with its own step value.
                c.T0 = c.V0;
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                uint _slti = c.T0;
                c.V0 = (uint)((int)c.T0 < (int)(short)(3) ? 1 : 0);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)3), c.V0, _slti);
                // Fewer than three edges means nothing is drawn for this slice, and control goes
                // straight to the slice advance. Both branches double the count, but only the
                // other branch uses the doubled value.
                if(c.V0 != 0)
                {
                    uint _sll = c.T0;
                    c.V0 = c.T0 << 1;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, _sll);
                }
                else
                {
                    uint _sll = c.T0;
                    c.V0 = c.T0 << 1;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, _sll);
                    uint _t3_3 = c.SP;
                    // Scans endpoint records 1 through 2×count−1, stepping 12 bytes; record 0
                    // seeds the results. With a count of 3, A3 starts at 4 and the loop reads the
                    // records at SP+132, +144, +156, +168 and +180, then stops when A3 drops below
                    // zero.
                    c.A2 = c.SP + 132;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)132), c.A2, _t3_3);
                    uint _t2 = c.V0;
                    c.A3 = c.V0 - 2;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-2)), c.A3, _t2);
                    // S7 (maximum) and FP (minimum) are seeded from record 0's first word, and T5
                    // (maximum) and T3 (minimum) from its third word. The second word of each
                    // record is never read by this scan.
                    c.S7 = _mem.ReadU32(c.SP + 120);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 120, c.S7);
                    c.T3 = _mem.ReadU32(c.S0 + 8);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S0 + 8, c.T3);
                    c.FP = c.S7;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(30, 23, c.FP);
                    // For any count of at least three, A3 is at least 4 here, so the scanning arm
                    // is the one that runs.
                    if((int)c.A3 < 0)
                    {
                        c.T5 = c.T3;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(13, 11, c.T5);
                    }
                    else
                    {
                        c.T5 = c.T3;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(13, 11, c.T5);
                        // Scan loop: one endpoint record per pass, updating both pairs of
                        // extremes.
                        while(true)
                        {
                            Interrupts.Poll(c, _mem);
                            c.V1 = _mem.ReadU32(c.A2);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                            uint _slt = c.V1;
                            uint _slt_1 = c.FP;
                            c.V0 = (uint)((int)_slt < (int)_slt_1 ? 1 : 0);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 30, c.V0, _slt, _slt_1);
                            // Tracks the minimum of the first word in FP and the maximum in S7. A
                            // value below the current minimum cannot also exceed the maximum, so
                            // at most one of FP and S7 changes per record.
                            if(c.V0 == 0)
                            {
                                uint _slt_2 = c.S7;
                                uint _slt_3 = c.V1;
                                c.V0 = (uint)((int)_slt_2 < (int)_slt_3 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 3, c.V0, _slt_2, _slt_3);
                            }
                            else
                            {
                                uint _slt_2 = c.S7;
                                uint _slt_3 = c.V1;
                                c.V0 = (uint)((int)_slt_2 < (int)_slt_3 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 3, c.V0, _slt_2, _slt_3);
                                c.FP = c.V1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(30, 3, c.FP);
                            }
                            if(c.V0 != 0)
                            {
                                c.S7 = c.V1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
                            }
                            // The same minimum/maximum tracking for the third word at +8: T3 gets
                            // the minimum, T5 the maximum.
                            c.V1 = _mem.ReadU32(c.A2 + 8);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
                            uint _slt_4 = c.V1;
                            uint _slt_5 = c.T3;
                            c.V0 = (uint)((int)_slt_4 < (int)_slt_5 ? 1 : 0);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 11, c.V0, _slt_4, _slt_5);
                            if(c.V0 == 0)
                            {
                                uint _slt_6 = c.T5;
                                uint _slt_7 = c.V1;
                                c.V0 = (uint)((int)_slt_6 < (int)_slt_7 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 3, c.V0, _slt_6, _slt_7);
                            }
                            else
                            {
                                uint _slt_6 = c.T5;
                                uint _slt_7 = c.V1;
                                c.V0 = (uint)((int)_slt_6 < (int)_slt_7 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 3, c.V0, _slt_6, _slt_7);
                                c.T3 = c.V1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(11, 3, c.T3);
                            }
                            if(c.V0 != 0)
                            {
                                c.T5 = c.V1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(13, 3, c.T5);
                            }
                            uint _t3_4 = c.A3;
                            // A3 counts down and the break comes before the pointer step, so A2 is
                            // advanced once more after the loop and ends just past the last record
                            // scanned.
                            c.A3 = c.A3 - 1;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t3_4);
                            if((int)c.A3 < 0)
                            {
                                break;
                            }
                            uint _t3_5 = c.A2;
                            c.A2 = c.A2 + 12;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _t3_5);
                        }
                        uint _t3_6 = c.A2;
                        c.A2 = c.A2 + 12;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _t3_6);
                    }
                    // Converts the box to cells relative to the reference point: (value −
                    // reference)×4, biased by 8191 when negative, then shifted right 13. The net
                    // effect is a division by 2048 rounding toward zero. For a difference of 5000
                    // the cell is 20000>>13 = 2; for −5000, −20000 plus 8191 is −11809, which
                    // shifts to −2 instead of −3.
                    c.T6 = _mem.ReadU32(c.SP + 432);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 432, c.T6);
                    // V1 = the reference point's first word, used for both the maximum (S7) and
                    // minimum (FP) conversions.
                    c.V1 = _mem.ReadU32(c.T6);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T6, c.V1);
                    uint _sub = c.S7;
                    uint _sub_1 = c.V1;
                    c.V0 = _sub - _sub_1;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 23, 3, c.V0, _sub, _sub_1);
                    uint _sll_1 = c.V0;
                    c.V0 = c.V0 << 2;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_1);
                    // The 8191 bias is added only to negative products. Without it the arithmetic
                    // shift would round down, so a product of −4 would give −1 instead of 0.
                    if((int)c.V0 < 0)
                    {
                        uint _addi = c.V0;
                        c.V0 = c.V0 + 8191;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi);
                    }
                    // The reference pointer is re-read from its home slot instead of being held in
                    // a register; its +8 word is the origin for the third coordinate.
                    c.T7 = _mem.ReadU32(c.SP + 432);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 432, c.T7);
                    uint _sra = c.V0;
                    // A3 = raw maximum first-coordinate cell, kept for the non-zero-flag window
                    // test.
                    c.A3 = (uint)((int)c.V0 >> 13);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 13, c.A3, _sra);
                    // A1 = reference third coordinate, subtracted from both T5 and T3.
                    c.A1 = _mem.ReadU32(c.T7 + 8);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T7 + 8, c.A1);
                    uint _sub_2 = c.T5;
                    uint _sub_3 = c.A1;
                    c.V0 = _sub_2 - _sub_3;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 13, 5, c.V0, _sub_2, _sub_3);
                    uint _sll_2 = c.V0;
                    c.V0 = c.V0 << 2;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_2);
                    if((int)c.V0 >= 0)
                    {
                        uint _t3_7 = c.A3;
                        // Each +16 offset is folded into the next conversion's branch. S7 becomes
                        // the maximum first-coordinate cell plus 16, T5 the maximum
                        // third-coordinate cell plus 16, FP the minimum first-coordinate cell plus
                        // 16, and T3 the minimum third-coordinate cell plus 16. The raw cells stay
                        // in A3, A2, A0 and V1 for the window tests.
                        c.S7 = c.A3 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 7, unchecked((short)16), c.S7, _t3_7);
                    }
                    else
                    {
                        uint _t3_7 = c.A3;
                        c.S7 = c.A3 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 7, unchecked((short)16), c.S7, _t3_7);
                        uint _addi_1 = c.V0;
                        c.V0 = c.V0 + 8191;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_1);
                    }
                    uint _sra_1 = c.V0;
                    // A2 = raw maximum third-coordinate cell; its +16 form goes to T5 in the next
                    // step.
                    c.A2 = (uint)((int)c.V0 >> 13);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 13, c.A2, _sra_1);
                    uint _sub_4 = c.FP;
                    uint _sub_5 = c.V1;
                    c.V0 = _sub_4 - _sub_5;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 30, 3, c.V0, _sub_4, _sub_5);
                    uint _sll_3 = c.V0;
                    c.V0 = c.V0 << 2;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_3);
                    if((int)c.V0 >= 0)
                    {
                        uint _t3_8 = c.A2;
                        // T5 is written only here, after its raw maximum was consumed by the
                        // conversion above.
                        c.T5 = c.A2 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 6, unchecked((short)16), c.T5, _t3_8);
                    }
                    else
                    {
                        uint _t3_8 = c.A2;
                        c.T5 = c.A2 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 6, unchecked((short)16), c.T5, _t3_8);
                        uint _addi_2 = c.V0;
                        c.V0 = c.V0 + 8191;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_2);
                    }
                    uint _sra_2 = c.V0;
                    // A0 = raw minimum first-coordinate cell.
                    c.A0 = (uint)((int)c.V0 >> 13);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 13, c.A0, _sra_2);
                    uint _sub_6 = c.T3;
                    uint _sub_7 = c.A1;
                    c.V0 = _sub_6 - _sub_7;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 11, 5, c.V0, _sub_6, _sub_7);
                    uint _sll_4 = c.V0;
                    c.V0 = c.V0 << 2;
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_4);
                    if((int)c.V0 >= 0)
                    {
                        uint _t3_9 = c.A0;
                        // FP now takes the minimum first-coordinate cell plus 16, replacing the
                        // raw minimum it held.
                        c.FP = c.A0 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 4, unchecked((short)16), c.FP, _t3_9);
                    }
                    else
                    {
                        uint _t3_9 = c.A0;
                        c.FP = c.A0 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 4, unchecked((short)16), c.FP, _t3_9);
                        uint _addi_3 = c.V0;
                        c.V0 = c.V0 + 8191;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_3);
                    }
                    uint _sra_3 = c.V0;
                    // V1 = raw minimum third-coordinate cell; T3 gets it plus 16 in both flag
                    // arms.
                    c.V1 = (uint)((int)c.V0 >> 13);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_3);
                    // The flag from the fourth argument chooses the window. With zero, the offset
                    // cells must reach 0..31; otherwise the raw cells must reach −32..31, which is
                    // offset cells −16..47. Below, "column" means the first coordinate and "row"
                    // the third.
                    c.T6 = _mem.ReadU32(c.SP + 436);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 436, c.T6);
                    // _fillRows is set only when the polygon's cell box overlaps the chosen
                    // window. Without it, the table fill, the edge walk and the bitmap pass are
                    // all skipped for this slice.
                    bool _fillRows = false;
                    // Zero flag: overlap needs maximum column ≥ 0, maximum row ≥ 0, minimum column
                    // < 32 and minimum row < 32, all in offset cells. For example, columns 20..40
                    // and rows −3..5 overlap. A box whose maximum column is −1 fails the first
                    // test and leaves _fillRows false.
                    if(c.T6 == 0)
                    {
                        uint _t3_10 = c.V1;
                        c.T3 = c.V1 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, unchecked((short)16), c.T3, _t3_10);
                        // The tests run in the order maximum column, maximum row, minimum column,
                        // minimum row; failing any one of them ends the chain.
                        if((int)c.S7 >= 0)
                        {
                            if((int)c.T5 < 0)
                            {
                                uint _slti_3 = c.FP;
                                c.V0 = (uint)((int)c.FP < (int)(short)(32) ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)32), c.V0, _slti_3);
                            }
                            else
                            {
                                uint _slti_3 = c.FP;
                                c.V0 = (uint)((int)c.FP < (int)(short)(32) ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)32), c.V0, _slti_3);
                                if(c.V0 == 0)
                                {
                                    uint _slti_4 = c.T3;
                                    c.V0 = (uint)((int)c.T3 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, unchecked((short)32), c.V0, _slti_4);
                                }
                                else
                                {
                                    uint _slti_4 = c.T3;
                                    c.V0 = (uint)((int)c.T3 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, unchecked((short)32), c.V0, _slti_4);
                                    if(c.V0 == 0)
                                    {
                                        c.S7 = 31;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                    }
                                    else
                                    {
                                        c.S7 = 31;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                        // On overlap the polygon's own box is replaced by the
                                        // whole window: T3 and FP become 0 and S7 becomes 31, and
                                        // T5 is copied from S7 once filling starts.
                                        c.T3 = 0;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                                        c.FP = c.T3;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(30, 11, c.FP);
                                        _fillRows = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-zero flag: the same four tests on raw cells, maximum ≥ −32 and
                        // minimum < 32, which equals the window −16..47 in offset cells. A raw
                        // maximum column of −40 fails; −10 passes if the other three tests pass.
                        uint _t3_10 = c.V1;
                        c.T3 = c.V1 + 16;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, unchecked((short)16), c.T3, _t3_10);
                        uint _t2_3 = c.A3;
                        c.V0 = c.A3 + 32;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)32), c.V0, _t2_3);
                        // Adding 32 and testing the sign is how "raw cell ≥ −32" is checked for
                        // both maxima.
                        if((int)c.V0 < 0)
                        {
                            uint _t2_4 = c.A2;
                            c.V0 = c.A2 + 32;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)32), c.V0, _t2_4);
                        }
                        else
                        {
                            uint _t2_4 = c.A2;
                            c.V0 = c.A2 + 32;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)32), c.V0, _t2_4);
                            if((int)c.V0 < 0)
                            {
                                uint _slti_1 = c.A0;
                                c.V0 = (uint)((int)c.A0 < (int)(short)(32) ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)32), c.V0, _slti_1);
                            }
                            else
                            {
                                uint _slti_1 = c.A0;
                                c.V0 = (uint)((int)c.A0 < (int)(short)(32) ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)32), c.V0, _slti_1);
                                if(c.V0 == 0)
                                {
                                    uint _slti_2 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)32), c.V0, _slti_2);
                                }
                                else
                                {
                                    uint _slti_2 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)32), c.V0, _slti_2);
                                    if(c.V0 == 0)
                                    {
                                        // 4294967280 is −16 as a signed word. FP and T3 become −16
                                        // and S7 becomes 47, so func_8002D944 can be reached for
                                        // cells outside the 32×32 table, while table writes stay
                                        // limited to rows 0..31.
                                        c.FP = 4294967280;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                                    }
                                    else
                                    {
                                        c.FP = 4294967280;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                                        c.T3 = c.FP;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(11, 30, c.T3);
                                        c.S7 = 47;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                        _fillRows = true;
                                    }
                                }
                            }
                        }
                    }
                    // Everything from here through the bitmap pass runs only for slices whose cell
                    // box overlapped the window.
                    if(_fillRows)
                    {
                        // T5, the last allowed row, is set equal to S7, the last allowed column,
                        // so rows and columns share one window: 0..31 or −16..47.
                        c.T5 = c.S7;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(13, 23, c.T5);
                        // V1 is built as a 32-bit pattern (upper half, then the lower 16 bits
                        // OR-ed in) and stored 16 times from SP+264. That fills the 64-byte table:
                        // two signed bytes per row for 32 rows, the even byte a running minimum
                        // column and the odd byte a running maximum. A row still holding this
                        // pattern is one that no edge touched.
                        c.V1 = 4263575552;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint _t2_5 = c.V1;
                        c.V1 = c.V1 | 65057;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65057), c.V1, _t2_5);
                        uint _t3_11 = c.SP;
                        c.S1 = c.SP + 264;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)264), c.S1, _t3_11);
                        // A3 counts from 15 down to 0, so exactly 16 words are written; the extra
                        // step after the break leaves S1 one word past the table.
                        c.A3 = 15;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        while(true)
                        {
                            Interrupts.Poll(c, _mem);
                            _mem.WriteU32(c.S1, c.V1);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                            uint _t3_12 = c.A3;
                            c.A3 = c.A3 - 1;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t3_12);
                            if((int)c.A3 < 0)
                            {
                                break;
                            }
                            uint _t3_13 = c.S1;
                            c.S1 = c.S1 + 4;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, _t3_13);
                        }
                        uint _t3_14 = c.S1;
                        c.S1 = c.S1 + 4;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, _t3_14);
                        uint _t2_6 = c.T0;
                        // A3 = count − 1, and the do-while runs while it stays non-negative,
                        // giving one pass per edge. A2 walks the edge buffer two records (24
                        // bytes) per pass.
                        c.A3 = c.T0 - 1;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 8, unchecked((short)(-1)), c.A3, _t2_6);
                        // A3 is at least 2 here because the count is at least three, so the arm
                        // with the edge loop runs.
                        if((int)c.A3 < 0)
                        {
                            uint _t3_15 = c.SP;
                            c.A2 = c.SP + 120;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)120), c.A2, _t3_15);
                        }
                        else
                        {
                            uint _t3_15 = c.SP;
                            c.A2 = c.SP + 120;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)120), c.A2, _t3_15);
                            // For each edge: convert both endpoints to offset cells, order them by
                            // row, reject edges outside the row window, then take the sloped or
                            // the horizontal path.
                            do
                            {
                                Interrupts.Poll(c, _mem);
                                // The reference point is re-read because T7 and T6 are scratch. A0
                                // and A1 keep its first and third words for all four conversions
                                // of this edge.
                                c.T7 = _mem.ReadU32(c.SP + 432);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 432, c.T7);
                                c.V0 = _mem.ReadU32(c.A2);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                                c.A0 = _mem.ReadU32(c.T7);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T7, c.A0);
                                uint _sub_8 = c.V0;
                                uint _sub_9 = c.A0;
                                c.V0 = _sub_8 - _sub_9;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _sub_8, _sub_9);
                                uint _sll_5 = c.V0;
                                c.V0 = c.V0 << 2;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_5);
                                // Same divide-by-2048 toward zero as for the box. A non-negative
                                // product shifts directly; a negative one is shifted once, then
                                // biased by 8191 and shifted again, and the second result replaces
                                // the first.
                                if((int)c.V0 >= 0)
                                {
                                    uint _sra_4 = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 13);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_4);
                                }
                                else
                                {
                                    uint _sra_4 = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 13);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_4);
                                    uint _addi_4 = c.V0;
                                    c.V0 = c.V0 + 8191;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_4);
                                    uint _sra_5 = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 13);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_5);
                                }
                                c.T6 = _mem.ReadU32(c.SP + 432);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 432, c.T6);
                                c.V0 = _mem.ReadU32(c.A2 + 8);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
                                c.A1 = _mem.ReadU32(c.T6 + 8);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T6 + 8, c.A1);
                                uint _sub_10 = c.V0;
                                uint _sub_11 = c.A1;
                                c.V0 = _sub_10 - _sub_11;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, _sub_10, _sub_11);
                                uint _sll_6 = c.V0;
                                c.V0 = c.V0 << 2;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_6);
                                if((int)c.V0 >= 0)
                                {
                                    uint _t3_16 = c.V1;
                                    // S0 becomes the first endpoint's column in offset cells.
                                    c.S0 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, unchecked((short)16), c.S0, _t3_16);
                                }
                                else
                                {
                                    uint _t3_16 = c.V1;
                                    c.S0 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, unchecked((short)16), c.S0, _t3_16);
                                    uint _addi_5 = c.V0;
                                    c.V0 = c.V0 + 8191;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_5);
                                }
                                uint _t3_17 = c.A2;
                                // A2 moves to the second endpoint's record. Another 12 is added
                                // after the ordering step so the next edge starts at the following
                                // pair.
                                c.A2 = c.A2 + 12;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _t3_17);
                                uint _sra_6 = c.V0;
                                c.V1 = (uint)((int)c.V0 >> 13);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_6);
                                // The second endpoint's first word is converted with the same
                                // reference value still in A0.
                                c.V0 = _mem.ReadU32(c.A2);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                                uint _sub_12 = c.V0;
                                uint _sub_13 = c.A0;
                                c.V0 = _sub_12 - _sub_13;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _sub_12, _sub_13);
                                uint _sll_7 = c.V0;
                                c.V0 = c.V0 << 2;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_7);
                                if((int)c.V0 >= 0)
                                {
                                    uint _t3_18 = c.V1;
                                    // S2 becomes the first endpoint's row plus 16.
                                    c.S2 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, unchecked((short)16), c.S2, _t3_18);
                                }
                                else
                                {
                                    uint _t3_18 = c.V1;
                                    c.S2 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, unchecked((short)16), c.S2, _t3_18);
                                    uint _addi_6 = c.V0;
                                    c.V0 = c.V0 + 8191;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_6);
                                }
                                uint _sra_7 = c.V0;
                                c.V1 = (uint)((int)c.V0 >> 13);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, _sra_7);
                                // The second endpoint's third word is converted with the reference
                                // value still in A1.
                                c.V0 = _mem.ReadU32(c.A2 + 8);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
                                uint _sub_14 = c.V0;
                                uint _sub_15 = c.A1;
                                c.V0 = _sub_14 - _sub_15;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, _sub_14, _sub_15);
                                uint _sll_8 = c.V0;
                                c.V0 = c.V0 << 2;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_8);
                                if((int)c.V0 >= 0)
                                {
                                    uint _t3_19 = c.V1;
                                    // S4 becomes the second endpoint's column plus 16.
                                    c.S4 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, unchecked((short)16), c.S4, _t3_19);
                                }
                                else
                                {
                                    uint _t3_19 = c.V1;
                                    c.S4 = c.V1 + 16;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, unchecked((short)16), c.S4, _t3_19);
                                    uint _addi_7 = c.V0;
                                    c.V0 = c.V0 + 8191;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8191), c.V0, _addi_7);
                                }
                                uint _sra_8 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 13);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 13, c.V0, _sra_8);
                                uint _t3_20 = c.V0;
                                // S6 becomes the second endpoint's row plus 16.
                                c.S6 = c.V0 + 16;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)16), c.S6, _t3_20);
                                uint _slt_8 = c.S6;
                                uint _slt_9 = c.S2;
                                c.V0 = (uint)((int)_slt_8 < (int)_slt_9 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 18, c.V0, _slt_8, _slt_9);
                                // Orders the endpoints so that S2 ≤ S6, swapping the columns in S0
                                // and S4 along with the rows and using V1 as the temporary. For
                                // example, (S0,S2) = (10,7) and (S4,S6) = (3,2) become (3,2) and
                                // (10,7).
                                if(c.V0 == 0)
                                {
                                    uint _t3_21 = c.A2;
                                    // A2 steps past the edge's second record in both arms, so the
                                    // next pass reads a fresh pair.
                                    c.A2 = c.A2 + 12;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _t3_21);
                                }
                                else
                                {
                                    uint _t3_21 = c.A2;
                                    c.A2 = c.A2 + 12;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _t3_21);
                                    c.V1 = c.S2;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
                                    c.S2 = c.S6;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(18, 22, c.S2);
                                    c.S6 = c.V1;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(22, 3, c.S6);
                                    c.V1 = c.S0;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                    c.S0 = c.S4;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                                    c.S4 = c.V1;
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                                }
                                uint _slt_10 = c.T5;
                                uint _slt_11 = c.S2;
                                c.V0 = (uint)((int)_slt_10 < (int)_slt_11 ? 1 : 0);
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 18, c.V0, _slt_10, _slt_11);
                                // Rejects edges wholly outside the row window, where the starting
                                // row is past T5 or the ending row is before T3. With the 0..31
                                // window, rows 33..40 or −5..−1 produce nothing, and control falls
                                // through to the edge counter.
                                if(c.V0 != 0)
                                {
                                    uint _slt_12 = c.S6;
                                    uint _slt_13 = c.T3;
                                    c.V0 = (uint)((int)_slt_12 < (int)_slt_13 ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 11, c.V0, _slt_12, _slt_13);
                                }
                                else
                                {
                                    uint _slt_12 = c.S6;
                                    uint _slt_13 = c.T3;
                                    c.V0 = (uint)((int)_slt_12 < (int)_slt_13 ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 11, c.V0, _slt_12, _slt_13);
                                    // A0 = S6 − S2 is the row span dz, computed in every case that
                                    // was not rejected; zero means both endpoints share a row.
                                    if(c.V0 != 0)
                                    {
                                        uint _sub_16 = c.S6;
                                        uint _sub_17 = c.S2;
                                        c.A0 = _sub_16 - _sub_17;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 18, c.A0, _sub_16, _sub_17);
                                    }
                                    else
                                    {
                                        uint _sub_18 = c.S6;
                                        uint _sub_19 = c.S2;
                                        c.A0 = _sub_18 - _sub_19;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 18, c.A0, _sub_18, _sub_19);
                                        // A non-zero dz takes the sloped path. V1 becomes |S4 −
                                        // S0| and T1 becomes the column step, +1 or −1.
                                        if(c.A0 != 0)
                                        {
                                            uint _sub_20 = c.S4;
                                            uint _sub_21 = c.S0;
                                            c.V1 = _sub_20 - _sub_21;
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 20, 16, c.V1, _sub_20, _sub_21);
                                            // If dx is negative it is negated and T1 becomes
                                            // 4294967295, that is −1. For S0=10 and S4=3 this
                                            // gives V1 = 7 and T1 = −1.
                                            if((int)c.V1 >= 0)
                                            {
                                                c.T1 = 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                            }
                                            else
                                            {
                                                c.T1 = 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                                uint _sub_24 = 0;
                                                uint _sub_25 = c.V1;
                                                c.V1 = _sub_24 - _sub_25;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _sub_24, _sub_25);
                                                c.T1 = 4294967295;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                            }
                                            uint _slt_34 = c.T5;
                                            uint _slt_35 = c.S6;
                                            c.V0 = (uint)((int)_slt_34 < (int)_slt_35 ? 1 : 0);
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 22, c.V0, _slt_34, _slt_35);
                                            // S6 is capped at T5 so stepping stops at the last
                                            // allowed row. V0 = dz < |dx| picks the stepping mode:
                                            // zero means one row per step, non-zero means one
                                            // column per step.
                                            if(c.V0 == 0)
                                            {
                                                uint _slt_36 = c.A0;
                                                uint _slt_37 = c.V1;
                                                c.V0 = (uint)((int)_slt_36 < (int)_slt_37 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, _slt_36, _slt_37);
                                            }
                                            else
                                            {
                                                uint _slt_36 = c.A0;
                                                uint _slt_37 = c.V1;
                                                c.V0 = (uint)((int)_slt_36 < (int)_slt_37 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, _slt_36, _slt_37);
                                                uint _t3_33 = c.T5;
                                                c.S6 = _t3_33;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(22, 13, c.S6);
                                            }
                                            // Row-per-step mode, with T0 = 2|dx|, T2 = 2(|dx|−dz)
                                            // and error S3 = 2|dx|−dz. Each row step adds T0 when
                                            // S3 ≤ 0; otherwise it adds T2 and moves the column by
                                            // T1. For dz=4 and |dx|=2: T0=4, T2=−4, S3=0, and rows
                                            // 0..4 get columns x, x, x+1, x+1, x+2, ending on the
                                            // second endpoint.
                                            if(c.V0 == 0)
                                            {
                                                uint _t2_10 = c.A0;
                                                c.T0 = c.A0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 4, 1, c.T0, _t2_10);
                                                uint _yl_1 = c.V1;
                                                c.T0 = c.V1 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 3, 1, c.T0, _yl_1);
                                                uint _yl_2 = c.V1;
                                                uint _yl_3 = c.A0;
                                                c.V0 = _yl_2 - _yl_3;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, _yl_2, _yl_3);
                                                uint _yl_4 = c.V0;
                                                c.T2 = c.V0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 2, 1, c.T2, _yl_4);
                                                uint _yl_5 = c.S2;
                                                uint _yl_6 = c.T3;
                                                c.V0 = (uint)((int)_yl_5 < (int)_yl_6 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 11, c.V0, _yl_5, _yl_6);
                                                // If the starting row is below T3, steps are taken
                                                // without recording until S2 reaches T3, keeping the
                                                // column and error in step. With T3=0 and S2=−3,
                                                // three steps are made.
                                                if(c.V0 == 0)
                                                {
                                                    uint _yl_7 = c.T0;
                                                    uint _yl_8 = c.A0;
                                                    c.S3 = _yl_7 - _yl_8;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 8, 4, c.S3, _yl_7, _yl_8);
                                                }
                                                else
                                                {
                                                    uint _yl_7 = c.T0;
                                                    uint _yl_8 = c.A0;
                                                    c.S3 = _yl_7 - _yl_8;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 8, 4, c.S3, _yl_7, _yl_8);
                                                    do
                                                    {
                                                        Interrupts.Poll(c, _mem);
                                                        // Same error rule as in the main loop: the column
                                                        // moves only on steps where S3 was positive.
                                                        if((int)c.S3 <= 0)
                                                        {
                                                            uint _yl_9 = c.S3;
                                                            uint _yl_10 = c.T0;
                                                            c.S3 = _yl_9 + _yl_10;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, _yl_9, _yl_10);
                                                        }
                                                        else
                                                        {
                                                            uint _yl_9 = c.S3;
                                                            uint _yl_10 = c.T2;
                                                            c.S3 = _yl_9 + _yl_10;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 10, c.S3, _yl_9, _yl_10);
                                                            uint _yl_11 = c.S0;
                                                            uint _yl_12 = c.T1;
                                                            c.S0 = _yl_11 + _yl_12;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _yl_11, _yl_12);
                                                        }
                                                        uint _yl_13 = c.S2;
                                                        c.S2 = c.S2 + 1;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _yl_13);
                                                        uint _yl_14 = c.S2;
                                                        uint _yl_15 = c.T3;
                                                        c.V0 = (uint)((int)_yl_14 < (int)_yl_15 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 11, c.V0, _yl_14, _yl_15);
                                                    } while(c.V0 != 0);
                                                }
                                                // The table row address uses max(S2, 0). A
                                                // still-negative row (possible only in the −16
                                                // window) points at row 0. S1 and S4 advance only
                                                // after an in-range row is written, so they are
                                                // still on row 0 when S2 reaches it.
                                                if((int)c.S2 >= 0)
                                                {
                                                    c.V0 = c.S2;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                                                }
                                                else
                                                {
                                                    c.V0 = c.S2;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                                                    c.V0 = 0;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                                }
                                                uint _yl_16 = c.V0;
                                                // Each row takes two bytes, hence the doubling of
                                                // the row index.
                                                c.V0 = c.V0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _yl_16);
                                                c.T7 = _mem.ReadU32(c.SP + 344);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 344, c.T7);
                                                // S5 counts down the cells between func_8002D944
                                                // calls; starting at zero makes the first in-window
                                                // cell call at once.
                                                c.S5 = 0;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                                // A0 = 12345 means "no pending cell"; the flush
                                                // after the loop compares against this same value.
                                                c.A0 = 12345;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                uint _yl_17 = c.T7;
                                                uint _yl_18 = c.V0;
                                                c.S1 = _yl_17 + _yl_18;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(17, 15, 2, c.S1, _yl_17, _yl_18);
                                                uint _yl_19 = c.S1;
                                                // S4 addresses the row's maximum byte, one past S1's
                                                // minimum byte. Both step by 2 so they stay paired.
                                                c.S4 = c.S1 + 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, unchecked((short)1), c.S4, _yl_19);
                                                uint _yl_20 = c.S2;
                                                // The unsigned compare with 32 accepts rows 0..31
                                                // and rejects negative rows, which wrap to large
                                                // values, in a single test. V0 carries the result to
                                                // the loop top.
                                                c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _yl_20);
                                                while(true)
                                                {
                                                    Interrupts.Poll(c, _mem);
                                                    // For in-range rows the column is clamped to −1..32
                                                    // before the table update. S0=40 stores 32 and S0=−5
                                                    // stores −1; both values lie outside the 0..31 bit
                                                    // range used by the bitmap pass.
                                                    if(c.V0 == 0)
                                                    {
                                                        uint _yl_21 = c.S0;
                                                        c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _yl_21);
                                                    }
                                                    else
                                                    {
                                                        uint _yl_21 = c.S0;
                                                        c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _yl_21);
                                                        // A column below −1 is replaced by −1.
                                                        if(c.V0 == 0)
                                                        {
                                                            c.V1 = c.S0;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                        }
                                                        else
                                                        {
                                                            c.V1 = c.S0;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                            c.V1 = 4294967295;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        uint _yl_22 = c.V1;
                                                        c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _yl_22);
                                                        // A column of 33 or more is replaced by 32.
                                                        if(c.V0 == 0)
                                                        {
                                                            c.V1 = 32;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        // Table bytes are read sign-extended, so negative
                                                        // stored values compare as negative.
                                                        // PgxpCpu.Invalidate marks V0 as untracked after
                                                        // each byte load, and byte stores use InvalidateMem
                                                        // in the same way.
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _yl_23 = c.V1;
                                                        uint _yl_24 = c.V0;
                                                        c.V0 = (uint)((int)_yl_23 < (int)_yl_24 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _yl_23, _yl_24);
                                                        // Lowers this row's minimum when the clamped column
                                                        // is smaller.
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S1, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                        }
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S4);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _yl_25 = c.V0;
                                                        uint _yl_26 = c.V1;
                                                        c.V0 = (uint)((int)_yl_25 < (int)_yl_26 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _yl_25, _yl_26);
                                                        // Raises this row's maximum when the clamped column
                                                        // is larger.
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S4, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, c.V1);
                                                        }
                                                        // Both pointers move to the next row only after an
                                                        // in-range row was written; out-of-range rows leave
                                                        // them where they are.
                                                        uint _yl_27 = c.S4;
                                                        c.S4 = c.S4 + 2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)2), c.S4, _yl_27);
                                                        uint _yl_28 = c.S1;
                                                        c.S1 = c.S1 + 2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, _yl_28);
                                                    }
                                                    // The per-cell call runs only with a non-zero flag
                                                    // and FP ≤ S0 ≤ S7, the column window. The row is
                                                    // already inside the window because of the
                                                    // pre-stepping and the capped S6.
                                                    c.T6 = _mem.ReadU32(c.SP + 436);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 436, c.T6);
                                                    if(c.T6 == 0)
                                                    {
                                                        uint _yl_29 = c.S0;
                                                        uint _yl_30 = c.FP;
                                                        c.V0 = (uint)((int)_yl_29 < (int)_yl_30 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _yl_29, _yl_30);
                                                    }
                                                    else
                                                    {
                                                        uint _yl_29 = c.S0;
                                                        uint _yl_30 = c.FP;
                                                        c.V0 = (uint)((int)_yl_29 < (int)_yl_30 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _yl_29, _yl_30);
                                                        if(c.V0 != 0)
                                                        {
                                                            uint _yl_31 = c.S7;
                                                            uint _yl_32 = c.S0;
                                                            c.V0 = (uint)((int)_yl_31 < (int)_yl_32 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 16, c.V0, _yl_31, _yl_32);
                                                        }
                                                        else
                                                        {
                                                            uint _yl_31 = c.S7;
                                                            uint _yl_32 = c.S0;
                                                            c.V0 = (uint)((int)_yl_31 < (int)_yl_32 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 16, c.V0, _yl_31, _yl_32);
                                                            // S5 is decremented for each in-window cell. While
                                                            // it stays positive the cell is only remembered
                                                            // (column in A0, row at SP+340); when it reaches
                                                            // zero, func_8002D944 is called and S5 is reset to
                                                            // 8. Ten in-window cells give calls at cells 1 and
                                                            // 9, and cell 10 is flushed after the loop.
                                                            if(c.V0 == 0)
                                                            {
                                                                uint _yl_33 = c.S5;
                                                                c.S5 = c.S5 - 1;
                                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(-1)), c.S5, _yl_33);
                                                                if((int)c.S5 > 0)
                                                                {
                                                                    uint _yl_34 = c.S0;
                                                                    // A0 is first set to S0 − 16 and then replaced with
                                                                    // S0, so the pending column is kept in offset form
                                                                    // and the −16 is applied when it is flushed.
                                                                    c.A0 = c.S0 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _yl_34);
                                                                    c.A0 = c.S0;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                                    // The pending cell's row is kept at SP+340 because
                                                                    // no register is free to hold it across the loop.
                                                                    _mem.WriteU32(c.SP + 340, c.S2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 340, c.S2);
                                                                }
                                                                else
                                                                {
                                                                    uint _yl_34 = c.S0;
                                                                    c.A0 = c.S0 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _yl_34);
                                                                    c.S5 = 8;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                                                                    uint _yl_35 = c.S2;
                                                                    c.A1 = c.S2 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)(-16)), c.A1, _yl_35);
                                                                    // Several registers are spilled because a MIPS
                                                                    // callee may change argument and temporary
                                                                    // registers: A2 (edge pointer), A3 (edge counter),
                                                                    // T0..T2 (error increments and column step), and T3
                                                                    // and T5 (row window). S0..S7 and FP are not
                                                                    // spilled, as a callee must preserve them.
                                                                    _mem.WriteU32(c.SP + 352, c.A2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 352, c.A2);
                                                                    _mem.WriteU32(c.SP + 356, c.A3);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 356, c.A3);
                                                                    _mem.WriteU32(c.SP + 360, c.T0);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 360, c.T0);
                                                                    _mem.WriteU32(c.SP + 364, c.T1);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 364, c.T1);
                                                                    _mem.WriteU32(c.SP + 368, c.T2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 368, c.T2);
                                                                    _mem.WriteU32(c.SP + 372, c.T3);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 372, c.T3);
                                                                    _mem.WriteU32(c.SP + 380, c.T5);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 380, c.T5);
                                                                    c.RA = 2147672916;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                                    // func_8002D944 receives the cell relative to the
                                                                    // reference point: column − 16 in A0 and row − 16 in
                                                                    // A1.
                                                                    func_8002D944(c, _mem);
                                                                    // The spilled registers are reloaded from the same
                                                                    // slots, so the stepping resumes with unchanged
                                                                    // increments and bounds.
                                                                    c.A2 = _mem.ReadU32(c.SP + 352);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 352, c.A2);
                                                                    c.A3 = _mem.ReadU32(c.SP + 356);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 356, c.A3);
                                                                    c.T0 = _mem.ReadU32(c.SP + 360);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 360, c.T0);
                                                                    c.T1 = _mem.ReadU32(c.SP + 364);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 364, c.T1);
                                                                    c.T2 = _mem.ReadU32(c.SP + 368);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 368, c.T2);
                                                                    c.T3 = _mem.ReadU32(c.SP + 372);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 372, c.T3);
                                                                    c.T5 = _mem.ReadU32(c.SP + 380);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 380, c.T5);
                                                                    // After the report A0 returns to the marker, so the
                                                                    // flush does not repeat this cell.
                                                                    c.A0 = 12345;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The error step uses the same rule as the
                                                    // pre-stepping: the column changes only when S3 was
                                                    // positive.
                                                    if((int)c.S3 <= 0)
                                                    {
                                                        uint _yl_36 = c.S3;
                                                        uint _yl_37 = c.T0;
                                                        c.S3 = _yl_36 + _yl_37;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, _yl_36, _yl_37);
                                                    }
                                                    else
                                                    {
                                                        uint _yl_36 = c.S3;
                                                        uint _yl_37 = c.T2;
                                                        c.S3 = _yl_36 + _yl_37;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 10, c.S3, _yl_36, _yl_37);
                                                        uint _yl_38 = c.S0;
                                                        uint _yl_39 = c.T1;
                                                        c.S0 = _yl_38 + _yl_39;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _yl_38, _yl_39);
                                                    }
                                                    uint _yl_40 = c.S2;
                                                    c.S2 = c.S2 + 1;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _yl_40);
                                                    // The loop ends once S2 passes S6, so the capped
                                                    // last row is included; V0 is refreshed for the next
                                                    // pass's table test.
                                                    uint _yl_41 = c.S6;
                                                    uint _yl_42 = c.S2;
                                                    c.V0 = (uint)((int)_yl_41 < (int)_yl_42 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 18, c.V0, _yl_41, _yl_42);
                                                    if(c.V0 != 0)
                                                    {
                                                        break;
                                                    }
                                                    uint _yl_43 = c.S2;
                                                    c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _yl_43);
                                                }
                                                uint _yl_44 = c.S2;
                                                c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _yl_44);
                                            }
                                            else
                                            {
                                                // Column-per-step mode, with T0 = 2dz, T2 =
                                                // 2(dz−|dx|) and error S3 = 2dz−|dx|; the column
                                                // moves every step and the row only when S3 > 0. For
                                                // |dx|=4 and dz=2: T0=4, T2=−4, S3=0, giving (x,r),
                                                // (x+1,r), (x+2,r+1), (x+3,r+1), (x+4,r+2).
                                                uint _t2_10 = c.A0;
                                                c.T0 = c.A0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 4, 1, c.T0, _t2_10);
                                                uint _sub_26 = c.A0;
                                                uint _sub_27 = c.V1;
                                                c.V0 = _sub_26 - _sub_27;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, _sub_26, _sub_27);
                                                uint _t2_11 = c.V0;
                                                c.T2 = c.V0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 2, 1, c.T2, _t2_11);
                                                uint _slt_38 = c.S2;
                                                uint _slt_39 = c.T3;
                                                c.V0 = (uint)((int)_slt_38 < (int)_slt_39 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 11, c.V0, _slt_38, _slt_39);
                                                // Pre-steps rows below T3 without recording. Each
                                                // pass moves the column by T1 exactly once, either
                                                // inside the loop or, on the last pass, after the
                                                // break, which sits between the row check and the
                                                // column step.
                                                if(c.V0 == 0)
                                                {
                                                    uint _sub_28 = c.T0;
                                                    uint _sub_29 = c.V1;
                                                    c.S3 = _sub_28 - _sub_29;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 8, 3, c.S3, _sub_28, _sub_29);
                                                }
                                                else
                                                {
                                                    uint _sub_30 = c.T0;
                                                    uint _sub_31 = c.V1;
                                                    c.S3 = _sub_30 - _sub_31;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 8, 3, c.S3, _sub_30, _sub_31);
                                                    while(true)
                                                    {
                                                        Interrupts.Poll(c, _mem);
                                                        if((int)c.S3 <= 0)
                                                        {
                                                            uint _t2_12 = c.S3;
                                                            uint _t2_13 = c.T0;
                                                            c.S3 = _t2_12 + _t2_13;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, _t2_12, _t2_13);
                                                        }
                                                        else
                                                        {
                                                            uint _t2_14 = c.S3;
                                                            uint _t2_15 = c.T2;
                                                            c.S3 = _t2_14 + _t2_15;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 10, c.S3, _t2_14, _t2_15);
                                                            uint _t2_16 = c.S2;
                                                            c.S2 = c.S2 + 1;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _t2_16);
                                                        }
                                                        uint _slt_40 = c.S2;
                                                        uint _slt_41 = c.T3;
                                                        c.V0 = (uint)((int)_slt_40 < (int)_slt_41 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 11, c.V0, _slt_40, _slt_41);
                                                        if(c.V0 == 0)
                                                        {
                                                            break;
                                                        }
                                                        uint _t2_19 = c.S0;
                                                        uint _t2_20 = c.T1;
                                                        c.S0 = _t2_19 + _t2_20;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _t2_19, _t2_20);
                                                    }
                                                    uint _t2_21 = c.S0;
                                                    uint _t2_22 = c.T1;
                                                    c.S0 = _t2_21 + _t2_22;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _t2_21, _t2_22);
                                                }
                                                // The row address again uses max(S2, 0), as in the
                                                // row-per-step mode.
                                                if((int)c.S2 >= 0)
                                                {
                                                    uint _t3_34 = c.S2;
                                                    c.V0 = _t3_34;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                                                }
                                                else
                                                {
                                                    uint _t3_34 = c.S2;
                                                    c.V0 = _t3_34;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                                                    c.V0 = 0;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                                }
                                                c.T7 = _mem.ReadU32(c.SP + 344);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 344, c.T7);
                                                uint _t2_23 = c.V0;
                                                c.V0 = c.V0 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _t2_23);
                                                uint _add_5 = c.T7;
                                                uint _add_6 = c.V0;
                                                c.S1 = _add_5 + _add_6;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(17, 15, 2, c.S1, _add_5, _add_6);
                                                uint _slti_9 = c.S2;
                                                c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _slti_9);
                                                // The starting cell is written into its row when
                                                // that row is 0..31, with the same −1..32 clamp; S5
                                                // is reset to zero on every path.
                                                if(c.V0 == 0)
                                                {
                                                    uint _slti_10 = c.S0;
                                                    c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _slti_10);
                                                    c.S5 = 0;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                                }
                                                else
                                                {
                                                    uint _slti_10 = c.S0;
                                                    c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _slti_10);
                                                    if(c.V0 == 0)
                                                    {
                                                        uint _t3_36 = c.S0;
                                                        c.V1 = _t3_36;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                    }
                                                    else
                                                    {
                                                        uint _t3_36 = c.S0;
                                                        c.V1 = _t3_36;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                        c.V1 = 4294967295;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                    }
                                                    uint _slti_11 = c.V1;
                                                    c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_11);
                                                    if(c.V0 == 0)
                                                    {
                                                        c.V1 = 32;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                    }
                                                    c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                    uint _slt_42 = c.V1;
                                                    uint _slt_43 = c.V0;
                                                    c.V0 = (uint)((int)_slt_42 < (int)_slt_43 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _slt_42, _slt_43);
                                                    if(c.V0 != 0)
                                                    {
                                                        _mem.WriteU8(c.S1, (byte)c.V1);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                    }
                                                    c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1 + 1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                    uint _slt_44 = c.V0;
                                                    uint _slt_45 = c.V1;
                                                    c.V0 = (uint)((int)_slt_44 < (int)_slt_45 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _slt_44, _slt_45);
                                                    if(c.V0 == 0)
                                                    {
                                                        c.S5 = 0;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                                    }
                                                    else
                                                    {
                                                        c.S5 = 0;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                                        _mem.WriteU8(c.S1 + 1, (byte)c.V1);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1, c.V1);
                                                        c.S5 = 0;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                                    }
                                                }
                                                // Marker for "no pending cell", as in the other
                                                // mode.
                                                c.A0 = 12345;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                uint _add_7 = c.S4;
                                                uint _add_8 = c.T1;
                                                // T4 = end column + step, one past the end. Walking
                                                // from 20 down to 17 with T1 = −1 gives T4 = 16, and
                                                // the loop stops when S0 reaches it.
                                                c.T4 = _add_7 + _add_8;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(12, 20, 9, c.T4, _add_7, _add_8);
                                                uint _t3_37 = c.S1;
                                                // S4 is reused as the maximum-byte pointer, which is
                                                // why T4 had to be taken from it first.
                                                c.S4 = _t3_37 + 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, unchecked((short)1), c.S4, _t3_37);
                                                // Main column-per-step loop. The table is written
                                                // only when the row changes: the row being left gets
                                                // its current column and the row entered gets the
                                                // new one. Steps within a row go only through the
                                                // call logic.
                                                while(true)
                                                {
                                                    Interrupts.Poll(c, _mem);
                                                    // Same call gating and eight-cell cadence as in the
                                                    // row-per-step loop.
                                                    c.T6 = _mem.ReadU32(c.SP + 436);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 436, c.T6);
                                                    if(c.T6 == 0)
                                                    {
                                                        uint _slt_46 = c.S0;
                                                        uint _slt_47 = c.FP;
                                                        c.V0 = (uint)((int)_slt_46 < (int)_slt_47 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _slt_46, _slt_47);
                                                    }
                                                    else
                                                    {
                                                        uint _slt_46 = c.S0;
                                                        uint _slt_47 = c.FP;
                                                        c.V0 = (uint)((int)_slt_46 < (int)_slt_47 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _slt_46, _slt_47);
                                                        if(c.V0 != 0)
                                                        {
                                                            uint _slt_48 = c.S7;
                                                            uint _slt_49 = c.S0;
                                                            c.V0 = (uint)((int)_slt_48 < (int)_slt_49 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 16, c.V0, _slt_48, _slt_49);
                                                        }
                                                        else
                                                        {
                                                            uint _slt_48 = c.S7;
                                                            uint _slt_49 = c.S0;
                                                            c.V0 = (uint)((int)_slt_48 < (int)_slt_49 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 16, c.V0, _slt_48, _slt_49);
                                                            if(c.V0 == 0)
                                                            {
                                                                uint _t2_26 = c.S5;
                                                                c.S5 = c.S5 - 1;
                                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(-1)), c.S5, _t2_26);
                                                                if((int)c.S5 > 0)
                                                                {
                                                                    uint _t3_38 = c.S0;
                                                                    c.A0 = c.S0 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_38);
                                                                    uint _t3_40 = c.S0;
                                                                    c.A0 = _t3_40;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                                    _mem.WriteU32(c.SP + 340, c.S2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 340, c.S2);
                                                                }
                                                                else
                                                                {
                                                                    uint _t3_38 = c.S0;
                                                                    c.A0 = c.S0 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_38);
                                                                    c.S5 = 8;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                                                                    uint _t3_39 = c.S2;
                                                                    c.A1 = c.S2 - 16;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)(-16)), c.A1, _t3_39);
                                                                    _mem.WriteU32(c.SP + 352, c.A2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 352, c.A2);
                                                                    _mem.WriteU32(c.SP + 356, c.A3);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 356, c.A3);
                                                                    _mem.WriteU32(c.SP + 360, c.T0);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 360, c.T0);
                                                                    _mem.WriteU32(c.SP + 364, c.T1);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 364, c.T1);
                                                                    _mem.WriteU32(c.SP + 368, c.T2);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 368, c.T2);
                                                                    _mem.WriteU32(c.SP + 372, c.T3);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 372, c.T3);
                                                                    // T4, the end column, is spilled here as well,
                                                                    // because this mode still needs it after the call.
                                                                    _mem.WriteU32(c.SP + 376, c.T4);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 376, c.T4);
                                                                    _mem.WriteU32(c.SP + 380, c.T5);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 380, c.T5);
                                                                    c.RA = 2147672348;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                                    func_8002D944(c, _mem);
                                                                    c.A2 = _mem.ReadU32(c.SP + 352);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 352, c.A2);
                                                                    c.A3 = _mem.ReadU32(c.SP + 356);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 356, c.A3);
                                                                    c.T0 = _mem.ReadU32(c.SP + 360);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 360, c.T0);
                                                                    c.T1 = _mem.ReadU32(c.SP + 364);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 364, c.T1);
                                                                    c.T2 = _mem.ReadU32(c.SP + 368);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 368, c.T2);
                                                                    c.T3 = _mem.ReadU32(c.SP + 372);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 372, c.T3);
                                                                    c.T4 = _mem.ReadU32(c.SP + 376);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 376, c.T4);
                                                                    c.T5 = _mem.ReadU32(c.SP + 380);
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 380, c.T5);
                                                                    c.A0 = 12345;
                                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // S3 ≤ 0 keeps the row: add T0, move the column and
                                                    // return to the top, unless the column reached T4,
                                                    // which ends the edge.
                                                    if((int)c.S3 > 0)
                                                    {
                                                        uint _slti_12 = c.S2;
                                                        c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _slti_12);
                                                    }
                                                    else
                                                    {
                                                        uint _slti_12 = c.S2;
                                                        c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _slti_12);
                                                        uint _t2_31 = c.S0;
                                                        uint _t2_32 = c.T1;
                                                        c.S0 = _t2_31 + _t2_32;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _t2_31, _t2_32);
                                                        // On reaching T4 the error is still updated before
                                                        // leaving.
                                                        if(c.S0 == c.T4)
                                                        {
                                                            uint _t2_27 = c.S3;
                                                            uint _t2_28 = c.T0;
                                                            c.S3 = _t2_27 + _t2_28;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, _t2_27, _t2_28);
                                                            break;
                                                        }
                                                        uint _t2_29 = c.S3;
                                                        uint _t2_30 = c.T0;
                                                        c.S3 = _t2_29 + _t2_30;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, _t2_29, _t2_30);
                                                        // continue goes back to the loop top, where the new
                                                        // column passes through the call gating.
                                                        continue;
                                                    }
                                                    // S3 > 0 means the row changes. The error gets T2,
                                                    // and if the current row is 0..31 its minimum and
                                                    // maximum are updated with the current column and
                                                    // both pointers advance.
                                                    if(c.V0 == 0)
                                                    {
                                                        uint _xs_1 = c.S3;
                                                        uint _xs_2 = c.T2;
                                                        c.S3 = _xs_1 + _xs_2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 10, c.S3, _xs_1, _xs_2);
                                                    }
                                                    else
                                                    {
                                                        uint _xs_1 = c.S3;
                                                        uint _xs_2 = c.T2;
                                                        c.S3 = _xs_1 + _xs_2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 10, c.S3, _xs_1, _xs_2);
                                                        uint _slti_14 = c.S0;
                                                        c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _slti_14);
                                                        if(c.V0 == 0)
                                                        {
                                                            uint _t3_42 = c.S0;
                                                            c.V1 = _t3_42;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                        }
                                                        else
                                                        {
                                                            uint _t3_42 = c.S0;
                                                            c.V1 = _t3_42;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                            c.V1 = 4294967295;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        uint _slti_15 = c.V1;
                                                        c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_15);
                                                        if(c.V0 == 0)
                                                        {
                                                            c.V1 = 32;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _slt_52 = c.V1;
                                                        uint _slt_53 = c.V0;
                                                        c.V0 = (uint)((int)_slt_52 < (int)_slt_53 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _slt_52, _slt_53);
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S1, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                        }
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S4);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _slt_54 = c.V0;
                                                        uint _slt_55 = c.V1;
                                                        c.V0 = (uint)((int)_slt_54 < (int)_slt_55 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _slt_54, _slt_55);
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S4, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, c.V1);
                                                        }
                                                        uint _t3_43 = c.S4;
                                                        // Both pointers move on to the entered row before
                                                        // that row is written further down.
                                                        c.S4 = c.S4 + 2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)2), c.S4, _t3_43);
                                                        uint _t3_44 = c.S1;
                                                        c.S1 = c.S1 + 2;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, _t3_44);
                                                    }
                                                    uint _t2_33 = c.S0;
                                                    uint _t2_34 = c.T1;
                                                    // The column moves by T1 after the row bookkeeping;
                                                    // reaching T4 ends the edge before the row count
                                                    // changes.
                                                    c.S0 = _t2_33 + _t2_34;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 9, c.S0, _t2_33, _t2_34);
                                                    if(c.S0 == c.T4)
                                                    {
                                                        break;
                                                    }
                                                    uint _t3_45 = c.S2;
                                                    // The row advances, and passing S6 ends the edge; V0
                                                    // is refreshed on the way out.
                                                    c.S2 = c.S2 + 1;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _t3_45);
                                                    uint _slt_58 = c.S6;
                                                    uint _slt_59 = c.S2;
                                                    c.V0 = (uint)((int)_slt_58 < (int)_slt_59 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 18, c.V0, _slt_58, _slt_59);
                                                    if(c.V0 != 0)
                                                    {
                                                        uint _slti_16 = c.S2;
                                                        c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _slti_16);
                                                        break;
                                                    }
                                                    uint _slti_17 = c.S2;
                                                    c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _slti_17);
                                                    // The entered row, if it is 0..31, receives the new
                                                    // column through the pointers already advanced.
                                                    if(c.V0 == 0)
                                                    {
                                                        uint _xs_3 = c.S0;
                                                        c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _xs_3);
                                                    }
                                                    else
                                                    {
                                                        uint _xs_3 = c.S0;
                                                        c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _xs_3);
                                                        if(c.V0 == 0)
                                                        {
                                                            c.V1 = c.S0;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                        }
                                                        else
                                                        {
                                                            c.V1 = c.S0;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                            c.V1 = 4294967295;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        uint _xs_4 = c.V1;
                                                        c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _xs_4);
                                                        if(c.V0 == 0)
                                                        {
                                                            c.V1 = 32;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                        }
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _xs_5 = c.V1;
                                                        uint _xs_6 = c.V0;
                                                        c.V0 = (uint)((int)_xs_5 < (int)_xs_6 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _xs_5, _xs_6);
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S1, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                        }
                                                        c.V0 = (uint)(sbyte)_mem.ReadU8(c.S4);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                        uint _xs_7 = c.V0;
                                                        uint _xs_8 = c.V1;
                                                        c.V0 = (uint)((int)_xs_7 < (int)_xs_8 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _xs_7, _xs_8);
                                                        if(c.V0 != 0)
                                                        {
                                                            _mem.WriteU8(c.S4, (byte)c.V1);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, c.V1);
                                                        }
                                                    }
                                                }
                                            }
                                            // Flush: with a non-zero flag and a pending column in
                                            // A0 (anything but 12345), func_8002D944 is called
                                            // once more for that column and the row saved at
                                            // SP+340.
                                            c.T7 = _mem.ReadU32(c.SP + 436);
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 436, c.T7);
                                            if(c.T7 == 0)
                                            {
                                                c.V0 = 12345;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            }
                                            else
                                            {
                                                c.V0 = 12345;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                if(c.A0 == c.V0)
                                                {
                                                    uint _t2_35 = c.A0;
                                                    // A0 drops by 16 in both arms; on the pending arm it
                                                    // becomes the column argument.
                                                    c.A0 = c.A0 - 16;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-16)), c.A0, _t2_35);
                                                }
                                                else
                                                {
                                                    uint _t2_36 = c.A0;
                                                    c.A0 = c.A0 - 16;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-16)), c.A0, _t2_36);
                                                    c.T6 = _mem.ReadU32(c.SP + 340);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 340, c.T6);
                                                    // Only A2, A3, T3 and T5 are spilled here, because
                                                    // the step registers are recomputed at the start of
                                                    // each sloped edge.
                                                    _mem.WriteU32(c.SP + 352, c.A2);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 352, c.A2);
                                                    _mem.WriteU32(c.SP + 356, c.A3);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 356, c.A3);
                                                    _mem.WriteU32(c.SP + 372, c.T3);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 372, c.T3);
                                                    _mem.WriteU32(c.SP + 380, c.T5);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 380, c.T5);
                                                    uint _t3_47 = c.T6;
                                                    c.A1 = c.T6 - 16;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 14, unchecked((short)(-16)), c.A1, _t3_47);
                                                    c.RA = 2147673052;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                    func_8002D944(c, _mem);
                                                    c.T5 = _mem.ReadU32(c.SP + 380);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 380, c.T5);
                                                    c.T3 = _mem.ReadU32(c.SP + 372);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 372, c.T3);
                                                    c.A3 = _mem.ReadU32(c.SP + 356);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 356, c.A3);
                                                    c.A2 = _mem.ReadU32(c.SP + 352);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 352, c.A2);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Horizontal edge (dz = 0): S0 and S4 are its two
                                            // columns, both in row S2.
                                            uint _sub_22 = c.S4;
                                            uint _sub_23 = c.S0;
                                            c.V1 = _sub_22 - _sub_23;
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 20, 16, c.V1, _sub_22, _sub_23);
                                            uint _sltiu = c.S2;
                                            c.V0 = (uint)(c.S2 < (ushort)(32) ? 1 : 0);
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, unchecked((ushort)32), c.V0, _sltiu);
                                            // If the row is 0..31, each column is clamped to
                                            // −1..32 and folded into the row's minimum and maximum
                                            // bytes. The row then covers the whole edge, whichever
                                            // endpoint is smaller.
                                            if(c.V0 == 0)
                                            {
                                                uint _sll_9 = c.S2;
                                                c.V0 = c.S2 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, _sll_9);
                                            }
                                            else
                                            {
                                                uint _sll_9 = c.S2;
                                                c.V0 = c.S2 << 1;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, _sll_9);
                                                c.T7 = _mem.ReadU32(c.SP + 344);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 344, c.T7);
                                                uint _add_3 = c.T7;
                                                uint _add_4 = c.V0;
                                                c.S1 = _add_3 + _add_4;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Add(17, 15, 2, c.S1, _add_3, _add_4);
                                                uint _slti_5 = c.S0;
                                                c.V0 = (uint)((int)c.S0 < (int)(short)(-1) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(-1)), c.V0, _slti_5);
                                                if(c.V0 == 0)
                                                {
                                                    uint _t3_22 = c.S0;
                                                    c.V1 = _t3_22;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                }
                                                else
                                                {
                                                    uint _t3_22 = c.S0;
                                                    c.V1 = _t3_22;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                    c.V1 = 4294967295;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                }
                                                uint _slti_6 = c.V1;
                                                c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_6);
                                                if(c.V0 == 0)
                                                {
                                                    c.V1 = 32;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                }
                                                c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                uint _slt_14 = c.V1;
                                                uint _slt_15 = c.V0;
                                                c.V0 = (uint)((int)_slt_14 < (int)_slt_15 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _slt_14, _slt_15);
                                                if(c.V0 != 0)
                                                {
                                                    _mem.WriteU8(c.S1, (byte)c.V1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                }
                                                c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1 + 1);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                uint _slt_16 = c.V0;
                                                uint _slt_17 = c.V1;
                                                c.V0 = (uint)((int)_slt_16 < (int)_slt_17 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _slt_16, _slt_17);
                                                if(c.V0 != 0)
                                                {
                                                    _mem.WriteU8(c.S1 + 1, (byte)c.V1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1, c.V1);
                                                }
                                                // The second column gets the same clamp: below −1
                                                // becomes −1, and 33 or more becomes 32.
                                                c.V1 = c.S4;
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
                                                uint _slti_7 = c.S4;
                                                c.V0 = (uint)((int)c.S4 < (int)(short)(-1) ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(-1)), c.V0, _slti_7);
                                                if(c.V0 == 0)
                                                {
                                                    uint _slti_8 = c.V1;
                                                    c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_8);
                                                }
                                                else
                                                {
                                                    uint _slti_8 = c.V1;
                                                    c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_8);
                                                    c.V1 = 4294967295;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                    uint _slti_8b = c.V1;
                                                    c.V0 = (uint)((int)c.V1 < (int)(short)(33) ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)33), c.V0, _slti_8b);
                                                }
                                                if(c.V0 == 0)
                                                {
                                                    c.V1 = 32;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                }
                                                c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                uint _slt_18 = c.V1;
                                                uint _slt_19 = c.V0;
                                                c.V0 = (uint)((int)_slt_18 < (int)_slt_19 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _slt_18, _slt_19);
                                                if(c.V0 != 0)
                                                {
                                                    _mem.WriteU8(c.S1, (byte)c.V1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                                }
                                                c.V0 = (uint)(sbyte)_mem.ReadU8(c.S1 + 1);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                uint _slt_20 = c.V0;
                                                uint _slt_21 = c.V1;
                                                c.V0 = (uint)((int)_slt_20 < (int)_slt_21 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _slt_20, _slt_21);
                                                if(c.V0 != 0)
                                                {
                                                    _mem.WriteU8(c.S1 + 1, (byte)c.V1);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1, c.V1);
                                                }
                                            }
                                            // With a non-zero flag the horizontal edge is also
                                            // reported cell by cell, independent of whether its
                                            // row was inside the table.
                                            c.T6 = _mem.ReadU32(c.SP + 436);
                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 436, c.T6);
                                            if(c.T6 == 0)
                                            {
                                                uint _slt_22 = c.S4;
                                                uint _slt_23 = c.S0;
                                                c.V0 = (uint)((int)_slt_22 < (int)_slt_23 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 16, c.V0, _slt_22, _slt_23);
                                            }
                                            else
                                            {
                                                uint _slt_22 = c.S4;
                                                uint _slt_23 = c.S0;
                                                c.V0 = (uint)((int)_slt_22 < (int)_slt_23 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 16, c.V0, _slt_22, _slt_23);
                                                // Orders the columns so that S0 ≤ S4, swapping
                                                // through V1.
                                                if(c.V0 == 0)
                                                {
                                                    uint _t3_24 = c.S0;
                                                    c.V1 = _t3_24;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                }
                                                else
                                                {
                                                    uint _t3_24 = c.S0;
                                                    c.V1 = _t3_24;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                                                    uint _t3_25 = c.S4;
                                                    c.S0 = _t3_25;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                                                    c.S4 = c.V1;
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                                                }
                                                // The edge is skipped when it starts past S7 or ends
                                                // before FP. Otherwise S0 is raised to FP and S4 is
                                                // lowered to S7.
                                                uint _slt_24 = c.S7;
                                                uint _slt_25 = c.S0;
                                                c.V0 = (uint)((int)_slt_24 < (int)_slt_25 ? 1 : 0);
                                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 16, c.V0, _slt_24, _slt_25);
                                                if(c.V0 != 0)
                                                {
                                                    uint _slt_26 = c.S4;
                                                    uint _slt_27 = c.FP;
                                                    c.V0 = (uint)((int)_slt_26 < (int)_slt_27 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 30, c.V0, _slt_26, _slt_27);
                                                }
                                                else
                                                {
                                                    uint _slt_26 = c.S4;
                                                    uint _slt_27 = c.FP;
                                                    c.V0 = (uint)((int)_slt_26 < (int)_slt_27 ? 1 : 0);
                                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 30, c.V0, _slt_26, _slt_27);
                                                    if(c.V0 != 0)
                                                    {
                                                        uint _slt_28 = c.S0;
                                                        uint _slt_29 = c.FP;
                                                        c.V0 = (uint)((int)_slt_28 < (int)_slt_29 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _slt_28, _slt_29);
                                                    }
                                                    else
                                                    {
                                                        uint _slt_28 = c.S0;
                                                        uint _slt_29 = c.FP;
                                                        c.V0 = (uint)((int)_slt_28 < (int)_slt_29 ? 1 : 0);
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 30, c.V0, _slt_28, _slt_29);
                                                        if(c.V0 == 0)
                                                        {
                                                            uint _slt_30 = c.S7;
                                                            uint _slt_31 = c.S4;
                                                            c.V0 = (uint)((int)_slt_30 < (int)_slt_31 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 20, c.V0, _slt_30, _slt_31);
                                                        }
                                                        else
                                                        {
                                                            uint _slt_30 = c.S7;
                                                            uint _slt_31 = c.S4;
                                                            c.V0 = (uint)((int)_slt_30 < (int)_slt_31 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 20, c.V0, _slt_30, _slt_31);
                                                            c.S0 = c.FP;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(16, 30, c.S0);
                                                        }
                                                        if(c.V0 == 0)
                                                        {
                                                            uint _t3_26 = c.S0;
                                                            c.A0 = c.S0 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_26);
                                                        }
                                                        else
                                                        {
                                                            uint _t3_26 = c.S0;
                                                            c.A0 = c.S0 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_26);
                                                            uint _t3_27 = c.S7;
                                                            c.S4 = _t3_27;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(20, 23, c.S4);
                                                        }
                                                        // Calls func_8002D944 at S0, S0+8, … while S0 ≤ S4,
                                                        // spilling A2, A3, T3 and T5 around each call. For
                                                        // columns 3..20 the calls are at 3, 11 and 19; S0
                                                        // then becomes 27 and the loop exits.
                                                        while(true)
                                                        {
                                                            Interrupts.Poll(c, _mem);
                                                            uint _t2_7 = c.S2;
                                                            c.A1 = c.S2 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)(-16)), c.A1, _t2_7);
                                                            _mem.WriteU32(c.SP + 352, c.A2);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 352, c.A2);
                                                            _mem.WriteU32(c.SP + 356, c.A3);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 356, c.A3);
                                                            _mem.WriteU32(c.SP + 372, c.T3);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 372, c.T3);
                                                            _mem.WriteU32(c.SP + 380, c.T5);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 380, c.T5);
                                                            c.RA = 2147671960;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                            func_8002D944(c, _mem);
                                                            uint _t3_28 = c.S0;
                                                            c.S0 = _t3_28 + 8;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, _t3_28);
                                                            uint _slt_32 = c.S4;
                                                            uint _slt_33 = c.S0;
                                                            c.V0 = (uint)((int)_slt_32 < (int)_slt_33 ? 1 : 0);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 16, c.V0, _slt_32, _slt_33);
                                                            c.A2 = _mem.ReadU32(c.SP + 352);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 352, c.A2);
                                                            c.A3 = _mem.ReadU32(c.SP + 356);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 356, c.A3);
                                                            c.T3 = _mem.ReadU32(c.SP + 372);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 372, c.T3);
                                                            c.T5 = _mem.ReadU32(c.SP + 380);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 380, c.T5);
                                                            // The exit test uses V0 computed before the reloads,
                                                            // which touch only A2, A3, T3 and T5.
                                                            if(c.V0 != 0)
                                                            {
                                                                break;
                                                            }
                                                            uint _t3_29 = c.S0;
                                                            c.A0 = c.S0 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_29);
                                                        }
                                                        uint _t3_30 = c.S0;
                                                        c.A0 = c.S0 - 16;
                                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(-16)), c.A0, _t3_30);
                                                        // One more call is made for the end column S4 when
                                                        // S0 differs from it. After the loop exits S0 has
                                                        // passed S4, so in the 3..20 example column 20 is
                                                        // reported here.
                                                        if(c.S0 != c.S4)
                                                        {
                                                            uint _t2_8 = c.A3;
                                                            c.A3 = c.A3 - 1;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t2_8);
                                                            uint _t3_31 = c.S4;
                                                            c.A0 = c.S4 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)(-16)), c.A0, _t3_31);
                                                            uint _t3_32 = c.S2;
                                                            c.A1 = c.S2 - 16;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)(-16)), c.A1, _t3_32);
                                                            c.RA = 2147672012;
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                            func_8002D944(c, _mem);
                                                            c.A2 = _mem.ReadU32(c.SP + 352);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 352, c.A2);
                                                            c.A3 = _mem.ReadU32(c.SP + 356);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 356, c.A3);
                                                            c.T3 = _mem.ReadU32(c.SP + 372);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 372, c.T3);
                                                            c.T5 = _mem.ReadU32(c.SP + 380);
                                                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 380, c.T5);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // One edge is done; the loop repeats while the counter stays
                                // non-negative.
                                uint _t2_37 = c.A3;
                                c.A3 = c.A3 - 1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t2_37);
                            } while((int)c.A3 >= 0);
                        }
                        // Bitmap pass over the 32 table rows. Each row's [minimum, maximum] column
                        // range becomes a run of set bits OR-ed into one word, with column 0 at
                        // the most significant bit.
                        c.A3 = 31;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        uint _t3_48 = c.SP;
                        c.S1 = c.SP + 264;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)264), c.S1, _t3_48);
                        // A1 = the word at GP+612, used as the address of 32 consecutive words,
                        // one per row. Bits are only set here, never cleared, so the results of
                        // every slice of this call accumulate.
                        c.A1 = _mem.ReadU32(c.GP + 612);
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 612, c.A1);
                        // A2 = all ones, the source of both shifted masks; T0 = 31 for the shift
                        // that trims the right end.
                        c.A2 = 4294967295;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.T0 = c.A3;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
                        while(true)
                        {
                            Interrupts.Poll(c, _mem);
                            // Reads the row's signed minimum into FP and maximum into S7,
                            // advancing S1 by two per row.
                            c.FP = (uint)(sbyte)_mem.ReadU8(c.S1);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(30);
                            uint _t3_49 = c.S1;
                            c.S1 = c.S1 + 1;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _t3_49);
                            c.S7 = (uint)(sbyte)_mem.ReadU8(c.S1);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
                            uint _slti_18 = c.S7;
                            c.V0 = (uint)((int)c.S7 < (int)(short)(-1) ? 1 : 0);
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)(-1)), c.V0, _slti_18);
                            // A maximum below −1 skips the row. A maximum of exactly −1 is
                            // rejected later by the unsigned test.
                            if(c.V0 != 0)
                            {
                                uint _t3_50 = c.S1;
                                c.S1 = c.S1 + 1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _t3_50);
                            }
                            else
                            {
                                uint _t3_50 = c.S1;
                                c.S1 = c.S1 + 1;
                                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _t3_50);
                                // A negative minimum with a non-negative maximum is raised to 0,
                                // clipping the run at the left edge.
                                if((int)c.FP >= 0)
                                {
                                    uint _slti_19 = c.S7;
                                    c.V0 = (uint)((int)c.S7 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)32), c.V0, _slti_19);
                                }
                                else
                                {
                                    uint _slti_20 = c.S7;
                                    c.V0 = (uint)((int)c.S7 < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)32), c.V0, _slti_20);
                                    if((int)c.S7 >= 0)
                                    {
                                        c.FP = 0;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                                    }
                                }
                                // With a maximum of 32 or more and a minimum below 32, the maximum
                                // is lowered to 31.
                                if(c.V0 != 0)
                                {
                                    uint _sltiu_1 = c.FP;
                                    c.V0 = (uint)(c.FP < (ushort)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 30, unchecked((ushort)32), c.V0, _sltiu_1);
                                }
                                else
                                {
                                    uint _sltiu_1 = c.FP;
                                    c.V0 = (uint)(c.FP < (ushort)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 30, unchecked((ushort)32), c.V0, _sltiu_1);
                                    uint _slti_21 = c.FP;
                                    c.V0 = (uint)((int)c.FP < (int)(short)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)32), c.V0, _slti_21);
                                    if(c.V0 == 0)
                                    {
                                        uint _sltiu_2 = c.FP;
                                        c.V0 = (uint)(c.FP < (ushort)(32) ? 1 : 0);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 30, unchecked((ushort)32), c.V0, _sltiu_2);
                                    }
                                    else
                                    {
                                        uint _sltiu_2 = c.FP;
                                        c.V0 = (uint)(c.FP < (ushort)(32) ? 1 : 0);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 30, unchecked((ushort)32), c.V0, _sltiu_2);
                                        c.S7 = 31;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                    }
                                }
                                // Bits are written only if both minimum and maximum end up in
                                // 0..31; the unsigned tests also reject negatives.
                                if(c.V0 == 0)
                                {
                                    uint _sltiu_3 = c.S7;
                                    c.V0 = (uint)(c.S7 < (ushort)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, unchecked((ushort)32), c.V0, _sltiu_3);
                                }
                                else
                                {
                                    uint _sltiu_3 = c.S7;
                                    c.V0 = (uint)(c.S7 < (ushort)(32) ? 1 : 0);
                                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, unchecked((ushort)32), c.V0, _sltiu_3);
                                    if(c.V0 == 0)
                                    {
                                        uint _srl = c.FP;
                                        uint _srl_1 = c.A2;
                                        // Mask = (all ones >> minimum) & (all ones << (31 −
                                        // maximum)), with shift counts masked to five bits, as C#
                                        // does for 32-bit shifts. For minimum 2 and maximum 5:
                                        // 0x3FFFFFFF & 0xFC000000 = 0x3C000000, bits 29..26. A
                                        // minimum above the maximum, such as 10 and 5, gives zero.
                                        c.V0 = _srl_1 >> ((int)_srl & 31);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, (int)_srl & 31, c.V0, _srl_1);
                                    }
                                    else
                                    {
                                        uint _srl = c.FP;
                                        uint _srl_1 = c.A2;
                                        c.V0 = _srl_1 >> ((int)_srl & 31);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, (int)_srl & 31, c.V0, _srl_1);
                                        uint _sub_32 = c.T0;
                                        uint _sub_33 = c.S7;
                                        c.V1 = _sub_32 - _sub_33;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 23, c.V1, _sub_32, _sub_33);
                                        uint _sllv = c.V1;
                                        uint _sllv_1 = c.A2;
                                        c.V1 = _sllv_1 << ((int)_sllv & 31);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, (int)_sllv & 31, c.V1, _sllv_1);
                                        // A0 = the row's current word, read so that existing bits
                                        // survive.
                                        c.A0 = _mem.ReadU32(c.A1);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                                        uint _and_8 = c.V0;
                                        uint _and_9 = c.V1;
                                        c.V0 = _and_8 & _and_9;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _and_8, _and_9);
                                        uint _or = c.A0;
                                        uint _or_1 = c.V0;
                                        c.A0 = _or | _or_1;
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _or, _or_1);
                                        // The OR keeps bits already set by earlier rows, edges or
                                        // slices.
                                        _mem.WriteU32(c.A1, c.A0);
                                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
                                    }
                                }
                            }
                            uint _t2_38 = c.A3;
                            c.A3 = c.A3 - 1;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t2_38);
                            // A3 counts 31 down to 0 for the 32 rows, and A1 advances four bytes
                            // per row.
                            if((int)c.A3 < 0)
                            {
                                break;
                            }
                            uint _t3_51 = c.A1;
                            c.A1 = c.A1 + 4;
                            /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, _t3_51);
                        }
                        uint _t3_52 = c.A1;
                        c.A1 = c.A1 + 4;
                        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, _t3_52);
                    }
                }
                // Slice advance: stop if the value just used is the end value; otherwise go to the
                // end value if it was the midpoint, else go to the midpoint. For 150/300/400 the
                // passes are 150, 300, 400. If start equals mid, as in 300/300/400, the passes are
                // 300 and 400; if start equals end, only one pass runs.
                c.T7 = _mem.ReadU32(c.SP + 336);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 336, c.T7);
                c.T6 = _mem.ReadU32(c.SP + 328);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 328, c.T6);
                if(c.T7 == c.T6)
                {
                    break;
                }
                c.T6 = _mem.ReadU32(c.SP + 332);
                /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 332, c.T6);
                if(c.T7 == c.T6)
                {
                    c.T7 = _mem.ReadU32(c.SP + 328);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 328, c.T7);
                    _mem.WriteU32(c.SP + 336, c.T7);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.SP + 336, c.T7);
                }
                else
                {
                    _mem.WriteU32(c.SP + 336, c.T6);
                    /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 336, c.T6);
                }
            }
        }
        // Epilogue: reloads RA, FP and S7..S0 from the slots written at entry, on both the gated
        // and the full path.
        c.RA = _mem.ReadU32(c.SP + 420);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 420, c.RA);
        c.FP = _mem.ReadU32(c.SP + 416);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 416, c.FP);
        c.S7 = _mem.ReadU32(c.SP + 412);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 412, c.S7);
        c.S6 = _mem.ReadU32(c.SP + 408);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 408, c.S6);
        c.S5 = _mem.ReadU32(c.SP + 404);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 404, c.S5);
        c.S4 = _mem.ReadU32(c.SP + 400);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 400, c.S4);
        c.S3 = _mem.ReadU32(c.SP + 396);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 396, c.S3);
        c.S2 = _mem.ReadU32(c.SP + 392);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 392, c.S2);
        c.S1 = _mem.ReadU32(c.SP + 388);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 388, c.S1);
        c.S0 = _mem.ReadU32(c.SP + 384);
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 384, c.S0);
        uint _t3_53 = c.SP;
        // Releases the 424-byte frame, returning SP to its value at entry.
        c.SP = c.SP + 424;
        /* pgxp */ if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)424), c.SP, _t3_53);
    }
}
