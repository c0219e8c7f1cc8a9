/*
 * Formats the signed number in the word at 0x80070000 − 1844 into a text buffer at SP+56 and
 * measures it. It then hands the text, a coordinate pair at SP+24/SP+28 and a layout block at
 * SP+40 to func_80017754, and shades any entries that call adds below the pointer held at
 * 0x80070000 − 2272. Once the counter at 0x80070000 − 2372 reaches 64, it also emits a second
 * string and a formatted value, with positions and value taken from counter ranges. It then builds
 * one 88-byte entry for each active 12-byte record out of 32, plus one fixed entry. Both paths end
 * by zeroing a word, calling func_80017F84 and func_80021608, and restoring the saved registers
 * and frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Crash Bandicoot 3: Warped

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001890C(CpuContext c, IMemory m)
    {
        // Typed view of the same memory; every load and store below goes through it.
        var mem = (PSMemory)m;
        // a and b keep an operand's old value so the Pgxp call can see both input and result; p
        // holds a 64-bit product that is split into HI and LO.
        uint a, b;
        long p;

        // Each statement updates one emulated register and, only when Pgxp.CpuTracking is on,
        // reports the same operation with its register numbers to PgxpCpu. This one and the ORI
        // below build the constant 0x66666667, which is used for division by ten.
        c.V0 = 0x66660000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // A1 is the signed number that gets formatted.
        c.A1 = mem.ReadU32(c.A1 - 1844u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 1844u, c.A1);
        a = c.V0; c.V0 = a | 26215u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, a);
        // Signed multiply by 0x66666667. Taking HI, shifting it arithmetically right by 2 and
        // subtracting the sign bit divides A1 by ten, rounding toward zero. For A1 = 47, HI = 18
        // and 18 >> 2 = 4. For A1 = −47, HI = −19, >> 2 gives −5, and subtracting −1 gives −4.
        a = c.A1; b = c.V0; p = (long)(int)a * (int)b; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, a, b, true);
        // Opens a 112-byte frame: RA and S0–S4 go to SP+88..SP+108, SP+56 holds the text buffer,
        // and the lower slots hold the pair, the layout block and the stack argument at SP+16.
        a = c.SP; c.SP = a - 112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-112), c.SP, a);
        mem.WriteU32(c.SP + 108u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108u, c.RA);
        mem.WriteU32(c.SP + 104u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104u, c.S4);
        mem.WriteU32(c.SP + 100u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100u, c.S3);
        mem.WriteU32(c.SP + 96u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, c.S2);
        mem.WriteU32(c.SP + 92u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, c.S1);
        mem.WriteU32(c.SP + 88u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, c.S0);
        // V0 is 0 for a non-negative A1 and −1 for a negative one; subtracting it turns the floor
        // from the shift into truncation toward zero.
        c.V0 = (uint)((int)c.A1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, c.A1);
        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        c.A0 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 2, c.A0, c.T0);
        a = c.A0; c.A0 = a - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a, c.V0);
        // V1 = 6 × (quotient − 1), built as ((q − 1) × 2 + (q − 1)) × 2 without a multiply.
        c.V0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-1), c.V0, c.A0);
        c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        a = c.V1; c.V1 = a + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0);
        a = c.V1; c.V1 = a << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, a);
        // V0 = 10 × quotient, so A0 below becomes the remainder A1 − 10q. The remainder is
        // negative for a negative A1 that is not a multiple of ten.
        c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
        a = c.V0; c.V0 = a + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, a, c.A0);
        a = c.V0; c.V0 = a << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a);
        c.A0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 2, c.A0, c.A1, c.V0);
        // V1 = 6(q − 1) + r selects a slot in the word table read at 0x80070000 − 26964. For A1 =
        // 47: q = 4, r = 7, so V1 = 18 + 7 = 25, read at byte offset 100.
        a = c.V1; c.V1 = a + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, a, c.A0);
        // A zero remainder, including A1 = 0, takes the single-format branch below. Any other
        // remainder also passes two value words to sprintf.
        if (c.A0 != 0u)
        {
            // below60 and the remainder decide which word, from 0x80070000 − 3708 or − 3704, goes
            // in as the first sprintf value. Remainder 4 with A1 under 60, or A1 exactly 63, picks
            // the − 3708 word.
            c.V0 = (uint)((int)c.A1 < 60 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)60, c.V0, c.A1);
            bool below60 = c.V0 != 0u;
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool firstFormat;
            // The remainder is compared with the 4 just loaded into V0.
            if (below60 && c.A0 == c.V0)
            {
                c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
                firstFormat = true;
            }
            else
            {
                // A0 is set on several paths, but every path into sprintf ends with A0 = SP+56,
                // the buffer.
                if (below60)
                {
                    c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
                }
                c.V0 = 63u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A1 equal to 63 also selects the − 3708 word. V0 = V1 × 4 is the byte offset into
                // the word table used for A3.
                firstFormat = c.A1 == c.V0;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
                if (firstFormat)
                {
                    c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
                }
            }
            if (firstFormat)
            {
                c.A2 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                // First value word for sprintf; V0 is recomputed so both branches reach the table
                // read with the same offset.
                c.A2 = mem.ReadU32(c.A2 - 3708u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3708u, c.A2);
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            }
            else
            {
                c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
                c.A2 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                // Second choice for the first value word, used whenever neither selecting case
                // holds.
                c.A2 = mem.ReadU32(c.A2 - 3704u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3704u, c.A2);
            }
            c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            a = c.At; c.At = a + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, a, c.V0);
            // A3 = the word at 0x80070000 − 26964 + 4 × V1; with V1 = 25 from the example, this is
            // index 25 of that table.
            c.A3 = mem.ReadU32(c.At - 26964u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At - 26964u, c.A3);
            c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // A1 = 0x80070000 − 2500 is the format; sprintf writes into the buffer at A0 using A2
            // and A3 as its values.
            a = c.A1; c.A1 = a - 2500u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-2500), c.A1, a);
            c.RA = 0x800189E8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // If the callee left RA different from the return address set just before it, control
            // does not resume here and the method returns at once.
            if (c.RA != 0x800189E8u) { return; }
        }
        else
        {
            c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // With a zero remainder the word at 0x80070000 − 3716 is the format, and no value
            // registers are set up here.
            c.A1 = mem.ReadU32(c.A1 - 3716u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 3716u, c.A1);
            c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
            c.RA = 0x80018984u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            if (c.RA != 0x80018984u) { return; }
        }

        c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
        c.RA = 0x800189F0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // V0 = the length of the formatted text.
        strlen(c, m);
        // The first word of the pair is 256 − 7 × (length − 1). A 5-character string gives 256 −
        // 28 = 228, and an empty string gives 256 + 7 = 263.
        a = c.V0; c.V0 = a - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, a);
        c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, c.V0);
        a = c.V1; c.V1 = a - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a, c.V0);
        c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 = the counter at 0x80070000 − 2372, which selects how the second word at SP+28 is
        // computed.
        c.A0 = mem.ReadU32(c.A0 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2372u, c.A0);
        a = c.V0; c.V0 = a - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, c.V1);
        mem.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        // Under 32, the counter itself indexes the signed table at 0x80060000 + 27272. From 32 to
        // 356 the value is the constant 32. From 357 on, the index is 384 − counter.
        c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)32, c.V0, c.A0);
        if (c.V0 == 0u)
        {
            c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            c.V0 = (uint)((int)c.A0 < 357 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)357, c.V0, c.A0);
            if (c.V0 != 0u)
            {
                c.V0 = 384u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // Index 384 − counter, scaled by 4 to a byte offset; counter 370 gives index 14,
                // which is byte offset 56.
                c.V0 = 384u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                a = c.V0; c.V0 = a - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, a, c.A0);
                a = c.V0; c.V0 = a << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a);
                LoadSlideOffset();
            }
        }
        else
        {
            c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            // Counter under 32: index equals the counter, so 0..31 walk the table forward at a
            // 4-byte stride.
            LoadSlideOffset();
        }
        // Second word of the pair: the slide value, or 32 for counters 32 to 356.
        mem.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
        c.A0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, c.SP);
        // Arguments for func_80017754: A0 is the text, A1 points to the pair, A2 to the block at
        // SP+40, and A3 = 16. The value 11 goes in stack slot SP+16, where the O32 convention
        // places a fifth argument.
        c.A1 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
        c.A2 = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, c.SP);
        c.A3 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // S0 keeps the entry pointer from before the call, so afterwards S0 − 88 is the highest
        // address an added entry could start at.
        c.S0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.S0 = mem.ReadU32(c.S0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272u, c.S0);
        // Fills the layout block: SP+32 = 5120, SP+40 = 14, SP+44 = 1, SP+48 = 5632. The words at
        // SP+40..SP+48 stay unchanged for the two later calls; SP+32 is rewritten only before the
        // third.
        c.V0 = 5120u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        c.V0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        c.V0 = 5632u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 48u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
        c.V0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.RA = 0x80018AB4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017754(c, m);
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
        // S0 = old pointer − 88. ApplyWaveShade runs only when this is not below the reloaded
        // pointer, meaning at least one 88-byte entry now sits between them. Otherwise nothing is
        // shaded.
        a = c.S0; c.S0 = a - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-88), c.S0, a);
        b = c.V0; c.V0 = (uint)((int)c.S0 < (int)b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, b);
        if (c.V0 == 0u)
        {
            ApplyWaveShade();
        }

        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Counters below 64 skip straight to the shared tail; from 64 on, the second part runs.
        c.V0 = mem.ReadU32(c.V0 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
        a = c.V0; c.V0 = (uint)((int)a < 64 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)64, c.V0, a);
        if (c.V0 == 0u)
        {
            c.S1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // S1 = the word at 0x80070000 − 1928. S3 starts at 40 and drops by 10 for each decimal
            // digit after the first; values below 10, negatives included, leave it at 40.
            c.S1 = mem.ReadU32(c.S1 - 1928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 1928u, c.S1);
            c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)10, c.V0, c.S1);
            c.S3 = 40u; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            if (c.V0 == 0u)
            {
                c.A0 = 0x66660000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                a = c.A0; c.A0 = a | 26215u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)26215, c.A0, a);
                // Each pass calls Poll, then divides S1 by ten with the same 0x66666667 multiply.
                // The loop leaves on the pass that brings S1 under 10, and the step after the loop
                // counts that pass. So 10–99 give 30, 100–999 give 20, 1000–9999 give 10, and
                // 10000–99999 give 0.
                while (true)
                {
                    Poll(c, m);
                    p = (long)(int)c.S1 * (int)c.A0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 4, c.HI, c.LO, c.S1, c.A0, true);
                    c.V0 = (uint)((int)c.S1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 31, c.V0, c.S1);
                    c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.V1 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, c.T0);
                    c.S1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, c.V1, c.V0);
                    c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)10, c.V0, c.S1);
                    // S3 is lowered only while more digits remain; the final digit's step happens
                    // after the loop.
                    if (c.V0 != 0u) { break; }
                    a = c.S3; c.S3 = a - 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-10), c.S3, a);
                }
                a = c.S3; c.S3 = a - 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-10), c.S3, a);
            }

            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word stored at SP+28 comes from counter ranges, tested in this order, with the
            // word at 0x80070000 − 2220 (A0) as a movable start. 64–95 read index counter − 64.
            // Below A0 the value is 208. A0 to A0 + 31 read index A0 + 32 − counter. Then it is
            // 272 while under 224. 224–255 read index counter − 224, 256–355 give 208, 356–383
            // read index 384 − counter, and 384 or more give 272.
            c.V1 = mem.ReadU32(c.V1 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2372u, c.V1);
            c.V0 = (uint)((int)c.V1 < 96 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)96, c.V0, c.V1);
            bool below96 = c.V0 != 0u;
            c.V0 = c.V1 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-64), c.V0, c.V1);
            if (below96)
            {
                // Index counter − 64; counter 70 reads index 6 at byte offset 24.
                LoadPanelHeight();
            }
            else
            {
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 2220u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2220u, c.A0);
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0);
                bool beforeStart = c.V0 != 0u;
                // 208 stays in V0 when the counter is still below the movable start.
                c.V0 = 208u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!beforeStart)
                {
                    c.V0 = c.A0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)32, c.V0, c.A0);
                    b = c.V0; c.V0 = (uint)((int)c.V1 < (int)b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, b);
                    bool insideStart = c.V0 != 0u;
                    c.V0 = c.V1 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-32), c.V0, c.V1);
                    if (insideStart)
                    {
                        // Index A0 + 32 − counter: 32 at the start, falling to 1 at A0 + 31, so
                        // the table is walked backward.
                        a = c.V0; c.V0 = c.A0 - a; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, c.A0, a);
                        LoadPanelHeight();
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < 224 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)224, c.V0, c.V1);
                        bool below224 = c.V0 != 0u;
                        // 272 is the resting value between the end of the movable range and 224.
                        c.V0 = 272u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (!below224)
                        {
                            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)256, c.V0, c.V1);
                            bool below256 = c.V0 != 0u;
                            // Index counter − 224, running 0 to 31.
                            c.V0 = c.V1 - 224u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-224), c.V0, c.V1);
                            if (below256)
                            {
                                LoadPanelHeight();
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.V1 < 356 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)356, c.V0, c.V1);
                                bool below356 = c.V0 != 0u;
                                // 208 is kept for 256–355.
                                c.V0 = 208u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (!below356)
                                {
                                    c.V0 = (uint)((int)c.V1 < 384 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)384, c.V0, c.V1);
                                    bool below384 = c.V0 != 0u;
                                    c.V0 = 384u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (below384)
                                    {
                                        // Index 384 − counter: 28 at 356, down to 1 at 383.
                                        a = c.V0; c.V0 = a - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, c.V1);
                                        LoadPanelHeight();
                                    }
                                    else
                                    {
                                        // 384 and above rest at 272.
                                        c.V0 = 272u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The second word is raised by 2 for the next call and lowered by 2 again after it.
            // This leaves SP+28 holding the ladder value once more for the final fixed entry.
            mem.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.S0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // S0 keeps the pre-call entry pointer for the shading check after func_80017754.
            c.S0 = mem.ReadU32(c.S0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272u, c.S0);
            c.V0 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2372u, c.V1);
            a = c.V0; c.V0 = a + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, a);
            a = c.V1; c.V1 = (uint)((int)a < 224 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)224, c.V1, a);
            mem.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            // Under 224, the string pointer and byte come from 0x80070000 − 3680 and − 3676;
            // otherwise they come from − 3672 and − 3668. The byte plus S3 becomes the first word
            // at SP+24.
            if (c.V1 != 0u)
            {
                c.A1 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
                c.A2 = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, c.SP);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Byte loads and byte stores only invalidate Pgxp tracking for that register or
                // address, rather than recording a value.
                c.V0 = mem.ReadU8(c.V0 - 3676u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 3680u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3680u, c.A0);
                c.A3 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            else
            {
                c.A1 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
                c.A2 = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, c.SP);
                c.A3 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 - 3668u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 3672u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3672u, c.A0);
            }
            // S3 shifts this string by the digit count of the word at 0x80070000 − 1928: 40 for
            // one digit, 30 for two.
            a = c.V0; c.V0 = a + c.S3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, a, c.S3);
            mem.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+16 = 11 again. SP+32 still holds 5120 and SP+40..SP+48 the block from the first
            // call.
            mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 0x80018CFCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            // S0 = pre-call pointer − 88 for the shading check; SP+28 is put back to the ladder
            // value before it.
            a = c.S0; c.S0 = a - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-88), c.S0, a);
            c.V0 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
            a = c.V0; c.V0 = a - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, a);
            b = c.V1; c.V1 = (uint)((int)c.S0 < (int)b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 16, 3, c.V1, c.S0, b);
            mem.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            if (c.V1 == 0u)
            {
                ApplyWaveShade();
            }

            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2372u, c.V1);
            // A2 becomes the value formatted below. Let D = the word at 0x80070000 + 13960 + 4 ×
            // (word at − 2408) minus the word at − 1896. Under 128, A2 = D. For 128–223, D is
            // scaled down toward 0. For 224–255, A2 = word at − 1928 minus D. From 256 on, it
            // moves from there toward the word at − 1928.
            c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, c.V1);
            bool below128 = c.V0 != 0u;
            c.V0 = (uint)((int)c.V1 < 224 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)224, c.V0, c.V1);
            if (below128)
            {
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x80070000 − 2408 indexes a word table at 0x80070000 + 13960.
                c.V0 = mem.ReadU32(c.V0 - 2408u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2408u, c.V0);
                a = c.V0; c.V0 = a << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                a = c.At; c.At = a + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, a, c.V0);
                c.V1 = mem.ReadU32(c.At + 13960u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 13960u, c.V1);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 1896u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1896u, c.V0);
                c.A2 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
            }
            else
            {
                bool below224 = c.V0 != 0u;
                c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)256, c.V0, c.V1);
                if (below224)
                {
                    // With the word at − 2344 equal to 15, the span is 32. At counter 140, A1 = 32
                    // − 12 = 20 and A2 = D × 20 / 32. At counter 160, A1 is clamped to 0 and A2
                    // reaches 0.
                    ScaleByRange(128u);
                    c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                }
                else if (c.V0 != 0u)
                {
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 2408u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2408u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 1896u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1896u, c.V1);
                    a = c.V0; c.V0 = a << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    a = c.At; c.At = a + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, a, c.V0);
                    c.V0 = mem.ReadU32(c.At + 13960u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
                    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 1928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1928u, c.A0);
                    a = c.V0; c.V0 = a - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, c.V1);
                    // A2 = word at − 1928 − D, which is the value the 128–223 range ends at once
                    // it is subtracted from that word.
                    c.A2 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 2, c.A2, c.A0, c.V0);
                }
                else
                {
                    // Same scaling from 256: A2 = word at − 1928 − D × A1 / span. It starts at
                    // word − D when counter is 256 and reaches the word itself once counter − 256
                    // is at least the span.
                    ScaleByRange(256u);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 1928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1928u, c.V0);
                    c.A2 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, c.V0, c.V1);
                }
            }
            // S0 keeps the buffer address across sprintf so it can be passed to func_80017754
            // again.
            c.S0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, c.SP);

            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // The format at 0x80070000 − 2484 is applied with A2 as its value. SP+24 = S3 + 376
            // and SP+32 = 3968 are prepared for the func_80017754 call that follows.
            a = c.A1; c.A1 = a - 2484u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-2484), c.A1, a);
            c.V0 = c.S3 + 376u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)376, c.V0, c.S3);
            mem.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = 3968u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.RA = 0x80018F84u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // Same early return as after the other sprintf calls when RA comes back changed.
            if (c.RA != 0x80018F84u) { return; }
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, c.SP);
            // This call gets A2 = 0 and A3 = 20 instead of the SP+40 block and 16.
            c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.S0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = mem.ReadU32(c.S0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272u, c.S0);
            c.V0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 0x80018FA8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
            // As before, shading runs only if the call added at least one entry below the pre-call
            // pointer. S1 is zeroed on both paths because it indexes the record loop that follows.
            a = c.S0; c.S0 = a - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-88), c.S0, a);
            b = c.V0; c.V0 = (uint)((int)c.S0 < (int)b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, b);
            c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            if (c.V0 == 0u)
            {
                ApplyWaveShade();
                c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }

            // S4 = 0x80060000 + 27272, the same signed halfword table that LoadSlideOffset and
            // LoadPanelHeight read.
            c.S4 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            a = c.S4; c.S4 = a + 27272u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)27272, c.S4, a);
            // Loops over 32 records, 12 bytes apart, starting at the pointer held at 0x80070000 −
            // 2260. S1 counts 0..31 and S2 is the byte offset. A record whose byte 6 is zero adds
            // no entry.
            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            while (true)
            {
                Poll(c, m);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The record base is reread on every pass instead of being kept in a register.
                c.V0 = mem.ReadU32(c.V0 - 2260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                c.V1 = c.S2 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 2, c.V1, c.S2, c.V0);
                c.V0 = mem.ReadU8(c.V1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU8(c.V1 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    a = c.V0; c.V0 = a >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, a);
                    // S0 = byte 7 / 2 + 32, folded to 128 − S0 when it is 65 or more. Byte 7 = 100
                    // gives 82 and then 46; byte 7 = 60 gives 62, unchanged.
                    c.S0 = c.V0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)32, c.S0, c.V0);
                    c.V0 = (uint)((int)c.S0 < 65 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)65, c.V0, c.S0);
                    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        a = c.S0; c.S0 = c.V0 - a; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 16, c.S0, c.V0, a);
                    }
                    // Adds one entry by lowering the pointer at 0x80070000 − 2272 by 88 and
                    // storing it back, then calls func_80015F10 with that entry, 0 and 88.
                    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
                    a = c.A0; c.A0 = a - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-88), c.A0, a);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 2272u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 2272u, c.A0);
                    c.A2 = 88u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80019088u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F10(c, m);
                    // A1 = the new entry and A0 = the current record. Halfword entry+54 takes the
                    // byte at 0x80070000 + 16416 + S1, one byte per record index.
                    c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = mem.ReadU32(c.A1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2272u, c.A1);
                    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 2260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2260u, c.A0);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    a = c.At; c.At = a + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, a, c.S1);
                    c.V0 = mem.ReadU8(c.At + 16416u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    a = c.A0; c.A0 = c.S2 + a; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, c.S2, a);
                    mem.WriteU16(c.A1 + 54u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 54u, c.V0);

                    // entry+12 = ((record halfword 0 × halfword at S4 + 4 × byte 7) × S0) >> 18,
                    // plus 320 and S3. Only the low 32 bits of each product are kept, and the
                    // shift is arithmetic, so negative results stay negative.
                    c.V0 = mem.ReadU8(c.A0 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
                    a = c.V0; c.V0 = a << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a);
                    a = c.V0; c.V0 = a + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, a, c.S4);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                    p = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    p = (long)(int)c.T0 * (int)c.S0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 16, c.HI, c.LO, c.T0, c.S0, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    c.V0 = (uint)((int)c.T0 >> 18); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 18, c.V0, c.T0);
                    a = c.V0; c.V0 = a + 320u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)320, c.V0, a);
                    a = c.V0; c.V0 = c.S3 + a; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, c.S3, a);
                    mem.WriteU32(c.A1 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12u, c.V0);

                    // entry+16 = 200 − ((record halfword 2 × halfword at S4 + 2 × byte 7) >> 12).
                    // This one uses a 2-byte stride and no S0 factor.
                    c.V0 = mem.ReadU8(c.A0 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2u, c.V1);
                    a = c.V0; c.V0 = a << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a);
                    a = c.V0; c.V0 = a + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, a, c.S4);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                    p = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    c.V0 = 200u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    c.V1 = (uint)((int)c.T0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, c.T0);
                    a = c.V0; c.V0 = a - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, c.V1);
                    mem.WriteU32(c.A1 + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 16u, c.V0);

                    // entry+20 = ((record halfword 4 × halfword at S4 + 4 × byte 7) × S0) >> 18,
                    // plus 4096.
                    c.V0 = mem.ReadU8(c.A0 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4u, c.V1);
                    a = c.V0; c.V0 = a << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a);
                    a = c.V0; c.V0 = a + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, a, c.S4);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                    p = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    p = (long)(int)c.T0 * (int)c.S0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 16, c.HI, c.LO, c.T0, c.S0, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    c.V0 = (uint)((int)c.T0 >> 18); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 18, c.V0, c.T0);
                    a = c.V0; c.V0 = a + 4096u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4096, c.V0, a);
                    mem.WriteU32(c.A1 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 20u, c.V0);

                    // Bytes 8, 9 and 10 of the record are copied to entry+68, +69 and +70. The
                    // record address and the entry pointer are reloaded from memory for each copy.
                    c.V0 = mem.ReadU8(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.A1 + 68u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 68u, c.V0);
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 2260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    a = c.V0; c.V0 = c.S2 + a; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, c.S2, a);
                    c.V0 = mem.ReadU8(c.V0 + 9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.V1 + 69u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 69u, c.V0);
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 2260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    a = c.V0; c.V0 = c.S2 + a; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, c.S2, a);
                    c.V0 = mem.ReadU8(c.V0 + 10u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.V1 + 70u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 70u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    // Fixed bytes: 127 at +71 and 255 at +80.
                    c.V0 = 127u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 + 71u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 71u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    // +79 = the byte at +54 minus 82, wrapping within a byte; it follows the value
                    // just written from the 0x80070000 + 16416 table.
                    c.V0 = mem.ReadU8(c.V1 + 54u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    a = c.V0; c.V0 = a - 82u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-82), c.V0, a);
                    mem.WriteU8(c.V1 + 79u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 79u, c.V0);
                    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
                    c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 + 80u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 80u, c.V0);
                }
                a = c.S1; c.S1 = a + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, a);
                // The test comes before the S2 step, so the loop visits S1 = 0..31 and leaves
                // after the 32nd record.
                c.V0 = (uint)((int)c.S1 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)32, c.V0, c.S1);
                if (c.V0 == 0u) { break; }
                a = c.S2; c.S2 = a + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)12, c.S2, a);
            }
            a = c.S2; c.S2 = a + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)12, c.S2, a);

            // Adds one more entry the same way, then fills it with fixed values instead of record
            // data.
            c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
            a = c.A0; c.A0 = a - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-88), c.A0, a);
            c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 2272u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 2272u, c.A0);
            c.A2 = 88u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x80019214u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015F10(c, m);
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0);
            // entry+54 = 473 and entry+12 = S3 + 320, the same base the record entries add their
            // computed offset to.
            c.V0 = 473u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A0 + 54u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 54u, c.V0);
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
            c.V1 = c.S3 + 320u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, (short)320, c.V1, c.S3);
            // early = counter under 224. An early entry gets +20 = 2048 and +16 = the ladder word
            // at SP+28 plus 8; otherwise it gets 1536 and plus 12.
            a = c.V0; c.V0 = (uint)((int)a < 224 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)224, c.V0, a);
            mem.WriteU32(c.A0 + 12u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12u, c.V1);
            bool early = c.V0 != 0u;
            c.V1 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 28u, c.V1);
            c.V0 = early ? 2048u : 1536u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20u, c.V0);
            c.V0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // entry+68 = 6, then fixed bytes +70 = 176, +71 = 127, +79 = 11 and +80 = 255; +69 is
            // not written here.
            mem.WriteU8(c.A0 + 68u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 68u, c.V0);
            a = c.V1; c.V1 = a + (early ? 8u : 12u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(early ? 8 : 12), c.V1, a);
            mem.WriteU32(c.A0 + 16u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 16u, c.V1);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
            c.V0 = 176u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 70u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 70u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
            c.V0 = 127u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 71u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 71u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
            c.V0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 79u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 79u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1);
            c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 80u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 80u, c.V0);
        }

        // Shared tail for both counter paths: zero the word at 0x80070000 − 16420, then call
        // func_80017F84 and func_80021608.
        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 16420u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 16420u, 0u);
        c.RA = 0x800192C4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017F84(c, m);
        c.RA = 0x800192CCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80021608(c, m);
        // Restores RA and S0–S4 from the slots saved on entry and releases the 112-byte frame.
        c.RA = mem.ReadU32(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        a = c.SP; c.SP = a + 112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, a);
        return;

        // Reads the signed slide offset at table[V0] into V0.
        void LoadSlideOffset()
        {
            // V0 arrives already as a byte offset. Shifting the unsigned halfword left 16 and
            // arithmetically right 23 sign-extends it and divides by 128, rounding down. 0x0100
            // gives 2, 0xFF00 (−256) gives −2, and 0xFFC0 (−64) gives −1.
            uint x;
            c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = x + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, x, c.V0);
            c.V0 = mem.ReadU16(c.At + 27272u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27272u, c.V0);
            x = c.V0; c.V0 = x << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, x);
            x = c.V0; c.V0 = (uint)((int)x >> 23); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 23, c.V0, x);
        }

        // V0 = 272 minus the scaled table entry at index V0.
        void LoadPanelHeight()
        {
            // Unlike LoadSlideOffset, V0 arrives as an index and is scaled by 4 here. The halfword
            // is sign-extended and divided by 64 rounding down, then subtracted from 272: 640
            // gives 262, and −640 gives 282. V1 is overwritten, and the caller reloads it
            // afterwards.
            uint x;
            x = c.V0; c.V0 = x << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, x);
            c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = x + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, x, c.V0);
            c.V1 = mem.ReadU16(c.At + 27272u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 27272u, c.V1);
            c.V0 = 272u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            x = c.V1; c.V1 = x << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, x);
            x = c.V1; c.V1 = (uint)((int)x >> 22); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 22, c.V1, x);
            x = c.V0; c.V0 = x - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, c.V1);
        }

        // Shades every queued entry from the wave table.
        void ApplyWaveShade()
        {
            // Starts at S0, which the caller set to the old pointer − 88, and walks down in
            // 88-byte steps until S0 drops below the current pointer at 0x80070000 − 2272. The
            // body runs at least once, which is why callers test first. V1 advances by 12 per
            // entry, so neighbouring entries read different slots.
            uint x, y;
            c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            x = c.A0; c.A0 = x + 27400u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)27400, c.A0, x);
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            while (true)
            {
                Poll(c, m);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
                // Slot = (2 × counter + V1) & 255, read as an unsigned halfword at 0x80060000 +
                // 27400 + 2 × slot and divided by 128; its low byte goes to entry+70. Counter 10,
                // second entry: (20 + 12) & 255 = 32, at byte offset 64.
                x = c.V0; c.V0 = x << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, x);
                x = c.V0; c.V0 = x + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, c.V1);
                x = c.V0; c.V0 = x & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, x);
                x = c.V0; c.V0 = x << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, x);
                x = c.V0; c.V0 = x + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, c.A0);
                c.V0 = mem.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                x = c.V0; c.V0 = x >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, x);
                mem.WriteU8(c.S0 + 70u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                x = c.S0; c.S0 = x - 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-88), c.S0, x);
                // S0 is left below the current pointer on exit; callers reload S0 before using it
                // again.
                y = c.V0; c.V0 = (uint)((int)c.S0 < (int)y ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, y);
                if (c.V0 != 0u) { break; }
                x = c.V1; c.V1 = x + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, x);
            }
            x = c.V1; c.V1 = x + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, x);
        }

        // Leaves in LO the scaled distance for a timer that is delta past its start.
        void ScaleByRange(uint delta)
        {
            uint x, y;
            long q;
            // Span = 2 × (word at 0x80070000 − 2344 + 1), capped at 64. V1 must already hold the
            // counter from the caller.
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2344u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2344u, c.V0);
            x = c.V0; c.V0 = x + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, x);
            c.A0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, c.V0);
            c.V0 = (uint)((int)c.A0 < 65 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)65, c.V0, c.A0);
            bool withinRange = c.V0 != 0u;
            // A1 = span − (counter − delta): the full span at counter = delta, shrinking by 1 per
            // count after it.
            c.V0 = c.V1 - delta; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-(int)delta), c.V0, c.V1);
            if (!withinRange)
            {
                c.A0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.A1 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 2, c.A1, c.A0, c.V0);
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, c.A0, c.A1);
            // A1 is clamped to 0..span, so the ratio A1 / span stays between 0 and 1 on either
            // side of the range.
            if ((int)c.A1 < 0)
            {
                c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, c.A0, c.A1);
            }
            if (c.V0 != 0u)
            {
                c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            }
            // D = the word at 0x80070000 + 13960 + 4 × (word at − 2408) minus the word at − 1896,
            // the same difference the caller's other ranges use.
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2408u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2408u, c.V0);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1896u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1896u, c.V1);
            x = c.V0; c.V0 = x << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, x);
            c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            x = c.At; c.At = x + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, x, c.V0);
            c.V0 = mem.ReadU32(c.At + 13960u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
            x = c.V0; c.V0 = x - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, c.V1);
            // Signed 32-bit product D × A1; only LO is carried into the division.
            q = (long)(int)c.V0 * (int)c.A1; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, c.V0, c.A1, true);
            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // The division follows MIPS DIV. A zero divisor leaves LO and HI as the multiply left
            // them, and 0x80000000 / −1 gives LO = 0x80000000, HI = 0 instead of raising a .NET
            // overflow.
            x = c.V0; y = c.A0;
            if (y != 0u)
            {
                if (x == 0x80000000u && y == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)x / (int)y);
                    c.HI = (uint)((int)x % (int)y);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, x, y, true);
            // Bios.Break is called after the division for a zero divisor, which occurs when the
            // word at − 2344 is −1, and for 0x80000000 divided by −1.
            if (c.A0 == 0u) { Bios.Break(c, m); }
            c.At = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            bool byMinusOne = c.A0 == c.At;
            c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (byMinusOne && c.V0 == c.At) { Bios.Break(c, m); }
        }
    }
}
