using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// Static holder for the translated routines. Each routine works directly on the emulated CPU
/// context and memory.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022DA0(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // These hold source values read before a register is overwritten, so that PGXP tracking
        // sees the old operands.
        uint rtmp1, rtmp2; // temporary
        // addiu       $sp, $sp, -0x30
        { uint __old = c.SP; c.SP = unchecked(unchecked(c.SP - 48u)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __old); } }
        // sw          $s1, 0x14($sp)
        ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // move        $s1, $a0
        { c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); } }
        // sw          $s2, 0x18($sp)
        ps.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        // move        $s2, $a1
        { c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); } }
        // sw          $s3, 0x1C($sp)
        ps.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // move        $s3, $a2
        { c.S3 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); } }
        // sw          $s4, 0x20($sp)
        ps.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        // move        $s4, $a3
        { c.S4 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 7, c.S4); } }
        // sw          $s0, 0x10($sp)
        ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // move        $s0, $zero
        { c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); } }
        // lui         $v0, 0x8006
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // sw          $s5, 0x24($sp)
        ps.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        // addiu       $s5, $v0, 0x1030
        rtmp1 = c.V0; { c.S5 = unchecked(c.V0 + 4144u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, unchecked((short)4144), c.S5, rtmp1); } }
        // sw          $ra, 0x28($sp)
        ps.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
    // Interrupts are polled once per entry, so emulated interrupts stay serviced through long
    // lists.
    loop_1:
        Interrupts.Poll(c, m);
        // lw          $a0, 0x0($s2)
        c.A0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
        // andi        $v0, $a0, 0x1
        rtmp1 = c.A0; c.V0 = unchecked(c.A0 & 1u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, unchecked((ushort)1), c.V0, rtmp1); }
        // Bit 0 of the entry word picks the path. When it is clear, the word itself is passed to
        // the handler as the pointer, and the table lookup is skipped.
        if (c.V0 != 0u) goto L_800235FC;
        // srl         $v0, $a0, 13
        rtmp1 = c.A0; c.V0 = unchecked(c.A0 >> 13); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 13, c.V0, rtmp1); }
        // move        $s0, $a0
        { c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); } }
        // andi        $v0, $s3, 0x8
        rtmp1 = c.S3; c.V0 = unchecked(c.S3 & 8u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, unchecked((ushort)8), c.V0, rtmp1); }
        goto L_800236B0;
    // nop

    L_800235FC:
        // srl         $v0, $a0, 13
        rtmp1 = c.A0; c.V0 = unchecked(c.A0 >> 13); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 13, c.V0, rtmp1); }
        // lw          $v1, 0x8($s5)
        c.V1 = ps.ReadU32(c.S5 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 8u, c.V1); }
        // andi        $v0, $v0, 0x3FC
        rtmp1 = c.V0; c.V0 = unchecked(c.V0 & 1020u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)1020), c.V0, rtmp1); }
        // addu        $v0, $v0, $v1
        rtmp1 = c.V0; rtmp2 = c.V1; c.V0 = unchecked(rtmp1 + rtmp2); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, rtmp1, rtmp2); }
        // lw          $v1, 0x0($v0)
        c.V1 = ps.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
        // sltu        $v0, $s0, $v1
        rtmp1 = c.S0; rtmp2 = c.V1; c.V0 = (c.S0 < c.V1) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 16, 3, c.V0, rtmp1, rtmp2); }
        // A zero S0, as on the first pass, always takes the bucket head. Otherwise S0 keeps the
        // previous position when it lies at or past the head (S0 >= V1), so the search can resume
        // from there and need not restart at the bucket head.
        if (c.S0 == 0u) goto L_80023634;
        if (c.V0 == 0u) goto L_80023640;
        // nop

    L_80023634:
        // move        $s0, $v1
        { c.S0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); } }
    // Checks the candidate first. If its second word already equals the search key, the scan is
    // skipped.
    L_80023640:
        // lw          $v0, 0x4($s0)
        c.V0 = ps.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4u, c.V0); }
        if (c.V0 != c.A0) goto L_80023668;
        // andi        $v0, $s3, 0x8
        rtmp1 = c.S3; c.V0 = unchecked(c.S3 & 8u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, unchecked((ushort)8), c.V0, rtmp1); }
        goto L_800236B0;
    // nop

    L_80023668:
        // andi        $v0, $s3, 0x8
        rtmp1 = c.S3; c.V0 = unchecked(c.S3 & 8u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, unchecked((ushort)8), c.V0, rtmp1); }
        // addiu       $s0, $s0, 0x8
        rtmp1 = c.S0; { c.S0 = unchecked(c.S0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, rtmp1); } }
    // Scans forward in 8-byte steps with no bound and no count, so it only stops once some entry
    // at offset 4 holds the word in A0; the table has to contain a match or the scan runs past its
    // end.
    loop_16:
        Interrupts.Poll(c, m);
        // lw          $v0, 0x4($s0)
        c.V0 = ps.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4u, c.V0); }
        if (c.V0 == c.A0) goto L_800236A0;
        // addiu       $s0, $s0, 0x8
        rtmp1 = c.S0; { c.S0 = unchecked(c.S0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, rtmp1); } }
        goto loop_16;
    // nop

    L_800236A0:
        // addiu       $s0, $s0, 0x8
        rtmp1 = c.S0; { c.S0 = unchecked(c.S0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, rtmp1); } }
        // addiu       $s0, $s0, -0x8
        rtmp1 = c.S0; { c.S0 = unchecked(c.S0 + unchecked((uint)-8)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)-8), c.S0, rtmp1); } }
        // andi        $v0, $s3, 0x8
        rtmp1 = c.S3; c.V0 = unchecked(c.S3 & 8u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, unchecked((ushort)8), c.V0, rtmp1); }
    // Every path arrives here with V0 = S3 & 8, and S0 holds the resolved entry pointer, which
    // becomes A0 for either handler.
    L_800236B0:
        // move        $a0, $s0
        { c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); } }
        // beqz        $v0, L_800236F8
        if (c.V0 == 0u) goto L_800236F8;
        // nop

        // ori         $a1, $s3, 0x2
        rtmp1 = c.S3; { c.A1 = unchecked(c.S3 | 2u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 19, unchecked((ushort)2), c.A1, rtmp1); } }
        // move        $a2, $s4
        { c.A2 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); } }
        // li          $ra, 0x80022E60
        { c.RA = 2147626592u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
        // Flag bit 3 (0x8) picks this handler. It is called with A1 = S3 | 2 and A2 = S4, and
        // because S1 to S5 are callee-saved they still hold the loop state when it returns.
        func_800142B4(c, m);
        // addiu       $s2, $s2, 0x4
        rtmp1 = c.S2; { c.S2 = unchecked(c.S2 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, rtmp1); } }
        goto L_80023708;
    // nop

    L_800236F8:
        // andi        $v0, $s3, 0x4
        rtmp1 = c.S3; c.V0 = unchecked(c.S3 & 4u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, unchecked((ushort)4), c.V0, rtmp1); }
        // move        $a1, $s4
        { c.A1 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); } }
        // If flag bit 2 (0x4) is set, the value is negated in two's complement before the second
        // handler runs; for example 5 becomes 0xFFFFFFFB.
        if (c.V0 == 0u) goto L_80023720;
        // nop

        // negu        $a1, $a1
        rtmp2 = c.A1; { c.A1 = unchecked(0u - rtmp2); if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, 0, rtmp2); } }
    L_80023720:
        // move        $a0, $s0
        { c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); } }
        // li          $ra, 0x80022E80
        { c.RA = 2147626624u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
        // Flag bit 3 is clear here. This handler gets only A0 = entry pointer and A1 = the value,
        // which may have been negated.
        func_8001439C(c, m);
        // addiu       $s2, $s2, 0x4
        rtmp1 = c.S2; { c.S2 = unchecked(c.S2 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, rtmp1); } }
    // S1 holds the entry count taken from A0 and counts down to zero. An input count of 0 would
    // wrap to 0xFFFFFFFF instead of stopping, so callers must pass at least 1.
    L_80023708:
        // addiu       $s1, $s1, -0x1
        rtmp1 = c.S1; { c.S1 = unchecked(c.S1 + unchecked((uint)-1)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)-1), c.S1, rtmp1); } }
        if (c.S1 != 0u) goto loop_1;
        // nop

        // lw          $ra, 0x28($sp)
        c.RA = ps.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
        // lw          $s5, 0x24($sp)
        c.S5 = ps.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        // lw          $s4, 0x20($sp)
        c.S4 = ps.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        // lw          $s3, 0x1C($sp)
        c.S3 = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        // lw          $s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        // lw          $s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        // lw          $s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        // addiu       $sp, $sp, 0x30
        { uint __old = c.SP; c.SP = unchecked(unchecked(c.SP + 48u)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __old); } }
        // jr          $ra
        // nop
    }
}
