/*
 * Sets up a block of global state at fixed addresses, then configures a count of indexed entries
 * taken from the argument. It opens a 96-byte stack frame that saves S0, S1 and RA, calls
 * _spu_setInTransfer and SpuInitMalloc, and clears three global arrays and a halfword. The low
 * byte of the argument, capped at 24, is stored as a count. For each index below that count it
 * fills a 54-byte global record, passes a stack attribute block carrying the bit 1<<index to
 * SpuSetVoiceAttr_main, and calls func_80059238. It then sets more globals and calls func_80057674
 * before restoring the saved registers. Register and memory updates are echoed to PgxpCpu whenever
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// The only input is A0, which is read through S1. On a normal exit S0, S1, RA and SP hold
    /// their entry values again, while A0, A1, V0, V1 and At are left changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057B00(CpuContext c, IMemory m)
    {
        // Every read and write below goes through PSMemory; the cast throws InvalidCastException
        // if m is some other IMemory.
        var ms = (PSMemory)m;
        // frame keeps the caller's SP for the tracker. The new frame spans SP to SP+95: S0 is at
        // +80, S1 at +84, RA at +88, and the attribute block sits between +16 and +77.
        uint frame = c.SP;
        c.SP = c.SP - 96;
        // The numbers passed to PgxpCpu are register indices that match the c fields used beside
        // them: 1 At, 2 V0, 3 V1, 4 A0, 5 A1, 16 S0, 17 S1, 29 SP, 31 RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, frame);
        ms.WriteU32(c.SP + 84, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84, c.S1);
        // The argument moves into S1 so it survives the calls below, because A0 is reused to pass
        // arguments. It is read once at the clamp step and then replaced by 255.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // RA must be saved here because each call below loads c.RA with its own return address.
        ms.WriteU32(c.SP + 88, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
        ms.WriteU32(c.SP + 80, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0);
        // Before each call, RA is set to the address just past that call. Only the
        // SpuSetVoiceAttr_main call checks this value again afterwards.
        c.RA = 2147842844;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_setInTransfer(c, m);
        // 2147942400 is the base from which every global address in the method is built. A1 = base
        // - 5824 and A0 = 32 are passed to SpuInitMalloc, and the halfword at base - 6120 is
        // zeroed before that call.
        c.A1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint at = c.A1;
        c.A1 = c.A1 - 5824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5824, c.A1, at);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6120, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 6120, 0);
        c.A0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147842868;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuInitMalloc(c, m);
        // First clearing loop: S0 counts from 0, and each pass writes a zero halfword at (base -
        // 6736) + 2*index. For example, index 5 lands at base - 6726. The 192 passes clear the 384
        // bytes from base - 6736 to base - 6353.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint v1 = c.V1;
        c.V1 = c.V1 - 6736;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6736, c.V1, v1);
        uint s0 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s0);
        while (true)
        {
            // Interrupts.Poll runs once per pass, so whatever it does is interleaved with the
            // loop.
            Interrupts.Poll(c, m);
            uint v0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0);
            uint v02 = c.V0;
            uint v12 = c.V1;
            c.V0 = v02 + v12;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v02, v12);
            ms.WriteU16(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
            uint s03 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s03);
            uint s04 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s04);
            uint v03 = c.V0;
            // The counter is masked to 16 bits before an unsigned compare, so the loop stops once
            // the index reaches 192. The mask repeated at the end of the loop body only keeps V0
            // equal to the index for the next address.
            c.V0 = c.V0 < 192 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 192, c.V0, v03);
            if (c.V0 == 0)
            {
                break;
            }

            uint s02 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s02);
        }

        uint s05 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s05);
        // Second clearing loop: 24 byte stores at (base - 6768) + index zero the bytes from base -
        // 6768 to base - 6745.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        uint s06 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s06);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint at2 = c.At;
            uint v04 = c.V0;
            c.At = at2 + v04;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at2, v04);
            ms.WriteU8(c.At - 6768, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6768, 0);
            uint s07 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s07);
            uint s08 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s08);
            uint v05 = c.V0;
            c.V0 = c.V0 < 24 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 24, c.V0, v05);
            if (c.V0 == 0)
            {
                break;
            }

            uint s09 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s09);
        }

        uint s010 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s010);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Zeroes the halfword at base - 5904; the third loop does not depend on it.
        ms.WriteU16(c.At - 5904, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 5904, 0);
        // Third clearing loop: 16 byte stores zero the bytes from base - 5992 to base - 5977.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        uint s011 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s011);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint at3 = c.At;
            uint v06 = c.V0;
            c.At = at3 + v06;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at3, v06);
            ms.WriteU8(c.At - 5992, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, 0);
            uint s012 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s012);
            uint s013 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s013);
            uint v07 = c.V0;
            c.V0 = c.V0 < 16 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, v07);
            if (c.V0 == 0)
            {
                break;
            }

            uint s014 = c.S0;
            c.V0 = c.S0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s014);
        }

        uint s015 = c.S0;
        c.V0 = c.S0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s015);
        uint s1 = c.S1;
        // Only the low 8 bits of the argument count, and values of 24 or more are stored as 24.
        // For example, 7 stores 7, 300 (low byte 44) stores 24, and 256 (low byte 0) stores 0,
        // which skips the per-index loop.
        c.A0 = c.S1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, 255, c.A0, s1);
        uint a0 = c.A0;
        c.V0 = c.A0 < 24 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 24, c.V0, a0);
        if (c.V0 != 0)
        {
            c.V0 = 24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At - 6028, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6028, c.A0);
        }
        else
        {
            c.V0 = 24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At - 6028, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6028, c.V0);
        }

        // Builds the attribute block at SP+16. SP+20 gets 393216|147 = 393363, SP+24 and SP+26 get
        // zero halfwords, SP+36 gets halfword 4096, SP+44 gets word 4096, SP+74 gets halfword
        // 33023 and SP+76 gets halfword 16384. The word at SP+16 is written on each pass of the
        // loop.
        c.V0 = 393216;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v08 = c.V0;
        c.V0 = c.V0 | 147;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 147, c.V0, v08);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The count is read back from base - 6028 rather than taken from A0, and it is read again
        // on every pass. The loop bound therefore follows whatever that byte holds after the
        // calls.
        c.V1 = ms.ReadU8(c.V1 - 6028);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        ms.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16(c.SP + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
        c.V0 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
        const uint zero = 0;
        c.V0 = 33023;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 33023, c.V0, zero);
        ms.WriteU16(c.SP + 74, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 74, c.V0);
        c.V0 = 16384;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16(c.SP + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 24, 0);
        ms.WriteU16(c.SP + 26, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 26, 0);
        // Both branches store 16384 at SP+76; the only difference is whether the per-index loop
        // runs.
        if (c.V1 == 0)
        {
            ms.WriteU16(c.SP + 76, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76, c.V0);
        }
        else
        {
            ms.WriteU16(c.SP + 76, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76, c.V0);
            // S1 now holds 255, which is written into two halfwords of each record. The argument
            // is not needed again after the clamp.
            c.S1 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            uint sp = c.SP;
            // A0 points at the attribute block, which is the argument for SpuSetVoiceAttr_main.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint s016 = c.S0;
                // Computes the record offset with shifts and subtractions: ((index*8 - index)*4 -
                // index)*2 = 54*index. For index 3 this gives 24-3 = 21, 84-3 = 81, and 162.
                // Records are therefore 54 bytes apart, and 24 of them span 1296 bytes.
                c.A1 = c.S0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, 65535, c.A1, s016);
                uint a1 = c.A1;
                c.V0 = c.A1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, a1);
                uint v09 = c.V0;
                uint a12 = c.A1;
                c.V0 = v09 - a12;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, v09, a12);
                uint v010 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v010);
                uint v011 = c.V0;
                uint a13 = c.A1;
                c.V0 = v011 - a13;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, v011, a13);
                uint v012 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v012);
                c.V1 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at4 = c.At;
                uint v013 = c.V0;
                c.At = at4 + v013;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at4, v013);
                // Each record starts at base + 54*index - 8064. With the cap of 24, index 23 ends
                // at base - 6769, directly below the 24-byte array at base - 6768 cleared earlier.
                // This store puts 24 at record offset +2.
                ms.WriteU16(c.At - 8062, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 8062, c.V1);
                // The store below keeps only the low 16 bits of uint.MaxValue, so record offset
                // +16 receives 65535.
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at5 = c.At;
                uint v014 = c.V0;
                c.At = at5 + v014;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at5, v014);
                ms.WriteU16(c.At - 8048, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 8048, c.V1);
                // V1 = 64 is not stored until the byte write at record offset +10 further down. V1
                // must not be reassigned between here and that write.
                c.V1 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at6 = c.At;
                uint v015 = c.V0;
                c.At = at6 + v015;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at6, v015);
                // Record offset +0 gets 255 from S1. Offset +29 then gets a zero byte, and offsets
                // +4 and +6 get zero halfwords.
                ms.WriteU16(c.At - 8064, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.At - 8064, c.S1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at7 = c.At;
                uint v016 = c.V0;
                c.At = at7 + v016;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at7, v016);
                ms.WriteU8(c.At - 8035, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 8035, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at8 = c.At;
                uint v017 = c.V0;
                c.At = at8 + v017;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at8, v017);
                ms.WriteU16(c.At - 8060, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8060, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at9 = c.At;
                uint v018 = c.V0;
                c.At = at9 + v018;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at9, v018);
                ms.WriteU16(c.At - 8058, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8058, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at10 = c.At;
                uint v019 = c.V0;
                c.At = at10 + v019;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at10, v019);
                ms.WriteU16(c.At - 8046, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8046, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at11 = c.At;
                uint v020 = c.V0;
                c.At = at11 + v020;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at11, v020);
                ms.WriteU16(c.At - 8044, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8044, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at12 = c.At;
                uint v021 = c.V0;
                c.At = at12 + v021;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at12, v021);
                // Record offset +22 also receives 255. The zero halfwords around it fill offsets
                // +8, +12, +18 and +20.
                ms.WriteU16(c.At - 8042, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.At - 8042, c.S1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at13 = c.At;
                uint v022 = c.V0;
                c.At = at13 + v022;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at13, v022);
                ms.WriteU16(c.At - 8056, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8056, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at14 = c.At;
                uint v023 = c.V0;
                c.At = at14 + v023;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at14, v023);
                ms.WriteU16(c.At - 8052, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8052, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at15 = c.At;
                uint v024 = c.V0;
                c.At = at15 + v024;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at15, v024);
                // Writes the byte 64 still held in V1 to record offset +10. The stores that follow
                // zero halfwords at offsets +30, +32, +34, +36, +42, +44, +46, +48, +50 and +38.
                ms.WriteU8(c.At - 8054, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 8054, c.V1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at16 = c.At;
                uint v025 = c.V0;
                c.At = at16 + v025;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at16, v025);
                ms.WriteU16(c.At - 8034, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8034, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at17 = c.At;
                uint v026 = c.V0;
                c.At = at17 + v026;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at17, v026);
                ms.WriteU16(c.At - 8032, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8032, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at18 = c.At;
                uint v027 = c.V0;
                c.At = at18 + v027;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at18, v027);
                ms.WriteU16(c.At - 8030, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8030, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at19 = c.At;
                uint v028 = c.V0;
                c.At = at19 + v028;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at19, v028);
                ms.WriteU16(c.At - 8028, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8028, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at20 = c.At;
                uint v029 = c.V0;
                c.At = at20 + v029;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at20, v029);
                ms.WriteU16(c.At - 8022, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8022, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at21 = c.At;
                uint v030 = c.V0;
                c.At = at21 + v030;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at21, v030);
                ms.WriteU16(c.At - 8020, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8020, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at22 = c.At;
                uint v031 = c.V0;
                c.At = at22 + v031;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at22, v031);
                ms.WriteU16(c.At - 8018, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8018, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at23 = c.At;
                uint v032 = c.V0;
                c.At = at23 + v032;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at23, v032);
                ms.WriteU16(c.At - 8016, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8016, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at24 = c.At;
                uint v033 = c.V0;
                c.At = at24 + v033;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at24, v033);
                ms.WriteU16(c.At - 8014, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8014, 0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint at25 = c.At;
                uint v034 = c.V0;
                c.At = at25 + v034;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at25, v034);
                ms.WriteU16(c.At - 8026, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8026, 0);
                // The first word of the block becomes 1 << (index & 31). Because the index never
                // passes 23, this ranges from bit 0 to bit 23; index 3 gives 8.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint a14 = c.A1;
                uint v035 = c.V0;
                c.V0 = v035 << ((int)a14 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)a14 & 31, c.V0, v035);
                ms.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.RA = 2147843436;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SpuSetVoiceAttr_main(c, m);
                // If the callee leaves RA different from the value set just before the call, the
                // method returns at once. That skips the remaining passes and the final setup, and
                // it also skips restoring S0, S1 and RA and releasing the 96-byte frame.
                if (c.RA != 2147843436)
                {
                    return;
                }

                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Stores the unmasked counter, taken before it is incremented, as a halfword at
                // base - 5998. func_80059238 is then called with A0 = 1.
                ms.WriteU16(c.At - 5998, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.At - 5998, c.S0);
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147843452;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80059238(c, m);
                // The counter advances and the count is re-read. The loop continues while the
                // masked index is below the count (unsigned), so a count of 24 visits indices 0 to
                // 23.
                uint s017 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s017);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU8(c.V1 - 6028);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint s018 = c.S0;
                c.V0 = c.S0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, s018);
                uint v036 = c.V0;
                uint v121 = c.V1;
                c.V0 = v036 < v121 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, v036, v121);
                if (c.V0 == 0)
                {
                    break;
                }

                // A0 is set back to the block address for the next pass, since the two calls may
                // have changed it.
                uint sp2 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp2);
            }

            uint sp3 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp3);
        }

        // Final setup: 16383 goes to the halfwords at base - 6264 and base - 6262. Zero halfwords
        // go to base - 8072, -8070, -8068 and -8066, just below record 0, and to base - 6280.
        c.V0 = 16383;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6264, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6264, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6262, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6262, c.V0);
        // V0 = 128 is kept untouched through the zero stores below until it is written to the
        // halfword at base - 6046.
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 8072, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8072, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 8070, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8070, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6280, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 6280, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 8068, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8068, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 8066, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8066, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Zeroes the words at base - 6272 and base - 6268, the byte at base - 5976 and the
        // halfword at base - 6048.
        ms.WriteU32(c.At - 6272, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 6272, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At - 6268, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 6268, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At - 5976, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5976, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6048, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 6048, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU16(c.At - 6046, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6046, c.V0);
        c.RA = 2147843592;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 at this call holds the block address SP+16 when the per-index loop ran. When the
        // count was zero, it still holds the masked argument byte from the clamp step.
        func_80057674(c, m);
        // Restores RA, S1 and S0 from the frame and adds 96 back to SP, leaving SP as the caller
        // had it. V0 and V1 keep whatever func_80057674 left in them.
        c.RA = ms.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S1 = ms.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84, c.S1);
        c.S0 = ms.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);
        uint sp4 = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, sp4);
    }
}
