/*
 * Splits the signed number passed in A0 into decimal digits, least significant first. For each
 * digit it obtains an object by calling a function pointer held in memory, and places that object
 * starting from the words at offsets 12 and 16 of the record passed in A1. Before the loop, the
 * halfword at 0x80073088 minus 1024 goes to two helpers, and their results shifted right by 8 are
 * written into every digit's object. Inside the loop, that same halfword selects entries from two
 * 16-bit tables, which step the position for the next digit, while a depth value falls from 128 by
 * 16 per digit. A zero number creates no objects. When tracking is on, every emulated register and
 * memory operation is mirrored to the PGXP tracker.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// A1 points to a record whose words at 12, 16 and 20 are read. S0–S6 and RA are spilled into a
    /// 0x38-byte frame and restored before returning, so the caller sees only memory writes and
    /// changes to the scratch registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800529D8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        var framePointer = c.SP;
        c.SP -= 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, framePointer);
        mem.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 0x30, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x30, c.S6);
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        mem.WriteU32(c.SP + 0x24, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24, c.S3);
        // S3 is the place value of the current digit. It starts at 1 and is multiplied by 10 after
        // each digit, so each digit's object receives digit × place.
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        mem.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        // S0 becomes 0x80070000 + 12424 = 0x80073088, the address of the halfword read before the
        // loop.
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var baseS0 = c.S0;
        c.S0 = c.S0 + 12424u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)12424, c.S0, baseS0);
        mem.WriteU32(c.SP + 0x34, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x34, c.RA);
        mem.WriteU32(c.SP + 0x2C, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x2C, c.S5);
        mem.WriteU32(c.SP + 0x28, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x28, c.S4);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
        // S5 and S4 are running position values taken from the record. S5 is reduced and S4
        // increased by the table steps after each digit.
        c.S5 = mem.ReadU32(c.S6 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.S6 + 12, c.S5);
        c.A0 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
        c.S4 = mem.ReadU32(c.S6 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S6 + 16, c.S4);
        var firstA0 = c.A0;
        c.A0 = c.A0 - 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1024), c.A0, firstA0);
        // RA is loaded with the guest return address before each direct call, so the callee sees
        // the same link value it would on hardware.
        c.RA = 2147822116u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800162AC(c, m);
        // The halfword is read again because the called routine may overwrite A0.
        c.A0 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
        var firstV0 = c.V0;
        // The shift is arithmetic, so negative results keep their sign, for example -4096 >> 8 =
        // -16. Only the low 16 bits are stored.
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, firstV0);
        mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x10, c.V0);
        var secondA0 = c.A0;
        c.A0 = c.A0 - 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1024), c.A0, secondA0);
        c.RA = 2147822136u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        var secondV0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, secondV0);
        mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x12, c.V0);
        // Both branches store 128 as the starting depth at SP+0x14. A zero number skips the loop
        // entirely.
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S2 == 0)
        {
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
        }
        else
        {
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            while (true)
            {
                // Interrupts are polled once per digit, so long numbers still let pending events
                // run.
                Interrupts.Poll(c, m);
                // The number is divided by 10 with the multiplier 0x66666667: the high product
                // word shifted right by 2 is the quotient. For 305 the high word is 121, and 121
                // >> 2 = 30.
                c.V0 = 1717960704u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint magicHigh = c.V0;
                c.V0 = c.V0 | 26215u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, magicHigh);
                uint dividend = c.S2;
                uint magic = c.V0;
                long quotientProduct = (long)(int)dividend * (long)(int)magic;
                c.LO = (uint)quotientProduct;
                c.HI = (uint)(quotientProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, dividend, magic, true);
                uint signSource = c.S2;
                // Subtracting the sign word (-1 for negatives) adds 1 to a negative quotient, so
                // the division truncates toward zero and the remainder keeps the number's sign.
                // For -7 the quotient is 0 and the remainder is -7.
                c.V0 = (uint)((int)c.S2 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 18, 31, c.V0, signSource);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
                uint high = c.A2;
                c.V1 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 2, c.V1, high);
                uint shifted = c.V1;
                uint sign = c.V0;
                c.S1 = shifted - sign;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, shifted, sign);
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                uint quotient = c.S0;
                // The remainder is n − q × 10, with q × 10 built as (q × 4 + q) × 2. For 305, 305
                // − 300 = 5.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, quotient);
                uint timesFour = c.V0;
                uint quotientAgain = c.S0;
                c.V0 = timesFour + quotientAgain;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, timesFour, quotientAgain);
                uint timesFive = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, timesFive);
                uint number = c.S2;
                uint timesTen = c.V0;
                c.S1 = number - timesTen;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 18, 2, c.S1, number, timesTen);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A function pointer is loaded from 0x80070000 − 1820 and called with digit + 260,
                // so digit 5 passes 265. The returned V0 is the object that the following stores
                // fill.
                c.V0 = mem.ReadU32(c.V0 - 1820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1820u, c.V0);
                uint digit = c.S1;
                c.A0 = c.S1 + 260u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)260, c.A0, digit);
                c.RA = 2147822228u;
                Dispatcher.Call(c, m, c.V0);
                mem.WriteU32(c.V0 + 12, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.V0 + 12, c.S5);
                mem.WriteU32(c.V0 + 16, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 16, c.S4);
                c.V1 = mem.ReadU32(c.S6 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 20, c.V1);
                uint digitValue = c.S1;
                uint placeValue = c.S3;
                // LO holds digit × place until the Mflo below, since nothing in between touches LO
                // or HI. Digit 3 at place 100 gives 300.
                long placeProduct = (long)(int)digitValue * (long)(int)placeValue;
                c.LO = (uint)placeProduct;
                c.HI = (uint)(placeProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 19, c.HI, c.LO, digitValue, placeValue, true);
                // Bytes 68 and 69 of the object are cleared for every digit.
                mem.WriteU8(c.V0 + 68, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 68, 0u);
                mem.WriteU8(c.V0 + 69, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 69, 0u);
                mem.WriteU32(c.V0 + 20, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20, c.V1);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // This read is unsigned and the shift is logical, and the byte store keeps only
                // the low 8 bits. 0x1234 becomes 0x123 and then 0x23.
                c.V1 = mem.ReadU16(c.V1 + 12424u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 12424u, c.V1);
                // The object's first word points to a second record, which receives the three
                // stored halfwords at 8, 12 and 16 and the product at 4.
                c.A0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                uint angle = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, angle);
                mem.WriteU8(c.V0 + 70, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x10, c.V1);
                mem.WriteU32(c.A0 + 8, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x12);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x12, c.V1);
                mem.WriteU32(c.A0 + 12, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x14, c.V1);
                // The quotient becomes the number for the next pass. The loop test below checks
                // it.
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                mem.WriteU32(c.A0 + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 16, c.V1);
                uint place = c.S3;
                // The place value is multiplied by 10 as (p × 4 + p) × 2, giving 1, 10, 100 on
                // successive digits.
                c.V1 = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, place);
                uint placeTimesFour = c.V1;
                uint placeAgain = c.S3;
                c.V1 = placeTimesFour + placeAgain;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, placeTimesFour, placeAgain);
                uint placeTimesFive = c.V1;
                c.S3 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 3, 1, c.S3, placeTimesFive);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                mem.WriteU32(c.A0 + 4, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 4, c.A2);
                // The byte just stored at +70 is read back and doubled to index halfword entries.
                // The two tables start at 0x80078000 + 27272 and 0x80078000 + 27400, 128 bytes
                // apart.
                c.A0 = mem.ReadU8(c.V0 + 70);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = mem.ReadU16(c.SP + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x14, c.V0);
                uint angleIndex = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, angleIndex);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint firstTable = c.At;
                uint firstOffset = c.A0;
                c.At = firstTable + firstOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, firstTable, firstOffset);
                c.V1 = (uint)(short)mem.ReadU16(c.At + 27272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 27272u, c.V1);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint secondTable = c.At;
                uint secondOffset = c.A0;
                c.At = secondTable + secondOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, secondTable, secondOffset);
                c.A0 = (uint)(short)mem.ReadU16(c.At + 27400u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.At + 27400u, c.A0);
                uint depth = c.V0;
                // Depth drops by 16 per digit, so a three-digit number writes 128, 112 and 96.
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16), c.V0, depth);
                mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                uint stepX = c.V1;
                // The table entry is shifted arithmetically by 4 and subtracted from the S5
                // position.
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, stepX);
                uint positionX = c.S5;
                uint offsetX = c.V1;
                c.S5 = positionX - offsetX;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 3, c.S5, positionX, offsetX);
                uint stepY = c.A0;
                c.A0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, stepY);
                // The loop ends once the quotient reaches zero, that is, after the most
                // significant digit. For 305 it runs three times, for digits 5, 0 and 3.
                if (c.S2 == 0)
                {
                    break;
                }
                uint positionY = c.S4;
                uint offsetY = c.A0;
                c.S4 = positionY + offsetY;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 4, c.S4, positionY, offsetY);
            }
            // The break path also adds the last step to S4, so S4 grows once per digit, just as
            // the continuing path does.
            uint lastPositionY = c.S4;
            uint lastOffsetY = c.A0;
            c.S4 = lastPositionY + lastOffsetY;
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 4, c.S4, lastPositionY, lastOffsetY);
        }
        // The saved registers are reloaded and the frame is released, so S4 and S5 return to the
        // caller's values whatever the loop did.
        c.RA = mem.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x34, c.RA);
        c.S6 = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x30, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x2C, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x28, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        var frameEnd = c.SP;
        c.SP = c.SP + 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, frameEnd);
    }
}
