/*
 * Converts a note and a fine detune into a 16-bit pitch read from a halfword table, working
 * directly on the emulated CPU registers and PSMemory. note2pitch takes its note, transpose and
 * detune bytes from fixed addresses. note2pitch2 takes the note in A0 and a detune in A1, and adds
 * a root and an extra detune from a 32-byte record. Both split the note into octave and semitone
 * by a reciprocal divide by 12, then index the same table with semitone*16 plus a fine step. Each
 * scales the entry by a power of two relative to octave 5 and returns it in V0; every register
 * step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Computes a pitch from three bytes at fixed addresses: a note, a transpose subtracted
        /// from note+60, and a detune whose top five bits give the fine step. It reads no argument
        /// registers; the result is left in V0, and A0-A3, V1, At, HI and LO are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void note2pitch(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint rawNote;
            uint noteOffsetA;
            uint transposeA;
            uint noteOffsetB;
            uint transposeB;
            uint detuneRaw;
            uint magicHigh;
            uint noteBeforeShift;
            uint noteShifted;
            uint multNote;
            uint multMagic;
            uint detuneBeforeShift;
            uint noteForSign;
            uint hiWord;
            uint quotientHalf;
            uint noteSign;
            uint octaveForDouble;
            uint octaveTimesTwo;
            uint octaveForTriple;
            uint octaveTimesThree;
            uint noteBeforeRemainder;
            uint octaveTimesTwelve;
            uint detuneForCompare;
            uint remainderInRange;
            uint remainderClamped;
            uint remainderShifted;
            uint detuneForMask;
            uint remainderScaled;
            uint detuneMasked;
            uint tableIndex;
            uint tableBase;
            uint tableOffset;
            uint octaveForBias;
            uint octaveBiased;
            uint octaveBiasedShifted;
            uint shiftLeftCount;
            uint pitchForLeft;
            uint pitchForMask;
            uint zero;
            uint negativeShift;
            uint shiftRightCount;
            uint pitchForRight;
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = memory.ReadU8(c.A1 - 6007u);
            // A byte load has no tracked PGXP value, so the target register is invalidated instead
            // of being mirrored.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = memory.ReadU8(c.V0 - 6022u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = memory.ReadU8(c.V1 - 6008u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            rawNote = c.V0;
            // With transpose 0, note 0 becomes 60, which later splits into octave 5 and semitone
            // 0, the combination that reads its table entry unscaled.
            c.V0 = c.V0 + 60u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)60, c.V0, rawNote); }
            if ((int)c.A1 >= 0) {
                noteOffsetA = c.V0;
                transposeA = c.V1;
                c.V0 = noteOffsetA - transposeA;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, noteOffsetA, transposeA); }
            }
            else {
                noteOffsetB = c.V0;
                transposeB = c.V1;
                c.V0 = noteOffsetB - transposeB;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, noteOffsetB, transposeB); }
                detuneRaw = c.A1;
                c.A1 = c.A1 + 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)7, c.A1, detuneRaw); }
            }
            // 0x2AAB0000 | 0xAAAB forms 0x2AAAAAAB, the usual reciprocal for signed division by 6:
            // the high word of n*0x2AAAAAAB is floor(n/6), and the shift by 1 below turns it into
            // n/12.
            c.V1 = 715784192u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            magicHigh = c.V1;
            c.V1 = c.V1 | 43691u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, magicHigh); }
            noteBeforeShift = c.V0;
            // The shift pair sign-extends the low 16 bits, so the note is treated as a signed
            // halfword; for example 0xFFFB becomes -5.
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, noteBeforeShift); }
            noteShifted = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16); // sra $a0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, noteShifted); }
            multNote = c.A0;
            multMagic = c.V1;
            // Signed 64-bit product, as the MIPS mult produces it; only HI is read afterwards.
            long product = (long)(int)multNote * (long)(int)multMagic;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, multNote, multMagic, true); }
            detuneBeforeShift = c.A1;
            // A logical shift keeps the top five bits of the detune byte, giving 0..31; for
            // example 0x50 gives 10.
            c.A1 = c.A1 >> 3; // srl $a1, $a1, 3
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 3, c.A1, detuneBeforeShift); }
            noteForSign = c.V0;
            // V0 still holds note<<16, so its top bit is the note's sign, and the result is 0 or
            // all ones (-1).
            c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, noteForSign); }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
            hiWord = c.A3;
            c.V1 = (uint)((int)c.A3 >> 1); // sra $v1, $a3, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 7, 1, c.V1, hiWord); }
            quotientHalf = c.V1;
            noteSign = c.V0;
            // Subtracting -1 for negative notes turns the floored quotient into truncation toward
            // zero. For 71, HI is 11 and >>1 gives octave 5. For -13, HI is -3, >>1 gives -2, and
            // minus -1 gives -1.
            c.A2 = quotientHalf - noteSign;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 3, 2, c.A2, quotientHalf, noteSign); }
            octaveForDouble = c.A2;
            // octave*12 is built as (octave*2 + octave) << 2 rather than with a second multiply.
            c.V0 = c.A2 << 1; // sll $v0, $a2, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, octaveForDouble); }
            octaveTimesTwo = c.V0;
            octaveForTriple = c.A2;
            c.V0 = octaveTimesTwo + octaveForTriple;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, octaveTimesTwo, octaveForTriple); }
            octaveTimesThree = c.V0;
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, octaveTimesThree); }
            noteBeforeRemainder = c.A0;
            octaveTimesTwelve = c.V0;
            // A0 becomes the semitone, note - 12*octave: 71 leaves 11 and 60 leaves 0.
            c.A0 = noteBeforeRemainder - octaveTimesTwelve;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, noteBeforeRemainder, octaveTimesTwelve); }
            detuneForCompare = c.A1;
            // Unsigned compare against 16: fine steps 16..31 take the else branch and are clamped
            // to 15, so the fine step always stays within one semitone's 16 entries.
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 5, (ushort)16, c.V0, detuneForCompare); }
            // Both branches shift the semitone the same way; they differ only in the clamp of A1.
            if (c.V0 != 0u) {
                remainderInRange = c.A0;
                c.V0 = c.A0 << 16; // sll $v0, $a0, 16
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, remainderInRange); }
            }
            else {
                remainderClamped = c.A0;
                c.V0 = c.A0 << 16; // sll $v0, $a0, 16
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, remainderClamped); }
                c.A1 = 15u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            remainderShifted = c.V0;
            // sll 16 followed by sra 12 sign-extends the semitone and multiplies it by 16, so
            // semitone 11 becomes 176.
            c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, remainderShifted); }
            detuneForMask = c.A1;
            c.V1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, (ushort)65535, c.V1, detuneForMask); }
            remainderScaled = c.V0;
            detuneMasked = c.V1;
            // The index is semitone*16 + fine step, for example 176 + 10 = 186. It is doubled next
            // into a byte offset because the table holds halfwords.
            c.V0 = remainderScaled + detuneMasked;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, remainderScaled, detuneMasked); }
            tableIndex = c.V0;
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tableIndex); }
            // Table entries start 1756 bytes above this upper address; note2pitch2 reads the same
            // table.
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            tableBase = c.At;
            tableOffset = c.V0;
            c.At = tableBase + tableOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, tableBase, tableOffset); }
            // ReadU16 zero-extends the entry, while the PGXP mirror records it as a signed
            // halfword load.
            c.V1 = memory.ReadU16(c.At + 1756u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.At + 1756u, c.V1); }
            octaveForBias = c.A2;
            // Octave 5 is the reference: its entries are used as read. The difference is
            // sign-extended from 16 bits before it selects the shift.
            c.V0 = c.A2 - 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)(-5), c.V0, octaveForBias); }
            octaveBiased = c.V0;
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, octaveBiased); }
            octaveBiasedShifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, octaveBiasedShifted); }
            // Octave 7 gives +2 and multiplies the entry by 4, and octave 3 gives -2 and shifts it
            // right by 2. Octave 5 gives 0 and falls through both branches, leaving the entry
            // unchanged.
            if ((int)c.V0 > 0) {
                shiftLeftCount = c.V0;
                pitchForLeft = c.V1;
                c.V1 = pitchForLeft << ((int)shiftLeftCount & 31); // sllv $v1, $v1
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, (int)shiftLeftCount & 31, c.V1, pitchForLeft); }
            }
            else if ((int)c.V0 < 0) {
                pitchForMask = c.V1;
                // With the entry held to 16 bits, the arithmetic right shift below acts as a
                // divide by a power of two that drops low bits; for example 0x1000 >> 2 gives
                // 0x400.
                c.V1 = c.V1 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, pitchForMask); }
                zero = 0u;
                negativeShift = c.V0;
                // Negates the offset into a positive shift count, so -2 becomes 2.
                c.V0 = zero - negativeShift;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, zero, negativeShift); }
                shiftRightCount = c.V0;
                pitchForRight = c.V1;
                c.V1 = (uint)((int)pitchForRight >> ((int)shiftRightCount & 31)); // srav $v1, $v1
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, (int)shiftRightCount & 31, c.V1, pitchForRight); }
            }
            // Only the low 16 bits are returned in V0, so any bits a left shift pushes above bit
            // 15 are discarded.
            c.V0 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, c.V1); }
            return;
        }
        
        /// <summary>
        /// Computes a pitch for the note passed in A0 with a detune passed in A1, adjusted by a
        /// root byte and an extra detune byte from a 32-byte record. A0 and A1 are read as inputs
        /// before those registers are reused; the result is left in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void note2pitch2(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint groupIndex;
            uint slotIndex;
            uint groupOffset;
            uint entryIndex;
            uint entryOffset;
            uint entryTableBase;
            uint detuneRaw;
            uint detuneMasked;
            uint entryDetune;
            uint detuneForRound;
            uint detuneSum;
            uint fineStepForCompare;
            uint fineStepForWrap;
            uint magicHigh;
            uint note;
            uint noteRaised;
            uint entryRoot;
            uint octaveCarry;
            uint noteRelative;
            uint noteBeforeShift;
            uint noteShifted;
            uint multNote;
            uint multMagic;
            uint noteForSign;
            uint hiWord;
            uint quotientHalf;
            uint noteSign;
            uint octaveForDouble;
            uint octaveTimesTwo;
            uint octaveForTriple;
            uint octaveTimesThree;
            uint noteBeforeRemainder;
            uint octaveTimesTwelve;
            uint remainderBeforeShift;
            uint remainderShifted;
            uint fineStep;
            uint fineStepShifted;
            uint remainderScaled;
            uint fineStepSigned;
            uint tableIndex;
            uint octaveForBias;
            uint octaveBiased;
            uint octaveBiasedShifted;
            uint pitchTableBase;
            uint tableOffset;
            uint shiftLeftCount;
            uint pitchForLeft;
            uint pitchForMask;
            uint zero;
            uint negativeShift;
            uint shiftRightCount;
            uint pitchForRight;
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Two bytes choose the record: its index is the second byte plus 16 times this one, so
            // group 2 and slot 3 give record 35.
            c.V0 = memory.ReadU8(c.V0 - 6017u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = memory.ReadU8(c.V1 - 6012u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            groupIndex = c.V0;
            c.V0 = c.V0 << 4; // sll $v0, $v0, 4
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, groupIndex); }
            slotIndex = c.V1;
            groupOffset = c.V0;
            c.V1 = slotIndex + groupOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, slotIndex, groupOffset); }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word read here is the base address of the record array; the index times 32 is
            // added to it, so each record spans 32 bytes.
            c.V0 = memory.ReadU32(c.V0 - 6032u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6032u, c.V0); }
            entryIndex = c.V1;
            c.V1 = c.V1 << 5; // sll $v1, $v1, 5
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, entryIndex); }
            entryOffset = c.V1;
            entryTableBase = c.V0;
            c.V1 = entryOffset + entryTableBase;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, entryTableBase); }
            // Byte 5 of the record is an extra detune that is added to the caller's detune.
            c.V0 = memory.ReadU8(c.V1 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            detuneRaw = c.A1;
            // Only the low 16 bits of the caller's detune take part in the sum.
            c.A1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, detuneRaw); }
            detuneMasked = c.A1;
            entryDetune = c.V0;
            c.V0 = detuneMasked + entryDetune;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, detuneMasked, entryDetune); }
            if ((int)c.V0 >= 0) {
                // T0 keeps the incoming note because A0 is overwritten by the division constant
                // further down.
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            }
            else {
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
                detuneForRound = c.V0;
                c.V0 = c.V0 + 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)7, c.V0, detuneForRound); }
            }
            detuneSum = c.V0;
            // The arithmetic shift divides the summed detune by 8; for example 100 + 40 = 140
            // gives 17.
            c.A1 = (uint)((int)c.V0 >> 3); // sra $a1, $v0, 3
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 3, c.A1, detuneSum); }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            fineStepForCompare = c.A1;
            // Signed compare against 16. A fine step under 16 stays in A3 with no carry. A larger
            // one has 16 subtracted and carries the note up one semitone through A2, instead of
            // being clamped as in note2pitch; 17 becomes fine step 1 with A2 = 1.
            c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0); // slti $v0, $a1, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)16, c.V0, fineStepForCompare); }
            if (c.V0 != 0u) {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            }
            else {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.A2 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                fineStepForWrap = c.A1;
                c.A3 = c.A1 - 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 5, (short)(-16), c.A3, fineStepForWrap); }
            }
            // Same 0x2AAAAAAB reciprocal as in note2pitch, used below to divide the note by 12.
            c.A0 = 715784192u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            magicHigh = c.A0;
            c.A0 = c.A0 | 43691u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)43691, c.A0, magicHigh); }
            // Byte 4 of the record is subtracted from note+60, so a note equal to that byte lands
            // on octave 5, semitone 0 before any carry is added.
            c.V1 = memory.ReadU8(c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            note = c.T0;
            c.V0 = c.T0 + 60u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, (short)60, c.V0, note); }
            noteRaised = c.V0;
            entryRoot = c.V1;
            c.V0 = noteRaised - entryRoot;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, noteRaised, entryRoot); }
            octaveCarry = c.A2;
            noteRelative = c.V0;
            // The carry from the detune wrap is added here. For example, note 10 with a root byte
            // of 0 and a carry of 1 gives 71, which splits into octave 5 and semitone 11.
            c.V0 = octaveCarry + noteRelative;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, octaveCarry, noteRelative); }
            noteBeforeShift = c.V0;
            // The shift pair treats the note as a signed halfword; V0 keeps note<<16 so its sign
            // can be taken below.
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, noteBeforeShift); }
            noteShifted = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16); // sra $v1, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, noteShifted); }
            multNote = c.V1;
            multMagic = c.A0;
            long product = (long)(int)multNote * (long)(int)multMagic;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, multNote, multMagic, true); }
            noteForSign = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, noteForSign); }
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
            hiWord = c.T1;
            c.A0 = (uint)((int)c.T1 >> 1); // sra $a0, $t1, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 9, 1, c.A0, hiWord); }
            quotientHalf = c.A0;
            noteSign = c.V0;
            // As in note2pitch, subtracting the sign (0 or -1) makes the quotient truncate toward
            // zero.
            c.A0 = quotientHalf - noteSign;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, quotientHalf, noteSign); }
            octaveForDouble = c.A0;
            c.V0 = c.A0 << 1; // sll $v0, $a0, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, octaveForDouble); }
            octaveTimesTwo = c.V0;
            octaveForTriple = c.A0;
            c.V0 = octaveTimesTwo + octaveForTriple;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, octaveTimesTwo, octaveForTriple); }
            octaveTimesThree = c.V0;
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, octaveTimesThree); }
            noteBeforeRemainder = c.V1;
            octaveTimesTwelve = c.V0;
            // V1 becomes the semitone, note - 12*octave.
            c.V1 = noteBeforeRemainder - octaveTimesTwelve;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, noteBeforeRemainder, octaveTimesTwelve); }
            remainderBeforeShift = c.V1;
            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, remainderBeforeShift); }
            remainderShifted = c.V1;
            // The semitone is sign-extended and multiplied by 16 in one shift pair.
            c.V1 = (uint)((int)c.V1 >> 12); // sra $v1, $v1, 12
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 12, c.V1, remainderShifted); }
            fineStep = c.A3;
            // The fine step is sign-extended from its low 16 bits, whereas note2pitch masks its
            // detune as unsigned.
            c.V0 = c.A3 << 16; // sll $v0, $a3, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, fineStep); }
            fineStepShifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, fineStepShifted); }
            remainderScaled = c.V1;
            fineStepSigned = c.V0;
            // The index is semitone*16 + fine step, for example 11*16 + 1 = 177; the doubling
            // below turns it into a byte offset into the halfword table.
            c.V1 = remainderScaled + fineStepSigned;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, remainderScaled, fineStepSigned); }
            tableIndex = c.V1;
            c.V1 = c.V1 << 1; // sll $v1, $v1, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, tableIndex); }
            octaveForBias = c.A0;
            // The octave's difference from 5 is computed before the table load, and V0 holds it
            // across that load for the branch below.
            c.A0 = c.A0 - 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-5), c.A0, octaveForBias); }
            octaveBiased = c.A0;
            c.A0 = c.A0 << 16; // sll $a0, $a0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, octaveBiased); }
            octaveBiasedShifted = c.A0;
            c.V0 = (uint)((int)c.A0 >> 16); // sra $v0, $a0, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 16, c.V0, octaveBiasedShifted); }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            pitchTableBase = c.At;
            tableOffset = c.V1;
            c.At = pitchTableBase + tableOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, pitchTableBase, tableOffset); }
            // Same table base and offset as note2pitch, so both methods agree on the entry for the
            // same semitone and fine step.
            c.V1 = memory.ReadU16(c.At + 1756u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.At + 1756u, c.V1); }
            // Same power-of-two scaling as note2pitch: a positive difference shifts left, a
            // negative one shifts right, and zero leaves the entry as read.
            if ((int)c.V0 > 0) {
                shiftLeftCount = c.V0;
                pitchForLeft = c.V1;
                c.V1 = pitchForLeft << ((int)shiftLeftCount & 31); // sllv $v1, $v1
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, (int)shiftLeftCount & 31, c.V1, pitchForLeft); }
            }
            else if ((int)c.V0 < 0) {
                pitchForMask = c.V1;
                c.V1 = c.V1 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, pitchForMask); }
                zero = 0u;
                negativeShift = c.V0;
                c.V0 = zero - negativeShift;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, zero, negativeShift); }
                shiftRightCount = c.V0;
                pitchForRight = c.V1;
                c.V1 = (uint)((int)pitchForRight >> ((int)shiftRightCount & 31)); // srav $v1, $v1
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, (int)shiftRightCount & 31, c.V1, pitchForRight); }
            }
            // Only the low 16 bits are returned in V0, which drops any bits shifted above bit 15.
            c.V0 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, c.V1); }
            return;
        }
    }
}
