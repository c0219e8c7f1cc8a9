using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035BE0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev;
        bool isSentinel;
        // addiu $sp, $sp, -0x30
        prev = c.SP;
        c.SP += unchecked((uint)(short)-0x30);
        // Each CpuTracking call mirrors the step above it for geometry tracking and passes the
        // register numbers of the original processor; it must receive the values after the step,
        // and prev where a register is overwritten in place.
        if (CpuTracking) Addi(29, 29, unchecked((short)-0x30), c.SP, prev);
        // sw $s1, 0x24($sp)
        mem.WriteU32(c.SP + 0x24, c.S1);
        if (CpuTracking) Sw(17, c.SP + 0x24, c.S1);
        // or $s1, $a0, $r0
        c.S1 = c.A0;
        if (CpuTracking) Move(17, 4, c.S1);
        // sw $s0, 0x20($sp)
        mem.WriteU32(c.SP + 0x20, c.S0);
        if (CpuTracking) Sw(16, c.SP + 0x20, c.S0);
        // or $s0, $a1, $r0
        c.S0 = c.A1;
        if (CpuTracking) Move(16, 5, c.S0);
        // srl $a0, $s0, 12
        c.A0 = c.S0 >> 12;
        if (CpuTracking) Srl(4, 16, 12, c.A0, c.S0);
        // andi $a2, $a0, 0xfff
        c.A2 = c.A0 & (uint)(ushort)0xfff;
        if (CpuTracking) Andi(6, 4, unchecked((ushort)0xfff), c.A2, c.A0);
        // or $a1, $a2, $r0
        c.A1 = c.A2;
        if (CpuTracking) Move(5, 6, c.A1);
        // andi $v1, $a0, 0xe00
        c.V1 = c.A0 & (uint)(ushort)0xe00;
        if (CpuTracking) Andi(3, 4, unchecked((ushort)0xe00), c.V1, c.A0);
        // addiu $v0, $r0, 0xe00
        c.V0 = unchecked((uint)(short)0xe00);
        if (CpuTracking) Const(2, c.V0);
        // sw $ra, 0x2c($sp)
        mem.WriteU32(c.SP + 0x2c, c.RA);
        if (CpuTracking) Sw(31, c.SP + 0x2c, c.RA);
        // sw $s2, 0x28($sp)
        mem.WriteU32(c.SP + 0x28, c.S2);
        if (CpuTracking) Sw(18, c.SP + 0x28, c.S2);
        // Only references whose bits 9..11 are all set (0xE00..0xFFF) resolve locally; any other
        // value goes to func_80035410 with the object in A0 and the 12-bit value in A1.
        if (c.V1 != c.V0) {
            // or $a0, $s1, $r0
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            // jal 0x80035410
            c.RA = 0x80035C4Cu;
            if (CpuTracking) Const(31, c.RA);
            func_80035410(c, m);
        } else {
            // addiu $v0, $r0, 0xe0f
            c.V0 = unchecked((uint)(short)0xe0f);
            if (CpuTracking) Const(2, c.V0);
            // 0xE0F is the one local value that means the counter at offset 0xBC rather than a
            // table slot; the compare uses the full 12 bits, so 0xE0F and 0x00F differ.
            isSentinel = c.A2 == c.V0;
            // andi $v0, $a0, 0x1ff
            c.V0 = c.A0 & (uint)(ushort)0x1ff;
            if (CpuTracking) Andi(2, 4, unchecked((ushort)0x1ff), c.V0, c.A0);
            // For the first reference the counter is moved down by 4 before use, so the value read
            // below comes from the new counter value, not the old one.
            if (isSentinel) {
                // lw $v0, 0xbc($s1)
                c.V0 = mem.ReadU32(c.S1 + 0xbc);
                if (CpuTracking) Lw(2, c.S1 + 0xbc, c.V0);
                // addiu $v0, $v0, -4
                prev = c.V0;
                c.V0 = unchecked(c.V0 + (uint)(short)-0x4);
                if (CpuTracking) Addi(2, 2, unchecked((short)-0x4), c.V0, prev);
                // sw $v0, 0xbc($s1)
                mem.WriteU32(c.S1 + 0xbc, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 0xbc, c.V0);
            } else {
                // sll $v0, $v0, 2
                prev = c.V0;
                // Local slot address is object + 0x40 + index*4 with a 9-bit index, so slots span
                // 0x40..0x83C; e.g. index 3 reads object + 0x4C.
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, prev);
                // addiu $v0, $v0, 0x40
                prev = c.V0;
                c.V0 = unchecked(c.V0 + (uint)(short)0x40);
                if (CpuTracking) Addi(2, 2, unchecked((short)0x40), c.V0, prev);
                // addu $v0, $s1, $v0
                prev = c.V0;
                c.V0 = unchecked(c.S1 + c.V0);
                if (CpuTracking) Add(2, 17, 2, c.V0, c.S1, prev);
            }
        }
        // lw $s2, 0($v0)
        c.S2 = mem.ReadU32(c.V0);
        if (CpuTracking) Lw(18, c.V0, c.S2);
        // andi $a0, $s0, 0xfff
        c.A0 = c.S0 & (uint)(ushort)0xfff;
        if (CpuTracking) Andi(4, 16, unchecked((ushort)0xfff), c.A0, c.S0);
        // andi $v1, $s0, 0xe00
        c.V1 = c.S0 & (uint)(ushort)0xe00;
        if (CpuTracking) Andi(3, 16, unchecked((ushort)0xe00), c.V1, c.S0);
        // addiu $v0, $r0, 0xe00
        c.V0 = unchecked((uint)(short)0xe00);
        if (CpuTracking) Const(2, c.V0);
        // or $a1, $a0, $r0
        c.A1 = c.A0;
        if (CpuTracking) Move(5, 4, c.A1);
        if (c.V1 != c.V0) {
            // or $a0, $s1, $r0
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            // jal 0x80035410
            c.RA = 0x80035CA4u;
            if (CpuTracking) Const(31, c.RA);
            func_80035410(c, m);
            // or $s0, $v0, $r0
            c.S0 = c.V0;
            if (CpuTracking) Move(16, 2, c.S0);
        } else {
            // addiu $v0, $r0, 0xe0f
            c.V0 = unchecked((uint)(short)0xe0f);
            if (CpuTracking) Const(2, c.V0);
            // For the second reference the old counter value is kept as the target and the counter
            // is moved up by 4 afterwards, the reverse order of the first reference.
            isSentinel = c.A0 == c.V0;
            // andi $v0, $s0, 0x1ff
            c.V0 = c.S0 & (uint)(ushort)0x1ff;
            if (CpuTracking) Andi(2, 16, unchecked((ushort)0x1ff), c.V0, c.S0);
            if (isSentinel) {
                // lw $v0, 0xbc($s1)
                c.V0 = mem.ReadU32(c.S1 + 0xbc);
                if (CpuTracking) Lw(2, c.S1 + 0xbc, c.V0);
                // or $v1, $v0, $r0
                c.V1 = c.V0;
                if (CpuTracking) Move(3, 2, c.V1);
                // addiu $v0, $v0, 4
                prev = c.V0;
                c.V0 = unchecked(c.V0 + (uint)(short)0x4);
                if (CpuTracking) Addi(2, 2, unchecked((short)0x4), c.V0, prev);
                // or $s0, $v1, $r0
                c.S0 = c.V1;
                if (CpuTracking) Move(16, 3, c.S0);
                // sw $v0, 0xbc($s1)
                mem.WriteU32(c.S1 + 0xbc, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 0xbc, c.V0);
            } else {
                // sll $v0, $v0, 2
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, prev);
                // addiu $v0, $v0, 0x40
                prev = c.V0;
                c.V0 = unchecked(c.V0 + (uint)(short)0x40);
                if (CpuTracking) Addi(2, 2, unchecked((short)0x40), c.V0, prev);
                // addu $s0, $s1, $v0
                c.S0 = unchecked(c.S1 + c.V0);
                if (CpuTracking) Add(16, 17, 2, c.S0, c.S1, c.V0);
            }
        }
        // A zero target means nothing is stored; the first reference is still read and, for 0xE0F,
        // the counter has already been moved.
        if (c.S0 != 0u) {
            // lw $v0, 0xf0($s1)
            c.V0 = mem.ReadU32(c.S1 + 0xf0);
            if (CpuTracking) Lw(2, c.S1 + 0xf0, c.V0);
            // srl $a1, $s2, 8
            c.A1 = c.S2 >> 8;
            if (CpuTracking) Srl(5, 18, 8, c.A1, c.S2);
            // With no owner at offset 0xF0 the target receives zero instead of a new handle.
            if (c.V0 != 0u) {
                // addiu $v0, $r0, 2
                c.V0 = unchecked((uint)(short)0x2);
                if (CpuTracking) Const(2, c.V0);
                // or $a2, $r0, $r0
                c.A2 = 0u;
                if (CpuTracking) Move(6, 0, c.A2);
                // sw $r0, 0x10($sp)
                mem.WriteU32(c.SP + 0x10, 0u);
                if (CpuTracking) Sw(0, c.SP + 0x10, 0u);
                // sw $v0, 0x14($sp)
                mem.WriteU32(c.SP + 0x14, c.V0);
                if (CpuTracking) Sw(2, c.SP + 0x14, c.V0);
                // sw $r0, 0x18($sp)
                mem.WriteU32(c.SP + 0x18, 0u);
                if (CpuTracking) Sw(0, c.SP + 0x18, 0u);
                // lw $a0, 0xf0($s1)
                c.A0 = mem.ReadU32(c.S1 + 0xf0);
                if (CpuTracking) Lw(4, c.S1 + 0xf0, c.A0);
                // or $a3, $a2, $r0
                c.A3 = c.A2;
                if (CpuTracking) Move(7, 6, c.A3);
                // jal 0x80032DF8
                c.RA = 0x80035CE0u;
                if (CpuTracking) Const(31, c.RA);
                func_80032DF8(c, m);
            } else {
                // or $v0, $r0, $r0
                c.V0 = 0u;
                if (CpuTracking) Move(2, 0, c.V0);
            }
            // sw $v0, 0($s0)
            mem.WriteU32(c.S0, c.V0);
            if (CpuTracking) Sw(2, c.S0, c.V0);
        }
        // lw $ra, 0x2c($sp)
        c.RA = mem.ReadU32(c.SP + 0x2c);
        if (CpuTracking) Lw(31, c.SP + 0x2c, c.RA);
        // lw $s2, 0x28($sp)
        c.S2 = mem.ReadU32(c.SP + 0x28);
        if (CpuTracking) Lw(18, c.SP + 0x28, c.S2);
        // lw $s1, 0x24($sp)
        c.S1 = mem.ReadU32(c.SP + 0x24);
        if (CpuTracking) Lw(17, c.SP + 0x24, c.S1);
        // lw $s0, 0x20($sp)
        c.S0 = mem.ReadU32(c.SP + 0x20);
        if (CpuTracking) Lw(16, c.SP + 0x20, c.S0);
        // addiu $sp, $sp, 0x30
        prev = c.SP;
        c.SP += unchecked((uint)(short)0x30);
        if (CpuTracking) Addi(29, 29, unchecked((short)0x30), c.SP, prev);
    }
}
