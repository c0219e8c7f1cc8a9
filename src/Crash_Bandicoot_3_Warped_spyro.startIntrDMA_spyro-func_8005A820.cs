/*
 * Sets up and implements a handler for seven flag bits held in bits 24–30 of a status word, which
 * is reached through the pointer stored at 0x8006E814. startIntrDMA_spyro passes the table address
 * 0x8006E818 and 8 to func_8005AA4C and zeroes the status word. It then passes index 3 and the
 * address 0x8005A820, the label of func_8005A820, to InterruptCallback_spyro. func_8005A820 keeps
 * reading the status word; for each set flag it writes a mask back and calls the matching 4-byte
 * table entry at 0x8006E818 through Dispatcher, until no flags remain. It then may print the
 * status word and seven table values with printf.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // .globl startIntrDMA_spyro
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrDMA_spyro(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        PSMemory psMemory = unchecked((PSMemory)(object)m);
        uint before = c.SP;
        // Opens a 24-byte frame; only the slot at SP+16 is used, to keep RA across the two calls
        // below.
        c.SP -= 24;
        // When Pgxp.CpuTracking is set, each PgxpCpu call repeats the preceding register step by
        // register number (29 is SP, 4 is A0, 31 is RA) with the new and prior values, so tracking
        // stays in step with the CPU state.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, before); }
        c.A0 = unchecked(0x80070000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint before_2 = c.A0;
        // 0x80070000 - 6120 gives 0x8006E818, the base of the table of 4-byte entries that
        // func_8005A820 walks.
        c.A0 -= 6120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-6120), c.A0, before_2); }
        psMemory.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        // A0 and A1 are the two arguments to func_8005AA4C: the table address and 8.
        c.A1 = 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        // RA is loaded with a return address before each call so that callees reading RA see the
        // caller's return point.
        c.RA = 0x8005A7E8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005AA4C(c, m);
        c.A0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.V0 = unchecked(0x80070000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Loads the pointer stored at 0x8006E814; the status word it points to is what
        // func_8005A820 reads and writes.
        c.V0 = psMemory.ReadU32(c.V0 - 6124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6124, c.V0); }
        c.A1 = unchecked(0x80060000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint before_5 = c.A1;
        // 0x80060000 - 22496 is 0x8005A820, the address labelled by func_8005A820, so that handler
        // is what InterruptCallback_spyro receives together with index 3.
        c.A1 -= 22496;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-22496), c.A1, before_5); }
        // Clears the whole status word before the handler address is handed over.
        psMemory.WriteU32(c.V0, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }
        c.RA = 0x8005A808u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        InterruptCallback_spyro(c, m);
        c.V0 = unchecked(0x80060000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint before_8 = c.V0;
        // Return value in V0: 0x80060000 - 22108 = 0x8005A9A4.
        c.V0 -= 22108;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-22108), c.V0, before_8); }
        // RA is restored from the frame only after both calls, since each call overwrote it.
        c.RA = psMemory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        uint before_10 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, before_10); }
    }

    // .globl func_8005A820
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A820(CpuContext c, IMemory m)
    {
        // spyro: label=8005A820
        PSMemory psMemory = unchecked((PSMemory)(object)m);
        c.V0 = unchecked(0x80070000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = psMemory.ReadU32(c.V0 - 6124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6124, c.V0); }
        uint before_3 = c.SP;
        // The 48-byte frame holds RA and S0–S5 at SP+16 to SP+40, because the loops keep their
        // state in these registers across dispatched calls.
        c.SP -= 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, before_3); }
        psMemory.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
        psMemory.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36, c.S5); }
        psMemory.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
        psMemory.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        psMemory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        psMemory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        psMemory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.V0 = psMemory.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        uint before_14 = c.V0;
        c.V0 >>=24;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 24, c.V0, before_14); }
        uint before_15 = c.V0;
        // Bits 24–30 of the status word become S1, one bit per table entry; bit 31 is dropped by
        // the & 127. Example: a top byte of 0x84 gives S1 = 0x04.
        c.S1 = c.V0 & 127;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 2, (ushort)127, c.S1, before_15); }
        if (c.S1 != 0)
        {
            // Loop constants: S4 = 1 for the shift, S3 = 0x00FFFFFF to keep the low 24 bits, and
            // S5 = the table base 0x8006E818.
            c.S4 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            c.S3 = unchecked(0x00ff0000u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            uint before_21 = c.S3;
            c.S3 |= 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(19, 19, (ushort)65535, c.S3, before_21); }
            c.S5 = unchecked(0x80070000u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
            uint before_24 = c.S5;
            c.S5 -= 6120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, unchecked((short)-6120), c.S5, before_24); }
            // Outer loop: services one snapshot of the flags, then rereads the word and repeats
            // until bits 24–30 read zero, so flags set while callbacks run are handled too.
            do
            {
                // Interrupts.Poll is called at the top of every pass of each loop in this method.
                Interrupts.Poll(c, m);
                if (c.S1 == 0)
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                }
                else
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    // S0 is the flag index and S2 walks the table, 4 bytes per flag, so entry k is
                    // at 0x8006E818 + 4k.
                    c.S2 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 21, c.S2); }
                    bool channelsExhausted = false;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint before_31 = c.S0;
                        // Signed cap on the index: reaching 7 ends the inner pass through
                        // channelsExhausted, which also skips the extra S0 increment after the
                        // loop.
                        c.V0 = (int)(c.S0) < (int)(7) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)7), c.V0, before_31); }
                        if (c.V0 == 0)
                        {
                            uint before_32 = c.S1;
                            c.V0 = c.S1 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)1, c.V0, before_32); }
                            channelsExhausted = true;
                            break;
                        }
                        else
                        {
                            uint before_34 = c.S1;
                            c.V0 = c.S1 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)1, c.V0, before_34); }
                            // The low bit of S1 is the flag for index S0; a clear flag only
                            // advances S2 and S1.
                            if (c.V0 == 0)
                            {
                                uint before_37 = c.S0;
                                c.V0 = c.S0 + 24;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)24), c.V0, before_37); }
                            }
                            else
                            {
                                uint before_38 = c.S0;
                                c.V0 = c.S0 + 24;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)24), c.V0, before_38); }
                                c.A0 = unchecked(0x80070000u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                c.A0 = psMemory.ReadU32(c.A0 - 6124);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 6124, c.A0); }
                                uint before_42 = c.V0;
                                uint before_44 = c.S4;
                                // Builds the write-back mask (1 << (S0 + 24)) | 0x00FFFFFF. For S0
                                // = 2 that is 0x04FFFFFF: the low 24 bits stay, bit 26 stays as
                                // read, and every other bit of the top byte, bit 31 included, is
                                // written back as zero.
                                c.V0 = c.S4 << ((int)(c.V0) & 31);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, ((int)(before_42) & 31), c.V0, before_44); }
                                c.V1 = psMemory.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                                uint before_48 = c.V0;
                                uint before_49 = c.S3;
                                c.V0 = c.V0 | c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 19, c.V0, before_48, before_49); }
                                uint before_51 = c.V1;
                                uint before_52 = c.V0;
                                c.V1 = c.V1 & c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, before_51, before_52); }
                                psMemory.WriteU32(c.A0, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                                // Loads the table entry for this index; a zero entry is skipped,
                                // and a nonzero one is called through Dispatcher.Call with RA set
                                // to the return point.
                                c.V0 = psMemory.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x8005A8C8u;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            uint before_58 = c.S2;
                            c.S2 += 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)4, c.S2, before_58); }
                            uint before_59 = c.S1;
                            // Shifting S1 right moves the next flag into bit 0; once no higher
                            // flags remain, the inner pass stops without scanning on to index 7.
                            c.S1 >>=1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(17, 17, 1, c.S1, before_59); }
                            if (c.S1 == 0)
                            {
                                break;
                            }

                            uint before_62 = c.S0;
                            c.S0 += 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, before_62); }
                        }
                    }

                    // On the early exit S0 still gets the increment the break skipped; on the
                    // index-7 exit it does not. S0 is reset on the next pass either way.
                    if (!channelsExhausted)
                    {
                        uint before_63 = c.S0;
                        c.S0 += 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, before_63); }
                    }
                }

                c.V0 = unchecked(0x80070000u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Rereads the status word through the pointer, so flags raised in the meantime
                // keep the outer loop going.
                c.V0 = psMemory.ReadU32(c.V0 - 6124);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6124, c.V0); }
                c.V0 = psMemory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint before_67 = c.V0;
                c.V0 >>=24;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 24, c.V0, before_67); }
                uint before_68 = c.V0;
                c.S1 = c.V0 & 127;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 2, (ushort)127, c.S1, before_68); }
            } while (c.S1 != 0);
        }

        c.A1 = unchecked(0x80070000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = psMemory.ReadU32(c.A1 - 6124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 6124, c.A1); }
        c.V0 = psMemory.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
        c.V1 = unchecked(0xff000000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint before_73 = c.V0;
        uint before_74 = c.V1;
        // Printing happens when the top byte is exactly 0x80 (bit 31 set, no flags), or else when
        // bit 15 is set. Example: 0x80000000 and 0x01008000 print, but 0x01000000 goes straight to
        // the epilogue.
        c.V0 = c.V0 & c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, before_73, before_74); }
        c.V1 = unchecked(0x80000000u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        bool printStatus = true;
        if (c.V0 != c.V1)
        {
            c.V0 = psMemory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            uint before_77 = c.V0;
            c.V0 = c.V0 & 32768;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)32768, c.V0, before_77); }
            if (c.V0 == 0)
            {
                printStatus = false;
            }
        }

        if (printStatus)
        {
            c.A0 = unchecked(0x80010000u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint before_83 = c.A0;
            // The first printf gets the format address 0x80011578 and the current status word in
            // A1.
            c.A0 += 5496;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)5496), c.A0, before_83); }
            c.A1 = psMemory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            c.RA = 0x8005A948u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            printf(c, m);
            // Prints seven lines, for indexes 0 to 6, with the format at 0x80011594. A1 holds the
            // index, and A2 holds the first word of that index's 16-byte record in the array whose
            // base pointer is stored at 0x8006E838.
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = unchecked(0x80010000u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint before_90 = c.A0;
                c.A0 += 5524;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)5524), c.A0, before_90); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.V0 = unchecked(0x80070000u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = psMemory.ReadU32(c.V0 - 6088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6088, c.V0); }
                uint before_93 = c.S0;
                // The record offset is the index times 16, taken from S0 before the increment
                // below, so the printed index and record match.
                c.V1 = c.S0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 4, c.V1, before_93); }
                uint before_95 = c.V1;
                uint before_96 = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, before_95, before_96); }
                c.A2 = psMemory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1, c.A2); }
                uint before_99 = c.S0;
                c.S0 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, before_99); }
                c.RA = 0x8005A970u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                printf(c, m);
                uint before_101 = c.S0;
                c.V0 = (int)(c.S0) < (int)(7) ? 1U : 0U;
                // S0 was incremented before this test, so the loop stops after index 6.
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)7), c.V0, before_101); }
            } while (c.V0 != 0);
        }

        // Restores RA and S0–S5 from the slots written in the prologue, so the caller gets its
        // saved registers back unchanged.
        c.RA = psMemory.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
        c.S5 = psMemory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
        c.S4 = psMemory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = psMemory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = psMemory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = psMemory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = psMemory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint before_102 = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, before_102); }
    }
}
