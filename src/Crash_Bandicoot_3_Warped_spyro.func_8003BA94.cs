using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// NoInlining keeps this routine as its own frame, so each stack-frame step below acts on its
    /// own CpuContext state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003BA94(CpuContext c, IMemory m) {
        // The cast needs the PSMemory implementation. Any other IMemory throws
        // InvalidCastException here.
        PSMemory memory = (PSMemory)m;
        //0x8003BA94: addiu   $29, $29, -0x58
        uint prev_sp = c.SP;
        // This reserves 0x58 (88) bytes. SP is treated as a signed int so that negative offsets
        // wrap the same way as 32-bit hardware arithmetic. The matching +88 at the end must stay
        // in step with this value.
        c.SP = (uint)((int)c.SP + (int)-88);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            // Each PGXP call mirrors the register operation above it. Every call is inside the
            // CpuTracking check, so turning tracking off changes no game state.
            PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, prev_sp);
        }
        //0x8003BA98: sw       $s5, 0x4C($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)76))), c.S5);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, (uint)((c.SP + unchecked((uint)(int)1 * (int)76))), c.S5);
        }
        //0x8003BA9C: move     $s5, $zero
        c.S5 = 0;

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 0, c.S5);
        }
        //0x8003BAA0: sw       $s0, 0x38($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)56))), c.S0);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, (uint)((c.SP + unchecked((uint)(int)1 * (int)56))), c.S0);
        }
        //0x8003BAA4: addiu   $s0, $zero, 0x20
        c.S0 = unchecked((uint)((int)0 + (int)32));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16, c.S0);
        }
        //0x8003BAA8: sw       $s1, 0x3C($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)60))), c.S1);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, (uint)((c.SP + unchecked((uint)(int)1 * (int)60))), c.S1);
        }
        //0x8003BAAC: move     $s1, $zero
        c.S1 = 0;

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 0, c.S1);
        }
        //0x8003BAB0: sw       $s6, 0x50($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)80))), c.S6);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, (uint)((c.SP + unchecked((uint)(int)1 * (int)80))), c.S6);
        }
        //0x8003BAB4: lui     $s6, %hi(D_80074CC0)
        c.S6 = unchecked((uint)((int)-2147024896));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(22, c.S6);
        }
        //0x8003BAB8: addiu   $s6, $s6, %lo(D_80074CC0)
        {
            uint prev = c.S6;
            c.S6 = (uint)((int)c.S6 + (int)19648);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(22, 22, unchecked((short)19648), c.S6, prev);
            }
        }
        //0x8003BABC: sw       $s4, 0x48($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)72))), c.S4);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, (uint)((c.SP + unchecked((uint)(int)1 * (int)72))), c.S4);
        }
        //0x8003BAC0: addiu   $s4, $sp, 0x20
        {
            uint prev = c.SP;
            c.S4 = (uint)((int)prev + (int)32);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(20, 29, unchecked((short)32), c.S4, prev);
            }
        }
        //0x8003BAC4: sw       $s3, 0x44($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)68))), c.S3);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, (uint)((c.SP + unchecked((uint)(int)1 * (int)68))), c.S3);
        }
        //0x8003BAC8: lui     $s3, %hi(D_80066B48)
        c.S3 = unchecked((uint)((int)-2147090432));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(19, c.S3);
        }
        //0x8003BACC: addiu   $s3, $s3, %lo(D_80066B48)
        {
            uint prev = c.S3;
            c.S3 = (uint)((int)c.S3 + (int)27464);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 19, unchecked((short)27464), c.S3, prev);
            }
        }
        //0x8003BAD0: sw       $ra, 0x54($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)84))), c.RA);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, (uint)((c.SP + unchecked((uint)(int)1 * (int)84))), c.RA);
        }
        //0x8003BAD4: sw       $s2, 0x40($sp)
        memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)64))), c.S2);

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, (uint)((c.SP + unchecked((uint)(int)1 * (int)64))), c.S2);
        }
        // Start of loop
        while (true) {
            // Polling once per pass lets pending interrupts run while the four entries are
            // processed.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            //0x8003BAD8: addiu   $a0, $sp, 0x10
            {
                uint prev = c.SP;
                c.A0 = (uint)((int)prev + (int)16);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                }
            }
            //0x8003BADC: move     $a1, $a0
            c.A1 = c.A0;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 4, c.A1);
            }
            //0x8003BAE0: lh      $v0, 0x0($s3)
            c.V0 = memory.ReadU16((uint)((c.S3 + unchecked((uint)(int)1 * (int)0))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, (uint)((c.S3 + unchecked((uint)(int)1 * (int)0))), c.V0);
            }
            //0x8003BAE4: move     $a2, $s6
            c.A2 = c.S6;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 22, c.A2);
            }
            //0x8003BAE8: sll      $v0, $v0, 16
            {
                uint prev = c.V0;
                c.V0 = (uint)((int)c.V0 << 16);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
            }
            //0x8003BAEC: sra      $v0, $v0, 20
            {
                uint prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 20);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 20, c.V0, prev);
                }
            }
            //0x8003BAF0: sw       $v0, 0x20($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)32))), c.V0);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (uint)((c.SP + unchecked((uint)(int)1 * (int)32))), c.V0);
            }
            //0x8003BAF4: sw       $v0, 0x10($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)16))), c.V0);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (uint)((c.SP + unchecked((uint)(int)1 * (int)16))), c.V0);
            }
            //0x8003BAF8: sll      $v0, $s0, 1
            {
                uint prev = c.S0;
                c.V0 = (uint)((int)prev << 1);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 1, c.V0, prev);
                }
            }
            //0x8003BAFC: lui     $at, 0x8006
            c.At = unchecked((uint)((int)-2147090432));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            //0x8003BB00: addu    $at, $at, $v0
            {
                uint prev_rs = c.At;
                uint prev_rt = c.V0;
                c.At = (uint)((int)prev_rs + (int)prev_rt);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(1, 1, 2, c.At, prev_rs, prev_rt);
                }
            }
            //0x8003BB04: lh      $v1, 0x6A88($at)
            c.V1 = memory.ReadU16((uint)((c.At + unchecked((uint)(int)1 * (int)27272))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, (uint)((c.At + unchecked((uint)(int)1 * (int)27272))), c.V1);
            }
            //0x8003BB08: addiu   $v0, $zero, -0x124
            c.V0 = unchecked((uint)((int)0 + (int)-292));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            //0x8003BB0C: sw       $v0, 0x18($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)24))), c.V0);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (uint)((c.SP + unchecked((uint)(int)1 * (int)24))), c.V0);
            }
            //0x8003BB10: addiu   $v0, $zero, -0x1A4
            c.V0 = unchecked((uint)((int)0 + (int)-420));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            //0x8003BB14: sw       $v0, 0x28($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)40))), c.V0);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (uint)((c.SP + unchecked((uint)(int)1 * (int)40))), c.V0);
            }
            //0x8003BB18: sll      $v1, $v1, 16
            {
                uint prev = c.V1;
                c.V1 = (uint)((int)c.V1 << 16);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                }
            }
            //0x8003BB1C: sra      $v1, $v1, 20
            {
                uint prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 20);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 20, c.V1, prev);
                }
            }
            //0x8003BB20: sw       $v1, 0x24($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)36))), c.V1);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)((c.SP + unchecked((uint)(int)1 * (int)36))), c.V1);
            }
            //0x8003BB28: sw       $v1, 0x14($sp)
            memory.WriteU32((uint)((c.SP + unchecked((uint)(int)1 * (int)20))), c.V1);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)((c.SP + unchecked((uint)(int)1 * (int)20))), c.V1);
            }
            //0x8003BB24: jal      func_80016D54
            c.RA = 0x8003BB2C;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80016D54(c, m);
            //0x8003BB2C: move     $a0, $s4
            c.A0 = c.S4;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 20, c.A0);
            }
            //0x8003BB30: move     $a1, $s4
            c.A1 = c.S4;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 20, c.A1);
            }
            //0x8003BB38: move     $a2, $s6
            c.A2 = c.S6;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 22, c.A2);
            }
            //0x8003BB34: jal      func_80016D54
            c.RA = 0x8003BB3C;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80016D54(c, m);
            //0x8003BB3C: addiu   $a0, $sp, 0x10
            {
                uint prev = c.SP;
                c.A0 = (uint)((int)prev + (int)16);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                }
            }
            //0x8003BB40: lui     $s2, 0x8006
            c.S2 = unchecked((uint)((int)-2147090432));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(18, c.S2);
            }
            //0x8003BB44: addiu   $s2, $s2, 0x6A88
            {
                uint prev = c.S2;
                c.S2 = (uint)((int)c.S2 + (int)27272);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, unchecked((short)27272), c.S2, prev);
                }
            }
            //0x8003BB4C: move     $a1, $s4
            c.A1 = c.S4;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 20, c.A1);
            }
            //0x8003BB48: jal      func_80048030
            c.RA = 0x8003BB50;

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80048030(c, m);
            //0x8003BB50: beqz    $v0, L_8003BB60
            if (c.V0 == 0) {
                //0x8003BB54: addiu   $v0, $zero, 0x1
                c.V0 = unchecked((uint)((int)0 + (int)1));

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                //0x8003BB54: addiu   $v0, $zero, 0x1
                c.V0 = unchecked((uint)((int)0 + (int)1));

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                //0x8003BB58: sllv    $v0, $v0, $s1
                {
                    uint shift = c.S1;
                    uint prev = c.V0;
                    // Masking with 31 matches how the hardware uses only the low five bits of the
                    // shift register. S1 is never above 3 here, so the bits set are 1, 2, 4 or 8.
                    c.V0 = prev << ((int)shift & 31);

                    // PGXP tracking
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, prev);
                    }
                }
                //0x8003BB5C: or       $s5, $s5, $v0
                {
                    uint prev_rs = c.S5;
                    uint prev_rt = c.V0;
                    c.S5 = prev_rs | prev_rt;

                    // PGXP tracking
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(21, 21, 2, c.S5, prev_rs, prev_rt);
                    }
                }
            }
            //0x8003BB60: addiu   $s3, $s3, 0x80
            {
                uint prev = c.S3;
                c.S3 = (uint)((int)c.S3 + (int)128);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(19, 19, unchecked((short)128), c.S3, prev);
                }
            }
            //0x8003BB64: addiu   $s1, $s1, 0x1
            {
                uint prev = c.S1;
                c.S1 = (uint)((int)c.S1 + (int)1);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
                }
            }
            //0x8003BB68: slti    $v0, $s1, 0x4
            {
                // The loop runs exactly four times (S1 = 0..3), so the mask is in the range 0..15.
                uint prev = c.S1;
                c.V0 = (uint)((int)c.S1 < (int)4 ? 1 : 0);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, unchecked((short)4), c.V0, prev);
                }
            }
            //0x8003BB6C: bnez    $v0, L_8003BAD8
            if (c.V0 == 0) {
                // The break comes before the delay-slot increment of S0, so that increment is
                // repeated after the loop to keep the register state identical.
                break;
            }
            //0x8003BB70: addiu   $s0, $s0, 0x40
            {
                uint prev = c.S0;
                c.S0 = (uint)((int)prev + (int)64);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, unchecked((short)64), c.S0, prev);
                }
            }
        }
        //0x8003BB70: addiu   $s0, $s0, 0x40
        {
            uint prev = c.S0;
            c.S0 = (uint)((int)prev + (int)64);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short)64), c.S0, prev);
            }
        }
        //0x8003BB74: sll      $v0, $s5, 2
        {
            // Mask times 4 indexes a word table at 0x800665A4 (0x80060000 + 0x65A4). There are 16
            // possible entries, covering byte offsets 0..60.
            uint prev = c.S5;
            c.V0 = (uint)((int)c.S5 << 2);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 21, 2, c.V0, prev);
            }
        }
        //0x8003BB78: lui     $at, 0x8006
        c.At = unchecked((uint)((int)-2147090432));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        //0x8003BB7C: addu    $at, $at, $v0
        {
            uint prev_rs = c.At;
            uint prev_rt = c.V0;
            c.At = (uint)((int)c.At + (int)c.V0);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(1, 1, 2, c.At, prev_rs, prev_rt);
            }
        }
        //0x8003BB80: lw      $s0, 0x65A4($at)
        c.S0 = memory.ReadU32((uint)((c.At + unchecked((uint)(int)1 * (int)26020))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, (uint)((c.At + unchecked((uint)(int)1 * (int)26020))), c.S0);
        }
        //0x8003BB84: bltz    $s0, L_8003BBC0
        if ((int)c.S0 < 0) {
            //0x8003BB88: sll     $a0, $s0, 1
            {
                uint prev = c.S0;
                c.A0 = (uint)((int)c.S0 << 1);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 16, 1, c.A0, prev);
                }
            }
        } else {
            //0x8003BB88: sll     $a0, $s0, 1
            {
                uint prev = c.S0;
                c.A0 = (uint)((int)c.S0 << 1);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 16, 1, c.A0, prev);
                }
            }
            //0x8003BB8C: lui     $at, 0x8006
            c.At = unchecked((uint)((int)-2147090432));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            //0x8003BB90: addu    $at, $at, $a0
            {
                uint prev_rs = c.At;
                uint prev_rt = c.A0;
                c.At = (uint)((int)c.At + (int)c.A0);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(1, 1, 4, c.At, prev_rs, prev_rt);
                }
            }
            //0x8003BB94: lh      $v0, 0x6B08($at)
            c.V0 = (uint)(short)memory.ReadU16((uint)((c.At + unchecked((uint)(int)1 * (int)27400))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, (uint)((c.At + unchecked((uint)(int)1 * (int)27400))), c.V0);
            }
            //0x8003BB98: addu    $a0, $a0, $s2
            {
                // A0 becomes 0x80066A88 + index*2, the matching entry of the second halfword
                // table, which is read after the first word is updated.
                uint prev_rs = c.A0;
                uint prev_rt = c.S2;
                c.A0 = (uint)((int)c.A0 + (int)c.S2);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 18, c.A0, prev_rs, prev_rt);
                }
            }
            //0x8003BB9C: lw      $v1, 0xF4($s6)
            c.V1 = memory.ReadU32((uint)((c.S6 + unchecked((uint)(int)1 * (int)244))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (uint)((c.S6 + unchecked((uint)(int)1 * (int)244))), c.V1);
            }
            //0x8003BBA0: sra     $v0, $v0, 4
            {
                uint prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                }
            }
            //0x8003BBA4: addu    $v1, $v1, $v0
            {
                uint prev_rs = c.V1;
                uint prev_rt = c.V0;
                // This is a read-modify-write of the word at S6+0xF4. The addition wraps silently
                // on overflow, like the hardware add without a trap.
                c.V1 = (uint)((int)c.V1 + (int)c.V0);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, prev_rs, prev_rt);
                }
            }
            //0x8003BBA8: sw      $v1, 0xF4($s6)
            memory.WriteU32((uint)((c.S6 + unchecked((uint)(int)1 * (int)244))), c.V1);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)((c.S6 + unchecked((uint)(int)1 * (int)244))), c.V1);
            }
            //0x8003BBAC: lh      $v0, 0x0($a0)
            c.V0 = (uint)(short)memory.ReadU16((uint)((c.A0 + unchecked((uint)(int)1 * (int)0))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, (uint)((c.A0 + unchecked((uint)(int)1 * (int)0))), c.V0);
            }
            //0x8003BBB0: lw      $v1, 0xF8($s6)
            c.V1 = memory.ReadU32((uint)((c.S6 + unchecked((uint)(int)1 * (int)248))));

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (uint)((c.S6 + unchecked((uint)(int)1 * (int)248))), c.V1);
            }
            //0x8003BBB4: sra     $v0, $v0, 4
            {
                uint prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                }
            }
            //0x8003BBB8: addu    $v1, $v1, $v0
            {
                uint prev_rs = c.V1;
                uint prev_rt = c.V0;
                // The same update is applied to the word at S6+0xF8, using the second table's
                // scaled value.
                c.V1 = (uint)((int)c.V1 + (int)c.V0);

                // PGXP tracking
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, prev_rs, prev_rt);
                }
            }
            //0x8003BBBC: sw      $v1, 0xF8($s6)
            memory.WriteU32((uint)((c.S6 + unchecked((uint)(int)1 * (int)248))), c.V1);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)((c.S6 + unchecked((uint)(int)1 * (int)248))), c.V1);
            }
        }
        //0x8003BBC0: lw      $ra, 0x54($sp)
        c.RA = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)84))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, (uint)((c.SP + unchecked((uint)(int)1 * (int)84))), c.RA);
        }
        //0x8003BBC4: lw      $s6, 0x50($sp)
        c.S6 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)80))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, (uint)((c.SP + unchecked((uint)(int)1 * (int)80))), c.S6);
        }
        //0x8003BBC8: lw      $s5, 0x4C($sp)
        c.S5 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)76))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, (uint)((c.SP + unchecked((uint)(int)1 * (int)76))), c.S5);
        }
        //0x8003BBCC: lw      $s4, 0x48($sp)
        c.S4 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)72))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, (uint)((c.SP + unchecked((uint)(int)1 * (int)72))), c.S4);
        }
        //0x8003BBD0: lw      $s3, 0x44($sp)
        c.S3 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)68))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, (uint)((c.SP + unchecked((uint)(int)1 * (int)68))), c.S3);
        }
        //0x8003BBD4: lw      $s2, 0x40($sp)
        c.S2 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)64))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, (uint)((c.SP + unchecked((uint)(int)1 * (int)64))), c.S2);
        }
        //0x8003BBD8: lw      $s1, 0x3C($sp)
        c.S1 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)60))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, (uint)((c.SP + unchecked((uint)(int)1 * (int)60))), c.S1);
        }
        //0x8003BBDC: lw      $s0, 0x38($sp)
        c.S0 = memory.ReadU32((uint)((c.SP + unchecked((uint)(int)1 * (int)56))));

        // PGXP tracking
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, (uint)((c.SP + unchecked((uint)(int)1 * (int)56))), c.S0);
        }
        //0x8003BBE4: addiu   $sp, $sp, 0x58
        {
            uint prev = c.SP;
            // This frees the 88 bytes reserved on entry, so the caller sees SP unchanged.
            c.SP = (uint)((int)prev + (int)88);

            // PGXP tracking
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, prev);
            }
        }
    }
}
