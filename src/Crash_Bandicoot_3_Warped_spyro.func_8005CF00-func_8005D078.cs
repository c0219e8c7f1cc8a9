/*
 * Four routines that read their inputs from `CpuContext` registers and `PSMemory` and leave their
 * result in `V0`. Two of them pack small fields taken from registers or from a memory record into
 * a 32-bit word whose top byte is a fixed constant. One turns signed 16-bit values from a record
 * into a number that depends on a global mode byte and a flag byte. The last loads a word through
 * a pointer held in a global. `func_8005CF00` and `func_8005CFC8` read the same global mode byte.
 * When `Pgxp.CpuTracking` is set, each emulated step is mirrored into `PgxpCpu` using MIPS
 * register indices (2 = `V0`, 3 = `V1`, 4 = `A0`, 5 = `A1`, 6 = `A2`, 29 = `SP`).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF00(CpuContext c, IMemory m) {
        // The cast throws `InvalidCastException` if the memory passed in is not a `PSMemory`.
        PSMemory mem = (PSMemory)m;

        {
            // The byte at this base minus 6000 is the mode byte, also read by `func_8005CFC8`, and
            // it chooses the field width below.
            c.V0 = 2147942400u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
            c.V0 = mem.ReadU8(c.V0 - 6000u); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } };
            // Subtracting 1 and then comparing unsigned against 2 is true only for mode 1 or 2.
            // Mode 0 wraps to 0xFFFFFFFF and fails the test.
            uint vOldRT = c.V0; c.V0 = (c.V0 - 1u); { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, vOldRT); } };
            uint vOldRS17 = c.V0; c.V0 = (uint)((c.V0 < 2u ? 1U : 0U)); { if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, vOldRS17); } };
        }

        // Modes 1 and 2 use 12-bit fields: `A1` moves to bits 12–23 and `A0` stays in bits 0–11.
        if (c.V0 != 0u) {
            uint vOldRT = c.A1; c.V1 = (c.A1 & 4095u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 4095, c.V1, vOldRT); } };
            uint vOldRT19 = c.V1; c.V1 = (c.V1 << 12); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 12, c.V1, vOldRT19); } };
            uint vOldRT20 = c.A0; c.V0 = (c.A0 & 4095u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 4095, c.V0, vOldRT20); } };
        } else {
            // This 12-bit mask is overwritten by the next line, so only the 11-bit fields (`A1` in
            // bits 11–21, `A0` in bits 0–10) reach the result.
            uint vOldRT = c.A1; c.V1 = (c.A1 & 4095u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 4095, c.V1, vOldRT); } };
            uint vOldRT18 = c.A1; c.V1 = (c.A1 & 2047u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 2047, c.V1, vOldRT18); } };
            uint vOldRT21 = c.V1; c.V1 = (c.V1 << 11); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 11, c.V1, vOldRT21); } };
            uint vOldRD = c.A0; c.V0 = (c.A0 & 2047u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 2047, c.V0, vOldRD); } };
        }

        {
            // Example: `A0` = 0x10, `A1` = 0x20 gives 0xE5020010 in mode 1 and 0xE5010010
            // otherwise. Bits above each mask are dropped, and `A0` is left holding the constant.
            c.A0 = 3841982464u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } };
            uint vOldRS = c.V0; uint vOldRT22 = c.A0; c.V0 = (vOldRS | vOldRT22); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, vOldRS, vOldRT22); } };
            uint vOldRS23 = c.V1; uint vOldRT23 = c.V0; c.V0 = (vOldRS23 | vOldRT23); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, vOldRS23, vOldRT23); } };
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF44(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // A zero record pointer skips every memory read and returns 0.
        if (c.A0 != 0u) {
            {
                // Reserves four words of stack for scratch copies of the fields. Both paths undo
                // this at the end.
                uint vOldRT = c.SP; c.SP = (c.SP - 16u); { if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -16, c.SP, vOldRT); } };
            }

            // The byte at offset 0, shifted right 3, gives a 5-bit field that later goes to bits
            // 10–14.
            c.A1 = mem.ReadU8(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); } };

            {
                uint vOldRT = c.A1; c.A1 = (c.A1 >> 3); { if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 3, c.A1, vOldRT); } };
            }

            {
                mem.WriteU32(c.SP, c.A1); { if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP, c.A1); } };
            }

            {
                // The signed halfword at offset 4 is negated and masked to its low byte before
                // shifting. The mask makes the value non-negative, so the arithmetic shift acts as
                // a logical one. Example: 16 → -16 & 255 = 240 → 30.
                c.A2 = (uint)(short)mem.ReadU16(c.A0 + 4u); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A0 + 4u, c.A2); } };
                uint vOldRS = 0u; uint vOldRT = c.A2; c.A2 = (vOldRS - vOldRT); { if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, vOldRS, vOldRT); } };
                uint vOldRT24 = c.A2; c.A2 = (c.A2 & 255u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, 255, c.A2, vOldRT24); } };
                uint vOldRT26 = c.A2; c.A2 = (uint)((int)c.A2 >> 3); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 3, c.A2, vOldRT26); } };
            }

            {
                mem.WriteU32(c.SP + 8u, c.A2); { if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 8u, c.A2); } };
            }

            {
                // The byte at offset 2 becomes the bits 15–19 field, while `A1` is moved into bits
                // 10–14 at the same time.
                c.V0 = mem.ReadU8(c.A0 + 2u); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } };
                uint vOldRT = c.A1; c.A1 = (c.A1 << 10); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 10, c.A1, vOldRT); } };
                uint vOldRT27 = c.V0; c.V0 = (c.V0 >> 3); { if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, vOldRT27); } };
            }

            {
                mem.WriteU32(c.SP + 4u, c.V0); { if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 4u, c.V0); } };
                uint vOldRT = c.V0; c.V0 = (c.V0 << 15); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 15, c.V0, vOldRT); } };
            }

            {
                // The halfword at offset 6 goes through the same negate, mask and shift steps as
                // offset 4, then moves to bits 5–9.
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 6u); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 6u, c.V1); } };
                c.A0 = 3791650816u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } };
                uint vOldRS = c.A1; uint vOldRT = c.A0; c.A1 = (vOldRS | vOldRT); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 4, c.A1, vOldRS, vOldRT); } };
                uint vOldRS28 = c.V0; uint vOldRT28 = c.A1; c.V0 = (vOldRS28 | vOldRT28); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, vOldRS28, vOldRT28); } };
                uint vOldRS29 = 0u; uint vOldRT29 = c.V1; c.V1 = (vOldRS29 - vOldRT29); { if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, vOldRS29, vOldRT29); } };
                uint vOldRT32 = c.V1; c.V1 = (c.V1 & 255u); { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, vOldRT32); } };
                uint vOldRT34 = c.V1; c.V1 = (uint)((int)c.V1 >> 3); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, vOldRT34); } };
                uint vOldRT37 = c.V1; c.A0 = (c.V1 << 5); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 5, c.A0, vOldRT37); } };
            }

            {
                // Example: byte0 = 0x40, byte2 = 0x20, h4 = 16, h6 = 0 gives 0xE2000000 | 8<<10 |
                // 4<<15 | 30 = 0xE202201E.
                uint vOldRS = c.V0; uint vOldRT = c.A0; c.V0 = (vOldRS | vOldRT); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, vOldRS, vOldRT); } };
                uint vOldRS38 = c.V0; uint vOldRT38 = c.A2; c.V0 = (vOldRS38 | vOldRT38); { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, vOldRS38, vOldRT38); } };
            }

            {
                // The four fields written at `SP`..`SP`+12 lie below the stack pointer once it is
                // restored, so no caller reads them from this routine.
                mem.WriteU32(c.SP + 12u, c.V1); { if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 12u, c.V1); } };
            }
        } else {
            {
                uint vOldRT = c.SP; c.SP = (c.SP - 16u); { if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -16, c.SP, vOldRT); } };
            }
            c.V0 = 0u; { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } };
        }

        {
            // Restores the 16 bytes taken at entry on both the null path and the non-null path.
            uint vOldRT = c.SP; c.SP = (c.SP + 16u); { if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 16, c.SP, vOldRT); } };
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CFC8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        {
            // Reads the same mode byte as `func_8005CF00`.
            c.V1 = 2147942400u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } };
            c.V1 = mem.ReadU8(c.V1 - 6000u); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); } };
            c.V0 = 1u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };
        }

        if (c.V1 == c.V0) {
            // This value is overwritten before use; only the flag byte loaded next decides the
            // path.
            c.V0 = 2u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };

            c.V0 = 2147942400u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
            // The flag byte sits 3 bytes after the mode byte.
            c.V0 = mem.ReadU8(c.V0 - 5997u); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } };
            // With a zero flag, mode 1 returns the sign-extended halfword at offset 0 unchanged.
            if (c.V0 == 0u) {
                c.V0 = 1024u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };
                c.V0 = (uint)(short)mem.ReadU16(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); } };
                return;
            }
            c.V0 = 1024u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };

            {
                // With a nonzero flag, mode 1 reaches the shared tail with `V1` = h4 and `A0` =
                // h0. Example: h0 = 100, h4 = 200 gives 1024 − 200 − 100 = 724.
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4u); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 4u, c.V1); } };
                c.A0 = (uint)(short)mem.ReadU16(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0, c.A0); } };
            }
        } else {
            c.V0 = 2u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };
            // Any mode other than 1 or 2, including 0, returns the signed halfword at offset 0.
            if (c.V1 != c.V0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); } };
                return;
            }

            c.V0 = 2147942400u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
            c.V0 = mem.ReadU8(c.V0 - 5997u); { if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } };
            if (c.V0 == 0u) {
                // Adding the sign bit before the arithmetic shift makes the halving truncate
                // toward zero. Example: −5 → (−5 + 1) >> 1 = −2 rather than −3.
                c.V0 = mem.ReadU16(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); } };
                uint vOldRT = c.V0; c.V0 = (c.V0 << 16); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, vOldRT); } };
                uint vOldRT47 = c.V0; c.V1 = (uint)((int)c.V0 >> 16); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, vOldRT47); } };
                uint vOldRT48 = c.V0; c.V0 = (c.V0 >> 31); { if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, vOldRT48); } };
                uint vOldRS49 = c.V1; uint vOldRT51 = c.V0; c.V1 = (vOldRS49 + vOldRT51); { if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, vOldRS49, vOldRT51); } };
                uint vOldRT53 = c.V1; c.V0 = (uint)((int)c.V1 >> 1); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 1, c.V0, vOldRT53); } };
                return;
            }

            {
                // Mode 2 with a nonzero flag halves h4 the same way and then uses the shared tail.
                // Example: h0 = 100, h4 = −7 → −3, giving 1024 + 3 − 100 = 927.
                c.V0 = mem.ReadU16(c.A0 + 4u); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4u, c.V0); } };
                c.A0 = (uint)(short)mem.ReadU16(c.A0); { if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0, c.A0); } };
                uint vOldRT = c.V0; c.V0 = (c.V0 << 16); { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, vOldRT); } };
                uint vOldRT33 = c.V0; c.V1 = (uint)((int)c.V0 >> 16); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, vOldRT33); } };
                uint vOldRT39 = c.V0; c.V0 = (c.V0 >> 31); { if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, vOldRT39); } };
                uint vOldRS40 = c.V1; uint vOldRT43 = c.V0; c.V1 = (vOldRS40 + vOldRT43); { if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, vOldRS40, vOldRT43); } };
                uint vOldRT46 = c.V1; c.V1 = (uint)((int)c.V1 >> 1); { if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, vOldRT46); } };
                c.V0 = 1024u; { if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } };
            }
        }

        {
            // Only the two nonzero-flag paths reach this poll; the early returns skip it.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // `V0` holds 1024 on entry here, so the result is 1024 − `V1` − `A0` in wrapping
            // 32-bit arithmetic.
            uint vOldRS = c.V0; uint vOldRT = c.V1; c.V0 = (vOldRS - vOldRT); { if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, vOldRS, vOldRT); } };
            uint vOldRS30 = c.V0; uint vOldRT30 = c.A0; c.V0 = (vOldRS30 - vOldRT30); { if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, vOldRS30, vOldRT30); } };
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D078(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        c.V0 = 2147942400u; { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };

        // Loads a pointer from a global word, then reads the word it points to. No zero check
        // happens between the two loads.
        c.V0 = mem.ReadU32(c.V0 - 5788u); { if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788u, c.V0); } };

        c.V0 = mem.ReadU32(c.V0); { if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); } };
    }

}
