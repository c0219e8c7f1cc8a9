/*
 * Two routines that work through fixed global addresses. func_80015C94 turns a base sector, a byte
 * offset and a byte length into two CdControl commands and a CdRead into a destination buffer, and
 * records the request in globals near 0x80072E3C. func_80015D80 walks an array of 8-byte entries
 * downward from an index and links their nodes into one chain that ends at 0x80065A70. Both follow
 * the MIPS convention kept in CpuContext: arguments arrive in A0-A3 or on the stack, callee-saved
 * S registers are spilled and restored, and results return in V0. The Pgxp calls, guarded by
 * Pgxp.CpuTracking, repeat each register or memory step for the precision tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments: A0 base sector, A1 destination, A2 byte length, A3 byte offset, plus a fifth word
    /// on the caller's stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015C94(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint svcBase = c.SP;
        // The 48-byte frame holds S0-S4 and RA at SP+24..44 and a one-byte command parameter at
        // SP+16. After the frame is made, SP+64 is 16 bytes above the incoming SP, which is where
        // the caller's fifth argument sits.
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, svcBase);
        ms.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // Arguments move into saved registers because the Cd calls below may overwrite A0-A3. S2
        // takes the base sector, S4 the destination, S3 the length and S1 the offset.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ms.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        ms.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        ms.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        // First CdControl call: command 14. Its parameter pointer is SP+16, which holds the single
        // byte 128, and the third argument is 0.
        c.A0 = 14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint svc3 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, svc3);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        ms.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.S0 = ms.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        // Only the low byte is stored, so the parameter block is the one byte 128.
        ms.WriteU8(c.SP + 16, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
        c.RA = 0x80015CDC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControl_spyro(c, m);
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // After the first command, the word at 0x8006F8A4 is cleared and the fifth argument is
        // saved at 0x8006F6F0. Neither is read again in this method.
        ms.WriteU32(c.At - 1884, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1884, 0u);
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At - 2320, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 2320, c.S0);
        // Both branches leave A0 = S1 / 2048, rounded toward zero. For a negative offset, 2047 is
        // added before the arithmetic shift, so S1 = -1 gives 2046 >> 11 = 0 rather than -1. The
        // first shift in that branch is replaced by the second.
        if ((int)c.S1 >= 0)
        {
            uint srcS1 = c.S1;
            c.A0 = (uint)((int)c.S1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 11, c.A0, srcS1);
        }
        else
        {
            uint srcS1 = c.S1;
            c.A0 = (uint)((int)c.S1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 11, c.A0, srcS1);
            uint srcS1b = c.S1;
            c.S1 = c.S1 + 2047;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2047, c.S1, srcS1b);
            uint srcS1c = c.S1;
            c.A0 = (uint)((int)c.S1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 11, c.A0, srcS1c);
        }
        {
            uint a = c.S2, b = c.A0;
            // Start sector is the base plus the whole sectors in the offset. For example, base 100
            // with offset 5000 gives 100 + 2 = 102.
            c.A0 = a + b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, a, b);
        }
        // S0 holds the address 0x80072E40 across both calls. CdIntToPos fills it, and the same
        // address is then the parameter of command 2, so the computed position feeds that command.
        c.S0 = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        { uint bS0Pre = c.S0; c.S0 = c.S0 + 11840; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 11840, c.S0, bS0Pre); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80015D10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdIntToPos_spyro(c, m);
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80015D20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControl_spyro(c, m);
        { uint bT11Pre = c.S3;
        // The sector count is the length rounded up: (S3 + 2047) / 2048 with truncation toward
        // zero. When the sum is negative, 2047 more is added (4094 in all) before the shift. For
        // example, 5000 bytes gives 7047 >> 11 = 3 sectors, 2048 gives 1, and 0 gives 0.
        c.A0 = c.S3 + 2047;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 2047, c.A0, bT11Pre); }
        if ((int)c.A0 >= 0)
        {
            uint srcT11a = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, srcT11a);
        }
        else
        {
            uint srcT11b = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, srcT11b);
            { uint bT11bPre = c.S3;
            c.A0 = c.S3 + 4094;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 4094, c.A0, bT11bPre); }
            uint srcT11c = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, srcT11c);
        }
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The request record is stored before the read: sector count at 0x80072E3C, destination at
        // 0x80072E44, and 1 at 0x80072E60. The position from CdIntToPos sits between them at
        // 0x80072E40.
        ms.WriteU32(c.At + 11836, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 11836, c.A0);
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 11844, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 11844, c.A1);
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 11872, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 11872, c.V0);
        // CdRead receives the sector count, the destination and 128, the same value sent as the
        // command-14 parameter.
        c.A2 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80015D5C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdRead_spyro(c, m);
        // S registers and RA return to their values on entry, including S1, which the
        // negative-offset branch changed.
        c.RA = ms.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S4 = ms.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = ms.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = ms.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = ms.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = ms.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        { uint bSpInc = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, bSpInc); }
    }

    /// <summary>
    /// Reads the array base from 0x8006F838 and walks entries downward from index A0 - 1. In each
    /// entry, the first word is an address whose low three bytes receive a link, and the second
    /// word is the link value. Consumed entries are zeroed. The extra entry pointed to by
    /// 0x8006F834 is appended last, and the chain ends with 0x80065A70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015D80(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        c.V0 = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0Pre = c.V0;
        c.V0 = c.V0 - 1992;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1992, c.V0, v0Pre);
        c.V0 = ms.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        uint a0Src = c.A0;
        // At = base + A0 * 8, the end of entry A0 - 1. For example, A0 = 3 with base 0x80100000
        // gives 0x80100018.
        c.At = c.A0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 4, 3, c.At, a0Src);
        uint at1 = c.At;
        uint v0Src = c.V0;
        c.At = at1 + v0Src;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at1, v0Src);
        bool reachedBase = false;
        // Search for the highest entry below A0 whose first word is nonzero. At ends on that entry
        // and V1 holds its first word. If At reaches base first, reachedBase is set, and the word
        // read from base - 8 is replaced before use.
        while (true)
        {
            // Polling in each iteration lets pending interrupts run during a long scan.
            Interrupts.Poll(c, m);
            if (c.At == c.V0)
            {
                c.V1 = ms.ReadU32(c.At - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 8, c.V1);
                reachedBase = true;
                break;
            }

            c.V1 = ms.ReadU32(c.At - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 8, c.V1);
            uint sa2 = c.At;
            c.At = c.At - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -8, c.At, sa2);

            if (c.V1 != 0) break;
        }

        // No entry found, so only the extra entry is used. If its first word is 0, that word is
        // cleared and V0 becomes 0x80065A70. Otherwise both words are cleared, 0x80065A70 is
        // linked into the node its first word points to, and V0 returns the old second word.
        if (reachedBase)
        {
            c.At = 0x_8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            { uint bAtBase = c.At; c.At = c.At - 1996; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1996, c.At, bAtBase); }
            c.At = ms.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
            c.V1 = ms.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At, c.V1);
            c.V0 = ms.ReadU32(c.At + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 4, c.V0);
            if (c.V1 == 0)
            {
                ms.WriteU32(c.At, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
            }
            else
            {
                ms.WriteU32(c.At, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
                ms.WriteU32(c.At + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 4, 0u);
                c.A0 = 0x_8006_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint bA0c = c.A0;
                c.A0 = c.A0 + 23152;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23152, c.A0, bA0c);
                uint a0b5 = c.A0;
                // A link is stored as 24 bits: the low halfword at V1 and bits 16-23 at V1 + 2,
                // leaving V1 + 3 untouched. For 0x80065A70, that writes 0x5A70 and then 0x06.
                c.A1 = c.A0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b5);
                ms.WriteU16(c.V1, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
                ms.WriteU8(c.V1 + 2, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.A1);
                return;
            }

            c.V0 = 0x_8006_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint bV0Tail = c.V0; c.V0 = c.V0 + 23152; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23152, c.V0, bV0Tail); }
            return;
        }

        // For the found entry, A2 keeps its second word as the return value and the entry is
        // zeroed. V1 stays as the node to patch next.
        c.A2 = ms.ReadU32(c.At + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At + 4, c.A2);
        ms.WriteU32(c.At, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0);
        if (c.At == c.V0)
        {
            ms.WriteU32(c.At + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 4, 0);
        }
        else
        {
            ms.WriteU32(c.At + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 4, 0);
            // Each lower entry with a nonzero second word is linked into node V1. V1 then moves to
            // that entry's first word, and the entry is cleared. Entries whose second word is 0
            // are passed over without being cleared.
            while (true)
            {
                Interrupts.Poll(c, m);
                // At base the loop stops, and the word read from base - 4 is overwritten below
                // before it is used.
                if (c.At == c.V0)
                {
                    c.A0 = ms.ReadU32(c.At - 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At - 4, c.A0);
                    break;
                }

                c.A0 = ms.ReadU32(c.At - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At - 4, c.A0);
                uint sa3 = c.At;
                c.At = c.At - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -8, c.At, sa3);

                if (c.A0 == 0)
                {
                    uint a0b = c.A0;
                    c.A1 = c.A0 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b);
                }
                else
                {
                    uint a0b = c.A0;
                    c.A1 = c.A0 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b);
                    ms.WriteU16(c.V1, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
                    ms.WriteU8(c.V1 + 2, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.A1);
                    c.V1 = ms.ReadU32(c.At);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At, c.V1);
                    ms.WriteU32(c.At + 4, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 4, 0u);
                    ms.WriteU32(c.At, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
                }
            }
        }

        // The extra entry is appended in the same way when its second word is nonzero. In both
        // paths, the last node is then linked to 0x80065A70 and V0 returns A2.
        c.At = 0x_8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { uint bAt = c.At; c.At = c.At - 1996; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1996, c.At, bAt); }
        c.At = ms.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        c.A0 = ms.ReadU32(c.At + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 4, c.A0);
        if (c.A0 == 0)
        {
            uint a0b2 = c.A0;
            c.A1 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b2);
        }
        else
        {
            uint a0b2 = c.A0;
            c.A1 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b2);
            ms.WriteU16(c.V1, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
            ms.WriteU8(c.V1 + 2, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.A1);
            c.V1 = ms.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At, c.V1);
            ms.WriteU32(c.At + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 4, 0u);
            ms.WriteU32(c.At, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
            c.A0 = 0x_8006_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint bA0 = c.A0;
            c.A0 = c.A0 + 23152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23152, c.A0, bA0);
            uint a0b3 = c.A0;
            c.A1 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b3);
            ms.WriteU16(c.V1, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
            ms.WriteU8(c.V1 + 2, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.A1);
            { uint bV0Pre = c.A2;
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 0, c.V0, bV0Pre); }
            return;
        }

        c.A0 = 0x_8006_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint bA0b = c.A0;
        c.A0 = c.A0 + 23152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23152, c.A0, bA0b);
        uint a0b4 = c.A0;
        c.A1 = c.A0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 16, c.A1, a0b4);
        ms.WriteU16(c.V1, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
        ms.WriteU8(c.V1 + 2, (byte)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.A1);
        { uint bV0Pre = c.A2;
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 0, c.V0, bV0Pre); }
    }
}
