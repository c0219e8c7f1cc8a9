/*
 * Runs bookkeeping over 24 fixed-size records, then hands two pending 24-bit masks to
 * SpuSetKey_spyro. func_800540E0 is the entry point. When the low six bits of the word at
 * 0x8006F740 are zero, it first calls func_80054048, which may add bits to the mask word at
 * 0x800724E4. It then passes the word at 0x800724E0 (with A0 = 1) and the word at 0x800724E4 (with
 * A0 = 0) to SpuSetKey_spyro, each masked to 24 bits and zeroed afterwards. Both methods work on
 * the CPU context c and memory m and keep MIPS-style stack frames with RA saved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // func_80054048
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80054048(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        var ps = (PSMemory)m;
        uint prevSp;
        uint statusSp;
        uint flagsHi;
        uint cursorSp;
        uint voiceHi;
        uint voiceOffset;
        uint voiceStatus;
        uint activeShift;
        uint activeBit;
        uint idleShift;
        uint idleBit;
        uint idleHi;
        uint idleOffset;
        uint keyFlags;
        uint voiceMask;
        uint prevOffset;
        uint prevIndex;
        uint index;
        uint prevCursor;
        uint lastCursor;
        uint frameSp;
        prevSp = c.SP;
        // The 48-byte frame holds the saved RA at SP+0x28 and a 24-byte buffer at SP+0x10..0x27,
        // one byte per record.
        c.SP = c.SP - 0x30u;
        // Each Pgxp line repeats the step just performed for tracking, using MIPS register numbers
        // (29 is SP, 31 is RA, 4 is A0).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0), c.SP, prevSp);
        ps.WriteU32(c.SP + 0x28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28u, c.RA);
        statusSp = c.SP;
        // A0 points at the stack buffer passed to the call; the loop below reads one byte per
        // record from it.
        c.A0 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, statusSp);
        c.RA = 0x80054058u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuGetAllKeysStatus_spyro(c, m);
        // Loop state: A1 is the record index 0..23, A0 the byte offset into 28-byte records, A2
        // the buffer cursor, T1 the byte value to match, T0 the value 0x40 to store, and A3 the
        // address 0x800724E4 of the accumulated mask.
        c.A1 = 0x00000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.T1 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T0 = 0x00000040u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        flagsHi = c.A3;
        c.A3 = c.A3 + 0x24E4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x24E4, c.A3, flagsHi);
        c.A0 = 0x00000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        cursorSp = c.SP;
        c.A2 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, cursorSp);
        while (true)
        {
            // Polling on every pass lets pending interrupts run during the 24-step loop.
            Interrupts.Poll(c, m);
            c.V1 = ps.ReadU8(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Only a buffer byte exactly equal to 1 is processed; any other value goes straight to
            // the advance step.
            if (c.V1 == c.T1)
            {
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                voiceHi = c.At;
                voiceOffset = c.A0;
                c.At = voiceHi + voiceOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, voiceHi, voiceOffset);
                c.V0 = ps.ReadU16(c.At + 0x21E6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 0x21E6u, c.V0);
                voiceStatus = c.V0;
                // ReadU16 zero-extends, but masking with 0xC1 keeps only low bits, so sign
                // extension would give the same test.
                c.V0 = c.V0 & 0xC1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xC1, c.V0, voiceStatus);
                // A record with any of the bits in 0xC1 set is left unchanged; only the shifted
                // bit is computed.
                if (c.V0 != 0u)
                {
                    activeShift = c.A1;
                    activeBit = c.V1;
                    c.V1 = activeBit << ((int)activeShift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)activeShift & 31, c.V1, activeBit);
                }
                else
                {
                    idleShift = c.A1;
                    idleBit = c.V1;
                    // Example: at i = 3, V1 = 8 and A0 = 84, so the halfword at 0x8007223A becomes
                    // 0x40 and bit 3 is set in the word at 0x800724E4.
                    c.V1 = idleBit << ((int)idleShift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)idleShift & 31, c.V1, idleBit);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    idleHi = c.At;
                    idleOffset = c.A0;
                    c.At = idleHi + idleOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, idleHi, idleOffset);
                    ps.WriteU16(c.At + 0x21E6u, (ushort)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.At + 0x21E6u, c.T0);
                    // The OR keeps bits from earlier records and earlier calls; this method never
                    // clears them, and func_800540E0 zeroes the word after passing it on.
                    c.V0 = ps.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                    keyFlags = c.V0;
                    voiceMask = c.V1;
                    c.V0 = keyFlags | voiceMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, keyFlags, voiceMask);
                    ps.WriteU32(c.A3, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                }
            }
            prevOffset = c.A0;
            c.A0 = c.A0 + 0x1Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 28, c.A0, prevOffset);
            prevIndex = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prevIndex);
            index = c.A1;
            // The compare is signed; the loop exits after record 23, before A2 advances, so the
            // increment after the loop still leaves A2 at buffer+24.
            c.V0 = (int)c.A1 < 24 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 24, c.V0, index);
            if (c.V0 == 0u) break;
            prevCursor = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prevCursor);
        }
        lastCursor = c.A2;
        c.A2 = c.A2 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, lastCursor);
        // Restores the saved RA and pops the 48-byte frame.
        c.RA = ps.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28u, c.RA);
        frameSp = c.SP;
        c.SP = c.SP + 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, frameSp);
        return;
    }

    // func_800540E0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800540E0(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint prevSp;
        uint stateValue;
        uint pendingHi;
        uint keyOnMaskHi;
        uint keyOnPending;
        uint keyOnMask;
        uint keyOffMaskHi;
        uint keyOffPending;
        uint keyOffMask;
        uint frameSp;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80070000 - 2240 = 0x8006F740; this word is read before the frame is set up.
        c.V0 = ps.ReadU32(c.V0 - 2240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2240u, c.V0);
        prevSp = c.SP;
        c.SP = c.SP - 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, prevSp);
        ps.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        stateValue = c.V0;
        c.V0 = c.V0 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3F, c.V0, stateValue);
        // Both branches save S0 because S0 is overwritten below and restored at exit. Only the
        // zero case runs func_80054048, so any bits it sets at 0x800724E4 are passed on later in
        // this same call.
        if (c.V0 != 0u)
        {
            ps.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        }
        else
        {
            ps.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            c.RA = 0x80054104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80054048(c, m);
        }
        c.S0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        pendingHi = c.S0;
        c.S0 = c.S0 + 0x24E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x24E0, c.S0, pendingHi);
        c.V0 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        if (c.V0 == 0u)
        {
            c.A0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x00FF0000 | 0xFFFF = 0x00FFFFFF keeps bits 0..23, one per record; for example,
            // 0x81000008 becomes 0x00000008.
            c.A1 = 0x00FF0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            keyOnMaskHi = c.A1;
            c.A1 = c.A1 | 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0xFFFF, c.A1, keyOnMaskHi);
            keyOnPending = c.V0;
            keyOnMask = c.A1;
            c.A1 = keyOnPending & keyOnMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 2, 5, c.A1, keyOnPending, keyOnMask);
            c.RA = 0x8005412Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetKey_spyro(c, m);
            // The word is zeroed after the call, so a later call passes only bits set after this
            // point.
            ps.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
        }
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This reads the mask that func_80054048 builds.
        c.V0 = ps.ReadU32(c.V0 + 0x24E4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x24E4u, c.V0);
        if (c.V0 == 0u)
        {
            c.A1 = 0x00FF0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        }
        else
        {
            c.A1 = 0x00FF0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            keyOffMaskHi = c.A1;
            c.A1 = c.A1 | 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0xFFFF, c.A1, keyOffMaskHi);
            // The second call gets A0 = 0, while the first got A0 = 1; both receive the same
            // 24-bit masking.
            c.A0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            keyOffPending = c.V0;
            keyOffMask = c.A1;
            c.A1 = keyOffPending & keyOffMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 2, 5, c.A1, keyOffPending, keyOffMask);
            c.RA = 0x80054154u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetKey_spyro(c, m);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 0x24E4u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x24E4u, 0u);
        }
        // Restores RA and S0 saved at entry and pops the 24-byte frame.
        c.RA = ps.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        frameSp = c.SP;
        c.SP = c.SP + 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        return;
    }
}
