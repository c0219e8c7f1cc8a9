using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057AA0(CpuContext c, IMemory m) {
        // Entry routine. It zeroes a fixed block, builds the stack from a stored size, records two
        // derived values, saves RA, sets GP, calls two routines, then breaks and runs
        // __main_spyro.
        var memory = (PSMemory) m;
        uint previous;

        // 0x80057AA0: lui $v0, 0x8001
        c.V0 = 0x8001_0000;
        // Each PGXP call mirrors the step just above it, using MIPS register numbers (2 = v0, 3 =
        // v1, 29 = sp). Tracing stays in step only if these calls match the arithmetic exactly.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }

        // 0x80057AA4: addiu $v0, $v0, -0x9A0
        previous = c.V0;
        // The start of the block is 0x80010000 - 0x9A0 = 0x8000F660.
        c.V0 = c.V0 - 2464;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)(-2464), c.V0, previous);
        }

        // 0x80057AA8: lui $v1, 0x8001
        c.V1 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }

        // 0x80057AAC: addiu $v1, $v1, 0x6BE0
        previous = c.V1;
        // The exclusive end is 0x80010000 + 0x6BE0 = 0x80016BE0.
        c.V1 = c.V1 + 27616;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, (short)27616, c.V1, previous);
        }

        // This is a do-while, so one word is always stored before the bound is tested. With the
        // fixed bounds it clears 0x8000F660 up to 0x80016BE0 in 4-byte steps.
        do {
            // Polling on each pass lets interrupts be serviced during this long loop.
            Interrupts.Poll(c, m);

            // 0x80057AB4: sw      $zero, 0x0($v0)
            memory.WriteU32((c.V0),0x00000000);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0, 0u);
            }

            // 0x80057AB8: addiu $v0, $v0, 0x4
            previous = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)4, c.V0, previous);
            }

            // 0x80057ABC: sltu    $at, $v0, $v1
            c.At = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltu(1, 2, 3, c.At, c.V0, c.V1);
            }

            // 0x80057AC0: bne     $at, $zero, L_80057AB0
        } while (c.At != 0);

        // 0x80057AC8: lui     $v0, 0x8001
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }

        // 0x80057ACC: lw      $v0, -0x9C8($v0)
        c.V0 = (uint) memory.ReadU32((c.V0 - 2504));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 2504, c.V0);
        }

        // 0x80057AD4: addiu   $v0, $v0, -0x8
        previous = c.V0;
        // Eight bytes are kept free at the top. With a value of 0x200000 this gives 0x1FFFF8.
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)(-8), c.V0, previous);
        }

        // 0x80057AD8: lui     $t0, 0x8000
        c.T0 = 0x8000_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }

        // 0x80057ADC: or      $sp, $v0, $t0
        c.SP = c.V0 | c.T0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(29, 2, 8, c.SP, c.V0, c.T0);
        }

        // 0x80057AE0: lui     $a0, 0x8001
        c.A0 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }

        // 0x80057AE4: addiu   $a0, $a0, 0x6BE0
        previous = c.A0;
        c.A0 = c.A0 + 27616;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)27616, c.A0, previous);
        }

        // 0x80057AE8: sll     $a0, $a0, 3
        previous = c.A0;
        // Shifting left and then right by 3 clears the top three bits. 0x80016BE0 becomes
        // 0x00016BE0.
        c.A0 = c.A0 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 3, c.A0, previous);
        }

        // 0x80057AEC: srl     $a0, $a0, 3
        previous = c.A0;
        c.A0 = c.A0 >> 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(4, 4, 3, c.A0, previous);
        }

        // 0x80057AF0: lui     $v1, 0x8001
        c.V1 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }

        // 0x80057AF4: lw      $v1, -0x9CC($v1)
        c.V1 = (uint) memory.ReadU32((c.V1 - 2508));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 2508, c.V1);
        }

        // 0x80057AFC: subu    $a1, $v0, $v1
        c.A1 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 2, 3, c.A1, c.V0, c.V1);
        }

        // 0x80057B00: subu    $a1, $a1, $a0
        previous = c.A1;
        // The result is (size - 8) - word@0x8000F634 - 0x16BE0, stored at 0x8000CEF0.
        c.A1 = c.A1 - c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 5, 4, c.A1, previous, c.A0);
        }

        // 0x80057B04: lui     $at, 0x8001
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }

        // 0x80057B08: sw      $a1, -0x3110($at)
        memory.WriteU32((c.At - 12560), c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(5, c.At - 12560, c.A1);
        }

        // 0x80057B0C: or      $a0, $a0, $t0
        previous = c.A0;
        // Bit 31 is put back, so the address stored at 0x8000CEEC is 0x80016BE0 again.
        c.A0 = c.A0 | c.T0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(4, 4, 8, c.A0, previous, c.T0);
        }

        // 0x80057B10: lui     $at, 0x8001
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }

        // 0x80057B14: sw      $a0, -0x3114($at)
        memory.WriteU32((c.At - 12564), c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.At - 12564, c.A0);
        }

        // 0x80057B18: lui     $at, 0x8001
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }

        // 0x80057B1C: sw      $ra, -0x9A0($at)
        memory.WriteU32((c.At - 2464), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.At - 2464, c.RA);
        }

        // 0x80057B20: lui     $gp, 0x8001
        c.GP = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(28, c.GP);
        }

        // 0x80057B24: addiu   $gp, $gp, -0xF9C
        previous = c.GP;
        // GP is 0x80010000 - 0xF9C = 0x8000F064.
        c.GP = c.GP - 3996;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(28, 28, (short)(-3996), c.GP, previous);
        }

        // 0x80057B28: or      $fp, $sp, $zero
        c.FP = c.SP;
        // FP starts equal to the new stack top.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(30, 29, c.FP);
        }

        // 0x80057B2C: addiu   $a0, $a0, 0x4
        previous = c.A0;
        // The first argument is 0x80016BE4, one word past the end of the cleared block.
        c.A0 = c.A0 + 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)4, c.A0, previous);
        }

        // 0x80057B30: jal     0x80059CD4
        c.RA = 0x80057B30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The callee may overwrite RA, so it is reloaded from 0x8000F660 afterwards.
        func_80059CD4(c, memory);

        // 0x80057B38: lui     $ra, 0x8001
        c.RA = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(31, c.RA);
        }

        // 0x80057B3C: lw      $ra, -0x9A0($ra)
        c.RA = (uint) memory.ReadU32((c.RA - 2464));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.RA - 2464, c.RA);
        }

        // 0x80057B44: jal     0x80012060
        c.RA = 0x80057B44;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // RA here is the return point after this call, not the saved caller value.
        func_80012060(c, memory);

        // 0x80057B4C: break   0x0
        Bios.Break(c, memory);

        // __main_spyro runs only after Bios.Break returns.
        __main_spyro(c, memory);
    }

    /// <summary>
    /// Runs the constructor table once, guarded by the flag at 0x8000CEE8. A nonzero flag skips the
    /// table. A zero flag is first set to 1, then the table is run. The frame is 16 bytes holding
    /// S0, S1 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __main_spyro(CpuContext c, IMemory m) {
        // Function __main_spyro

        var memory = (PSMemory) m;
        uint previous;

        // 0x80049040: lui     $t0, 0x8001
        c.T0 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }

        // 0x80049044: lw      $t0, -0x3118($t0)
        c.T0 = (uint) memory.ReadU32((c.T0 - 12568));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, c.T0 - 12568, c.T0);
        }

        // 0x8004904C: addiu   $sp, $sp, -0x10
        previous = c.SP;
        c.SP = c.SP - 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-16), c.SP, previous);
        }

        // 0x80049050: sw      $s0, 0x4($sp)
        memory.WriteU32((c.SP + 4), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 4, c.S0);
        }

        // 0x80049054: sw      $s1, 0x8($sp)
        memory.WriteU32((c.SP + 8), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 8, c.S1);
        }

        // 0x80049058: sw      $ra, 0xC($sp)
        memory.WriteU32((c.SP + 12), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 12, c.RA);
        }

        // The flag is already set, so T0 is loaded with 1 and nothing is called.
        if (c.T0 != 0) {
            c.T0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(8, 0, (ushort)1, c.T0, 0u);
            }
        } else {
            c.T0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(8, 0, (ushort)1, c.T0, 0u);
            }

            // 0x80049068: lui     $at, 0x8001
            c.At = 0x8001_0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }

            // 0x8004906C: sw      $t0, -0x3118($at)
            memory.WriteU32((c.At - 12568), c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.At - 12568, c.T0);
            }

            // 0x80049070: lui     $s0, 0x8001
            c.S0 = 0x8001_0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }

            // 0x80049074: ori     $s0, $s0, 0x0
            previous = c.S0;
            c.S0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)0, c.S0, previous);
            }

            // 0x80049078: lui     $s1, 0x0
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }

            // 0x8004907C: ori     $s1, $s1, 0x0
            previous = c.S1;
            c.S1 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, (short)0, c.S1, previous);
            }

            // 0x80049080: beq     $s1, $zero, L_800490A4
            if (c.S1 != 0) {
                // Each pass reads one function pointer, advances by 4 and counts down, then calls
                // through the dispatcher. This runs count times, and never runs when count is 0.
                do {
                    Interrupts.Poll(c, m);

                    // 0x80049088: lw      $t0, 0x0($s0)
                    c.T0 = (uint) memory.ReadU32((c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.S0, c.T0);
                    }

                    // 0x80049090: addiu   $s0, $s0, 0x4
                    previous = c.S0;
                    c.S0 = c.S0 + 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)4, c.S0, previous);
                    }

                    // 0x80049094: addiu   $s1, $s1, -0x1
                    previous = c.S1;
                    c.S1 = c.S1 - 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)(-1), c.S1, previous);
                    }

                    // 0x80049098: jalr    $t0
                    c.RA = 0x80057B98;
                    Dispatcher.Call(c, m, c.T0);

                    // 0x800490A0: bne     $s1, $zero, L_80049088
                } while (c.S1 != 0);
            }
        }

        // 0x800490A4: lw      $ra, 0xC($sp)
        c.RA = (uint) memory.ReadU32((c.SP + 12));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 12, c.RA);
        }

        // 0x800490A8: lw      $s1, 0x8($sp)
        c.S1 = (uint) memory.ReadU32((c.SP + 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 8, c.S1);
        }

        // 0x800490AC: lw      $s0, 0x4($sp)
        c.S0 = (uint) memory.ReadU32((c.SP + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 4, c.S0);
        }

        // 0x800490B0: addiu   $sp, $sp, 0x10
        previous = c.SP;
        c.SP = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)16, c.SP, previous);
        }
    }

    /// <summary>
    /// Runs the destructor table only when the flag at 0x8000CEE8 is nonzero. This is the opposite
    /// test to __main_spyro. The flag is not changed here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __do_global_dtors_spyro(CpuContext c, IMemory m) {
        // Function __do_global_dtors_spyro

        var memory = (PSMemory) m;
        uint previous;

        // 0x80049060: lui     $t0, 0x8001
        c.T0 = 0x8001_0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }

        // 0x80049064: lw      $t0, -0x3118($t0)
        c.T0 = (uint) memory.ReadU32((c.T0 - 12568));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, c.T0 - 12568, c.T0);
        }

        // 0x8004906C: addiu   $sp, $sp, -0x10
        previous = c.SP;
        c.SP = c.SP - 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-16), c.SP, previous);
        }

        // 0x80049070: sw      $s0, 0x4($sp)
        memory.WriteU32((c.SP + 4), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 4, c.S0);
        }

        // 0x80049074: sw      $s1, 0x8($sp)
        memory.WriteU32((c.SP + 8), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 8, c.S1);
        }

        // 0x80049078: sw      $ra, 0xC($sp)
        memory.WriteU32((c.SP + 12), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 12, c.RA);
        }

        if (c.T0 != 0) {
            // 0x800490C4: lui     $s0, 0x8001
            c.S0 = 0x8001_0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }

            // 0x800490C8: ori     $s0, $s0, 0x0
            previous = c.S0;
            c.S0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)0, c.S0, previous);
            }

            // 0x800490CC: lui     $s1, 0x0
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }

            // 0x800490D0: ori     $s1, $s1, 0x0
            previous = c.S1;
            c.S1 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, (short)0, c.S1, previous);
            }

            if (c.S1 != 0) {
                do {
                    Interrupts.Poll(c, m);

                    // 0x800490DC: lw      $t0, 0x0($s0)
                    c.T0 = (uint) memory.ReadU32((c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.S0, c.T0);
                    }

                    // 0x800490E4: addiu   $s0, $s0, 0x4
                    previous = c.S0;
                    c.S0 = c.S0 + 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)4, c.S0, previous);
                    }

                    // 0x800490E8: addiu   $s1, $s1, -0x1
                    previous = c.S1;
                    c.S1 = c.S1 - 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)(-1), c.S1, previous);
                    }

                    // 0x800490F4: jalr    $t0
                    c.RA = 0x80057C00;
                    Dispatcher.Call(c, m, c.T0);
                } while (c.S1 != 0);
            }
        }

        // 0x800490FC: lw      $ra, 0xC($sp)
        c.RA = (uint) memory.ReadU32((c.SP + 12));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 12, c.RA);
        }

        // 0x80049100: lw      $s1, 0x8($sp)
        c.S1 = (uint) memory.ReadU32((c.SP + 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 8, c.S1);
        }

        // 0x80049104: lw      $s0, 0x4($sp)
        c.S0 = (uint) memory.ReadU32((c.SP + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 4, c.S0);
        }

        // 0x80049108: addiu   $sp, $sp, 0x10
        previous = c.SP;
        c.SP = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)16, c.SP, previous);
        }
    }

    /// <summary>
    /// Wrapper that calls _SpuInit_spyro with A0 = 0, inside a 24-byte frame. RA is kept at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuInit_spyro(CpuContext c, IMemory m) {
        // Function SpuInit_spyro

        var memory = (PSMemory) m;
        uint previous;

        // 0x80053E30: addiu   $sp, $sp, -0x18
        previous = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, previous);
        }

        // 0x80053E34: sw      $ra, 0x10($sp)
        memory.WriteU32((c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }

        // 0x80053E38: move    $a0, $zero
        c.A0 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }

        // 0x80053E3C: jal     0x80053F4C
        c.RA = 0x80057C30;
        // The callee may change RA, so it is reloaded from the frame after the call returns.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        _SpuInit_spyro(c, memory);

        // 0x80053E44: lw      $ra, 0x10($sp)
        c.RA = (uint) memory.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }

        // 0x80053E4C: addiu   $sp, $sp, 0x18
        previous = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, previous);
        }
    }
}
