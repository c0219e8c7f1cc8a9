/*
 * Two routines run as MIPS code over a CpuContext register set and PSMemory, and they share state
 * only through fixed addresses near 0x80060000 (2147876864). SpuSetKey_main takes a bit mask in
 * A1, cut to 24 bits, and a mode in A0: 0 clears bits, 1 sets bits, and any other value does
 * nothing. While bit 0 of the word at 0x80060000-104 is set, the mask goes into a four-halfword
 * buffer at 0x8006D730. Otherwise it is written through a pointer stored at 0x80060000-324, and a
 * running mask at 0x80060000-200 is updated. func_800518D4 clamps A1 to at most 0x7EFF0, calls
 * _spu_Fw_main and returns the clamped value in V0. Each `if (CpuTracking)` line reports the step
 * just done to the PGXP tracker, using MIPS register numbers and the old and new values.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Splits the 24-bit mask into a low halfword and a high byte, and stores both as a pair of
    /// halfwords. In the buffered case it also removes the same bits from the opposite pair of the
    /// buffer, so no bit is left pending in both pairs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetKey_main(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        uint prev, lhs, rhs;

        c.V0 = 16711680u;
        if (CpuTracking) { Lui(2, c.V0); }
        prev = c.V0;
        // The mask is 0x00FFFFFF. For example, A1 = 0xFF030002 becomes 0x030002.
        c.V0 = c.V0 | 65535u;
        if (CpuTracking) { Ori(2, 2, (ushort)65535, c.V0, prev); }
        lhs = c.A1;
        rhs = c.V0;
        c.A1 = lhs & rhs;
        if (CpuTracking) { Bitwise(5, 5, 2, c.A1, lhs, rhs); }

        // A0 == 0 is the clearing mode. The else branch handles 1 and returns early for any other
        // value.
        if (c.A0 == 0u) {
            prev = c.A1;
            // A2 holds bits 16–23, so it is at most 0xFF. For 0x030002 it is 3, and the halfword
            // store of A1 keeps 0x0002.
            c.A2 = c.A1 >> 16;
            if (CpuTracking) { Srl(6, 5, 16, c.A2, prev); }

            c.V0 = 2147876864u;
            if (CpuTracking) { Lui(2, c.V0); }
            // Bit 0 of this word decides between the buffered path (set) and the direct
            // write-through path (clear).
            c.V0 = mem.ReadU32(c.V0 - 104u);
            if (CpuTracking) { Lw(2, c.V0 - 104u, c.V0); }
            prev = c.V0;
            c.V0 = c.V0 & 1u;
            if (CpuTracking) { Andi(2, 2, (ushort)1, c.V0, prev); }

            if (c.V0 != 0u) {
                c.A0 = 2147942400u;
                if (CpuTracking) { Lui(4, c.A0); }
                prev = c.A0;
                c.A0 = c.A0 - 10448u;
                if (CpuTracking) { Addi(4, 4, (short)(-10448), c.A0, prev); }
                // Clear requests go to offsets +4 and +6. The new mask replaces what was there
                // before; it is not merged with it.
                mem.WriteU16(c.A0 + 4u, (ushort)c.A1);
                if (CpuTracking) { Sh(5, c.A0 + 4u, c.A1); }
                mem.WriteU16(c.A0 + 6u, (ushort)c.A2);
                if (CpuTracking) { Sh(6, c.A0 + 6u, c.A2); }

                c.V0 = 2147876864u;
                if (CpuTracking) { Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 156u);
                if (CpuTracking) { Lw(2, c.V0 - 156u, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 | 1u;
                if (CpuTracking) { Ori(2, 2, (ushort)1, c.V0, prev); }
                c.At = 2147876864u;
                if (CpuTracking) { Lui(1, c.At); }
                // Sets only bit 0 of the word at -156 and keeps its other bits.
                mem.WriteU32(c.At - 156u, c.V0);
                if (CpuTracking) { Sw(2, c.At - 156u, c.V0); }

                c.V0 = 2147876864u;
                if (CpuTracking) { Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 160u);
                if (CpuTracking) { Lw(2, c.V0 - 160u, c.V0); }
                lhs = 0u;
                rhs = c.A1;
                // V1 = ~A1 (NOR with zero). It is used for the word at -160 and again below for
                // offset 0.
                c.V1 = ~(lhs | rhs);
                if (CpuTracking) { Bitwise(3, 0, 5, c.V1, lhs, rhs); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                c.At = 2147876864u;
                if (CpuTracking) { Lui(1, c.At); }
                mem.WriteU32(c.At - 160u, c.V0);
                if (CpuTracking) { Sw(2, c.At - 160u, c.V0); }

                c.V0 = mem.ReadU16(c.A0);
                if (CpuTracking) { Lh(2, c.A0, c.V0); }
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 5, c.V0, lhs, rhs); }
                // Pending set bits at offset 0 that match the cleared mask are dropped. The write
                // is skipped when nothing overlaps.
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU16(c.A0);
                    if (CpuTracking) { Lh(2, c.A0, c.V0); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs & rhs;
                    if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                    mem.WriteU16(c.A0, (ushort)c.V0);
                    if (CpuTracking) { Sh(2, c.A0, c.V0); }
                }

                c.V0 = mem.ReadU16(c.A0 + 2u);
                if (CpuTracking) { Lh(2, c.A0 + 2u, c.V0); }
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 6, c.V0, lhs, rhs); }
                // The buffered path ends here or after the next write, and the word at -200 is
                // left untouched.
                if (c.V0 == 0u) {
                    return;
                }
                c.V0 = mem.ReadU16(c.A0 + 2u);
                if (CpuTracking) { Lh(2, c.A0 + 2u, c.V0); }
                lhs = 0u;
                rhs = c.A2;
                c.V1 = ~(lhs | rhs);
                if (CpuTracking) { Bitwise(3, 0, 6, c.V1, lhs, rhs); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
                if (CpuTracking) { Sh(2, c.A0 + 2u, c.V0); }
                return;
            }

            c.V0 = 2147876864u;
            if (CpuTracking) { Lui(2, c.V0); }
            // Direct path: the clear pair goes to offsets +396 and +398 of the pointer stored at
            // -324.
            c.V0 = mem.ReadU32(c.V0 - 324u);
            if (CpuTracking) { Lw(2, c.V0 - 324u, c.V0); }
            mem.WriteU16(c.V0 + 396u, (ushort)c.A1);
            if (CpuTracking) { Sh(5, c.V0 + 396u, c.A1); }
            mem.WriteU16(c.V0 + 398u, (ushort)c.A2);
            if (CpuTracking) { Sh(6, c.V0 + 398u, c.A2); }
            c.V0 = 2147876864u;
            if (CpuTracking) { Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 200u);
            if (CpuTracking) { Lw(2, c.V0 - 200u, c.V0); }
            lhs = 0u;
            rhs = c.A1;
            // The running mask loses the cleared bits, and the shared tail below stores the
            // result.
            c.V1 = ~(lhs | rhs);
            if (CpuTracking) { Bitwise(3, 0, 5, c.V1, lhs, rhs); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
        } else {
            prev = c.A1;
            // A2 is computed before the mode check, so even for A0 values of 2 or more it holds
            // the high byte on return.
            c.A2 = c.A1 >> 16;
            if (CpuTracking) { Srl(6, 5, 16, c.A2, prev); }
            c.V0 = 1u;
            if (CpuTracking) { Const(2, c.V0); }
            if (c.A0 != c.V0) {
                return;
            }

            c.V0 = 2147876864u;
            if (CpuTracking) { Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 104u);
            if (CpuTracking) { Lw(2, c.V0 - 104u, c.V0); }
            prev = c.V0;
            c.V0 = c.V0 & 1u;
            if (CpuTracking) { Andi(2, 2, (ushort)1, c.V0, prev); }

            if (c.V0 != 0u) {
                c.A0 = 2147942400u;
                if (CpuTracking) { Lui(4, c.A0); }
                prev = c.A0;
                c.A0 = c.A0 - 10448u;
                if (CpuTracking) { Addi(4, 4, (short)(-10448), c.A0, prev); }
                // Set requests go to offsets 0 and +2 of the buffer, replacing the old contents.
                mem.WriteU16(c.A0, (ushort)c.A1);
                if (CpuTracking) { Sh(5, c.A0, c.A1); }
                mem.WriteU16(c.A0 + 2u, (ushort)c.A2);
                if (CpuTracking) { Sh(6, c.A0 + 2u, c.A2); }

                c.V0 = 2147876864u;
                if (CpuTracking) { Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 156u);
                if (CpuTracking) { Lw(2, c.V0 - 156u, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 | 1u;
                if (CpuTracking) { Ori(2, 2, (ushort)1, c.V0, prev); }
                c.At = 2147876864u;
                if (CpuTracking) { Lui(1, c.At); }
                mem.WriteU32(c.At - 156u, c.V0);
                if (CpuTracking) { Sw(2, c.At - 156u, c.V0); }

                c.V0 = 2147876864u;
                if (CpuTracking) { Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 160u);
                if (CpuTracking) { Lw(2, c.V0 - 160u, c.V0); }
                lhs = c.V0;
                rhs = c.A1;
                // The word at -160 gains the set bits here, where the clearing mode removes them.
                c.V0 = lhs | rhs;
                if (CpuTracking) { Bitwise(2, 2, 5, c.V0, lhs, rhs); }
                c.At = 2147876864u;
                if (CpuTracking) { Lui(1, c.At); }
                mem.WriteU32(c.At - 160u, c.V0);
                if (CpuTracking) { Sw(2, c.At - 160u, c.V0); }

                c.V0 = mem.ReadU16(c.A0 + 4u);
                if (CpuTracking) { Lh(2, c.A0 + 4u, c.V0); }
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 5, c.V0, lhs, rhs); }
                // Matching bits waiting in the clear pair at +4 are dropped, so the newer set
                // request wins.
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU16(c.A0 + 4u);
                    if (CpuTracking) { Lh(2, c.A0 + 4u, c.V0); }
                    lhs = 0u;
                    rhs = c.A1;
                    c.V1 = ~(lhs | rhs);
                    if (CpuTracking) { Bitwise(3, 0, 5, c.V1, lhs, rhs); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs & rhs;
                    if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                    mem.WriteU16(c.A0 + 4u, (ushort)c.V0);
                    if (CpuTracking) { Sh(2, c.A0 + 4u, c.V0); }
                }

                c.V0 = mem.ReadU16(c.A0 + 6u);
                if (CpuTracking) { Lh(2, c.A0 + 6u, c.V0); }
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 6, c.V0, lhs, rhs); }
                // When the high byte has no pending clear bits, the function returns without
                // writing +6.
                if (c.V0 == 0u) {
                    return;
                }
                c.V0 = mem.ReadU16(c.A0 + 6u);
                if (CpuTracking) { Lh(2, c.A0 + 6u, c.V0); }
                lhs = 0u;
                rhs = c.A2;
                c.V1 = ~(lhs | rhs);
                if (CpuTracking) { Bitwise(3, 0, 6, c.V1, lhs, rhs); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
                if (CpuTracking) { Sh(2, c.A0 + 6u, c.V0); }
                return;
            }

            c.V0 = 2147876864u;
            if (CpuTracking) { Lui(2, c.V0); }
            // Direct set: the running mask at -200 is ORed with A1, and the pair goes to offsets
            // +392 and +394 of the pointer at -324.
            c.V0 = mem.ReadU32(c.V0 - 200u);
            if (CpuTracking) { Lw(2, c.V0 - 200u, c.V0); }
            c.V1 = 2147876864u;
            if (CpuTracking) { Lui(3, c.V1); }
            c.V1 = mem.ReadU32(c.V1 - 324u);
            if (CpuTracking) { Lw(3, c.V1 - 324u, c.V1); }
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs | rhs;
            if (CpuTracking) { Bitwise(2, 2, 5, c.V0, lhs, rhs); }
            mem.WriteU16(c.V1 + 392u, (ushort)c.A1);
            if (CpuTracking) { Sh(5, c.V1 + 392u, c.A1); }
            mem.WriteU16(c.V1 + 394u, (ushort)c.A2);
            if (CpuTracking) { Sh(6, c.V1 + 394u, c.A2); }
        }

        // Shared tail for both direct paths. It stores the updated running mask; the buffered
        // paths have already returned.
        c.At = 2147876864u;
        if (CpuTracking) { Lui(1, c.At); }
        mem.WriteU32(c.At - 200u, c.V0);
        if (CpuTracking) { Sw(2, c.At - 200u, c.V0); }
    }

    /// <summary>
    /// Builds a 24-byte frame that saves S0 at +16 and RA at +20. It keeps the clamped A1 in S0
    /// across the call to _spu_Fw_main and returns that clamped value in V0, ignoring whatever the
    /// call left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800518D4(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        uint prev, lhs, rhs;

        prev = c.SP;
        c.SP = c.SP - 24u;
        if (CpuTracking) { Addi(29, 29, (short)(-24), c.SP, prev); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A1;
        if (CpuTracking) { Move(16, 5, c.S0); }
        c.V0 = 458752u;
        if (CpuTracking) { Lui(2, c.V0); }
        prev = c.V0;
        c.V0 = c.V0 | 61424u;
        if (CpuTracking) { Ori(2, 2, (ushort)61424, c.V0, prev); }
        lhs = c.V0;
        rhs = c.S0;
        // The unsigned compare 0x7EFF0 < S0 picks the clamp. For example, A1 = 0x80000 becomes
        // 0x7EFF0, while A1 = 0x1000 is unchanged.
        c.V0 = (lhs < rhs) ? 1u : 0u;
        if (CpuTracking) { Sltu(2, 2, 16, c.V0, lhs, rhs); }
        if (c.V0 == 0u) {
            // RA is saved on both branches before the call below overwrites it.
            mem.WriteU32(c.SP + 20u, c.RA);
            if (CpuTracking) { Sw(31, c.SP + 20u, c.RA); }
        } else {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (CpuTracking) { Sw(31, c.SP + 20u, c.RA); }
            c.S0 = 458752u;
            if (CpuTracking) { Lui(16, c.S0); }
            prev = c.S0;
            c.S0 = c.S0 | 61424u;
            if (CpuTracking) { Ori(16, 16, (ushort)61424, c.S0, prev); }
        }

        c.A1 = c.S0;
        if (CpuTracking) { Move(5, 16, c.A1); }
        // RA is set to the return address the MIPS call would leave. A0 and the other argument
        // registers pass through to _spu_Fw_main unchanged.
        c.RA = 2147817732u;
        if (CpuTracking) { Const(31, c.RA); }
        _spu_Fw_main(c, m);

        c.V0 = 2147876864u;
        if (CpuTracking) { Lui(2, c.V0); }
        // After the call, the word at -272 is zeroed only when the word at -268 is zero.
        c.V0 = mem.ReadU32(c.V0 - 268u);
        if (CpuTracking) { Lw(2, c.V0 - 268u, c.V0); }
        if (c.V0 != 0u) {
            // Both branches return the clamped value from S0.
            c.V0 = c.S0;
            if (CpuTracking) { Move(2, 16, c.V0); }
        } else {
            c.V0 = c.S0;
            if (CpuTracking) { Move(2, 16, c.V0); }
            c.At = 2147876864u;
            if (CpuTracking) { Lui(1, c.At); }
            mem.WriteU32(c.At - 272u, 0u);
            if (CpuTracking) { Sw(0, c.At - 272u, 0u); }
        }

        // Restores RA and S0 from the frame and pops the 24 bytes, in reverse of the prologue.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (CpuTracking) { Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
        prev = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) { Addi(29, 29, (short)24, c.SP, prev); }
    }
}
