/*
 * func_8006F3C4 claims the first free 84-byte slot in a table described by a header at 0x800821F0.
 * It takes a size for that slot from a budget kept in the header. func_8006F514 works on a record
 * passed in A0 and sends it through func_8001440C, sometimes func_80013B00 and func_8006F59C. Both
 * methods read arguments from A0–A3 of the CPU context c and leave results in V0, as the MIPS
 * register names suggest, and they access emulated memory through PSMemory. Each step is mirrored
 * to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 is V0, 4 is A0, 8 is T0
 * and so on), so the precision tracker follows the same data flow.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_warpscus
    {
        /// <summary>
        /// Returns in V0 the address of a newly claimed table entry, or 0. A0 and A2 produce a
        /// scaled value T5 and an extra size T4, and A1*T5 gives the main size. Both sizes are
        /// rounded up to 16 bytes, and their sum must fit in the header's remaining budget at +0xC.
        /// On success the entry is marked used, given its slice at the header's cursor at +0x10,
        /// and filled with the arguments and derived sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F3C4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A2 selects the scaling. 16 doubles A0 with T4=0, 4 halves A0 with T4=0x20, and 24
            // triples A0 with T4=0. Any other value keeps A0 unchanged with T4=0x200.
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A2 == c.V0) {
                var i0_21 = c.A2;
                c.V0 = (int)c.A2 < 0x11 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)0x0011), c.V0, i0_21);
                var i0_26 = c.A0;
                c.T5 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 4, 1, c.T5, i0_26);
                c.T4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
            } else {
                var i0_23 = c.A2;
                c.V0 = (int)c.A2 < 0x11 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)0x0011), c.V0, i0_23);
                if (c.V0 != 0) {
                    c.V0 = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A2 == c.V0) {
                        c.T5 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
                        var i0_28 = c.A0;
                        // The arithmetic shift keeps the sign and rounds toward negative infinity:
                        // A0 = 7 gives 3, and A0 = -3 gives -2.
                        c.T5 = (uint)((int)c.A0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 4, 1, c.T5, i0_28);
                        c.T4 = 0x20;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                    } else {
                        c.T5 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
                        c.T4 = 0x200;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                    }
                } else {
                    c.V0 = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Any A2 of 17 or more other than 24 takes the default scaling in the else
                    // branch below.
                    c.V0 = 0x18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A2 == c.V0) {
                        c.T5 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
                        var i0_31 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, i0_31);
                        var i0_34 = c.V0;
                        var i1_36 = c.A0;
                        // (A0 << 1) + A0 is 3*A0, so A0 = 10 gives T5 = 30.
                        c.T5 = i0_34 + i1_36; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 2, 4, c.T5, i0_34, i1_36);
                        c.T4 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
                    } else {
                        c.T5 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
                        c.T4 = 0x200;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                    }
                }
            }
            var i0_38 = c.A1;
            var i1_39 = c.T5;
            // This is the signed 64-bit product of A1 and the scaled T5, as mult computes it. Only
            // LO, the low 32 bits, feeds the size calculation through T6; HI is stored but not
            // read here.
            var d_41 = (long)(int)i0_38 * (long)(int)i1_39;
            c.LO = (uint)d_41;
            c.HI = (uint)(d_41 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 13, c.HI, c.LO, i0_38, i1_39, true);
            c.T1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            // 0x80080000 + 0x21F0 = 0x800821F0 is the header base kept in T2. Word +0 is the entry
            // count, +4 points at the first entry, +0xC is the remaining budget and +0x10 the
            // allocation cursor. +0x14 to +0x20 hold values that are copied into each new entry.
            c.V1 = 0x80080000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var i0_43 = c.V1;
            c.V0 = c.V1 + unchecked((uint)(int)0x21F0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x21F0), c.V0, i0_43);
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
            c.T0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 0x4, c.T0);
            // V1 is reloaded from the header's first word, so from here it holds the entry count
            // instead of the base address.
            c.V1 = ((PSMemory)m).ReadU32(c.V1 + unchecked((uint)(int)0x21F0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + unchecked((uint)(int)0x21F0), c.V1);
            c.T6 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
            var found = false;
            // This is a linear scan for the first entry whose word at +8 is zero; T1 counts
            // entries and T0 steps by the 84-byte stride. The count is compared as signed, so a
            // count of zero or less skips the loop and the method returns 0.
            while (true)
            {
                // Polling on each iteration lets pending emulated interrupts be serviced during a
                // long scan.
                Interrupts.Poll(c, m);
                var i0_55 = c.T1;
                var i1_57 = c.V1;
                c.V0 = (int)i0_55 < (int)i1_57 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 3, c.V0, i0_55, i1_57);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = ((PSMemory)m).ReadU32(c.T0 + unchecked((uint)(int)0x8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x8, c.V0);
                if (c.V0 == 0) {
                    found = true;
                    break;
                }
                var i0_65 = c.T1;
                c.T1 = i0_65 + unchecked((uint)(int)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)0x0001), c.T1, i0_65);
                var i0_67 = c.T0;
                c.T0 = i0_67 + unchecked((uint)(int)84); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x54), c.T0, i0_67);
            }
            if (found) {
                var i0_70 = c.T1;
                c.T1 = i0_70 + unchecked((uint)(int)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)0x0001), c.T1, i0_70);
                var i0_71 = c.T6;
                // Adding 15 and masking with 0xFFFFFFF0 rounds up to a multiple of 16: a product
                // of 60 becomes 64, and 64 stays 64. The same rounding is applied to T4 below.
                c.V0 = i0_71 + unchecked((uint)(int)15); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 14, unchecked((short)0xF), c.V0, i0_71);
                c.V1 = 0xFFFFFFF0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                var i0_75 = c.V0;
                var i1_77 = c.V1;
                c.T3 = i0_75 & i1_77; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(11, 2, 3, c.T3, i0_75, i1_77);
                var i0_82 = c.T4;
                c.V0 = i0_82 + unchecked((uint)(int)15); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 12, unchecked((short)0xF), c.V0, i0_82);
                var i0_85 = c.V0;
                var i1_87 = c.V1;
                c.V0 = i0_85 & i1_87; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, i0_85, i1_87);
                c.V1 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0xC));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0xC, c.V1);
                var i0_94 = c.T3;
                var i1_96 = c.V0;
                // T1 now holds the total claim. For example, A0=10, A1=3 and A2=16 give T5=20 and
                // a product of 60, rounded to 64; T4=0 stays 0, so the total is 64.
                c.T1 = i0_94 + i1_96; if (Pgxp.CpuTracking) PgxpCpu.Add(9, 11, 2, c.T1, i0_94, i1_96);
                var i0_98 = c.V1;
                var i1_100 = c.T1;
                // The comparison is unsigned. If the remaining budget is smaller than the total,
                // nothing is written, the branch ends, and execution falls through to return 0.
                c.V1 = i0_98 < i1_100 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 9, c.V1, i0_98, i1_100);
                if (c.V1 != 0) {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x8), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x8, c.V0);
                    c.V0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x10));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x10, c.V0);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x10), (uint)(c.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0 + 0x10, c.T1);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x34), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x34, c.V0);
                    var i0_101 = c.V0;
                    var i1_103 = c.T3;
                    c.V0 = i0_101 + i1_103; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, i0_101, i1_103);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x38), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x38, c.V0);
                    c.V0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x10));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x10, c.V0);
                    var i0_112 = c.V0;
                    var i1_114 = c.T1;
                    c.V0 = i0_112 + i1_114; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, i0_112, i1_114);
                    ((PSMemory)m).WriteU32(c.T2 + unchecked((uint)(int)0x10), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 0x10, c.V0);
                    c.V0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0xC));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0xC, c.V0);
                    c.V1 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x14));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x14, c.V1);
                    var i0_123 = c.V0;
                    var i1_125 = c.T1;
                    c.V0 = i0_123 - i1_125; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 9, c.V0, i0_123, i1_125);
                    ((PSMemory)m).WriteU32(c.T2 + unchecked((uint)(int)0xC), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 0xC, c.V0);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x3C), (uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 0x3C, c.V1);
                    c.V0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x18));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x18, c.V0);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x40), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x40, c.V0);
                    c.V0 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x1C));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x1C, c.V0);
                    ((PSMemory)m).WriteU32(c.T0 + unchecked((uint)(int)0x44), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x44, c.V0);
                    c.V1 = ((PSMemory)m).ReadU32(c.T2 + unchecked((uint)(int)0x20));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x20, c.V1);
                    c.V0 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x18), (uint)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 0x18, c.A0);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x1C), (uint)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 0x1C, c.A1);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x20), (uint)(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0x20, c.A2);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x24), (uint)(c.A3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 0x24, c.A3);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x28), (uint)(c.T5));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 + 0x28, c.T5);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x2C), (uint)(c.T6));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V0 + 0x2C, c.T6);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x30), (uint)(c.T4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0 + 0x30, c.T4);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x48), (uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x48, c.V1);
                    // Returning here skips the V0 = 0 tail, so on success the entry address stays
                    // in V0.
                    return;
                }
            }
            // This point is reached when there is no free slot or the budget is too small, and V0
            // = 0 signals that failure to the caller.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        /// <summary>
        /// Takes the record address in A0 and keeps it in S0 across the calls. If the word at +0xC
        /// equals 1, it returns without any call. Otherwise it calls func_8001440C on the address
        /// 76 bytes into the record, with A1 = 1. If the word at +0x24 is nonzero, it then calls
        /// func_80013B00 with A0 = 8, 9, 12 and 13, each with A1 = 0, and clears the global word at
        /// 0x80082214. Finally it passes the record to func_8006F59C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F514(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var i0_18 = c.SP;
            // The prologue reserves 24 bytes of emulated stack and saves S0 at +0x10 and RA at
            // +0x14. Both must be restored in the epilogue, because each call below overwrites RA
            // and the record pointer lives in S0.
            c.SP = c.SP - unchecked((uint)(int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, i0_18);
            ((PSMemory)m).WriteU32(c.SP + unchecked((uint)(int)0x10), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ((PSMemory)m).WriteU32(c.SP + unchecked((uint)(int)0x14), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            c.V1 = ((PSMemory)m).ReadU32(c.S0 + unchecked((uint)(int)0xC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xC, c.V1);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 was set to 1 just before this test, so the early path leaves V0 = 1, and the same
            // 1 is passed to func_8001440C as A1.
            if (c.V1 != c.V0) {
                var i0_24 = c.S0;
                c.A0 = i0_24 + unchecked((uint)(int)76); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x4C), c.A0, i0_24);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                // RA is set to the address just after the call site, as jal would do, so callees
                // that read or save RA see the value they expect.
                c.RA = 0x8006F540;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Recompiled.Crash_Bandicoot_3_Warped_main.func_8001440C(c, m);
                // The field is read through S0 because A0 was overwritten with the sub-record
                // address for the preceding call.
                c.V0 = ((PSMemory)m).ReadU32(c.S0 + unchecked((uint)(int)36));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x24, c.V0);
                if (c.V0 == 0) {
                    c.A0 = 0x8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 0x8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8006F558;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Recompiled.Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
                    c.A0 = 0x9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8006F564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Recompiled.Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
                    c.A0 = 0xC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8006F570;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Recompiled.Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
                    c.A0 = 0xD;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8006F57C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Recompiled.Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
                    // 0x80080000 + 0x2214 is 0x80082214, which is 0x24 bytes past the header base
                    // that func_8006F3C4 uses.
                    c.V0 = 0x80080000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    ((PSMemory)m).WriteU32(c.V0 + unchecked((uint)(int)0x2214), (uint)(0x0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x2214, 0);
                }
                // Every path that passes the +0xC test ends here, so func_8006F59C is always
                // called with the record, whether or not the func_80013B00 calls ran.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8006F58C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Recompiled.Crash_Bandicoot_3_Warped_warpscus.func_8006F59C(c, m);
            }
            // The epilogue restores RA and S0 from the frame and releases the 24 bytes. This must
            // mirror the prologue offsets exactly, or the caller's S0 and return address would be
            // corrupted.
            c.RA = ((PSMemory)m).ReadU32(c.SP + unchecked((uint)(int)0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = ((PSMemory)m).ReadU32(c.SP + unchecked((uint)(int)0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            var i0_51 = c.SP;
            c.SP = i0_51 + unchecked((uint)(int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, i0_51);
            return;
        }
    }
}
