/*
 * Performs a one-time setup of a state block whose address arrives in A0, working on the CPU
 * context's registers and the emulated memory. The block's first word is a guard: zero means setup
 * has not run, and the setup stores 1 there, so a later call with the same block goes straight to
 * the epilogue. Setup gets a block pointer through func_80012288, func_800480B0 and func_8001242C,
 * and grows that block with realloc. It then turns the block's index table into pointers,
 * allocates an array and a large buffer with malloc, and fills fixed record tables. Callbacks from
 * a 22-record global table run before and after func_80015230, and V0 = -255 is returned unless a
 * jump-table lookup hands control to Dispatcher.Call.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// A0 carries the state block pointer, kept in S3 for the whole method. A1 carries a number,
    /// kept in S4 and copied to S2, that selects table rows further down. The method follows the
    /// MIPS calling convention on the context. It opens a 312-byte frame and saves RA and S0
    /// through S5 at SP+280..304. SP+24 is passed as an argument to func_800480B0 and
    /// func_8001242C, and SP+16 carries the fifth argument to func_80015230.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014BC8(CpuContext c, IMemory m) {
        // The cast needs the caller to pass a PSMemory; any other IMemory implementation makes
        // this line throw InvalidCastException.
        PSMemory memory = (PSMemory) m;
        // before keeps a register's value from before the update, because the PgxpCpu calls take
        // both the new value and the source value. PgxpCpu uses MIPS register numbers: 29 is SP,
        // 31 is RA, 16 to 21 are S0 to S5, 2 and 3 are V0 and V1, and 4 to 7 are A0 to A3.
        uint before = c.SP;
        c.SP -= 312u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)29, (byte)29, -312, c.SP, before);
        uint left, right;
        // S3 and S4 are saved to the stack first, so they can take the incoming A0 and A1 at once.
        // The restore sequence at the end reads the same seven offsets.
        memory.WriteU32(c.SP + 292, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)19, c.SP + 292, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move((byte)19, (byte)4, (uint)c.S3);
        memory.WriteU32(c.SP + 296, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)20, c.SP + 296, c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move((byte)20, (byte)5, (uint)c.S4);
        memory.WriteU32(c.SP + 304, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)31, c.SP + 304, c.RA);
        memory.WriteU32(c.SP + 300, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)21, c.SP + 300, c.S5);
        memory.WriteU32(c.SP + 288, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)18, c.SP + 288, c.S2);
        memory.WriteU32(c.SP + 284, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)17, c.SP + 284, c.S1);
        memory.WriteU32(c.SP + 280, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)16, c.SP + 280, c.S0);
        // A nonzero guard word means setup already ran. In that case only S2 is set, and execution
        // drops to the epilogue, which returns -255.
        c.V0 = memory.ReadU32(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3, c.V0);
        if (c.V0 != 0) {
            c.S2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)18, (byte)20, (uint)c.S2);
        } else {
            c.S2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)18, (byte)20, (uint)c.S2);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)20, (uint)c.A0);
            // Three globals at a fixed base address are reset. Offset 2752 becomes all ones (-1),
            // offset 2704 becomes zero, and offset 2748 gets the A1 number. The same base is used
            // later for the callback table at base-17256 and the records at base+3440.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)1, (uint)c.At);
            memory.WriteU32(c.At + 2752, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.At + 2752, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)1, (uint)c.At);
            memory.WriteU32(c.At + 2704, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.At + 2704, 0u);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)1, (uint)c.At);
            memory.WriteU32(c.At + 2748, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)20, c.At + 2748, c.S4);
            // V0 = 1 goes into the guard word before any call is made, so later calls with this
            // block skip setup. Fields 2600, 2604, 2612 and 2616 are cleared, field 4 takes the A1
            // number, and field 2624 is set to 1.
            memory.WriteU32(c.S3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3, c.V0);
            memory.WriteU32(c.S3 + 2604, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.S3 + 2604, 0u);
            memory.WriteU32(c.S3 + 2600, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.S3 + 2600, 0u);
            memory.WriteU32(c.S3 + 2612, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.S3 + 2612, 0u);
            memory.WriteU32(c.S3 + 4, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)20, c.S3 + 4, c.S4);
            memory.WriteU32(c.S3 + 2616, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.S3 + 2616, 0u);
            memory.WriteU32(c.S3 + 2624, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 2624, c.V0);
            // A0 still holds S4 from the assignment above, so func_80016234 receives the A1 number
            // in A0.
            c.RA = 0x80014C44u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80016234(c, m);
            // func_80012288 is called with A0 = 0 and the A1 number. Its V0 result becomes the
            // second argument of func_800480B0, whose first argument is the stack area at SP+24.
            // The same pair runs again after the conversion loop, that time with A0 = 1.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)0, (uint)c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)20, (uint)c.A1);
            c.RA = 0x80014C50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80012288(c, m);
            before = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)29, 24, c.A0, before);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)2, (uint)c.A1);
            c.RA = 0x80014C5Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_800480B0(c, m);
            // The global word at GP+44 chooses what func_8001242C receives. When it is zero, A0 is
            // the stack area at SP+24 and A2 is 0.
            c.V0 = memory.ReadU32(c.GP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.GP + 44, c.V0);
            if (c.V0 == 0) {
                before = c.S4;
                c.V0 = c.S4 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)20, 1, c.V0, before);
                before = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)29, 24, c.A0, before);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)0, (uint)c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)6, (byte)5, (uint)c.A2);
            } else {
                // When GP+44 is nonzero, A0 points at a 12-byte row of a global table, and A2 is
                // 1. The shift, add and shift compute S4*12: S4 = 5 gives (10 + 5) << 2 = 60,
                // which is then added to the table base. Both paths pass A1 = 0 and A3 = 0.
                before = c.S4;
                c.V0 = c.S4 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)20, 1, c.V0, before);
                left = c.V0;
                right = c.S4;
                c.V0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)20, c.V0, left, right);
                before = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, 2, c.V0, before);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)4, (uint)c.A0);
                before = c.A0;
                c.A0 -= 15144;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)4, -15144, c.A0, before);
                left = c.V0;
                right = c.A0;
                c.A0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)4, (byte)2, (byte)4, c.A0, left, right);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)0, (uint)c.A1);
                c.A2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)6, (uint)c.A2);
            }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)7, (byte)5, (uint)c.A3);
            c.RA = 0x80014CA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_8001242C(c, m);
            // The pointer X returned by func_8001242C is stored at S3+24 and read back. From it,
            // S3+8 = X, S3+12 = X+1312 (the base of 8-byte entries) and S3+16 = X+1032 are
            // derived.
            memory.WriteU32(c.S3 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 24, c.V0);
            c.V0 = memory.ReadU32(c.S3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 24, c.V0);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)2, (uint)c.A0);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)3, (byte)2, (uint)c.V1);
            before = c.V0;
            c.V0 += 1032;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, 1032, c.V0, before);
            before = c.V1;
            c.V1 += 1312;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, 1312, c.V1, before);
            memory.WriteU32(c.S3 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, c.S3 + 12, c.V1);
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)3, (byte)4, (uint)c.V1);
            memory.WriteU32(c.S3 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 16, c.V0);
            memory.WriteU32(c.S3 + 8, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)4, c.S3 + 8, c.A0);
            // S3+20 = X + 1312 + 8*k, where k is the word at X+1028, so it points just past k of
            // the 8-byte entries. With k = 10 it is X+1392.
            c.V0 = memory.ReadU32(c.V1 + 1028);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V1 + 1028, c.V0);
            // S1 = 255 is the starting index of the conversion loop that follows realloc.
            c.S1 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)17, (uint)c.S1);
            before = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, 3, c.V0, before);
            before = c.V0;
            c.V0 += 1312;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, 1312, c.V0, before);
            left = c.V1;
            right = c.V0;
            c.V1 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)3, (byte)3, (byte)2, c.V1, left, right);
            memory.WriteU32(c.S3 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, c.S3 + 20, c.V1);
            // The realloc size is 8*k + 24*(n-1) + 2068. Here k is the word at X+1028 and n is the
            // word at the S3+20 pointer; the middle term is built as ((n-1)*2 + (n-1)) << 3.
            // Example: k = 10 and n = 4 give 80 + 72 + 2068 = 2220 bytes.
            c.A2 = memory.ReadU32(c.A0 + 1028);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)6, c.A0 + 1028, c.A2);
            c.V0 = memory.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V1, c.V0);
            before = c.A2;
            c.A2 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)6, (byte)6, 3, c.A2, before);
            before = c.V0;
            c.V0 -= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, -1, c.V0, before);
            before = c.V0;
            c.A1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)5, (byte)2, 1, c.A1, before);
            left = c.A1;
            right = c.V0;
            c.A1 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)5, (byte)5, (byte)2, c.A1, left, right);
            before = c.A1;
            c.A1 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)5, (byte)5, 3, c.A1, before);
            before = c.A1;
            c.A1 += 2068;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)5, (byte)5, 2068, c.A1, before);
            left = c.A2;
            right = c.A1;
            c.A1 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)5, (byte)6, (byte)5, c.A1, left, right);
            c.RA = 0x80014D0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            // realloc gets X in A0 and the size in A1, and its result replaces S3+24. Fields 8,
            // 12, 16 and 20 were computed from X before this call and are not recomputed here.
            realloc(c, m);
            memory.WriteU32(c.S3 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 24, c.V0);
            // Walks indices 255 down to 0 over the 4-byte table at the S3+8 pointer. Each stored
            // number v is replaced with the S3+12 pointer plus 8*v, so v = 3 becomes that base
            // plus 24. S1 is decremented before the sign test, so the write for index 0 happens
            // after the break; all 256 slots are rewritten.
            while (true) {
                // Interrupts.Poll is called once at the top of each iteration, as in every loop of
                // this method.
                Interrupts.Poll(c, m);
                before = c.S1;
                c.A0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)4, (byte)17, 2, c.A0, before);
                c.V0 = memory.ReadU32(c.S3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 8, c.V0);
                before = c.S1;
                c.S1 -= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, -1, c.S1, before);
                left = c.A0;
                right = c.V0;
                c.A0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)4, (byte)4, (byte)2, c.A0, left, right);
                c.V0 = memory.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.A0, c.V0);
                c.V1 = memory.ReadU32(c.S3 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, c.S3 + 12, c.V1);
                before = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, 3, c.V0, before);
                left = c.V1;
                right = c.V0;
                c.V1 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)3, (byte)3, (byte)2, c.V1, left, right);
                // The break fires only after index 0's address and value have been computed, so
                // the store right after the loop completes that last slot.
                if ((int) (c.S1) < 0) break;
                memory.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, c.A0, c.V1);
            }
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, c.A0, c.V1);
            // Second func_80012288 and func_800480B0 round. It passes A0 = 1 and the A1 number
            // (now in S2), with the stack area at SP+24 again as the first argument of
            // func_800480B0.
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)4, (uint)c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)18, (uint)c.A1);
            c.RA = 0x80014D44u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80012288(c, m);
            before = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)29, 24, c.A0, before);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)2, (uint)c.A1);
            c.RA = 0x80014D50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_800480B0(c, m);
            c.V0 = memory.ReadU32(c.GP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.GP + 44, c.V0);
            if (c.V0 == 0) {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)3, (uint)c.V1);
            } else {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)3, (uint)c.V1);
                // When GP+44 is nonzero, offset 8 of the same 12-byte table row (A1 number * 12)
                // is read. It is masked to its low 24 bits with 16777215 and stored in the global
                // at base+4176. When GP+44 is zero, nothing is stored.
                c.A0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)4, (uint)c.A0);
                before = c.A0;
                c.A0 |= 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)4, (byte)4, 65535, c.A0, before);
                before = c.V1;
                c.V1 -= 15144;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, -15144, c.V1, before);
                before = c.S2;
                c.V0 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)18, 1, c.V0, before);
                left = c.V0;
                right = c.S2;
                c.V0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)18, c.V0, left, right);
                before = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, 2, c.V0, before);
                left = c.V0;
                right = c.V1;
                c.V0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, left, right);
                c.V0 = memory.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V0 + 8, c.V0);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)3, (uint)c.V1);
                left = c.V0;
                right = c.A0;
                c.V0 = left & right;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)2, (byte)2, (byte)4, c.V0, left, right);
                memory.WriteU32(c.V1 + 4176, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.V1 + 4176, c.V0);
            }
            // malloc is asked for 4 bytes per count word, where the count is read at offset 1024
            // of the reallocated block (the S3+24 pointer). The resulting array pointer is stored
            // at S3+2620.
            c.V0 = memory.ReadU32(c.S3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 24, c.V0);
            c.A0 = memory.ReadU32(c.V0 + 1024);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)4, c.V0 + 1024, c.A0);
            before = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)4, (byte)4, 2, c.A0, before);
            c.RA = 0x80014DA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            malloc(c, m);
            c.V1 = memory.ReadU32(c.S3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, c.S3 + 24, c.V1);
            memory.WriteU32(c.S3 + 2620, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 2620, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 1024);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V1 + 1024, c.V0);
            // A count of zero or less skips the fill. Otherwise every element is set to -18, which
            // is 4294967278 as unsigned.
            if ((int) c.V0 <= 0) {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
            } else {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
                c.A0 = 4294967278u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)4, (uint)c.A0);
                // The array pointer and the count are both reread from memory on each pass. The
                // loop stops once the incremented index is no longer below the count, compared as
                // signed ints.
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = memory.ReadU32(c.S3 + 2620);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, c.S3 + 2620, c.V1);
                    before = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)17, 2, c.V0, before);
                    left = c.V0;
                    right = c.V1;
                    c.V0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, left, right);
                    memory.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)4, c.V0, c.A0);
                    c.V0 = memory.ReadU32(c.S3 + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 24, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 1024);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V0 + 1024, c.V0);
                    before = c.S1;
                    c.S1 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                    left = c.S1;
                    right = c.V0;
                    c.V0 = ((int)left < (int)right) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt((byte)2, (byte)17, (byte)2, c.V0, left, right);
                } while (c.V0 != 0);
            }
            // Visits 22 records, 28 bytes apart, starting at the fixed base minus 17256. A nonzero
            // word at offset 8 of a record is treated as a code address and run through
            // Dispatcher.Call, with RA set first. A zero word skips that record.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
            before = c.V0;
            c.S0 = c.V0 - 17256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)2, -17256, c.S0, before);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S0 + 8, c.V0);
                if (c.V0 != 0) {
                    c.RA = 0x80014E0Cu;
                    Dispatcher.Call(c, m, c.V0);
                }
                before = c.S1;
                c.S1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                before = c.S1;
                c.V0 = ((int)c.S1 < 22) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)17, (short)22, c.V0, before);
                // The loop exits once S1 reaches 22; S0 has moved to a record address only while
                // records remain.
                if (c.V0 == 0) break;
                before = c.S0;
                c.S0 += 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 28, c.S0, before);
            }
            before = c.S0;
            c.S0 += 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 28, c.S0, before);
            // First asks malloc for 21 blocks of 64 KiB (S1 << 16 bytes) in a single allocation.
            // After each failure the count drops by one, until malloc returns nonzero or the count
            // falls below zero.
            c.V0 = 21u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
            memory.WriteU32(c.S3 + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 40, c.V0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)2, (uint)c.S1);
            do {
                Interrupts.Poll(c, m);
                before = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)4, (byte)17, 16, c.A0, before);
                c.RA = 0x80014E30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
                malloc(c, m);
                // On success the pointer goes to S3+44 and the loop ends; on failure S3+44 is set
                // to 0 and the count drops. Example: if 21 and 20 fail but 19 succeeds, S3+40 ends
                // as 19. If every attempt fails, including the final 0-byte request, S3+40 = -1
                // and S3+44 = 0.
                if (c.V0 != 0) {
                    memory.WriteU32(c.S3 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 44, c.V0);
                    break;
                }
                memory.WriteU32(c.S3 + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 44, c.V0);
                before = c.S1;
                c.S1 -= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, -1, c.S1, before);
            } while ((int) (c.S1) >= 0);
            memory.WriteU32(c.S3 + 40, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)17, c.S3 + 40, c.S1);
            // S0 counts the records written, so it ends equal to the slot count, or stays 0 when
            // no slot was obtained. That count is later passed to func_80048110.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)16, (byte)0, (uint)c.S0);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)17, (uint)c.V0);
            if ((int) c.V0 <= 0) {
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)16, (uint)c.S1);
            } else {
                // Slices the allocation into S3+40 slots of 64 KiB, with one 44-byte record per
                // slot starting at S3 itself. Record i gets halfword 1 at +48 and +50, its index
                // at +56, byte 0 at +59 and the pointer base + i*65536 at +44. Record 0's pointer
                // field is S3+44 itself, so it is rewritten with the same base.
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)16, (uint)c.S1);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)5, (uint)c.A1);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)19, (uint)c.A0);
                while (true) {
                    Interrupts.Poll(c, m);
                    before = c.S0;
                    c.S0 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 1, c.S0, before);
                    memory.WriteU16(c.A0 + 50, (ushort) c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)5, c.A0 + 50, c.A1);
                    c.V0 = memory.ReadU32(c.S3 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 44, c.V0);
                    before = c.S1;
                    c.V1 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)17, 16, c.V1, before);
                    memory.WriteU16(c.A0 + 56, (ushort) c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)17, c.A0 + 56, c.S1);
                    before = c.S1;
                    c.S1 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                    memory.WriteU8(c.A0 + 59, (byte) 0);
                    // Byte stores are reported to PgxpCpu through InvalidateMem rather than as
                    // tracked register stores.
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 59, 0u);
                    memory.WriteU16(c.A0 + 48, (ushort) c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)5, c.A0 + 48, c.A1);
                    left = c.V0;
                    right = c.V1;
                    c.V0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, left, right);
                    memory.WriteU32(c.A0 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.A0 + 44, c.V0);
                    // The slot count is reread from S3+40 on every pass, and i is compared against
                    // it as a signed int.
                    c.V0 = memory.ReadU32(c.S3 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 40, c.V0);
                    left = c.S1;
                    right = c.V0;
                    c.V0 = ((int)left < (int)right) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt((byte)2, (byte)17, (byte)2, c.V0, left, right);
                    if (c.V0 == 0) break;
                    before = c.A0;
                    c.A0 += 44;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)4, 44, c.A0, before);
                }
                before = c.A0;
                c.A0 += 44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)4, 44, c.A0, before);
            }
            // Sets S3+968 = 37 and resets 37 records of 44 bytes starting at S3, using the fields
            // from +972 to +987. Each gets word 0 at +972, halfword 1 at +976, halfword 0 at +978
            // and byte 0 at +987. The body runs before the count test, so the first record is
            // always reset.
            c.V0 = 37u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
            memory.WriteU32(c.S3 + 968, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S3 + 968, c.V0);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)4, (uint)c.A0);
            c.V1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)3, (byte)19, (uint)c.V1);
            while (true) {
                Interrupts.Poll(c, m);
                memory.WriteU16(c.V1 + 976, (ushort) c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)4, c.V1 + 976, c.A0);
                memory.WriteU16(c.V1 + 978, (ushort) 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)0, c.V1 + 978, 0u);
                memory.WriteU32(c.V1 + 972, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, c.V1 + 972, 0u);
                memory.WriteU8(c.V1 + 987, (byte) 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 987, 0u);
                c.V0 = memory.ReadU32(c.S3 + 968);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S3 + 968, c.V0);
                before = c.S1;
                c.S1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                left = c.S1;
                right = c.V0;
                c.V0 = ((int)left < (int)right) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt((byte)2, (byte)17, (byte)2, c.V0, left, right);
                if (c.V0 == 0) break;
                before = c.V1;
                c.V1 += 44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, 44, c.V1, before);
            }
            before = c.V1;
            c.V1 += 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, 44, c.V1, before);
            // func_80012224 takes the A1 number. The low byte of its result, the slot count in S0
            // and the fixed address base+168 then go to func_80048110.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)18, (uint)c.A0);
            c.RA = 0x80014EDCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80012224(c, m);
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)4, (uint)c.A0);
            before = c.A0;
            c.A0 += 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)4, 168, c.A0, before);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)16, (uint)c.A1);
            before = c.V0;
            c.A2 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi((byte)6, (byte)2, 255, c.A2, before);
            c.RA = 0x80014EF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80048110(c, m);
            // Initializes 16 records of 44 bytes at the fixed base+3440. S5 is the structure at
            // base+4144, whose array pointer at +2620 is indexed in the linking branch. For record
            // i, halfword 2 goes to +6, and a packed word built from q = i/4 and r = i%4 goes to
            // +28.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
            before = c.V0;
            c.S5 = c.V0 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)21, (byte)2, 4144, c.S5, before);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
            before = c.V0;
            c.S0 = c.V0 + 3440;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)2, 3440, c.S0, before);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                memory.WriteU16(c.S0 + 6, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)2, c.S0 + 6, c.V0);
                // Adding 3 before the arithmetic shift makes the division by 4 round toward zero
                // for negative values, as signed division does. Since i runs from 0 to 15 here, q
                // = i >> 2 and r = i - 4q.
                if ((int) (c.S1) >= 0) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)17, (uint)c.V0);
                } else {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)17, (uint)c.V0);
                    before = c.S1;
                    c.V0 = c.S1 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)17, 3, c.V0, before);
                }
                before = c.V0;
                c.A0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra((byte)4, (byte)2, 2, c.A0, before);
                before = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)4, 2, c.V0, before);
                left = c.S1;
                right = c.V0;
                c.V1 = left - right;
                if (Pgxp.CpuTracking) PgxpCpu.Sub((byte)3, (byte)17, (byte)2, c.V1, left, right);
                before = c.S1;
                c.V0 = ((int)c.S1 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)17, (short)8, c.V0, before);
                // The packed word is (r*4, plus 16 when i >= 8) | r<<8 | q<<17, plus 128 when q is
                // odd, with bits 31 and 1 always set. Example i = 9: q = 2 and r = 1 give 20 | 256
                // | 262144 | 2 | 2^31 = 2147746070. Example i = 5: q = 1 and r = 1 give 4 | 256 |
                // 131072 | 128 | 2 | 2^31 = 2147615110.
                if (c.V0 != 0) {
                    before = c.V1;
                    c.A1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)5, (byte)3, 2, c.A1, before);
                } else {
                    before = c.V1;
                    c.A1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)5, (byte)3, 2, c.A1, before);
                    before = c.A1;
                    c.A1 |= 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)5, (byte)5, 16, c.A1, before);
                }
                before = c.V1;
                c.V0 = c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)3, 8, c.V0, before);
                before = c.A0;
                c.V1 = c.A0 << 17;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)4, 17, c.V1, before);
                left = c.V0;
                right = c.V1;
                c.A2 = left | right;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)6, (byte)2, (byte)3, c.A2, left, right);
                before = c.A0;
                c.V0 = c.A0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((byte)2, (byte)4, 1, c.V0, before);
                // Bit 0 of q decides whether 128 is merged in. Both branches load the same
                // constant with bits 31 and 1 set, and it is OR-ed in afterwards.
                if (c.V0 == 0) {
                    c.V1 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)3, (uint)c.V1);
                    before = c.V1;
                    c.V1 |= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)3, (byte)3, 2, c.V1, before);
                    left = c.A1;
                    right = c.A2;
                    c.V0 = left | right;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)2, (byte)5, (byte)6, c.V0, left, right);
                } else {
                    c.V1 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)3, (uint)c.V1);
                    before = c.V1;
                    c.V1 |= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)3, (byte)3, 2, c.V1, before);
                    before = c.A2;
                    c.V0 = c.A2 | 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)2, (byte)6, 128, c.V0, before);
                    left = c.A1;
                    right = c.V0;
                    c.V0 = left | right;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)2, (byte)5, (byte)2, c.V0, left, right);
                }
                left = c.V0;
                right = c.V1;
                c.V0 = left | right;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)2, (byte)2, (byte)3, c.V0, left, right);
                memory.WriteU32(c.S0 + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S0 + 28, c.V0);
                before = c.S1;
                // Records 0 to 7 always get status 30 at +4. For records 8 to 15, a current status
                // of 20 or 21 triggers a lookup, and any other value becomes 1. The unsigned test
                // (status - 20) < 2 accepts exactly 20 and 21, because smaller values wrap around
                // to large numbers.
                c.V0 = (c.S1 < 8u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu((byte)2, (byte)17, (ushort) 8, c.V0, before);
                if (c.V0 != 0) {
                    c.V0 = 30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                } else {
                    c.V0 = 30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                    c.V0 = memory.ReadU16(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh((byte)2, c.S0 + 4, c.V0);
                    before = c.V0;
                    c.V0 -= 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, -20, c.V0, before);
                    before = c.V0;
                    c.V0 = (c.V0 < 2u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu((byte)2, (byte)2, (ushort) 2, c.V0, before);
                    if (c.V0 == 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                        c.A0 = memory.ReadU32(c.S0 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)4, c.S0 + 24, c.A0);
                        c.RA = 0x80014F9Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
                        // func_80014B50 receives the word at +24, and its result is kept in S2. A
                        // result of -254 or more, read as a signed int, skips the comparison and
                        // sets status 21.
                        func_80014B50(c, m);
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((byte)18, (byte)2, (uint)c.S2);
                        before = c.S2;
                        c.V0 = ((int)c.S2 < -254) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)18, (short)(-254), c.V0, before);
                        if (c.V0 == 0) {
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)4, (uint)c.A0);
                        } else {
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)4, (uint)c.A0);
                            before = c.A0;
                            c.A0 += 2264;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)4, (byte)4, 2264, c.A0, before);
                            c.RA = 0x80014FB4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
                            // When the result is below -254, func_800120AC(base+2264) is compared
                            // with the word at +24. If they are equal, the record also falls
                            // through to status 21; if they differ, it enters the linking branch.
                            func_800120AC(c, m);
                            c.V1 = memory.ReadU32(c.S0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, c.S0 + 24, c.V1);
                            if (c.V1 == c.V0) {
                                c.V0 = 20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                            } else {
                                // Linking branch: status 20 goes to +4, the func_80014B50 result
                                // goes to +32, bytes +14 and +15 are cleared, and the first word w
                                // at that result is copied to +20.
                                c.V0 = 20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                                memory.WriteU16(c.S0 + 4, (ushort) c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)2, c.S0 + 4, c.V0);
                                c.V0 = memory.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S2, c.V0);
                                memory.WriteU32(c.S0 + 32, c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)18, c.S0 + 32, c.S2);
                                memory.WriteU8(c.S0 + 15, (byte) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15, 0u);
                                memory.WriteU8(c.S0 + 14, (byte) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 14, 0u);
                                memory.WriteU32(c.S0 + 20, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S0 + 20, c.V0);
                                before = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra((byte)2, (byte)2, 1, c.V0, before);
                                // The record's own address is stored in the S5+2620 array at
                                // element w>>1, that is, at byte offset (w>>1)*4. Then w is
                                // overwritten with the record's packed word from +28. Example: w =
                                // 10 stores the record in element 5.
                                c.V1 = memory.ReadU32(c.S5 + 2620);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, c.S5 + 2620, c.V1);
                                before = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, 2, c.V0, before);
                                left = c.V0;
                                right = c.V1;
                                c.V0 = left + right;
                                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, left, right);
                                memory.WriteU32(c.V0, c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)16, c.V0, c.S0);
                                c.V0 = memory.ReadU32(c.S0 + 28);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S0 + 28, c.V0);
                                memory.WriteU32(c.S2, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, c.S2, c.V0);
                                goto next_entry;
                            }
                        }
                        // Status 21 is reached when func_80014B50 returned -254 or more, or when
                        // the func_800120AC comparison matched. Bytes +14 and +15 are cleared in
                        // both cases.
                        c.V0 = 21u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
                        memory.WriteU16(c.S0 + 4, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)2, c.S0 + 4, c.V0);
                        memory.WriteU8(c.S0 + 15, (byte) 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15, 0u);
                        memory.WriteU8(c.S0 + 14, (byte) 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 14, 0u);
                        goto next_entry;
                    }
                }
                // Records that took neither goto store the status chosen above: 30 for records 0
                // to 7, and 1 for records 8 to 15 with any other status.
                memory.WriteU16(c.S0 + 4, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh((byte)2, c.S0 + 4, c.V0);
                next_entry:
                before = c.S1;
                c.S1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                before = c.S1;
                c.V0 = ((int)c.S1 < 16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)17, (short)16, c.V0, before);
                if (c.V0 == 0) break;
                before = c.S0;
                c.S0 += 44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 44, c.S0, before);
            }
            before = c.S0;
            c.S0 += 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 44, c.S0, before);
            // Defaults for the func_80015230 call are A3 = 65536 and a fifth argument of -1. They
            // are kept when the A1 number is outside 3 to 60, or when the table word matches the
            // case that changes nothing.
            c.S1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)17, (uint)c.S1);
            c.S0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)16, (uint)c.S0);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)19, (uint)c.A0);
            c.A1 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)5, (uint)c.A1);
            c.RA = 0x80015038u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_800122E4(c, m);
            before = c.V0;
            // A2 = 65424*r - 4368, where r is the result of func_800122E4(S3, 14). The steps
            // compute ((r*512 - r)*8 + r)*16 = r*4089*16. Example: r = 2 gives 130848 - 4368 =
            // 126480.
            c.V1 = c.V0 << 9;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)2, 9, c.V1, before);
            left = c.V1;
            right = c.V0;
            c.V1 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub((byte)3, (byte)3, (byte)2, c.V1, left, right);
            before = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)3, 3, c.V1, before);
            left = c.V1;
            right = c.V0;
            c.V1 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)3, (byte)3, (byte)2, c.V1, left, right);
            before = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)3, 4, c.V1, before);
            before = c.V1;
            c.A2 = c.V1 - 4368;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)6, (byte)3, -4368, c.A2, before);
            // Comparing S4 - 3 unsigned against 58 accepts A1 numbers 3 to 60 in one test, since
            // numbers below 3 wrap to large values. In range, the word at base+328 + 4*(S4-3) is
            // read from a table and matched against five known values.
            before = c.S4;
            c.V1 = c.S4 - 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)20, -3, c.V1, before);
            before = c.V1;
            c.V0 = (c.V1 < 58u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu((byte)2, (byte)3, (ushort) 58, c.V0, before);
            if (c.V0 == 0) {
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
            } else {
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
                before = c.V0;
                c.V0 += 328;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, 328, c.V0, before);
                before = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)3, 2, c.V1, before);
                left = c.V1;
                right = c.V0;
                c.V1 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)3, (byte)3, (byte)2, c.V1, left, right);
                c.V0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.V1, c.V0);
                // Four of the matched values set A3 and the fifth argument: 65536 with 2, 65536
                // with 3, 65536 with 1 (only S0 changes), and 32768 with 2. The fifth value keeps
                // the defaults.
                switch (c.V0) {
                case 0x8001507Cu:
                    c.S1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)17, (uint)c.S1);
                    c.S0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)16, (uint)c.S0);
                    break;
                case 0x80015084u:
                    c.S1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)17, (uint)c.S1);
                    c.S0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)16, (uint)c.S0);
                    break;
                case 0x80015090u:
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)16, (uint)c.S0);
                    break;
                case 0x80015098u:
                    c.S1 = 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori((byte)17, (byte)0, 32768, c.S1, 0u);
                    c.S0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)16, (uint)c.S0);
                    break;
                case 0x800150A0u:
                    break;
                default:
                    // Any other table value is passed to Dispatcher.Call, and the method returns
                    // at once. That path skips func_80015230, the second callback pass, the V0 =
                    // -255 result and the register reloads below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // The fifth argument goes on the stack at SP+16, after the four argument home words of
            // the MIPS convention. func_80015230 gets S3, 0, the derived A2 value and the A3
            // value.
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)16, c.SP + 16, c.S0);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)4, (byte)19, (uint)c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)5, (byte)0, (uint)c.A1);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)7, (byte)17, (uint)c.A3);
            c.RA = 0x800150B4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)c.RA);
            func_80015230(c, m);
            // Second pass over the same 22 records at base-17256, this time calling the word at
            // offset 12 of each record when it is nonzero. It runs only after func_80015230 has
            // returned.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)17, (byte)0, (uint)c.S1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)c.V0);
            before = c.V0;
            c.S0 = c.V0 - 17256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)2, -17256, c.S0, before);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, c.S0 + 12, c.V0);
                if (c.V0 != 0) {
                    c.RA = 0x800150D8u;
                    Dispatcher.Call(c, m, c.V0);
                }
                before = c.S1;
                c.S1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)17, (byte)17, 1, c.S1, before);
                before = c.S1;
                c.V0 = ((int)c.S1 < 22) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)17, (short)22, c.V0, before);
                if (c.V0 == 0) break;
                before = c.S0;
                c.S0 += 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 28, c.S0, before);
            }
            before = c.S0;
            c.S0 += 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)16, (byte)16, 28, c.S0, before);
        }
        // Both the guard-set path and the setup path arrive here and return -255 (4294967041 as
        // unsigned) in V0. The saved RA and S0 through S5 are reloaded from their entry offsets,
        // and the 312-byte frame is released.
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)c.V0);
        c.RA = memory.ReadU32(c.SP + 304);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)31, c.SP + 304, c.RA);
        c.S5 = memory.ReadU32(c.SP + 300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)21, c.SP + 300, c.S5);
        c.S4 = memory.ReadU32(c.SP + 296);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)20, c.SP + 296, c.S4);
        c.S3 = memory.ReadU32(c.SP + 292);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)19, c.SP + 292, c.S3);
        c.S2 = memory.ReadU32(c.SP + 288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)18, c.SP + 288, c.S2);
        c.S1 = memory.ReadU32(c.SP + 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)17, c.SP + 284, c.S1);
        c.S0 = memory.ReadU32(c.SP + 280);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)16, c.SP + 280, c.S0);
        before = c.SP;
        c.SP += 312;
        if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)29, (byte)29, 312, c.SP, before);
    }
}
