/*
 * Runs one step of a staged sequence chosen by the word at 0x8002F94C (the mode below) and the
 * word at 0x8002F948 (the counter below), working on guest registers in c and guest memory through
 * PSMemory. In mode 1 it builds a 0x58-byte record for each of eight entries whose start time the
 * counter has passed, may adjust further records, swaps a halfword pair at 0x80033086 around two
 * calls and submits a frame through DrawSync_spyro, VSync_spyro, PutDispEnv_spyro,
 * PutDrawEnv_spyro and DrawOTag_spyro. In the other modes a counter of 0 leads to a
 * MoveImage_spyro copy, and a counter below 16 leads to func_8001829C with a level of 16 or 32 and
 * a frame submission, plus flag updates at exactly 15. A counter of 16 or more does nothing in
 * those modes. Three local flags route these cases to shared tails, and RA and S0 to S3 are saved
 * in a 0x58-byte stack frame and restored on every path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// NoInlining keeps this method as its own frame in the .NET runtime; all guest state passes
    /// through c and m, so nothing is returned and results live only in registers and guest memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001BF54(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException if m is not a PSMemory, before any guest
        // register or memory has been touched.
        PSMemory g = (PSMemory) m;
        // moveImage, fillScreen and fillWide are set only by the branches below and only choose
        // which shared tail runs after them; fillWide is read only inside the fillScreen tail.
        bool moveImage = false;
        bool fillScreen = false;
        bool fillWide = false;
        // u and t hold operand values captured before each register update, so the tracking calls
        // receive both the old inputs and the new result.
        uint u;
        // Reads the mode word once, at 0x8002F94C (0x80030000 - 0x6B4); every later decision about
        // the mode uses this single value.
        c.V0 = 0x80030000;                    // lui $v0, 0x8003
        // Each PgxpCpu call runs only while Pgxp.CpuTracking is on and receives register numbers
        // (2 is V0, 4 is A0, 16 to 19 are S0 to S3, 29 is SP, 31 is RA) plus values, mirroring the
        // update just made.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = g.ReadU32(c.V0 - 0x6B4);            // lw $v0, -0x6b4($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x6B4), c.V0);
        uint t = c.SP;
        // Opens a 0x58-byte frame: SP + 0x10 holds a fifth call argument, SP + 0x18 to 0x1F four
        // halfwords for MoveImage_spyro, SP + 0x20 and SP + 0x30 two argument blocks for
        // func_80017754, and SP + 0x40 to 0x50 the saved S0 to S3 and RA.
        c.SP = c.SP - 0x58;                      // addiu $sp, $sp, -0x58
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -0x58, c.SP, t);
        // RA must be saved here because every call below overwrites it with its own return
        // address; the epilogue reloads it before the frame is released.
        g.WriteU32(c.SP + 0x50, c.RA);              // sw $ra, 0x50($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x50, c.RA);
        // S3 holds a table base and S2 and S1 act as loop indices in the record loop, so their
        // caller values are stored here and reloaded in the epilogue.
        g.WriteU32(c.SP + 0x4C, c.S3);              // sw $s3, 0x4c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x4C, c.S3);
        g.WriteU32(c.SP + 0x48, c.S2);              // sw $s2, 0x48($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x48, c.S2);
        g.WriteU32(c.SP + 0x44, c.S1);              // sw $s1, 0x44($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x44, c.S1);
        // A nonzero mode goes here and mode 0 takes the else branch further down; both branches
        // store S0 before using it, so the epilogue's reload of S0 is valid on every path.
        if (c.V0 != 0)                          // bnez $v0
        {
            g.WriteU32(c.SP + 0x40, c.S0);          // sw $s0, 0x40($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40, c.S0);
            // A0 = 1 is the comparison constant for mode 1 here, and in the else branch it is
            // compared with the counter before being overwritten.
            c.A0 = 1;                               // li $a0, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Only mode exactly 1 builds records and submits a frame here; any other nonzero mode
            // falls to the else branch, which looks only at the counter.
            if (c.V0 == c.A0)                       // bne $v0, $a0
            {
                c.V0 = 0x80030000;                    // lui $v0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reads the counter at 0x8002F948; the record setup and the calls that follow it
                // need the counter to be at least 60 (0x3C).
                c.V0 = g.ReadU32(c.V0 - 0x6B8);        // lw $v0, -0x6b8($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x6B8), c.V0);
                t = c.V0;
                // Signed test: counters below 60, negative ones included, skip the record block
                // but still reach the halfword swap and frame submission further down.
                c.V0 = ((int) c.V0 < 0x3C) ? 1U : 0U;    // slti $v0, $v0, 0x3c
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) 0x3C, c.V0, t);
                if (c.V0 == 0)                          // bnez $v0
                {
                    // S1 is the entry index 0 to 7 into byte tables at 0x8002F144, 0x800291F4 and
                    // 0x8002F134; S2 steps by 4 through halfword pairs at 0x800291A4; S3 is the
                    // base 0x800291C4 of a halfword table indexed by elapsed time.
                    c.S1 = 0;                               // move $s1, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S3 = 0x80030000;                      // lui $s3, 0x8003
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                    t = c.S3;
                    c.S3 = c.S3 - 0x6E3C;                   // addiu $s3, $s3, -0x6e3c
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short) -0x6E3C, c.S3, t);
                    c.S2 = 0;                               // move $s2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    do
                    {
                        // Interrupts.Poll is called once at the top of every pass, before that
                        // pass reads any guest memory; the loop always makes exactly eight passes.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.At = 0x80030000;                    // lui $at, 0x8003
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        t = c.At;
                        u = c.S1;
                        c.At = t + u;                   // addu $at, $at, $s1
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, t, u);
                        // Entry S1's start byte, 0 to 255, read from 0x8002F144 + S1.
                        c.V0 = g.ReadU8(c.At - 0xEBC);        // lbu $v0, -0xebc($at)
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 0x80030000;                    // lui $v1, 0x8003
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The counter is reloaded from 0x8002F948 on every pass instead of being
                        // kept in a register across the calls made inside the loop.
                        c.V1 = g.ReadU32(c.V1 - 0x6B8);        // lw $v1, -0x6b8($v1)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x6B8), c.V1);
                        t = c.V0;
                        c.V0 = c.V0 + 0x3C;                      // addiu $v0, $v0, 0x3c
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 0x3C, c.V0, t);
                        t = c.V1;
                        u = c.V0;
                        // S0 is the elapsed time counter - (start + 60); e.g. counter 100 with
                        // start 10 gives 30, while counter 65 with start 10 gives -5 and that
                        // entry is skipped on this call.
                        c.S0 = t - u;                      // subu $s0, $v1, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, t, u);
                        // A negative elapsed time means the entry has not started: no record is
                        // allocated and only A1 = 0 is set before moving to the next entry.
                        if ((int) c.S0 < 0)                        // bltz $s0
                        {
                            c.A1 = 0;                               // move $a1, $zero
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        }
                        else
                        {
                            c.A1 = 0;                               // move $a1, $zero
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A0 = 0x80030000;                      // lui $a0, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // The word at 0x8002F720 is a pointer that moves downward: each
                            // started entry lowers it by 0x58 and writes it back, so records sit
                            // one below another and the newest is always at the current pointer.
                            c.A0 = g.ReadU32(c.A0 - 0x8E0);          // lw $a0, -0x8e0($a0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x8E0), c.A0);
                            t = c.A0;
                            c.A0 = c.A0 - 0x58;                      // addiu $a0, $a0, -0x58
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) -0x58, c.A0, t);
                            c.At = 0x80030000;                    // lui $at, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            g.WriteU32(c.At - 0x8E0, c.A0);          // sw $a0, -0x8e0($at)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.At-0x8E0), c.A0);
                            // func_80015F10 gets the new record address, 0 and the length 0x58,
                            // the same address-0-length pattern used later for the 0x900-byte
                            // area; the fields written after this call overwrite whatever it
                            // leaves in them.
                            c.A2 = 0x58;                            // li $a2, 0x58
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 0x8001C0A4;                      // jal func_80015F10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80015F10(c, m);
                            t = c.S0;
                            // Signed test: elapsed values 0 to 23 read the halfword table at S3,
                            // so table reads never go beyond S3 + 46; 24 and above use the fixed
                            // value 0x400 instead.
                            c.V0 = ((int) c.S0 < 0x18) ? 1U : 0U;    // slti $v0, $s0, 0x18
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short) 0x18, c.V0, t);
                            if (c.V0 == 0)                          // bnez $v0
                            {
                                t = c.S0;
                                c.V0 = c.S0 << 1;                        // sll $v0, $s0, 1
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, t);
                                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                // The record address is reloaded from 0x8002F720 after the call
                                // instead of being kept in a register.
                                c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                                c.V0 = 0x400;                           // li $v0, 0x400
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Field 0x14 of the record becomes 0x400 once 24 or more counter
                                // steps have passed since the entry started.
                                g.WriteU32(c.V1 + 0x14, c.V0);          // sw $v0, 0x14($v1)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1+0x14), c.V0);
                            }
                            else
                            {
                                t = c.S0;
                                c.V0 = c.S0 << 1;                        // sll $v0, $s0, 1
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, t);
                                t = c.V0;
                                u = c.S3;
                                c.V0 = t + u;                   // addu $v0, $v0, $s3
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, u);
                                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                                // Example: elapsed 10 reads the signed halfword at 0x800291C4 +
                                // 20, and the sign-extended word goes to field 0x14.
                                c.V0 = (uint) (short) g.ReadU16(c.V0);              // lh $v0, 0x0($v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                                g.WriteU32(c.V1 + 0x14, c.V0);          // sw $v0, 0x14($v1)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1+0x14), c.V0);
                            }
                            c.At = 0x80030000;                    // lui $at, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            t = c.At;
                            u = c.S1;
                            c.At = t + u;                   // addu $at, $at, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, t, u);
                            // Field 0x36 gets entry S1's byte from 0x800291F4 plus 0x169, so it
                            // ranges from 0x169 to 0x268 (361 to 616) and always fits the halfword
                            // store.
                            c.V0 = g.ReadU8(c.At - 0x6E0C);        // lbu $v0, -0x6e0c($at)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = 0x80030000;                    // lui $v1, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                            t = c.V0;
                            c.V0 = c.V0 + 0x169;                     // addiu $v0, $v0, 0x169
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 0x169, c.V0, t);
                            g.WriteU16(c.V1 + 0x36, (ushort)c.V0);          // sh $v0, 0x36($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1+0x36), c.V0);
                            c.At = 0x80030000;                    // lui $at, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            t = c.At;
                            u = c.S2;
                            c.At = t + u;                   // addu $at, $at, $s2
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, t, u);
                            // S2 equals 4 * S1 at each pass, so pair S1 of signed halfwords is
                            // read: the first goes to field 0x0C and the second, 2 bytes further,
                            // to field 0x10, each widened to a full word.
                            c.V0 = (uint) (short) g.ReadU16(c.At - 0x6E5C);     // lh $v0, -0x6e5c($at)
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.At-0x6E5C), c.V0);
                            g.WriteU32(c.V1 + 0xC, c.V0);           // sw $v0, 0xc($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1+0xC), c.V0);
                            c.At = 0x80030000;                    // lui $at, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            t = c.At;
                            u = c.S2;
                            c.At = t + u;                   // addu $at, $at, $s2
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, t, u);
                            c.V0 = (uint) (short) g.ReadU16(c.At - 0x6E5A);     // lh $v0, -0x6e5a($at)
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.At-0x6E5A), c.V0);
                            g.WriteU32(c.V1 + 0x10, c.V0);          // sw $v0, 0x10($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1+0x10), c.V0);
                            c.At = 0x80030000;                    // lui $at, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            t = c.At;
                            u = c.S1;
                            c.At = t + u;                   // addu $at, $at, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, t, u);
                            // Field 0x46 gets entry S1's byte from 0x8002F134; the adjustment loop
                            // further down writes field 0x46 only in records added by
                            // func_80017754.
                            c.V0 = g.ReadU8(c.At - 0xECC);        // lbu $v0, -0xecc($at)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            g.WriteU8(c.V1 + 0x46, (byte)c.V0);          // sb $v0, 0x46($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x46, c.V0);
                            c.V1 = 0x80030000;                    // lui $v1, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                            // Fields 0x47, 0x4F and 0x50 get the fixed bytes 4, 11 and 0x20 in
                            // every record; each of these stores reloads the record pointer from
                            // 0x8002F720 first.
                            c.V0 = 4;                               // li $v0, 0x4
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU8(c.V1 + 0x47, (byte)c.V0);          // sb $v0, 0x47($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x47, c.V0);
                            c.V1 = 0x80030000;                    // lui $v1, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                            c.V0 = 11;                              // li $v0, 0xb
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU8(c.V1 + 0x4F, (byte)c.V0);          // sb $v0, 0x4f($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x4F, c.V0);
                            c.V1 = 0x80030000;                    // lui $v1, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = g.ReadU32(c.V1 - 0x8E0);        // lw $v1, -0x8e0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x8E0), c.V1);
                            c.V0 = 0x20;                            // li $v0, 0x20
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU8(c.V1 + 0x50, (byte)c.V0);          // sb $v0, 0x50($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x50, c.V0);
                        }
                        t = c.S1;
                        c.S1 = c.S1 + 1;                         // addiu $s1, $s1, 0x1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short) 1, c.S1, t);
                        t = c.S1;
                        // The exit test sits between the S1 and S2 increments, so the loop leaves
                        // with S1 = 8 and S2 = 28.
                        c.V0 = ((int) c.S1 < 8) ? 1U : 0U;            // slti $v0, $s1, 0x8
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short) 8, c.V0, t);
                        if (c.V0 == 0)                          // bnez $v0
                        {
                            break;
                        }
                        t = c.S2;
                        c.S2 = c.S2 + 4;                         // addiu $s2, $s2, 0x4
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short) 4, c.S2, t);
                    }
                    while (true);
                    // This step runs once after the loop and leaves S2 at 32; S2 is not read again
                    // before the epilogue reloads the caller's value.
                    t = c.S2;
                    c.S2 = c.S2 + 4;                         // addiu $s2, $s2, 0x4
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short) 4, c.S2, t);
                    c.V0 = 0x80030000;                    // lui $v0, 0x8003
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 0x8002F87C must be at least 11 (0xB) for the func_80017754 step;
                    // a smaller value goes straight to clearing the word at 0x8002BFDC.
                    c.V0 = g.ReadU32(c.V0 - 0x784);        // lw $v0, -0x784($v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x784), c.V0);
                    t = c.V0;
                    c.V0 = ((int) c.V0 < 0xB) ? 1U : 0U;           // slti $v0, $v0, 0xb
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) 0xB, c.V0, t);
                    if (c.V0 == 0)                          // bnez $v0
                    {
                        c.V0 = 0x80030000;                    // lui $v0, 0x8003
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = g.ReadU32(c.V0 - 0x6B8);        // lw $v0, -0x6b8($v0)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x6B8), c.V0);
                        t = c.V0;
                        // Below a counter of 421 (0x1A5) only A1 = SP + 0x20 is set; from 421 on,
                        // func_80017754 runs and the records between the old and new pointer
                        // values are adjusted.
                        c.V0 = ((int) c.V0 < 0x1A5) ? 1U : 0U;         // slti $v0, $v0, 0x1a5
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) 0x1A5, c.V0, t);
                        if (c.V0 != 0)                          // bnez $v0
                        {
                            t = c.SP;
                            c.A1 = c.SP + 0x20;                      // addiu $a1, $sp, 0x20
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short) 0x20, c.A1, t);
                        }
                        else
                        {
                            t = c.SP;
                            c.A1 = c.SP + 0x20;                      // addiu $a1, $sp, 0x20
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short) 0x20, c.A1, t);
                            t = c.SP;
                            c.A2 = c.SP + 0x30;                      // addiu $a2, $sp, 0x30
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short) 0x30, c.A2, t);
                            c.S0 = 0x80030000;                    // lui $s0, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            // S0 keeps the record pointer from before func_80017754, so after the
                            // call the slots from S0 - 0x58 down to the new pointer are the ones
                            // the pointer moved past during the call.
                            c.S0 = g.ReadU32(c.S0 - 0x8E0);        // lw $s0, -0x8e0($s0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.S0-0x8E0), c.S0);
                            c.A0 = 0x80030000;                    // lui $a0, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // Arguments: A0 is the word at 0x8002F14C, A1 and A2 point at the two
                            // stack blocks, A3 is 18, and the fifth argument 11 is stored in the
                            // slot at SP + 0x10.
                            c.A0 = g.ReadU32(c.A0 - 0xEB4);        // lw $a0, -0xeb4($a0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0xEB4), c.A0);
                            c.V0 = 16;                              // li $v0, 0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The block at SP + 0x30 gets the words 16, 1 and 0x1400; the block at
                            // SP + 0x20 gets the byte from 0x8002F150 widened to a word, then 0xD0
                            // and 0x1100. All of them are written before the call.
                            g.WriteU32(c.SP + 0x30, c.V0);          // sw $v0, 0x30($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x30), c.V0);
                            c.V0 = 1;                               // li $v0, 0x1
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU32(c.SP + 0x34, c.V0);          // sw $v0, 0x34($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x34), c.V0);
                            c.V0 = 0x1400;                          // li $v0, 0x1400
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU32(c.SP + 0x38, c.V0);          // sw $v0, 0x38($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x38), c.V0);
                            c.V0 = 0xD0;                            // li $v0, 0xd0
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU32(c.SP + 0x24, c.V0);          // sw $v0, 0x24($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x24), c.V0);
                            c.V0 = 0x1100;                          // li $v0, 0x1100
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU32(c.SP + 0x28, c.V0);          // sw $v0, 0x28($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x28), c.V0);
                            c.V0 = 0x80030000;                    // lui $v0, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = g.ReadU8(c.V0 - 0xEB0);        // lbu $v0, -0xeb0($v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A3 = 18;                              // li $a3, 0x12
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            g.WriteU32(c.SP + 0x20, c.V0);          // sw $v0, 0x20($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x20), c.V0);
                            c.V0 = 11;                              // li $v0, 0xb
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            g.WriteU32(c.SP + 0x10, c.V0);          // sw $v0, 0x10($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP+0x10), c.V0);
                            c.RA = 0x8001C1F8;                      // jal func_80017754
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80017754(c, m);
                            c.V0 = 0x80030000;                    // lui $v0, 0x8003
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = g.ReadU32(c.V0 - 0x8E0);        // lw $v0, -0x8e0($v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x8E0), c.V0);
                            t = c.S0;
                            c.S0 = c.S0 - 0x58;                      // addiu $s0, $s0, -0x58
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) -0x58, c.S0, t);
                            t = c.S0;
                            u = c.V0;
                            // Signed address compare: if the pointer dropped by less than 0x58
                            // during the call there is nothing to adjust; a drop of exactly 0x58
                            // gives one pass, and 0xB0 gives two.
                            c.V0 = ((int) t < (int) u) ? 1U : 0U;         // slt $v0, $s0, $v0
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t, u);
                            if (c.V0 != 0)                          // bnez $v0
                            {
                                c.A0 = 0;                               // move $a0, $zero
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                            else
                            {
                                c.A0 = 0;                               // move $a0, $zero
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                // A0 is a per-record offset that steps by 12, and A1 is the base
                                // 0x80066B08 of a signed halfword table indexed modulo 256.
                                c.A1 = 0x80060000;                      // lui $a1, 0x8006
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                t = c.A1;
                                c.A1 = c.A1 + 0x6B08;                   // addiu $a1, $a1, 0x6b08
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) 0x6B08, c.A1, t);
                                do
                                {
                                    // Interrupts.Poll is called once per adjusted record, before
                                    // that record's table read.
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = 0x80030000;                    // lui $v0, 0x8003
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = g.ReadU32(c.V0 - 0x6B8);        // lw $v0, -0x6b8($v0)
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x6B8), c.V0);
                                    t = c.V0;
                                    // The index is (4 * counter + A0) & 255, so record k reads
                                    // entry (4 * counter + 12 * k) mod 256; e.g. counter 421 and k
                                    // = 0 give 1684 & 255 = 148, byte offset 296.
                                    c.V0 = c.V0 << 2;                        // sll $v0, $v0, 2
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                    t = c.V0;
                                    u = c.A0;
                                    c.V0 = t + u;                   // addu $v0, $v0, $a0
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t, u);
                                    t = c.V0;
                                    c.V0 = c.V0 & 255;                       // andi $v0, $v0, 0xff
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 255, c.V0, t);
                                    t = c.V0;
                                    c.V0 = c.V0 << 1;                        // sll $v0, $v0, 1
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                                    t = c.V0;
                                    u = c.A1;
                                    c.V0 = t + u;                   // addu $v0, $v0, $a1
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t, u);
                                    c.V1 = (uint) (short) g.ReadU16(c.V0);             // lh $v1, 0x0($v0)
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                                    t = c.V1;
                                    c.V0 = c.V1 << 1;                        // sll $v0, $v1, 1
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
                                    t = c.V0;
                                    u = c.V1;
                                    c.V0 = t + u;                   // addu $v0, $v0, $v1
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
                                    t = c.V0;
                                    // The arithmetic shift scales the entry by 3/512, rounding
                                    // toward minus infinity: an entry of 512 gives 3 and -512
                                    // gives -3, and only the low byte goes into field 0x46.
                                    c.V0 = (uint) ((int) c.V0 >> 9);                  // sra $v0, $v0, 9
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, t);
                                    g.WriteU8(c.S0 + 0x46, (byte)c.V0);          // sb $v0, 0x46($s0)
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x46, c.V0);
                                    c.V0 = 0x80030000;                    // lui $v0, 0x8003
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // The loop moves S0 down one 0x58-byte slot per record and
                                    // stops once S0 falls below the pointer, which is reloaded
                                    // from 0x8002F720 on every pass.
                                    c.V0 = g.ReadU32(c.V0 - 0x8E0);        // lw $v0, -0x8e0($v0)
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x8E0), c.V0);
                                    t = c.S0;
                                    c.S0 = c.S0 - 0x58;                      // addiu $s0, $s0, -0x58
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) -0x58, c.S0, t);
                                    t = c.S0;
                                    u = c.V0;
                                    c.V0 = ((int) t < (int) u) ? 1U : 0U;         // slt $v0, $s0, $v0
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t, u);
                                    if (c.V0 != 0)                          // bnez $v0
                                    {
                                        break;
                                    }
                                    t = c.A0;
                                    c.A0 = c.A0 + 0xC;                       // addiu $a0, $a0, 0xc
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 0xC, c.A0, t);
                                }
                                while (true);
                                t = c.A0;
                                c.A0 = c.A0 + 0xC;                       // addiu $a0, $a0, 0xc
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 0xC, c.A0, t);
                            }
                        }
                    }
                    c.S0 = 0x80030000;                    // lui $s0, 0x8003
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    t = c.S0;
                    // S0 = 0x8002BFDC: the word there is cleared before func_80017F84, and S0 is
                    // used again after that call, so the call must leave S0 unchanged.
                    c.S0 = c.S0 - 0x4024;                    // addiu $s0, $s0, -0x4024
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) -0x4024, c.S0, t);
                    g.WriteU32(c.S0 + 0x0, 0);              // sw $zero, 0x0($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                    c.RA = 0x8001C278;                      // jal func_80017F84
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80017F84(c, m);
                    t = c.S0;
                    // func_80015F10 gets 0x80029BDC, 0 and 0x900, an area that ends at 0x8002A4DC,
                    // 0x2400 bytes below the word cleared above.
                    c.A0 = c.S0 - 0x2400;                    // addiu $a0, $s0, -0x2400
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short) -0x2400, c.A0, t);
                    c.A1 = 0;                               // move $a1, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = 0x900;                           // li $a2, 0x900
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x8001C288;                      // jal func_80015F10
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F10(c, m);
                    c.RA = 0x8001C290;                      // jal func_80021608
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80021608(c, m);
                    c.V0 = 0x80030000;                    // lui $v0, 0x8003
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = g.ReadU32(c.V0 - 0x6B8);        // lw $v0, -0x6b8($v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0-0x6B8), c.V0);
                    t = c.V0;
                    // func_80021608 runs whenever the counter is at least 60, and func_800226A0
                    // runs as well once the counter is at least 181 (0xB5).
                    c.V0 = ((int) c.V0 < 0xB5) ? 1U : 0U;          // slti $v0, $v0, 0xb5
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) 0xB5, c.V0, t);
                    if (c.V0 == 0)                          // bnez $v0
                    {
                        c.RA = 0x8001C2B0;                      // jal func_800226A0
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800226A0(c, m);
                    }
                }
                c.V0 = 0x80030000;                    // lui $v0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // From here on, mode 1 runs for every counter value; the halfwords at 0x8002F140
                // and 0x8002F142 are placed in 0x80033086 and 0x80033088 for the two calls that
                // follow.
                c.V0 = g.ReadU16(c.V0 - 0xEC0);        // lhu $v0, -0xec0($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0-0xEC0), c.V0);
                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = g.ReadU16(c.V1 - 0xEBE);        // lhu $v1, -0xebe($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V1-0xEBE), c.V1);
                // S0 = 0x80033086 stays live across func_80030C38 and func_8004BDB4, so both must
                // leave S0 unchanged; it supplies their addresses and the target of the final
                // stores.
                c.S0 = 0x80030000;                    // lui $s0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                t = c.S0;
                c.S0 = c.S0 + 0x3086;                    // addiu $s0, $s0, 0x3086
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 0x3086, c.S0, t);
                g.WriteU16(c.S0 + 0x0, (ushort)c.V0);           // sh $v0, 0x0($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU16(c.At + 0x3088, (ushort)c.V1);         // sh $v1, 0x3088($at)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.At+0x3088), c.V1);
                c.RA = 0x8001C2DC;                      // jal func_80030C38
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80030C38(c, m);
                // func_8004BDB4 receives -1 together with the addresses 0x8003304C (S0 - 0x3A) and
                // 0x80033038 (S0 - 0x4E).
                c.A0 = 0xFFFFFFFF;                      // li $a0, 0xffffffff
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                t = c.S0;
                c.A1 = c.S0 - 0x3A;                      // addiu $a1, $s0, -0x3a
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short) -0x3A, c.A1, t);
                t = c.S0;
                c.A2 = c.S0 - 0x4E;                      // addiu $a2, $s0, -0x4e
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short) -0x4E, c.A2, t);
                c.RA = 0x8001C2EC;                      // jal func_8004BDB4
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004BDB4(c, m);
                c.V0 = 0x80030000;                    // lui $v0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // After the calls the pair is overwritten with the halfwords from 0x8002F13C and
                // 0x8002F13E, so the values from 0x8002F140 and 0x8002F142 stay in place only
                // while the two calls run.
                c.V0 = g.ReadU16(c.V0 - 0xEC4);        // lhu $v0, -0xec4($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0-0xEC4), c.V0);
                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = g.ReadU16(c.V1 - 0xEC2);        // lhu $v1, -0xec2($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V1-0xEC2), c.V1);
                c.A2 = 0x80030000;                    // lui $a2, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = g.ReadU32(c.A2 - 0x6B8);        // lw $a2, -0x6b8($a2)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.A2-0x6B8), c.A2);
                g.WriteU16(c.S0 + 0x0, (ushort)c.V0);           // sh $v0, 0x0($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                t = c.A2;
                // Below a counter of 32, func_8001829C gets 2 and three equal values (31 -
                // counter) * 8: counter 0 gives 248, 20 gives 88, 31 gives 0, and a negative
                // counter also passes this signed test, e.g. -1 gives 256.
                c.V0 = ((int) c.A2 < 32) ? 1U : 0U;            // slti $v0, $a2, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short) 32, c.V0, t);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU16(c.At + 0x3088, (ushort)c.V1);         // sh $v1, 0x3088($at)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.At+0x3088), c.V1);
                if (c.V0 == 0)                          // beqz $v0
                {
                    c.A0 = 2;                               // li $a0, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 2;                               // li $a0, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 31;                              // li $a1, 0x1f
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    t = c.A1;
                    u = c.A2;
                    c.A1 = t - u;                   // subu $a1, $a1, $a2
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 6, c.A1, t, u);
                    t = c.A1;
                    c.A1 = c.A1 << 3;                        // sll $a1, $a1, 3
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, t);
                    c.A2 = c.A1;                           // move $a2, $a1
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.A3 = c.A1;                           // move $a3, $a1
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                    c.RA = 0x8001C334;                      // jal func_8001829C
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001829C(c, m);
                }
                // Frame submission: DrawSync_spyro(0), VSync_spyro(0), PutDispEnv_spyro with the
                // word at 0x8002F8A0 plus 0x5C, PutDrawEnv_spyro with the word itself, then
                // DrawOTag_spyro with the result of func_80015D80(0x800); the same sequence is
                // repeated in the other branches.
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001C33C;                      // jal DrawSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawSync_spyro(c, m);
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001C344;                      // jal VSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
                c.A0 = 0x80030000;                      // lui $a0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The pointer at 0x8002F8A0 is reloaded for each call; the MoveImage_spyro tail
                // compares this same pointer with 0x80033148.
                c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
                t = c.A0;
                c.A0 = c.A0 + 0x5C;                      // addiu $a0, $a0, 0x5c
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 0x5C, c.A0, t);
                c.RA = 0x8001C354;                      // jal PutDispEnv_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PutDispEnv_spyro(c, m);
                c.A0 = 0x80030000;                      // lui $a0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
                c.RA = 0x8001C364;                      // jal PutDrawEnv_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PutDrawEnv_spyro(c, m);
                c.A0 = 0x800;                           // li $a0, 0x800
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8001C36C;                      // jal func_80015D80
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80015D80(c, m);
                // func_80015D80's V0 result is passed unchanged as DrawOTag_spyro's argument.
                c.A0 = c.V0;                           // move $a0, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x8001C374;                      // jal DrawOTag_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawOTag_spyro(c, m);
            }
            else
            {
                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Any mode other than 0 and 1 reads the counter here: 0 leads to the copy tail,
                // values below 16 other than 0 lead to the fill tail, and 16 or more go straight
                // to the epilogue.
                c.V1 = g.ReadU32(c.V1 - 0x6B8);        // lw $v1, -0x6b8($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x6B8), c.V1);
                if (c.V1 != 0)                          // bnez $v1
                {
                    t = c.V1;
                    c.V0 = ((int) c.V1 < 0x10) ? 1U : 0U;          // slti $v0, $v1, 0x10
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 0x10, c.V0, t);
                    if (c.V0 != 0)                          // beqz $v0
                    {
                        // A0 still holds 1, so a counter of 1 sets up func_8001829C(2, 16, 16,
                        // 16), while any other nonzero counter below 16, negative ones included,
                        // sets fillWide for (2, 32, 32, 32).
                        if (c.V1 != c.A0)                       // bne $v1, $a0
                        {
                            c.A1 = 16;                              // li $a1, 0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            fillWide = true;
                        }
                        else
                        {
                            c.A1 = 16;                              // li $a1, 0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = 2;                               // li $a0, 0x2
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A2 = 16;                              // li $a2, 0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = 16;                              // li $a3, 0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        }
                        fillScreen = true;
                    }
                }
                else
                {
                    t = c.V1;
                    c.V0 = ((int) c.V1 < 0x10) ? 1U : 0U;          // slti $v0, $v1, 0x10
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 0x10, c.V0, t);
                    // A counter of 0 here goes straight to the copy tail with A3 = 8.
                    c.A3 = 8;                               // li $a3, 0x8
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    moveImage = true;
                }
            }
        }
        else
        {
            // Mode 0 path: the counter tests match the other modes, except that a counter of 0
            // also runs five calls and submits a frame before the copy tail.
            g.WriteU32(c.SP + 0x40, c.S0);          // sw $s0, 0x40($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40, c.S0);
            c.V1 = 0x80030000;                // lui $v1, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = g.ReadU32(c.V1 - 0x6B8);        // lw $v1, -0x6b8($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x6B8), c.V1);
            if (c.V1 != 0)                      // bnez $v1
            {
                t = c.V1;
                c.V0 = ((int) c.V1 < 0x10) ? 1U : 0U;          // slti $v0, $v1, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 0x10, c.V0, t);
                // A counter of 16 or more does nothing in mode 0 and goes straight to the
                // epilogue.
                if (c.V0 == 0)                          // beqz $v0
                {
                    c.V0 = 1;                               // li $v0, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // V0 = 1 is the comparison constant for a counter of 1, as A0 is in the
                    // matching branch above.
                    c.V0 = 1;                               // li $v0, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)                       // bne $v1, $v0
                    {
                        c.A1 = 16;                              // li $a1, 0x10
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        fillWide = true;
                    }
                    else
                    {
                        c.A1 = 16;                              // li $a1, 0x10
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = 2;                               // li $a0, 0x2
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A2 = 16;                              // li $a2, 0x10
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 16;                              // li $a3, 0x10
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    }
                    fillScreen = true;
                }
            }
            else
            {
                t = c.V1;
                c.V0 = ((int) c.V1 < 0x10) ? 1U : 0U;          // slti $v0, $v1, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 0x10, c.V0, t);
                // A counter of 0 calls func_8004F3CC, func_80018868, func_800545D4, func_8004DDDC
                // and func_8002A5A8 in this order; no argument registers are set here between
                // them.
                c.RA = 0x8001BF94;                      // jal func_8004F3CC
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004F3CC(c, m);
                c.RA = 0x8001BF9C;                      // jal func_80018868
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80018868(c, m);
                c.RA = 0x8001BFA4;                      // jal func_800545D4
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800545D4(c, m);
                c.RA = 0x8001BFAC;                      // jal func_8004DDDC
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004DDDC(c, m);
                c.RA = 0x8001BFB4;                      // jal func_8002A5A8
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002A5A8(c, m);
                // Submits a frame with the same sequence as mode 1, then calls DrawSync_spyro(0)
                // and VSync_spyro(0) once more before the copy tail.
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001BFBC;                      // jal DrawSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawSync_spyro(c, m);
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001BFC4;                      // jal VSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
                c.A0 = 0x80030000;                      // lui $a0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
                t = c.A0;
                c.A0 = c.A0 + 0x5C;                      // addiu $a0, $a0, 0x5c
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 0x5C, c.A0, t);
                c.RA = 0x8001BFD4;                      // jal PutDispEnv_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PutDispEnv_spyro(c, m);
                c.A0 = 0x80030000;                      // lui $a0, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
                c.RA = 0x8001BFE4;                      // jal PutDrawEnv_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PutDrawEnv_spyro(c, m);
                c.A0 = 0x800;                           // li $a0, 0x800
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8001BFEC;                      // jal func_80015D80
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80015D80(c, m);
                c.A0 = c.V0;                           // move $a0, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x8001BFF4;                      // jal DrawOTag_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawOTag_spyro(c, m);
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001BFFC;                      // jal DrawSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawSync_spyro(c, m);
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001C004;                      // jal VSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
                // A3 = 8 is the default row value for the copy; the tail keeps it only when
                // 0x8002F8A0 holds 0x80033148.
                c.A3 = 8;                               // li $a3, 0x8
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                moveImage = true;
            }
        }
        // Copy tail: builds four halfwords at SP + 0x18 in the order 0, A3, 0x200, 0xE0 and calls
        // MoveImage_spyro with that address, A1 = 0 and A2 = 0x100 - A3.
        if (moveImage)
        {
            c.V1 = 0x80030000;                    // lui $v1, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = g.ReadU32(c.V1 - 0x760);        // lw $v1, -0x760($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x760), c.V1);
            c.V0 = 0x80030000;                    // lui $v0, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = c.V0 + 0x3148;                    // addiu $v0, $v0, 0x3148
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 0x3148, c.V0, t);
            // When the pointer at 0x8002F8A0 equals 0x80033148, A3 stays 8 and A2 becomes 248;
            // otherwise A3 is 248 and A2 becomes 8, so the two row values trade places.
            if (c.V1 == c.V0)                       // beq $v1, $v0
            {
                g.WriteU16(c.SP + 0x18, (ushort)0);         // sh $zero, 0x18($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP+0x18), 0);
            }
            else
            {
                g.WriteU16(c.SP + 0x18, (ushort)0);         // sh $zero, 0x18($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP+0x18), 0);
                c.A3 = 248;                             // li $a3, 0xf8
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            t = c.SP;
            c.A0 = c.SP + 0x18;                      // addiu $a0, $sp, 0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short) 0x18, c.A0, t);
            c.A1 = 0;                               // move $a1, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0x100;                           // li $a2, 0x100
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            t = c.A2;
            u = c.A3;
            c.A2 = t - u;                   // subu $a2, $a2, $a3
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 7, c.A2, t, u);
            c.V0 = 0x200;                           // li $v0, 0x200
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            g.WriteU16(c.SP + 0x1C, (ushort)c.V0);          // sh $v0, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP+0x1C), c.V0);
            c.V0 = 0xE0;                            // li $v0, 0xe0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The halfwords at 0x18, 0x1C, 0x1A and 0x1E are written out of order; all four are in
            // place before MoveImage_spyro reads them.
            g.WriteU16(c.SP + 0x1A, (ushort)c.A3);           // sh $a3, 0x1a($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (c.SP+0x1A), c.A3);
            g.WriteU16(c.SP + 0x1E, (ushort)c.V0);          // sh $v0, 0x1e($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP+0x1E), c.V0);
            c.RA = 0x8001C3D8;                      // jal MoveImage_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MoveImage_spyro(c, m);
            c.A0 = 0;                               // move $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8001C3E0;                      // jal DrawSync_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // DrawSync_spyro(0) runs after MoveImage_spyro and before the bytes at 0x80033140 and
            // 0x800331E4 are cleared.
            DrawSync_spyro(c, m);
            c.At = 0x80030000;                    // lui $at, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            g.WriteU8(c.At + 0x3140, (byte)0);          // sb $zero, 0x3140($at)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3140, 0);
            c.At = 0x80030000;                    // lui $at, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            g.WriteU8(c.At + 0x31E4, (byte)0);          // sb $zero, 0x31e4($at)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x31E4, 0);
        }
        // Fill tail: fillWide replaces the arguments with (2, 32, 32, 32); otherwise A0 to A3
        // still hold (2, 16, 16, 16) from the counter-1 branch. Both cases then call func_8001829C
        // and submit a frame.
        if (fillScreen)
        {
            if (fillWide)
            {
                c.A0 = 2;                               // li $a0, 0x2
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 32;                              // li $a1, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 32;                              // li $a2, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 32;                              // li $a3, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            c.RA = 0x8001C430;                      // jal func_8001829C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001829C(c, m);
            c.A0 = 0;                               // move $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8001C438;                      // jal DrawSync_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_spyro(c, m);
            c.A0 = 0;                               // move $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8001C440;                      // jal VSync_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_spyro(c, m);
            c.A0 = 0x80030000;                      // lui $a0, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
            t = c.A0;
            c.A0 = c.A0 + 0x5C;                      // addiu $a0, $a0, 0x5c
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 0x5C, c.A0, t);
            c.RA = 0x8001C450;                      // jal PutDispEnv_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_spyro(c, m);
            c.A0 = 0x80030000;                      // lui $a0, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = g.ReadU32(c.A0 - 0x760);          // lw $a0, -0x760($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0-0x760), c.A0);
            c.RA = 0x8001C460;                      // jal PutDrawEnv_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDrawEnv_spyro(c, m);
            c.A0 = 0x800;                           // li $a0, 0x800
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8001C468;                      // jal func_80015D80
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015D80(c, m);
            c.A0 = c.V0;                           // move $a0, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x8001C470;                      // jal DrawOTag_spyro
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawOTag_spyro(c, m);
            c.V1 = 0x80030000;                    // lui $v1, 0x8003
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The counter is reloaded after the frame is submitted; only a value of exactly 15
            // takes the flag-setting path below.
            c.V1 = g.ReadU32(c.V1 - 0x6B8);        // lw $v1, -0x6b8($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1-0x6B8), c.V1);
            c.V0 = 15;                              // li $v0, 0xf
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)                       // bne $v1, $v0
            {
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V1 = 0x80030000;                    // lui $v1, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t = c.V1;
                // V1 = 0x80033140: the bytes at 0x80033140 and 0x800331E4 become 1, while
                // 0x80033141 to 0x80033143 and, through V1 + 0x85 to 0x87, 0x800331C5 to
                // 0x800331C7 become 0.
                c.V1 = c.V1 + 0x3140;                    // addiu $v1, $v1, 0x3140
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 0x3140, c.V1, t);
                c.V0 = 1;                               // li $v0, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                g.WriteU8(c.V1 + 0x0, (byte)c.V0);          // sb $v0, 0x0($v1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU8(c.At + 0x31E4, (byte)c.V0);        // sb $v0, 0x31e4($at)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x31E4, c.V0);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU8(c.At + 0x3141, (byte)0);          // sb $zero, 0x3141($at)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3141, 0);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU8(c.At + 0x3142, (byte)0);          // sb $zero, 0x3142($at)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3142, 0);
                c.At = 0x80030000;                    // lui $at, 0x8003
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                g.WriteU8(c.At + 0x3143, (byte)0);          // sb $zero, 0x3143($at)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3143, 0);
                g.WriteU8(c.V1 + 0x85, (byte)0);           // sb $zero, 0x85($v1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x85, 0);
                g.WriteU8(c.V1 + 0x86, (byte)0);           // sb $zero, 0x86($v1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x86, 0);
                g.WriteU8(c.V1 + 0x87, (byte)0);           // sb $zero, 0x87($v1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x87, 0);
                // A0 was set to 0 before the byte stores, so this DrawSync_spyro also gets 0;
                // VSync_spyro(0) and func_800175E0 follow only on this counter-15 path.
                c.RA = 0x8001C4C4;                      // jal DrawSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawSync_spyro(c, m);
                c.A0 = 0;                               // move $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001C4CC;                      // jal VSync_spyro
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
                c.RA = 0x8001C4D4;                      // jal func_800175E0
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800175E0(c, m);
            }
        }
        // Epilogue shared by every path: reloads RA and S3 to S0 from the slots written at entry
        // and then releases the 0x58-byte frame, returning SP to its value at entry.
        c.RA = g.ReadU32(c.SP + 0x50);              // lw $ra, 0x50($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP+0x50), c.RA);
        c.S3 = g.ReadU32(c.SP + 0x4C);              // lw $s3, 0x4c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP+0x4C), c.S3);
        c.S2 = g.ReadU32(c.SP + 0x48);              // lw $s2, 0x48($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP+0x48), c.S2);
        c.S1 = g.ReadU32(c.SP + 0x44);              // lw $s1, 0x44($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP+0x44), c.S1);
        c.S0 = g.ReadU32(c.SP + 0x40);              // lw $s0, 0x40($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP+0x40), c.S0);
        t = c.SP;
        c.SP = c.SP + 0x58;                      // addiu $sp, $sp, 0x58
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 0x58, c.SP, t);
    }
}
