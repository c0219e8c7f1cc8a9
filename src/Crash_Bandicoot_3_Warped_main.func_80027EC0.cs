/*
 * Decodes a command record whose address arrives in A0. The first word selects an action and the
 * words at offsets 4, 8 and 12 are its arguments. A nested signed comparison over the codes 0x000,
 * 0x100, 0x200, 0x300, 0x400, 0x500, 0x600, 0x900 and 0xA00 picks a local handler; most handlers
 * store into fixed tables or flag words near 0x80060000, some call other routines, and any other
 * code goes to func_80048110. All values pass through the shared CpuContext registers, and each
 * step is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80027EC0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        PSMemory @as = (PSMemory)m;
        uint spOnEntry = c.SP;
        // Reserves a 24-byte frame so RA can be saved, because the nested calls overwrite RA with
        // their own return addresses.
        c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, spOnEntry);
        // The record address is kept in A1 for the whole function, since A0 is reused as the
        // argument register for nested calls.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        @as.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V1 = @as.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = 0x400;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Code 0x400 is tested before any range check; SetLessThan still runs so V0 ends with the
        // comparison result, as the register would.
        if (c.V1 == c.V0)
        {
            SetLessThan(1025);
            StoreFlag();
        }
        else
        {
            // The comparison is signed, so a command word with its top bit set counts as negative,
            // takes the lower branches and ends in HandleOther.
            SetLessThan(1025);
            if (c.V0 != 0)
            {
                LoadV0(0x100);
                if (c.V1 == c.V0)
                {
                    SetLessThan(257);
                    HandleCommand100();
                }
                else
                {
                    // Here the code is below 0x400 and not 0x100; a true result means it is at
                    // most 256.
                    SetLessThan(257);
                    if (c.V0 != 0)
                    {
                        // V0 is loaded but this path tests V1 against zero, so only code 0 reaches
                        // HandleCommand0.
                        LoadV0(0x200);
                        if (c.V1 == 0)
                        {
                            HandleCommand0();
                        }
                        else
                        {
                            // HandleOther adds an offset to A0, so the upper half must be loaded
                            // right before it.
                            LoadUpperA0();
                            HandleOther();
                        }
                    }
                    else
                    {
                        // Codes 257 to 1023 land here; only 0x200 and 0x300 have handlers.
                        LoadV0(0x200);
                        if (c.V1 == c.V0)
                        {
                            LoadV0(0x300);
                            HandleCommand200();
                        }
                        else
                        {
                            LoadV0(0x300);
                            LoadUpperA0();
                            if (c.V1 == c.V0) HandleCommand300();
                            else HandleOther();
                        }
                    }
                }
            }
            else
            {
                // Codes of 1025 and above land here; V0 is loaded twice and only the 0x600 value
                // is compared.
                LoadV0(0x100);
                LoadV0(0x600);
                if (c.V1 == c.V0)
                {
                    SetLessThan(1537);
                    HandleCommand600();
                }
                else
                {
                    SetLessThan(1537);
                    // A true result means the code lies in 1025 to 1535, where only 0x500 has a
                    // handler.
                    if (c.V0 != 0)
                    {
                        LoadV0(0x500);
                        LoadUpperA0();
                        if (c.V1 == c.V0) HandleCommand500();
                        else HandleOther();
                    }
                    else
                    {
                        LoadV0(0x500);
                        LoadV0(0x900);
                        // Code 0x900 only leaves V0 at 0xA00 and returns without any store or
                        // call.
                        if (c.V1 == c.V0)
                        {
                            LoadV0(0xA00);
                        }
                        else
                        {
                            LoadV0(0xA00);
                            LoadUpperA0();
                            if (c.V1 == c.V0) HandleCommandA00();
                            else HandleOther();
                        }
                    }
                }
            }
        }

        // RA is reloaded from the frame after all handlers, so nested calls cannot change where
        // this function returns.
        c.RA = @as.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint spBeforeReturn = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spBeforeReturn);

        // Sets V0 to 1 when V1, read as signed, is below the limit and to 0 otherwise; for example
        // V1 = 0x300 with limit 257 gives 0.
        void SetLessThan(short limit)
        {
            uint compared = c.V1;
            c.V0 = (uint)(((int)c.V1 < limit) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, limit, c.V0, compared);
        }

        void LoadV0(uint value)
        {
            c.V0 = value;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        void LoadUpperA0()
        {
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }

        // Passes the first argument, arithmetic-shifted right by 8, to func_800280A4 in A0; 0x1234
        // becomes 0x12, and 0xFFFFFF00 becomes 0xFFFFFFFF because the sign is kept.
        void HandleCommand0()
        {
            c.A0 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4, c.A0);
            uint shifted = c.A0;
            c.A0 = (uint)(((int)c.A0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, shifted);
            c.RA = 0x80027F68;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800280A4(c, m);
        }

        // Compares the shifted first argument with the word at 0x80060000 + 0x5D8C and calls the
        // two routines only when they differ.
        void HandleCommand100()
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.V0 = @as.ReadU32(c.V0 + 0x5D8C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x5D8C, c.V0);
            uint shifted = c.V1;
            c.A0 = (uint)(((int)c.V1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, shifted);
            if (c.V0 != c.A0)
            {
                c.RA = 0x80027F90;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the shifted argument for this call; the second call gets whatever
                // registers the first leaves.
                func_8002437C(c, m);
                c.RA = 0x80027F98;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002513C(c, m);
            }
        }

        // Sets bits in the word 88 bytes past base 0x80060000 - 0x39CC, using the first argument
        // shifted right by 8 as the mask.
        void HandleCommand200()
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint upper = c.V0;
            c.V0 = c.V0 - 0x39CC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-14796, c.V0, upper);
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.A0 = @as.ReadU32(c.V0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 88, c.A0);
            uint shifted = c.V1;
            c.V1 = (uint)(((int)c.V1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, shifted);
            uint flags = c.A0;
            uint bits = c.V1;
            c.A0 = flags | bits;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, flags, bits);
            @as.WriteU32(c.V0 + 88, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 88, c.A0);
        }

        // Clears bits in that same word: NOR with zero gives the complement of the shifted
        // argument, which is then ANDed in.
        void HandleCommand300()
        {
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint upper = c.A0;
            c.A0 = c.A0 - 0x39CC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-14796, c.A0, upper);
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.V0 = @as.ReadU32(c.A0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88, c.V0);
            uint shifted = c.V1;
            c.V1 = (uint)(((int)c.V1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, shifted);
            uint zero = 0;
            uint bits = c.V1;
            c.V1 = ~(zero | bits);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, zero, bits);
            uint flags = c.V0;
            uint mask = c.V1;
            c.V0 = flags & mask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flags, mask);
            @as.WriteU32(c.A0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88, c.V0);
        }

        // Writes the byte value 1 to 0x80060000 - 0x39C1; no argument words are read.
        void StoreFlag()
        {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            @as.WriteU8(c.V1 - 0x39C1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x39C1, c.V0);
        }

        // Indexes a table of 12-byte entries at 0x80060000 - 0x3970 by the first argument and
        // stores the second and third arguments into the entry's first two words.
        void HandleCommand500()
        {
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.A0 = @as.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 8, c.A0);
            uint index = c.V1;
            // The shift, add and shift compute index * 12; index 2 gives 2<<1 = 4, 4 + 2 = 6, 6<<2
            // = 24 bytes.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, index);
            uint doubled = c.V0;
            uint single = c.V1;
            c.V0 = doubled + single;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);
            uint tripled = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tripled);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint upper = c.V1;
            c.V1 = c.V1 - 0x3970;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-14704, c.V1, upper);
            uint offset = c.V0;
            uint table = c.V1;
            c.V0 = offset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, table);
            @as.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            c.V1 = @as.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
            @as.WriteU32(c.V0 + 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
        }

        // Uses the same index * 12 scaling, but with a base 12 bytes higher than the 0x500 table
        // (0x80060000 - 0x3964), keeping the offset in A2 and the base in A3.
        void HandleCommand600()
        {
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            uint index = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, index);
            uint doubled = c.V0;
            uint single = c.V1;
            c.V0 = doubled + single;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);
            uint tripled = c.V0;
            c.A2 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 2, c.A2, tripled);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint upper = c.V0;
            c.A3 = c.V0 - 0x3964;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)-14692, c.A3, upper);
            c.V0 = @as.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
            // A zero second argument stores -1 at entry + 8; any other value stores 1 there and
            // writes the third argument 4 bytes before the entry.
            if (c.V0 == 0)
            {
                // Each branch computes A0 itself because the shared store after the branches needs
                // it.
                uint offset = c.A2;
                uint table = c.A3;
                c.A0 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 7, c.A0, offset, table);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                @as.WriteU32(c.A0 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
            }
            else
            {
                uint offset = c.A2;
                uint table = c.A3;
                c.A0 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 7, c.A0, offset, table);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                @as.WriteU32(c.A0 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
                c.V1 = @as.ReadU32(c.A1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
                uint tableAgain = c.A3;
                uint offsetAgain = c.A2;
                c.V0 = tableAgain + offsetAgain;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 6, c.V0, tableAgain, offsetAgain);
                @as.WriteU32(c.V0 - 4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4, c.V1);
            }
            // Both paths finish by zeroing the word at entry + 4.
            @as.WriteU32(c.A0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 4, 0);
        }

        // Copies the first argument unchanged into the word at 0x80060000 - 0x39C0.
        void HandleCommandA00()
        {
            c.V1 = @as.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            @as.WriteU32(c.V0 - 0x39C0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0x39C0, c.V1);
        }

        // Calls func_80048110 with A0 = 0x80010000 + 0x3F8 and A1 replaced by the command word
        // itself, so the callee gets the unmatched code rather than the record address.
        void HandleOther()
        {
            c.A1 = @as.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            uint basePointer = c.A0;
            c.A0 = c.A0 + 0x3F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1016, c.A0, basePointer);
            c.RA = 0x80028094;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
        }
    }
}
