/*
 * Runs one pass of a display routine selected by the word at 0x80070000+14928. Values 4 and 5 do
 * the following: format a line of text with sprintf, hand it to func_80017754, and ripple a byte
 * in each 88-byte record that call covers. They then run a fixed chain of routines and compute a
 * level clamped to 0..4096, whose result bytes are copied to two places. Any other value calls a
 * routine through a stored function pointer instead. Every path that does not return early then
 * waits for drawing, paces itself on the VSync counter, installs the display and drawing
 * environments, and submits an ordering table.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Stack frame of 136 bytes: SP+16 is the fifth outgoing argument slot, SP+24..35 and
        /// SP+40..51 are two argument blocks for func_80017754, SP+56..119 is the 64-byte buffer
        /// sprintf writes into, SP+120 holds func_80017450's result so its bytes can be read one at
        /// a time, and SP+128 and SP+132 save S0 and RA until the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001D284(CpuContext c, IMemory m)
        {
            // 2147942400 is 0x80070000; most addresses below are that base plus a signed 16-bit
            // offset, the pair a LUI followed by a load or store produces.
            var mem = (PSMemory)m;
            c.V1 = 2147942400u;
            // Each guarded PgxpCpu call reports the operation just above it to the PGXP tracker,
            // using MIPS register numbers (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA) and the
            // values involved. Keep every such call next to, and in step with, the operation it
            // describes.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This selector word is read again further down, after several callees have run, so
            // its value can differ between the two reads.
            c.V1 = mem.ReadU32(c.V1 + (uint)(short)14928);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)(short)14928, c.V1);
            var entrySp = c.SP;
            // Reserve the frame before any call, because every call below overwrites c.RA and the
            // caller's RA has to survive until the end.
            c.SP = c.SP - 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-136, c.SP, entrySp);
            mem.WriteU32(c.SP + 132u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132u, c.RA);
            var modeVsFour = c.V1;
            // Signed compare, as SLTI does, so a negative selector counts as below 4 and goes to
            // the handler path.
            c.V0 = (int)(c.V1) < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)4, c.V0, modeVsFour);
            // Stays true for selector values below 4 or from 6 up; only the 4-and-5 block clears
            // it.
            var useHandler = true;
            if (c.V0 != 0)
            {
                // S0 is saved on both branches because it is restored unconditionally at the end
                // and the 4-and-5 block reuses it as a text pointer and a record cursor.
                mem.WriteU32(c.SP + 128u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128u, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 128u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128u, c.S0);
                var modeVsSix = c.V1;
                c.V0 = (int)(c.V1) < 6 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6, c.V0, modeVsSix);
                if (c.V0 != 0)
                {
                    // Clearing the flag here means the indirect handler at the end never runs for
                    // selector 4 or 5, even if the re-read selector later differs.
                    useHandler = false;
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at +15032 becomes the first word of the block at 0x80070000-25636,
                    // and its second word is zeroed. The same block is later passed to
                    // func_80015F10 together with 0 and 2304.
                    c.V0 = mem.ReadU32(c.V0 + (uint)(short)15032);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(short)15032, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    var blockAddrHi = c.V1;
                    c.V1 = c.V1 - 25636u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-25636, c.V1, blockAddrHi);
                    mem.WriteU32(c.V1 + 4u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 4u, 0u);
                    mem.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The word at +14948 picks one of three sprintf variants: a signed value below
                    // 5 uses a quotient table, exactly 5 uses a single stored word, and above 5
                    // uses a tens-and-units table.
                    c.V1 = mem.ReadU32(c.V1 + (uint)(short)14948);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)(short)14948, c.V1);
                    var subModeVsFive = c.V1;
                    c.V0 = (int)(c.V1) < 5 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)5, c.V0, subModeVsFive);
                    if (c.V0 == 0)
                    {
                        c.V0 = 1717960704u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Equality test against 5; any value other than 5 reaching here is above 5
                        // and takes the tens-and-units branch.
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 1717960704u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = mem.ReadU32(c.A1 - 1844u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 1844u, c.A1);
                            var divMagicHi = c.V0;
                            // 1717960704|26215 is 0x66666667. Taking the high word of a signed
                            // product with it, shifting right 2 and subtracting the sign mask
                            // gives signed division by 10 truncated toward zero. For example, 37
                            // gives a high word of 14, and 14>>2 = 3. For -37 the high word is
                            // -15, -15>>2 = -4, and -4-(-1) = -3.
                            c.V0 = c.V0 | 26215u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, divMagicHi);
                            var dividend = c.A1;
                            var divMagic = c.V0;
                            var product = (long)(int)(dividend) * (long)(int)(divMagic);
                            c.LO = (uint)product;
                            // HI gets the upper 32 bits of the 64-bit signed product, which is
                            // what MIPS MULT leaves there; only HI is used afterwards.
                            c.HI = (uint)((ulong)product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, dividend, divMagic, true);
                            c.A2 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            c.A2 = mem.ReadU32(c.A2 - 3704u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3704u, c.A2);
                            var dividendForSign = c.A1;
                            c.V0 = (uint)((int)(c.A1) >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, dividendForSign);
                            c.T0 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            var productHigh = c.T0;
                            c.V1 = (uint)((int)(c.T0) >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, productHigh);
                            var quotientRaw = c.V1;
                            var signMask = c.V0;
                            c.V1 = quotientRaw - signMask;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, quotientRaw, signMask);
                            var tens = c.V1;
                            // tens*10 is built as ((tens<<2)+tens)<<1, and units = value -
                            // tens*10. For 37 that is 15<<1 = 30, so units = 7.
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tens);
                            var tensTimesFour = c.V0;
                            var tensToAdd = c.V1;
                            c.V0 = tensTimesFour + tensToAdd;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tensTimesFour, tensToAdd);
                            var tensTimesFive = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tensTimesFive);
                            var value = c.A1;
                            var tensTimesTen = c.V0;
                            c.A1 = value - tensTimesTen;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, value, tensTimesTen);
                            var tensToDouble = c.V1;
                            // Row index = tens*6 + units, built as (((tens<<1)+tens)<<1)+units and
                            // scaled by 4 into a word offset. For 37: 18+7 = 25, so offset 100,
                            // and the word read is at 0x80070000+100-26988.
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tensToDouble);
                            var tensTimesTwo = c.V0;
                            var tensToAddAgain = c.V1;
                            c.V0 = tensTimesTwo + tensToAddAgain;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tensTimesTwo, tensToAddAgain);
                            var tensTimesThree = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tensTimesThree);
                            var tensTimesSix = c.V0;
                            var units = c.A1;
                            c.V0 = tensTimesSix + units;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tensTimesSix, units);
                            var cellIndex = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, cellIndex);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            var tableHi = c.At;
                            var tableOffset = c.V0;
                            c.At = tableHi + tableOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tableHi, tableOffset);
                            // The table word becomes A3, sprintf's fourth argument. A2 (third
                            // argument) is the word at -3704, A1 is the format string address, and
                            // A0 is the stack buffer at SP+56.
                            c.A3 = mem.ReadU32(c.At - 26988u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At - 26988u, c.A3);
                            c.A1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            var formatHi = c.A1;
                            c.A1 = c.A1 - 2500u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-2500, c.A1, formatHi);
                            var bufferSp = c.SP;
                            c.A0 = c.SP + 56u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, bufferSp);
                            c.RA = 2147603404u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            sprintf(c, m);
                            // If sprintf leaves RA different from the return address set just
                            // before it, the call is treated as having left through a tail call.
                            // This method then returns immediately, skipping everything below,
                            // including the frame restore.
                            if (c.RA != 2147603404u) { return; } /* Tail call */
                            var textSp = c.SP;
                            // S0 points at the formatted text from here on. It is passed to strlen
                            // and then to func_80017754.
                            c.S0 = c.SP + 56u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, textSp);
                        }
                        else
                        {
                            c.V0 = 1717960704u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A2 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            // Sub-mode 5 formats a single word, read from -3684, with the format
                            // at 0x80070000-2472.
                            c.A2 = mem.ReadU32(c.A2 - 3684u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3684u, c.A2);
                            c.A1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            var formatHi = c.A1;
                            c.A1 = c.A1 - 2472u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-2472, c.A1, formatHi);
                            var bufferSp = c.SP;
                            c.A0 = c.SP + 56u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, bufferSp);
                            c.RA = 2147603292u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            sprintf(c, m);
                            if (c.RA != 2147603292u) { return; } /* Tail call */
                            var textSp = c.SP;
                            c.S0 = c.SP + 56u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, textSp);
                        }
                    }
                    else
                    {
                        c.V0 = 1717960704u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 - 1844u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1844u, c.V1);
                        var divMagicHi = c.V0;
                        c.V0 = c.V0 | 26215u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, divMagicHi);
                        var dividend = c.V1;
                        var divMagic = c.V0;
                        // Same divide-by-10 as the other branch, but only the quotient is kept,
                        // and it indexes a word table at -26992. For example, 37 gives 3, so
                        // offset 12.
                        var product = (long)(int)dividend * (long)(int)divMagic;
                        c.LO = (uint)product;
                        c.HI = (uint)((ulong)product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, dividend, divMagic, true);
                        c.A2 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        c.A2 = mem.ReadU32(c.A2 - 3700u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3700u, c.A2);
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 3688u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3688u, c.V0);
                        var dividendForSign = c.V1;
                        c.V1 = (uint)((int)(c.V1) >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, dividendForSign);
                        // SP+16 is the fifth-argument slot of the MIPS O32 calling convention, so
                        // the word from -3688 becomes sprintf's fifth argument. The same slot is
                        // overwritten with 11 before func_80017754 is called.
                        mem.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var productHigh = c.T0;
                        c.V0 = (uint)((int)(c.T0) >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, productHigh);
                        var quotientRaw = c.V0;
                        var signMask = c.V1;
                        c.V0 = quotientRaw - signMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, quotientRaw, signMask);
                        var quotient = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, quotient);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var tableHi = c.At;
                        var tableOffset = c.V0;
                        c.At = tableHi + tableOffset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tableHi, tableOffset);
                        c.A3 = mem.ReadU32(c.At - 26992u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At - 26992u, c.A3);
                        // This format string lives under 0x80010000 (+3700), unlike the two other
                        // branches, whose formats are 0x80070000-based.
                        c.A1 = 2147549184u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        var formatHi = c.A1;
                        c.A1 = c.A1 + 3700u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)3700, c.A1, formatHi);
                        var bufferSp = c.SP;
                        c.A0 = c.SP + 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, bufferSp);
                        c.RA = 2147603248u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        sprintf(c, m);
                        if (c.RA != 2147603248u) { return; } /* Tail call */
                        var textSp = c.SP;
                        c.S0 = c.SP + 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, textSp);
                    }
                    // strlen returns the text length in V0, which feeds the x position computed
                    // below; A0 is set again because strlen may change it.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147603416u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    strlen(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    var spForRect = c.SP;
                    // A1 and A2 point at the two stack argument blocks filled below, and A3 = 16
                    // is the fourth argument.
                    c.A1 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, spForRect);
                    var spForParams = c.SP;
                    c.A2 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, spForParams);
                    c.A3 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    var length = c.V0;
                    // x = 256 - 7*(length-1), with 7n computed as (n<<3)-n. For length 8: n = 7,
                    // 7n = 49, so x = 207. For an empty string, n wraps to -1, 7n is -7, and x =
                    // 263.
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, length);
                    var lastIndex = c.V0;
                    c.V1 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, lastIndex);
                    var lastIndexTimesEight = c.V1;
                    var lastIndexToSubtract = c.V0;
                    c.V1 = lastIndexTimesEight - lastIndexToSubtract;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lastIndexTimesEight, lastIndexToSubtract);
                    c.V0 = 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    // S0 takes the word at -2272 before func_80017754 runs. After the call it is
                    // compared with whatever value that call leaves at the same address.
                    c.S0 = mem.ReadU32(c.S0 - 2272u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272u, c.S0);
                    var screenWidth = c.V0;
                    var textWidth = c.V1;
                    c.V0 = screenWidth - textWidth;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, screenWidth, textWidth);
                    // First block: x at SP+24, 200 at SP+28, 5120 at SP+32. Second block: 14, 1
                    // and 5632 at SP+40..48. The fifth argument, 11, goes at SP+16.
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    c.V0 = 200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    c.V0 = 5120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 32u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                    c.V0 = 14u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 40u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 44u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                    c.V0 = 5632u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    c.V0 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.RA = 2147603516u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80017754(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Re-read the word at -2272 after the call and start one 88-byte record below
                    // the pre-call value. If that start already lies below the new value, the loop
                    // is skipped entirely. The compare is signed, as SLT does.
                    c.V0 = mem.ReadU32(c.V0 - 2272u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                    var listPointer = c.S0;
                    c.S0 = c.S0 - 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-88, c.S0, listPointer);
                    var firstCursor = c.S0;
                    var listBase = c.V0;
                    c.V0 = (int)(firstCursor) < (int)(listBase) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, firstCursor, listBase);
                    if (c.V0 != 0)
                    {
                        // V1 is a per-record phase offset that starts at 0 and grows by 12 for
                        // each further record.
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    }
                    else
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        c.A1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        // A1 addresses the word at +14932, which is re-read on every pass. A0 is
                        // the base of a halfword table at 0x80060000+27400.
                        c.A1 = c.A1 + 14932u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)14932, c.A1, c.A1 - 14932u);
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var waveHi = c.A0;
                        c.A0 = c.A0 + 27400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)27400, c.A0, waveHi);
                        while (true)
                        {
                            // Polling on every pass lets pending interrupt work run while the loop
                            // walks the records.
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            var phase = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, phase);
                            var doubledPhase = c.V0;
                            var charOffset = c.V1;
                            // index = (2*phase + offset) & 255, so reads wrap within 256 halfword
                            // entries. For phase 100 and the third record (offset 24): 224, at
                            // byte offset 448. With phase 120 the same record wraps: 264&255 = 8.
                            c.V0 = doubledPhase + charOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubledPhase, charOffset);
                            var rawWaveIndex = c.V0;
                            c.V0 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, rawWaveIndex);
                            var waveIndex = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, waveIndex);
                            var waveOffset = c.V0;
                            var waveTable = c.A0;
                            c.V0 = waveOffset + waveTable;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, waveOffset, waveTable);
                            c.V0 = mem.ReadU16(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                            var waveSample = c.V0;
                            // The halfword is read unsigned and shifted right 7, and only its low
                            // byte is stored, at offset 70 of the current 88-byte record.
                            c.V0 = c.V0 >> 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, waveSample);
                            mem.WriteU8(c.S0 + 70u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The lower bound is re-read on every pass rather than cached, so a
                            // change to the word at -2272 during the loop moves the stop point.
                            c.V0 = mem.ReadU32(c.V0 - 2272u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                            var cursorBefore = c.S0;
                            c.S0 = c.S0 - 88u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-88, c.S0, cursorBefore);
                            var nextCursor = c.S0;
                            var currentBase = c.V0;
                            c.V0 = (int)(nextCursor) < (int)(currentBase) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, nextCursor, currentBase);
                            // Stop once the next cursor drops below the bound; V1 advances only
                            // when another pass follows.
                            if (c.V0 != 0) { break; }
                            var offsetBefore = c.V1;
                            c.V1 = c.V1 + 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, offsetBefore);
                        }
                        var finalOffset = c.V1;
                        c.V1 = c.V1 + 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, finalOffset);
                    }
                    c.RA = 2147603632u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // These calls run in this fixed order. Only func_80015F10 gets arguments here:
                    // the block at -25636, 0 and 2304. A zero is stored at -16420 between
                    // func_8001E374 and func_80017F84.
                    func_8001DD34(c, m);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var clearHi = c.A0;
                    c.A0 = c.A0 - 25636u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-25636, c.A0, clearHi);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = 2304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147603652u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F10(c, m);
                    c.RA = 2147603660u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001E374(c, m);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 16420u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 16420u, 0u);
                    c.RA = 2147603676u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80017F84(c, m);
                    c.RA = 2147603684u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80021608(c, m);
                    c.RA = 2147603692u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800226A0(c, m);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The selector is re-read because the callees above may change it. If it is
                    // now 6 or more, the colour and level update is skipped and control goes
                    // straight to the frame tail; the handler stays off because useHandler is
                    // already false.
                    c.V1 = mem.ReadU32(c.V1 + (uint)(short)14928);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)(short)14928, c.V1);
                    var modeAgain = c.V1;
                    c.V0 = (int)(c.V1) < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6, c.V0, modeAgain);
                    if (c.V0 == 0)
                    {
                        c.V0 = 4194304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4194304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var colorHi = c.V0;
                        // 4194304|4112 is 0x00401010. It is stored at -2072 and later passed as A1
                        // to func_80017450.
                        c.V0 = c.V0 | 4112u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)4112, c.V0, colorHi);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At - 2072u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2072u, c.V0);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Level = (256 - p) << 4 for any selector other than 4, or p << 4 for
                        // selector 4, where p is the same word at +14932 that drives the ripple
                        // phase. For p = 64: selector 4 gives 1024, selector 5 gives 3072.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 256u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32(c.V1 + (uint)(short)14932);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)(short)14932, c.V1);
                            var fullScale = c.V0;
                            var progress = c.V1;
                            c.V0 = fullScale - progress;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, fullScale, progress);
                            var remaining = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, remaining);
                        }
                        else
                        {
                            c.V0 = 256u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 + (uint)(short)14932);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(short)14932, c.V0);
                            var progress = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, progress);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The level is written to -2192 and then read back from memory, so every
                        // later test works on the stored value.
                        mem.WriteU32(c.At - 2192u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2192u, c.V0);
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 2192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2192u, c.V0);
                        // Together with the test below, this clamps the stored level to 0..4096. A
                        // negative value is stored as 0, so the following compare is against 0 and
                        // passes. For example, p = 300 under selector 5 gives -704, which becomes
                        // 0.
                        if ((int)c.V0 >= 0)
                        {
                            var levelNonNegative = c.V0;
                            c.V0 = (int)(c.V0) < 4097 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4097, c.V0, levelNonNegative);
                        }
                        else
                        {
                            var levelNegative = c.V0;
                            c.V0 = (int)(c.V0) < 4097 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4097, c.V0, levelNegative);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At - 2192u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2192u, 0u);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 2192u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2192u, c.V0);
                            var levelCleared = c.V0;
                            c.V0 = (int)(c.V0) < 4097 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4097, c.V0, levelCleared);
                        }
                        // A value of 4097 or more is stored as 4096; for example, p = 300 under
                        // selector 4 gives 4800, which becomes 4096.
                        if (c.V0 != 0)
                        {
                            c.V0 = 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At - 2192u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2192u, c.V0);
                        }
                        c.A0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // func_80017450 receives the word at +19640, the value at -2072 and the
                        // clamped level.
                        c.A0 = mem.ReadU32(c.A0 + (uint)(short)19640);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)(short)19640, c.A0);
                        c.A1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = mem.ReadU32(c.A1 - 2072u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2072u, c.A1);
                        c.A2 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        c.A2 = mem.ReadU32(c.A2 - 2192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 2192u, c.A2);
                        c.RA = 2147603876u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80017450(c, m);
                        // The 32-bit result is stored on the stack so its bytes 0, 1 and 2 (lowest
                        // first, little-endian) can be read separately. They are then copied to
                        // +12641..12643 and again to +12773..12775; the fourth byte is not used.
                        mem.WriteU32(c.SP + 120u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 120u, c.V0);
                        c.V1 = mem.ReadU8(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A0 = mem.ReadU8(c.SP + 121u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 2192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2192u, c.V0);
                        c.A1 = mem.ReadU8(c.SP + 122u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        var levelForCheck = c.V0;
                        // The level is re-read after func_80017450 and tested before the byte
                        // copies. func_8004C20C runs only while the level is below 4096, so a
                        // fully reached 4096 skips it.
                        c.V0 = (int)(c.V0) < 4096 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4096, c.V0, levelForCheck);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12641u, (byte)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12641u, c.V1);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12642u, (byte)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12642u, c.A0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12643u, (byte)(c.A1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12643u, c.A1);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12773u, (byte)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12773u, c.V1);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12774u, (byte)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12774u, c.A0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 12775u, (byte)(c.A1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12775u, c.A1);
                        if (c.V0 != 0)
                        {
                            c.RA = 2147603968u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8004C20C(c, m);
                        }
                    }
                }
            }
            if (useHandler)
            {
                // The handler address is taken from the word at -1808 each time. RA is set first
                // so the callee sees the normal return address, and Dispatcher maps the emulated
                // address to the routine to run.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 1808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1808u, c.V0);
                c.RA = 2147603996u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.RA = 2147604004u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The frame tail is shared by every path that did not return early after a sprintf:
            // func_800180F8, then DrawSync with 0.
            func_800180F8(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147604012u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_spyro(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A nonzero word at -2152 adds one VSync(0) before the counter is read.
            c.V0 = mem.ReadU32(c.V0 - 2152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2152u, c.V0);
            if (c.V0 != 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147604040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
            }
            // VSync with -1 returns a counter in V0. It is stored at -1700 and compared with the
            // value saved at -1704 by the previous run's tail.
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147604048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_spyro(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1704u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1704u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1700u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700u, c.V0);
            var vblanks = c.V0;
            var lastVblanks = c.V1;
            c.V0 = vblanks - lastVblanks;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, vblanks, lastVblanks);
            var elapsed = c.V0;
            // Waiting continues while fewer than 2 counts have passed. For example, with a saved
            // count of 500, a reading of 501 loops and 502 exits. The check uses a 32-bit
            // difference rather than comparing the raw counts.
            c.V0 = (int)(c.V0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, elapsed);
            if (c.V0 != 0)
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                var counterHi = c.S0;
                c.S0 = c.S0 - 1700u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-1700, c.S0, counterHi);
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147604096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    c.A0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147604104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    // S0-4 is 0x80070000-1704, the same saved count read before the loop; each
                    // pass refreshes the current count at -1700.
                    c.V1 = mem.ReadU32(c.S0 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 4u, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 1700u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700u, c.V0);
                    var currentVblanks = c.V0;
                    var previousVblanks = c.V1;
                    c.V0 = currentVblanks - previousVblanks;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, currentVblanks, previousVblanks);
                    var waited = c.V0;
                    c.V0 = (int)(c.V0) < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, waited);
                } while (c.V0 != 0);
            }
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147604140u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A fresh counter reading is saved at -1704 as the reference for the next run's wait.
            VSync_spyro(c, m);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 1888u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888u, c.A0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1704u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1704u, c.V0);
            var envBase = c.A0;
            // The environment pointer at -1888 is read twice: PutDispEnv gets that pointer plus
            // 92, and PutDrawEnv gets the pointer itself.
            c.A0 = c.A0 + 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)92, c.A0, envBase);
            c.RA = 2147604164u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_spyro(c, m);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 1888u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888u, c.A0);
            c.RA = 2147604180u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDrawEnv_spyro(c, m);
            c.A0 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147604188u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80015D80 is called with 2048, and its V0 result goes straight to DrawOTag as
            // A0.
            func_80015D80(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147604196u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawOTag_spyro(c, m);
            // Restore the saved RA and S0 and release the 136-byte frame, so the caller sees the
            // SP it passed in.
            c.RA = mem.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128u, c.S0);
            var frameSp = c.SP;
            c.SP = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)136, c.SP, frameSp);
        }
    }
}
