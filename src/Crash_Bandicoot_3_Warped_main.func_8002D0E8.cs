/*
 * Allocates one record from a bounded pool at a fixed base address, fills it with bounds built
 * from the structure passed in A0, and returns the record in V0, or 0 when the index is out of
 * range or the pool is full. The index in A2 picks a 40-byte entry from a table reached through
 * A0+8. The low three bits of that entry's first word choose the record: a 68-byte one filled by
 * copying entry data and calling func_8003148C, or a 32-byte min/max box built from a position at
 * A0+96, scales at A0+120..128 and a 12-bit value from A0+112. When no entry applies, the 32-byte
 * box is centred on the position and sized from the scales alone. The pool keeps a count at
 * base+92, a free pointer at base+88 and a pointer table at base+912, and func_8002D85C runs first
 * whenever 72 records or 576 words are in use.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes the structure pointer in A0 and a signed entry index in A2 (-2 has a special meaning),
    /// and returns the new record's address in V0, or 0. Every saved register and SP are restored
    /// at L12 on all paths. Each PgxpCpu call repeats the operation just above it, using numeric
    /// register indices (29 = SP, 31 = RA, 16..21 = S0..S5), so the precision tracker's view stays
    /// in step whenever Pgxp.CpuTracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D0E8(CpuContext c, IMemory m)
    {
        // The PSMemory cast throws if the caller passes any other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        uint before = c.SP;
        // Adding 4294967168 wraps to SP - 128, which opens a 128-byte frame. Offsets 16..88 hold
        // call arguments and scratch vectors, and 96..120 hold saved registers.
        c.SP = unchecked(c.SP + 4294967168u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-128, c.SP, before);
        // S0..S5 and RA are saved before being reused, and L12 reloads them from the same offsets.
        // An added use of another S register needs its own save slot in the frame.
        mem.WriteU32(c.SP + 104u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
        // S2 keeps the A0 structure pointer for the whole function, because A0 is reused later as
        // a scratch and argument register.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 108u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108u, c.S3);
        // S3 keeps the requested entry index. It is compared unsigned against the table count at
        // L0 and scaled by 40 at L2 and L6.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        // 0 - 2 wraps to 4294967294, the unsigned form of -2, which the next test uses as a
        // sentinel index.
        c.V0 = unchecked(0 - 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 120u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 120u, c.RA);
        mem.WriteU32(c.SP + 116u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 116u, c.S5);
        mem.WriteU32(c.SP + 112u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112u, c.S4);
        mem.WriteU32(c.SP + 100u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
        // Both arms save S0 first. Only the -2 arm then looks at the flag byte behind A0+232.
        if (c.S3 != c.V0)
        {
            mem.WriteU32(c.SP + 96u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 96u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
            c.V0 = mem.ReadU32(c.S2 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 232u, c.V0);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A sentinel of -2 becomes index 0 only when that byte equals 1. Otherwise S3 stays -2
            // and the negative test below sends it down the no-entry path.
            if (c.V1 == c.V0)
            {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            }
        }
        if ((int)c.S3 < 0)
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        }
        else
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            // For a non-negative index, the pointer at A0+232 must be non-zero and point at a byte
            // equal to 1 before the entry table is used. Otherwise control falls to L3 with S5 =
            // S1 = 0.
            c.V0 = mem.ReadU32(c.S2 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 232u, c.V0);
            if (c.V0 == 0u)
            {
                c.S1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
                goto L3;
            }
            c.S1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) goto L0;
        }
        // Reached only when the flag byte is not 1. It gives the same no-entry state (S1 = 0, S5 =
        // 0) as the null-pointer case.
        c.S1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
        goto L3;
    L0:
        c.V0 = mem.ReadU32(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
        c.S5 = mem.ReadU32(c.V0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V0 + 32u, c.S5);
        c.V0 = mem.ReadU32(c.S5 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 20u, c.V0);
        uint assoc_54 = c.S3;
        uint assoc_53 = c.V0;
        // Compares unsigned, so an index at or above the count fails, and so would any negative
        // value if one reached here. The count itself is an exclusive limit.
        c.V0 = assoc_54 < assoc_53 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 19, 2, c.V0, assoc_54, assoc_53);
        if (c.V0 != 0u)
        {
            uint before_1 = c.S3;
            c.V0 = unchecked(c.S3 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, before_1);
            goto L2;
        }
        // The shift is done on both paths, but on this failure path its result is discarded when
        // L1 sets V0 to 0.
        uint before_2 = c.S3;
        c.V0 = unchecked(c.S3 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, before_2);
    // L1 is the shared failure exit, used for an out-of-range index and for a pool that has no
    // room left. It polls interrupts and returns 0 without touching the pool.
    L1:
        Interrupts.Poll(c, m);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L12;
    L2:
        uint assoc_60 = c.V0;
        uint assoc_59 = c.S3;
        c.V0 = unchecked(assoc_60 + assoc_59);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, assoc_60, assoc_59);
        uint before_5 = c.V0;
        c.V0 = unchecked(c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_5);
        uint before_4 = c.V0;
        c.V0 = unchecked(c.V0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)28, c.V0, before_4);
        uint assoc_66 = c.S5;
        uint assoc_65 = c.V0;
        c.S4 = unchecked(assoc_66 + assoc_65);
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 21, 2, c.S4, assoc_66, assoc_65);
        c.V0 = mem.ReadU32(c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
        uint before_7 = c.V0;
        c.S1 = c.V0 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)7, c.S1, before_7);
    L3:
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint before_8 = c.V0;
        c.V1 = unchecked(c.V0 - 29032u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-29032, c.V1, before_8);
        c.V0 = mem.ReadU32(c.V1 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92u, c.V0);
        uint before_9 = c.V0;
        // The first limit is a record count below 72. Reaching 72 skips the space test and calls
        // func_8002D85C directly.
        c.V0 = (int)c.V0 < 72 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)72, c.V0, before_9);
        if (c.V0 != 0u)
        {
            c.V0 = mem.ReadU32(c.V1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 88u, c.V0);
            uint before_10 = c.V1;
            // Words in use are (free pointer - (base + 1200)) >> 2, an arithmetic shift. For
            // example, a free pointer at base+1520 gives 320 bytes, which is 80 words.
            c.V1 = unchecked(c.V1 + 1200u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1200, c.V1, before_10);
            uint assoc_82 = c.V0;
            uint assoc_81 = c.V1;
            c.V0 = unchecked(assoc_82 - assoc_81);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_82, assoc_81);
            uint before_12 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, before_12);
            uint before_13 = c.V0;
            // The second limit is 576 words, which is 2304 bytes. Only when both limits hold does
            // control jump to L4 and skip the call.
            c.V0 = (int)c.V0 < 576 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)576, c.V0, before_13);
            if (c.V0 != 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L4;
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // RA is loaded with a fixed return value before the call, matching what the called code
        // expects to find in RA. func_8002D85C runs only when 72 records or 576 words are in use.
        c.RA = 2147668460u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D85C(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    L4:
        c.S0 = mem.ReadU32(c.V0 - 28944u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 - 28944u, c.S0);
        // A0 becomes the end of the new record: S0 + 68 for kind 1, and S0 + 32 for kind 0. Kinds
        // 2..7 compute the 68 first, then S1 is cleared and A0 is reset to S0 + 32, so they are
        // treated as kind 0.
        if (c.S1 == 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 == c.V0)
            {
                uint before_20 = c.S0;
                c.A0 = unchecked(c.S0 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)68, c.A0, before_20);
                goto L5;
            }
            uint before_21 = c.S0;
            c.A0 = unchecked(c.S0 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)68, c.A0, before_21);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        uint before_17 = c.S0;
        c.A0 = unchecked(c.S0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)32, c.A0, before_17);
    L5:
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint before_24 = c.V0;
        c.V1 = unchecked(c.V0 - 25528u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-25528, c.V1, before_24);
        uint assoc_97 = c.A0;
        uint assoc_96 = c.V1;
        c.V0 = assoc_97 < assoc_96 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 3, c.V0, assoc_97, assoc_96);
        if (c.V0 == 0u)
        {
            uint before_28 = c.V1;
            // Subtracting 3504 returns V1 to the pool base on both paths, since -25528 - 3504 =
            // -29032. The success path below relies on V1 being the base.
            c.V1 = unchecked(c.V1 - 3504u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3504, c.V1, before_28);
            goto L1;
        }
        uint before_26 = c.V1;
        c.V1 = unchecked(c.V1 - 3504u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3504, c.V1, before_26);
        // The pool is committed in this order: the free pointer moves past the record, the record
        // address goes into the table slot picked by the old count, and then the count is
        // incremented. The new record's own fields are filled only after this.
        c.V0 = mem.ReadU32(c.V1 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92u, c.V0);
        mem.WriteU32(c.V1 + 88u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 88u, c.A0);
        uint before_27 = c.V0;
        // The table slot is at base + 912 + 4 * count. With at most 72 records, the last slot ends
        // at 912 + 72 * 4 = 1200, exactly where record storage begins.
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before_27);
        uint assoc_95 = c.V0;
        uint assoc_94 = c.V1;
        c.V0 = unchecked(assoc_95 + assoc_94);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_95, assoc_94);
        mem.WriteU32(c.V0 + 912u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 912u, c.S0);
        c.V0 = mem.ReadU32(c.V1 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92u, c.V0);
        uint before_30 = c.V0;
        c.V0 = unchecked(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, before_30);
        mem.WriteU32(c.V1 + 92u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 92u, c.V0);
        // Word +4 of every record stores the A0 structure pointer. Word +0 receives the kind in S1
        // just below.
        mem.WriteU32(c.S0 + 4u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 4u, c.S2);
        if (c.S5 != 0u)
        {
            mem.WriteU32(c.S0, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0, c.S1);
        }
        else
        {
            mem.WriteU32(c.S0, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0, c.S1);
            // The x half-size is |word at A0+120| * 200 >> 4, built as 3x, then 24x, then 25x,
            // then 200x. For example, 4096 gives 819200 >> 4 = 51200. The word at A0+96 minus this
            // half-size becomes the record's minimum x at +8.
            c.V1 = mem.ReadU32(c.S2 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 120u, c.V1);
            if ((int)c.V1 < 0)
            {
                uint assoc_113 = 0u;
                uint assoc_112 = c.V1;
                c.V1 = unchecked(assoc_113 - assoc_112);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, assoc_113, assoc_112);
            }
            uint before_45 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_45);
            uint assoc_122 = c.V0;
            uint assoc_121 = c.V1;
            c.V0 = unchecked(assoc_122 + assoc_121);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_122, assoc_121);
            uint before_48 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_48);
            uint assoc_124 = c.V0;
            uint assoc_123 = c.V1;
            c.V0 = unchecked(assoc_124 + assoc_123);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_124, assoc_123);
            uint before_51 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_51);
            c.V1 = mem.ReadU32(c.S2 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 96u, c.V1);
            uint before_53 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_53);
            uint assoc_133 = c.V1;
            uint assoc_132 = c.V0;
            c.V1 = unchecked(assoc_133 - assoc_132);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, assoc_133, assoc_132);
            mem.WriteU32(c.S0 + 8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 8u, c.V1);
            // The same x half-size, recomputed, is added to A0+96 to give the maximum x at +20.
            c.V1 = mem.ReadU32(c.S2 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 120u, c.V1);
            if ((int)c.V1 < 0)
            {
                uint assoc_139 = 0u;
                uint assoc_138 = c.V1;
                c.V1 = unchecked(assoc_139 - assoc_138);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, assoc_139, assoc_138);
            }
            uint before_56 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_56);
            uint assoc_148 = c.V0;
            uint assoc_147 = c.V1;
            c.V0 = unchecked(assoc_148 + assoc_147);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_148, assoc_147);
            uint before_59 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_59);
            uint assoc_150 = c.V0;
            uint assoc_149 = c.V1;
            c.V0 = unchecked(assoc_150 + assoc_149);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_150, assoc_149);
            uint before_62 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_62);
            c.V1 = mem.ReadU32(c.S2 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 96u, c.V1);
            uint before_64 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_64);
            uint assoc_159 = c.V1;
            uint assoc_158 = c.V0;
            c.V1 = unchecked(assoc_159 + assoc_158);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, assoc_159, assoc_158);
            mem.WriteU32(c.S0 + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
            // The y and z scales at A0+124 and A0+128 are not made positive, unlike x. A negative
            // value there therefore puts the "minimum" above the "maximum" in that axis.
            c.V1 = mem.ReadU32(c.S2 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 124u, c.V1);
            uint before_67 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_67);
            uint assoc_165 = c.V0;
            uint assoc_164 = c.V1;
            c.V0 = unchecked(assoc_165 + assoc_164);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_165, assoc_164);
            uint before_70 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_70);
            uint assoc_167 = c.V0;
            uint assoc_166 = c.V1;
            c.V0 = unchecked(assoc_167 + assoc_166);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_167, assoc_166);
            uint before_73 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_73);
            c.V1 = mem.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 100u, c.V1);
            uint before_75 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_75);
            uint assoc_175 = c.V1;
            uint assoc_174 = c.V0;
            c.V1 = unchecked(assoc_175 - assoc_174);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, assoc_175, assoc_174);
            // The y minimum is A0+100 minus the y half-size, stored at +12, and the y maximum is
            // stored at +24. Records store their minima at +8/+12/+16 and their maxima at
            // +20/+24/+28.
            mem.WriteU32(c.S0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12u, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 124u, c.V1);
            uint before_78 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_78);
            uint assoc_182 = c.V0;
            uint assoc_181 = c.V1;
            c.V0 = unchecked(assoc_182 + assoc_181);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_182, assoc_181);
            uint before_81 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_81);
            uint assoc_184 = c.V0;
            uint assoc_183 = c.V1;
            c.V0 = unchecked(assoc_184 + assoc_183);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_184, assoc_183);
            uint before_84 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_84);
            c.V1 = mem.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 100u, c.V1);
            uint before_86 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_86);
            uint assoc_192 = c.V1;
            uint assoc_191 = c.V0;
            c.V1 = unchecked(assoc_192 + assoc_191);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, assoc_192, assoc_191);
            mem.WriteU32(c.S0 + 24u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24u, c.V1);
            // The z minimum goes to +16, and the z maximum is left in V1 so that L11 stores it at
            // +28.
            c.V1 = mem.ReadU32(c.S2 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 128u, c.V1);
            uint before_89 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_89);
            uint assoc_198 = c.V0;
            uint assoc_197 = c.V1;
            c.V0 = unchecked(assoc_198 + assoc_197);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_198, assoc_197);
            uint before_92 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_92);
            uint assoc_200 = c.V0;
            uint assoc_199 = c.V1;
            c.V0 = unchecked(assoc_200 + assoc_199);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_200, assoc_199);
            uint before_95 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_95);
            c.V1 = mem.ReadU32(c.S2 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104u, c.V1);
            uint before_97 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_97);
            uint assoc_208 = c.V1;
            uint assoc_207 = c.V0;
            c.V1 = unchecked(assoc_208 - assoc_207);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, assoc_208, assoc_207);
            mem.WriteU32(c.S0 + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 128u, c.V1);
            uint before_100 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_100);
            uint assoc_214 = c.V0;
            uint assoc_213 = c.V1;
            c.V0 = unchecked(assoc_214 + assoc_213);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_214, assoc_213);
            uint before_103 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_103);
            uint assoc_216 = c.V0;
            uint assoc_215 = c.V1;
            c.V0 = unchecked(assoc_216 + assoc_215);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_216, assoc_215);
            uint before_106 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_106);
            c.V1 = mem.ReadU32(c.S2 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104u, c.V1);
            uint before_108 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, before_108);
            uint assoc_224 = c.V1;
            uint assoc_223 = c.V0;
            c.V1 = unchecked(assoc_224 + assoc_223);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, assoc_224, assoc_223);
            // Jumping to L11 skips the widening step at L7..L10, so the global flag check never
            // applies to this no-entry box.
            goto L11;
        }
        if (c.S1 == 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 != c.V0)
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                goto L12;
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            uint before_112 = c.S3;
            // Here V0 = S5 + 40 * index without the 28, so V0 + 44..64 are the same words as S4 +
            // 16..36: the six bound words of the entry.
            c.V0 = unchecked(c.S3 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, before_112);
            uint assoc_232 = c.V0;
            uint assoc_231 = c.S3;
            c.V0 = unchecked(assoc_232 + assoc_231);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, assoc_232, assoc_231);
            uint before_115 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_115);
            uint assoc_236 = c.S5;
            uint assoc_235 = c.V0;
            c.V0 = unchecked(assoc_236 + assoc_235);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, assoc_236, assoc_235);
            c.T1 = mem.ReadU32(c.V0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 44u, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 48u, c.T2);
            c.T3 = mem.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 52u, c.T3);
            c.T4 = mem.ReadU32(c.V0 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 56u, c.T4);
            // Kind 1 copies the entry's six bound words to record +8..+28 unchanged. No scale or
            // angle is applied in this branch.
            mem.WriteU32(c.S0 + 8u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 8u, c.T1);
            mem.WriteU32(c.S0 + 12u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 12u, c.T2);
            mem.WriteU32(c.S0 + 16u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 16u, c.T3);
            mem.WriteU32(c.S0 + 20u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S0 + 20u, c.T4);
            c.T1 = mem.ReadU32(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 60u, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 64u, c.T2);
            mem.WriteU32(c.S0 + 24u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 24u, c.T1);
            mem.WriteU32(c.S0 + 28u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 28u, c.T2);
            // The position triple from A0+96..104 is copied to record +32..+40.
            c.V0 = mem.ReadU32(c.S2 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 96u, c.V0);
            mem.WriteU32(c.S0 + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 100u, c.V0);
            uint before_119 = c.S0;
            // The call receives A0 = record + 44 (the remaining 24 bytes of the 68-byte record),
            // A1 = the copied bounds at +8, A2 = the pointer from A0+8 and A3 = the position copy
            // at +32.
            c.A0 = unchecked(c.S0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)44, c.A0, before_119);
            mem.WriteU32(c.S0 + 36u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 104u, c.V0);
            uint before_121 = c.S0;
            c.A1 = unchecked(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)8, c.A1, before_121);
            mem.WriteU32(c.S0 + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
            c.A2 = mem.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 8u, c.A2);
            uint before_123 = c.S0;
            c.A3 = unchecked(c.S0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, (short)32, c.A3, before_123);
            c.RA = 2147668976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After func_8003148C returns, the record address is returned without going through
            // the widening step at L7.
            func_8003148C(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            goto L12;
        }
        c.V0 = mem.ReadU32(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 112u, c.V0);
        uint before_140 = c.V0;
        c.S1 = c.V0 & 4095u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)4095, c.S1, before_140);
        if (c.S1 != 0u)
        {
            uint before_141 = c.SP;
            c.A0 = unchecked(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)40, c.A0, before_141);
        }
        else
        {
            uint before_142 = c.SP;
            c.A0 = unchecked(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)40, c.A0, before_142);
            // The fast path needs the whole word at A0+112 and the word at A0+108 to be zero and
            // the x scale at A0+120 to be exactly 4096. A value with zero low 12 bits but other
            // bits set still takes the general path.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.S2 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 108u, c.V0);
                if (c.V0 != 0u)
                {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 120u, c.V1);
                    if (c.V1 == c.V0)
                    {
                        // The fast path writes position plus the entry's offset triple (S4+4..12)
                        // straight into SP+24..32, the scratch triple that L6 reads. func_8001FFF0
                        // is not called.
                        c.V0 = mem.ReadU32(c.S2 + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 96u, c.V0);
                        c.V1 = mem.ReadU32(c.S4 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 4u, c.V1);
                        uint assoc_301 = c.V0;
                        uint assoc_302 = c.V1;
                        c.V0 = unchecked(assoc_301 + assoc_302);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_301, assoc_302);
                        mem.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        c.V0 = mem.ReadU32(c.S2 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 100u, c.V0);
                        c.V1 = mem.ReadU32(c.S4 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 8u, c.V1);
                        uint assoc_303 = c.V0;
                        uint assoc_304 = c.V1;
                        c.V0 = unchecked(assoc_303 + assoc_304);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_303, assoc_304);
                        mem.WriteU32(c.SP + 28u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                        c.V0 = mem.ReadU32(c.S2 + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 104u, c.V0);
                        c.V1 = mem.ReadU32(c.S4 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 12u, c.V1);
                        uint assoc_305 = c.V0;
                        uint assoc_306 = c.V1;
                        c.V0 = unchecked(assoc_305 + assoc_306);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_305, assoc_306);
                        mem.WriteU32(c.SP + 32u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                        goto L6;
                    }
                }
            }
        }
        // The general path copies the entry's offset triple to SP+40..48 and passes A0 = SP+40, A1
        // = A0+96, A2 = A0+108 and A3 = A0+120 to func_8001FFF0.
        c.V0 = mem.ReadU32(c.S4 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 4u, c.V0);
        uint before_143 = c.S2;
        c.A1 = unchecked(c.S2 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)96, c.A1, before_143);
        mem.WriteU32(c.SP + 40u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        c.V0 = mem.ReadU32(c.S4 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8u, c.V0);
        uint before_144 = c.S2;
        c.A2 = unchecked(c.S2 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, (short)108, c.A2, before_144);
        mem.WriteU32(c.SP + 44u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        c.V0 = mem.ReadU32(c.S4 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
        uint before_145 = c.S2;
        c.A3 = unchecked(c.S2 + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 18, (short)120, c.A3, before_145);
        mem.WriteU32(c.SP + 48u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
        uint before_146 = c.SP;
        c.V0 = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)24, c.V0, before_146);
        // The two stack argument words are 0 at SP+16 and the address SP+24 at SP+20. SP+24 is the
        // same scratch triple the fast path fills, and L6 reads it as the base point.
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.RA = 2147669160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001FFF0(c, m);
    L6:
        c.A1 = mem.ReadU32(c.S2 + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 120u, c.A1);
        uint before_147 = c.S3;
        c.V0 = unchecked(c.S3 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, before_147);
        uint assoc_380 = c.V0;
        uint assoc_381 = c.S3;
        c.V0 = unchecked(assoc_380 + assoc_381);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, assoc_380, assoc_381);
        uint before_148 = c.V0;
        c.V0 = unchecked(c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before_148);
        uint before_149 = c.V0;
        // Recomputes the entry address S5 + 28 + 40 * index into V0 instead of using S4, and A2 =
        // V0 + 16 points at the entry's six bound words.
        c.V0 = unchecked(c.V0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)28, c.V0, before_149);
        uint assoc_382 = c.S5;
        uint assoc_383 = c.V0;
        c.V0 = unchecked(assoc_382 + assoc_383);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, assoc_382, assoc_383);
        if ((int)c.A1 >= 0)
        {
            uint before_150 = c.V0;
            c.A2 = unchecked(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)16, c.A2, before_150);
        }
        else
        {
            uint before_151 = c.V0;
            c.A2 = unchecked(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)16, c.A2, before_151);
            uint assoc_307 = 0u;
            uint assoc_308 = c.A1;
            c.A1 = unchecked(assoc_307 - assoc_308);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, assoc_307, assoc_308);
        }
        // SP+80..88 hold the three scale words. Only the multiplications below read the scale
        // values, and they take them from registers.
        mem.WriteU32(c.SP + 80u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 80u, c.A1);
        c.V1 = mem.ReadU32(c.S2 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 124u, c.V1);
        mem.WriteU32(c.SP + 84u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 84u, c.V1);
        c.A0 = mem.ReadU32(c.S2 + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 128u, c.A0);
        mem.WriteU32(c.SP + 88u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 88u, c.A0);
        // Each bound word is shifted right by 8, multiplied by its axis scale and shifted right by
        // 4. The six results go to SP+56..76 in order x, y, z, x, y, z. For example, 25600 at
        // scale 4096 gives 100 * 4096 = 409600 >> 4 = 25600, so scale 4096 keeps the word with its
        // low 8 bits cleared.
        c.V0 = mem.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
        uint before_152 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_152);
        uint assoc_310 = c.V0;
        uint assoc_311 = c.A1;
        // The product is formed in 64 bits and split into HI and LO, but only LO (its low 32 bits)
        // is used, so larger products wrap.
        long product_1 = (long)(int)assoc_310 * (long)(int)assoc_311;
        c.LO = (uint)product_1;
        c.HI = (uint)(product_1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, assoc_310, assoc_311, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_153 = c.T1;
        c.A3 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 9, 4, c.A3, before_153);
        mem.WriteU32(c.SP + 56u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56u, c.A3);
        c.V0 = mem.ReadU32(c.A2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
        uint before_154 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_154);
        uint assoc_312 = c.V0;
        uint assoc_313 = c.V1;
        long product_2 = (long)(int)assoc_312 * (long)(int)assoc_313;
        c.LO = (uint)product_2;
        c.HI = (uint)(product_2 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, assoc_312, assoc_313, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_155 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 4, c.V0, before_155);
        mem.WriteU32(c.SP + 60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8u, c.V0);
        uint before_156 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_156);
        uint assoc_314 = c.V0;
        uint assoc_315 = c.A0;
        long product_3 = (long)(int)assoc_314 * (long)(int)assoc_315;
        c.LO = (uint)product_3;
        c.HI = (uint)(product_3 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, assoc_314, assoc_315, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_157 = c.T1;
        c.T0 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 9, 4, c.T0, before_157);
        mem.WriteU32(c.SP + 64u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 64u, c.T0);
        c.V0 = mem.ReadU32(c.A2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 12u, c.V0);
        uint before_158 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_158);
        uint assoc_316 = c.V0;
        uint assoc_317 = c.A1;
        long product_4 = (long)(int)assoc_316 * (long)(int)assoc_317;
        c.LO = (uint)product_4;
        c.HI = (uint)(product_4 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, assoc_316, assoc_317, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_159 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 4, c.V0, before_159);
        mem.WriteU32(c.SP + 68u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68u, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 16u, c.V0);
        uint before_160 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_160);
        uint assoc_318 = c.V0;
        uint assoc_319 = c.V1;
        long product_5 = (long)(int)assoc_318 * (long)(int)assoc_319;
        c.LO = (uint)product_5;
        c.HI = (uint)(product_5 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, assoc_318, assoc_319, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_161 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 4, c.V0, before_161);
        mem.WriteU32(c.SP + 72u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72u, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 20u, c.V0);
        uint before_162 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, before_162);
        uint assoc_320 = c.V0;
        uint assoc_321 = c.A0;
        long product_6 = (long)(int)assoc_320 * (long)(int)assoc_321;
        c.LO = (uint)product_6;
        c.HI = (uint)(product_6 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, assoc_320, assoc_321, true);
        uint before_163 = c.S1;
        // Sector test on S1: (S1 - 512) as unsigned is below 3073 exactly when S1 is in 512..3584.
        // Values 0..511 and 3585..4095 wrap or exceed the limit and take the plain layout in the
        // else arm. For example, 3584 gives 3072 and is in range, while 3585 is out of range.
        c.V0 = unchecked(c.S1 - 512u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)-512, c.V0, before_163);
        uint before_164 = c.V0;
        c.V0 = c.V0 < 3073u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3073, c.V0, before_164);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint before_165 = c.T1;
        c.V1 = (uint)((int)c.T1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 4, c.V1, before_165);
        // The store to SP+76 happens on both arms because V1 still holds the sixth product. The
        // out-of-range arm, which is the sector around 0, adds each product to the base point at
        // SP+24..32 in place: +8/+12/+16 take the first three, and +20/+24/+28 take the last
        // three.
        if (c.V0 != 0u)
        {
            mem.WriteU32(c.SP + 76u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 76u, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 76u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 76u, c.V1);
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            uint assoc_330 = c.V0;
            uint assoc_331 = c.A3;
            c.V0 = unchecked(assoc_330 + assoc_331);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, assoc_330, assoc_331);
            mem.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 60u, c.V1);
            uint assoc_332 = c.V0;
            uint assoc_333 = c.V1;
            c.V0 = unchecked(assoc_332 + assoc_333);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_332, assoc_333);
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
            uint assoc_334 = c.V0;
            uint assoc_335 = c.V1;
            c.V0 = unchecked(assoc_334 + assoc_335);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_334, assoc_335);
            mem.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
            uint assoc_336 = c.V0;
            uint assoc_337 = c.V1;
            c.V0 = unchecked(assoc_336 + assoc_337);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_336, assoc_337);
            mem.WriteU32(c.S0 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
            uint assoc_338 = c.V0;
            uint assoc_339 = c.V1;
            c.V0 = unchecked(assoc_338 + assoc_339);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_338, assoc_339);
            mem.WriteU32(c.S0 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76u, c.V1);
            uint assoc_340 = c.V0;
            uint assoc_341 = c.V1;
            c.V0 = unchecked(assoc_340 + assoc_341);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_340, assoc_341);
            goto L7;
        }
        // Sector 512..1535: the x bounds come from the z products (x min = base.x + SP+64, x max =
        // base.x + SP+76), and the z bounds are the negated x products (z min = base.z - SP+68, z
        // max = base.z - SP+56). y is unchanged.
        uint before_166 = c.S1;
        c.V0 = (int)c.S1 < 1536 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)1536, c.V0, before_166);
        if (c.V0 != 0u)
        {
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            uint assoc_342 = c.V0;
            uint assoc_343 = c.T0;
            c.V0 = unchecked(assoc_342 + assoc_343);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, assoc_342, assoc_343);
            mem.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76u, c.V1);
            uint assoc_344 = c.V0;
            uint assoc_345 = c.V1;
            c.V0 = unchecked(assoc_344 + assoc_345);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_344, assoc_345);
            mem.WriteU32(c.S0 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 60u, c.V1);
            uint assoc_346 = c.V0;
            uint assoc_347 = c.V1;
            c.V0 = unchecked(assoc_346 + assoc_347);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_346, assoc_347);
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
            uint assoc_348 = c.V0;
            uint assoc_349 = c.V1;
            c.V0 = unchecked(assoc_348 + assoc_349);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_348, assoc_349);
            mem.WriteU32(c.S0 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
            uint assoc_350 = c.V0;
            uint assoc_351 = c.V1;
            c.V0 = unchecked(assoc_350 - assoc_351);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_350, assoc_351);
            mem.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
            uint assoc_352 = c.V0;
            uint assoc_353 = c.V1;
            c.V0 = unchecked(assoc_352 - assoc_353);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_352, assoc_353);
        }
        else
        {
            // Sector 1536..2559 keeps x and y as in the plain layout. The z bounds are the negated
            // z products, with their order swapped: z min = base.z - SP+76 and z max = base.z -
            // SP+64.
            uint before_167 = c.S1;
            c.V0 = (int)c.S1 < 2560 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2560, c.V0, before_167);
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                uint assoc_354 = c.V0;
                uint assoc_355 = c.A3;
                c.V0 = unchecked(assoc_354 + assoc_355);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, assoc_354, assoc_355);
                mem.WriteU32(c.S0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
                uint assoc_356 = c.V0;
                uint assoc_357 = c.V1;
                c.V0 = unchecked(assoc_356 + assoc_357);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_356, assoc_357);
                mem.WriteU32(c.S0 + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 60u, c.V1);
                uint assoc_358 = c.V0;
                uint assoc_359 = c.V1;
                c.V0 = unchecked(assoc_358 + assoc_359);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_358, assoc_359);
                mem.WriteU32(c.S0 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
                uint assoc_360 = c.V0;
                uint assoc_361 = c.V1;
                c.V0 = unchecked(assoc_360 + assoc_361);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_360, assoc_361);
                mem.WriteU32(c.S0 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76u, c.V1);
                uint assoc_362 = c.V0;
                uint assoc_363 = c.V1;
                c.V0 = unchecked(assoc_362 - assoc_363);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_362, assoc_363);
                mem.WriteU32(c.S0 + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
                uint assoc_364 = c.V0;
                uint assoc_365 = c.V1;
                c.V0 = unchecked(assoc_364 - assoc_365);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_364, assoc_365);
            }
            else
            {
                // Sector 2560..3584: x min = base.x - the sixth product, still in V1, and x max =
                // base.x - SP+64. The z bounds come from the x products: z min = base.z + SP+56, z
                // max = base.z + SP+68. y is unchanged.
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                uint assoc_366 = c.V0;
                uint assoc_367 = c.V1;
                c.V0 = unchecked(assoc_366 - assoc_367);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_366, assoc_367);
                mem.WriteU32(c.S0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
                uint assoc_368 = c.V0;
                uint assoc_369 = c.V1;
                c.V0 = unchecked(assoc_368 - assoc_369);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, assoc_368, assoc_369);
                mem.WriteU32(c.S0 + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 60u, c.V1);
                uint assoc_370 = c.V0;
                uint assoc_371 = c.V1;
                c.V0 = unchecked(assoc_370 + assoc_371);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_370, assoc_371);
                mem.WriteU32(c.S0 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
                uint assoc_372 = c.V0;
                uint assoc_373 = c.V1;
                c.V0 = unchecked(assoc_372 + assoc_373);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_372, assoc_373);
                mem.WriteU32(c.S0 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
                uint assoc_374 = c.V0;
                uint assoc_375 = c.V1;
                c.V0 = unchecked(assoc_374 + assoc_375);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_374, assoc_375);
                mem.WriteU32(c.S0 + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                c.V1 = mem.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
                uint assoc_376 = c.V0;
                uint assoc_377 = c.V1;
                c.V0 = unchecked(assoc_376 + assoc_377);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, assoc_376, assoc_377);
            }
        }
    L7:
        mem.WriteU32(c.S0 + 28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
        // A pointer is loaded from 2147876864 + 2704, and the word at +256 behind it supplies a
        // 4-bit selector in its top bits (shift right by 28, so 0..15).
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 2704u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704u, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 256u, c.V0);
        uint before_170 = c.V0;
        c.V1 = c.V0 >> 28;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 28, c.V1, before_170);
        c.V0 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Selectors 9 and 11 go to L8 and 14 goes to L9. Every other value returns the record with
        // its bounds unchanged.
        if (c.V1 == c.V0)
        {
            uint before_171 = c.V1;
            c.V0 = c.V1 < 12u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)12, c.V0, before_171);
        }
        else
        {
            uint before_172 = c.V1;
            c.V0 = c.V1 < 12u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)12, c.V0, before_172);
            if (c.V0 == 0u)
            {
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    goto L8;
                }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                goto L12;
            }
            c.V0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                goto L9;
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            goto L12;
        }
    L8:
        c.V0 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
        uint assoc_392 = c.V0;
        c.V0 = unchecked(assoc_392 - 30000u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-30000, c.V0, assoc_392);
        mem.WriteU32(c.S0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
        uint before_127 = c.V1;
        c.V1 = unchecked(c.V1 - 30000u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-30000, c.V1, before_127);
        mem.WriteU32(c.S0 + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
        c.V1 = mem.ReadU32(c.S0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28u, c.V1);
        uint assoc_400 = c.V0;
        c.V0 = unchecked(assoc_400 + 30000u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)30000, c.V0, assoc_400);
        uint before_128 = c.V1;
        c.V1 = unchecked(c.V1 + 30000u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)30000, c.V1, before_128);
        goto L10;
    L9:
        c.A0 = 4294836224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint before_129 = c.A0;
        c.A0 = c.A0 | 31072u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)31072, c.A0, before_129);
        // 65536 | 34464 = 100000. It is added to the maxima at +20 and +28, so L9 widens the box
        // by 100000 per side in x and z.
        c.A1 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint before_130 = c.A1;
        c.A1 = c.A1 | 34464u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)34464, c.A1, before_130);
        c.V0 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
        uint assoc_418 = c.V0;
        uint assoc_417 = c.A0;
        c.V0 = unchecked(assoc_418 + assoc_417);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, assoc_418, assoc_417);
        mem.WriteU32(c.S0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
        uint assoc_420 = c.V1;
        uint assoc_419 = c.A0;
        c.V1 = unchecked(assoc_420 + assoc_419);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, assoc_420, assoc_419);
        mem.WriteU32(c.S0 + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
        c.V1 = mem.ReadU32(c.S0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28u, c.V1);
        uint assoc_422 = c.V0;
        uint assoc_421 = c.A1;
        c.V0 = unchecked(assoc_422 + assoc_421);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, assoc_422, assoc_421);
        uint assoc_424 = c.V1;
        uint assoc_423 = c.A1;
        c.V1 = unchecked(assoc_424 + assoc_423);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, assoc_424, assoc_423);
    L10:
        mem.WriteU32(c.S0 + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
    L11:
        mem.WriteU32(c.S0 + 28u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28u, c.V1);
        // Success paths return the record address. The kind-1 path and the selector exits set V0
        // to S0 themselves before jumping to L12.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
    L12:
        c.RA = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 120u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
        uint before_132 = c.SP;
        // Adding 128 closes the frame opened at entry. SP must equal its entry value when the
        // caller resumes.
        c.SP = unchecked(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, before_132);
        return;
    }
}
