using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Each tracking call follows the register or memory change it records and is given both new
    /// and old values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025C0C(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory; any other implementation
        // throws here.
        PSMemory ram = (PSMemory)m;
        uint temp;
        temp = c.SP;
        c.SP = c.SP - 40u;
        // The 40-byte frame covers the saved RA at SP+0x20 and the stack arguments at SP+0x10 to
        // SP+0x18; both frame sizes keep SP 8-byte aligned.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, temp); // addiu $sp, $sp, -0x28
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // hi: li $v0, 3
        ram.WriteU32(c.SP + 0x00000014, c.V0); // sw $v0, 0x14($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000014, c.V0); // sw $v0, 0x14($sp)
        c.V0 = 0x00000120u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // hi: li $v0, 288
        ram.WriteU32(c.SP + 0x00000018, c.V0); // sw $v0, 0x18($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000018, c.V0); // sw $v0, 0x18($sp)
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8006
        uint _a = c.V0; c.V0 = c.V0 + 0x00005C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5C90), c.V0, _a); // addiu $v0, $v0, 0x5c90
        c.A1 = 0x130u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // hi: li $a1, 304
        // RA is saved before the call overwrites it and reloaded afterwards, so the caller's
        // return address survives the nested call.
        ram.WriteU32(c.SP + 0x00000020, c.RA); // sw $ra, 0x20($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000020, c.RA); // sw $ra, 0x20($sp)
        ram.WriteU32(c.SP + 0x00000010, 0u); // sw $zero, 0x10($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x00000010, 0u); // sw $zero, 0x10($sp)
        // Both routines read from the same table at 0x80065C90: this one uses offsets 0xD4 and
        // 0xE0, the next one 0xDC and 0xE0.
        c.A0 = ram.ReadU32(c.V0 + 0x000000D4); // lw $a0, 0xd4($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x000000D4, c.A0); // lw $a0, 0xd4($v0)
        c.A2 = ram.ReadU32(c.V0 + 0x000000E0); // lw $a2, 0xe0($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x000000E0, c.A2); // lw $a2, 0xe0($v0)
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); // move $a3, $zero
        // RA is set to the address after the original call so callees that compare it can tell a
        // normal return from an unwind.
        c.RA = 0x80025C44u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // hi: jal 0x80032df8
        func_80032DF8(c, m); // jal 0x80032df8
        c.RA = ram.ReadU32(c.SP + 0x00000020); // lw $ra, 0x20($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000020, c.RA); // lw $ra, 0x20($sp)
        temp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, temp); // addiu $sp, $sp, 0x28
    }

    /// <summary>
    /// Returns in V0 the coordinate chosen or scaled from the looked-up record, or zero when the
    /// lookup finds nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025C54(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint temp;
        temp = c.SP;
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC8), c.SP, temp); // addiu $sp, $sp, -0x38
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8006
        uint _a = c.V0; c.V0 = c.V0 + 0x00005C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5C90), c.V0, _a); // addiu $v0, $v0, 0x5c90
        c.A1 = 0x16Eu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // hi: li $a1, 366
        ram.WriteU32(c.SP + 0x00000030, c.RA); // sw $ra, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000030, c.RA); // sw $ra, 0x30($sp)
        c.A0 = ram.ReadU32(c.V0 + 0x000000DC); // lw $a0, 0xdc($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x000000DC, c.A0); // lw $a0, 0xdc($v0)
        c.A2 = ram.ReadU32(c.V0 + 0x000000E0); // lw $a2, 0xe0($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x000000E0, c.A2); // lw $a2, 0xe0($v0)
        c.V0 = 0x00000003u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // hi: li $v0, 3
        ram.WriteU32(c.SP + 0x00000014, c.V0); // sw $v0, 0x14($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000014, c.V0); // sw $v0, 0x14($sp)
        // The word at SP+0x18 holds the address of the frame slot at SP+0x28, giving the callee
        // somewhere in this frame to write a result.
        uint _b = c.SP; c.V0 = c.SP + 0x00000028;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, _b); // addiu $v0, $sp, 0x28
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); // move $a3, $zero
        ram.WriteU32(c.SP + 0x00000010, 0u); // sw $zero, 0x10($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x00000010, 0u); // sw $zero, 0x10($sp)
        ram.WriteU32(c.SP + 0x00000018, c.V0); // sw $v0, 0x18($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000018, c.V0); // sw $v0, 0x18($sp)
        ram.WriteU32(c.SP + 0x0000001C, 0u); // sw $zero, 0x1c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x0000001C, 0u); // sw $zero, 0x1c($sp)
        ram.WriteU32(c.SP + 0x00000020, 0u); // sw $zero, 0x20($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x00000020, 0u); // sw $zero, 0x20($sp)
        c.RA = 0x80025C94u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // hi: jal 0x80032710
        func_80032710(c, m); // jal 0x80032710
        // If the callee changed RA, control is unwinding to another caller, so this frame is
        // abandoned without restoring RA or SP.
        if (c.RA != 0x80025C94u) { return; }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1); // move $a1, $v0
        // A null pointer from func_80032710 means the lookup failed; the routine then returns zero
        // in V0 and skips every read through A1.
        if (c.A1 == 0) { // beqz $a1
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
        } else { c.V0 = 0u;
        // This zeroing mirrors the branch delay slot, which runs on both paths; V0 is overwritten
        // on the next line.
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8006
            c.A2 = ram.ReadU32(c.V0 - 0x00003920); // lw $a2, -0x3920($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 0x00003920, c.A2); // lw $a2, -0x3920($v0)
            c.A0 = (uint)(int)(short)ram.ReadU16(c.A1); // lh $a0, 0x0($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1, c.A0); // lh $a0, 0x0($a1)
            // A2 selects the result: zero returns the halfword at offset 0 of the found record,
            // 1024 returns the one at offset 2, and any other value scales through func_80031E10.
            if (c.A2 == 0) { // beqz $a2
                c.V0 = 0x00000400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // hi: li $v0, 1024
            } else { c.V0 = 0x00000400u;
            // Delay-slot copy of the load of 1024, needed here because the following comparison
            // against A2 reads V0.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // hi: li $v0, 1024
                c.A1 = (uint)(int)(short)ram.ReadU16(c.A1 + 0x00000002); // lh $a1, 0x2($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 0x00000002, c.A1); // lh $a1, 0x2($a1)
                if (c.A2 == c.V0) { // beq $a2, $v0
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0); // move $a0, $a1
                } else {
                    // Arithmetic shift keeps the sign, so a negative A2 stays negative; for
                    // example 2048 becomes 512 and -8 becomes -2.
                    temp = c.A2; c.A2 = (uint)((int)c.A2 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 2, c.A2, temp); // sra $a2, $a2, 2
                    c.RA = 0x80025CD0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // hi: jal 0x80031e10
                    func_80031E10(c, m); // jal 0x80031e10
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0); // move $a0, $v0
                } }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0); // move $v0, $a0
        }
        c.RA = ram.ReadU32(c.SP + 0x00000030); // lw $ra, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000030, c.RA); // lw $ra, 0x30($sp)
        temp = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, temp); // addiu $sp, $sp, 0x38
    }
}
