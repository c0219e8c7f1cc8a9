/*
 * Two routines keep a table of 32-bit slots at 0x8006D754, a halfword flag at 0x8006D750 and a
 * halfword bitmask at 0x8006D780, running MIPS-style steps on the CpuContext registers and
 * PSMemory and mirroring each step to PgxpCpu when CpuTracking is set. func_8005A3A4 stores a
 * value in a slot, returns the slot's old value and keeps the slot's bit in the bitmask in step.
 * While it does so, a second halfword reached through the pointer at 0x8006E7E0 is zeroed, then
 * rewritten with the same bit changed. func_8005A4F8 acts only while the flag is nonzero: it saves
 * state, changes the values behind the pointers at 0x8006E7DC to 0x8006E7E4, calls func_8005A688
 * and clears the flag, after which func_8005A3A4 changes nothing.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public unsafe static void func_8005A3A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        /* 8005A3A4 27BDFFD8 */    uint ot0 = c.SP; c.SP = unchecked(c.SP - 40u); if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, ot0);
        mem.WriteU32(c.SP + 20u, c.S1); if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // A0 is the slot index and A1 the new value; both move to saved registers because they
        // must survive the calls further down.
        c.S1 = c.A0; if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 24u, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A1; if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.A1 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(5, 2147942400u);
        // 0x80070000 - 10412 gives the table base 0x8006D754; the flag halfword sits 4 bytes below
        // it and the bitmask halfword 44 bytes above it.
        uint ot1 = c.A1; c.A1 = unchecked(c.A1+ unchecked((uint)-10412)); if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-10412), c.A1, ot1);
        uint ot2 = c.S1; c.V0 = unchecked(c.S1 << (int)(2 & 31)); if (CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, ot2);
        // Slot address is base + index*4, e.g. index 5 gives 0x8006D768; the index is used as
        // given.
        uint or0 = c.V0;uint or1 = c.A1;c.A0 = unchecked(or0 + or1); if (CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, or0, or1);
        mem.WriteU32(c.SP + 36u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S4); if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 16u, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S4 keeps the old slot value, and every path returns it in V0.
        c.S4 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(20, c.A0, c.S4);
        // Storing the value already in the slot does nothing beyond returning it.
        if (c.S2 == c.S4)
        {
            c.V0 = c.S4; if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
        else
        {
            c.V0 = c.S4; if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            // Reads the flag at 0x8006D750 that func_8005A4F8 tests and clears; while it is zero,
            // the table and both masks stay untouched.
            c.V0 = mem.ReadU16(c.A1 + 4294967292u); if (CpuTracking) PgxpCpu.Lh(2, c.A1 + 4294967292u, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S4; if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            }
            else
            {
                c.V0 = c.S4; if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                c.V0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(2, 2147942400u);
                // The halfword behind the pointer at 0x8006E7E0 is saved in V1 and zeroed during
                // the update, then rewritten at the end with the slot's bit changed.
                c.V0 = mem.ReadU32(c.V0 + 4294961120u); if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961120u, c.V0);
                c.V1 = mem.ReadU16(c.V0); if (CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                mem.WriteU16(c.V0, (ushort)0); if (CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
                // A zero value empties the slot; any other value is stored in it.
                if (c.S2 == 0)
                {
                    uint oq0 = c.V1;c.S3 = unchecked(c.V1 & 65535u); if (CpuTracking) PgxpCpu.Andi(19, 3, unchecked((ushort)65535), c.S3, oq0);
                    c.V0 = 1u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Builds ~(1 << index) by a NOR with zero, e.g. index 3 gives 0xFFFFFFF7; only
                    // the index's low 5 bits count for the shift.
                    uint ow0 = c.S1;uint ow1 = c.V0;c.V0 = unchecked(ow1 << (int)(ow0 & 31)); if (CpuTracking) PgxpCpu.Sll(2, 2, unchecked((int)ow0 & 31), c.V0, ow1);
                    uint ox0 = 0u;uint ox1 = c.V0;c.V0 = ~(ox0 | ox1); if (CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, ox0, ox1);
                    mem.WriteU32(c.A0, 0u); if (CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                    c.V1 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(3, 2147942400u);
                    c.V1 = mem.ReadU16(c.V1 + 4294956928u); if (CpuTracking) PgxpCpu.Lh(3, c.V1 + 4294956928u, c.V1);
                    uint oy0 = c.S3;uint oy1 = c.V0;c.S3 = unchecked(oy0 & oy1); if (CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, oy0, oy1);
                    uint oz0 = c.V1;uint oz1 = c.V0;c.V1 = unchecked(oz0 & oz1); if (CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, oz0, oz1);
                    c.At = 2147942400u; if (CpuTracking) PgxpCpu.Lui(1, 2147942400u);
                    // 0x80070000 - 10368 is 0x8006D780, the same halfword the other branch reaches
                    // as table base + 44, so both branches keep one bitmask of filled slots.
                    mem.WriteU16(c.At + 4294956928u, (ushort)c.V1); if (CpuTracking) PgxpCpu.Sh(3, c.At + 4294956928u, c.V1);
                }
                else
                {
                    uint oq1 = c.V1;c.S3 = unchecked(c.V1 & 65535u); if (CpuTracking) PgxpCpu.Andi(19, 3, unchecked((ushort)65535), c.S3, oq1);
                    c.V1 = 1u; if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    // 1 << index, e.g. 0x10 for index 4, is ORed into both the saved halfword and
                    // the bitmask at table base + 44.
                    uint os0 = c.S1;uint os1 = c.V1;c.V1 = unchecked(os1 << (int)(os0 & 31)); if (CpuTracking) PgxpCpu.Sll(3, 3, unchecked((int)os0 & 31), c.V1, os1);
                    mem.WriteU32(c.A0, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.A0, c.S2);
                    c.V0 = mem.ReadU16(c.A1 + 44u); if (CpuTracking) PgxpCpu.Lh(2, c.A1 + 44u, c.V0);
                    uint ou0 = c.S3;uint ou1 = c.V1;c.S3 = unchecked(ou0 | ou1); if (CpuTracking) PgxpCpu.Bitwise(19, 19, 3, c.S3, ou0, ou1);
                    uint ov0 = c.V0;uint ov1 = c.V1;c.V0 = unchecked(ov0 | ov1); if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ov0, ov1);
                    mem.WriteU16(c.A1 + 44u, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.A1 + 44u, c.V0);
                }

                // Slots 0, 4, 5 and 6 trigger follow-up calls, each given 1 when the slot was
                // emptied and 0 when it was filled, from the S2 < 1 test.
                if (c.S1 != 0)
                {
                    // V0 holds the slot number the next test compares against and is set on both
                    // paths, also after the calls, which may change it.
                    c.V0 = 4u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    int il0 = (int)(c.S2 < 1u ? 1 : 0);
                    // S0 keeps the emptied-or-filled flag across the first call, so it can be
                    // passed again as A1 to func_80059F38 with selector 3.
                    c.S0 = (uint)il0; if (CpuTracking) PgxpCpu.Sltiu(16, 18, unchecked((ushort)1), c.S0, c.S2);
                    c.A0 = c.S0; if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // RA gets the return address a MIPS jal at this point would set.
                    c.RA = 2147853424u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F28(c, m);
                    c.A0 = 3u; if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = c.S0; if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147853436u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F38(c, m);
                    c.V0 = 4u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                if (c.S1 != c.V0)
                {
                    c.V0 = 5u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 5u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Slot 4 passes selector 0 to func_80059F38; slots 5 and 6 below pass 1 and 2.
                    c.A0 = 0u; if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    int im0 = (int)(c.S2 < 1u ? 1 : 0);
                    c.A1 = (uint)im0; if (CpuTracking) PgxpCpu.Sltiu(5, 18, unchecked((ushort)1), c.A1, c.S2);
                    c.RA = 2147853460u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F38(c, m);
                    c.V0 = 5u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                if (c.S1 != c.V0)
                {
                    c.V0 = 6u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 6u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 1u; if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    int in0 = (int)(c.S2 < 1u ? 1 : 0);
                    c.A1 = (uint)in0; if (CpuTracking) PgxpCpu.Sltiu(5, 18, unchecked((ushort)1), c.A1, c.S2);
                    c.RA = 2147853484u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F38(c, m);
                    c.V0 = 6u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                if (c.S1 != c.V0)
                {
                    c.A0 = 2u; if (CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 2u; if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    int io0 = (int)(c.S2 < 1u ? 1 : 0);
                    c.A1 = (uint)io0; if (CpuTracking) PgxpCpu.Sltiu(5, 18, unchecked((ushort)1), c.A1, c.S2);
                    c.RA = 2147853504u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F38(c, m);
                }

                // The pointer is reloaded because the calls above may have overwritten V0; its
                // halfword then gets the saved value with the slot's bit set or cleared.
                c.V0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(2, 2147942400u);
                c.V0 = mem.ReadU32(c.V0 + 4294961120u); if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961120u, c.V0);
                mem.WriteU16(c.V0, (ushort)c.S3); if (CpuTracking) PgxpCpu.Sh(19, c.V0, c.S3);
                c.V0 = c.S4; if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            }
        }

        // Restores RA and S0 to S4 and frees the frame; V0 still holds the old slot value.
        c.RA = mem.ReadU32(c.SP + 36u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32u); if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint pd0 = c.SP;c.SP = unchecked(c.SP + 40u); if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, pd0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public unsafe static void func_8005A4F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        /* 8005A4F8 27BDFFE8 */    uint pe0 = c.SP; c.SP = unchecked(c.SP - 24u); if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, pe0);
        mem.WriteU32(c.SP + 16u, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(16, 2147942400u);
        // S0 = 0x80070000 - 10416 = 0x8006D750, the flag func_8005A3A4 also reads; it stays in S0
        // so it can be cleared after func_8005A688 returns.
        uint pf0 = c.S0; c.S0 = unchecked(c.S0+ unchecked((uint)-10416)); if (CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-10416), c.S0, pf0);
        mem.WriteU32(c.SP + 20u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.V0 = mem.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        // With the flag clear, nothing changes and V0 returns 0.
        if (c.V0 == 0u)
        {
            c.V0 = 0u; if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0u; if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.RA = 2147853604u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // EnterCriticalSection_spyro is called before any of the state below is read or
            // changed.
            EnterCriticalSection_spyro(c, m);
            c.V0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(2, 2147942400u);
            c.V0 = mem.ReadU32(c.V0 + 4294961120u); if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961120u, c.V0);
            c.A0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(4, 2147942400u);
            c.A0 = mem.ReadU32(c.A0 + 4294961124u); if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 4294961124u, c.A0);
            c.V1 = mem.ReadU16(c.V0); if (CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            c.At = 2147942400u; if (CpuTracking) PgxpCpu.Lui(1, 2147942400u);
            // The halfword behind the pointer at 0x8006E7E0 is copied to 0x8006D782 before it is
            // zeroed below.
            mem.WriteU16(c.At + 4294956930u, (ushort)c.V1); if (CpuTracking) PgxpCpu.Sh(3, c.At + 4294956930u, c.V1);
            c.V1 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.A0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(4, 2147942400u);
            c.A0 = mem.ReadU32(c.A0 + 4294961116u); if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 4294961116u, c.A0);
            c.At = 2147942400u; if (CpuTracking) PgxpCpu.Lui(1, 2147942400u);
            // The word behind the pointer at 0x8006E7E4 is copied to 0x8006D784 before its bits
            // are masked below.
            mem.WriteU32(c.At + 4294956932u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.At + 4294956932u, c.V1);
            mem.WriteU16(c.V0, (ushort)0); if (CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
            // The halfword is read back after the zero store, and whatever the read returns goes
            // to the halfword behind the pointer at 0x8006E7DC.
            c.V0 = mem.ReadU16(c.V0); if (CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            mem.WriteU16(c.A0, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
            c.A0 = 2147942400u; if (CpuTracking) PgxpCpu.Lui(4, 2147942400u);
            // The 0x8006E7E4 pointer is loaded again because A0 was reused for the 0x8006E7DC
            // pointer.
            c.A0 = mem.ReadU32(c.A0 + 4294961124u); if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 4294961124u, c.A0);
            c.V1 = 2004287488u; if (CpuTracking) PgxpCpu.Lui(3, 2004287488u);
            c.V0 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            // 0x77770000 | 0x7777 gives 0x77777777, which clears the top bit of every nibble, e.g.
            // 0xFFFFFFFF becomes 0x77777777.
            uint pg0 = c.V1;c.V1 = unchecked(pg0 | 30583u); if (CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)30583), c.V1, pg0);
            uint ph0 = c.V0;uint ph1 = c.V1;c.V0 = unchecked(ph0 & ph1); if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ph0, ph1);
            mem.WriteU32(c.A0, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            c.RA = 2147853704u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005A688(c, m);
            // V0 returns the flag's address 0x8006D750; clearing the flag after func_8005A688
            // makes later func_8005A3A4 calls return without changing anything.
            c.V0 = c.S0; if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            mem.WriteU16(c.V0, (ushort)0); if (CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
        }

        // Restores RA and S0 and frees the 24-byte frame.
        c.RA = mem.ReadU32(c.SP + 20u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint qt0 = c.SP;c.SP = unchecked(c.SP + 24u); if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, qt0);
        return;
    }
}
