/*
 * Walks a zero-terminated byte string at A0 and, for each byte other than 0x20, reserves an
 * 88-byte block by lowering the pointer word at 0x80070000 - 2272. It passes that block to
 * func_80015F10 and func_80016CFC, then stores into it a halfword code chosen from the byte's
 * value and fixed bytes at +0x47, +0x4F and +0x50. The 32-bit word that A1 points to works as a
 * running position: entries move it by the step in A3 or by the word at A2, and 0x20 bytes move it
 * by two thirds of the step. S0 and S4 carry state between iterations: the advance the next entry
 * will use, and the one the previous entry used. The current block pointer is returned in V0, and
 * the saved registers and SP are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs: A0 points to the string, A1 to the position word, A2 to a three-word table (read at
    /// +0, +4 and +8) or is zero, A3 is the step, and the fifth argument sits in the caller's stack
    /// slot. The result is V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017754(CpuContext c, IMemory m)
    {
        // Memory is accessed through the concrete PSMemory type, so m must be a PSMemory; a
        // different IMemory fails this cast with InvalidCastException.
        var mem = (PSMemory)m;
        // The 0x38-byte frame holds ten saved registers at offsets 0x10 to 0x34; the saved SP
        // value is passed to the tracker below.
        uint sp_0 = c.SP;
        c.SP -= 0x38;
        // Each Pgxp-guarded call passes the register numbers and values of the operation just
        // above it to the Pgxp tracker, and only runs when Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, sp_0);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
        // S2 becomes the string cursor. It advances one byte per iteration and is reread after
        // every call, because A0 is overwritten.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        // S1 holds the address of the position word. The loop reads and writes that word in
        // memory, so the caller sees the final position.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 0x1C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1Cu, c.S3);
        // S3 is the address of the three-word table. A zero value is allowed and is tested later
        // to decide whether the next advance may come from the table.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 0x24, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24u, c.S5);
        // S5 is the signed step. It is the default advance per entry, and the divide-by-three
        // results below are derived from it.
        c.S5 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // S0 = 1 means the next entry advances the position by S5 rather than by the table word,
        // so the first entry always uses the step.
        c.S0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        mem.WriteU32(c.SP + 0x20, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20u, c.S4);
        mem.WriteU32(c.SP + 0x34, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x34u, c.RA);
        mem.WriteU32(c.SP + 0x30, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x30u, c.FP);
        mem.WriteU32(c.SP + 0x2C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x2Cu, c.S7);
        mem.WriteU32(c.SP + 0x28, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x28u, c.S6);
        c.A0 = mem.ReadU8(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // FP is loaded from SP + 0x48, which is 0x10 above the caller's SP: the fifth argument
        // slot. Its low byte is copied into every block at +0x4F.
        c.FP = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x48u, c.FP);

        // An empty string skips the loop entirely. No block is reserved, the position word is
        // untouched, and V0 returns the current pointer word unchanged.
        if ((c.A0) == 0)
        {
            // S4 records whether the previous entry advanced by S5 (nonzero) or by the table word
            // (zero). Starting at 1 matches S0's initial value.
            c.S4 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        }
        else
        {
            c.S4 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // 0x55555556 with the high half of a signed multiply divides by three: HI minus the
            // dividend's sign bit gives the quotient rounded toward zero.
            c.V1 = 0x55550000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint __orig = c.V1;
                c.V1 = c.V1 | 0x00005556u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x5556, c.V1, __orig);
            }
            {
                // V0 = 2 * S5, the dividend for S6.
                uint __x = c.S5; uint __s = 1;
                c.V0 = (uint)(__x << (int)(__s & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, __x);
            }
            {
                // The signed 64-bit product keeps HI exact. For S5 = 12, 24 * 0x55555556 =
                // 34359738384, so HI = 8.
                ulong mulResult = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                c.LO = (uint)mulResult;
                c.HI = (uint)(mulResult >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
            }
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            {
                // The second multiply divides S5 itself by three. Its sign correction is applied
                // only where S7 is used, in the byte-102 case.
                ulong mulResult = (ulong)((long)(int)c.S5 * (long)(int)c.V1);
                c.LO = (uint)mulResult;
                c.HI = (uint)(mulResult >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 3, c.HI, c.LO, c.S5, c.V1, true);
            }
            {
                uint __x = c.V0; uint __s = 31;
                // The arithmetic shift by 31 gives 0 for a non-negative dividend and -1 (all ones)
                // for a negative one.
                c.V0 = (uint)((int)__x >> (int)(__s & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __x);
            }
            {
                // S6 = trunc(2*S5/3). For S5 = 12: 8 - 0 = 8. For S5 = -12: HI is -9 and the sign
                // is -1, so S6 = -8. This is the advance for a 0x20 byte and the amount subtracted
                // from +0x10 for unlisted bytes.
                uint __a = c.T1; uint __b = c.V0;
                c.S6 = __a - __b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 9, 2, c.S6, __a, __b);
            }
            // S7 is the raw HI of S5 * magic. For S5 = 12, 12 * 0x55555556 = 17179869192, so HI =
            // 4.
            c.S7 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(23, c.S7, c.HI);
            {
                uint __x = c.A0;
                // V1 holds the current byte for the comparisons at the top of each iteration. The
                // loop tail reloads it for every later byte.
                c.V1 = c.A0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xFF, c.V1, __x);
            }
            // Each iteration handles one byte. The loop exits only when the byte after the cursor
            // is zero.
            while(true)
            {
                // Interrupts are polled once per byte, so a long string still lets pending
                // interrupts run.
                Interrupts.Poll(c, m);
                c.V0 = 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A 0x20 byte reserves no block and jumps past this branch to the position advance
                // by S6.
                if ((c.V1) == (c.V0)) { c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); }
                else
                {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    // The pointer word is lowered by 88 bytes to reserve this entry's block. Every
                    // later access in this iteration reloads the block address from that word
                    // instead of keeping it in a register.
                    c.A0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                    {
                        uint __a = c.A0;
                        c.A0 = c.A0 - 88;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -88, c.A0, __a);
                    }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The lowered pointer is written back before the calls, so the shared word
                    // already holds the new block address when func_80015F10 runs.
                    mem.WriteU32(c.At - 2272, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 2272u, c.A0);
                    // func_80015F10 gets the block address, 0 and 0x58, the same 88 bytes just
                    // reserved.
                    c.A2 = 0x58;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // RA is set to the address after the call before each callee runs, as it would
                    // be for the call instruction.
                    c.RA = 0x80017800;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F10(c, m);
                    // func_80016CFC gets block + 12 and the address of the position word. The
                    // block address is reloaded because A0 was overwritten by the previous call.
                    c.A0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    {
                        uint __a = c.A0;
                        c.A0 = c.A0 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, __a);
                    }
                    c.RA = 0x80017814;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    // The byte is reread from the cursor because A0 was overwritten by the calls.
                    c.A0 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    {
                        uint __x = c.A0;
                        // Subtracting 65 and comparing unsigned against 26 accepts only bytes 65
                        // to 90. Smaller bytes wrap to huge unsigned values and fail the test.
                        c.V0 = c.A0 - 65;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -65, c.V0, __x);
                    }
                    {
                        uint __x = c.V0; uint __imm = 26;
                        c.V0 = (uint)(__x < __imm ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)26, c.V0, __x);
                    }
                    // The code value is computed on both paths but stored only for bytes in range.
                    // For example, 65 + 361 = 426.
                    if ((c.V0) == 0)
                    {
                        {
                            uint __x = c.A0;
                            c.V0 = c.A0 + 361;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 361, c.V0, __x);
                        }
                    }
                    else
                    {
                        {
                            uint __x = c.A0;
                            c.V0 = c.A0 + 361;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 361, c.V0, __x);
                        }
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        // Bytes 65 to 90 store their code at block + 0x36 and leave S0 as it was,
                        // so the advance comes from the previous byte's decision.
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    {
                        // The same unsigned trick accepts bytes 48 to 57. Byte 48 gives code 48 +
                        // 212 = 260, and S0 is forced to 1 so the entry advances by S5.
                        uint __x = c.A0;
                        c.V0 = c.A0 - 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -48, c.V0, __x);
                    }
                    {
                        uint __x = c.V0; uint __imm = 10;
                        c.V0 = (uint)(__x < __imm ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, __x);
                    }
                    if ((c.V0) == 0)
                    {
                        {
                            uint __x = c.A0;
                            c.V0 = c.A0 + 212;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 212, c.V0, __x);
                        }
                    }
                    else
                    {
                        {
                            uint __x = c.A0;
                            c.V0 = c.A0 + 212;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 212, c.V0, __x);
                        }
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    {
                        // Bytes 97 to 102 form the next range; all other bytes fall through to the
                        // single-value comparisons below.
                        uint __x = c.A0;
                        c.V0 = c.A0 - 97;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -97, c.V0, __x);
                    }
                    {
                        uint __x = c.V0; uint __imm = 6;
                        c.V0 = (uint)(__x < __imm ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, __x);
                    }
                    if ((c.V0) == 0)
                    {
                        {
                            uint __x = c.A0;
                            c.V1 = c.A0 & 0xFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xFF, c.V1, __x);
                        }
                    }
                    else
                    {
                        {
                            uint __x = c.A0;
                            c.V1 = c.A0 & 0xFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xFF, c.V1, __x);
                        }
                        // This subtraction undoes the previous entry's advance. If S4 is nonzero,
                        // that entry added S5; otherwise it added the first table word.
                        if (((c.S4)) != 0)
                        {
                            c.V0 = mem.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                            {
                                uint __a = c.V0; uint __b = c.S5;
                                c.V0 = __a - __b;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 21, c.V0, __a, __b);
                            }
                        }
                        else
                        {
                            c.V0 = mem.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                            c.V1 = mem.ReadU32(c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            {
                                uint __a = c.V0; uint __b = c.V1;
                                c.V0 = __a - __b;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b);
                            }
                        }
                        // The position is written back at its rolled-back value. With S5 = 12, a
                        // position of 100 after a step-advanced entry becomes 88 here.
                        mem.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = mem.ReadU32(c.A0 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        // block + 12 receives the rolled-back position, overwriting that field
                        // after the call that was given block + 12.
                        mem.WriteU32(c.A0 + 12, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
                        c.V1 = mem.ReadU8(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        {
                            uint __x = c.V1;
                            c.V0 = c.V1 - 97;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -97, c.V0, __x);
                        }
                        {
                            // Bytes 97 to 101 store code byte + 268 (97 gives 365). Byte 102 fails
                            // this test and gets its own code below.
                            uint __x = c.V0; uint __imm = 5;
                            c.V0 = (uint)(__x < __imm ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)5, c.V0, __x);
                        }
                        if ((c.V0) == 0)
                        {
                            {
                                uint __x = c.V1;
                                c.V0 = c.V1 + 268;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 268, c.V0, __x);
                            }
                        }
                        else
                        {
                            {
                                uint __x = c.V1;
                                c.V0 = c.V1 + 268;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 268, c.V0, __x);
                            }
                            mem.WriteU16(c.A0 + 0x36, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x36u, c.V0);
                        }
                        c.V1 = mem.ReadU8(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x66;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if ((c.V1) != (c.V0))
                        {
                            // S0 = S4 makes the advance at L0 repeat the amount just subtracted.
                            // The position therefore ends where it was before this byte (88 back
                            // to 100), and the entry takes the previous entry's place.
                            c.S0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                            goto L0;
                        }
                        else
                        {
                            c.S0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                            c.A0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = mem.ReadU32(c.A0 - 2272);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                        }
                        // Byte 102 stores code 0x147 and lowers block + 0x10 by trunc(S5/3).
                        c.V0 = 0x147;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.A0 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x36u, c.V0);
                        {
                            uint __t = c.S5;
                            c.V0 = (uint)((int)__t >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 21, 31, c.V0, __t);
                        }
                        c.V1 = mem.ReadU32(c.A0 + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x10u, c.V1);
                        {
                            // S7 minus the sign of S5 completes the division: 4 - 0 = 4 for S5 =
                            // 12. For S5 = -12, HI is -5 and the sign is -1, giving -4.
                            uint __a = c.S7; uint __b = c.V0;
                            c.V0 = __a - __b;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 23, 2, c.V0, __a, __b);
                        }
                        {
                            uint __a = c.V1; uint __b = c.V0;
                            c.V1 = __a - __b;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b);
                        }
                        mem.WriteU32(c.A0 + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x10u, c.V1);
                        goto L0;
                    }
                    // Each test below compares V1 with V0, and both branches then load the
                    // constant for the next test. The value in V0 after the last test is therefore
                    // the code used for unmatched bytes.
                    c.V0 = 0x2F;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Byte 0x2F stores code 0x115 and sets S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x2D;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x2D;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x115;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Byte 0x2D also stores 0x115. In addition it writes 0x29 to block + 0x44 and
                    // adds 2560 to the word at block + 0x14, with S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x25;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x25;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x29;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.V1 + 0x44, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x44u, c.V0);
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = mem.ReadU32(c.A0 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                        c.V0 = 0x115;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        // A0 and V1 both hold the block address here, so the halfword store
                        // through V1 and the +0x14 update through A0 hit the same block.
                        c.V0 = mem.ReadU32(c.A0 + 0x14);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x14u, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        {
                            uint __x = c.V0;
                            c.V0 = c.V0 + 2560;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2560, c.V0, __x);
                        }
                        mem.WriteU32(c.A0 + 0x14, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x14u, c.V0);
                        goto L0;
                    }
                    // Byte 0x25 stores code 0x110 and sets S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x5E;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x5E;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x110;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Byte 0x5E stores code 0x141 and sets S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x2B;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x2B;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x141;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Byte 0x2B stores code 0x13D and sets S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x21;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x21;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x13D;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Byte 0x21 stores code 0x4B and sets S0 = 1.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x3F;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x3F;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x4B;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // The byte is reread from the cursor before the remaining comparisons. Byte
                    // 0x3F stores code 0x116 and sets S0 = 1.
                    c.V1 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x2E;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x2E;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x116;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Bytes 0x2E (code 0x147) and 0x2C (code 0x4C) leave S0 unchanged, like the 65
                    // to 90 range.
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x2C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x2C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        c.V0 = 0x147;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    if ((c.V1) != (c.V0))
                    {
                        c.V0 = 0x4C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x4C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 2272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                        mem.WriteU16(c.V1 + 0x36, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x36u, c.V0);
                        goto L0;
                    }
                    // Any byte not matched above stores code 0x4C, left in V0 by the last
                    // comparison, and lowers block + 0x10 by S6.
                    c.A0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                    c.V1 = mem.ReadU32(c.A0 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x10u, c.V1);
                    mem.WriteU16(c.A0 + 0x36, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x36u, c.V0);
                    {
                        uint __a = c.V1; uint __b = c.S6;
                        c.V1 = __a - __b;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, __a, __b);
                    }
                    mem.WriteU32(c.A0 + 0x10, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x10u, c.V1);
                // L0 is shared by every non-0x20 byte. It sets block + 0x47 to 0x7F, block + 0x4F
                // to the fifth argument's low byte, and block + 0x50 to 0xFF.
                L0:
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    c.V0 = 0x7F;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 + 0x47, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x47u, c.V0);
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                    mem.WriteU8(c.V0 + 0x4F, (byte)c.FP);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x4Fu, c.FP);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    c.V0 = 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // S0 selects the advance. When nonzero, the position word gains S5, and the
                    // table is not read.
                    if ((c.S0) == 0)
                    {
                        mem.WriteU8(c.V1 + 0x50, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x50u, c.V0);
                    }
                    else
                    {
                        mem.WriteU8(c.V1 + 0x50, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x50u, c.V0);
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        {
                            uint __a = c.V0; uint __b = c.S5;
                            c.V0 = __a + __b;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, __a, __b);
                        }
                        mem.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        goto L1;
                    }
                    // When S0 is zero, the position gains table word 0, block + 0x10 gains table
                    // word 1, and block + 0x14 is replaced by table word 2. For example, a table
                    // of 5, 2, 7 with position 100 gives position 105.
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V1 = mem.ReadU32(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                    c.A0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2272);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                    {
                        uint __a = c.V0; uint __b = c.V1;
                        c.V0 = __a + __b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b);
                    }
                    mem.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0);
                    c.V1 = mem.ReadU32(c.S3 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
                    {
                        uint __a = c.V0; uint __b = c.V1;
                        c.V0 = __a + __b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b);
                    }
                    mem.WriteU32(c.A0 + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x10u, c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
                    mem.WriteU32(c.A0 + 0x14, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x14u, c.V0);
                // L1 decides S4 and the next byte's S0 from the current byte. Bytes 0x2D and 0x20
                // never reach here with S0 still zero.
                L1:
                    c.V1 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint __x = c.V1;
                        c.V0 = c.V1 - 65;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -65, c.V0, __x);
                    }
                    {
                        uint __x = c.V0; uint __imm = 26;
                        c.V0 = (uint)(__x < __imm ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)26, c.V0, __x);
                    }
                    // S4 takes this entry's S0 in both branches, so a following byte from 97 to
                    // 102 knows which advance to undo.
                    if ((c.V0) != 0)
                    {
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                    }
                    else
                    {
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                        {
                            uint __x = c.V1;
                            c.V0 = c.V1 - 97;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -97, c.V0, __x);
                        }
                        {
                            uint __x = c.V0; uint __imm = 6;
                            c.V0 = (uint)(__x < __imm ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, __x);
                        }
                        // Bytes outside 65 to 90 and 97 to 102 go to L2, which resets S0 to 1 for
                        // the next entry.
                        if ((c.V0) == 0) goto L2;
                    }
                    // For bytes in those two ranges, the next entry advances by the table only if
                    // a table was given (S3 nonzero). Otherwise S0 becomes 1 at L2.
                    if (((c.S3)) != 0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        goto L3;
                    }
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                L2:
                    c.S0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    goto L3;
                }
                // The 0x20 path: the position gains S6 (8 for S5 = 12), and S0 is forced to 1. S4
                // is not updated, so it still describes the last non-0x20 entry.
                c.V0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.S0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                {
                    uint __a = c.V0; uint __b = c.S6;
                    c.V0 = __a + __b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, __a, __b);
                }
                mem.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            // The cursor advances one byte. A zero byte ends the loop, so the terminator itself is
            // never processed.
            L3:
                {
                    uint __x = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, __x);
                }
                c.A0 = mem.ReadU8(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if ((c.A0) == 0) break;

                {
                    uint __x = c.A0;
                    c.V1 = c.A0 & 0xFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xFF, c.V1, __x);
                }
            }
            {
                uint __x = c.A0;
                c.V1 = c.A0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xFF, c.V1, __x);
            }
        }
        // V0 returns the pointer word: the last block reserved, or the value on entry if every
        // byte was 0x20.
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 2272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
        // Registers are restored from the same frame offsets used at entry, so callees see S0 to
        // S7, FP and RA unchanged.
        c.RA = mem.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x34u, c.RA);
        c.FP = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x30u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x2Cu, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x28u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint sp_d0 = c.SP;
        // Releasing the 0x38-byte frame returns SP to its value on entry.
        c.SP += 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, sp_d0);
    }
}
