using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs are A0 (record index), A1 (pointer stored in the slot), A2 (selector) and A3
    /// (optional result byte pointer); V0 returns 0, or 127 when the selector-8 threshold test
    /// fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80052C84(CpuContext c, IMemory m)
    {
        // The typed byte, halfword and word accessors come from PSMemory, so the cast throws
        // InvalidCastException if any other IMemory is passed in.
        var ram = (PSMemory)m;
        uint before;

        // The 144-byte frame keeps saved registers at SP+104..SP+143; lower bytes are scratch:
        // SP+16 holds a fifth call argument, SP+24..SP+59 the attribute block, SP+88 a buffer for
        // the selector-8 calls.
        before = c.SP; c.SP -= 144; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-144)), c.SP, before);
        ram.WriteU32(c.SP + 120, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 120, c.S4);
        // Arguments go into callee-saved registers so they survive the calls inside Run: S4 = A0,
        // S1 = A1, S3 = A2, S7 = A3.
        c.S4 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        ram.WriteU32(c.SP + 108, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108, c.S1);
        c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        ram.WriteU32(c.SP + 116, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 116, c.S3);
        c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        ram.WriteU32(c.SP + 132, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 132, c.S7);
        c.S7 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        ram.WriteU32(c.SP + 112, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 112, c.S2);
        // S2 = -1 means no free slot found yet; the scan replaces it with the found index, and a
        // value still negative afterwards makes Run return 0.
        c.S2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        ram.WriteU32(c.SP + 124, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 124, c.S5);
        // S5 ends as 0x80073088 and is only used as S5-40 = 0x80073060, the same address later
        // read as the word at 0x80070000+12384.
        c.S5 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
        before = c.S5; c.S5 += 12424; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(12424)), c.S5, before);
        // V0 is preloaded with 8 so Run's first test compares the selector S3 against it.
        c.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.SP + 140, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140, c.RA);
        ram.WriteU32(c.SP + 136, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 136, c.FP);
        ram.WriteU32(c.SP + 128, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 128, c.S6);
        ram.WriteU32(c.SP + 104, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104, c.S0);

        // Every exit of Run falls through to the restores below with its result still in V0.
        Run();

        // Registers come back from the same offsets they were saved to; V0 is not restored, so
        // Run's result reaches the caller.
        c.RA = ram.ReadU32(c.SP + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140, c.RA);
        c.FP = ram.ReadU32(c.SP + 136); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 136, c.FP);
        c.S7 = ram.ReadU32(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 132, c.S7);
        c.S6 = ram.ReadU32(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 128, c.S6);
        c.S5 = ram.ReadU32(c.SP + 124); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 124, c.S5);
        c.S4 = ram.ReadU32(c.SP + 120); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 120, c.S4);
        c.S3 = ram.ReadU32(c.SP + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 116, c.S3);
        c.S2 = ram.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 112, c.S2);
        c.S1 = ram.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108, c.S1);
        c.S0 = ram.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104, c.S0);
        // Releasing the frame returns SP to its entry value, which the caller's own stack offsets
        // rely on.
        before = c.SP; c.SP += 144; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(144)), c.SP, before);
        return;

        // Holds the whole body so each early exit can be a plain return while the epilogue still
        // runs once afterwards.
        void Run()
        {
            uint t;
            long p;

            // Selector 8 has its own screening path before the slot scan: a func_80053FD0 check,
            // then a threshold test.
            if (c.S3 == c.V0)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                // RA is set to the guest return address of this call site so a callee that saves
                // or inspects RA sees a consistent value.
                c.RA = 0x80052D14; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80053FD0(c, m);
                c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // A result of 2 from func_80053FD0 abandons the request with V0 = 0 and touches no
                // slot.
                if (c.V0 == c.V1)
                {
                    c.A1 = c.S1 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)(12)), c.A1, c.S1);
                    c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.A1 = c.S1 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)(12)), c.A1, c.S1);
                // S0 points at the scratch buffer at SP+88; it is passed as A0 to three calls in a
                // row, so those calls must stay in this order and S0 must not change between them.
                c.S0 = c.SP + 88; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(88)), c.S0, c.SP);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // A2 = 0x80073060, the address whose two words are later subtracted from the
                // pointer's +12 and +16 words.
                c.A2 = c.S5 - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 21, unchecked((short)(-40)), c.A2, c.S5);
                c.RA = 0x80052D30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016D88(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80052D3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CC4(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80052D48; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The V0 returned by func_800167F8 becomes the FP operand of the threshold test
                // and is also passed to func_80053E90 later.
                func_800167F8(c, m);
                // The byte at pointer+85 is scaled by 1024 into S6; FP is the call result scaled
                // by 16.
                c.V1 = ram.ReadU8(c.S1 + 85); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.S6 = c.V1 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 3, 10, c.S6, c.V1);
                c.FP = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(30, 2, 4, c.FP, c.V0);
                // A zero byte falls back to 16384, the same as a byte of 16.
                if (c.S6 == 0)
                {
                    c.S6 = 16384; if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                }
                // Signed compare; for example byte 4 gives S6 = 4096 and a call result of 300
                // gives FP = 4800, so 4096 < 4800 and the request is refused.
                c.V0 = (int)c.S6 < (int)c.FP ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 30, c.V0, c.S6, c.FP);
                if (c.V0 != 0)
                {
                    // On refusal 127 is written to the result byte when A3 was non-null, and 127
                    // is also the return value; no slot is claimed.
                    c.V0 = 127; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S7 != 0)
                    {
                        ram.WriteU8(c.S7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7, c.V0);
                    }
                    c.V0 = 127; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            else
            {
                // Requiring S3 < 9 together with S3 == 4 matches exactly S3 == 4; every other
                // selector goes straight to the scan.
                c.V0 = c.S3 < 9 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 19, (ushort)9, c.V0, c.S3);
                var below9 = c.V0 != 0;
                c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (below9 && c.S3 == c.V0)
                {
                    c.A1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.RA = 0x80052CF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80053FD0(c, m);
                    c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // As with selector 8, a result of 2 from func_80053FD0 ends the request with
                    // 0.
                    if (c.V0 == c.V1)
                    {
                        c.A1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        return;
                    }
                }
            }

            // A1 starts at 256 and, during the scan, is replaced by the index of each busy entry
            // whose byte at +12 is below that of the entry A1 currently names; S0 is the index and
            // A0 the byte offset S0*28.
            c.A1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            while (true)
            {
                // Polling on every pass lets pending interrupts be serviced during the scan.
                Interrupts.Poll(c, m);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                // Entry fields sit at 0x800721D8 + index*28; offset 8678 is the flag halfword at
                // +14.
                c.V0 = ram.ReadU16(c.At + 8678); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8678, c.V0);
                // A slot counts as free when none of bits 0, 6 and 7 (mask 0xC1 = 193) are set;
                // the first such slot ends the scan.
                t = c.V0; c.V0 = t & 193; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)193, c.V0, t);
                if (c.V0 == 0)
                {
                    c.V0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, c.A1);
                    Interrupts.Poll(c, m);
                    // S2 takes the free index; S0 keeps the same value and is used again below as
                    // the slot index.
                    c.S2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                    break;
                }
                // A1*28 computed as (A1*8 - A1)*4; for A1 = 3 this gives 24 - 3 = 21, then 84.
                c.V0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, c.A1);
                t = c.V0; c.V0 = t - c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, t, c.A1);
                t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                c.V1 = ram.ReadU8(c.At + 8676); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                c.V0 = ram.ReadU8(c.At + 8676); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Unsigned byte comparison; the current entry becomes the new candidate only when
                // strictly smaller, so ties keep the earlier one.
                t = c.V1; c.V1 = t < c.V0 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, t, c.V0);
                if (c.V1 != 0)
                {
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                }
                t = c.S0; c.S0 = t + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, t);
                // The scan covers indices 0..23 and stops after index 23 if no slot was free.
                c.V0 = (int)c.S0 < 24 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(24)), c.V0, c.S0);
                t = c.A0; c.A0 = t + 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(28)), c.A0, t);
                if (c.V0 == 0)
                {
                    break;
                }
            }

            c.V0 = 24; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // No free slot was found, so the request ends with 0 and the result byte is not
            // written.
            if ((int)c.S2 < 0)
            {
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            if (c.S2 == c.V0)
            {
                c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
            }
            else
            {
                // A0 = S2*28, the byte offset of the claimed slot.
                c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
                c.A0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, c.V0);
                // Flags become S3 | 1; bit 0 is inside the 0xC1 mask, so the slot counts as busy
                // in later scans (selector 8 gives 9, selector 4 gives 5).
                c.V0 = c.S3 | 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 19, (ushort)1, c.V0, c.S3);
                c.A2 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 += 9348; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(9348)), c.A2, 0x80070000);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                ram.WriteU16(c.At + 8678, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8678, c.V0);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                // Slot +0 keeps the pointer argument; the selector-8 branch below reads it back
                // from here because S1 is reused.
                ram.WriteU32(c.At + 8664, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 8664, c.S1);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                // Slot +13 keeps the low byte of the record index.
                ram.WriteU8(c.At + 8677, (byte)c.S4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 8677, c.S4);
                // Bit 1 of the word at 0x80072484 selects a one-shot value for slot +8 instead of
                // the record's field.
                c.A1 = ram.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2, c.A1);
                c.V0 = c.A1 & 2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)2, c.V0, c.A1);
                if (c.V0 != 0)
                {
                    // Clearing bit 1 (mask 0xFFFFFFFD) means the halfword at 0x8007249C is used
                    // for one claim only.
                    c.V0 = 4294967293; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU16(c.V1 + 9372); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9372, c.V1);
                    t = c.V0; c.V0 = c.A1 & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, c.A1, t);
                    ram.WriteU32(c.A2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                    ram.WriteU32(c.At + 8672, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 8672, c.V1);
                }
                else
                {
                    // Without the flag, slot +8 takes the halfword at +10 of the 20-byte record S4
                    // in the table whose pointer is stored at 0x80072478.
                    c.V0 = 4294967293; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // S4*5 then *4 gives S4*20; for S4 = 3 the record starts 60 bytes into the
                    // table.
                    c.V0 = c.S4 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                    t = c.V0; c.V0 = t + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t, c.S4);
                    c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU32(c.V1 + 9336); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9336, c.V1);
                    t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                    t = c.V0; c.V0 = t + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                    c.V0 = ram.ReadU16(c.V0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 10, c.V0);
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                    ram.WriteU32(c.At + 8672, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 8672, c.V0);
                }
                // The attribute block starts at SP+24 with the word 1 << S2 and then the constant
                // 0x10093 at SP+28.
                c.V0 = 0x10000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t = c.V0; c.V0 = t | 147; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)147, c.V0, t);
                c.A3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                ram.WriteU32(c.SP + 28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
                c.V0 = c.A3 << (int)(c.S2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, (int)c.S2 & 31, c.V0, c.A3);
                ram.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.V0 = c.S4 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                t = c.V0; c.V0 = t + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t, c.S4);
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 9336); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9336, c.V1);
                // S1 is overwritten with the record offset S4*20; VaryPitch depends on this value,
                // and the original pointer is now reachable only through slot +0.
                c.S1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 2, c.S1, c.V0);
                c.A0 = c.S1 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 3, c.A0, c.S1, c.V1);
                c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                // Record +0 goes to SP+52 and record +10 to SP+44, the base value that the
                // variation below may change.
                ram.WriteU32(c.SP + 52, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                c.A2 = ram.ReadU16(c.A0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 10, c.A2);
                ram.WriteU16(c.SP + 44, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 44, c.A2);
                // Record +12 is the range for the random variation; zero leaves SP+44 at the base
                // value.
                c.A1 = ram.ReadU16(c.A0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 12, c.A1);
                if (c.A1 != 0)
                {
                    var varied = true;
                    // Record +16 selects the variation: 1 adds a random step multiple, 0 centres
                    // it around the base, 2 subtracts it, any other value leaves the base.
                    c.V1 = ram.ReadU32(c.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16, c.V1);
                    // A3 still holds 1 from the block setup above, so this compares the mode word
                    // with 1.
                    if (c.V1 == c.A3)
                    {
                        VaryPitch(0x80052FB8, false);
                    }
                    else
                    {
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(2)), c.V0, c.V1);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.A1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 1, c.V0, c.A1);
                            if (c.V1 == 0)
                            {
                                // Mode 0 lowers the base by (range >> 1) * step before adding;
                                // base 4096, range 5, step 100 gives 3896 plus 0..4 steps, so
                                // 3896..4296.
                                c.V1 = ram.ReadU16(c.A0 + 14); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 14, c.V1);
                                p = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                c.V0 = c.A2 - c.T0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 8, c.V0, c.A2, c.T0);
                                ram.WriteU16(c.SP + 44, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
                                VaryPitch(0x80052F50, false);
                            }
                            else
                            {
                                // Negative mode words skip the variation and keep the base at
                                // SP+44.
                                varied = false;
                            }
                        }
                        else
                        {
                            c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = c.S4 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                                VaryPitch(0x80053020, true);
                            }
                            else
                            {
                                varied = false;
                            }
                        }
                    }
                    // Each branch that ran VaryPitch leaves its result in V0, and it replaces the
                    // halfword at SP+44.
                    if (varied)
                    {
                        ram.WriteU16(c.SP + 44, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
                    }
                }
                c.V0 = c.S4 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                t = c.V0; c.V0 = t + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t, c.S4);
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 9336); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9336, c.V1);
                t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                t = c.V0; c.V0 = t + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                // Record +4 goes to SP+56 and is read again at the end to decide whether the slot
                // gets flag bit 8.
                c.V0 = ram.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                ram.WriteU32(c.SP + 56, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
                c.V0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
                t = c.V0; c.V0 = t - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, t, c.S0);
                t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                // The flag halfword just written is read back (S0 still equals S2); masking with
                // 28 keeps bits 2..4, which equal S3 & 28 because bit 0 is masked out.
                c.V0 = ram.ReadU16(c.At + 8678); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8678, c.V0);
                c.V1 = c.V0 & 28; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)28, c.V1, c.V0);
                c.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A masked value of 8 takes the path that computes both halfwords through
                // func_80053E90.
                if (c.V1 == c.V0)
                {
                    c.V0 = (int)c.V1 < 9 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(9)), c.V0, c.V1);
                    c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 += 9348; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(9348)), c.A0, 0x80070000);
                    // Bit 0 of the word at 0x80072484 is a one-shot request to use the halfwords
                    // at 0x80072490 and 0x80072492; it is cleared once consumed.
                    c.V1 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    c.V0 = c.V1 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, c.V1);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4294967294; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        t = c.V0; c.V0 = c.V1 & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, c.V1, t);
                        ram.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                        t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
                        c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Slot +16 and +18 receive the two halfwords, and SP+34 gets the second
                        // now while SP+32 gets the first at the shared store after this if/else.
                        c.V1 = ram.ReadU16(c.V1 + 9360); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9360, c.V1);
                        t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                        ram.WriteU16(c.At + 8680, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8680, c.V1);
                        c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ram.ReadU16(c.V1 + 9362); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9362, c.V1);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                        ram.WriteU16(c.At + 8682, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8682, c.V1);
                        c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ram.ReadU16(c.V0 + 9362); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 9362, c.V0);
                        c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ram.ReadU16(c.V1 + 9360); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9360, c.V1);
                        ram.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967294; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                        t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
                        t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                        // Without the one-shot flag both slot fields and both block halfwords get
                        // 15564.
                        c.V1 = 15564; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                        ram.WriteU16(c.At + 8680, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8680, c.V1);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                        ram.WriteU16(c.At + 8682, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8682, c.V1);
                        ram.WriteU16(c.SP + 34, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
                    }
                    ram.WriteU16(c.SP + 32, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.S0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 3, c.S0, c.S2);
                    t = c.S0; c.S0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 18, c.S0, t, c.S2);
                    t = c.S0; c.S0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, t);
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    c.At += c.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, 0x80070000, c.S0);
                    // The pointer kept at slot +0 is read back; its words at +12 and +16 are
                    // subtracted from the words at 0x80073060 and 0x80073064 to form
                    // func_800160B0's A0 and A1, with A2 = 0.
                    c.V0 = ram.ReadU32(c.At + 8664); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 8664, c.V0);
                    c.A3 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = ram.ReadU32(c.A3 + 12384); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 12384, c.A3);
                    c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU32(c.V1 + 12388); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12388, c.V1);
                    c.A0 = ram.ReadU32(c.V0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12, c.A0);
                    c.A1 = ram.ReadU32(c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16, c.A1);
                    t = c.A0; c.A0 = c.A3 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 7, 4, c.A0, c.A3, t);
                    t = c.A1; c.A1 = c.V1 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, c.V1, t);
                    c.RA = 0x800532D4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The halfword at 0x80073088 is sign-extended by the shift pair and divided by
                    // 16: 0x0400 gives 64 and 0xFFF0 gives -1.
                    c.A0 = ram.ReadU16(c.A0 + 12424); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
                    c.A1 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)255, c.A1, c.V0);
                    t = c.A0; c.A0 = t << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                    t = c.A0; c.A0 = (uint)((int)t >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 20, c.A0, t);
                    c.RA = 0x800532EC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80016F04 receives that value and the low byte of func_800160B0's
                    // result; its own low byte becomes func_80053E90's A2.
                    func_80016F04(c, m);
                    c.A0 = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, c.SP);
                    c.A1 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    c.A2 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, (ushort)255, c.A2, c.V0);
                    c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The fifth argument at SP+16 is the address of slot +16, because under the
                    // MIPS calling convention only four arguments travel in A0..A3.
                    c.V0 += 8680; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(8680)), c.V0, 0x80070000);
                    t = c.S0; c.S0 = t + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t, c.V0);
                    // S6 and FP are the values set on the selector-8 path; other selectors that
                    // reach here pass these registers unchanged from the caller.
                    c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                    ram.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                    c.RA = 0x80053310; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80053E90(c, m);
                }
                else
                {
                    // Since the masked value is a multiple of 4 in 0..28, this matches 4 when it
                    // is below 9 and 16 otherwise; 0, 12, 20, 24 and 28 match neither and write no
                    // halfwords.
                    c.V0 = (int)c.V1 < 9 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(9)), c.V0, c.V1);
                    var below9 = c.V0 != 0;
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (!below9)
                    {
                        c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 += 9348; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(9348)), c.A0, 0x80070000);
                        c.V1 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = c.V1 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, c.V1);
                        // Same one-shot flag as the other path; here the two halfwords also go to
                        // slot +4 and +6 in addition to +16, +18 and the stack block.
                        if (c.V0 != 0)
                        {
                            c.V0 = 4294967294; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            t = c.V0; c.V0 = c.V1 & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, c.V1, t);
                            ram.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                            c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                            t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
                            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = ram.ReadU16(c.V1 + 9360); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9360, c.V1);
                            t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8680, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8680, c.V1);
                            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = ram.ReadU16(c.V1 + 9362); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9362, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8682, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8682, c.V1);
                            c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ram.ReadU16(c.V0 + 9360); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 9360, c.V0);
                            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = ram.ReadU16(c.V1 + 9362); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9362, c.V1);
                            ram.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            c.V0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
                            t = c.V0; c.V0 = t - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, t, c.S0);
                            t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            ram.WriteU16(c.SP + 34, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            // S0 still equals S2, so V0 = S0*28 addresses the same slot as before.
                            ram.WriteU16(c.At + 8670, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8670, c.V1);
                            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = ram.ReadU16(c.V1 + 9360); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 9360, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8668, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8668, c.V1);
                        }
                        else
                        {
                            c.V0 = 4294967294; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                            t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
                            t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            // Without the flag, slot +4, +6, +16, +18 and both block halfwords all
                            // get 8192.
                            c.V1 = 8192; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8680, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8680, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8682, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8682, c.V1);
                            c.V0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
                            t = c.V0; c.V0 = t - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, t, c.S0);
                            t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            ram.WriteU16(c.SP + 34, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
                            ram.WriteU16(c.SP + 32, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8670, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8670, c.V1);
                            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            c.At += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, 0x80070000, c.V0);
                            ram.WriteU16(c.At + 8668, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 8668, c.V1);
                        }
                    }
                }
                // Both halfwords are sign-extended, multiplied by the word at 0x800724D4 and
                // shifted right 12, so that word acts as a factor over 4096: 8192 with a factor of
                // 2048 gives 4096.
                c.V0 = (uint)(short)ram.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32, c.V0);
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 9428); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9428, c.V1);
                p = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                c.V0 = (uint)(short)ram.ReadU16(c.SP + 34); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34, c.V0);
                p = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                c.A0 = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(24)), c.A0, c.SP);
                c.V0 = (uint)((int)c.T1 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 12, c.V0, c.T1);
                ram.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = (uint)((int)c.V1 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, c.V1);
                ram.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.RA = 0x80053350; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 points at the block at SP+24 assembled above, with SP+32, SP+34, SP+44, SP+52
                // and SP+56 filled in.
                SpuSetVoiceAttr_spyro(c, m);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 9440); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9440, c.V1);
                // The slot's bit is set in the word at 0x800724E0; for S2 = 5 that ORs in 0x20.
                t = c.V0; c.V0 = t << (int)(c.S2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.S2 & 31, c.V0, t);
                t = c.V1; c.V1 = t | c.V0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t, c.V0);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At + 9440, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 9440, c.V1);
            }

            c.V0 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
            t = c.V0; c.V0 = t - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t, c.S2);
            c.A0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, c.V0);
            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
            // Slot +24 keeps the result pointer, which may be 0.
            ram.WriteU32(c.At + 8688, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 8688, c.S7);
            c.V0 = c.S4 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
            // With a non-null result pointer the slot index is written there, and the record's +4
            // word decides whether the slot also gets bit 8.
            if (c.S7 != 0)
            {
                t = c.V0; c.V0 = t + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t, c.S4);
                ram.WriteU8(c.S7, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7, c.S2);
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 9336); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9336, c.V1);
                t = c.V0; c.V0 = t << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                t = c.V0; c.V0 = t + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                c.V0 = ram.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                // A zero record +4 word ends with 0 and without setting bit 8.
                if (c.V0 == 0)
                {
                    c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                c.V0 = ram.ReadU16(c.At + 8678); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8678, c.V0);
                // Bit 8 (256) lies outside the 0xC1 mask, so it does not change whether the scan
                // treats the slot as busy.
                t = c.V0; c.V0 = t | 256; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)256, c.V0, t);
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                c.At += c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, 0x80070000, c.A0);
                ram.WriteU16(c.At + 8678, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8678, c.V0);
            }
            // Every path reaching here returns 0.
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Produces in V0 the halfword at SP+44 plus or minus (rand result mod range) * step, with
        // range at record +12 and step at record +14; callers store V0 back to SP+44.
        void VaryPitch(uint returnAddress, bool subtract)
        {
            uint v;
            long q;
            // RA is set to the caller-supplied return address so rand sees the return address of
            // the specific call site.
            c.RA = returnAddress; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rand(c, m);
            c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ram.ReadU32(c.A0 + 9336); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 9336, c.A0);
            // The record address is rebuilt from the table pointer plus S1, which Run set to S4*20
            // before any call here.
            v = c.A0; c.A0 = c.S1 + v; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, c.S1, v);
            c.V1 = ram.ReadU16(c.A0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 12, c.V1);
            if (c.V1 != 0)
            {
                // C# throws OverflowException for int.MinValue / -1 and DivideByZeroException for
                // a zero divisor, so the quotient/remainder pair is filled by hand and the
                // division is skipped when the range is 0, leaving LO and HI unchanged.
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
            // These two checks raise Bios.Break for the divide-by-zero and overflow cases.
            if (c.V1 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            var minusOne = c.V1 == c.At;
            c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (minusOne && c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
            // HI holds the remainder, whose sign follows the dividend; for example a random value
            // of 1234 with range 5 gives 4.
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.V0 = ram.ReadU16(c.A0 + 14); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 14, c.V0);
            // The remainder times the step at record +14 is the offset; with step 100 and
            // remainder 4 it is 400.
            q = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            c.V0 = ram.ReadU16(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
            c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            v = c.V0;
            // Only mode 2 subtracts; modes 1 and 0 add, mode 0 having already lowered SP+44 by
            // half the range.
            if (subtract)
            {
                c.V0 = v - c.T0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, v, c.T0);
            }
            else
            {
                c.V0 = v + c.T0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, v, c.T0);
            }
        }
    }
}
