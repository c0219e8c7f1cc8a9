using System.Runtime;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Sets up a packet at A0 from a settings record at A1. Packet words 1 through 6 are always
        /// filled, and word 7 always gets the constant 0xE6000000. Words 8 through 10 are added
        /// only when the settings byte at offset 0x18 is nonzero. The byte at packet offset 3 gets
        /// the number of words written, 6 without the fill and 9 with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawEnv_spyro(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
            // InvalidCastException here.
            var ps = (PSMemory)m;
            // addiu        $sp, $sp, -0x40
            {
                // The old SP is kept only so precision tracking can record the stack adjustment
                // from its true input.
                var __bv = c.SP;
                c.SP = unchecked(c.SP + 0xFFFFFFC0u);
                // Reserves 0x40 bytes of stack. Bytes 0x10 to 0x17 hold the working rectangle for
                // the fill, and bytes 0x30 to 0x3B hold the saved S0, S1 and RA.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x40, c.SP, __bv);
            }
            // sw           $s0, 0x30($sp)
            ps.WriteU32((uint)((int)c.SP + 48), c.S0);
            // S0 and S1 are saved because they are reused below to hold the settings and packet
            // pointers across the calls. They are restored before returning.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)c.SP + 48), c.S0);
            // move         $s0, $a1
            c.S0 = c.A1;
            // S0 holds the settings record pointer from here on, so the calls below cannot clobber
            // it.
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // sw           $s1, 0x34($sp)
            ps.WriteU32((uint)((int)c.SP + 52), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)c.SP + 52), c.S1);
            // move         $s1, $a0
            c.S1 = c.A0;
            // S1 holds the packet base pointer from here on. Every packet store is addressed as an
            // offset from S1.
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // sw           $ra, 0x38($sp)
            ps.WriteU32((uint)((int)c.SP + 56), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)c.SP + 56), c.RA);
            // lh           $a0, 0x0($s0)
            c.A0 = (uint)(short)ps.ReadU16((uint)((int)c.S0 + 0));
            // Loads x and y as signed halfwords, so negative coordinates reach the callee with the
            // correct sign.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)c.S0 + 0), c.A0);
            // lh           $a1, 0x2($s0)
            c.A1 = (uint)(short)ps.ReadU16((uint)((int)c.S0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.S0 + 2), c.A1);
            // jal          0x8005CD68
            c.RA = 0x8005C890u;
            // The return address is set before each call so the callee's own view of RA matches
            // the original program. It is not used for the return in this method.
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result is stored as packet word 1, which is built from the area's top-left
            // corner.
            func_8005CD68(c, m);
            // sw           $v0, 0x4($s1)
            ps.WriteU32((uint)((int)c.S1 + 4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 4), c.V0);
            // lhu          $a0, 0x4($s0)
            c.A0 = ps.ReadU16((uint)((int)c.S0 + 4));
            // The right and bottom edges are computed inclusively as x + w - 1 and y + h - 1. For
            // example, x=0 and w=320 give 319.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)c.S0 + 4), c.A0);
            // lhu          $v0, 0x0($s0)
            c.V0 = ps.ReadU16((uint)((int)c.S0 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 0), c.V0);
            // lhu          $a1, 0x2($s0)
            c.A1 = ps.ReadU16((uint)((int)c.S0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.S0 + 2), c.A1);
            // addu         $a0, $a0, $v0
            { var __a = c.A0; var __b = c.V0; c.A0 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __a, __b); }
            // addiu        $a0, $a0, -0x1
            { var __a = c.A0; c.A0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-0x1, c.A0, __a); }
            // sll          $a0, $a0, 16
            { var __a = c.A0; c.A0 = unchecked(__a << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __a); }
            // lhu          $v0, 0x6($s0)
            c.V0 = ps.ReadU16((uint)((int)c.S0 + 6));
            // Loaded here, between the x and y steps. It only feeds the addu on A1 further down,
            // so this position has no effect on A0.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 6), c.V0);
            // sra          $a0, $a0, 16
            { var __a = c.A0; c.A0 = unchecked((uint)((int)__a >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, __a); }
            // addu         $a1, $a1, $v0
            { var __a = c.A1; var __b = c.V0; c.A1 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __a, __b); }
            // addiu        $a1, $a1, -0x1
            { var __a = c.A1; c.A1 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-0x1, c.A1, __a); }
            // sll          $a1, $a1, 16
            { var __a = c.A1; c.A1 = unchecked(__a << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __a); }
            // sra          $a1, $a1, 16
            { var __a = c.A1; c.A1 = unchecked((uint)((int)__a >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __a); }
            // jal          0x8005CE34
            c.RA = 0x8005C8C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The sll/sra pair before this call truncates each edge to a signed 16-bit value, so a
            // sum that overflows 16 bits wraps around instead of carrying upward.
            func_8005CE34(c, m);
            // sw           $v0, 0x8($s1)
            ps.WriteU32((uint)((int)c.S1 + 8), c.V0);
            // Packet word 2 holds the inclusive bottom-right corner.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 8), c.V0);
            // lh           $a0, 0x8($s0)
            c.A0 = (uint)(short)ps.ReadU16((uint)((int)c.S0 + 8));
            // The offset at settings offset 8 is loaded signed, so a negative draw offset is
            // passed correctly.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)c.S0 + 8), c.A0);
            // lh           $a1, 0xA($s0)
            c.A1 = (uint)(short)ps.ReadU16((uint)((int)c.S0 + 10));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.S0 + 10), c.A1);
            // jal          0x8005CF00
            c.RA = 0x8005C8DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005CF00(c, m);
            // sw           $v0, 0xC($s1)
            ps.WriteU32((uint)((int)c.S1 + 12), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 12), c.V0);
            // lbu          $a0, 0x17($s0)
            c.A0 = ps.ReadU8((uint)((int)c.S0 + 23));
            // The two bytes at settings offsets 0x17 and 0x16 go in as the first two arguments,
            // and the halfword at 0x14 goes in as the third. The result becomes packet word 4.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); // lbu: memory load, no tracking
            // lbu          $a1, 0x16($s0)
            c.A1 = ps.ReadU8((uint)((int)c.S0 + 22));
            // Byte loads are not tracked for precision, so the register's precision state is
            // cleared rather than left stale.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5); // lbu: memory load, no tracking
            // lhu          $a2, 0x14($s0)
            c.A2 = ps.ReadU16((uint)((int)c.S0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)((int)c.S0 + 20), c.A2);
            // jal          0x8005CD10
            c.RA = 0x8005C8F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005CD10(c, m);
            // addiu        $a0, $s0, 0xC
            { var __a = c.S0; c.A0 = unchecked(__a + 0xCu); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0xC, c.A0, __a); }
            // sw           $v0, 0x10($s1)
            ps.WriteU32((uint)((int)c.S1 + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 16), c.V0);
            // jal          0x8005CF44
            c.RA = 0x8005C900u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005CF44(c, m);
            // sw           $v0, 0x14($s1)
            ps.WriteU32((uint)((int)c.S1 + 20), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 20), c.V0);
            // lui          $v0, 0xE600
            c.V0 = 0xE6000000u;
            // The constant 0xE6000000 is written to packet word 6 every time, with no bits taken
            // from the settings record.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sw           $v0, 0x18($s1)
            ps.WriteU32((uint)((int)c.S1 + 24), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S1 + 24), c.V0);
            // lbu          $v0, 0x18($s0)
            c.V0 = ps.ReadU8((uint)((int)c.S0 + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu: memory load, no tracking
            // The byte at settings offset 0x18 selects whether a fill rectangle is appended. Both
            // branches start with A3 = 7, which is the next free packet word index.
            if (c.V0 == 0u) {
                // ori          $a3, $zero, 0x7
                c.A3 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            } else {
                // ori          $a3, $zero, 0x7
                c.A3 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // lhu          $v0, 0x0($s0)
                c.V0 = ps.ReadU16((uint)((int)c.S0 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 0), c.V0);
                // sh           $v0, 0x10($sp)
                ps.WriteU16((uint)((int)c.SP + 16), (ushort)c.V0);
                // Copies the area x, y, w and h into a stack rectangle at SP+0x10. That rectangle
                // is then clipped and shifted in place.
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 16), c.V0);
                // lhu          $v0, 0x2($s0)
                c.V0 = ps.ReadU16((uint)((int)c.S0 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 2), c.V0);
                // sh           $v0, 0x12($sp)
                ps.WriteU16((uint)((int)c.SP + 18), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 18), c.V0);
                // lhu          $a0, 0x4($s0)
                c.A0 = ps.ReadU16((uint)((int)c.S0 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)c.S0 + 4), c.A0);
                // sh           $a0, 0x14($sp)
                ps.WriteU16((uint)((int)c.SP + 20), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)c.SP + 20), c.A0);
                // lhu          $v0, 0x6($s0)
                c.V0 = ps.ReadU16((uint)((int)c.S0 + 6));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 6), c.V0);
                // sh           $v0, 0x16($sp)
                ps.WriteU16((uint)((int)c.SP + 22), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 22), c.V0);
                // sll          $v0, $a0, 16
                { var __a = c.A0; c.V0 = unchecked(__a << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __a); }
                // sra          $a1, $v0, 16
                { var __a = c.V0; c.A1 = unchecked((uint)((int)__a >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, __a); }
                // A width that is negative after sign extension is clamped to 0.
                if ((int)c.A1 < 0) {
                    // move         $v0, $zero
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    // move         $v0, $zero
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    // lui          $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lh           $v0, -0x176C($v0)
                    {
                        var __addr = (uint)((int)c.V0 + -0x176C);
                        c.V0 = (uint)(short)ps.ReadU16(__addr);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __addr, c.V0);
                    }
                    // move         $v1, $v0
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // addiu        $v0, $v0, -0x1
                    { var __a = c.V0; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x1, c.V0, __a); }
                    // slt          $v0, $v0, $a1
                    { var __a = c.V0; var __b = c.A1; c.V0 = ((int)__a < (int)__b) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, __a, __b); }
                    // If width > limit - 1, the width becomes limit - 1. Otherwise it is kept. For
                    // example, a limit of 320 with a width of 400 gives 319, and a width of 200
                    // stays 200.
                    if (c.V0 != 0u) {
                        // addiu        $v0, $v1, -0x1
                        { var __a = c.V1; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-0x1, c.V0, __a); }
                    } else {
                        // addiu        $v0, $v1, -0x1
                        { var __a = c.V1; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-0x1, c.V0, __a); }
                        // move         $v0, $a0
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    }
                }
                // lh           $a1, 0x16($sp)
                c.A1 = (uint)(short)ps.ReadU16((uint)((int)c.SP + 22));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.SP + 22), c.A1);
                // sh           $v0, 0x14($sp)
                ps.WriteU16((uint)((int)c.SP + 20), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 20), c.V0);
                // The height gets the same clamp as the width: a negative value becomes 0, and the
                // upper bound is limit - 1 read from 0x80070000 - 0x176A.
                if ((int)c.A1 < 0) {
                    // move         $a0, $a1
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                    // move         $v0, $zero
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    // move         $a0, $a1
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                    // lui          $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lh           $v0, -0x176A($v0)
                    {
                        var __addr = (uint)((int)c.V0 + -0x176A);
                        c.V0 = (uint)(short)ps.ReadU16(__addr);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __addr, c.V0);
                    }
                    // move         $v1, $v0
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // addiu        $v0, $v0, -0x1
                    { var __a = c.V0; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x1, c.V0, __a); }
                    // slt          $v0, $v0, $a1
                    { var __a = c.V0; var __b = c.A1; c.V0 = ((int)__a < (int)__b) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, __a, __b); }
                    if (c.V0 != 0u) {
                        // addiu        $v0, $v1, -0x1
                        { var __a = c.V1; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-0x1, c.V0, __a); }
                    } else {
                        // addiu        $v0, $v1, -0x1
                        { var __a = c.V1; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-0x1, c.V0, __a); }
                        // move         $v0, $a0
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    }
                }
                // sll          $a2, $a3, 2
                { var __b = c.A3; c.A2 = unchecked(__b << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 7, 2, c.A2, __b); }
                // addiu        $a3, $a3, 0x1
                { var __a = c.A3; c.A3 = unchecked(__a + 0x1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, __a); }
                // sll          $a1, $a3, 2
                { var __b = c.A3; c.A1 = unchecked(__b << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 2, c.A1, __b); }
                // addiu        $a3, $a3, 0x1
                { var __a = c.A3; c.A3 = unchecked(__a + 0x1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, __a); }
                // sh           $v0, 0x16($sp)
                ps.WriteU16((uint)((int)c.SP + 22), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 22), c.V0);
                // lhu          $v0, 0x10($sp)
                c.V0 = ps.ReadU16((uint)((int)c.SP + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.SP + 16), c.V0);
                // lhu          $v1, 0x8($s0)
                c.V1 = ps.ReadU16((uint)((int)c.S0 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.S0 + 8), c.V1);
                // addu         $a2, $a2, $s1
                { var __a = c.A2; var __b = c.S1; c.A2 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, __a, __b); }
                // subu         $v0, $v0, $v1
                { var __a = c.V0; var __b = c.V1; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                // sh           $v0, 0x10($sp)
                ps.WriteU16((uint)((int)c.SP + 16), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 16), c.V0);
                // lhu          $v0, 0x12($sp)
                c.V0 = ps.ReadU16((uint)((int)c.SP + 18));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.SP + 18), c.V0);
                // lhu          $v1, 0xA($s0)
                c.V1 = ps.ReadU16((uint)((int)c.S0 + 10));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.S0 + 10), c.V1);
                // lui          $a0, 0x6000
                c.A0 = 0x60000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // subu         $v0, $v0, $v1
                { var __a = c.V0; var __b = c.V1; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                // sh           $v0, 0x12($sp)
                ps.WriteU16((uint)((int)c.SP + 18), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 18), c.V0);
                // lbu          $v0, 0x1B($s0)
                c.V0 = ps.ReadU8((uint)((int)c.S0 + 27));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu: memory load, no tracking
                // lbu          $v1, 0x1A($s0)
                c.V1 = ps.ReadU8((uint)((int)c.S0 + 26));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // lbu: memory load, no tracking
                // sll          $v0, $v0, 16
                { var __a = c.V0; c.V0 = unchecked(__a << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __a); }
                // sll          $v1, $v1, 8
                { var __a = c.V1; c.V1 = unchecked(__a << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __a); }
                // or           $v1, $v1, $a0
                { var __a = c.V1; var __b = c.A0; c.V1 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, __a, __b); }
                // lbu          $a0, 0x19($s0)
                c.A0 = ps.ReadU8((uint)((int)c.S0 + 25));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); // lbu: memory load, no tracking
                // or           $v0, $v0, $v1
                { var __a = c.V0; var __b = c.V1; c.V0 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __a, __b); }
                // or           $v0, $v0, $a0
                { var __a = c.V0; var __b = c.A0; c.V0 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __a, __b); }
                // sw           $v0, 0x0($a2)
                ps.WriteU32((uint)((int)c.A2 + 0), c.V0);
                // Packet word 7 is the fill command word. Word 8 takes the shifted x,y as a single
                // 32-bit read of SP+0x10.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.A2 + 0), c.V0);
                // lw           $v0, 0x10($sp)
                c.V0 = ps.ReadU32((uint)((int)c.SP + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.SP + 16), c.V0);
                // addu         $a1, $a1, $s1
                { var __a = c.A1; var __b = c.S1; c.A1 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, __a, __b); }
                // sw           $v0, 0x0($a1)
                ps.WriteU32((uint)((int)c.A1 + 0), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.A1 + 0), c.V0);
                // sll          $v0, $a3, 2
                { var __b = c.A3; c.V0 = unchecked(__b << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, __b); }
                // lw           $v1, 0x14($sp)
                c.V1 = ps.ReadU32((uint)((int)c.SP + 20));
                // Packet word 9 takes the clipped width and height, read as one word from SP+0x14.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.SP + 20), c.V1);
                // addu         $v0, $v0, $s1
                { var __a = c.V0; var __b = c.S1; c.V0 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, __a, __b); }
                // sw           $v1, 0x0($v0)
                ps.WriteU32((uint)((int)c.V0 + 0), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((int)c.V0 + 0), c.V1);
                // lhu          $v0, 0x10($sp)
                c.V0 = ps.ReadU16((uint)((int)c.SP + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.SP + 16), c.V0);
                // lhu          $v1, 0x8($s0)
                c.V1 = ps.ReadU16((uint)((int)c.S0 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.S0 + 8), c.V1);
                // addu         $v0, $v0, $v1
                { var __a = c.V0; var __b = c.V1; c.V0 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                // sh           $v0, 0x10($sp)
                ps.WriteU16((uint)((int)c.SP + 16), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 16), c.V0);
                // lhu          $v0, 0x12($sp)
                c.V0 = ps.ReadU16((uint)((int)c.SP + 18));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.SP + 18), c.V0);
                // lhu          $v1, 0xA($s0)
                c.V1 = ps.ReadU16((uint)((int)c.S0 + 10));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.S0 + 10), c.V1);
                // addiu        $a3, $a3, 0x1
                { var __a = c.A3; c.A3 = unchecked(__a + 0x1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, __a); }
                // addu         $v0, $v0, $v1
                { var __a = c.V0; var __b = c.V1; c.V0 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                // sh           $v0, 0x12($sp)
                ps.WriteU16((uint)((int)c.SP + 18), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.SP + 18), c.V0);
            }
            // addiu        $v0, $a3, -0x1
            { var __a = c.A3; c.V0 = unchecked(__a + 0xFFFFFFFFu); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)-0x1, c.V0, __a); }
            // sb           $v0, 0x3($s1)
            ps.WriteU8((uint)((int)c.S1 + 3), (byte)c.V0);
            // A byte store that cannot be tracked clears the precision state for that memory
            // location.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S1 + 3), c.V0);
            // lw           $ra, 0x38($sp)
            c.RA = ps.ReadU32((uint)((int)c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)c.SP + 56), c.RA);
            // lw           $s1, 0x34($sp)
            c.S1 = ps.ReadU32((uint)((int)c.SP + 52));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)c.SP + 52), c.S1);
            // lw           $s0, 0x30($sp)
            c.S0 = ps.ReadU32((uint)((int)c.SP + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)c.SP + 48), c.S0);
            // jr           $ra
            // addiu        $sp, $sp, 0x40
            {
                var __bv = c.SP;
                c.SP = unchecked(c.SP + 0x40u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x40, c.SP, __bv);
            }
        }
    }
}
