/*
 * Maintains an eight-slot ring of per-frame byte records and several global status words, all
 * addressed from the upper half 2147942400 plus signed offsets. It first runs a fixed vector (0,
 * 0, -356) through func_80016644 and func_80016D54, using the block at base+19700, and hands the
 * result to func_80016CFC. It then sets a status byte, status words at base+27604 and base+27612,
 * and a copy of the word at base+19808 kept at base+27600. Next it advances the ring counter at
 * base+27608. When the argument in A0 is nonzero, it transforms the table entry for the new slot,
 * measures a height with func_8004A7E4 and writes both the slot's flag byte and its
 * scaled-difference byte. Each operation is mirrored to PgxpCpu only while Pgxp.CpuTracking is
 * set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // 0x800471A4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800471A4(CpuContext c, IMemory m) {
        // PSMemory gives the byte and word accessors. `prev` holds a register's value from before
        // each operation, so the tracking call can be given both the old and the new value.
        var ps = (PSMemory)m;
        uint prev;
        // The 48-byte frame holds a three-word vector at SP+16..SP+27 and saves S0, S1, S2 and RA
        // at SP+32, +36, +40 and +44. The epilogue reloads them from these same slots.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, unchecked(c.SP + 48u));
        ps.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        // S2 keeps the caller's A0 across every call below. Only whether it is zero is used, to
        // choose the branch at the ring update.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ps.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // S0 = base+19700 and stays live across the calls. The code also reads S0-52 as the second
        // input block and S0+316 as a condition word.
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.S0 = c.S0 + 19700u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19700, c.S0, unchecked(c.S0 - 19700u));
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        // 4294966940 is -356 as a signed 32-bit value, so the vector stored at SP+16 is (0, 0,
        // -356).
        c.V0 = 4294966940u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        ps.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        ps.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        ps.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
        ps.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        // Before each call, RA is loaded with the address just past that call site. The caller's
        // own RA is kept at SP+44 until the epilogue.
        c.RA = 0x800471E4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016644 receives the block at S0 in A0, and SP+16 as both A1 and A2, so the vector
        // is read and overwritten in place.
        func_80016644(c, m);
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = c.S0 - 52u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -52, c.A2, c.S0);
        c.RA = 0x800471F4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016D54 again uses SP+16 as input and output, with S0-52 as its third argument.
        func_80016D54(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = c.A0 + 27592u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 27592, c.A0, unchecked(c.A0 - 27592u));
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        c.RA = 0x80047204u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016CFC receives base+27592 and the transformed vector.
        func_80016CFC(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU8(c.V0 + 19687u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 now holds the word from base+19808 for the rest of this section. It is also copied to
        // base+27600, which the scaled-difference step reads back later.
        c.A0 = ps.ReadU32(c.A0 + 19808u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19808u, c.A0);
        prev = c.V0;
        c.V0 = (uint)(c.V0 < 127u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 127, c.V0, prev);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 27600u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 27600u, c.A0);
        // The comparison is unsigned. Byte values 0..126 are replaced with 5, and 127..255 are
        // left as they are. V0 is 5 on both paths, but only the less-than path stores it.
        if (c.V0 == 0u) {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 19687u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19687u, c.V0);
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 19656u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656u, c.V0);
        c.V1 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // base+27604 is first set to 3 and raised to 5 only when the difference below is at least
        // 869.
        ps.WriteU32(c.At + 27604u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 27604u, c.V1);
        prev = c.V0;
        c.V0 = unchecked(c.V0 - c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
        prev = c.V0;
        // This is a signed test of (word at base+19656) minus A0. For example, 900 - 0 = 900 is
        // not below 869, so 5 is stored; a difference of 500 leaves the 3.
        c.V0 = (uint)((int)c.V0 < 869 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 869, c.V0, prev);
        if (c.V0 != 0u) {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 27604u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27604u, c.V0);
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 1684u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // base+27612 is cleared before the test, so it ends as 1 only when both conditions below
        // hold, and otherwise stays 0.
        ps.WriteU32(c.At + 27612u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 27612u, 0u);
        prev = c.V0;
        // The index from base-1684 is scaled by 4 to select a word in the table at base-30668. For
        // example, index 2 reads base+8-30668.
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        prev = c.At;
        c.At = unchecked(c.At + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, prev, c.V0);
        c.V0 = ps.ReadU32(c.At - 30668u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At - 30668u, c.V0);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, prev, c.A0);
        // The signed test passes only when the table entry is below A0. The word at S0+316 must
        // also be nonzero before 1 is stored.
        if (c.V0 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto after_store;
        }
        else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = ps.ReadU32(c.S0 + 316u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 316u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto after_store;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 27612u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27612u, c.V0);
        after_store:
        c.S1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // S1 = base+27608 is the ring counter. It is incremented and masked with 7, so 7 wraps to
        // 0. S1-24 and S1-32 start two 8-byte arrays indexed by this counter.
        c.S1 = c.S1 + 27608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 27608, c.S1, unchecked(c.S1 - 27608u));
        c.V0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, unchecked(c.V0 - 1u));
        prev = c.V0;
        c.V0 = c.V0 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, prev);

        // When the argument is zero, the new slot's bytes in both arrays are simply cleared.
        if (c.S2 == 0u) {
            ps.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        }
        else {
            ps.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            // S0 is set again to the same base+19700, because it serves as A0 for the repeated
            // call pair.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = c.S0 + 19700u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19700, c.S0, unchecked(c.S0 - 19700u));
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The counter times 12 selects one 12-byte entry in the table at base-32456. For
            // example, counter 3 gives offset 36.
            c.A1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, c.V0);
            prev = c.A1;
            c.A1 = unchecked(c.A1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, prev, c.V0);
            prev = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = c.V0 - 32456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32456, c.V0, unchecked(c.V0 + 32456u));
            prev = c.A1;
            c.A1 = unchecked(c.A1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, prev, c.V0);
            c.A2 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, c.SP);
            c.RA = 0x800472F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The selected entry is transformed by the same func_80016644 and func_80016D54 pair,
            // and the result is written into the frame vector at SP+16.
            func_80016644(c, m);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = c.S0 - 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -52, c.A2, c.S0);
            c.RA = 0x80047300u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            // The vector's third word is raised by 512 while func_8004A7E4 runs with A1 = 1024.
            // Afterwards it is lowered by 512 again, so the stored vector ends unchanged.
            c.V0 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            c.A1 = 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = c.V0 + 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 512, c.V0, unchecked(c.V0 - 512u));
            ps.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 0x80047318u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004A7E4(c, m);
            c.V1 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V1 = c.V1 - 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -512, c.V1, unchecked(c.V1 + 512u));
            ps.WriteU32(c.SP + 24u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
            prev = c.V1;
            // This checks whether z minus the returned value lies in -128..127, by adding 128 and
            // comparing unsigned against 256. For example, z=300 and result=250 give 178, which is
            // in range. z=100 and result=300 give -72, which wraps high, so it is out of range.
            c.V1 = unchecked(c.V1 - c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, prev, c.A0);
            c.V1 = c.V1 + 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 128, c.V1, unchecked(c.V1 - 128u));
            prev = c.V1;
            c.V1 = (uint)(c.V1 < 256u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 256, c.V1, prev);
            if (c.V1 != 0u) {
                c.V1 = c.S1 - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, -24, c.V1, c.S1);
            }
            else {
                // Out of range: the flag byte at S1-24 for the slot becomes 1. Then clear_low
                // zeroes the matching byte at S1-32.
                c.V1 = c.S1 - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, -24, c.V1, c.S1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 27608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27608u, c.V0);
                prev = c.V0;
                c.V0 = unchecked(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU8(c.V0, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                goto clear_low;
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 27608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27608u, c.V0);
            prev = c.V0;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            // In range: the flag byte is cleared, and a scaled difference goes into the S1-32
            // array instead.
            ps.WriteU8(c.V0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 27600u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27600u, c.V1);
            prev = c.V1;
            c.V1 = unchecked(c.V1 - c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, prev, c.A0);
            // The three shift-and-add steps compute 97*d, and the shift at A0 doubles it to 194*d,
            // where d is (word at base+27600) minus the returned value. For example, d = 100 gives
            // 19400.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            prev = c.V0;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            c.A0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 27608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27608u, c.V1);
            c.V0 = c.S1 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -32, c.V0, c.S1);

            // For a negative product, adding 511 before the arithmetic shift by 9 makes the
            // division by 512 round toward zero. For example, 19400 gives 37, and -19400 becomes
            // -18889 and then -37.
            if ((int)c.A0 >= 0) {
                prev = c.V1;
                c.V1 = unchecked(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            }
            else {
                prev = c.V1;
                c.V1 = unchecked(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                c.A0 = c.A0 + 511u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 511, c.A0, unchecked(c.A0 - 511u));
            }
            c.V0 = (uint)((int)c.A0 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 9, c.V0, c.A0);
            // Only the low 8 bits of the quotient are stored in the slot.
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            goto epilogue;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 27608u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27608u, c.V0);
        // This is the zero-argument path. It clears the slot's flag byte and then falls into
        // clear_low.
        c.V1 = c.S1 - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, -24, c.V1, c.S1);
        prev = c.V0;
        c.V0 = unchecked(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        ps.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        // clear_low is reached from both the zero-argument path and the out-of-range path. Each
        // time, the counter is reread from base+27608, which already holds the new slot number.
        clear_low:
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 27608u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27608u, c.V0);
        c.V1 = c.S1 - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, -32, c.V1, c.S1);
        prev = c.V0;
        c.V0 = unchecked(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        ps.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        // The epilogue is shared by all paths. It restores RA, S2, S1 and S0 from the frame and
        // releases the 48 bytes.
        epilogue:
        c.RA = ps.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S2 = ps.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        c.SP += 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, unchecked(c.SP - 48u));
    }
}
