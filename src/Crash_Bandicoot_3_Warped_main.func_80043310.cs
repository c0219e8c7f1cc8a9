/*
 * Writes one small three-word packet per pseudo-random point into a buffer and links each packet
 * into a list. A 64-bit byte-mixing generator held in S6 and At supplies signed X, Y and Z values.
 * These are roughly normalised, transformed through the GTE with Rtps, and kept only if the flag
 * bit and the projected position pass their tests. Arguments arrive in registers: A0 is the point
 * count minus one; A1 is a block whose word at +8 is the buffer write cursor and which holds list
 * heads from +32; A2 is a block read at offsets 140, 144 and 148. SP and FP are reused as the
 * counter and block base, so the caller's frame address is parked at the fixed address in V1 and
 * read back at the end. After the loop a closing packet is linked the same way, and the advanced
 * cursor is stored back to A1+8.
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
    /// Saves S0–S7, T8, T9, GP, FP and RA in a 68-byte frame and restores them before returning, so
    /// callers see those registers unchanged; T0–T3, V0, V1, At, A0–A3, LO and HI are not restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043310(CpuContext c, IMemory m)
    {
        // Loads and stores go through the PSMemory view, while Interrupts.Poll is handed the
        // original IMemory.
        var mem = (PSMemory)(object)m;
        // Each `if (Pgxp.CpuTracking)` line mirrors the step just before it to PgxpCpu using MIPS
        // register numbers (29 is SP, 30 FP, 31 RA). The sp-named locals keep an operand's value
        // from before the write, because the destination is often also a source.
        var sp34 = c.SP;
        c.SP -= 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -68, c.SP, sp34);
        // Offsets 16 through 64 hold thirteen saved registers, and the epilogue reads back the
        // same offsets.
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
        mem.WriteU32(c.SP + 48, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48, c.T8);
        mem.WriteU32(c.SP + 52, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52, c.T9);
        mem.WriteU32(c.SP + 56, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56, c.GP);
        mem.WriteU32(c.SP + 60, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60, c.FP);
        mem.WriteU32(c.SP + 64, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        // The frame address is parked in the word at this fixed address because SP is about to
        // become the loop counter. The epilogue reads it back from there, so that word must not
        // change while the loop runs.
        c.V1 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.V1, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1, c.SP);
        // From here SP counts points as a signed value and FP is the base of the A1 block.
        c.SP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(29, 4, c.SP);
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        // GTE control registers 5, 6 and 7 are zeroed, so every Rtps in the loop sees zeros there
        // rather than whatever a previous caller left.
        Gte.WriteControl(5, 0);
        Gte.WriteControl(6, 0);
        Gte.WriteControl(7, 0);
        // S7 is the packet write cursor: it advances 12 bytes per emitted packet and is stored
        // back to FP+8 at the end.
        c.S7 = mem.ReadU32(c.FP + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.FP + 8, c.S7);
        // T2 is added to every scaled Y component before packing.
        c.T2 = mem.ReadU32(c.A2 + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2 + 140, c.T2);
        // Plus 20, this becomes the arithmetic shift for the Y byte. C# masks an int shift count
        // to five bits as the MIPS shift does: a stored 0 gives 20 (the same as X and Z), 4 gives
        // 24, and 12 gives 32, which acts as 0.
        c.T1 = mem.ReadU32(c.A2 + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A2 + 144, c.T1);
        // Times 4 and added to FP, this index selects the list head at T3+32 that every packet is
        // linked into. For example, index 3 gives head address FP+44.
        c.T9 = mem.ReadU32(c.A2 + 148);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 148, c.T9);
        c.A0 = mem.ReadU32(c.A2 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12, c.A0);
        var sp75 = c.T1;
        c.T1 += 20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 20, c.T1, sp75);
        var sp79 = c.T9;
        c.T9 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 2, c.T9, sp79);
        var sp82 = c.FP;
        var sp83 = c.T9;
        c.T3 = sp82 + sp83;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 30, 25, c.T3, sp82, sp83);
        // At and S6 together form the generator's 64-bit state. These constants reset it on every
        // call, so each call draws the same sequence of random bytes.
        c.At = 806486016u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var sp87 = c.At;
        c.At |= 21504u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 21504, c.At, sp87);
        c.S6 = 1228210176u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
        var sp90 = c.S6;
        c.S6 |= 33790u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 22, 33790, c.S6, sp90);
        // The count is tested as signed before the decrement. A0 = 2 runs the body for SP = 2, 1
        // and 0, which is three points. Any negative A0 runs it zero times, and only the closing
        // packet is written.
        while ((int)c.SP >= 0)
        {
            var spLoop = c.SP;
            c.SP--;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1, c.SP, spLoop);
            // Runs once per point, so a large count still reaches Interrupts.Poll between points.
            Interrupts.Poll(c, m);
            // One generator step: S6's low byte moves to V0's top byte and S6 shifts right by 8.
            // At + S6, plus At's next byte after At takes V0 in its top, forms a sum whose low
            // byte (lifted to bits 24–31 by the << 24) is ORed back into S6's vacated top byte.
            // Three steps give T8, T9 and A0, each a random byte in bits 24–31.
            var sp94 = c.S6;
            c.V0 = c.S6 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, sp94);
            var sp97 = c.S6;
            c.S6 >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, sp97);
            var sp102 = c.At;
            var sp103 = c.S6;
            c.T8 = sp102 + sp103;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 1, 22, c.T8, sp102, sp103);
            var sp107 = c.At;
            c.At >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, sp107);
            var sp110 = c.At;
            var sp111 = c.V0;
            c.At = sp110 | sp111;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, sp110, sp111);
            var sp114 = c.At;
            c.V0 = c.At >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, sp114);
            var sp119 = c.T8;
            var sp120 = c.V0;
            c.T8 = sp119 + sp120;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 2, c.T8, sp119, sp120);
            var sp123 = c.T8;
            c.T8 <<= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 24, c.T8, sp123);
            var sp126 = c.S6;
            var sp127 = c.T8;
            c.S6 = sp126 | sp127;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 24, c.S6, sp126, sp127);
            var sp130 = c.S6;
            c.V0 = c.S6 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, sp130);
            var sp133 = c.S6;
            c.S6 >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, sp133);
            var sp138 = c.At;
            var sp139 = c.S6;
            c.T9 = sp138 + sp139;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 1, 22, c.T9, sp138, sp139);
            var sp143 = c.At;
            c.At >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, sp143);
            var sp146 = c.At;
            var sp147 = c.V0;
            c.At = sp146 | sp147;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, sp146, sp147);
            var sp150 = c.At;
            c.V0 = c.At >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, sp150);
            var sp155 = c.T9;
            var sp156 = c.V0;
            c.T9 = sp155 + sp156;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 2, c.T9, sp155, sp156);
            var sp159 = c.T9;
            c.T9 <<= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 24, c.T9, sp159);
            var sp162 = c.S6;
            var sp163 = c.T9;
            c.S6 = sp162 | sp163;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 25, c.S6, sp162, sp163);
            var sp166 = c.S6;
            c.V0 = c.S6 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, sp166);
            var sp169 = c.S6;
            c.S6 >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, sp169);
            var sp174 = c.At;
            var sp175 = c.S6;
            c.A0 = sp174 + sp175;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 1, 22, c.A0, sp174, sp175);
            var sp179 = c.At;
            c.At >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, sp179);
            var sp182 = c.At;
            var sp183 = c.V0;
            c.At = sp182 | sp183;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, sp182, sp183);
            var sp186 = c.At;
            c.V0 = c.At >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, sp186);
            var sp191 = c.A0;
            var sp192 = c.V0;
            c.A0 = sp191 + sp192;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, sp191, sp192);
            var sp195 = c.A0;
            c.A0 <<= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, sp195);
            var sp198 = c.S6;
            var sp199 = c.A0;
            c.S6 = sp198 | sp199;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 4, c.S6, sp198, sp199);
            var sp201 = c.T8;
            // Arithmetic shifts sign-extend the top byte: >> 20 turns byte 0x80 into -2048 and
            // 0x7F into 2032, a signed byte times 16.
            c.T8 = (uint)((int)c.T8 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 20, c.T8, sp201);
            var sp203 = c.T1;
            var sp204 = c.T9;
            // Only Y uses the run-time shift in T1, so its spread can differ from X and Z.
            c.T9 = (uint)((int)sp204 >> (int)sp203);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, (int)sp203 & 31, c.T9, sp204);
            var sp205 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 20, c.A0, sp205);
            // A1, A2 and A3 take the magnitudes of X, Y and Z, with negatives subtracted from
            // zero.
            if ((int)c.T8 >= 0)
            {
                c.A1 = c.T8;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
            }
            else
            {
                c.A1 = c.T8;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
                var sp209 = 0u;
                var sp210 = c.T8;
                c.A1 = sp209 - sp210;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 24, c.A1, sp209, sp210);
            }

            if ((int)c.T9 >= 0)
            {
                c.A2 = c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 25, c.A2);
            }
            else
            {
                // Only for Y is the magnitude also copied back to T9, so the Y that is normalised
                // and packed below is the magnitude, not the signed value.
                c.A2 = c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 25, c.A2);
                var sp219 = 0u;
                var sp220 = c.T9;
                c.A2 = sp219 - sp220;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 25, c.A2, sp219, sp220);
                c.T9 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(25, 6, c.T9);
            }

            if ((int)c.A0 >= 0)
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            }
            else
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                var sp234 = 0u;
                var sp235 = c.A0;
                c.A3 = sp234 - sp235;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 4, c.A3, sp234, sp235);
            }

            // These two compare-and-swap steps leave the largest magnitude in A1 and the other two
            // in A2 and A3. The test is strict, so equal values take the swap branch, which gives
            // the same result. With 40, 100 and 20, the first step swaps to A1 = 100 and A2 = 40,
            // and the second keeps A1.
            var sp238 = c.A1;
            var sp239 = c.A2;
            c.V0 = sp238 - sp239;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 6, c.V0, sp238, sp239);
            if ((int)c.V0 > 0)
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }

            var sp248 = c.A1;
            var sp249 = c.A3;
            c.V0 = sp248 - sp249;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 7, c.V0, sp248, sp249);
            if ((int)c.V0 > 0)
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                c.A1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            }

            // Length is approximated as max + other/4 + other/4. Magnitudes 100, 40 and 20 give
            // 100 + 10 + 5 = 115, against a true length near 110.
            var sp257 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 2, c.A2, sp257);
            var sp258 = c.A3;
            c.A3 = (uint)((int)c.A3 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 2, c.A3, sp258);
            var sp259 = c.A1;
            var sp260 = c.A2;
            c.A1 = sp259 + sp260;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, sp259, sp260);
            var sp262 = c.A1;
            var sp263 = c.A3;
            c.A1 = sp262 + sp263;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, sp262, sp263);
            // Dividing 2^24 by that length gives a scale that, after the later >> 12, maps each
            // component to about 4096 times its share of the length. Length 115 gives 16777216 /
            // 115 = 145888.
            c.A2 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var sp264 = c.A2;
            var sp265 = c.A1;
            // The length is zero only when all three components are zero. In that case LO and HI
            // get the hardware's result, LO all ones and HI the dividend, so the scale is -1.
            if (sp265 != 0u)
            {
                if (sp264 == 0x80000000u && sp265 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0x00000000u;
                }
                else
                {
                    c.LO = (uint)((int)sp264 / (int)sp265);
                    c.HI = (uint)((int)sp264 % (int)sp265);
                }
            }
            else
            {
                c.LO = (int)sp264 < 0 ? 1u : 0xFFFFFFFFu;
                c.HI = sp264;
            }

            if (Pgxp.CpuTracking) PgxpCpu.Div(6, 5, c.HI, c.LO, sp264, sp265, true);
            // A1 now holds the scale. A zero length leaves -1 here, but every component is then
            // zero, so every product is zero too.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            var sp270 = c.T8;
            var sp271 = c.A1;
            // X times the scale, taking the low 32 bits and shifting right by 12. X = -100 gives
            // -14588800, which >> 12 floors to -3562, and only its low 16 bits are kept for
            // packing.
            var sp270274 = (long)(int)sp270 * (long)(int)sp271;
            c.LO = (uint)sp270274;
            c.HI = (uint)(sp270274 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 5, c.HI, c.LO, sp270, sp271, true);
            c.T8 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
            var sp276 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 12, c.T8, sp276);
            var sp279 = c.T8;
            c.T8 &= 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, sp279);
            var sp282 = c.T9;
            var sp283 = c.A1;
            var sp282286 = (long)(int)sp282 * (long)(int)sp283;
            c.LO = (uint)sp282286;
            c.HI = (uint)(sp282286 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 5, c.HI, c.LO, sp282, sp283, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
            var sp288 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 12, c.T9, sp288);
            var sp291 = c.T9;
            var sp292 = c.T2;
            // T2 offsets Y after scaling. The << 16 below keeps only the low 16 bits of the sum,
            // which become the upper half of the word whose lower half is X.
            c.T9 = sp291 + sp292;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 10, c.T9, sp291, sp292);
            var sp294 = c.A0;
            var sp295 = c.A1;
            var sp294298 = (long)(int)sp294 * (long)(int)sp295;
            c.LO = (uint)sp294298;
            c.HI = (uint)(sp294298 >> 32);
            // The Z product is started here and read from LO after Y is packed; no other multiply
            // runs in between, so LO still holds it.
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, sp294, sp295, true);
            var sp300 = c.T9;
            c.T9 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, sp300);
            var sp303 = c.T8;
            var sp304 = c.T9;
            c.T8 = sp303 | sp304;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, sp303, sp304);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            var sp307 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 12, c.A0, sp307);
            // Data register 0 gets the packed Y:X word and register 1 gets Z, the vector Rtps
            // reads below.
            Gte.Write(0, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 24, c.T8);
            Gte.Write(1, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 4, c.A0);
            // A fourth generator step leaves a random byte in T0's top 8 bits, which becomes the
            // packet's shade.
            var sp311 = c.S6;
            c.V0 = c.S6 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, sp311);
            var sp314 = c.S6;
            c.S6 >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, sp314);
            var sp319 = c.At;
            var sp320 = c.S6;
            c.T0 = sp319 + sp320;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 22, c.T0, sp319, sp320);
            var sp324 = c.At;
            c.At >>= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, sp324);
            var sp327 = c.At;
            var sp328 = c.V0;
            c.At = sp327 | sp328;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, sp327, sp328);
            var sp331 = c.At;
            c.V0 = c.At >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, sp331);
            var sp336 = c.T0;
            var sp337 = c.V0;
            c.T0 = sp336 + sp337;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, sp336, sp337);
            var sp340 = c.T0;
            c.T0 <<= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 24, c.T0, sp340);
            var sp343 = c.S6;
            var sp344 = c.T0;
            c.S6 = sp343 | sp344;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 8, c.S6, sp343, sp344);
            Gte.Rtps(12, false);
            var sp347 = c.T0;
            // The shade byte gets bit 6 set, so it is at least 64, and is then copied into three
            // byte lanes. Byte 0x12 becomes 0x52, giving 0x525252.
            c.T0 >>= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 8, 24, c.T0, sp347);
            var sp350 = c.T0;
            c.T0 |= 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 64, c.T0, sp350);
            var sp353 = c.T0;
            c.T0 &= 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 255, c.T0, sp353);
            var sp356 = c.T0;
            c.T8 = c.T0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 8, c.T8, sp356);
            var sp359 = c.T0;
            var sp360 = c.T8;
            c.T0 = sp359 | sp360;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 24, c.T0, sp359, sp360);
            var sp362 = c.T8;
            c.T8 <<= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 8, c.T8, sp362);
            var sp365 = c.T0;
            var sp366 = c.T8;
            c.T0 = sp365 | sp366;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 24, c.T0, sp365, sp366);
            // This value has only its top byte set, which the shade lanes leave clear, so the OR
            // sets it without touching the colour.
            c.T8 = 1744830464u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            var sp370 = c.T0;
            var sp371 = c.T8;
            c.T0 = sp370 | sp371;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 24, c.T0, sp370, sp371);
            // A3 = 0x00D90200 is subtracted from the packed screen word as a whole. 0xD9 comes off
            // the upper half and 0x200 off the lower, and a borrow from the lower half reaches the
            // upper.
            c.A3 = 14221312u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            var sp374 = c.A3;
            c.A3 |= 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 512, c.A3, sp374);
            // Bit 18 of the GTE flag word after Rtps is shifted into the sign bit; when it is set,
            // the point is dropped and no packet is written.
            c.T8 = Gte.ReadControl(31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
            // A1 is the projected screen word from data register 14, with X in the low half and Y
            // in the high half.
            c.A1 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
            var sp379 = c.T8;
            c.T8 <<= 13;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 13, c.T8, sp379);
            if ((int)c.T8 < 0)
            {
                var sp382 = c.A1;
                var sp383 = c.A3;
                c.T8 = sp382 - sp383;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 7, c.T8, sp382, sp383);
            }
            else
            {
                var sp385 = c.A1;
                var sp386 = c.A3;
                c.T8 = sp385 - sp386;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 7, c.T8, sp385, sp386);
                var sp389 = c.T8;
                var sp390 = c.A1;
                // The sign bit of ~(T8 | A1) is set only when A1 and A1 − A3 both have clear sign
                // bits, which drops the point. Upper half 0x0100 gives 0x01000100 − 0x00D90200 =
                // 0x0026FF00, so it is dropped. Upper half 0x0050 makes the difference negative
                // and the point goes on.
                c.T8 = ~(sp389 | sp390);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, sp389, sp390);
                if ((int)c.T8 < 0)
                {
                    var sp392 = c.T8;
                    c.T8 <<= 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, sp392);
                }
                else
                {
                    var sp395 = c.T8;
                    c.T8 <<= 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, sp395);
                    // After << 16, bit 15 of the NOR is the sign, so the same rule is applied to
                    // the lower halves. With X = 0x0100, X − 0x200 sets bit 15 of the difference,
                    // the NOR's bit 15 is clear, and the point is kept.
                    if ((int)c.T8 < 0)
                    {
                        c.T9 = 33554432u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    }
                    else
                    {
                        c.T9 = 33554432u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                        // A kept point becomes a 12-byte packet. Word 0 is the previous list head
                        // with 2 in its top byte, word 1 is shade plus code, and word 2 is the
                        // screen position. The head then takes S7's address, so the newest packet
                        // comes first in the list.
                        c.T8 = mem.ReadU32(c.T3 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T3 + 32, c.T8);
                        mem.WriteU32(c.S7 + 4, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S7 + 4, c.T0);
                        var sp458 = c.T8;
                        var sp459 = c.T9;
                        c.T8 = sp458 | sp459;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, sp458, sp459);
                        mem.WriteU32(c.S7, c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
                        var sp462 = c.S7;
                        // Shifting left and then right by 8 clears the top byte, leaving the
                        // address's low 24 bits for the head.
                        c.A2 = c.S7 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 23, 8, c.A2, sp462);
                        var sp464 = c.A2;
                        c.A2 >>= 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 8, c.A2, sp464);
                        mem.WriteU32(c.S7 + 8, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S7 + 8, c.A1);
                        mem.WriteU32(c.T3 + 32, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 32, c.A2);
                        var sp470 = c.S7;
                        // Each packet takes 12 bytes, so the buffer at FP+8 needs room for 12
                        // bytes per point plus the closing packet.
                        c.S7 += 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 12, c.S7, sp470);
                    }
                }
            }
        }

        var sp472 = c.SP;
        c.SP--;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1, c.SP, sp472);
        // The closing packet uses the same link form, with the fixed word 0xE1000A60 and a zero
        // third word. Being linked last, it is the first packet reached from the head.
        c.T9 = 33554432u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        c.T8 = 3774873600u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        var sp474 = c.T8;
        c.T8 |= 2656u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 2656, c.T8, sp474);
        mem.WriteU32(c.S7 + 4, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4, c.T8);
        mem.WriteU32(c.S7 + 8, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 8, 0u);
        c.T8 = mem.ReadU32(c.T3 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T3 + 32, c.T8);
        var sp479 = c.S7;
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, sp479);
        var sp481 = c.T8;
        var sp482 = c.T9;
        c.T8 = sp481 | sp482;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, sp481, sp482);
        mem.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
        var sp486 = c.A1;
        c.A1 >>= 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, sp486);
        mem.WriteU32(c.T3 + 32, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T3 + 32, c.A1);
        var sp488 = c.S7;
        c.S7 += 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 12, c.S7, sp488);
        // Reads the parked frame address back. Every restore below uses this SP, so this load must
        // come before them.
        c.SP = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1, c.SP);
        // Stores the advanced cursor so a later caller continues after the closing packet. FP
        // still holds the block base here because it is restored only after this store.
        mem.WriteU32(c.FP + 8, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.FP + 8, c.S7);
        c.RA = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.FP = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 60, c.FP);
        c.GP = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 56, c.GP);
        c.T9 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 52, c.T9);
        c.T8 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 48, c.T8);
        c.S7 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
        c.S6 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var sp530 = c.SP;
        // Releases the 68-byte frame, returning SP to its value on entry.
        c.SP += 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 68, c.SP, sp530);
    }
}
