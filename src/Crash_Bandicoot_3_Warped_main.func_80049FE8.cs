/*
 * Advances a state machine kept in the structure whose address arrives in A0. Each call consumes
 * one source record through the pointer at offset 60. The state byte at offset 70 picks the phase:
 * state 2 fills 16-bit slots in the array at offset 0, state 3 fills 5-byte entries at offset 4,
 * and state 4 fills 8-byte entries at offset 8 plus the data they point to. The byte at offset 71
 * is the entry index shared across calls, and each phase ends when it reaches the count at offset
 * 227, 233 or 234. V0 returns 0 while a phase has work left and 1 when state 2 or 3 finishes or
 * the state is unhandled.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Auto-generated static recompilation source for function 'func_80049fe8'.


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80049FE8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // A1 keeps the structure address for the whole function, while A0 is reused below as a
        // scratch value and later as a loop budget.
        c.A1 = c.A0;
        // Each PgxpCpu call runs only when Pgxp.CpuTracking is set and is given the MIPS register
        // numbers (2 for V0, 3 for V1, 4 for A0, 5 for A1) and values of the operation just above
        // it.
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // V1 holds the state byte; state 3 is tested first, and the other values are then split at
        // 4.
        c.V1 = ps.ReadU8(c.A1 + 70U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 3U;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 == c.V0)
        {
            {
                uint qt = c.V1;
                c.V0 = ((int)c.V1 < 4 ? 1U : 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, qt);
            }
            // Entries in this phase are 5 bytes long, so the index is scaled as index*4 + index;
            // for example, index 2 gives byte offset 10.
            c.V1 = ps.ReadU8(c.A1 + 71U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The source record pointer is reloaded from offset 60 before each field is read from
            // it.
            c.A0 = ps.ReadU32(c.A1 + 60U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 60U, c.A0);
            {
                uint qt = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, qt);
            }
            {
                uint qt = c.V0;
                uint qt2 = c.V1;
                c.V0 = qt + qt2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, qt, qt2);
            }
            c.V1 = ps.ReadU32(c.A1 + 4U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4U, c.V1);
            c.A0 = ps.ReadU8(c.A0 + 4U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            {
                uint qt = c.V1;
                uint qt2 = c.V0;
                c.V1 = qt + qt2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, qt, qt2);
            }
            // Byte 0 of the entry copies source byte 4.
            ps.WriteU8(c.V1, (byte)c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A0);
            c.V0 = ps.ReadU32(c.A1 + 60U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
            c.V0 = ps.ReadU8(c.V0 + 5U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint qt = c.V0;
                // Byte 1 keeps only the low seven bits of source byte 5, and its top bit is stored
                // separately in byte 4 below.
                c.V0 = (c.V0 & 127);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, qt);
            }
            ps.WriteU8(c.V1 + 1U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1U, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 60U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
            c.V0 = ps.ReadU8(c.V0 + 6U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1 + 2U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2U, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 60U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
            c.V0 = ps.ReadU8(c.V0 + 7U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1 + 3U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3U, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 60U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
            c.V0 = ps.ReadU8(c.V0 + 5U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint qt = c.V0;
                // Source byte 5 was zero-extended by the load, so the arithmetic shift by 7 yields
                // only 0 or 1; for example, 0x85 gives 1 here while byte 1 received 0x05.
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, qt);
            }
            ps.WriteU8(c.V1 + 4U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4U, c.V0);
            c.V0 = ps.ReadU8(c.A1 + 71U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Offset 233 holds the number of 5-byte entries in this phase.
            c.V1 = ps.ReadU8(c.A1 + 233U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            {
                uint qt = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, qt);
            }
            ps.WriteU8(c.A1 + 71U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71U, c.V0);
            {
                uint qt = c.V0;
                // The mask makes V0 match the byte just stored, so an index that wrapped from 255
                // compares as 0.
                c.V0 = (c.V0 & 255);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, qt);
            }
            {
                uint qt = c.V0;
                uint qt2 = c.V1;
                // This is an unsigned compare, and while the new index is below the count the call
                // returns 0 with the phase still unfinished.
                c.V0 = (uint)((qt < qt2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, qt, qt2);
            }
            if (c.V0 != 0U)
            {
                c.V0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Once all entries are done, the index and the offset-72 counter are both cleared
            // before returning 1, so the next phase starts from zero.
            ps.WriteU8(c.A1 + 71U, (byte)(0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71U, 0);
            ps.WriteU8(c.A1 + 72U, (byte)(0 & 0xFF));
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72U, 0);
            c.V0 = 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }

        {
            uint qt = c.V1;
            // The state byte is 0..255 after the zero-extending load, so this signed test splits
            // it into values below 4 and values of 4 or more.
            c.V0 = ((int)c.V1 < 4 ? 1U : 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, qt);
        }
        if (c.V0 == 0U)
        {
            c.V0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any state above 4 returns 1 without touching memory.
            if (c.V1 != c.V0)
            {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // In state 4, entries in the table at offset 8 are 8 bytes each, so the index is
            // scaled by 8, and offset 72 counts the data bytes of the current entry still to be
            // copied.
            c.V0 = ps.ReadU8(c.A1 + 71U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ps.ReadU32(c.A1 + 8U);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8U, c.V1);
            c.A0 = ps.ReadU8(c.A1 + 72U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            {
                uint qt = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, qt);
            }
            // A nonzero counter means the current entry's data is only partly copied, so this
            // record supplies up to six more bytes from source offset 2: the budget is set to 6
            // and pre-decremented to 5 for the loop.
            if (c.A0 != 0U)
            {
                {
                    uint qt = c.V1;
                    uint qt2 = c.V0;
                    c.A3 = qt + qt2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, qt, qt2);
                }
                c.V0 = ps.ReadU32(c.A1 + 60U);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
                c.A0 = 6U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                {
                    uint qt = c.V0;
                    c.A2 = c.V0 + 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 2, c.A2, qt);
                }
                {
                    uint qt = c.A0;
                    c.A0 = c.A0 - 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, qt);
                }
            }
            else
            {
                {
                    uint qt = c.V1;
                    uint qt2 = c.V0;
                    c.A3 = qt + qt2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, qt, qt2);
                }
                c.V0 = ps.ReadU32(c.A1 + 60U);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
                // For a new entry, source byte 4 is its data length, stored both as the remaining
                // counter and as byte 0 of the entry.
                c.V0 = ps.ReadU8(c.V0 + 4U);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Only three data bytes follow the header in this record, starting at source
                // offset 5, and the budget of 3 is decremented to 2 below.
                c.A0 = 3U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                ps.WriteU8(c.A1 + 72U, (byte)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72U, c.V0);
                ps.WriteU8(c.A3 + 0U, (byte)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0U, c.V0);
                c.V0 = ps.ReadU32(c.A1 + 60U);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60U, c.V0);
                c.V1 = ps.ReadU8(c.A1 + 71U);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Data for any entry after the first is placed right after the previous entry's
                // data, whose length and pointer sit 8 and 4 bytes back from the new entry.
                if (c.V1 != 0U)
                {
                    {
                        uint qt = c.V0;
                        c.A2 = c.V0 + 5U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 5, c.A2, qt);
                    }
                    c.V0 = ps.ReadU8(c.A3 - 8U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = ps.ReadU32(c.A3 - 4U);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 - 4U, c.V1);
                    {
                        uint qt = c.V0;
                        c.V0 = c.V0 + 3U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, qt);
                    }
                    {
                        uint qt = c.V0;
                        // Adding 3 and masking with 508 rounds the previous length up to a
                        // multiple of 4 within nine bits, so a length of 5 gives 8 and the new
                        // pointer stays 4-byte aligned.
                        c.V0 = (c.V0 & 508);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 508, c.V0, qt);
                    }
                }
                else
                {
                    {
                        uint qt = c.V0;
                        c.A2 = c.V0 + 5U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 5, c.A2, qt);
                    }
                    // The first entry's data begins right after the table: offset 234 is the entry
                    // count, so the data starts count*8 bytes past the table start.
                    c.V0 = ps.ReadU8(c.A1 + 234U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = ps.ReadU32(c.A1 + 8U);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8U, c.V1);
                    {
                        uint qt = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, qt);
                    }
                }
                {
                    uint qt = c.V1;
                    uint qt2 = c.V0;
                    c.V1 = qt + qt2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, qt, qt2);
                }
                // The data pointer is saved at entry offset 4 and also becomes the global write
                // cursor, at 0x80020000 minus 11824, that the copy loop advances.
                ps.WriteU32(c.A3 + 4U, c.V1);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4U, c.V1);
                c.At = 2147942400U; // 0x80020000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 11824U, c.V1);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 11824U, c.V1);
                {
                    uint qt = c.A0;
                    c.A0 = c.A0 - 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, qt);
                }
            }

            // A value of -1 marks an exhausted budget; A0 is 5 or 2 at this point, so the loop
            // runs at most six or three times.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool emptied = false;
            if (c.A0 != c.V0)
            {
                c.A3 = 2147942400U; // 0x80020000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                {
                    uint qt = c.A3;
                    c.A3 = c.A3 - 11824U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -11824, c.A3, qt);
                }
                c.T0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // Each pass copies one source byte to the cursor, advances both pointers and
                // decrements the offset-72 counter, stopping when the counter is already zero or
                // the budget reaches -1.
                while (true)
                {
                    // Interrupts are polled at the start of each pass.
                    Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU8(c.A1 + 72U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0U)
                    {
                        uint qt = c.A0;
                        c.A0 = c.A0 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, qt);
                        // The emptied flag records that the entry's data is complete, so the
                        // counter check after the loop is skipped.
                        emptied = true;
                        break;
                    }
                    {
                        uint qt = c.A0;
                        c.A0 = c.A0 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, qt);
                    }
                    c.V0 = ps.ReadU32(c.A3);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                    c.V1 = ps.ReadU8(c.A2);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint qt = c.A2;
                        c.A2 = c.A2 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, qt);
                    }
                    ps.WriteU8(c.V0, (byte)c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                    {
                        uint qt = c.V0;
                        c.V0 = c.V0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, qt);
                    }
                    // The cursor is kept in memory rather than a register, so a later call resumes
                    // writing exactly where this one stopped.
                    ps.WriteU32(c.A3, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                    c.V0 = ps.ReadU8(c.A1 + 72U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    {
                        uint qt = c.V0;
                        c.V0 = c.V0 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, qt);
                    }
                    ps.WriteU8(c.A1 + 72U, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72U, c.V0);
                    if (c.A0 == c.T0)
                    {
                        break;
                    }
                }
            }
            if (!emptied)
            {
                c.V0 = ps.ReadU8(c.A1 + 72U);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // If the budget ran out with bytes still pending, the call returns 0 and keeps the
                // index, so the next record continues the same entry.
                if (c.V0 != 0U)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }

            // With the entry complete, the index is advanced and compared against the entry count
            // at offset 234.
            c.V0 = ps.ReadU8(c.A1 + 71U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ps.ReadU8(c.A1 + 234U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            {
                uint qt = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, qt);
            }
            ps.WriteU8(c.A1 + 71U, (byte)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71U, c.V0);
            {
                uint qt = c.V0;
                c.V0 = (c.V0 & 255);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, qt);
            }
            {
                uint qt = c.V0;
                uint qt2 = c.V1;
                c.V0 = (uint)((qt < qt2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, qt, qt2);
            }
            if (c.V0 != 0U)
            {
                c.V0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // While entries remain, the counter is cleared so the next call takes the
                // new-entry path.
                ps.WriteU8(c.A1 + 72U, (byte)(0 & 0xFF));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72U, 0);
                Interrupts.Poll(c, m);
                c.V0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // After the last entry, offset 73 is set to 6 and the state to 254, yet this path
            // still returns 0 rather than 1.
            ps.WriteU8(c.A1 + 73U, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 73U, c.V1);
            c.V1 = 254U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ps.WriteU8(c.A1 + 70U, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 70U, c.V1);
            return;
        }

        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only states 0, 1 and 2 reach this point, and states 0 and 1 return 1 without writing
        // anything.
        if (c.V1 != c.V0)
        {
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // In state 2, the index selects a 16-bit slot in the array at offset 0, located at
        // index*2.
        c.A0 = ps.ReadU8(c.A1 + 71U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = ps.ReadU32(c.A1 + 0U);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0U, c.V0);
        c.V1 = ps.ReadU32(c.A1 + 60U);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 60U, c.V1);
        {
            uint qt = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, qt);
        }
        {
            uint qt = c.A0;
            uint qt2 = c.V0;
            c.A0 = qt + qt2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, qt, qt2);
        }
        c.V0 = ps.ReadU8(c.V1 + 4U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ps.ReadU8(c.V1 + 5U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        {
            uint qt = c.V0;
            // Source bytes 4 and 5 form a big-endian value that is stored into the slot; for
            // example, 0x12 and 0x34 give 0x1234.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, qt);
        }
        {
            uint qt = c.V1;
            uint qt2 = c.V0;
            c.V1 = qt + qt2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, qt, qt2);
        }
        ps.WriteU16(c.A0 + 0U, (ushort)c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
        c.V0 = ps.ReadU8(c.A1 + 71U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Offset 227 holds the number of slots in this phase.
        c.V1 = ps.ReadU8(c.A1 + 227U);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        {
            uint qt = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, qt);
        }
        ps.WriteU8(c.A1 + 71U, (byte)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71U, c.V0);
        {
            uint qt = c.V0;
            c.V0 = (c.V0 & 255);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, qt);
        }
        {
            uint qt = c.V0;
            uint qt2 = c.V1;
            c.V0 = (uint)((qt < qt2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, qt, qt2);
        }
        // The call returns 0 while slots remain, and after the last slot it resets the index and
        // returns 1.
        if (c.V0 != 0U)
        {
            c.V0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        ps.WriteU8(c.A1 + 71U, (byte)(0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71U, 0);
        c.V0 = 1U;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
}
