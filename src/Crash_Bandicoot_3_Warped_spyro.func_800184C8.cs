/*
 * Builds a zero-terminated list of 32-bit pointers at offset -0x4024 from 0x80070000, then runs
 * two counted loops that call func_80018364, all on an emulated CPU whose registers live in c and
 * whose memory is m. When the word at -0x960 is zero, pointers are appended from a cursor held in
 * s1. These point to 88-byte slots chosen by flag bytes at 0x4210 to 0x4214, and to records found
 * by walking between two readings of the word at -0x8E0. The record walk follows a sprintf call
 * and a call to func_80017754, and the list then gets a closing zero word. Whatever that first
 * word holds, flag bytes 0x4212 and 0x4213 then gate loops whose counts are re-read after every
 * call. Registers s0 to s3 and ra are saved in a 96-byte frame for the whole run, and when
 * Pgxp.CpuTracking is on, each emulated step is mirrored into PgxpCpu.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Takes no inputs other than the context c and the memory m. It reads its inputs from guest
    /// memory and writes its results there. On the normal exit path, s0 to s3, ra and sp are put
    /// back to their entry values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800184C8(CpuContext c, IMemory m) {
        // The memory must be a PSMemory. Any other IMemory makes this cast throw
        // InvalidCastException before anything is read or written.
        PSMemory mem = (PSMemory)m;
        // t0 through t7 are host-side scratch copies of a register's value from before an update,
        // so the PGXP calls can see both the input and the result. They are separate from the
        // guest register c.T0.
        uint t0;
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        uint t5;
        uint t6;
        uint t7;
        // Holds the full signed 64-bit result of mult before it is split into LO (low 32 bits) and
        // HI (high 32 bits).
        long product;
        // lui         $v0, 0x8007
        c.V0 = 2147942400u;
        // Each Pgxp.CpuTracking block replays the step into PgxpCpu using standard register
        // numbers (2 is v0, 16 to 19 are s0 to s3, 29 is sp, 31 is ra), so tracked values follow
        // the same data flow. Dropping one block would leave PgxpCpu with a stale entry for that
        // register or address.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw          $v0, -0x960($v0)
        c.V0 = mem.ReadU32(c.V0 - 2400u);
        // The word at -0x960 chooses the path. If it is nonzero, the whole list build is skipped
        // and execution goes straight to the flag-0x4212 loop further down.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 2400u, c.V0);
        }
        // addiu       $sp, $sp, -0x60
        t0 = c.SP;
        // Frame layout: sp+16 is the stacked fifth argument, sp+24 is a scratch area (sprintf
        // output, later a three-word triple), sp+40 to sp+51 is a three-word record, and sp+72 to
        // sp+91 holds the saved s0 to s3 and ra.
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-96), c.SP, t0);
        }
        // sw          $ra, 0x58($sp)
        mem.WriteU32(c.SP + 88u, c.RA);
        // These slots are read back at the end. The early return after sprintf leaves without
        // reading them back.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        }
        // sw          $s3, 0x54($sp)
        mem.WriteU32(c.SP + 84u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 84u, c.S3);
        }
        // sw          $s2, 0x50($sp)
        mem.WriteU32(c.SP + 80u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 80u, c.S2);
        }
        // sw          $s1, 0x4c($sp)
        mem.WriteU32(c.SP + 76u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 76u, c.S1);
        }
        // bne         $v0, $zero, ...
        if (c.V0 != 0u) {
            // sw          $s0, 0x48($sp)
            mem.WriteU32(c.SP + 72u, c.S0);
            // The s0 save appears in both branches, so it happens whichever way the test goes, and
            // before any code that changes s0.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 72u, c.S0);
            }
        } else {
            // sw          $s0, 0x48($sp)
            mem.WriteU32(c.SP + 72u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 72u, c.S0);
            }
            // lui         $s1, 0x8007
            c.S1 = 2147942400u;
            // s1 becomes the append cursor into the pointer list. It moves forward 4 bytes per
            // stored entry and is shared by every append block down to the closing zero word.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }
            // addiu       $s1, $s1, -0x4024
            t1 = c.S1;
            c.S1 = c.S1 - 16420u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, (short)(-16420), c.S1, t1);
            }
            // lw          $v0, 0x0($s1)
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1, c.V0);
            }
            // If the first entry is nonzero, scan forward to the first zero word so that new
            // entries go after the existing ones. An empty list, whose first word is zero, leaves
            // s1 at the start.
            if (c.V0 != 0u) {
                // addiu       $s1, $s1, 4
                t2 = c.S1;
                c.S1 = c.S1 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, (short)4, c.S1, t2);
                }
                while (true) {
                    // Interrupts.Poll is called once per pass of each loop, so pending interrupts
                    // are serviced during long scans and walks.
                    Interrupts.Poll(c, m);
                    // lw          $v0, 0x0($s1)
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    // The scan stops only on a zero word, so the list must already hold one.
                    if (c.V0 == 0u) {
                        break;
                    }
                    // addiu       $s1, $s1, 4
                    t3 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)4, c.S1, t3);
                    }
                }
                // addiu       $s1, $s1, 4
                t5 = c.S1;
                // Adding 4 and then subtracting 4 changes nothing overall. s1 stays on the zero
                // word, and the first append overwrites it.
                c.S1 = c.S1 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, (short)4, c.S1, t5);
                }
                // addiu       $s1, $s1, -0x4
                t6 = c.S1;
                c.S1 = c.S1 - 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, (short)(-4), c.S1, t6);
                }
            }
            // lui         $v1, 0x8007
            c.V1 = 2147942400u;
            // v1 points at flag byte 0x4210. Its value decides whether 0, 1 or 5 of the 88-byte
            // slots starting at 0x4254 are listed, and whether the text and record path runs.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // addiu       $v1, $v1, 0x4210
            t7 = c.V1;
            c.V1 = c.V1 + 16912u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)16912, c.V1, t7);
            }
            // lbu         $v0, 0x0($v1)
            c.V0 = mem.ReadU8(c.V1);
            // Byte loads carry no tracked value, so PGXP drops v0's entry instead of recording a
            // load.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A zero flag skips the slot appends, sprintf, func_80017754 and the record walk, and
            // continues at the 0x4211 check. The xori in this branch does not affect anything
            // later.
            if (c.V0 == 0u) {
                // xori        $v0, $v0, 0x4
                t0 = c.V0;
                c.V0 = c.V0 ^ 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)4, c.V0, t0);
                }
            } else {
                // xori        $v0, $v0, 0x4
                t1 = c.V0;
                c.V0 = c.V0 ^ 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)4, c.V0, t1);
                }
                // sltiu       $v0, $v0, 0x1
                t2 = c.V0;
                // xori with 4 followed by sltiu 1 gives 1 only when the flag equals 4. Example:
                // flag 4 gives 0 and then 1. Flag 1 gives 5 and then 0.
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, t2);
                }
                // sll         $s0, $v0, 0x2
                t3 = c.V0;
                // s0 is the first slot index: 4 when the flag is 4, and 0 for any other nonzero
                // flag.
                c.S0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(16, 2, 2, c.S0, t3);
                }
                // slti        $v0, $s0, 0x5
                t4 = c.S0;
                // s0 can only be 0 or 4 here, so s0 < 5 holds and the else branch, which appends
                // the slots, is the one taken.
                c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, (short)5, c.V0, t4);
                }
                if (c.V0 == 0u) {
                    // addiu       $v1, $v1, 0x44
                    t5 = c.V1;
                    c.V1 = c.V1 + 68u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)68, c.V1, t5);
                    }
                } else {
                    // addiu       $v1, $v1, 0x44
                    t6 = c.V1;
                    // v1 becomes the address of slot 0, at flag base + 0x44 = 0x4254.
                    c.V1 = c.V1 + 68u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)68, c.V1, t6);
                    }
                    // sll         $v0, $s0, 1
                    t7 = c.S0;
                    // The next steps form 88 × s0 using shifts and adds: 2s0 + s0 = 3s0, shifted
                    // left by 2 gives 12s0, minus s0 gives 11s0, shifted left by 3 gives 88s0. For
                    // s0 = 4 that is 352, so v1 starts at slot 4.
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 1, c.V0, t7);
                    }
                    // addu        $v0, $v0, $s0
                    t0 = c.V0;
                    t1 = c.S0;
                    c.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 16, c.V0, t0, t1);
                    }
                    // sll         $v0, $v0, 0x2
                    t2 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, t2);
                    }
                    // subu        $v0, $v0, $s0
                    t3 = c.V0;
                    t4 = c.S0;
                    c.V0 = t3 - t4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 16, c.V0, t3, t4);
                    }
                    // sll         $v0, $v0, 0x3
                    t5 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 3, c.V0, t5);
                    }
                    // addu        $v1, $v0, $v1
                    t6 = c.V0;
                    t7 = c.V1;
                    // v1 now points at slot s0. Slots are 88 (0x58) bytes apart, the same stride
                    // used by every slot loop below.
                    c.V1 = t6 + t7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 2, 3, c.V1, t6, t7);
                    }
                    // Stores slot addresses from index s0 up to index 4, moving v1 forward 88
                    // bytes each pass. Flag 4 appends one pointer (slot 4). Any other nonzero flag
                    // appends five (slots 0 to 4).
                    while (true) {
                        Interrupts.Poll(c, m);
                        // sw          $v1, 0x0($s1)
                        mem.WriteU32(c.S1, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S1, c.V1);
                        }
                        // addiu       $s1, $s1, 0x4
                        t0 = c.S1;
                        c.S1 = c.S1 + 4u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)4, c.S1, t0);
                        }
                        // addiu       $s0, $s0, 0x1
                        t1 = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, (short)1, c.S0, t1);
                        }
                        // slti        $v0, $s0, 0x5
                        t2 = c.S0;
                        c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 16, (short)5, c.V0, t2);
                        }
                        if (c.V0 == 0u) {
                            break;
                        }
                        // addiu       $v1, $v1, 0x58
                        t3 = c.V1;
                        c.V1 = c.V1 + 88u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)88, c.V1, t3);
                        }
                    }
                    // addiu       $v1, $v1, 0x58
                    t4 = c.V1;
                    // The final +88 leaves v1 one slot past the end. v1 is reloaded before it is
                    // used again.
                    c.V1 = c.V1 + 88u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)88, c.V1, t4);
                    }
                }
                // lui         $s2, 0x8007
                c.S2 = 2147942400u;
                // s2 keeps the flag base. The record walk later reads the word at s2 + 12.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(18, c.S2);
                }
                // addiu       $s2, $s2, 0x4210
                t5 = c.S2;
                c.S2 = c.S2 + 16912u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, (short)16912, c.S2, t5);
                }
                // lbu         $v1, 0x0($s2)
                c.V1 = mem.ReadU8(c.S2);
                // The flag is read again, and only the exact value 4 enters the sprintf,
                // func_80017754 and record-walk path.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // addiu       $v0, $zero, 0x4
                c.V0 = 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // v0 holds the constant 4, so this branch runs when flag 0x4210 is exactly 4.
                if (c.V1 == c.V0) {
                    // addiu       $a0, $sp, 0x18
                    t6 = c.SP;
                    // a0 is the destination buffer on the stack at sp+24. It is also passed as the
                    // string to func_80017754 afterwards.
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)24, c.A0, t6);
                    }
                    // lui         $a2, 0x8007
                    c.A2 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(6, c.A2);
                    }
                    // lw          $a2, 0x4230($a2)
                    c.A2 = mem.ReadU32(c.A2 + 16944u);
                    // The word at 0x4230 is loaded into a2 and then copied into a3, so sprintf
                    // receives it as both of its value arguments.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(6, c.A2 + 16944u, c.A2);
                    }
                    // lui         $a1, 0x8007
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    // addiu       $a1, $a1, -0x9bc
                    t7 = c.A1;
                    // a1 is the format string, at -0x9BC from 0x80070000.
                    c.A1 = c.A1 - 2492u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, (short)(-2492), c.A1, t7);
                    }
                    // or          $a3, $zero, $a2
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(7, 6, c.A3);
                    }
                    // jal         sprintf
                    c.RA = 2147583404u;
                    // RA is set to the address just after the call. The check below compares
                    // against this same constant.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    sprintf(c, m);
                    // If sprintf returns with a different RA, this method returns at once. It then
                    // skips the rest of its work and also the final restore of s0 to s3, ra and
                    // sp.
                    if (c.RA != 2147583404u) {
                        return;
                    }
                    // addiu       $a0, $sp, 0x18
                    t0 = c.SP;
                    // Arguments for func_80017754: a0 is the text just formatted at sp+24, and a1
                    // is the record at sp+40.
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)24, c.A0, t0);
                    }
                    // addiu       $a1, $sp, 0x28
                    t1 = c.SP;
                    c.A1 = c.SP + 40u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, (short)40, c.A1, t1);
                    }
                    // addu        $a2, $zero, $zero
                    c.A2 = 0u;
                    // a2 = 0 and a3 = 28 are passed as constants. The fifth argument goes in the
                    // stack slot at sp+16, below.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    // addiu       $a3, $zero, 0x1C
                    c.A3 = 28u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(7, c.A3);
                    }
                    // lui         $s0, 0x8007
                    c.S0 = 2147942400u;
                    // s0 takes the word at -0x8E0 before the call. s0 is a saved register, so this
                    // earlier value is still available afterwards to compare with a new reading.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    // lw          $s0, -0x8E0($s0)
                    c.S0 = mem.ReadU32(c.S0 - 2272u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(16, c.S0 - 2272u, c.S0);
                    }
                    // addiu       $v0, $zero, 0x5A
                    c.V0 = 90u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw          $v0, 0x28($sp)
                    mem.WriteU32(c.SP + 40u, c.V0);
                    // The record at sp+40 is filled with three words: 90, 36 and 2880 (0x5A, 0x24,
                    // 0xB40).
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                    }
                    // addiu       $v0, $zero, 0x24
                    c.V0 = 36u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw          $v0, 0x2c($sp)
                    mem.WriteU32(c.SP + 44u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                    }
                    // addiu       $v0, $zero, 0xB40
                    c.V0 = 2880u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw          $v0, 0x30($sp)
                    mem.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    }
                    // addiu       $v0, $zero, 0xB
                    c.V0 = 11u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw          $v0, 0x10($sp)
                    mem.WriteU32(c.SP + 16u, c.V0);
                    // The value 11 is written to sp+16, the stacked fifth argument for the call.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    // jal         func_80017754
                    c.RA = 2147583464u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Unlike the sprintf call, this call's RA is not checked afterwards, so
                    // execution always continues here.
                    func_80017754(c, m);
                    // lui         $v0, 0x8007
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // lw          $v0, -0x8E0($v0)
                    c.V0 = mem.ReadU32(c.V0 - 2272u);
                    // The word at -0x8E0 is read again after the call and compared with the
                    // earlier value held in s0.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                    }
                    // addiu       $s0, $s0, -0x58
                    t2 = c.S0;
                    // The walk starts one 88-byte step below the earlier value.
                    c.S0 = c.S0 - 88u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)(-88), c.S0, t2);
                    }
                    // slt         $v0, $s0, $v0
                    t3 = c.S0;
                    t4 = c.V0;
                    c.V0 = (uint)((int)t3 < (int)t4 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 2, c.V0, t3, t4);
                    }
                    // Runs while s0 is not below the new value (signed slt). Example: earlier
                    // value X and new value X-176 give records at X-88 and X-176. An unchanged
                    // value gives X-88 < X, so no record is handled.
                    if (c.V0 != 0u) {
                        // addu        $v1, $zero, $zero
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, c.V1);
                        }
                    } else {
                        // addu        $v1, $zero, $zero
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, c.V1);
                        }
                        // addiu       $a1, $s2, 0xC
                        t5 = c.S2;
                        // a1 stays fixed at the word at s2 + 12 (0x421C) for the whole walk. It is
                        // the index base.
                        c.A1 = c.S2 + 12u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 18, (short)12, c.A1, t5);
                        }
                        // lui         $a0, 0x8006
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        // addiu       $a0, $a0, 0x6B08
                        t6 = c.A0;
                        // a0 points at the halfword table at 0x6B08 from 0x80060000. The
                        // flag-0x4212 loop later uses the same table.
                        c.A0 = c.A0 + 27400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, (short)27400, c.A0, t6);
                        }
                        // Each pass handles one record at s0. It sets that record's byte at +0x46,
                        // appends the record's address to the list, and then steps s0 down 88
                        // bytes.
                        while (true) {
                            Interrupts.Poll(c, m);
                            // lw          $v0, 0x0($a1)
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.A1, c.V0);
                            }
                            // sll         $v0, $v0, 2
                            t7 = c.V0;
                            // The table index is (word × 4 + v1) & 0xFF, with v1 growing by 12 per
                            // record, so indices wrap within 256 entries. Example: word 3 gives
                            // indices 12, 24, 36 and so on.
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, t7);
                            }
                            // addu        $v0, $v0, $v1
                            t0 = c.V0;
                            t1 = c.V1;
                            c.V0 = t0 + t1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
                            }
                            // andi        $v0, $v0, 0xFF
                            t2 = c.V0;
                            // Masking to 0xFF keeps the index inside the 256-entry table even
                            // after v1 has grown large. Shifting left by 1 turns the index into a
                            // byte offset.
                            c.V0 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, (ushort)255, c.V0, t2);
                            }
                            // sll         $v0, $v0, 1
                            t3 = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 1, c.V0, t3);
                            }
                            // addu        $v0, $v0, $a0
                            t4 = c.V0;
                            t5 = c.A0;
                            c.V0 = t4 + t5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 4, c.V0, t4, t5);
                            }
                            // lh          $v0, 0x0($v0)
                            c.V0 = mem.ReadU16(c.V0);
                            // The halfword is read with ReadU16, so v0 holds its value as 0 to
                            // 65535 before the shift.
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.V0, c.V0);
                            }
                            // addiu       $v1, $v1, 0xC
                            t6 = c.V1;
                            // v1 goes up by 12 before the next record, which moves the next index
                            // forward by 12 entries.
                            c.V1 = c.V1 + 12u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, (short)12, c.V1, t6);
                            }
                            // srl         $v0, $v0, 7
                            t7 = c.V0;
                            // Shifting right by 7 and then storing only the low byte gives, for
                            // example, 128 for a table entry of 0x4000.
                            c.V0 = c.V0 >> 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(2, 2, 7, c.V0, t7);
                            }
                            // sb          $v0, 0x46($s0)
                            mem.WriteU8(c.S0 + 70u, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
                            }
                            // sw          $s0, 0x0($s1)
                            mem.WriteU32(c.S1, c.S0);
                            // The record's own address is appended at the cursor, after its byte
                            // has been set.
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(16, c.S1, c.S0);
                            }
                            // lui         $v0, 0x8007
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // lw          $v0, -0x8E0($v0)
                            c.V0 = mem.ReadU32(c.V0 - 2272u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 - 2272u, c.V0);
                            }
                            // addiu       $s0, $s0, -0x58
                            t0 = c.S0;
                            c.S0 = c.S0 - 88u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(16, 16, (short)(-88), c.S0, t0);
                            }
                            // slt         $v0, $s0, $v0
                            t1 = c.S0;
                            t2 = c.V0;
                            // The bound is re-read from -0x8E0 on every pass and compared as
                            // signed 32-bit values.
                            c.V0 = (uint)((int)t1 < (int)t2 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 16, 2, c.V0, t1, t2);
                            }
                            // The break comes before s1 advances, so the +4 after the loop moves
                            // past the last stored entry. In either case, s1 ends on the next free
                            // slot.
                            if (c.V0 != 0u) {
                                break;
                            }
                            // addiu       $s1, $s1, 0x4
                            t3 = c.S1;
                            c.S1 = c.S1 + 4u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(17, 17, (short)4, c.S1, t3);
                            }
                        }
                        // addiu       $s1, $s1, 0x4
                        t7 = c.S1;
                        c.S1 = c.S1 + 4u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)4, c.S1, t7);
                        }
                    }
                }
            }
            // lui         $v1, 0x8007
            c.V1 = 2147942400u;
            // v1 points at flag byte 0x4211. This check runs whether or not flag 0x4210 was set.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // addiu       $v1, $v1, 0x4211
            t0 = c.V1;
            c.V1 = c.V1 + 16913u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)16913, c.V1, t0);
            }
            // lbu         $v0, 0x0($v1)
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A nonzero flag appends three pointers to slots starting at 0x440C (0x4211 + 0x1FB),
            // 88 bytes apart. With a zero flag, v1's new value is not used.
            if (c.V0 == 0u) {
                // addiu       $v1, $v1, 0x1FB
                t1 = c.V1;
                c.V1 = c.V1 + 507u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)507, c.V1, t1);
                }
            } else {
                // addiu       $v1, $v1, 0x1FB
                t1 = c.V1;
                c.V1 = c.V1 + 507u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)507, c.V1, t1);
                }
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // Runs for s0 = 0, 1 and 2, so exactly three entries are stored.
                while (true) {
                    Interrupts.Poll(c, m);
                    // sw          $v1, 0x0($s1)
                    mem.WriteU32(c.S1, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1, c.V1);
                    }
                    // addiu       $s1, $s1, 0x4
                    t2 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)4, c.S1, t2);
                    }
                    // addiu       $s0, $s0, 0x1
                    t3 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t3);
                    }
                    // slti        $v0, $s0, 0x3
                    t4 = c.S0;
                    c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 16, (short)3, c.V0, t4);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // addiu       $v1, $v1, 0x58
                    t5 = c.V1;
                    c.V1 = c.V1 + 88u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)88, c.V1, t5);
                    }
                }
                // addiu       $v1, $v1, 0x58
                t6 = c.V1;
                // The final +88 leaves v1 past the third slot. v1 is reloaded before it is used
                // again.
                c.V1 = c.V1 + 88u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)88, c.V1, t6);
                }
            }
            // lui         $v1, 0x8007
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // addiu       $v1, $v1, 0x4212
            t7 = c.V1;
            // v1 points at flag byte 0x4212, which is read again after the list is finished to
            // gate the first call loop.
            c.V1 = c.V1 + 16914u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)16914, c.V1, t7);
            }
            // lbu         $v0, 0x0($v1)
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A nonzero flag appends three pointers starting at 0x4514 (0x4212 + 0x302), with the
            // same 88-byte stride.
            if (c.V0 != 0u) {
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // addiu       $v1, $v1, 0x302
                t0 = c.V1;
                c.V1 = c.V1 + 770u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)770, c.V1, t0);
                }
                // Same three-pass pattern as the 0x4211 block, storing v1 and then stepping it 88
                // bytes.
                while (true) {
                    Interrupts.Poll(c, m);
                    // sw          $v1, 0x0($s1)
                    mem.WriteU32(c.S1, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1, c.V1);
                    }
                    // addiu       $s1, $s1, 0x4
                    t0 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)4, c.S1, t0);
                    }
                    // addiu       $s0, $s0, 0x1
                    t1 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t1);
                    }
                    // slti        $v0, $s0, 0x3
                    t2 = c.S0;
                    c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 16, (short)3, c.V0, t2);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // addiu       $v1, $v1, 0x58
                    t3 = c.V1;
                    c.V1 = c.V1 + 88u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)88, c.V1, t3);
                    }
                }
                // addiu       $v1, $v1, 0x58
                t4 = c.V1;
                c.V1 = c.V1 + 88u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)88, c.V1, t4);
                }
            }
            // lui         $a0, 0x8007
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // addiu       $a0, $a0, 0x4214
            t5 = c.A0;
            // a0 points at flag byte 0x4214. It also serves as the base for the single pointer
            // computed below.
            c.A0 = c.A0 + 16916u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)16916, c.A0, t5);
            }
            // lbu         $v0, 0x0($a0)
            c.V0 = mem.ReadU8(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A zero flag only sets v0 to 1, and nothing is appended.
            if (c.V0 == 0u) {
                // addiu       $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                // addiu       $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // lui         $v1, 0x8007
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // lw          $v1, 0x4240($v1)
                c.V1 = mem.ReadU32(c.V1 + 16960u);
                // When the flag is set, the word at 0x4240 is read and compared with 1.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 16960u, c.V1);
                }
                // Only a word equal to 1 appends the pointer 0x461C (0x4214 + 0x408). Any other
                // value leaves the list as it is.
                if (c.V1 != c.V0) {
                    // addiu       $v0, $a0, 0x408
                    t0 = c.A0;
                    c.V0 = c.A0 + 1032u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, (short)1032, c.V0, t0);
                    }
                } else {
                    // addiu       $v0, $a0, 0x408
                    t1 = c.A0;
                    c.V0 = c.A0 + 1032u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, (short)1032, c.V0, t1);
                    }
                    // sw          $v0, 0x0($s1)
                    mem.WriteU32(c.S1, c.V0);
                    // The pointer is stored and the cursor advances, so the zero word below goes
                    // after it.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1, c.V0);
                    }
                    // addiu       $s1, $s1, 0x4
                    t2 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)4, c.S1, t2);
                    }
                }
            }
            // sw          $zero, 0x0($s1)
            mem.WriteU32(c.S1, 0u);
            // Closes the list with a zero word at the cursor. A later scan at the top stops here,
            // and further appends start from this point.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1, 0u);
            }
        }
        // lui         $a1, 0x8007
        c.A1 = 2147942400u;
        // Runs on both paths. Flag byte 0x4212 gates a loop over the count word at 0x4248.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        // addiu       $a1, $a1, 0x4212
        t3 = c.A1;
        c.A1 = c.A1 + 16914u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, (short)16914, c.A1, t3);
        }
        // lbu         $v0, 0x0($a1)
        c.V0 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // A zero flag skips straight to the flag-0x4213 section.
        if (c.V0 != 0u) {
            // lui         $v0, 0x8007
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // lw          $v0, 0x4248($v0)
            c.V0 = mem.ReadU32(c.V0 + 16968u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 16968u, c.V0);
            }
            // A count of zero or less (signed) runs no iterations, because the loop below tests
            // only after its first pass.
            if ((int)c.V0 <= 0) {
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // lui         $s3, 0x8006
                c.S3 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(19, c.S3);
                }
                // addiu       $s3, $s3, 0x6B08
                t5 = c.S3;
                // s3 is the halfword table at 0x6B08, the same one the record walk indexed.
                c.S3 = c.S3 + 27400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(19, 19, (short)27400, c.S3, t5);
                }
                // addiu       $s2, $a1, 0x4C2
                t6 = c.A1;
                // s2 is the base 0x46D4 (0x4212 + 0x4C2). s1 starts there and moves forward 8
                // bytes per item, giving the first argument for each call.
                c.S2 = c.A1 + 1218u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 5, (short)1218, c.S2, t6);
                }
                // addu        $s1, $zero, $s2
                c.S1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 18, c.S1);
                }
                // lui         $v0, 0x6666
                c.V0 = 1717960704u;
                // The multiplier's upper half is loaded before the loop and again at the end of
                // each pass, because v0 is overwritten inside the loop body.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    // ori         $v0, $v0, 0x6667
                    t7 = c.V0;
                    // v0 becomes 0x66666667. Together with the HI shift below, it divides s0 × 256
                    // by 20.
                    c.V0 = c.V0 | 26215u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, t7);
                    }
                    // sll         $a3, $s0, 0x8
                    t0 = c.S0;
                    // a3 = s0 × 256. Example: s0 = 1 gives 256, and s0 = 2 gives 512.
                    c.A3 = c.S0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(7, 16, 8, c.A3, t0);
                    }
                    // mult        $a3, $v0
                    t1 = c.A3;
                    t2 = c.V0;
                    // Both operands are cast to int, so this is a signed 32×32 multiply. HI holds
                    // the top 32 bits of the product.
                    product = (long)(int)t1 * (long)(int)t2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(7, 2, c.HI, c.LO, t1, t2, true);
                    }
                    // or          $a0, $zero, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    // addiu       $a1, $s2, 0xA0
                    t5 = c.S2;
                    // a1 = s2 + 160 is the same for every item. a2 points at the triple at sp+24,
                    // which is filled before the call.
                    c.A1 = c.S2 + 160u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 18, (short)160, c.A1, t5);
                    }
                    // addiu       $a2, $sp, 0x18
                    t6 = c.SP;
                    c.A2 = c.SP + 24u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, (short)24, c.A2, t6);
                    }
                    // sra         $a3, $a3, 31
                    t7 = c.A3;
                    // Shifting a3 = s0 << 8 arithmetically by 31 gives 0 when it is non-negative
                    // and -1 otherwise. That value corrects the quotient toward zero and is also
                    // passed as the fourth argument.
                    c.A3 = (uint)((int)c.A3 >> 31);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(7, 7, 31, c.A3, t7);
                    }
                    // lui         $v0, 0x8007
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // lw          $v0, 0x335C($v0)
                    c.V0 = mem.ReadU32(c.V0 + 13148u);
                    // The word at 0x335C is the base from which each item's table index is counted
                    // backward.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 13148u, c.V0);
                    }
                    // mfhi        $t0
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    }
                    // sra         $v1, $t0, 3
                    t0 = c.T0;
                    // HI >> 3 minus the sign word is (s0 × 256) / 20, truncated. Example: s0 = 1
                    // gives HI 102, then 12. s0 = 2 gives HI 204, then 25.
                    c.V1 = (uint)((int)c.T0 >> 3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 8, 3, c.V1, t0);
                    }
                    // subu        $v1, $v1, $a3
                    t1 = c.V1;
                    t2 = c.A3;
                    c.V1 = t1 - t2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 7, c.V1, t1, t2);
                    }
                    // subu        $v0, $v0, $v1
                    t3 = c.V0;
                    t4 = c.V1;
                    // index = (base word − quotient) & 0xFF, so each item reads further back in
                    // the table, wrapping within 256 entries.
                    c.V0 = t3 - t4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 3, c.V0, t3, t4);
                    }
                    // andi        $v0, $v0, 0xFF
                    t5 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)255, c.V0, t5);
                    }
                    // sll         $v0, $v0, 1
                    t6 = c.V0;
                    // Shifting left by 1 makes the index a halfword offset. Adding s3 gives the
                    // entry's address.
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, t6);
                    }
                    // addu        $v0, $v0, $s3
                    t7 = c.V0;
                    t0 = c.S3;
                    c.V0 = t7 + t0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 19, c.V0, t7, t0);
                    }
                    // lh          $v0, 0x0($v0)
                    c.V0 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.V0, c.V0);
                    }
                    // addiu       $s1, $s1, 0x8
                    t1 = c.S1;
                    // s1 moves forward 8 bytes here, but a0 already holds the old value, so this
                    // item's call uses the address from before the step.
                    c.S1 = c.S1 + 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)8, c.S1, t1);
                    }
                    // sll         $v0, $v0, 16
                    t2 = c.V0;
                    // Shifting left by 16 and then arithmetically right by 23 sign-extends the
                    // halfword and divides it by 128, rounding down.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, t2);
                    }
                    // sra         $v0, $v0, 23
                    t3 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 23);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 23, c.V0, t3);
                    }
                    // addiu       $v0, $v0, 0x80
                    t4 = c.V0;
                    // Adding 128 shifts the result up. Example: entry 0x1000 gives 32, then 160.
                    // Entry 0x8000 gives -256, then -128.
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)128, c.V0, t4);
                    }
                    // sw          $v0, 0x18($sp)
                    mem.WriteU32(c.SP + 24u, c.V0);
                    // The same value goes into the three words at sp+24, sp+28 and sp+32, which a2
                    // points to.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    }
                    // sw          $v0, 0x1C($sp)
                    mem.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    }
                    // sw          $v0, 0x20($sp)
                    mem.WriteU32(c.SP + 32u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                    }
                    // jal         func_80018364
                    c.RA = 2147583900u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_80018364 receives the item address, the fixed s2 + 160, the triple, and
                    // the sign word in a3, in that order.
                    func_80018364(c, m);
                    // lw          $v0, -0x48C($s2)
                    c.V0 = mem.ReadU32(c.S2 - 1164u);
                    // s2 − 0x48C is the count word at 0x4248, read again after each call, so the
                    // call can change how many passes remain.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 - 1164u, c.V0);
                    }
                    // addiu       $s0, $s0, 0x1
                    t5 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t5);
                    }
                    // slt         $v0, $s0, $v0
                    t6 = c.S0;
                    t7 = c.V0;
                    // The loop continues while s0 is below the count, comparing signed values.
                    c.V0 = (uint)((int)t6 < (int)t7 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 2, c.V0, t6, t7);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // lui         $v0, 0x6666
                    c.V0 = 1717960704u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                // lui         $v0, 0x6666
                c.V0 = 1717960704u;
                // After the loop, v0 is reloaded with the same upper half that each pass reloads.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // lui         $a1, 0x8007
        c.A1 = 2147942400u;
        // Flag byte 0x4213 gates the second counted loop, whose count word is at 0x423C.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        // addiu       $a1, $a1, 0x4213
        t7 = c.A1;
        c.A1 = c.A1 + 16915u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, (short)16915, c.A1, t7);
        }
        // lbu         $v0, 0x0($a1)
        c.V0 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // A zero flag goes straight to the register restore.
        if (c.V0 != 0u) {
            // lui         $v0, 0x8007
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // lw          $v0, 0x423C($v0)
            c.V0 = mem.ReadU32(c.V0 + 16956u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 16956u, c.V0);
            }
            // A count of zero or less skips the do-while, which would otherwise run once before
            // checking the count.
            if ((int)c.V0 <= 0) {
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                // addu        $s0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // lui         $s3, 0x38E3
                c.S3 = 954400768u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(19, c.S3);
                }
                // ori         $s3, $s3, 0x8E39
                t1 = c.S3;
                // s3 becomes 0x38E38E39, the multiplier for the truncated division by 9 traced
                // below.
                c.S3 = c.S3 | 36409u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(19, 19, (ushort)36409, c.S3, t1);
                }
                // addiu       $s2, $a1, 0x461
                t2 = c.A1;
                // s2 = 0x4674 (0x4213 + 0x461). s1 starts there and moves 8 bytes per item, giving
                // each call's first argument.
                c.S2 = c.A1 + 1121u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 5, (short)1121, c.S2, t2);
                }
                // addu        $s1, $zero, $s2
                c.S1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 18, c.S1);
                }
                // The count was already checked to be positive, so testing at the bottom is
                // enough.
                do {
                    Interrupts.Poll(c, m);
                    // lw          $a3, -0x424($s2)
                    c.A3 = mem.ReadU32(c.S2 - 1060u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.S2 - 1060u, c.A3);
                    }
                    // addu        $a3, $a3, $s0
                    t3 = c.A3;
                    t4 = c.S0;
                    // a3 = the start word at 0x4250 plus the item index s0.
                    c.A3 = t3 + t4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(7, 7, 16, c.A3, t3, t4);
                    }
                    // mult        $a3, $s3
                    t5 = c.A3;
                    t6 = c.S3;
                    // Signed multiply. The top 32 bits land in HI and feed the quotient below.
                    product = (long)(int)t5 * (long)(int)t6;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(7, 19, c.HI, c.LO, t5, t6, true);
                    }
                    // or          $a0, $zero, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    // addu        $a2, $zero, $zero
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    // addiu       $s1, $s1, 0x8
                    t1 = c.S1;
                    // a0 already holds the item address from before this +8 step.
                    c.S1 = c.S1 + 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)8, c.S1, t1);
                    }
                    // addiu       $a1, $s2, 0x108
                    t2 = c.S2;
                    // a1 starts at the nine-entry table at 0x477C (s2 + 0x108). The remainder is
                    // added to it below.
                    c.A1 = c.S2 + 264u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 18, (short)264, c.A1, t2);
                    }
                    // sra         $v0, $a3, 31
                    t3 = c.A3;
                    // The sign word is 0 for a non-negative a3 and -1 for a negative one. It
                    // corrects the quotient toward zero.
                    c.V0 = (uint)((int)c.A3 >> 31);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 7, 31, c.V0, t3);
                    }
                    // mfhi        $t0
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    }
                    // sra         $v1, $t0, 1
                    t4 = c.T0;
                    // HI >> 1 minus the sign gives a3 / 9, truncated. Example: a3 = 10 gives HI 2,
                    // then 1. a3 = 7 gives HI 1, then 0.
                    c.V1 = (uint)((int)c.T0 >> 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 8, 1, c.V1, t4);
                    }
                    // subu        $v1, $v1, $v0
                    t5 = c.V1;
                    t6 = c.V0;
                    c.V1 = t5 - t6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, t5, t6);
                    }
                    // sll         $v0, $v1, 0x3
                    t7 = c.V1;
                    // v1 × 8 + v1 forms 9 × quotient without a multiply.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 3, c.V0, t7);
                    }
                    // addu        $v0, $v0, $v1
                    t0 = c.V0;
                    t1 = c.V1;
                    c.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
                    }
                    // subu        $a3, $a3, $v0
                    t2 = c.A3;
                    t3 = c.V0;
                    // a3 − 9 × quotient is the remainder, from 0 to 8 for a non-negative a3. A
                    // negative a3 gives a negative remainder.
                    c.A3 = t2 - t3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(7, 7, 2, c.A3, t2, t3);
                    }
                    // sll         $a3, $a3, 0x3
                    t4 = c.A3;
                    // The remainder times 8 picks one of nine 8-byte entries. Example: start word
                    // 7 with items 0 to 2 gives remainders 7, 8, 0 and offsets 56, 64, 0.
                    c.A3 = c.A3 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(7, 7, 3, c.A3, t4);
                    }
                    // addu        $a1, $a3, $a1
                    t5 = c.A3;
                    t6 = c.A1;
                    // a1 = table base + offset. a3 keeps the byte offset and is passed as the
                    // fourth argument.
                    c.A1 = t5 + t6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(5, 7, 5, c.A1, t5, t6);
                    }
                    // jal         func_80018364
                    c.RA = 2147584052u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Unlike the flag-0x4212 loop, a2 is 0 here, so no stack triple is passed.
                    func_80018364(c, m);
                    // lw          $v0, -0x438($s2)
                    c.V0 = mem.ReadU32(c.S2 - 1080u);
                    // s2 − 0x438 is the count word at 0x423C, read again after each call, so the
                    // call can change how many passes remain.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 - 1080u, c.V0);
                    }
                    // addiu       $s0, $s0, 0x1
                    t7 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t7);
                    }
                    // slt         $v0, $s0, $v0
                    t0 = c.S0;
                    t1 = c.V0;
                    // The loop repeats while the next index is below the count, comparing signed
                    // values.
                    c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 2, c.V0, t0, t1);
                    }
                } while (c.V0 != 0u);
            }
        }
        // lw          $ra, 0x58($sp)
        c.RA = mem.ReadU32(c.SP + 88u);
        // Restores ra and s0 to s3 from the slots written at entry. Only this normal exit path
        // reaches these loads.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        }
        // lw          $s3, 0x54($sp)
        c.S3 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        }
        // lw          $s2, 0x50($sp)
        c.S2 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        }
        // lw          $s1, 0x4c($sp)
        c.S1 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        }
        // lw          $s0, 0x48($sp)
        c.S0 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        }
        // jr          $ra
        // addiu       $sp, $sp, 0x60
        t1 = c.SP;
        // Releasing the 96-byte frame last returns sp to its entry value for the caller.
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)96, c.SP, t1);
        }
    }
}
