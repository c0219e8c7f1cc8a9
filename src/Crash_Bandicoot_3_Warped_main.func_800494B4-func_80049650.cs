using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Builds a 24-byte stack frame, saves RA at SP+16 because it makes nested calls, and always
    /// returns 0 in V0. Two words at 0x8008E198 and 0x8008E19C act as counters that rise by one per
    /// call and stop rising at 150.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800494B4(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // 0x800494B4: addiu $sp, $sp, -0x18
        c.SP = c.SP - 24;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + (uint)24);
        // 0x800494B8: lui $v1, 0x8008
        c.V1 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x800494BC: lw $v1, -0x1df4($v1)
        c.V1 = ram.ReadU32((uint)((int)c.V1 + -7668));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7668u, c.V1);
        // 0x800494C0: addiu $v0, $zero, 0x1
        c.V0 = 1u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x800494C4: sw $ra, 0x10($sp)
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // 0x800494C8: lui $at, 0x8008
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x800494CC: beq $v1, $zero, L_800494F4
        if (c.V1 == 0) {
            // 0x800494D0: sw $v0, -0x1de4($at)
            ram.WriteU32((uint)((int)c.At + -7652), c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7652u, c.V0);
        } else {
            // 0x800494D0: sw $v0, -0x1de4($at)
            ram.WriteU32((uint)((int)c.At + -7652), c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7652u, c.V0);
            // 0x800494D4: lui $a0, 0x8009
            c.A0 = 2147942400u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Holds the value before the add so the tracker gets the operand as it was.
            uint varg1 = c.A0;
            // 0x800494D8: addiu $a0, $a0, -0x2e68
            c.A0 = (uint)((int)c.A0 + -11880);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -11880, c.A0, varg1);
            // 0x800494DC: lw $v1, 0x0($a0)
            c.V1 = ram.ReadU32((uint)(c.A0 + 0));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0, c.V1);
            // 0x800494E0: nop

            // 0x800494E4: slti $v0, $v1, 0x96
            c.V0 = ((int)c.V1 < (int)150) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, c.V1);
            // 0x800494E8: beq $v0, $zero, L_800494F4
            if (c.V0 == 0) {
                // 0x800494EC: addiu $v0, $v1, 0x1
                c.V0 = (uint)((int)c.V1 + 1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            } else {
                // 0x800494EC: addiu $v0, $v1, 0x1
                c.V0 = (uint)((int)c.V1 + 1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                // 0x800494F0: sw $v0, 0x0($a0)
                ram.WriteU32((uint)(c.A0 + 0), c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0, c.V0);
            }
        }
        // 0x800494F4: lui $v0, 0x8008
        c.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x800494F8: lw $v0, -0x1df0($v0)
        c.V0 = ram.ReadU32((uint)((int)c.V0 + -7664));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7664u, c.V0);
        // 0x800494FC: nop

        // 0x80049500: bne $v0, $zero, L_80049528
        if (c.V0 == 0) {
            // 0x80049504: nop

            // 0x80049508: lui $a0, 0x8009
            c.A0 = 2147942400u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint varg2 = c.A0;
            // 0x8004950C: addiu $a0, $a0, -0x2e64
            c.A0 = (uint)((int)c.A0 + -11876);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -11876, c.A0, varg2);
            // 0x80049510: lw $v1, 0x0($a0)
            c.V1 = ram.ReadU32((uint)(c.A0 + 0));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0, c.V1);
            // 0x80049514: nop

            // 0x80049518: slti $v0, $v1, 0x96
            c.V0 = ((int)c.V1 < (int)150) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, c.V1);
            // 0x8004951C: beq $v0, $zero, L_80049528
            if (c.V0 == 0) {
                // 0x80049520: addiu $v0, $v1, 0x1
                c.V0 = (uint)((int)c.V1 + 1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            } else {
                // 0x80049520: addiu $v0, $v1, 0x1
                c.V0 = (uint)((int)c.V1 + 1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                // 0x80049524: sw $v0, 0x0($a0)
                ram.WriteU32((uint)(c.A0 + 0), c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0, c.V0);
            }
        }
        // 0x80049528: lui $v0, 0x8008
        c.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8004952C: lw $v0, -0x1e08($v0)
        c.V0 = ram.ReadU32((uint)((int)c.V0 + -7688));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7688u, c.V0);
        // 0x80049530: nop

        // 0x80049534: beq $v0, $zero, L_80049564
        if (c.V0 != 0) {
            // 0x80049538: nop

            // 0x8004953C: lui $v0, 0x8009
            c.V0 = 2147942400u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80049540: lw $v0, -0x2e50($v0)
            c.V0 = ram.ReadU32((uint)((int)c.V0 + -11856));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11856u, c.V0);
            // 0x80049544: nop

            // 0x80049548: jalr $v0
            c.RA = 2147784016;
            Dispatcher.Call(c, m, c.V0);
            // 0x8004954C: nop

            // 0x80049550: lui $v0, 0x8009
            c.V0 = 2147942400u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80049554: lw $v0, -0x2e48($v0)
            c.V0 = ram.ReadU32((uint)((int)c.V0 + -11848));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11848u, c.V0);
            // 0x80049558: nop

            // 0x8004955C: jalr $v0
            c.RA = 2147784036;
            Dispatcher.Call(c, m, c.V0);
        }
        // 0x80049564: lui $v0, 0x8008
        c.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80049568: lw $v0, -0x1e0c($v0)
        c.V0 = ram.ReadU32((uint)((int)c.V0 + -7692));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7692u, c.V0);
        // 0x8004956C: nop

        // 0x80049570: beq $v0, $zero, L_80049640
        if (c.V0 != 0) {
            // 0x80049574: nop

            // 0x80049578: lui $v1, 0x8008
            c.V1 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x8004957C: lw $v1, -0x1df4($v1)
            c.V1 = ram.ReadU32((uint)((int)c.V1 + -7668));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7668u, c.V1);
            // 0x80049580: lui $v0, 0x8008
            c.V0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80049584: lw $v0, -0x1df0($v0)
            c.V0 = ram.ReadU32((uint)((int)c.V0 + -7664));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7664u, c.V0);
            // 0x80049588: nop

            uint varg4 = c.V0;
            uint varg3 = c.V1;
            // 0x8004958C: slt $v0, $v0, $v1
            c.V0 = ((int)varg4 < (int)varg3) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, varg4, varg3);
            // 0x80049590: bne $v0, $zero, L_80049640
            if (c.V0 == 0) {
                // 0x80049594: nop

                // 0x80049598: jal func_80049774
                c.RA = 2147784096;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80049774(c, m);
                // 0x8004959C: nop

                // 0x800495A0: lui $v0, 0x8008
                c.V0 = 2147876864u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x800495A4: lw $v0, -0x1df4($v0)
                c.V0 = ram.ReadU32((uint)((int)c.V0 + -7668));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7668u, c.V0);
                // 0x800495A8: lui $at, 0x8008
                c.At = 2147876864u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // 0x800495AC: bne $v0, $zero, L_800495D0
                if (c.V0 != 0) {
                    // 0x800495B0: sw $zero, -0x1dfc($at)
                    ram.WriteU32((uint)((int)c.At + -7676), 0u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 7676u, 0u);
                } else {
                    // 0x800495B0: sw $zero, -0x1dfc($at)
                    ram.WriteU32((uint)((int)c.At + -7676), 0u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 7676u, 0u);
                    // 0x800495B4: lui $a0, 0x8008
                    c.A0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // 0x800495B8: lw $a0, -0x1e10($a0)
                    c.A0 = ram.ReadU32((uint)((int)c.A0 + -7696));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7696u, c.A0);
                    // 0x800495BC: lui $v0, 0x8009
                    c.V0 = 2147942400u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x800495C0: lw $v0, -0x2e4c($v0)
                    c.V0 = ram.ReadU32((uint)((int)c.V0 + -11852));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11852u, c.V0);
                    // 0x800495C4: nop

                    // 0x800495C8: jalr $v0
                    c.RA = 2147784144;
                    Dispatcher.Call(c, m, c.V0);
                }
                // 0x800495D0: lui $v0, 0x8008
                c.V0 = 2147876864u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x800495D4: lw $v0, -0x1df0($v0)
                c.V0 = ram.ReadU32((uint)((int)c.V0 + -7664));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7664u, c.V0);
                // 0x800495D8: nop

                // 0x800495DC: beq $v0, $zero, L_80049620
                if (c.V0 != 0) {
                    // 0x800495E0: nop

                    // 0x800495E4: lui $a0, 0x8008
                    c.A0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // 0x800495E8: lw $a0, -0x1e10($a0)
                    c.A0 = ram.ReadU32((uint)((int)c.A0 + -7696));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7696u, c.A0);
                    // 0x800495EC: lui $v0, 0x8009
                    c.V0 = 2147942400u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x800495F0: lw $v0, -0x2e4c($v0)
                    c.V0 = ram.ReadU32((uint)((int)c.V0 + -11852));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11852u, c.V0);
                    // 0x800495F4: nop

                    uint varg5 = c.A0;
                    // 0x800495FC: addiu $a0, $a0, 0xf0
                    c.A0 = (uint)((int)c.A0 + 240);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 240, c.A0, varg5);
                    // 0x800495F8: jalr $v0
                    c.RA = 2147784192;
                    Dispatcher.Call(c, m, c.V0);
                    // 0x80049600: j L_80049620
                    // 0x80049604: nop

                }
                // Loops while the word at 0x8007E210 is not less than the index at 0x8007E1FC,
                // compared as signed. This routine never writes either word, so leaving the loop
                // depends on func_800498F4 or the interrupt poll changing one of them.
                while (true) {
                    // 0x80049620: lui $v1, 0x8008
                    c.V1 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // 0x80049624: lw $v1, -0x1e04($v1)
                    c.V1 = ram.ReadU32((uint)((int)c.V1 + -7684));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7684u, c.V1);
                    // 0x80049628: lui $v0, 0x8008
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x8004962C: lw $v0, -0x1df0($v0)
                    c.V0 = ram.ReadU32((uint)((int)c.V0 + -7664));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7664u, c.V0);
                    // 0x80049630: nop

                    uint varg7 = c.V0;
                    uint varg6 = c.V1;
                    // 0x80049634: slt $v0, $v0, $v1
                    c.V0 = ((int)varg7 < (int)varg6) ? 1u : 0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, varg7, varg6);
                    // 0x80049638: beq $v0, $zero, L_80049608
                    uint varg8 = c.V1;
                    // 0x8004963C: sll $a0, $v1, 4
                    c.A0 = c.V1 << 4;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, varg8);
                    if (c.V0 != 0) break;
                    // Gives pending interrupts a chance to run on each pass. Without it the
                    // counters this loop waits on might never move.
                    Interrupts.Poll(c, m);
                    uint varg10 = c.A0;
                    uint varg9 = c.V1;
                    // 0x80049608: subu $a0, $a0, $v1
                    c.A0 = varg10 - varg9;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, varg10, varg9);
                    // 0x8004960C: lui $v0, 0x8008
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x80049610: lw $v0, -0x1e10($v0)
                    c.V0 = ram.ReadU32((uint)((int)c.V0 + -7696));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7696u, c.V0);
                    uint varg11 = c.A0;
                    // 0x80049614: sll $a0, $a0, 4
                    c.A0 = c.A0 << 4;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, varg11);
                    uint varg12 = c.V0;
                    uint varg13 = c.A0;
                    // 0x8004961C: addu $a0, $v0, $a0
                    c.A0 = varg12 + varg13;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, varg12, varg13);
                    // 0x80049618: jal func_800498F4
                    c.RA = 2147784224;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800498F4(c, m);
                }
            }
        }
        // 0x80049640: lw $ra, 0x10($sp)
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // 0x80049644: move $v0, $zero
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        uint varg14 = c.SP;
        // 0x80049648: jr $ra
        // 0x8004964C: addiu $sp, $sp, 0x18
        c.SP = c.SP + 24;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, varg14);
        return;
    }

    /// <summary>
    /// Returns the flag at 0x8007E21C in V0 and clears it to zero. A second call before
    /// func_800494B4 runs again returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049650(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // 0x80049650: lui $v0, 0x8008
        c.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80049654: lw $v0, -0x1de4($v0)
        c.V0 = ram.ReadU32((uint)((int)c.V0 + -7652));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7652u, c.V0);
        // 0x80049658: lui $at, 0x8008
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x8004965C: jr $ra
        // 0x80049660: sw $zero, -0x1de4($at)
        ram.WriteU32((uint)((int)c.At + -7652), 0u);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 7652u, 0u);
        return;
    }
}
