/*
 * Runs a stretch of emulated MIPS code as a loop over a program counter, where each case does one
 * straight-line run of register, memory and GTE (geometry coprocessor) work on the shared
 * CpuContext and PSMemory. When Pgxp.CpuTracking is on, each register operation is mirrored by a
 * PgxpCpu call. The paths starting at 0x80041768 and 0x80041A3C turn an index in S5 into a 12-byte
 * record under S1, sometimes by way of a word table at S0. They copy that record, T5–T7 and the
 * GTE screen coordinates into a block at S7, then jump to the word at V1+112. The path at
 * 0x800418C4 runs GTE transforms, builds lookups into a table at S2 from packed register fields
 * and tests four screen points. It then either hands off to func_800414AC or computes a
 * depth-based offset and jumps through V1+104. A computed target that matches no case leaves
 * through Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Gte = RecompOne.Runtime.Gte;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Results exist only as changes to c and memory. The loop never ends on its own: it is left
    /// only by Dispatcher.Call or func_800414AC, each followed by an immediate return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041768(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException for any other IMemory implementation. The uncast m
        // is what gets passed on to callees.
        PSMemory mem = (PSMemory)m;
        // Execution always begins at the first case. No case assigns 0x800418C4 or 0x80041A3C
        // directly, so those two run only when a computed jump target equals one of them.
        uint pc = 0x80041768u;
        uint prev, lhs, rhs, stored, target;
        bool taken;

        while (true)
        {
            switch (pc)
            {
                case 0x80041768u:
                    // S5 << 20 is nonzero exactly when any of S5's low 12 bits is set. For
                    // example, S5 = 0x1000 gives 0 and goes to 0x80041774, while S5 = 0x805 gives
                    // a nonzero value and goes to 0x800417A8.
                    prev = c.S5; c.T8 = c.S5 << 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 20, c.T8, prev);
                    taken = c.T8 != 0u;
                    // The 11-bit mask runs on both outcomes, after the test has been taken from
                    // the unmasked value, matching the instruction order of a branch delay slot.
                    prev = c.S5; c.S5 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 2047, c.S5, prev);
                    pc = taken ? 0x800417A8u : 0x80041774u;
                    break;

                case 0x80041774u:
                    c.S2 = mem.ReadU32(c.S4 + 660u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660u, c.S2);
                    // GTE data registers 12–14 hold the three screen XY entries. Here they land 8
                    // bytes apart, interleaved with T6 at S7+12 and T7 at S7+20. The Swc2 tracking
                    // call here is not gated by CpuTracking.
                    stored = Gte.Read(12); mem.WriteU32(c.S7 + 8u, stored); PgxpCpu.Swc2(12, c.S7 + 8u, stored);
                    stored = Gte.Read(13); mem.WriteU32(c.S7 + 16u, stored); PgxpCpu.Swc2(13, c.S7 + 16u, stored);
                    stored = Gte.Read(14); mem.WriteU32(c.S7 + 24u, stored); PgxpCpu.Swc2(14, c.S7 + 24u, stored);
                    // 28 is the byte distance from S7 to the end of the last word written in this
                    // case, the one at S7+24.
                    c.A0 = 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.T8 = 805306368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    // After this OR, T5 keeps the combined value in the register as well as at
                    // S7+4.
                    lhs = c.T5; rhs = c.T8; c.T5 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 24, c.T5, lhs, rhs);
                    mem.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 4u, c.T5);
                    mem.WriteU32(c.S7 + 12u, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 12u, c.T6);
                    c.T9 = mem.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112u, c.T9);
                    mem.WriteU32(c.S7 + 20u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 20u, c.T7);
                    // The target is captured before T9 is overwritten, so control goes to the word
                    // loaded from V1+112 while the code there sees T9 holding the constant. If
                    // that target is not a case label, the default case dispatches it.
                    target = c.T9;
                    c.T9 = 100663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    pc = target;
                    break;

                case 0x800417A8u:
                    // T8 is known to be nonzero here, so it is <= 0 exactly when bit 11 of S5 was
                    // set before masking, since that bit became bit 31. S5 = 0x805 goes to
                    // 0x800417C0, and S5 = 0x005 goes to 0x800417B0.
                    taken = (int)c.T8 <= 0;
                    c.S2 = mem.ReadU32(c.S4 + 660u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660u, c.S2);
                    pc = taken ? 0x800417C0u : 0x800417B0u;
                    break;

                case 0x800417B0u:
                    // (S5*2 + S5)*4 = S5*12. Because 0x8004183C later reads at offsets -12, -8 and
                    // -4, index n selects the record at S1 + 12*(n-1). For example, S5 = 5 gives
                    // 60, so the record at S1+48 is read.
                    prev = c.S5; c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 1, c.T8, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    prev = c.S5; c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 2, c.S5, prev);
                    pc = 0x8004183Cu;
                    break;

                case 0x800417C0u:
                    // The masked 11-bit S5 word-indexes the table at S0. For example, S5 = 3 reads
                    // S0+12.
                    prev = c.S5; c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 2, c.T8, prev);
                    lhs = c.T8; rhs = c.S0; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, lhs, rhs);
                    c.A1 = mem.ReadU32(c.V1 + 556u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 556u, c.A1);
                    c.S5 = mem.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T8, c.S5);
                    // As with a variable shift, only the low 5 bits of the word at V1+556 count.
                    // RA's incoming value is treated as data: RA becomes the byte at V1 + 208 +
                    // (RA >> count). ReadU8 zero-extends it, and tracking is invalidated rather
                    // than modelled.
                    rhs = c.A1; lhs = c.RA; c.RA = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, (int)rhs & 31, c.RA, lhs);
                    lhs = c.RA; rhs = c.V1; c.RA = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(31, 31, 3, c.RA, lhs, rhs);
                    // The sign bit of the table word picks the route. If it is set, 0x80041820
                    // adjusts the word directly. If it is clear, 0x800417E0 first derives a new
                    // index from it.
                    taken = (int)c.S5 < 0;
                    c.RA = mem.ReadU8(c.RA + 208u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(31);
                    pc = taken ? 0x80041820u : 0x800417E0u;
                    break;

                case 0x800417E0u:
                    // Traced example: take [V1+28] = 100 and S5 with bits 26–31 = 0, S5>>19 = 3,
                    // bits 12–18 = 15 and low bits = 10. Then 100 >> 0 = 100, plus 3 gives 103,
                    // and 103 & 15 = 7. The new index is (S5 + 7) & 2047 = 17. Any carry out of
                    // the low 11 bits is lost to the mask.
                    c.T8 = mem.ReadU32(c.V1 + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 28u, c.T8);
                    prev = c.S5; c.A1 = c.S5 >> 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 21, 26, c.A1, prev);
                    rhs = c.A1; lhs = c.T8; c.T8 = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, (int)rhs & 31, c.T8, lhs);
                    prev = c.S5; c.A1 = c.S5 >> 19;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 21, 19, c.A1, prev);
                    lhs = c.T8; rhs = c.A1; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 5, c.T8, lhs, rhs);
                    prev = c.S5; c.A1 = c.S5 >> 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 21, 12, c.A1, prev);
                    prev = c.A1; c.A1 = c.A1 & 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 127, c.A1, prev);
                    lhs = c.T8; rhs = c.A1; c.T8 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, lhs, rhs);
                    // A1's sign is bit 11 of S5 from before the add. If that bit is clear, the
                    // path goes straight to scaling. If it is set, 0x80041810 re-reads the S0
                    // table at the new index.
                    prev = c.S5; c.A1 = c.S5 << 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 21, 20, c.A1, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    taken = (int)c.A1 >= 0;
                    prev = c.S5; c.S5 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 2047, c.S5, prev);
                    pc = taken ? 0x80041830u : 0x80041810u;
                    break;

                case 0x80041810u:
                    // The second table word is not sign-checked again. It always goes on to the
                    // 2-bit adjustment.
                    prev = c.S5; c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 2, c.T8, prev);
                    lhs = c.T8; rhs = c.S0; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, lhs, rhs);
                    c.S5 = mem.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T8, c.S5);
                    pc = 0x80041820u;
                    break;

                case 0x80041820u:
                    // The index becomes the low 11 bits plus a 2-bit field chosen by the byte RA
                    // fetched in 0x800417C0. For example, S5 low bits = 100 with RA = 4 gives (100
                    // >> 4) & 3 = 2, so the index is 102.
                    prev = c.S5; c.T8 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 21, 2047, c.T8, prev);
                    rhs = c.RA; lhs = c.S5; c.S5 = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 21, (int)rhs & 31, c.S5, lhs);
                    prev = c.S5; c.S5 = c.S5 & 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 3, c.S5, prev);
                    lhs = c.T8; rhs = c.S5; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 24, 21, c.S5, lhs, rhs);
                    pc = 0x80041830u;
                    break;

                case 0x80041830u:
                    // This applies the same *12 scaling as 0x800417B0, so every route ends with a
                    // byte offset into S1's 12-byte records.
                    prev = c.S5; c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 1, c.T8, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    prev = c.S5; c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 2, c.S5, prev);
                    pc = 0x8004183Cu;
                    break;

                case 0x8004183Cu:
                    // The three record words arrive in T8, A0 and A1. The word at V1+388 decides
                    // whether their halfwords are rearranged first; zero skips straight to the
                    // stores.
                    lhs = c.S5; rhs = c.S1; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 17, c.S5, lhs, rhs);
                    c.T9 = mem.ReadU32(c.V1 + 388u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 388u, c.T9);
                    c.T8 = mem.ReadU32(c.S5 - 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S5 - 12u, c.T8);
                    c.A0 = mem.ReadU32(c.S5 - 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 - 8u, c.A0);
                    taken = c.T9 == 0u;
                    c.A1 = mem.ReadU32(c.S5 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 - 4u, c.A1);
                    pc = taken ? 0x80041878u : 0x80041854u;
                    break;

                case 0x80041854u:
                    // Each low halfword is taken from the next word, and A1 keeps only its upper
                    // half. For example, 0x1111AAAA, 0x2222BBBB and 0x3333CCCC become 0x1111BBBB,
                    // 0x2222CCCC and 0x00003333.
                    c.T9 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    lhs = c.T8; rhs = c.T9; c.T8 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
                    prev = c.A0; c.T9 = c.A0 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 4, 65535, c.T9, prev);
                    lhs = c.T8; rhs = c.T9; c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
                    c.T9 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    lhs = c.A0; rhs = c.T9; c.A0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 25, c.A0, lhs, rhs);
                    prev = c.A1; c.T9 = c.A1 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 5, 65535, c.T9, prev);
                    lhs = c.A0; rhs = c.T9; c.A0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 25, c.A0, lhs, rhs);
                    prev = c.A1; c.A1 = c.A1 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 16, c.A1, prev);
                    pc = 0x80041878u;
                    break;

                case 0x80041878u:
                    // This case uses a 12-byte stride: record words at S7+12, +24 and +36, with T6
                    // and T7 at +16 and +28. The GTE stores in 0x800418A0 fill +8, +20 and +32.
                    mem.WriteU32(c.S7 + 12u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12u, c.T8);
                    mem.WriteU32(c.S7 + 24u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 24u, c.A0);
                    mem.WriteU32(c.S7 + 36u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S7 + 36u, c.A1);
                    mem.WriteU32(c.S7 + 16u, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 16u, c.T6);
                    mem.WriteU32(c.S7 + 28u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 28u, c.T7);
                    c.A1 = 6291456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    lhs = c.A0; rhs = c.A1; c.T8 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 4, 5, c.T8, lhs, rhs);
                    taken = c.T8 == c.A1;
                    c.T8 = 872415232u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    pc = taken ? 0x800418A0u : 0x8004189Cu;
                    break;

                case 0x8004189Cu:
                    c.T8 = 905969664u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    pc = 0x800418A0u;
                    break;

                case 0x800418A0u:
                    lhs = c.T5; rhs = c.T8; c.T5 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 24, c.T5, lhs, rhs);
                    mem.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 4u, c.T5);
                    stored = Gte.Read(12); mem.WriteU32(c.S7 + 8u, stored); PgxpCpu.Swc2(12, c.S7 + 8u, stored);
                    stored = Gte.Read(13); mem.WriteU32(c.S7 + 20u, stored); PgxpCpu.Swc2(13, c.S7 + 20u, stored);
                    stored = Gte.Read(14); mem.WriteU32(c.S7 + 32u, stored); PgxpCpu.Swc2(14, c.S7 + 32u, stored);
                    c.T9 = mem.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112u, c.T9);
                    // 40 is the byte distance from S7 to the end of the word at S7+36. The jump
                    // then works as in 0x80041774, with T9 holding a different constant.
                    c.A0 = 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    target = c.T9;
                    c.T9 = 150994944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    pc = target;
                    break;

                case 0x800418C4u:
                    // GTE input registers 0 and 1 are saved at V1+436 and V1+440 before Rtpt runs
                    // and before 0x80041944 overwrites them. Rtpt's three screen results are read
                    // back in 0x80041944.
                    stored = Gte.Read(0); mem.WriteU32(c.V1 + 436u, stored); PgxpCpu.Swc2(0, c.V1 + 436u, stored);
                    stored = Gte.Read(1); mem.WriteU32(c.V1 + 440u, stored); PgxpCpu.Swc2(1, c.V1 + 440u, stored);
                    Gte.Rtpt(12, false);
                    c.T5 = mem.ReadU32(c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T5, c.T5);
                    // The masked value is stored unshifted at V1+116. Shifted right by 8, it
                    // selects a 32-byte slot above V1. For example, T3 bits 13–15 = 3 gives 0x6000
                    // >> 8 = 96, which is V1+96.
                    prev = c.T3; c.S4 = c.T3 & 57344u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 11, 57344, c.S4, prev);
                    mem.WriteU32(c.V1 + 116u, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V1 + 116u, c.S4);
                    prev = c.S4; c.S4 = c.S4 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 20, 8, c.S4, prev);
                    // T9 keeps T3's 11-bit index, and T3 keeps only bits 11–12. If those bits are
                    // zero, the path goes to 0x80041918; otherwise it goes to 0x800418F0.
                    prev = c.T3; c.T9 = c.T3 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 11, 2047, c.T9, prev);
                    prev = c.T3; c.T3 = c.T3 & 6144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 11, 6144, c.T3, prev);
                    taken = c.T3 == 0u;
                    lhs = c.S4; rhs = c.V1; c.S4 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, lhs, rhs);
                    pc = taken ? 0x80041918u : 0x800418F0u;
                    break;

                case 0x800418F0u:
                    // Entries here are 8 bytes, so index 5 reads base+40 into S3 and base+44 into
                    // GP.
                    c.T8 = mem.ReadU32(c.S4 + 652u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 652u, c.T8);
                    prev = c.T9; c.T9 = c.T9 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 3, c.T9, prev);
                    lhs = c.T8; rhs = c.T9; c.T9 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 25, c.T9, lhs, rhs);
                    c.S3 = mem.ReadU32(c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T9, c.S3);
                    // Both paths compute the same T6 and T8 fields, so 0x80041944 gets them either
                    // way. T6 becomes (T6 & 15) * 4, and T8 moves A3 bits 16–17 to bits 10–11.
                    prev = c.T6; c.T6 = c.T6 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, c.T6, prev);
                    prev = c.T6; c.T6 = c.T6 & 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 60, c.T6, prev);
                    prev = c.A3; c.T8 = c.A3 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, c.T8, prev);
                    prev = c.T8; c.T8 = c.T8 & 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 3072, c.T8, prev);
                    c.GP = mem.ReadU32(c.T9 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.T9 + 4u, c.GP);
                    pc = 0x80041944u;
                    break;

                case 0x80041918u:
                    // Two arrays share this base. Halfwords grow upward, while words grow
                    // downward. Index 3 reads GP from base+6 and S3 from base-16.
                    c.T8 = mem.ReadU32(c.S4 + 648u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 648u, c.T8);
                    prev = c.T9; c.GP = c.T9 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(28, 25, 1, c.GP, prev);
                    lhs = c.T8; rhs = c.GP; c.GP = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(28, 24, 28, c.GP, lhs, rhs);
                    // The value from ReadU16 is sign-extended, matching the signed halfword load
                    // passed on for tracking.
                    c.GP = (uint)(int)(short)mem.ReadU16(c.GP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.GP, c.GP);
                    prev = c.T9; c.T9 = c.T9 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 2, c.T9, prev);
                    lhs = c.T8; rhs = c.T9; c.T9 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
                    prev = c.T6; c.T6 = c.T6 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, c.T6, prev);
                    prev = c.T6; c.T6 = c.T6 & 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 60, c.T6, prev);
                    prev = c.A3; c.T8 = c.A3 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, c.T8, prev);
                    prev = c.T8; c.T8 = c.T8 & 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 3072, c.T8, prev);
                    c.S3 = mem.ReadU32(c.T9 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T9 - 4u, c.S3);
                    pc = 0x80041944u;
                    break;

                case 0x80041944u:
                    // This builds a word offset into S2's table from three fields. For example, T6
                    // = 5 and A3 = 0x00020003 give 20 | 192 | 2048 = 2260.
                    lhs = c.T6; rhs = c.T8; c.T6 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs);
                    prev = c.A3; c.T8 = c.A3 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 6, c.T8, prev);
                    prev = c.T8; c.T8 = c.T8 & 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 960, c.T8, prev);
                    lhs = c.T6; rhs = c.T8; c.T6 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs);
                    lhs = c.T6; rhs = c.S2; c.T6 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 18, c.T6, lhs, rhs);
                    // GTE registers 12 and 17 are saved at V1+376 and V1+380 before the Rtps below
                    // changes them.
                    stored = Gte.Read(12); mem.WriteU32(c.V1 + 376u, stored); PgxpCpu.Swc2(12, c.V1 + 376u, stored);
                    stored = Gte.Read(17); mem.WriteU32(c.V1 + 380u, stored); PgxpCpu.Swc2(17, c.V1 + 380u, stored);
                    // V0 and A2 become the fourth point's input. Registers 12–14 are read before
                    // Rtps runs, so T8, T9 and V0 hold the three Rtpt results, and T8 is also
                    // stored at S7+8.
                    Gte.Write(0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
                    Gte.Write(1, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 6, c.A2);
                    c.T8 = Gte.Read(12);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
                    c.T9 = Gte.Read(13);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 13, c.T9);
                    c.V0 = Gte.Read(14);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
                    mem.WriteU32(c.S7 + 8u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 8u, c.T8);
                    c.RA = mem.ReadU32(c.V1 + 540u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 540u, c.RA);
                    // Rtps pushes a new screen entry, so the later read of register 14 yields the
                    // fourth point while the first three are already held in registers.
                    Gte.Rtps(12, false);
                    c.T6 = mem.ReadU32(c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
                    // A2 collects the AND of all four raw points. T8 collects the OR of each point
                    // minus RA, the word loaded from V1+540.
                    lhs = c.T8; rhs = c.T9; c.A2 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, lhs, rhs);
                    lhs = c.T8; rhs = c.RA; c.T8 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 31, c.T8, lhs, rhs);
                    lhs = c.T9; rhs = c.RA; c.T9 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, c.T9, lhs, rhs);
                    lhs = c.A2; rhs = c.V0; c.A2 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, c.A2, lhs, rhs);
                    lhs = c.V0; rhs = c.RA; c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 31, c.V0, lhs, rhs);
                    lhs = c.T8; rhs = c.T9; c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
                    prev = c.T7; c.T7 = c.T7 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 2, c.T7, prev);
                    prev = c.T7; c.T7 = c.T7 & 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 60, c.T7, prev);
                    prev = c.T0; c.T9 = c.T0 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 8, 6, c.T9, prev);
                    prev = c.T9; c.T9 = c.T9 & 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 3072, c.T9, prev);
                    lhs = c.T7; rhs = c.T9; c.T7 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs);
                    c.T9 = Gte.Read(14);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 14, c.T9);
                    lhs = c.T8; rhs = c.V0; c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 2, c.T8, lhs, rhs);
                    lhs = c.A2; rhs = c.T9; c.A2 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 25, c.A2, lhs, rhs);
                    // Avsz4 fills data register 24, which 0x800419DC reads as the depth sum.
                    Gte.Avsz4();
                    lhs = c.T9; rhs = c.RA; c.T9 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, c.T9, lhs, rhs);
                    // Bit 31 ends up set when all four points have bit 31 set, or when none of the
                    // four differences does. GTE screen words keep Y in the upper halfword, and a
                    // borrow from the lower half can reach it. The shift left by 16 brings bit 15
                    // up for the next test.
                    lhs = c.T8; rhs = c.T9; c.T8 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
                    lhs = c.T8; rhs = c.A2; c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, lhs, rhs);
                    taken = (int)c.T8 < 0;
                    prev = c.T8; c.T8 = c.T8 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, prev);
                    // When the branch is taken, T8 has already been shifted by the time
                    // func_800414AC runs, and this method returns straight after.
                    if (taken)
                    {
                        func_800414AC(c, m);
                        return;
                    }
                    pc = 0x800419D4u;
                    break;

                case 0x800419D4u:
                    // This tests bit 15 of the combined word. T9 = T0 << 6 runs whether or not the
                    // call happens.
                    taken = (int)c.T8 < 0;
                    prev = c.T0; c.T9 = c.T0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 6, c.T9, prev);
                    if (taken)
                    {
                        func_800414AC(c, m);
                        return;
                    }
                    pc = 0x800419DCu;
                    break;

                case 0x800419DCu:
                    // T7 is completed with the same field scheme as T6, using T0's fields, and A1
                    // with A0's fields. Each result then loads a word from S2's table.
                    prev = c.T9; c.T9 = c.T9 & 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 960, c.T9, prev);
                    lhs = c.T7; rhs = c.T9; c.T7 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs);
                    lhs = c.T7; rhs = c.S2; c.T7 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 18, c.T7, lhs, rhs);
                    c.T7 = mem.ReadU32(c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
                    prev = c.A1; c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
                    prev = c.A1; c.A1 = c.A1 & 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 60, c.A1, prev);
                    prev = c.A0; c.T9 = c.A0 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 4, 6, c.T9, prev);
                    prev = c.T9; c.T9 = c.T9 & 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 3072, c.T9, prev);
                    lhs = c.A1; rhs = c.T9; c.A1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, c.A1, lhs, rhs);
                    prev = c.A0; c.T9 = c.A0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 4, 6, c.T9, prev);
                    prev = c.T9; c.T9 = c.T9 & 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 960, c.T9, prev);
                    lhs = c.A1; rhs = c.T9; c.A1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, c.A1, lhs, rhs);
                    lhs = c.A1; rhs = c.S2; c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, lhs, rhs);
                    c.A1 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    // The shift is logical. V0 = 1904 - (depth >> 15) is clamped to 0 when
                    // negative, and the clamped value is then scaled by 4. For example, 1000 gives
                    // 904*4 = 3616, while 2000 gives 0.
                    c.RA = Gte.Read(24);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(31, 24, c.RA);
                    c.A2 = mem.ReadU32(c.V1 + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 104u, c.A2);
                    prev = c.RA; c.RA = c.RA >> 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, 15, c.RA, prev);
                    c.T8 = 1904u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                    lhs = c.T8; rhs = c.RA; c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 31, c.V0, lhs, rhs);
                    // The branch decision is taken before the shift left by 2. When it fails,
                    // 0x80041A30 overwrites the shifted value with 0.
                    taken = (int)c.V0 >= 0;
                    prev = c.V0; c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    pc = taken ? 0x80041A34u : 0x80041A30u;
                    break;

                case 0x80041A30u:
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    pc = 0x80041A34u;
                    break;

                case 0x80041A34u:
                    // FP is the base for the offset, and the jump goes to the word read from
                    // V1+104 in 0x800419DC.
                    lhs = c.V0; rhs = c.FP; c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                    pc = c.A2;
                    break;

                case 0x80041A3Cu:
                    // This uses the same bit test as 0x80041768, but S5 is masked only on the
                    // 0x80041A7C side. 0x80041A48 never reads S5.
                    prev = c.S5; c.T8 = c.S5 << 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 20, c.T8, prev);
                    taken = c.T8 != 0u;
                    c.S2 = mem.ReadU32(c.S4 + 660u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660u, c.S2);
                    pc = taken ? 0x80041A7Cu : 0x80041A48u;
                    break;

                case 0x80041A48u:
                    // Layout: T6 at +12, GTE register 12 at +16, T7 at +20, register 13 at +24, A1
                    // at +28 and register 14 at +32. S7+8 is not written in this case, and A0 = 36
                    // ends at the +32 word.
                    stored = Gte.Read(12); mem.WriteU32(c.S7 + 16u, stored); PgxpCpu.Swc2(12, c.S7 + 16u, stored);
                    stored = Gte.Read(13); mem.WriteU32(c.S7 + 24u, stored); PgxpCpu.Swc2(13, c.S7 + 24u, stored);
                    stored = Gte.Read(14); mem.WriteU32(c.S7 + 32u, stored); PgxpCpu.Swc2(14, c.S7 + 32u, stored);
                    c.T8 = 939524096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    lhs = c.T5; rhs = c.T8; c.T5 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 24, c.T5, lhs, rhs);
                    mem.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 4u, c.T5);
                    c.A0 = 36u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    mem.WriteU32(c.S7 + 12u, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 12u, c.T6);
                    mem.WriteU32(c.S7 + 20u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 20u, c.T7);
                    c.T9 = mem.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112u, c.T9);
                    mem.WriteU32(c.S7 + 28u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S7 + 28u, c.A1);
                    target = c.T9;
                    c.T9 = 134217728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    pc = target;
                    break;

                case 0x80041A7Cu:
                    prev = c.S5; c.S5 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 2047, c.S5, prev);
                    // T8 still holds S5 << 20 from 0x80041A3C, so this tests bit 11 of S5, as in
                    // 0x800417A8.
                    taken = (int)c.T8 <= 0;
                    c.S2 = mem.ReadU32(c.S4 + 660u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660u, c.S2);
                    pc = taken ? 0x80041A98u : 0x80041A88u;
                    break;

                case 0x80041A88u:
                    prev = c.S5; c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 1, c.T8, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    prev = c.S5; c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 2, c.S5, prev);
                    pc = 0x80041B14u;
                    break;

                case 0x80041A98u:
                    // This repeats 0x800417C0, except the shift count goes into T9 so that A1
                    // stays intact for its store at S7+40.
                    prev = c.S5; c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 2, c.T8, prev);
                    lhs = c.T8; rhs = c.S0; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, lhs, rhs);
                    c.T9 = mem.ReadU32(c.V1 + 556u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 556u, c.T9);
                    c.S5 = mem.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T8, c.S5);
                    rhs = c.T9; lhs = c.RA; c.RA = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, (int)rhs & 31, c.RA, lhs);
                    lhs = c.RA; rhs = c.V1; c.RA = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(31, 31, 3, c.RA, lhs, rhs);
                    taken = (int)c.S5 < 0;
                    c.RA = mem.ReadU8(c.RA + 208u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(31);
                    pc = taken ? 0x80041AF8u : 0x80041AB8u;
                    break;

                case 0x80041AB8u:
                    // This repeats the derivation in 0x800417E0 using T9 as scratch, so A1 is left
                    // untouched.
                    c.T8 = mem.ReadU32(c.V1 + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 28u, c.T8);
                    prev = c.S5; c.T9 = c.S5 >> 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 21, 26, c.T9, prev);
                    rhs = c.T9; lhs = c.T8; c.T8 = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, (int)rhs & 31, c.T8, lhs);
                    prev = c.S5; c.T9 = c.S5 >> 19;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 21, 19, c.T9, prev);
                    lhs = c.T8; rhs = c.T9; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, lhs, rhs);
                    prev = c.S5; c.T9 = c.S5 >> 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 21, 12, c.T9, prev);
                    prev = c.T9; c.T9 = c.T9 & 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 127, c.T9, prev);
                    lhs = c.T8; rhs = c.T9; c.T8 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs);
                    prev = c.S5; c.T9 = c.S5 << 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 21, 20, c.T9, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    taken = (int)c.T9 >= 0;
                    prev = c.S5; c.S5 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 2047, c.S5, prev);
                    pc = taken ? 0x80041B08u : 0x80041AE8u;
                    break;

                case 0x80041AE8u:
                    prev = c.S5; c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 2, c.T8, prev);
                    lhs = c.T8; rhs = c.S0; c.T8 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, lhs, rhs);
                    c.S5 = mem.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T8, c.S5);
                    pc = 0x80041AF8u;
                    break;

                case 0x80041AF8u:
                    prev = c.S5; c.T8 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 21, 2047, c.T8, prev);
                    rhs = c.RA; lhs = c.S5; c.S5 = lhs >> ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 21, (int)rhs & 31, c.S5, lhs);
                    prev = c.S5; c.S5 = c.S5 & 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 21, 3, c.S5, prev);
                    lhs = c.T8; rhs = c.S5; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 24, 21, c.S5, lhs, rhs);
                    pc = 0x80041B08u;
                    break;

                case 0x80041B08u:
                    prev = c.S5; c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 21, 1, c.T8, prev);
                    lhs = c.S5; rhs = c.T8; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, c.S5, lhs, rhs);
                    prev = c.S5; c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 2, c.S5, prev);
                    pc = 0x80041B14u;
                    break;

                case 0x80041B14u:
                    // The record words are stored as loaded, since there is no V1+388 check on
                    // this path. RA serves as scratch for the third word: the full word goes to
                    // +36 and its upper half to +48.
                    lhs = c.S5; rhs = c.S1; c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 17, c.S5, lhs, rhs);
                    c.T8 = mem.ReadU32(c.S5 - 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S5 - 12u, c.T8);
                    c.A0 = mem.ReadU32(c.S5 - 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 - 8u, c.A0);
                    c.RA = mem.ReadU32(c.S5 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.S5 - 4u, c.RA);
                    mem.WriteU32(c.S7 + 12u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12u, c.T8);
                    mem.WriteU32(c.S7 + 24u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 24u, c.A0);
                    mem.WriteU32(c.S7 + 36u, c.RA);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.S7 + 36u, c.RA);
                    prev = c.RA; c.RA = c.RA >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, 16, c.RA, prev);
                    mem.WriteU32(c.S7 + 48u, c.RA);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.S7 + 48u, c.RA);
                    mem.WriteU32(c.S7 + 16u, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 16u, c.T6);
                    mem.WriteU32(c.S7 + 28u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 28u, c.T7);
                    mem.WriteU32(c.S7 + 40u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S7 + 40u, c.A1);
                    // This applies the same both-bits test as 0x80041878, with its own pair of
                    // constants. The first constant is replaced in 0x80041B54 when the test fails.
                    c.RA = 6291456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
                    lhs = c.A0; rhs = c.RA; c.T8 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 4, 31, c.T8, lhs, rhs);
                    taken = c.T8 == c.RA;
                    c.T8 = 1006632960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    pc = taken ? 0x80041B58u : 0x80041B54u;
                    break;

                case 0x80041B54u:
                    c.T8 = 1040187392u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    pc = 0x80041B58u;
                    break;

                case 0x80041B58u:
                    // The GTE entries fill +20, +32 and +44. A0 = 52 ends at the +48 word, and the
                    // jump again goes through V1+112.
                    lhs = c.T5; rhs = c.T8; c.T5 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 24, c.T5, lhs, rhs);
                    mem.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 4u, c.T5);
                    stored = Gte.Read(12); mem.WriteU32(c.S7 + 20u, stored); PgxpCpu.Swc2(12, c.S7 + 20u, stored);
                    stored = Gte.Read(13); mem.WriteU32(c.S7 + 32u, stored); PgxpCpu.Swc2(13, c.S7 + 32u, stored);
                    stored = Gte.Read(14); mem.WriteU32(c.S7 + 44u, stored); PgxpCpu.Swc2(14, c.S7 + 44u, stored);
                    c.T9 = mem.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112u, c.T9);
                    c.A0 = 52u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    target = c.T9;
                    c.T9 = 201326592u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    pc = target;
                    break;

                default:
                    // Dispatcher.Call runs the code at pc, and this method then returns. No case
                    // after this point runs.
                    Dispatcher.Call(c, m, pc);
                    return;
            }
        }
    }
}
