using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable IDE0048 // Add parentheses for clarity
#pragma warning disable IDE0060 // Unused parameters in MethodImpl methods

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Sets up a 104-byte frame, keeps the four arguments in saved registers (a0 to s1, a1 to
        /// s3, a2 to s0, a3 to s2) and restores s0-s3 and ra before returning. Whatever path is
        /// taken, it ends by calling func_8002E4F0 with the original four arguments and the word 1
        /// at sp+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]  public static void func_8002EC2C(CpuContext c, IMemory m) {
            PSMemory ps1 = (PSMemory)m;
            c.V0 = 0x80060000u; // { lui $v0, 0x8006 }
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
            c.V0 = ps1.ReadU32(c.V0 + 23900); // { lw $v0, 0x5d5c($v0) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23900, c.V0); // pgxp lw
            uint old_sp = c.SP;
            c.SP = c.SP - 104; // { addiu $sp, $sp, -0x68 }
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (-104), c.SP, old_sp); // pgxp addi
            ps1.WriteU32(c.SP + 84, c.S1); // { sw $s1, 0x54($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84, c.S1); // pgxp sw
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1); // pgxp move
            ps1.WriteU32(c.SP + 92, c.S3); // { sw $s3, 0x5c($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92, c.S3); // pgxp sw
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3); // pgxp move
            ps1.WriteU32(c.SP + 80, c.S0); // { sw $s0, 0x50($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0); // pgxp sw
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0); // pgxp move
            ps1.WriteU32(c.SP + 96, c.RA); // { sw $ra, 0x60($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96, c.RA); // pgxp sw
            ps1.WriteU32(c.SP + 88, c.S2); // { sw $s2, 0x58($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88, c.S2); // pgxp sw
            // Follows two pointers from the word at 0x80065D5C (its field +16, then that object's
            // field +732). Bit 0x100000 of the result picks the path: set skips the table clearing
            // and the func_8003B874 call and goes straight to the final call.
            c.V0 = ps1.ReadU32(c.V0 + 16); // { lw $v0, 0x10($v0) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0); // pgxp lw
            c.V0 = ps1.ReadU32(c.V0 + 732); // { lw $v0, 0x2dc($v0) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 732, c.V0); // pgxp lw
            c.V1 = 0x100000u; // { lui $v1, 0x10 }
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // pgxp lui
            uint _rhs_reg11 = c.V0; uint _lhs_reg11 = c.V1;
            c.V0 = _rhs_reg11 & _lhs_reg11; // { and $v0, $v0, $v1 }
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _rhs_reg11, _lhs_reg11); // pgxp and
            if (c.V0 != 0) {
                c.S2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2); // pgxp move
            }
            else {
                // Copied in both branches because s2 must hold the fourth argument on either path;
                // the final call passes it back as a3.
                c.S2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2); // pgxp move
                c.V0 = ps1.ReadU32(c.GP + 612); // { lw $v0, 0x264($gp) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 612, c.V0); // pgxp lw
                // Count of 31 down to -1 gives 32 stores. The pointer starts at base+124 and steps
                // back 4 each pass, so words base+124 down to base+0 of the table whose address is
                // at gp+612 are zeroed.
                c.V1 = 31;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // pgxp addiu
                uint old_v0_1 = c.V0;
                c.V0 = c.V0 + 124; // { addiu $v0, $v0, 0x7c }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (124), c.V0, old_v0_1); // pgxp addi
                while (true) {
                    // Runs every pass so the runtime can service interrupts during the clearing
                    // loop.
                    Interrupts.Poll(c, m);
                    ps1.WriteU32(c.V0, 0u); // { sw $0, 0x0($v0) }
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u); // pgxp sw
                    uint old_v1_1 = c.V1;
                    c.V1 = c.V1 - 1; // { addiu $v1, $v1, -0x1 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (-1), c.V1, old_v1_1); // pgxp addi
                    // The counter is tested before the pointer step, so the last store lands at
                    // base+0 and the pointer is not moved after it.
                    if (((int)c.V1) < 0) break;
                    uint old_v0_2 = c.V0;
                    c.V0 = c.V0 - 4; // { addiu $v0, $v0, -0x4 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (-4), c.V0, old_v0_2); // pgxp addi
                }
                // Takes the pointer one word below the table start. Nothing later in this path
                // reads it, because v0 is reloaded at once.
                uint old_v0_3 = c.V0;
                c.V0 = c.V0 - 4; // { addiu $v0, $v0, -0x4 }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (-4), c.V0, old_v0_3); // pgxp addi
                c.V0 = ps1.ReadU32(c.GP + 608); // { lw $v0, 0x260($gp) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 608, c.V0); // pgxp lw
                // Count of 127 gives 128 stores, zeroing words base+508 down to base+0 of the
                // table whose address is at gp+608.
                c.V1 = 127;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // pgxp addiu
                uint old_v0_4 = c.V0;
                c.V0 = c.V0 + 508; // { addiu $v0, $v0, 0x1fc }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (508), c.V0, old_v0_4); // pgxp addi
                while (true) {
                    Interrupts.Poll(c, m);
                    ps1.WriteU32(c.V0, 0u); // { sw $0, 0x0($v0) }
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u); // pgxp sw
                    uint old_v1_2 = c.V1;
                    c.V1 = c.V1 - 1; // { addiu $v1, $v1, -0x1 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (-1), c.V1, old_v1_2); // pgxp addi
                    if (((int)c.V1) < 0) break;
                    uint old_v0_5 = c.V0;
                    c.V0 = c.V0 - 4; // { addiu $v0, $v0, -0x4 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (-4), c.V0, old_v0_5); // pgxp addi
                }
                uint old_v0_6 = c.V0;
                c.V0 = c.V0 - 4; // { addiu $v0, $v0, -0x4 }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (-4), c.V0, old_v0_6); // pgxp addi
                c.V0 = ps1.ReadU32(c.S0 + 264); // { lw $v0, 0x108($s0) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 264, c.V0); // pgxp lw
                c.A2 = ps1.ReadU32(c.S0 + 176); // { lw $a2, 0xb0($s0) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 176, c.A2); // pgxp lw
                uint old_v0_7 = c.V0;
                // The unsigned test (value - 2) < 3 is true only for field +264 values 2, 3 and 4.
                // Below 2 the subtraction wraps to a large number, so those values fail the test.
                c.V0 = c.V0 - 2; // { addiu $v0, $v0, -0x2 }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (-2), c.V0, old_v0_7); // pgxp addi
                uint _lhs_unsigned_v0 = c.V0;
                c.V0 = (_lhs_unsigned_v0 < 3) ? 1u : 0u; // { sltiu $v0, $v0, 0x3 }
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, _lhs_unsigned_v0); // pgxp sltiu
                if (c.V0 == 0) {
                    uint old_s2 = c.S2;
                    // a1 gets the same value on both sides; only a2 differs. For 2, 3 or 4 a2 is
                    // forced to 2. Otherwise a2 keeps bit 1 of field +176 and is 0 or 2.
                    c.A1 = c.S2 + 4104; // { addiu $a1, $s2, 0x1008 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (4104), c.A1, old_s2); // pgxp addi
                }
                else {
                    uint old_s2 = c.S2;
                    c.A1 = c.S2 + 4104; // { addiu $a1, $s2, 0x1008 }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (4104), c.A1, old_s2); // pgxp addi
                    c.A2 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // pgxp addiu
                    goto L_8002ED40;
                }
                uint old_a2 = c.A2;
                c.A2 = c.A2 & 2;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (2), c.A2, old_a2); // pgxp andi
            L_8002ED40:
                c.T0 = ps1.ReadU32(c.S0 + 100); // { lw $t0, 0x64($s0) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 100, c.T0); // pgxp lw
                uint old_t0_1 = c.T0;
                c.V0 = c.T0 + 12800; // { addiu $v0, $t0, 0x3200 }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (12800), c.V0, old_t0_1); // pgxp addi
                ps1.WriteU32(c.SP + 16, c.V0); // { sw $v0, 0x10($sp) }
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // pgxp sw
                c.V1 = ps1.ReadU32(c.S0 + 8); // { lw $v1, 0x8($s0) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1); // pgxp lw
                c.V0 = ps1.ReadU32(c.S1 + 4); // { lw $v0, 0x4($s1) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0); // pgxp lw
                c.V1 = ps1.ReadU32(c.V1 + 64); // { lw $v1, 0x40($v1) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 64, c.V1); // pgxp lw
                c.A3 = ps1.ReadU32(c.GP + 328); // { lw $a3, 0x148($gp) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 328, c.A3); // pgxp lw
                uint _rhs_reg17 = c.V0; uint _lhs_reg17 = c.V1;
                c.V0 = _rhs_reg17 + _lhs_reg17; // { addu $v0, $v0, $v1 }
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rhs_reg17, _lhs_reg17); // pgxp addu
                ps1.WriteU32(c.SP + 20, c.V0); // { sw $v0, 0x14($sp) }
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0); // pgxp sw
                c.V0 = ps1.ReadU32(c.S1); // { lw $v0, 0x0($s1) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0); // pgxp lw
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0); // pgxp move
                ps1.WriteU32(c.SP + 24, c.V0); // { sw $v0, 0x18($sp) }
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0); // pgxp sw
                c.V0 = ps1.ReadU32(c.S1 + 8); // { lw $v0, 0x8($s1) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0); // pgxp lw
                uint _rhs_reg18 = c.T0; uint _lhs_reg18 = c.A3;
                // a3 is the same field +100 value plus the word at gp+328, with 32-bit wrap.
                c.A3 = _rhs_reg18 + _lhs_reg18; // { addu $a3, $t0, $a3 }
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 8, 7, c.A3, _rhs_reg18, _lhs_reg18); // pgxp addu
                ps1.WriteU32(c.SP + 28, c.V0); // { sw $v0, 0x1c($sp) }
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0); // pgxp sw
                // ra is set to the return address the called routine expects. Callers restore ra
                // from the frame, so this value is not used after the call returns.
                c.RA = 0x8002ed14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // pgxp const
                func_8003B874(c, m);
                c.V0 = 0x80070000u; // { lui $v0, 0x8007 }
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                // Tests bit 0x04000000 of the word at 0x80068F1C. When it is clear, func_8002F678
                // is skipped.
                c.V0 = ps1.ReadU32(c.V0 - 28900); // { lw $v0, -0x70e4($v0) }
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900, c.V0); // pgxp lw
                c.V1 = 0x04000000u; // { lui $v1, 0x400 }
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // pgxp lui
                uint _rhs_reg20 = c.V0; uint _lhs_reg20 = c.V1;
                c.V0 = _rhs_reg20 & _lhs_reg20; // { and $v0, $v0, $v1 }
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _rhs_reg20, _lhs_reg20); // pgxp and
                if (c.V0 == 0) {
                    c.V0 = 0x80060000u; // { lui $v0, 0x8006 }
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                }
                else {
                    c.V0 = 0x80060000u; // { lui $v0, 0x8006 }
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                    // With that bit set, bit 0x20000 of the word at 0x80067A28 decides next. When
                    // it is clear, func_8002F678 is also skipped.
                    c.V1 = ps1.ReadU32(c.V0 + 31272); // { lw $v1, 0x7a28($v0) }
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 31272, c.V1); // pgxp lw
                    c.V0 = 0x20000u; // { lui $v0, 0x2 }
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                    uint _rhs_reg22 = c.V1; uint _lhs_reg22 = c.V0;
                    c.V0 = _rhs_reg22 & _lhs_reg22; // { and $v0, $v1, $v0 }
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _rhs_reg22, _lhs_reg22); // pgxp and
                    if (c.V0 == 0) {
                        c.V0 = 0x40000u; // { lui $v0, 0x4 }
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                    }
                    else {
                        c.V0 = 0x40000u; // { lui $v0, 0x4 }
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // pgxp lui
                        uint _rhs_reg23 = c.V1; uint _lhs_reg23 = c.V0;
                        c.V0 = _rhs_reg23 & _lhs_reg23; // { and $v0, $v1, $v0 }
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _rhs_reg23, _lhs_reg23); // pgxp and
                        // When bit 0x40000 of that same word is clear, control falls through to
                        // the func_8002F678 call. That call is skipped only when bit 0x40000 is
                        // set and bit 0x2000000 of field +256 of s0 is clear.
                        if (c.V0 == 0) {
                            c.V1 = 0x2000000u; // { lui $v1, 0x200 }
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // pgxp lui
                        }
                        else {
                            c.V1 = 0x2000000u; // { lui $v1, 0x200 }
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // pgxp lui
                            c.V0 = ps1.ReadU32(c.S0 + 256); // { lw $v0, 0x100($s0) }
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 256, c.V0); // pgxp lw
                            uint _rhs_reg24 = c.V0; uint _lhs_reg24 = c.V1;
                            c.V0 = _rhs_reg24 & _lhs_reg24; // { and $v0, $v0, $v1 }
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _rhs_reg24, _lhs_reg24); // pgxp and
                            if (c.V0 == 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // pgxp addiu
                                // Leaves with v0 already 1, so the final call sees the same stack
                                // argument as on every other path.
                                goto L_8002EDF0;
                            }
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // pgxp addiu
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); // pgxp move
                        // Arguments for func_8002F678 are s1, 0 and 64.
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); // pgxp move
                        c.A2 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // pgxp addiu
                        c.RA = 0x8002ed70;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // pgxp const
                        func_8002F678(c, m);
                    }
                }
            }
            // v0 is 1 on every path into the final call, so the word stored at sp+16 is always 1.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // pgxp addiu
        L_8002EDF0:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); // pgxp move
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1); // pgxp move
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2); // pgxp move
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3); // pgxp move
            // This overwrites the sp+16 slot filled for func_8003B874; that call has already
            // returned, so reusing the slot is harmless.
            ps1.WriteU32(c.SP + 16, c.V0); // { sw $v0, 0x10($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // pgxp sw
            c.RA = 0x8002ed8c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // pgxp const
            func_8002E4F0(c, m);
            c.RA = ps1.ReadU32(c.SP + 96); // { lw $ra, 0x60($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96, c.RA); // pgxp lw
            c.S3 = ps1.ReadU32(c.SP + 92); // { lw $s3, 0x5c($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92, c.S3); // pgxp lw
            c.S2 = ps1.ReadU32(c.SP + 88); // { lw $s2, 0x58($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88, c.S2); // pgxp lw
            c.S1 = ps1.ReadU32(c.SP + 84); // { lw $s1, 0x54($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84, c.S1); // pgxp lw
            c.S0 = ps1.ReadU32(c.SP + 80); // { lw $s0, 0x50($sp) }
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0); // pgxp lw
            uint old_sp_1 = c.SP;
            c.SP = c.SP + 104; // { addiu $sp, $sp, 0x68 }
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (104), c.SP, old_sp_1); // pgxp addi
            return;
        }
        /// <summary>
        /// Looks up one bit in the 32-word table whose address is at gp+612. a0 is the bit number
        /// and a1 the word index. The bit is counted from the top, so bit 0 is 0x80000000. Returns
        /// v0 = 1 when the bit is clear. It returns 0 when the bit is set or either index is 32 or
        /// more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]  public static void func_8002EDA8(CpuContext c, IMemory m) {
            PSMemory ps1 = (PSMemory)m;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2); // pgxp move
            uint _lhs_unsigned_a2 = c.A2;
            // Both tests are unsigned, so negative indexes look huge and take the 0 result instead
            // of reading outside the table.
            c.V0 = (_lhs_unsigned_a2 < 32) ? 1u : 0u; // { sltiu $v0, $a2, 0x20 }
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 32, c.V0, _lhs_unsigned_a2); // pgxp sltiu
            if (c.V0 == 0) {
                uint _lhs_unsigned_a1 = c.A1;
                c.V0 = (_lhs_unsigned_a1 < 32) ? 1u : 0u; // { sltiu $v0, $a1, 0x20 }
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 32, c.V0, _lhs_unsigned_a1); // pgxp sltiu
            }
            else {
                uint _lhs_unsigned_a1 = c.A1;
                c.V0 = (_lhs_unsigned_a1 < 32) ? 1u : 0u; // { sltiu $v0, $a1, 0x20 }
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 32, c.V0, _lhs_unsigned_a1); // pgxp sltiu
                if (c.V0 == 0) {
                    uint old_a1 = c.A1;
                    // The word index times 4 gives the byte offset; for example index 5 reads
                    // base+20.
                    c.V1 = c.A1 << 2; // { sll $v1, $a1, 2 }
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, old_a1); // pgxp sll
                }
                else {
                    uint old_a1 = c.A1;
                    c.V1 = c.A1 << 2; // { sll $v1, $a1, 2 }
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, old_a1); // pgxp sll
                    c.A0 = ps1.ReadU32(c.GP + 612); // { lw $a0, 0x264($gp) }
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 612, c.A0); // pgxp lw
                    uint _rhs_reg9 = c.V1; uint _lhs_reg9 = c.A0;
                    c.V1 = _rhs_reg9 + _lhs_reg9; // { add $v1, $v1, $a0 }
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _rhs_reg9, _lhs_reg9); // pgxp add
                    c.A0 = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // pgxp lui
                    c.V1 = ps1.ReadU32(c.V1); // { lw $v1, 0x0($v1) }
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1); // pgxp lw
                    uint _rhs_reg11 = c.A2; uint _lhs_reg11 = c.A0;
                    // The shift amount is masked to 5 bits as the hardware does. The earlier range
                    // check already keeps it at 31 or less; for example bit 3 gives mask
                    // 0x10000000.
                    c.A0 = _lhs_reg11 >> ((int)_rhs_reg11 & 31); // { srl $a0, $a0, $a2 }
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, (int)(_rhs_reg11 & 31), c.A0, _lhs_reg11); // pgxp srl
                    uint _rhs_reg12 = c.V1; uint _lhs_reg12 = c.A0;
                    c.V1 = _rhs_reg12 & _lhs_reg12; // { and $v1, $v1, $a0 }
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _rhs_reg12, _lhs_reg12); // pgxp and
                    // A clear bit returns 1. After func_8002EC2C zeroes this same table, every
                    // in-range query returns 1 until bits are set again.
                    if (c.V1 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // pgxp addiu
                        return;
                    }
                    // Loaded and then overwritten below, so a set bit ends with v0 = 0.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // pgxp addiu
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // pgxp move
            return;
        }
    }
}
