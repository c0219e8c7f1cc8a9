/*
 * Validates and precomputes four per-channel byte ranges in a record whose address arrives in A0,
 * then resets several fields of that record. The first loop checks each of four channels, indices
 * 0 to 3. On the first failed check it calls func_80050968 on the record, clears the result and
 * stops checking. The second loop derives reciprocal scale factors from the same bytes and stores
 * them as halfwords. The last two loops zero words and fill bytes with 127. V0 returns 1 if every
 * check passed and 0 otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005099C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        uint prev, lhs, rhs;

        // Mirrors a MIPS signed divide into LO and HI. A zero divisor leaves LO and HI unchanged.
        // 0x80000000 divided by -1 is pinned to LO=0x80000000 and HI=0, because the C# division
        // would overflow.
        void DivideSigned(uint num, uint den) {
            if (den == 0u) return;
            if (num == 0x80000000u && den == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)num / (int)den);
                c.HI = (uint)((int)num % (int)den);
            }
        }

        // Invokes Bios.Break for a zero divisor or for 0x80000000 divided by -1. It leaves At set
        // to 0x80000000 on return.
        void CheckDivide(uint num, uint den) {
            if (den == 0u) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            bool minusOne = den == c.At;
            c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (minusOne && num == c.At) { Bios.Break(c, m); }
        }

        // Opens a 24-byte stack frame holding the caller's S0 at +16 and RA at +20. Every PgxpCpu
        // call mirrors the preceding operation by register number, and only when tracking is on.
        prev = c.SP; c.SP -= 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        ram.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // T1 carries the eventual return value. It stays 1 unless a check fails.
        c.T1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        ram.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // A0 addresses channel A1's bytes: +32 center, +36 lower limit, +40 upper limit.
        lhs = c.S0; rhs = c.A1; c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, lhs, rhs);

        while (true) {
            Interrupts.Poll(c, m);
            c.A2 = ram.ReadU8(c.A0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V1 = ram.ReadU8(c.A0 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.A2; c.V0 = c.A2 + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 48, c.V0, prev);
            // The first test is that the upper byte exceeds center+48, as a signed comparison.
            lhs = c.V0; rhs = c.V1; c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            bool inRange = false;
            if (c.V0 == 0u) {
                prev = c.A2; c.V1 = c.A2 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, -48, c.V1, prev);
            } else {
                prev = c.A2; c.V1 = c.A2 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, -48, c.V1, prev);
                c.V0 = ram.ReadU8(c.A0 + 36u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The second test is that the lower byte is below center-48. Signed comparison
                // matters here, because a center under 48 makes center-48 negative, so the test
                // fails.
                lhs = c.V0; rhs = c.V1; c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                inRange = c.V0 != 0u;
                // The index only advances when the first test passed. A failure in either test
                // falls through to the call below.
                prev = c.A1; c.A1 += 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
            }
            if (!inRange) {
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Loads RA with the return address a MIPS jal would set, before the call.
                c.RA = 0x800509ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80050968(c, m);
                c.T1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                break;
            }
            // Computed before the loop exit so that up to four channels are checked.
            prev = c.A1; c.V0 = (uint)(((int)c.A1 < 4) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, prev);
            lhs = c.S0; rhs = c.A1; c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, lhs, rhs);
            if (c.V0 == 0u) break;
        }

        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // These are the numerators for the two divisions: 16384 and 16256.
        c.T0 = 0x4000u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.A3 = 0x3F80u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);

        while (true) {
            Interrupts.Poll(c, m);
            lhs = c.S0; rhs = c.A1; c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, lhs, rhs);
            c.V0 = ram.ReadU8(c.A0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ram.ReadU8(c.A0 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.V0; c.V0 += 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 48, c.V0, prev);
            // The sum is stored as a byte and read back, so it wraps. For example, a center of 220
            // gives 268, which is stored as 12.
            ram.WriteU8(c.A0 + 44u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 44u, c.V0);
            c.V0 = ram.ReadU8(c.A0 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            // For example, an upper byte of 200 and a center of 128 give byte +44 = 176, a divisor
            // of 24 and a quotient of 16384/24 = 682.
            DivideSigned(c.T0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Div(8, 3, c.HI, c.LO, c.T0, c.V1, true);
            CheckDivide(c.T0, c.V1);
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            c.V0 = ram.ReadU8(c.A0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0; c.V0 -= 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, prev);
            ram.WriteU8(c.A0 + 48u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 48u, c.V0);
            // A2 advances by 2 per channel, so the quotients fill four halfwords at S0+52 through
            // S0+58.
            ram.WriteU16(c.A2 + 52u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 52u, c.V1);
            c.V0 = ram.ReadU8(c.A0 + 48u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ram.ReadU8(c.A0 + 36u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            // For example, a center of 128 gives byte +48 = 80. With a lower byte of 40, 16256/40
            // = 406 is stored at S0+60+2*index.
            DivideSigned(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Div(7, 2, c.HI, c.LO, c.A3, c.V0, true);
            CheckDivide(c.A3, c.V0);
            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            prev = c.A1; c.A1 += 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
            ram.WriteU16(c.A2 + 60u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 60u, c.V0);
            prev = c.A1; c.V0 = (uint)(((int)c.A1 < 4) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, prev);
            prev = c.A2; c.A2 += 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 2, c.A2, prev);
            if (c.V0 == 0u) break;
        }

        c.A0 = 127u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        prev = c.S0; c.V1 = c.S0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 3, c.V1, prev);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // This clears words +0, +4 and +8, and sets words +24 and +28 to 1.
        ram.WriteU32(c.S0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
        ram.WriteU32(c.S0 + 4u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
        ram.WriteU32(c.S0 + 8u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
        ram.WriteU32(c.S0 + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
        ram.WriteU32(c.S0 + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);

        while (true) {
            Interrupts.Poll(c, m);
            // V1 starts at S0+3 and A1 at 3. The loop runs four times and writes 127 to bytes
            // S0+23 down to S0+20.
            ram.WriteU8(c.V1 + 20u, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 20u, c.A0);
            prev = c.A1; c.A1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, prev);
            prev = c.V1; c.V1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
            // A1 goes below zero only after its fourth decrement.
            if ((int)c.A1 < 0) break;
        }

        c.A2 = 127u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);

        // Walks four 24-byte blocks, at offsets 0, 24, 48 and 72 from S0.
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            prev = c.A0; c.V0 = c.A0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 3, c.V0, prev);
            // This zeroes words +72, +76 and +80 of the current block.
            ram.WriteU32(c.A0 + 76u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 76u, 0u);
            ram.WriteU32(c.A0 + 80u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 80u, 0u);
            ram.WriteU32(c.A0 + 72u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 72u, 0u);

            while (true) {
                Interrupts.Poll(c, m);
                // Fills bytes +88 through +91 of the current block with 127, from the highest byte
                // down.
                ram.WriteU8(c.V0 + 88u, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 88u, c.A2);
                prev = c.A1; c.A1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, prev);
                prev = c.V0; c.V0 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                if ((int)c.A1 < 0) break;
            }

            prev = c.V1; c.V1 += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, prev);
            // The offset reaches 96 after the fourth block, which ends the loop.
            prev = c.V1; c.V0 = (uint)(((int)c.V1 < 96) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 96, c.V0, prev);
            prev = c.A0; c.A0 += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24, c.A0, prev);
            if (c.V0 == 0u) break;
        }

        // Returns T1 in V0, then restores RA and S0 and releases the frame.
        c.V0 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0);
        c.RA = ram.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = ram.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        prev = c.SP; c.SP += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
    }
}
