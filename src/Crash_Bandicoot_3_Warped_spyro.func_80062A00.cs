using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80062A00(CpuContext c, IMemory m) {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory makes the cast
        // throw before any state changes.
        PSMemory sharedMem = (PSMemory)m;
        // 0x80062A00: addiu $sp, $sp, -0x28
        uint old_sp_8680 = c.SP;
        // Reserves a 40-byte frame. RA, S1 and S0 are saved at +32, +28 and +24, and +16 holds the
        // one-byte mode parameter. The exit path adds the same 40 back, so both adjustments must
        // change together.
        c.SP = unchecked(c.SP + unchecked((uint)(int)(-40)));
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, old_sp_8680);
        // 0x80062A04: sw       $s1, 0x1c($sp)
        sharedMem.WriteU32(c.SP + 28, c.S1);
        // S1 must be saved before it is overwritten with the argument, because the caller expects
        // it restored on return.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // 0x80062A08: move     $s1, $a0
        c.S1 = c.A0;
        // The incoming A0 is kept in S1 because A0 is reused as a call argument. S1 then picks the
        // branch later: zero skips the stop/seek sequence and, when the mode already matches,
        // skips resending the mode.
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, c.S1);
        // 0x80062A0C: move     $a0, $zero
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 0, c.A0);
        // 0x80062A10: sw       $ra, 0x20($sp)
        sharedMem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        // 0x80062A14: sw       $s0, 0x18($sp)
        sharedMem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // 0x80062A14: jal      0x800628A0
        c.RA = 0x80062A1Cu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Both callbacks are cleared by passing zero before anything is re-sent, so no stale
        // handler runs while the drive is being reprogrammed.
        CdSyncCallback_spyro(c, m);
        // 0x80062A20: move     $a0, $zero
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 0, c.A0);
        // 0x80062A1C: jal      0x80062948
        c.RA = 0x80062A24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CdReadyCallback_spyro(c, m);
        // 0x80062A2C: lui      $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // 0x80062A30: addiu    $v0, $v0, -0x1054
        uint old_v0 = c.V0;
        // 0x80070000 - 4180 = 0x8006EFAC. Bit 0 of the word there decides whether the data
        // callback is cleared now and installed again later.
        c.V0 = unchecked(c.V0 + unchecked((uint)(int)(-4180)));
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)(-4180)), c.V0, old_v0);
        // 0x80062A34: lw       $v0, 0x0($v0)
        c.V0 = sharedMem.ReadU32((c.V0 + 0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0, c.V0);
        // 0x80062A38: andi     $v0, $v0, 0x1
        uint old_v0_9359 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 1, c.V0, old_v0_9359);
        // 0x80062A3C: bnez     $v0, L_80062A58
        if (c.V0 != 0u) {
            // 0x80062A40: move     $a0, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);
            // 0x80062A40: jal      0x80062A88
            c.RA = 0x80062A48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Clears the data callback only when bit 0 of that flag word is set. The same bit
            // gates installing it again further down.
            CdDataCallback_spyro(c, m);
        }
        // 0x80062A48: jal      0x80062AB0
        c.RA = 0x80062A50u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CdStatus_spyro(c, m);
        // 0x80062A50: andi     $v0, $v0, 0x10
        uint old_v0_7228 = c.V0;
        // Bit 0x10 of the status byte marks the error state that takes the restart path instead of
        // the normal restore.
        c.V0 = c.V0 & 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 16, c.V0, old_v0_7228);
        // 0x80062A54: bnez     $v0, L_80062AF8
        if (c.V0 != 0u) {
            // li       $a0, -0x1
            c.A0 = unchecked((uint)(int)(-1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            // 0x80062A5C: jal      0x80060960
            c.RA = 0x80062A64u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // VSync(-1) returns a counter. Its low 6 bits are zero once every 64 values, and only
            // then is the message printed, which rate-limits the log.
            VSync_spyro(c, m);
            // 0x80062A68: andi     $v0, $v0, 0x3f
            uint old_v0_4763 = c.V0;
            c.V0 = c.V0 & 63u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 63, c.V0, old_v0_4763);
            // 0x80062A6C: bnez     $v0, L_80062A84
            if (c.V0 != 0u) {
                // 0x80062A70: li       $a0, 0x1
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            else {
                // 0x80062A74: li       $a0, 0x1
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                // 0x80062A78: lui      $a0, 0x8001
                c.A0 = 0x80010000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                // 0x80062A7C: addiu    $a0, $a0, 0x2014
                uint old_a0 = c.A0;
                c.A0 = c.A0 + 8212u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 8212, c.A0, old_a0);
                // 0x80062A78: jal      0x80082334
                c.RA = 0x80062A80u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // A0 is reloaded with 1 after puts because the call may have changed it, and
                // CdControlF needs command 1 as its first argument.
                puts(c, m);
                // 0x80062A88: li       $a0, 0x1
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            // 0x80062A8C: move     $a1, $zero
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 0, c.A1);
            // 0x80062A84: jal      0x80061B68
            c.RA = 0x80062A8Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // A non-blocking command 1 with no parameters, issued while the drive reports the
            // error bit.
            CdControlF_spyro(c, m);
            // 0x80062A94: li       $a0, -0x1
            c.A0 = unchecked((uint)(int)(-1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            // 0x80062A8C: jal      0x80060960
            c.RA = 0x80062A94u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Stores the current VSync counter at 0x80070000-4200, then stores -1 into the status
            // word at -4208, so this path always returns -1.
            VSync_spyro(c, m);
            // 0x80062A9C: lui      $at, 0x8007
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            // 0x80062AA0: sw       $v0, -0x1068($at)
            sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4200)), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4200)), c.V0);
            // 0x80062AA4: li       $v0, -0x1
            c.V0 = unchecked((uint)(int)(-1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // 0x80062AA8: lui      $at, 0x8007
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            // 0x80062AAC: sw       $v0, -0x1070($at)
            sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4208)), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4208)), c.V0);
        }
        else {
            // Set when a failed CdControl has already stored -1 in the status word at
            // 0x80070000-4208. It stops the later steps, so the function falls straight through to
            // the common epilogue and returns that -1.
            bool finished = false;
            // 0x80062AB0: beqz     $s1, L_80062B48
            if (c.S1 != 0u) {
                // 0x80062AB4: lui      $a0, 0x8001
                c.A0 = 0x80010000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                // 0x80062AB8: addiu    $a0, $a0, 0x202c
                uint old_a0_8320 = c.A0;
                c.A0 = c.A0 + 8236u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 8236, c.A0, old_a0_8320);
                // 0x80062AC0: jal      0x80082334
                c.RA = 0x80062AC8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The same message address pattern as the restart path; this one is printed only
                // when S1 is nonzero.
                puts(c, m);
                // 0x80062AC4: li       $a0, 0x9
                c.A0 = 9u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                // 0x80062AC8: move     $a1, $zero
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 0, c.A1);
                // 0x80062ACC: move     $a2, $zero
                c.A2 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                // 0x80062AD0: jal      0x80061B00
                c.RA = 0x80062AD8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Command 9 with no parameters, followed by command 2 with the position returned
                // by CdLastPos. A zero result from the second CdControl counts as failure and ends
                // the function with -1.
                CdControl_spyro(c, m);
                // 0x80062AD8: jal      0x8006213C
                c.RA = 0x80062AE0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CdLastPos_spyro(c, m);
                // 0x80062AE0: li       $a0, 0x2
                c.A0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                // 0x80062AE4: move     $a1, $v0
                c.A1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 2, c.A1);
                // 0x80062AE8: move     $a2, $zero
                c.A2 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                // 0x80062AE8: jal      0x80061B00
                c.RA = 0x80062AF0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // CdControl returns zero on failure, so the else branch is the failure case, not
                // the success case.
                CdControl_spyro(c, m);
                // 0x80062AF4: beqz     $v0, L_80062B08
                if (c.V0 != 0u) {
                // 0x80062AFC: li       $v0, -0x1
                    c.V0 = unchecked((uint)(int)(-1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else {
                    // 0x80062B00: li       $v0, -0x1
                    c.V0 = unchecked((uint)(int)(-1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                // 0x80062B04: lui      $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                // 0x80062B08: sw       $v0, -0x1070($at)
                    sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4208)), c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4208)), c.V0);
                    finished = true;
                }
            }
            if (!finished) {
                // 0x80062B08: jal      0x80060B4C
                c.RA = 0x80062B10u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Flushes before reading the saved mode, so the mode is compared after pending
                // activity is cleared.
                CdFlush_spyro(c, m);
                // 0x80062B14: lui      $v0, 0x8007
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // 0x80062B18: addiu    $v0, $v0, -0x1078
                uint old_v0_8144 = c.V0;
                // 0x80070000 - 4216 = 0x8006EF88 holds the desired mode. Its low byte goes to the
                // stack at SP+16, where the command parameter pointer points.
                c.V0 = c.V0 + unchecked((uint)(int)(-4216));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)(-4216)), c.V0, old_v0_8144);
                // 0x80062B1C: lw       $s0, 0x0($v0)
                c.S0 = sharedMem.ReadU32((c.V0 + 0));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(16, c.V0, c.S0);
                // 0x80062B20: sb       $s0, 0x10($sp)
                sharedMem.WriteU8(c.SP + 16, (byte)(c.S0));
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 16, c.S0);
                // 0x80062B24: andi     $s0, $s0, 0xff
                uint old_s0 = c.S0;
                // Only the low byte is compared with CdMode. For example, 0x1A0 stored here
                // compares as 0xA0.
                c.S0 = c.S0 & 255u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(16, 16, 255, c.S0, old_s0);
                // 0x80062B24: jal      0x80060C28
                c.RA = 0x80062B2Cu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CdMode_spyro(c, m);
                // Command 14 sets the mode. It is sent when the mode differs, or when it matches
                // but S1 is nonzero. It is skipped only when the mode already matches and S1 is
                // zero.
                bool sendMode = true;
                // 0x80062B2C: bne      $s0, $v0, L_80062B40
                if (c.S0 != c.V0) {
                    // 0x80062B30: li       $a0, 0xe
                    c.A0 = 14u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                }
                else {
                    // 0x80062B34: li       $a0, 0xe
                    c.A0 = 14u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    // 0x80062B38: beqz     $s1, L_80062B48
                    if (c.S1 == 0u)
                        sendMode = false;
                }
                if (sendMode) {
                    // 0x80062B44: addiu    $a1, $sp, 0x10
                    uint old_sp_a1 = c.SP;
                    // The parameter pointer is SP+16, the byte just written from the saved mode.
                    // That byte must stay in place until CdControl returns.
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 29, 16, c.A1, old_sp_a1);
                    // 0x80062B48: move     $a2, $zero
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(6, 0, c.A2);
                    // 0x80062B40: jal      0x80061B00
                    c.RA = 0x80062B48u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CdControl_spyro(c, m);
                    // 0x80062B54: beqz     $v0, L_80062B68
                    if (c.V0 != 0u) {
                // 0x80062B58: li       $v0, -0x1
                        c.V0 = unchecked((uint)(int)(-1));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        // 0x80062B60: li       $v0, -0x1
                        c.V0 = unchecked((uint)(int)(-1));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                // 0x80062B64: lui      $at, 0x8007
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                // 0x80062B68: sw       $v0, -0x1070($at)
                        sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4208)), c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4208)), c.V0);
                        // As with the seek command, a zero result from setting the mode stores -1
                        // and skips the rest of the restore.
                        finished = true;
                    }
                }
                if (!finished) {
                    // 0x80062B60: jal      0x8006213C
                    c.RA = 0x80062B68u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CdLastPos_spyro(c, m);
                    // 0x80062B74: move     $a0, $v0
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 2, c.A0);
                    // 0x80062B68: jal      0x8006201C
                    c.RA = 0x80062B70u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // The last position is converted to a sector number and stored at
                    // 0x80070000-4196.
                    CdPosToInt_spyro(c, m);
                    // 0x80062B7C: lui      $a0, 0x8006
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    // 0x80062B80: addiu    $a0, $a0, 0x2634
                    uint old_a0_8356 = c.A0;
                    c.A0 = c.A0 + 9780u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 9780, c.A0, old_a0_8356);
                    // 0x80062B84: lui      $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    // 0x80062B88: sw       $v0, -0x1064($at)
                    sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4196)), c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4196)), c.V0);
                    // 0x80062B80: jal      0x80062948
                    c.RA = 0x80062B88u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // The ready callback is installed again at 0x80062634, undoing the clear at
                    // the start of the function.
                    CdReadyCallback_spyro(c, m);
                    // 0x80062B94: lui      $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // 0x80062B98: lw       $v0, -0x1054($v0)
                    c.V0 = sharedMem.ReadU32((c.V0 + unchecked((uint)(int)(-4180))));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0 + unchecked((uint)(int)(-4180)), c.V0);
                    // 0x80062B9C: andi     $v0, $v0, 0x1
                    uint old_v0_5323 = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 1, c.V0, old_v0_5323);
                    // 0x80062BA0: beqz     $v0, L_80062BB8
                    if (c.V0 == 0u) {
                        // 0x80062BA4: li       $a0, 0x6
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                    }
                    else {
                        // li       $a0, 0x6
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        // 0x80062BAC: lui      $a0, 0x8006
                        c.A0 = 0x80060000u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, c.A0);
                        uint old_a0_2884 = c.A0;
                        // 0x80062BB0: addiu    $a0, $a0, 0x2904
                        c.A0 = c.A0 + 10500u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 4, 10500, c.A0, old_a0_2884);
                        // 0x80062BA8: jal      0x80062A88
                        c.RA = 0x80062BB0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CdDataCallback_spyro(c, m);
                        // 0x80062BB8: li       $a0, 0x6
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                    }
                    // 0x80062BBC: lui      $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // 0x80062BC0: lw       $v0, -0x1080($v0)
                    c.V0 = sharedMem.ReadU32((c.V0 + unchecked((uint)(int)(-4224))));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0 + unchecked((uint)(int)(-4224)), c.V0);
                    // 0x80062BC4: move     $a1, $zero
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 0, c.A1);
                    // 0x80062BC8: lui      $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    // 0x80062BCC: sw       $v0, -0x107c($at)
                    sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4220)), c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4220)), c.V0);
                    // 0x80062BC8: jal      0x80061B68
                    c.RA = 0x80062BD0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Command 6, non-blocking, with A1 = 0 (no parameter pointer).
                    CdControlF_spyro(c, m);
                    // 0x80062BD8: lui      $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // 0x80062BDC: lw       $v0, -0x1084($v0)
                    c.V0 = sharedMem.ReadU32((c.V0 + unchecked((uint)(int)(-4228))));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0 + unchecked((uint)(int)(-4228)), c.V0);
                    // 0x80062BE0: li       $a0, -0x1
                    c.A0 = unchecked((uint)(int)(-1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    // 0x80062BE4: lui      $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    // 0x80062BE8: sw       $v0, -0x1070($at)
                    sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4208)), c.V0);
                    // The word at -4228 becomes the status at -4208, which is what the epilogue
                    // returns on this path.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4208)), c.V0);
                    // 0x80062BE4: jal      0x80060960
                    c.RA = 0x80062BECu;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    // 0x80062BF4: lui      $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    // 0x80062BF8: sw       $v0, -0x106c($at)
                    sharedMem.WriteU32(c.At + unchecked((uint)(int)(-4204)), c.V0);
                    // Records the VSync counter after the command, at -4204. The restart path
                    // writes to -4200 instead.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.At + unchecked((uint)(int)(-4204)), c.V0);
                }
            }
        }
        // 0x80062C00: lui      $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // 0x80062C04: lw       $v0, -0x1070($v0)
        c.V0 = sharedMem.ReadU32((c.V0 + unchecked((uint)(int)(-4208))));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + unchecked((uint)(int)(-4208)), c.V0);
        // 0x80062C08: lw       $ra, 0x20($sp)
        c.RA = sharedMem.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        // 0x80062C0C: lw       $s1, 0x1c($sp)
        c.S1 = sharedMem.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        // 0x80062C10: lw       $s0, 0x18($sp)
        c.S0 = sharedMem.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        // 0x80062C14: jr       $ra
        // 0x80062C18: addiu    $sp, $sp, 0x28
        uint old_sp = c.SP;
        // Releases exactly the 40 bytes reserved at entry. The saved registers were read back
        // first, because the frame memory is no longer owned once SP moves.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, old_sp);
    }
}
