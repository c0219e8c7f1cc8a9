/*
 * Two routines that run on emulated MIPS state: registers live in CpuContext and memory is reached
 * through PSMemory. Arguments follow the usual convention, with the first four in A0–A3 and later
 * ones at SP+16 onward in the caller's frame. func_8006F038 picks a handler by a mode number,
 * optionally stores the handler's result through a pointer, and returns a buffer address in V0.
 * func_8006F118 copies source bytes into a destination, placing them where mask bits are set. Each
 * Pgxp call only mirrors the operation before it into the tracker, and only while CpuTracking is
 * on.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F038(CpuContext c, IMemory m)
        {
            // The 32-byte frame holds S0, S1 and S2 at SP+16..24 and RA at SP+28. The epilogue
            // restores them from these same slots.
            var mem = (PSMemory)m;
            uint t_ = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-32, c.SP, t_);

            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8,4, c.T0);

            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17,5, c.S1);

            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);

            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18,7, c.S2);

            // SP was just lowered by 32, so SP+48 is the caller's SP+16, which is the fifth
            // argument. It is only tested in mode 1.
            c.A0 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);

            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);

            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            // The mode in A2 selects the path. Mode 2 goes to func_8006F7E0, mode 1 reads a length
            // header, and mode 3 goes to func_8006F8A8. Any other value leaves S0 at 0 and goes
            // straight to the common exit.
            if (c.A2 == c.V0) goto L_8006F0A0;

            {
                uint t0 = c.A2;
                c.V0 = ((int)c.A2 < (int)3) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 3, c.V0, t0);
            }
            if (c.V0 == 0u) goto L_8006F098;

            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,0, c.S0);

            // Here A2 is below 3 (signed) and is not 2. Only exactly 1 reads the header; zero or
            // negative modes exit with S0 = 0.
            if (c.A2 == c.V0) goto L_8006F09C;

            goto L_8006F0A4;

        L_8006F098:
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // Here A2 is 3 or more. Only exactly 3 calls func_8006F8A8; larger modes exit with S0
            // = 0.
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,0, c.S0);

            if (c.A2 == c.V0) goto L_8006F308;

            goto L_8006F0A4;

        L_8006F09C:
            c.V0 = mem.ReadU8(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            c.V1 = mem.ReadU8(c.T0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            {
                uint t = c.T0;
                c.T0 = c.T0 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, t);
            }
            {
                uint t = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t);
            }
            // A zero fifth argument hands the data to func_800480F0 and keeps S1 as the original
            // second argument. A nonzero one skips the call and makes S1 point just past the
            // header.
            if (c.A0 == 0u) goto L_8006F110;

            {
                uint t0 = c.V0;
                uint t1 = c.V1;
                c.S0 = t0 | t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 2, 3, c.S0, t0, t1);
            }

            c.S1 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17,8, c.S1);

            goto L_8006F0A4;

        L_8006F110:
            {
                uint t0 = c.V0;
                uint t1 = c.V1;
                c.S0 = t0 | t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 2, 3, c.S0, t0, t1);
            }

            // func_800480F0 receives the original second argument in A0, the data after the header
            // in A1, and the 16-bit value in A2. S0 keeps that value as the result.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);

            c.A1 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,8, c.A1);

            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6,16, c.A2);

            // RA is set for the callee's own use. The C# call itself always returns to the next
            // statement.
            c.RA = 0x8006F0C4; // 2147938500
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            Crash_Bandicoot_3_Warped_main.func_800480F0(c, m);

            goto L_8006F0A4;

        L_8006F0A0:
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,8, c.A0);

            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);

            c.RA = 0x8006F0D8; // 2147938520
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_8006F7E0(c, m);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,2, c.S0);

            goto L_8006F0A4;

        L_8006F308:
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,8, c.A0);

            // SP+52 is the caller's SP+16+4, the sixth argument. It is passed as the third
            // parameter to func_8006F8A8.
            c.A2 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 52u, c.A2);

            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);

            c.RA = 0x8006F0F0; // 2147938544
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_8006F8A8(c, m);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,2, c.S0);

        L_8006F0A4:
            if (c.S2 == 0u) goto L_8006F544;

            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2,17, c.V0);

            // Stores the mode's result: the 16-bit length in mode 1, the handler's V0 in modes 2
            // and 3, or 0 for other modes.
            mem.WriteU32(c.S2, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2, c.S0);

        L_8006F570:
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);

            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);

            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

            {
                uint t = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29, 32, c.SP, t);
            }
            return;

        L_8006F544:
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2,17, c.V0);

            goto L_8006F570;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F118(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // No frame is allocated here, so SP+16, +20 and +24 are the caller's fifth, sixth and
            // seventh arguments. They are read before anything else touches the stack.
            c.T4 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 20u, c.T4);

            c.V0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);

            c.T5 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 24u, c.T5);

            // A3 is the number of source bytes to copy. A zero or negative count copies nothing.
            if ((int)c.A3 <= 0) return;

            {
                uint t = c.T4;
                // The arithmetic shift by 3 gives mask bytes per column, since each mask byte
                // covers 8 destination bytes. For example, 64 becomes 8; anything below 8 becomes
                // 0, and then the inner loop never runs.
                c.T4 = (uint)((int)c.T4 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 3, c.T4, t);
            }

            // A zero fifth argument selects the linear mask loop at L_8006F2B8. Otherwise the mask
            // is walked in columns.
            if (c.V0 == 0u) goto L_8006F2B8;

            {
                uint t = c.T5;
                // The seventh argument T5 is both the column count (T3 counts down from T5-1) and
                // the mask stride. For example, with T5 = 4 and 2 bytes per column, column 0 reads
                // mask[0] and mask[4], and column 1 reads mask[1] and mask[5].
                c.T3 = c.T5 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 13, -1, c.T3, t);
            }
            {
                uint t = c.T4;
                c.T4 = c.T4 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -1, c.T4, t);
            }
            if ((int)c.T3 < 0) goto L_8006F218;

        L_8006F1E8:
            c.T2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10,5, c.T2);

            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T1 = c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9,12, c.T1);

            {
                uint t = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5, 1, c.A1, t);
            }
            if ((int)c.T1 < 0) goto L_8006F240;

        L_8006F1FC:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // A zero mask byte skips 8 destination bytes without consuming any source.
            c.T0 = mem.ReadU8(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

            // V1 tests bits from 0x80 down to 0x01, so the most significant bit maps to the lowest
            // destination address.
            c.V1 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

            if (c.T0 == 0u) goto L_8006F1B0;

        L_8006F210:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            {
                uint t0 = c.T0;
                uint t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 3, c.V0, t0, t1);
            }
            // A clear bit leaves its destination byte untouched and does not advance the source.
            if (c.V0 == 0u) goto L_8006F2E8;

            c.V0 = mem.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            {
                uint t = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, 1, c.A0, t);
            }
            {
                uint t = c.A3;
                // The count drops before the write. On the last byte, the branch writes it at
                // L_8006F2FC and returns, so exactly the original A3 bytes are copied.
                c.A3 = c.A3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7,7, -1, c.A3, t);
            }
            if (c.A3 == 0u) goto L_8006F2FC;

            mem.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);

        L_8006F2E8:
            {
                uint t = c.V1;
                // After bit 0x01 the shift gives 0, which ends the byte. The eighth destination
                // increment then happens at L_8006F158, so every mask byte advances A2 by exactly
                // 8.
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, t);
            }
            {
                uint t = c.V1;
                c.V0 = c.V1 & 0xff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3, 255, c.V0, t);
            }
            if (c.V0 == 0u) goto L_8006F158;

            {
                uint t = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 1, c.A2, t);
            }
            goto L_8006F210;

        L_8006F2FC:
            mem.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);

            goto L_8006F218;

        L_8006F1B0:
            {
                uint t = c.A2;
                // A whole empty mask byte advances the destination 8 bytes and moves the mask
                // pointer one stride down the column.
                c.A2 = c.A2 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 8, c.A2, t);
            }
            {
                uint t0 = c.T2;
                uint t1 = c.T5;
                c.T2 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(10,10,13, c.T2, t0, t1);
            }

            goto L_8006F22C;

        L_8006F158:
            {
                uint t = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 1, c.A2, t);
            }
            {
                uint t0 = c.T2;
                uint t1 = c.T5;
                c.T2 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(10,10,13, c.T2, t0, t1);
            }

        L_8006F22C:
            {
                uint t = c.T1;
                c.T1 = c.T1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9,9, -1, c.T1, t);
            }
            // Loops over the T4 mask bytes in this column.
            if ((int)c.T1 >= 0) goto L_8006F1FC;

        L_8006F240:
            {
                uint t = c.T3;
                c.T3 = c.T3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11,11, -1, c.T3, t);
            }
            // Loops over the T5 columns. When they run out, the method returns even if some of the
            // A3 count is still uncopied.
            if ((int)c.T3 >= 0) goto L_8006F1E8;

            c.T2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10,5, c.T2);

        L_8006F218:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            return;

        L_8006F2B8:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Linear mode reads mask bytes one after another. The loop only ends when the copy
            // count reaches zero. For example, mask 0xA0 writes source bytes to destination
            // offsets 0 and 2 and skips offsets 1 and 3–7.
            c.T0 = mem.ReadU8(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

            {
                uint t = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5, 1, c.A1, t);
            }
            if (c.T0 == 0u) goto L_8006F2D0;

            c.V1 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        L_8006F2D4:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            {
                uint t0 = c.V1;
                uint t1 = c.T0;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 8, c.V0, t0, t1);
            }
            // Same bit test as the column loop: a set bit copies the next source byte, and a clear
            // bit only advances the destination.
            if (c.V0 == 0u) goto L_8006F35C;

            c.V0 = mem.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            {
                uint t = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, 1, c.A0, t);
            }
            {
                uint t = c.A3;
                c.A3 = c.A3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7,7, -1, c.A3, t);
            }
            // As in the column loop, the final byte is written at L_8006F370 before returning, so
            // A3 bytes are copied in total.
            if (c.A3 == 0u) goto L_8006F370;

            mem.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);

        L_8006F35C:
            {
                uint t = c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, t);
            }
            {
                uint t = c.V1;
                c.V0 = c.V1 & 0xff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3, 255, c.V0, t);
            }
            if (c.V0 == 0u) goto L_8006F2C4;

            {
                uint t = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 1, c.A2, t);
            }
            goto L_8006F2D4;

        L_8006F2C4:
            {
                uint t = c.A2;
                // Supplies the eighth destination increment for a finished mask byte, then fetches
                // the next mask byte.
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 1, c.A2, t);
            }
            goto L_8006F2B8;

        L_8006F370:
            mem.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);

            goto L_8006F218;

        L_8006F2D0:
            {
                uint t = c.A2;
                // A zero mask byte skips 8 destination bytes and consumes no source.
                c.A2 = c.A2 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6, 8, c.A2, t);
            }
            goto L_8006F2B8;
        }
    }
}
