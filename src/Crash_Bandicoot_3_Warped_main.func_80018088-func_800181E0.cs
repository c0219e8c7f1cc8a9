/*
 * Two MIPS routines, translated to C#, that walk tables in emulated PlayStation RAM and hand
 * chosen entries to other routines. func_80018088 can look up its A2 key in a pointer array passed
 * on the stack to get a 3-bit group index. It then walks 12-byte records, either passing each
 * selected record to func_80019090 or clearing bit 9 of the halfword at offset 6. func_800181E0
 * reads a count and an 8-byte-stride table through the pointer stored at 0x80061030+24, and
 * dispatches each word-aligned entry on its type word to func_80018048 or func_80018008. Both take
 * arguments and give results only through the shared CpuContext registers and the emulated stack,
 * and they restore their saved registers before returning with V0 = 0xFFFFFF01.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

/// <summary>
/// Crash Bandicoot 3: Warped - main.c
/// Recompiled PlayStation 1 game code
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Filters and visits A3 records of 12 bytes each, starting at the fifth (stack) argument. The
    /// filter key comes from searching an array of entries, given by the sixth (count) and seventh
    /// (base) stack arguments, for the value in A2. A1 picks the action: nonzero calls
    /// func_80019090 on each selected record, and zero clears a flag bit in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018088(CpuContext c, IMemory m)
    {
        // Cast to the concrete RAM type so that the typed ReadU32/ReadU16/WriteU32/WriteU16
        // accessors are available.
        PSMemory ram = (PSMemory)m;


        // Prologue
        uint temp_sp = c.SP;
        // Opens a 40-byte frame. The saved registers go at SP+16..SP+36, and the o32 convention
        // reserves the low 16 bytes for the callee's register arguments.
        c.SP -= 40;
        // When PGXP tracking is on, each step is mirrored using MIPS register numbers (29 is SP,
        // 31 is RA, 16–21 are S0–S5, 4–7 are A0–A3).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, temp_sp);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 is the group filter. -1 means "no filter", so every record is selected unless the
        // search below finds an index.
        c.S1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // SP+56 lies past this 40-byte frame, so it is the caller's SP+16, the fifth argument: the
        // base of the 12-byte records.
        c.S2 = ram.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        // V0 = 0x6396347F once the ORI below runs. If A2 equals this value, the search is skipped
        // and S1 stays -1.
        c.V0 = 0x63960000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ram.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        // The caller's SP+24 is the seventh argument: the base of the word array that is searched
        // and later passed to func_80019090 in A1.
        c.S4 = ram.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64, c.S4);
        uint temp_v0 = c.V0;
        c.V0 |= 0x347F;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x347F, c.V0, temp_v0);
        ram.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

        // Cleared if the search runs; it is set again only on a match. With no match, the routine
        // does nothing but restore and return.
        bool scanEntries = true;
        if (c.A2 != c.V0)
        {
            scanEntries = false;
            // The sixth argument (caller SP+20) is the entry count. S0 = count - 1 is the last
            // index, so the search runs from the end toward index 0.
            c.V0 = ram.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60, c.V0);
            uint temp_v0_2 = c.V0;
            uint temp_s1 = c.S1;
            c.S0 = temp_v0_2 + temp_s1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 17, c.S0, temp_v0_2, temp_s1);
            uint temp_s0 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, temp_s0);
            // A count of 0 gives S0 = -1, which skips the loop, so scanEntries stays false and no
            // record is touched.
            if ((int)(c.S0) >= 0)
            {
                uint temp_v0_3 = c.V0;
                uint temp_s4 = c.S4;
                // A0 points at the last entry, for example at S4+8 when the count is 3. It then
                // moves down 4 bytes per pass.
                c.A0 = temp_v0_3 + temp_s4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 20, c.A0, temp_v0_3, temp_s4);
                while (true)
                {
                    // Lets the runtime service pending interrupts on every pass of this loop, as
                    // on the real CPU.
                    Interrupts.Poll(c, m);
                    c.V1 = ram.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    uint temp_v1 = c.V1;
                    c.V0 = c.V1 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, temp_v1);
                    bool matched;
                    // An entry with bit 0 set is compared directly as a value. Otherwise it is
                    // read as a pointer, and the word at offset 4 of what it points to is compared
                    // with A2.
                    if (c.V0 != 0)
                    {
                        matched = c.A2 == c.V1;
                    }
                    else
                    {
                        c.V0 = ram.ReadU32(c.V1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                        matched = c.A2 == c.V0;
                    }
                    uint temp_a0 = c.A0;
                    c.A0 = c.A0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0);
                    // On a match, S1 takes the matching index. With count 3, if entry 1 matches,
                    // then S1 = 1 and only records whose 3-bit field equals 1 are visited.
                    if (matched)
                    {
                        c.S1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                        scanEntries = true;
                        break;
                    }
                    uint temp_s0_2 = c.S0;
                    c.S0 = c.S0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, temp_s0_2);
                    // Running past index 0 ends the search with no match, which leaves scanEntries
                    // false.
                    if ((int)(c.S0) < 0) break;
                    c.V0 = 0xFFFFFF01u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }

        if (scanEntries)
        {
            uint temp_a3 = c.A3;
            // A3 is the record count. S0 counts down from A3-1 to 0, so A3 = 0 visits nothing.
            c.S0 = c.A3 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 7, -1, c.S0, temp_a3);
            // The action branch reads A1 here. The loop below then overwrites A1 with S4 before
            // each call.
            if (c.A1 != 0)
            {
                c.S3 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                if ((int)(c.S0) >= 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        bool selected = true;
                        // With no filter (S1 = -1), every record is selected. Otherwise the group
                        // field must equal the found index, so only indices 0–7 can select
                        // anything.
                        if (c.S1 != c.S3)
                        {
                            c.V0 = ram.ReadU16(c.S2 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 6, c.V0);
                            uint temp_v0_4 = c.V0;
                            // The group is bits 10–12 of the halfword at offset 6. For example,
                            // 0x1C00 >> 10 = 7, and 7 & 7 = 7.
                            c.V0 = c.V0 >> 10;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 10, c.V0, temp_v0_4);
                            uint temp_v0_5 = c.V0;
                            c.V0 = c.V0 & 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, temp_v0_5);
                            selected = c.S1 == c.V0;
                        }
                        if (selected)
                        {
                            // func_80019090 gets the record address in A0 and the searched array
                            // base in A1.
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            // Loads the return address that a MIPS jal at this site would write,
                            // for any callee code that saves or uses RA.
                            c.RA = 0x8001815C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80019090(c, m);
                        }
                        uint temp_s0_3 = c.S0;
                        c.S0 = c.S0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, temp_s0_3);
                        uint temp_s2 = c.S2;
                        c.S2 = c.S2 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, temp_s2);
                    } while ((int)(c.S0) >= 0);
                }
            }
            else if ((int)(c.S0) >= 0)
            {
                // With A1 zero, the same filter is applied, but each selected record only has a
                // bit cleared and no routine is called.
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint temp_s2_2 = c.S2;
                // A0 points straight at the halfword at offset 6 of the first record, then moves
                // 12 bytes per record.
                c.A0 = c.S2 + 6;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 6, c.A0, temp_s2_2);
                do
                {
                    Interrupts.Poll(c, m);
                    bool selected = true;
                    if (c.S1 != c.V1)
                    {
                        c.V0 = ram.ReadU16(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                        uint temp_v0_6 = c.V0;
                        c.V0 = c.V0 >> 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 10, c.V0, temp_v0_6);
                        uint temp_v0_7 = c.V0;
                        c.V0 = c.V0 & 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, temp_v0_7);
                        selected = c.S1 == c.V0;
                    }
                    if (selected)
                    {
                        c.V0 = ram.ReadU16(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                        uint temp_v0_8 = c.V0;
                        // 65023 is 0xFDFF, so the AND clears only bit 9 (0x200). For example,
                        // 0x1E00 becomes 0x1C00, and the group bits 10–12 stay the same.
                        c.V0 = c.V0 & 65023;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65023, c.V0, temp_v0_8);
                        ram.WriteU16(c.A0, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                    }
                    uint temp_s0_4 = c.S0;
                    c.S0 = c.S0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, temp_s0_4);
                    uint temp_a0_2 = c.A0;
                    c.A0 = c.A0 + 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, temp_a0_2);
                } while ((int)(c.S0) >= 0);
            }
        }

        // V0 holds 0xFFFFFF01 on every return path, including when the search found nothing.
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Restores RA and S0–S4 from the same offsets where the prologue saved them, before the
        // frame is released.
        c.RA = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint temp_sp_2 = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, temp_sp_2);
    }
    /// <summary>
    /// Walks a table reached through the pointer at 0x80061030+24 from its last entry to its first.
    /// It dispatches each entry on its type word, passing A1 unchanged and the caller's A0 as A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800181E0(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;


        // Prologue
        uint temp_sp = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, temp_sp);
        // S3 = 0x80060000 + 0x1030 = 0x80061030. This is the fixed global that holds the table
        // pointer at offset 24.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        uint temp_v0 = c.V0;
        c.S3 = c.V0 + 0x1030;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 4144, c.S3, temp_v0);
        ram.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        ram.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        ram.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The table header is read once to get the count at offset 0x404. The pointer is read
        // again on each pass below.
        c.V0 = ram.ReadU32(c.S3 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 24, c.V0);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // A count of 5 gives S0 = 4, so indices 4, 3, 2, 1, 0 are visited. A count of 0 gives -1,
        // and the loop is skipped.
        c.V0 = ram.ReadU32(c.V0 + 0x404);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1028, c.V0);
        uint temp_v0_2 = c.V0;
        c.S0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1, c.S0, temp_v0_2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        if ((int)(c.S0) >= 0)
        {
            // S5 and S4 hold the two type codes compared on each pass, so they need not be
            // reloaded.
            c.S5 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S4 = 0x3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            do
            {
                Interrupts.Poll(c, m);
                // The pointer is re-read on every pass rather than kept in a register, so a change
                // made by a callee takes effect from the next index.
                c.V0 = ram.ReadU32(c.S3 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 24, c.V0);
                uint temp_s0 = c.S0;
                // Entries are 8 bytes apart, starting at +0x520. Index 2 reads the word at table +
                // 16 + 0x520.
                c.V1 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, temp_s0);
                uint temp_v1 = c.V1;
                uint temp_v0_3 = c.V0;
                c.V1 = temp_v1 + temp_v0_3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0_3);
                c.A0 = ram.ReadU32(c.V1 + 0x520);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 1312, c.A0);
                uint temp_a0 = c.A0;
                // Only a word-aligned value (low two bits 0) is treated as an object pointer.
                // Other values are skipped.
                c.V0 = c.A0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 3, c.V0, temp_a0);
                if (c.V0 == 0)
                {
                    // The word at offset 8 of the object is its type. Type 2 goes to
                    // func_80018048, type 3 goes to func_80018008, and other types are skipped.
                    c.V0 = ram.ReadU32(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                    if (c.V0 == c.S5)
                    {
                        // A0 still holds the object pointer, so the callee gets the object in A0,
                        // the caller's A1 in A1, and the caller's A0 in A2.
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                        c.RA = 0x80018280;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80018048(c, m);
                    }
                    else if (c.V0 == c.S4)
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                        c.RA = 0x8001826C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80018008(c, m);
                    }
                    else
                    {
                        // For other types nothing is called. A1 is just set to the caller's A1, as
                        // it is on the paths that do call.
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    }
                }
                uint temp_s0_2 = c.S0;
                c.S0 = c.S0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, temp_s0_2);
            } while ((int)(c.S0) >= 0);
        }
        // Restores RA and S0–S5 from the frame. The loop's S4/S5 type codes and S3 base are not
        // kept past the return.
        c.RA = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S5 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // As in func_80018088, the caller gets 0xFFFFFF01 in V0, whatever the loop did.
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint temp_sp_2 = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, temp_sp_2);
    }
}
