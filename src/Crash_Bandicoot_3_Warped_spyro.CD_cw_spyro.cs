/*
 * Sends one numbered command with its parameter bytes to memory-mapped locations and can wait for
 * it to finish, acting on a CpuContext and guest memory one MIPS instruction at a time. Each
 * instruction's effect is followed by a PGXP notification when Pgxp.CpuTracking is on. The command
 * byte indexes several word tables near 0x8006_E000 for a trace name, a parameter byte count and a
 * flag for the second status byte. The method then calls CD_sync_spyro, clears two status bytes,
 * copies the parameters and writes the command byte. In blocking mode it polls VSync_spyro until
 * the status byte at 0x8006_EF40 turns nonzero or a timeout fires. While it waits it drains
 * pending events through func_800603EC and the handlers stored at 0x8006_EC60/0x8006_EC64, then
 * copies 8 result bytes out and returns 0, -1 or -2 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Inputs in registers: A0 holds the command (only its low 8 bits are used), A1 points to the
    /// parameter bytes, A2 points to an optional 8-byte result buffer and A3 selects non-blocking
    /// mode when nonzero. V0 returns -2 when parameters are required but A1 is zero, and -1 on a
    /// timeout or when the final status byte equals 5. It returns 0 otherwise, including straight
    /// after sending in non-blocking mode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw_spyro(CpuContext c, IMemory m) {
        // Every read and write below goes through PSMemory, so the IMemory passed in must be that
        // type or the cast throws InvalidCastException.
        var ps = (PSMemory)m;
        // lui $v0, 0x8007
        c.V0 = 0x8007_0000;
        // The PGXP call after each step reports the register or memory value just produced, so the
        // tracker's view stays in step with the emulated CPU state.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x1394($v0)
        c.V0 = ps.ReadU32((c.V0 - 0x1394));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x1394), c.V0);
        // addiu $sp, $sp, -0x48
        {
            uint tmp___ = c.SP;
            // Opens a 0x48-byte frame. Offsets 0x28 through 0x40 hold the saved S0–S5 and RA that
            // Epilogue reads back, and offset 0x10 is filled later as the fifth printf argument.
            c.SP = (uint)(c.SP + -0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x48)), c.SP, tmp___);
        }
        // sw $s1, 0x2C($sp)
        ps.WriteU32((c.SP + 0x2C), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 0x2C), c.S1);
        // move $s1, $a1
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // sw $s5, 0x3C($sp)
        ps.WriteU32((c.SP + 0x3C), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 0x3C), c.S5);
        // move $s5, $a2
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        // sw $s2, 0x30($sp)
        ps.WriteU32((c.SP + 0x30), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 0x30), c.S2);
        // move $s2, $a3
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // sw $s0, 0x28($sp)
        ps.WriteU32((c.SP + 0x28), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x28), c.S0);
        // move $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // sw $ra, 0x40($sp)
        ps.WriteU32((c.SP + 0x40), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x40), c.RA);
        // sw $s4, 0x38($sp)
        ps.WriteU32((c.SP + 0x38), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 0x38), c.S4);
        // slti $v0, $v0, 0x2
        {
            uint tmp___ = c.V0;
            // Signed compare, so a negative debug level also skips the trace print.
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, tmp___);
        }
        // bne $v0, $zero
        if ((uint)c.V0 != 0u) {
            // sw $s3, 0x34($sp)
            ps.WriteU32((c.SP + 0x34), c.S3);
            // The S3 save happens on both paths because it sits in the branch delay slot; the save
            // must happen before Epilogue restores S3.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x34), c.S3);
        } else {
            // sw $s3, 0x34($sp)
            ps.WriteU32((c.SP + 0x34), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x34), c.S3);
            // andi $v0, $s0, 0xFF
            {
                uint tmp___ = c.S0;
                // Trace path: the command byte times 4 indexes a word table at 0x8006_EC88.
                c.V0 = c.S0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0xFF)), c.V0, tmp___);
            }
            // sll $v0, $v0, 2
            {
                uint tmp___ = c.V0;
                c.V0 = (uint)(c.V0 << ((int)2 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp___);
            }
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // addu $at, $at, $v0
            {
                uint tmp___ = c.At;
                uint tmp2___ = c.V0;
                c.At = (uint)(tmp___ + tmp2___);
                // Example for command 0x0E: 0x0E << 2 = 0x38, so At = 0x8007_0038 and the load
                // below reads 0x8007_0038 - 0x1378 = 0x8006_ECC0.
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tmp___, tmp2___);
            }
            // lw $a1, -0x1378($at)
            c.A1 = ps.ReadU32((c.At - 0x1378));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.At - 0x1378), c.A1);
            // lui $a0, 0x8001
            c.A0 = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0, $a0, 0x1D98
            {
                uint tmp___ = c.A0;
                c.A0 = (uint)(c.A0 + 0x1D98);
                // A0 becomes the format-string address 0x8001_1D98 and A1 the table word, so
                // printf receives the format and one argument.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1D98)), c.A0, tmp___);
            }
            // jal printf
            c.RA = 0x8006_0F24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // RA is set to the guest return address before each call so the callee sees the same
            // link value a real jal would produce.
            printf(c, m);
        }
        // andi $v0, $s0, 0xFF
        {
            uint tmp___ = c.S0;
            // V1 = command * 4 is kept live: it indexes the table read here and is reused
            // unchanged by the name lookup in the failure branch further down.
            c.V0 = c.S0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0xFF)), c.V0, tmp___);
        }
        // sll $v1, $v0, 2
        {
            uint tmp___ = c.V0;
            c.V1 = (uint)(c.V0 << ((int)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, tmp___);
        }
        // lui $at, 0x8007
        c.At = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // addu $at, $at, $v1
        {
            uint tmp___ = c.At;
            uint tmp2___ = c.V1;
            c.At = (uint)(tmp___ + tmp2___);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, tmp___, tmp2___);
        }
        // lw $v0, -0x1158($at)
        c.V0 = ps.ReadU32((c.At - 0x1158));
        // Word table at 0x8006_EEA8, indexed by command. The same table is read again later as the
        // parameter byte count (0x8006_EDA8 + 0x100 = 0x8006_EEA8), so a nonzero entry means the
        // command takes parameters.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.At - 0x1158), c.V0);
        // Commands with a zero count skip the null-parameter check. A0 is set to 0 on both paths,
        // and that zero becomes CD_sync_spyro's first argument.
        if ((uint)c.V0 == 0u) {
            // move $a0, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            // move $a0, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // bne $s1, $zero
            if ((uint)c.S1 == 0u) {
                // lui $v0, 0x8007
                c.V0 = 0x8007_0000;
                // The command needs parameter bytes but S1 is zero; the debug level decides
                // whether a message is printed before returning -2.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw $v0, -0x1394($v0)
                c.V0 = ps.ReadU32((c.V0 - 0x1394));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x1394), c.V0);
                // blez $v0
                if ((int)c.V0 <= 0) {
                    // li $v0, 0xFFFFFFFE
                    c.V0 = 0xFFFF_FFFE;
                    // A debug level of zero or less returns -2 without printing; the V0 load in
                    // the delay slot sets the return value on both paths.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Epilogue restores the saved registers and SP, leaving V0 as the return
                    // value.
                    Epilogue();
                    return;
                }
                // li $v0, 0xFFFFFFFE
                c.V0 = 0xFFFF_FFFE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // lui $at, 0x8007
                c.At = 0x8007_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // addu $at, $at, $v1
                {
                    uint tmp___ = c.At;
                    uint tmp2___ = c.V1;
                    c.At = (uint)(tmp___ + tmp2___);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, tmp___, tmp2___);
                }
                // lw $a1, -0x1378($at)
                c.A1 = ps.ReadU32((c.At - 0x1378));
                // V1 still holds command * 4 because no call has run since it was computed, so
                // this reads the same name table entry as the trace print.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.At - 0x1378), c.A1);
                // lui $a0, 0x8001
                c.A0 = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // addiu $a0, $a0, 0x1DA0
                {
                    uint tmp___ = c.A0;
                    c.A0 = (uint)(c.A0 + 0x1DA0);
                    // Second format-string address 0x8001_1DA0, passed with the command's table
                    // word in A1.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1DA0)), c.A0, tmp___);
                }
                // jal printf
                c.RA = 0x8006_0F7C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                printf(c, m);
                // li $v0, 0xFFFFFFFE
                c.V0 = 0xFFFF_FFFE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                Epilogue();
                return;
            }
        }
        // move $a1, $zero
        c.A1 = 0;
        // A0 was zeroed earlier on every path that reaches this point, so CD_sync_spyro is called
        // with A0 = 0 and A1 = 0.
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // jal CD_sync
        c.RA = 0x8006_0F8C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Everything after this call reads the command, parameter pointer and flags from S0–S5,
        // not from the argument registers.
        CD_sync_spyro(c, m);
        // andi $v1, $s0, 0xFF
        {
            uint tmp___ = c.S0;
            c.V1 = c.S0 & 0xFF;
            // Command 2 gets extra handling: its first four parameter bytes are also copied to
            // 0x8006_EC7C..0x8006_EC7F.
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, unchecked((ushort)(0xFF)), c.V1, tmp___);
        }
        // li $v0, 0x2
        c.V0 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne $v1, $v0
        if ((uint)c.V1 != (uint)c.V0) {
            // li $v0, 0xE
            c.V0 = 0xE;
            // V0 = 0xE is loaded on both paths (delay slot) for the command-0xE compare that
            // follows.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            // li $v0, 0xE
            c.V0 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // move $a0, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // move $v1, $s1
            c.V1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
            // Copies S1[0..3]. Trace: A0 goes 0→1→2→3→4, and the check after each store ends the
            // loop once A0 reaches 4, so exactly four bytes are written.
            while (true) {
                // Each backward loop in this method polls interrupts first, so pending interrupt
                // work can run during busy loops.
                Interrupts.Poll(c, m);
                // lbu $v0, 0x0($v1)
                c.V0 = ps.ReadU8((c.V1 + 0x0));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // lui $at, 0x8007
                c.At = 0x8007_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // addu $at, $at, $a0
                {
                    uint tmp___ = c.At;
                    uint tmp2___ = c.A0;
                    c.At = (uint)(tmp___ + tmp2___);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, tmp___, tmp2___);
                }
                // sb $v0, -0x1384($at)
                ps.WriteU8((c.At - 0x1384), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At - 0x1384), c.V0);
                // addiu $a0, $a0, 0x1
                {
                    uint tmp___ = c.A0;
                    c.A0 = (uint)(c.A0 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, tmp___);
                }
                // slti $v0, $a0, 0x4
                {
                    uint tmp___ = c.A0;
                    c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)4, c.V0, tmp___);
                }
                if ((uint)c.V0 == 0u) {
                    break;
                }
                // addiu $v1, $v1, 0x1
                {
                    uint tmp___ = c.V1;
                    c.V1 = (uint)(c.V1 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x1)), c.V1, tmp___);
                }
            }
            // addiu $v1, $v1, 0x1
            {
                uint tmp___ = c.V1;
                c.V1 = (uint)(c.V1 + 0x1);
                // This final increment of V1 is discarded, because V1 is reloaded with the command
                // right after.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x1)), c.V1, tmp___);
            }
            // andi $v1, $s0, 0xFF
            {
                uint tmp___ = c.S0;
                // V1 held the moving source pointer, so the command byte is reloaded for the
                // compare and the table indexing below.
                c.V1 = c.S0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, unchecked((ushort)(0xFF)), c.V1, tmp___);
            }
            // li $v0, 0xE
            c.V0 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // bne $v1, $v0
        if ((uint)c.V1 == (uint)c.V0) {
            // lbu $v0, 0x0($s1)
            c.V0 = ps.ReadU8((c.S1 + 0x0));
            // Command 0xE also stores its first parameter byte at 0x8006_EC80.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sb $v0, -0x1380($at)
            ps.WriteU8((c.At - 0x1380), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At - 0x1380), c.V0);
        }
        // lui $v0, 0x8007
        c.V0 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu $v0, $v0, -0x10C0
        {
            uint tmp___ = c.V0;
            // V0 = 0x8006_EF40, the status byte that the blocking wait later polls; it is cleared
            // before the command is written so an earlier completion cannot end the wait.
            c.V0 = (uint)(c.V0 + -0x10C0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x10C0)), c.V0, tmp___);
        }
        // sll $a0, $v1, 2
        {
            uint tmp___ = c.V1;
            // V1 holds the command byte on both paths here, so A0 = command * 4 again.
            c.A0 = (uint)(c.V1 << ((int)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, tmp___);
        }
        // sb $zero, 0x0($v0)
        ps.WriteU8((c.V0 + 0x0), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x0), 0u);
        // lui $at, 0x8007
        c.At = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // addu $at, $at, $a0
        {
            uint tmp___ = c.At;
            uint tmp2___ = c.A0;
            c.At = (uint)(tmp___ + tmp2___);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, tmp___, tmp2___);
        }
        // lw $v0, -0x1258($at)
        c.V0 = ps.ReadU32((c.At - 0x1258));
        // Word table at 0x8006_EDA8 per command; a nonzero entry also clears the second status
        // byte at 0x8006_EF41, and a zero entry leaves it unchanged.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.At - 0x1258), c.V0);
        // lui $v1, 0x8007
        c.V1 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // addiu $v1, $v1, -0x1258
        {
            uint tmp___ = c.V1;
            c.V1 = (uint)(c.V1 + -0x1258);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x1258)), c.V1, tmp___);
        }
        // beq $v0, $zero
        if ((uint)c.V0 != 0u) {
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sb $zero, -0x10BF($at)
            ps.WriteU8((c.At - 0x10BF), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At - 0x10BF), 0u);
        }
        // lui $v0, 0x8007
        c.V0 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x10D8($v0)
        c.V0 = ps.ReadU32((c.V0 - 0x10D8));
        // Loads a pointer stored at 0x8006_EF28 and zeroes the byte it points to. The same pointer
        // is read again around the event loop to save and restore that byte.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x10D8), c.V0);
        // sb $zero, 0x0($v0)
        ps.WriteU8((c.V0 + 0x0), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x0), 0u);
        // addiu $v0, $v1, 0x100
        {
            uint tmp___ = c.V1;
            c.V0 = (uint)(c.V1 + 0x100);
            // V0 = 0x8006_EDA8 + 0x100 = 0x8006_EEA8, the count table. V1 = entry address, e.g.
            // 0x8006_EEE0 for command 0x0E.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x100)), c.V0, tmp___);
        }
        // addu $v1, $a0, $v0
        {
            uint tmp___ = c.A0;
            uint tmp2___ = c.V0;
            c.V1 = (uint)(tmp___ + tmp2___);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 2, c.V1, tmp___, tmp2___);
        }
        // lw $v0, 0x0($v1)
        c.V0 = ps.ReadU32((c.V1 + 0x0));
        // A count of zero or less (signed) sends no parameter bytes.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x0), c.V0);
        // blez $v0
        if ((int)c.V0 <= 0) {
            // move $a0, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            // move $a0, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // move $a2, $v1
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            // move $a1, $s1
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // Every parameter byte goes to the same address, read from the pointer at 0x8006_EF30
            // on each pass. The count is reread through A2 each pass as well. With a count of 3,
            // A0 becomes 1, 2, 3 and the loop ends after the third byte.
            do {
                Interrupts.Poll(c, m);
                // lui $v1, 0x8007
                c.V1 = 0x8007_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // lw $v1, -0x10D0($v1)
                c.V1 = ps.ReadU32((c.V1 - 0x10D0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 0x10D0), c.V1);
                // lbu $v0, 0x0($a1)
                c.V0 = ps.ReadU8((c.A1 + 0x0));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // addiu $a1, $a1, 0x1
                {
                    uint tmp___ = c.A1;
                    c.A1 = (uint)(c.A1 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x1)), c.A1, tmp___);
                }
                // sb $v0, 0x0($v1)
                ps.WriteU8((c.V1 + 0x0), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 + 0x0), c.V0);
                // lw $v0, 0x0($a2)
                c.V0 = ps.ReadU32((c.A2 + 0x0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A2 + 0x0), c.V0);
                // addiu $a0, $a0, 0x1
                {
                    uint tmp___ = c.A0;
                    c.A0 = (uint)(c.A0 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, tmp___);
                }
                // slt $v0, $a0, $v0
                {
                    uint tmp___ = c.A0;
                    uint tmp2___ = c.V0;
                    // Signed compare; the loop runs as a do-while because a positive count was
                    // already checked before entry.
                    c.V0 = (uint)((int)tmp___ < (int)tmp2___ ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, tmp___, tmp2___);
                }
            } while ((uint)c.V0 != 0u);
        }
        // lui $v0, 0x8007
        c.V0 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x10D4($v0)
        c.V0 = ps.ReadU32((c.V0 - 0x10D4));
        // The command byte is written only after its parameters: once to 0x8006_EC81 as a record
        // of the last command, which the timeout message reads, and once through the pointer
        // stored at 0x8006_EF2C.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x10D4), c.V0);
        // lui $at, 0x8007
        c.At = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sb $s0, -0x137F($at)
        ps.WriteU8((c.At - 0x137F), (byte)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At - 0x137F), c.S0);
        // sb $s0, 0x0($v0)
        ps.WriteU8((c.V0 + 0x0), (byte)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x0), c.S0);
        // bne $s2, $zero
        if ((uint)c.S2 != 0u) {
            // move $v0, $zero
            c.V0 = 0x0;
            // Non-blocking mode returns 0 at once; it neither waits nor copies the result buffer.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
            // move $v0, $zero
            c.V0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // li $a0, 0xFFFFFFFF
            c.A0 = 0xFFFF_FFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // jal VSync
            c.RA = 0x8006_1090;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // VSync_spyro is called with -1 and its return value is used as the current count. The
            // deadline is that count + 0x3C0, stored at 0x8006_FAF0, and a pass counter at
            // 0x8006_FAF4 starts at 0.
            VSync_spyro(c, m);
            // addiu $v0, $v0, 0x3C0
            {
                uint tmp___ = c.V0;
                c.V0 = (uint)(c.V0 + 0x3C0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x3C0)), c.V0, tmp___);
            }
            // lui $a0, 0x8007
            c.A0 = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0, $a0, -0x10C0
            {
                uint tmp___ = c.A0;
                c.A0 = (uint)(c.A0 + -0x10C0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-0x10C0)), c.A0, tmp___);
            }
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, -0x510($at)
            ps.WriteU32((c.At - 0x510), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.At - 0x510), c.V0);
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $zero, -0x50C($at)
            ps.WriteU32((c.At - 0x50C), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.At - 0x50C), 0x0);
            // lbu $v1, 0x0($a0)
            c.V1 = ps.ReadU8((c.A0 + 0x0));
            // Reads the status byte cleared earlier; if it is already nonzero, the wait loop is
            // skipped.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // lui $v0, 0x8001
            c.V0 = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $v0, $v0, 0x1DB0
            {
                uint tmp___ = c.V0;
                c.V0 = (uint)(c.V0 + 0x1DB0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x1DB0)), c.V0, tmp___);
            }
            // lui $at, 0x8007
            c.At = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, -0x508($at)
            ps.WriteU32((c.At - 0x508), c.V0);
            // The address 0x8001_1DB0 is saved at 0x8006_FAF8; the timeout message later reads it
            // back as printf's second argument.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.At - 0x508), c.V0);
            // bne $v1, $zero
            if ((uint)c.V1 != 0u) {
                // move $a2, $s5
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            } else {
                // move $a2, $s5
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                // lui $s3, 0x8007
                c.S3 = 0x8007_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                // addiu $s3, $s3, -0x12F8
                {
                    uint tmp___ = c.S3;
                    c.S3 = (uint)(c.S3 + -0x12F8);
                    // S3 = base of a word table at 0x8006_ED08, S2 = 0x8006_EF40 and S4 =
                    // 0x8006_EF41; these survive the calls inside the loop.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(-0x12F8)), c.S3, tmp___);
                }
                // move $s2, $a0
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                // addiu $s4, $s2, 0x1
                {
                    uint tmp___ = c.S2;
                    c.S4 = (uint)(c.S2 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, unchecked((short)(0x1)), c.S4, tmp___);
                }
                // Wait loop: each pass checks for a timeout, runs pending event handlers, and then
                // exits once the byte at 0x8006_EF40 is nonzero.
                while (true) {
                    Interrupts.Poll(c, m);
                    // li $a0, 0xFFFFFFFF
                    c.A0 = 0xFFFF_FFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // jal VSync
                    c.RA = 0x8006_10E0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    // lui $v1, 0x8007
                    c.V1 = 0x8007_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lw $v1, -0x510($v1)
                    c.V1 = ps.ReadU32((c.V1 - 0x510));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 0x510), c.V1);
                    // slt $v1, $v1, $v0
                    {
                        uint tmp___ = c.V1;
                        uint tmp2___ = c.V0;
                        c.V1 = (uint)((int)tmp___ < (int)tmp2___ ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, tmp___, tmp2___);
                    }
                    // First timeout test: the deadline is below the current count. Example:
                    // deadline 1000 and VSync_spyro returns 1001, so 1000 < 1001 means timed out.
                    bool timedOut = c.V1 != 0u;
                    if ((uint)c.V1 == 0u) {
                        // lui $v1, 0x8007
                        c.V1 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // lw $v1, -0x50C($v1)
                        c.V1 = ps.ReadU32((c.V1 - 0x50C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 0x50C), c.V1);
                        // addiu $v0, $v1, 0x1
                        {
                            uint tmp___ = c.V1;
                            c.V0 = (uint)(c.V1 + 0x1);
                            // The counter is incremented and stored. The limit test below uses the
                            // value read before the increment, so the pass that reads 0x003C_0001
                            // is the one that times out.
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x1)), c.V0, tmp___);
                        }
                        // lui $at, 0x8007
                        c.At = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sw $v0, -0x50C($at)
                        ps.WriteU32((c.At - 0x50C), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.At - 0x50C), c.V0);
                        // lui $v0, 0x3C
                        c.V0 = 0x003C_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // slt $v0, $v0, $v1
                        {
                            uint tmp___ = c.V0;
                            uint tmp2___ = c.V1;
                            c.V0 = (uint)((int)tmp___ < (int)tmp2___ ? 1 : 0);
                            // Signed compare of 0x003C_0000 against the old counter value.
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp___, tmp2___);
                        }
                        timedOut = c.V0 != 0u;
                    }
                    if (timedOut) {
                        // lui $a0, 0x8001
                        c.A0 = 0x8001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // addiu $a0, $a0, 0x1CFC
                        {
                            uint tmp___ = c.A0;
                            c.A0 = (uint)(c.A0 + 0x1CFC);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1CFC)), c.A0, tmp___);
                        }
                        // jal puts
                        c.RA = 0x8006_1130;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Timeout report: puts with the string at 0x8001_1CFC, then a printf of
                        // five values.
                        puts(c, m);
                        // lbu $a0, 0x0($s2)
                        c.A0 = ps.ReadU8((c.S2 + 0x0));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        // lbu $v0, 0x1($s2)
                        c.V0 = ps.ReadU8((c.S2 + 0x1));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // lui $a1, 0x8007
                        c.A1 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        // lw $a1, -0x508($a1)
                        c.A1 = ps.ReadU32((c.A1 - 0x508));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A1 - 0x508), c.A1);
                        // sll $v0, $v0, 2
                        {
                            uint tmp___ = c.V0;
                            c.V0 = (uint)(c.V0 << ((int)2 & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp___);
                        }
                        // addu $v0, $v0, $s3
                        {
                            uint tmp___ = c.V0;
                            uint tmp2___ = c.S3;
                            c.V0 = (uint)(tmp___ + tmp2___);
                            // The arguments are built from the two status bytes as indexes into
                            // the S3 table. For example, a status byte of 5 reads the word at
                            // 0x8006_ED08 + 20 = 0x8006_ED1C.
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, tmp___, tmp2___);
                        }
                        // sll $a0, $a0, 2
                        {
                            uint tmp___ = c.A0;
                            c.A0 = (uint)(c.A0 << ((int)2 & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, tmp___);
                        }
                        // lw $v1, 0x0($v0)
                        c.V1 = ps.ReadU32((c.V0 + 0x0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 + 0x0), c.V1);
                        // lui $v0, 0x8007
                        c.V0 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // lbu $v0, -0x137F($v0)
                        c.V0 = ps.ReadU8((c.V0 - 0x137F));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // addu $a0, $a0, $s3
                        {
                            uint tmp___ = c.A0;
                            uint tmp2___ = c.S3;
                            c.A0 = (uint)(tmp___ + tmp2___);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 19, c.A0, tmp___, tmp2___);
                        }
                        // sll $v0, $v0, 2
                        {
                            uint tmp___ = c.V0;
                            c.V0 = (uint)(c.V0 << ((int)2 & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp___);
                        }
                        // sw $v1, 0x10($sp)
                        ps.WriteU32((c.SP + 0x10), c.V1);
                        // The fifth printf argument goes on the stack at SP+0x10, the slot
                        // reserved in this frame. A1 is the saved address, A2 is the name table
                        // entry for the last command and A3 is the table word for the first status
                        // byte.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 0x10), c.V1);
                        // lui $at, 0x8007
                        c.At = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // addu $at, $at, $v0
                        {
                            uint tmp___ = c.At;
                            uint tmp2___ = c.V0;
                            c.At = (uint)(tmp___ + tmp2___);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tmp___, tmp2___);
                        }
                        // lw $a2, -0x1378($at)
                        c.A2 = ps.ReadU32((c.At - 0x1378));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.At - 0x1378), c.A2);
                        // lw $a3, 0x0($a0)
                        c.A3 = ps.ReadU32((c.A0 + 0x0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (c.A0 + 0x0), c.A3);
                        // lui $a0, 0x8001
                        c.A0 = 0x8001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // addiu $a0, $a0, 0x1D0C
                        {
                            uint tmp___ = c.A0;
                            c.A0 = (uint)(c.A0 + 0x1D0C);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1D0C)), c.A0, tmp___);
                        }
                        // jal printf
                        c.RA = 0x8006_1184;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        printf(c, m);
                        // jal CD_flush
                        c.RA = 0x8006_118C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // CD_flush_spyro is called after the report, and then the method returns
                        // -1.
                        CD_flush_spyro(c, m);
                        // li $v0, 0xFFFFFFFF
                        c.V0 = 0xFFFF_FFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        // move $v0, $zero
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    // bne $v0, $zero
                    if ((uint)c.V0 != 0u) {
                        // li $v0, 0xFFFFFFFF
                        c.V0 = 0xFFFF_FFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Timeout exit: returns -1 through Epilogue without copying any result
                        // bytes.
                        Epilogue();
                        return;
                    }
                    // li $v0, 0xFFFFFFFF
                    c.V0 = 0xFFFF_FFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // jal CheckCallback
                    c.RA = 0x8006_11A8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // V0 = -1 sits in the delay slot and is overwritten by CheckCallback_spyro's
                    // result; a zero result skips the event loop.
                    CheckCallback_spyro(c, m);
                    // beq $v0, $zero
                    if ((uint)c.V0 != 0u) {
                        // lui $v0, 0x8007
                        c.V0 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // lw $v0, -0x10D8($v0)
                        c.V0 = ps.ReadU32((c.V0 - 0x10D8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x10D8), c.V0);
                        // lbu $v0, 0x0($v0)
                        c.V0 = ps.ReadU8((c.V0 + 0x0));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // andi $s1, $v0, 0x3
                        {
                            uint tmp___ = c.V0;
                            // Saves the low two bits of the byte behind the 0x8006_EF28 pointer in
                            // S1; the parameter pointer is no longer needed by then. The bits are
                            // written back after the event loop.
                            c.S1 = c.V0 & 0x3;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, unchecked((ushort)(0x3)), c.S1, tmp___);
                        }
                        // Calls func_800603EC until it returns 0; bits 2 and 1 of each result
                        // select which stored handler runs.
                        while (true) {
                            Interrupts.Poll(c, m);
                            // jal func_800603EC
                            c.RA = 0x8006_11D0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800603EC(c, m);
                            // If the callee left RA changed, control has gone elsewhere, and this
                            // method returns at once without running Epilogue.
                            if (c.RA != 0x8006_11D0u) {
                                return;
                            }
                            // move $s0, $v0
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            // beq $s0, $zero
                            if ((uint)c.S0 == 0u) {
                                // andi $v0, $s0, 0x4
                                {
                                    uint tmp___ = c.S0;
                                    c.V0 = c.S0 & 0x4;
                                    // A zero result ends the loop; V0 is computed here only
                                    // because the instruction is in the delay slot.
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0x4)), c.V0, tmp___);
                                }
                                break;
                            }
                            // andi $v0, $s0, 0x4
                            {
                                uint tmp___ = c.S0;
                                c.V0 = c.S0 & 0x4;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0x4)), c.V0, tmp___);
                            }
                            // beq $v0, $zero
                            if ((uint)c.V0 == 0u) {
                                // andi $v0, $s0, 0x2
                                {
                                    uint tmp___ = c.S0;
                                    c.V0 = c.S0 & 0x2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0x2)), c.V0, tmp___);
                                }
                            } else {
                                // andi $v0, $s0, 0x2
                                {
                                    uint tmp___ = c.S0;
                                    c.V0 = c.S0 & 0x2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0x2)), c.V0, tmp___);
                                }
                                // lui $v0, 0x8007
                                c.V0 = 0x8007_0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // lw $v0, -0x139C($v0)
                                c.V0 = ps.ReadU32((c.V0 - 0x139C));
                                // Bit 2 set: the handler word at 0x8006_EC64 is called if nonzero.
                                // Its arguments are A0 = the byte at 0x8006_EF41 and A1 =
                                // 0x8006_FAE0.
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x139C), c.V0);
                                if ((uint)c.V0 != 0u) {
                                    // lbu $a0, 0x0($s4)
                                    c.A0 = ps.ReadU8((c.S4 + 0x0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    // lui $a1, 0x8007
                                    c.A1 = 0x8007_0000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    // addiu $a1, $a1, -0x520
                                    {
                                        uint tmp___ = c.A1;
                                        c.A1 = (uint)(c.A1 + -0x520);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-0x520)), c.A1, tmp___);
                                    }
                                    // jalr $v0
                                    c.RA = 0x8006_120C;
                                    // Dispatcher.Call runs the code at the guest address held in
                                    // V0, the way jalr would.
                                    Dispatcher.Call(c, m, c.V0);
                                }
                                // andi $v0, $s0, 0x2
                                {
                                    uint tmp___ = c.S0;
                                    c.V0 = c.S0 & 0x2;
                                    // Bit 1 is recomputed from S0 because the handler call may
                                    // have changed V0.
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(0x2)), c.V0, tmp___);
                                }
                            }
                            // beq $v0, $zero
                            if ((uint)c.V0 != 0u) {
                                // lui $v0, 0x8007
                                c.V0 = 0x8007_0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // lw $v0, -0x13A0($v0)
                                c.V0 = ps.ReadU32((c.V0 - 0x13A0));
                                // Bit 1 set: the handler word at 0x8006_EC60 is called if nonzero.
                                // Its arguments are A0 = the byte at 0x8006_EF40 and A1 =
                                // 0x8006_FAD8, the same buffer later copied to the caller.
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x13A0), c.V0);
                                if ((uint)c.V0 != 0u) {
                                    // lbu $a0, 0x0($s2)
                                    c.A0 = ps.ReadU8((c.S2 + 0x0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    // lui $a1, 0x8007
                                    c.A1 = 0x8007_0000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    // addiu $a1, $a1, -0x528
                                    {
                                        uint tmp___ = c.A1;
                                        c.A1 = (uint)(c.A1 + -0x528);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-0x528)), c.A1, tmp___);
                                    }
                                    // jalr $v0
                                    c.RA = 0x8006_1240;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                        }
                        // lui $v0, 0x8007
                        c.V0 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // lw $v0, -0x10D8($v0)
                        c.V0 = ps.ReadU32((c.V0 - 0x10D8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x10D8), c.V0);
                        // sb $s1, 0x0($v0)
                        ps.WriteU8((c.V0 + 0x0), (byte)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x0), c.S1);
                    }
                    // lbu $v0, 0x0($s2)
                    c.V0 = ps.ReadU8((c.S2 + 0x0));
                    // The wait ends only when the status byte at 0x8006_EF40 is nonzero; otherwise
                    // the loop starts another pass.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // beq $v0, $zero
                    if ((uint)c.V0 != 0u) {
                        break;
                    }
                    // move $a2, $s5
                    c.A2 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                }
                // move $a2, $s5
                c.A2 = c.S5;
                // A2 = result buffer on both exits from the wait.
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            }
            // lui $a0, 0x8007
            c.A0 = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0, $a0, -0x528
            {
                uint tmp___ = c.A0;
                c.A0 = (uint)(c.A0 + -0x528);
                // The source of the result copy is 0x8006_FAD8, the buffer handed to the bit-1
                // handler.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-0x528)), c.A0, tmp___);
            }
            // beq $a2, $zero
            if ((uint)c.A2 != 0u) {
                // li $v1, 0x7
                c.V1 = 0x7;
                // The result buffer is filled only when A2 is nonzero. The copy counts V1 down
                // from 7 and stops after the store that makes it -1. Trace: 7→6 ... 0→-1 is eight
                // stores, so 8 bytes are copied.
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // li $a1, 0xFFFFFFFF
                c.A1 = 0xFFFF_FFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                while (true) {
                    Interrupts.Poll(c, m);
                    // lbu $v0, 0x0($a0)
                    c.V0 = ps.ReadU8((c.A0 + 0x0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // addiu $a0, $a0, 0x1
                    {
                        uint tmp___ = c.A0;
                        c.A0 = (uint)(c.A0 + 0x1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, tmp___);
                    }
                    // addiu $v1, $v1, -0x1
                    {
                        uint tmp___ = c.V1;
                        c.V1 = (uint)(c.V1 + -0x1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x1)), c.V1, tmp___);
                    }
                    // sb $v0, 0x0($a2)
                    ps.WriteU8((c.A2 + 0x0), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A2 + 0x0), c.V0);
                    // beq $v1, $a1
                    if ((uint)c.V1 == (uint)c.A1) {
                        break;
                    }
                    // addiu $a2, $a2, 0x1
                    {
                        uint tmp___ = c.A2;
                        c.A2 = (uint)(c.A2 + 0x1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x1)), c.A2, tmp___);
                    }
                }
                // addiu $a2, $a2, 0x1
                {
                    // Leaves A2 one past the last byte written; nothing reads it afterwards.
                    uint tmp___ = c.A2;
                    c.A2 = (uint)(c.A2 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x1)), c.A2, tmp___);
                }
            }
            // lui $v0, 0x8007
            c.V0 = 0x8007_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $v0, $v0, -0x10C0
            {
                uint tmp___ = c.V0;
                c.V0 = (uint)(c.V0 + -0x10C0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x10C0)), c.V0, tmp___);
            }
            // lbu $v0, 0x0($v0)
            c.V0 = ps.ReadU8((c.V0 + 0x0));
            // Final result from the status byte: equal to 5 gives -1, anything else gives 0.
            // Example: 5 ^ 5 = 0, sltiu gives 1 and negu gives 0xFFFF_FFFF; 3 ^ 5 = 6 gives 0 and
            // then 0.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // xori $v0, $v0, 0x5
            {
                uint tmp___ = c.V0;
                c.V0 = c.V0 ^ 0x5;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x5)), c.V0, tmp___);
            }
            // sltiu $v0, $v0, 0x1
            {
                uint tmp___ = c.V0;
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(0x1)), c.V0, tmp___);
            }
            // negu $v0, $v0
            {
                uint tmp___ = 0u;
                uint tmp2___ = c.V0;
                c.V0 = (uint)(tmp___ - tmp2___);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp___, tmp2___);
            }
        }
        // Common exit for the non-blocking path and the completed blocking path; V0 already holds
        // the return value.
        Epilogue();

        // Restores RA and S0–S5 from the slots the prologue filled, then releases the frame. It
        // never touches V0, so every caller's return value survives; the slot offsets must match
        // the prologue's stores.
        void Epilogue() {
            // lw $ra, 0x40($sp)
            c.RA = ps.ReadU32((c.SP + 0x40));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x40), c.RA);
            // lw $s5, 0x3C($sp)
            c.S5 = ps.ReadU32((c.SP + 0x3C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 0x3C), c.S5);
            // lw $s4, 0x38($sp)
            c.S4 = ps.ReadU32((c.SP + 0x38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 0x38), c.S4);
            // lw $s3, 0x34($sp)
            c.S3 = ps.ReadU32((c.SP + 0x34));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 0x34), c.S3);
            // lw $s2, 0x30($sp)
            c.S2 = ps.ReadU32((c.SP + 0x30));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x30), c.S2);
            // lw $s1, 0x2C($sp)
            c.S1 = ps.ReadU32((c.SP + 0x2C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x2C), c.S1);
            // lw $s0, 0x28($sp)
            c.S0 = ps.ReadU32((c.SP + 0x28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x28), c.S0);
            // jr $ra / addiu $sp, $sp, 0x48
            {
                uint tmp___ = c.SP;
                // Adds back the 0x48 bytes taken at entry, returning SP to the caller's value.
                c.SP = (uint)(c.SP + 0x48);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x48)), c.SP, tmp___);
            }
        }
    }
}
