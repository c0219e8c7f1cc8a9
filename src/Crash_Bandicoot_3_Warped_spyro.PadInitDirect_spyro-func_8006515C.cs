/*
 * Port of MIPS routines that work on game records through the `CpuContext` registers and emulated
 * memory, with arguments in A0/A1 and results in V0. `PadInitDirect_spyro` hands straight to
 * `LibPad.PadInitDirect`. `func_80065000` resets a record at A0 when its byte at offset 73 is set.
 * `func_80065068` works on 240-byte records at 0x80071FC0, chosen by a global index word. It
 * handles the current record according to A1, advances the index, and starts the next record
 * through `func_8006379C` until the index passes a stored limit. `func_8006515C` moves a record's
 * byte at 54 into 55. When `Pgxp.CpuTracking` is on, every register or memory change is mirrored
 * into `PgxpCpu` (using MIPS register numbers, e.g. 2 = V0) so its shadow state stays in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{

    /// <summary>
    /// Thin entry point: the registers and memory pass untouched to the `LibPad` implementation,
    /// which reads its own arguments from them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInitDirect_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadInitDirect(c, m);
    }

    /// <summary>
    /// Resets the record whose address is in A0, but only if the byte at A0+73 is nonzero;
    /// otherwise nothing is written and V0 is left as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065000(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The byte at offset 73 acts as a "needs reset" flag; it is cleared below so a second call
        // does nothing until something sets it again.
        c.V0 = mem.ReadU8(c.A0 + 73); // LBU $v0, 73($a0)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        };
        if (c.V0 != 0) {
            uint __temp100 = c.A0;
            // V1 walks the run of bytes starting at A0+93, A1 holds the fill value 0xFF and V0
            // counts the remaining bytes.
            c.V1 = (uint)((uint)((int)c.A0 + 93)); // ADDIU $v1, $a0, 93
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 4, (short)93, c.V1, __temp100);
            };
            c.A1 = (uint)((uint)(255)); // ADDIU $a1, $zero, 255
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            };
            c.V0 = (uint)((uint)(5)); // ADDIU $v0, $zero, 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            };
            // Zeroes the flag plus a set of byte, halfword and word fields; the halfword at 230 is
            // written twice with the same zero, so the result is the same as one write.
            mem.WriteU8(c.A0 + 73, (byte)(0)); // SB $zero, 73($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 73, 0u);
            };
            mem.WriteU8(c.A0 + 70, (byte)(0)); // SB $zero, 70($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 70, 0u);
            };
            mem.WriteU16(c.A0 + 230, (ushort)(0)); // SH $zero, 230($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.A0 + 230, 0u);
            };
            mem.WriteU32(c.A0 + 20, (uint)(0)); // SW $zero, 20($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 20, 0u);
            };
            mem.WriteU32(c.A0 + 24, (uint)(0)); // SW $zero, 24($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 24, 0u);
            };
            mem.WriteU8(c.A0 + 227, (byte)(0)); // SB $zero, 227($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 227, 0u);
            };
            mem.WriteU8(c.A0 + 228, (byte)(0)); // SB $zero, 228($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 228, 0u);
            };
            mem.WriteU16(c.A0 + 230, (ushort)(0)); // SH $zero, 230($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.A0 + 230, 0u);
            };
            mem.WriteU8(c.A0 + 233, (byte)(0)); // SB $zero, 233($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 233, 0u);
            };
            mem.WriteU8(c.A0 + 234, (byte)(0)); // SB $zero, 234($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 234, 0u);
            };
            mem.WriteU32(c.A0, (uint)(0)); // SW $zero, 0($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0, 0u);
            };
            mem.WriteU32(c.A0 + 4, (uint)(0)); // SW $zero, 4($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 4, 0u);
            };
            mem.WriteU32(c.A0 + 8, (uint)(0)); // SW $zero, 8($a0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 8, 0u);
            };
            // Fill loop: with V0 starting at 5 it writes A0+93 through A0+98, which is six bytes
            // of 0xFF. The write happens before the count check, so six bytes are written, not
            // five.
            while (true) {
                Poll(c, m);
                mem.WriteU8(c.V1, (byte)(c.A1)); // SB $a1, 0($v1)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1, c.A1);
                };
                uint __temp101 = c.V0;
                c.V0 = (uint)((uint)((int)c.V0 - 1)); // ADDIU $v0, $v0, -1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, __temp101);
                };
                // The exit test comes after the decrement, so the loop stops once V0 drops from 0
                // to -1, right after the byte at A0+98.
                if ((int)c.V0 < 0) {
                    break;
                }
                uint __temp102 = c.V1;
                c.V1 = (uint)((uint)((int)c.V1 + 1)); // ADDIU $v1, $v1, 1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, __temp102);
                };
            };
            // The extra increment after the loop leaves V1 at A0+99; nothing in this method reads
            // it afterwards.
            uint __temp103 = c.V1;
            c.V1 = (uint)((uint)((int)c.V1 + 1)); // ADDIU $v1, $v1, 1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)1, c.V1, __temp103);
            };
        };
    }


    /// <summary>
    /// Takes a mode in A0, copies it to A1 and handles the current 240-byte record at 0x80071FC0 +
    /// index*240. The index is the word at 0x8006EFFC. Mode -9 skips the per-record work. Any other
    /// nonzero mode runs `_dirFailAuto` and then `func_8006515C` on the record. Mode 0 clears the
    /// record's word in the table at 0x8006F014. The method then advances the index and either
    /// stops or starts the next record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065068(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 40-byte stack frame; S0–S3 and RA are saved in it because the loop overwrites
        // them and the callees may too, and all five are restored before return.
        c.SP = (uint)((uint)((int)c.SP - 40)); // ADDIU $sp, $sp, -0x28
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, c.SP + 40);
        };
        // The mode is moved to A1 because A0 is reused as the record-address argument for the
        // calls below.
        c.A1 = (uint)((uint)((int)c.A0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 4, c.A1);
        };
        mem.WriteU32(c.SP + 20, (uint)((uint)((int)c.S1))); // SW $s1, 0x14($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        };
        // S1 = 0x80070000 + 0x1FC0 = 0x80071FC0, the base of the 240-byte records.
        c.S1 = (uint)((uint)(2147942400)); // LUI $s1, 0x8007
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(17, c.S1);
        };
        uint __temp105 = c.S1;
        c.S1 = (uint)((uint)((int)c.S1 + 8128)); // ADDIU $s1, $s1, 0x1FC0
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 17, (short)8128, c.S1, __temp105);
        };
        mem.WriteU32(c.SP + 28, (uint)((uint)((int)c.S3))); // SW $s3, 0x1C($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        };
        // S3 holds -9 so the mode can be compared with a register on each pass.
        c.S3 = unchecked((uint)(-9)); // ADDIU $s3, $zero, -9
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(19, c.S3);
        };
        mem.WriteU32(c.SP + 24, (uint)((uint)((int)c.S2))); // SW $s2, 0x18($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        };
        // S2 = 0x80070000 - 0xFEC = 0x8006F014, the base of a table with one 4-byte word per
        // index.
        c.S2 = (uint)((uint)(2147942400)); // LUI $s2, 0x8007
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(18, c.S2);
        };
        uint __temp106 = c.S2;
        c.S2 = (uint)((uint)((int)c.S2 - 4076)); // ADDIU $s2, $s2, -0xFEC
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(18, 18, (short)(-4076), c.S2, __temp106);
        };
        mem.WriteU32(c.SP + 32, (uint)((uint)((int)c.RA))); // SW $ra, 0x20($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        };
        mem.WriteU32(c.SP + 16, (uint)((uint)((int)c.S0))); // SW $s0, 0x10($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        };
        // Each pass handles one index. Only the first pass sees the caller's mode: both exits of
        // the body set A1 to 0xFFFF, so any later pass takes the `_dirFailAuto` path.
        do {
            Poll(c, m);
            c.V1 = (uint)((uint)(2147942400)); // LUI $v1, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            };
            // Reads the current index from 0x8006EFFC.
            c.V1 = (uint)((uint)((int)mem.ReadU32(c.V1 - 4100))); // LW $v1, -0x1004($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 4100, c.V1);
            };
            uint __temp107 = c.V1;
            // Multiplies the index by 240 through shifts: (i<<4) - i = 15i, then <<4 gives 240i.
            // For i = 2: 32 - 2 = 30, and 30<<4 = 480.
            c.V0 = (uint)((uint)((int)(c.V1 << 4))); // SLL $v0, $v1, 4
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 4, c.V0, __temp107);
            };
            uint __temp108 = c.V0;
            uint __temp109 = c.V1;
            c.V0 = (uint)((uint)((int)__temp108 - __temp109)); // SUBU $v0, $v0, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, __temp108, __temp109);
            };
            uint __temp110 = c.V0;
            c.V0 = (uint)((uint)((int)(c.V0 << 4))); // SLL $v0, $v0, 4
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 4, c.V0, __temp110);
            };
            // Every branch sets S0 = 0x80071FC0 + 240i (0x800721A0 for i = 2); mode -9 does
            // nothing else.
            if (c.A1 == c.S3) {
                uint __temp111 = c.V0;
                uint __temp112 = c.S1;
                c.S0 = (uint)((uint)((int)__temp111 + __temp112)); // ADDU $s0, $v0, $s1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 2, 17, c.S0, __temp111, __temp112);
                };
            } else {
                uint __temp113 = c.V0;
                uint __temp114 = c.S1;
                c.S0 = (uint)((uint)((int)__temp113 + __temp114)); // ADDU $s0, $v0, $s1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 2, 17, c.S0, __temp113, __temp114);
                };
                // Any mode other than 0 and -9 passes the record to two helpers in turn, with A0
                // reloaded from S0 before each call because the first callee may change A0.
                if (c.A1 != 0) {
                    uint __temp115 = c.V1;
                    // V0 = i*4 is computed here as well; neither callee is shown to read it.
                    c.V0 = (uint)((uint)((int)(c.V1 << 2))); // SLL $v0, $v1, 2
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 2, c.V0, __temp115);
                    };
                    c.A0 = (uint)((uint)((int)c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    };
                    // RA is loaded with the return address a MIPS call at this point would leave,
                    // because callees may save or compare it.
                    c.RA = (uint)((uint)(2147897556));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    };
                    _dirFailAuto(c, m);
                    c.A0 = (uint)((uint)((int)c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    };
                    c.RA = (uint)((uint)(2147897564));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    };
                    // `func_8006515C` moves the record's byte at 54 into 55 and clears byte 54.
                    func_8006515C(c, m);
                } else {
                    // Mode 0: the table word at 0x8006F014 + 4i is zeroed (0x8006F01C for i = 2).
                    uint __temp116 = c.V1;
                    c.V0 = (uint)((uint)((int)(c.V1 << 2))); // SLL $v0, $v1, 2
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 2, c.V0, __temp116);
                    };
                    uint __temp117 = c.V0;
                    uint __temp118 = c.S2;
                    c.V0 = (uint)((uint)((int)__temp117 + __temp118)); // ADDU $v0, $v0, $s2
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 18, c.V0, __temp117, __temp118);
                    };
                    mem.WriteU32(c.V0, (uint)(0)); // SW $zero, 0($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.V0, 0u);
                    };
                }
            }
            c.V0 = (uint)((uint)(2147942400)); // LUI $v0, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            };
            // V0 becomes the pointer stored at 0x8006F054. The index is reloaded because the
            // callees above may have changed it.
            c.V0 = (uint)((uint)((int)mem.ReadU32(c.V0 - 4012))); // LW $v0, -0xFAC($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 4012, c.V0);
            };
            c.V1 = (uint)((uint)(2147942400)); // LUI $v1, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            };
            c.V1 = (uint)((uint)((int)mem.ReadU32(c.V1 - 4100))); // LW $v1, -0x1004($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 4100, c.V1);
            };
            c.At = (uint)((uint)(2147942400)); // LUI $at, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            };
            // Clears the word at 0x8006F000 and the halfword at offset 10 of the pointed-to
            // structure before moving on.
            mem.WriteU32(c.At - 4096, (uint)(0)); // SW $zero, -0x1000($at)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.At - 4096, 0u);
            };
            mem.WriteU16(c.V0 + 10, (ushort)(0)); // SH $zero, 10($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 + 10, 0u);
            };
            c.V0 = (uint)((uint)(2147942400)); // LUI $v0, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            };
            // V0 becomes the limit stored at 0x8006F010.
            c.V0 = (uint)((uint)((int)mem.ReadU32(c.V0 - 4080))); // LW $v0, -0xFF0($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 4080, c.V0);
            };
            uint __temp119 = c.V1;
            // The index is advanced and stored back, so later passes and later callers see the
            // next record.
            c.V1 = (uint)((uint)((int)c.V1 + 1)); // ADDIU $v1, $v1, 1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)1, c.V1, __temp119);
            };
            c.At = (uint)((uint)(2147942400)); // LUI $at, 0x8007
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            };
            mem.WriteU32(c.At - 4100, (uint)((uint)((int)c.V1))); // SW $v1, -0x1004($at)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.At - 4100, c.V1);
            };
            uint __temp120 = c.V0;
            uint __temp121 = c.V1;
            // Signed compare: V0 = 1 when limit < new index, meaning no record is left.
            c.V0 = (uint)((uint)((int)__temp120 < (int)__temp121 ? 1 : 0)); // SLT $v0, $v0, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, __temp120, __temp121);
            };
            // When no record is left, V0 is set to 1 so the loop ends.
            if (c.V0 != 0) {
                c.V0 = (uint)((uint)(1)); // ADDIU $v0, $zero, 1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                };
                uint __temp124 = 0u;
                // A1 is set to 0xFFFF on every exit from the body, so later passes run in the
                // `_dirFailAuto` mode.
                c.A1 = (uint)((uint)(65535)); // ORI $a1, $zero, 0xFFFF
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(5, 0, (ushort)65535, c.A1, __temp124);
                };
            } else {
                c.V0 = (uint)((uint)(1)); // ADDIU $v0, $zero, 1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                };
                uint __temp125 = c.V1;
                // A0 = 0x80071FC0 + 240*(new index), the same multiply-by-240 sequence applied to
                // the next record.
                c.A0 = (uint)((uint)((int)(c.V1 << 4))); // SLL $a0, $v1, 4
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 3, 4, c.A0, __temp125);
                };
                uint __temp126 = c.A0;
                uint __temp127 = c.V1;
                c.A0 = (uint)((uint)((int)__temp126 - __temp127)); // SUBU $a0, $a0, $v1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(4, 4, 3, c.A0, __temp126, __temp127);
                };
                uint __temp128 = c.A0;
                c.A0 = (uint)((uint)((int)(c.A0 << 4))); // SLL $a0, $a0, 4
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 4, c.A0, __temp128);
                };
                uint __temp129 = c.A0;
                uint __temp130 = c.S1;
                c.A0 = (uint)((uint)((int)__temp129 + __temp130)); // ADDU $a0, $a0, $s1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 17, c.A0, __temp129, __temp130);
                };
                // Return address for the call below, loaded into RA before the call.
                c.RA = (uint)((uint)(2147897644));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                };
                // V0 was set to 1 before this call, so the loop goes on only if `func_8006379C`
                // leaves V0 as 0. In that case the newly selected record is handled in the next
                // pass.
                func_8006379C(c, m);
                uint __temp131 = 0u;
                c.A1 = (uint)((uint)(65535)); // ORI $a1, $zero, 0xFFFF
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(5, 0, (ushort)65535, c.A1, __temp131);
                };
            }
        } while (c.V0 == 0);
        // Restores RA and S0–S3 from the frame and pops it, undoing the prologue in reverse.
        c.RA = (uint)((uint)((int)mem.ReadU32(c.SP + 32))); // LW $ra, 0x20($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        };
        c.S3 = (uint)((uint)((int)mem.ReadU32(c.SP + 28))); // LW $s3, 0x1C($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        };
        c.S2 = (uint)((uint)((int)mem.ReadU32(c.SP + 24))); // LW $s2, 0x18($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        };
        c.S1 = (uint)((uint)((int)mem.ReadU32(c.SP + 20))); // LW $s1, 0x14($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        };
        c.S0 = (uint)((uint)((int)mem.ReadU32(c.SP + 16))); // LW $s0, 0x10($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        };
        uint __temp122 = c.SP;
        c.SP = (uint)((uint)((int)c.SP + 40)); // ADDIU $sp, $sp, 0x28
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, __temp122);
        };
    }


    /// <summary>
    /// Moves the flag byte at A0+54 into A0+55 and clears the byte at 54. V0 is left holding the
    /// byte that was moved.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006515C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The byte is read before the clear; reversing the two writes would copy the new zero
        // instead of the old value.
        c.V0 = (uint)((uint)((int)mem.ReadU8(c.A0 + 54))); // LBU $v0, 54($a0)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        };
        mem.WriteU8(c.A0 + 54, (byte)(0)); // SB $zero, 54($a0)
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 54, 0u);
        };
        mem.WriteU8(c.A0 + 55, (byte)(c.V0)); // SB $v0, 55($a0)
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 55, c.V0);
        };
        // The caller gets the old byte in V0; `func_80065068` overwrites V0 without reading it.
        return;
    }
}
