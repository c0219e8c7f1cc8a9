/*
 * Loads a block from the CD into memory, but only when a global flag word at GP+44 is nonzero and
 * the third argument A2 is 1. The record pointed to by A0 gives a start sector in the low 23 bits
 * of its first word and a byte length in the low 17 bits of its second word. A1 is the destination
 * buffer, or zero to have one allocated with malloc at the length rounded up to 2048-byte sectors.
 * A loop converts the sector to a CD position, calls CdControl_main with command 2 and then
 * CdRead_main with mode 128, calling func_80048110 and retrying after each failure until
 * func_80013000(1) returns something other than -16. A heap buffer is then shrunk with realloc to
 * the exact length, and V0 returns 0 when the flag is clear, 1 when A2 is not 1, 0xFFFFFFF1 when
 * malloc fails, and otherwise the buffer address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001242C(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for word reads and writes. Each PgxpCpu call
        // below mirrors the step just before it into PGXP tracking while CpuTracking is on.
        var ps = (PSMemory)m;
        // The flag is read before the frame is built and is still in V0 at the test below, so a
        // zero flag becomes the return value.
        c.V0 = ps.ReadU32(c.GP + 44); // lw       $v0, 0x2c($gp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 44, c.V0);
        // The 56-byte frame holds the saved S0–S3 and RA at offsets 32 to 48, the CD position at
        // 24 and the CdControl_main result area at 16.
        uint spOnEntry = c.SP;
        c.SP = c.SP - 56; // addiu    $sp, $sp, -0x38
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, spOnEntry);
        ps.WriteU32(c.SP + 36, c.S1); // sw       $s1, 0x24($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // A1, the caller's buffer, is kept in S1 because the calls below overwrite the argument
        // registers.
        c.S1 = c.A1; // move     $s1, $a1
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        ps.WriteU32(c.SP + 48, c.RA); // sw       $ra, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        ps.WriteU32(c.SP + 44, c.S3); // sw       $s3, 0x2c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        ps.WriteU32(c.SP + 40, c.S2); // sw       $s2, 0x28($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // S0 is saved on both branches because the loop later reuses it. With a zero flag nothing
        // else runs.
        if (c.V0 == 0)
        {
            ps.WriteU32(c.SP + 32, c.S0); // sw       $s0, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        else
        {
            ps.WriteU32(c.SP + 32, c.S0); // sw       $s0, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // V0 is set to 1 before the test, so any A2 other than 1 returns 1 without touching
            // the CD.
            c.V0 = 1; // li       $v0, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A2 != c.V0)
            {
                // A zero S2 marks that no buffer was allocated here, and the tail uses it to skip
                // the realloc check.
                c.S2 = 0; // move     $s2, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                c.S2 = 0; // move     $s2, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                bool allocFailed = false;
                // A nonzero A1 is used as the destination as it is. S3 keeps the record pointer
                // for every later read of its two words.
                if (c.S1 != 0)
                {
                    c.S3 = c.A0; // move     $s3, $a0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                }
                else
                {
                    c.S3 = c.A0; // move     $s3, $a0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                    // LUI 1 followed by ORI 0xFFFF builds the mask 0x1FFFF, so only the low 17
                    // bits of the second record word count as the byte length.
                    c.V1 = 65536; // lui      $v1, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = ps.ReadU32(c.S3 + 4); // lw       $v0, 0x4($s3)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                    uint v1BeforeOri = c.V1;
                    c.V1 = c.V1 | 65535; // ori      $v1, $v1, 0xffff
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, v1BeforeOri);
                    uint sizeWord = c.V0;
                    uint sizeMask = c.V1;
                    c.V1 = sizeWord & sizeMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, sizeWord, sizeMask);
                    uint sizeLow = c.V1;
                    // Adding 2047, shifting right by 11 and then shifting left by 11 rounds up to
                    // whole 2048-byte sectors. A length of 5000 gives 7047, which is 3 sectors and
                    // a 6144-byte request; 4096 gives 6143, which is 2 sectors and 4096 bytes.
                    c.V0 = c.V1 + 2047; // addiu    $v0, $v1, 0x7ff
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2047, c.V0, sizeLow);
                    if ((int)c.V0 < 0)
                    {
                        uint negativeSize = c.V1;
                        c.V0 = c.V1 + 4094; // addiu    $v0, $v1, 0xffe
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 4094, c.V0, negativeSize);
                    }
                    uint roundedSize = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11); // sra      $v0, $v0, 11
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, roundedSize);
                    uint sectorCount = c.V0;
                    // S2 holds the padded allocation size until the end, where it is compared with
                    // the exact length.
                    c.S2 = c.V0 << 11; // sll      $s2, $v0, 11
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 11, c.S2, sectorCount);
                    c.A0 = c.S2; // move     $a0, $s2
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // Each RA constant is the return address the jal would store, set before every
                    // call so the callee sees that value.
                    c.RA = 2147558548; // jal      malloc
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // malloc receives the padded size in A0 and returns the block in V0, which
                    // becomes the destination S1.
                    malloc(c, m);
                    c.S1 = c.V0; // move     $s1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    // -15 is loaded before the null test, so a failed allocation returns
                    // 0xFFFFFFF1 and skips the read.
                    c.V0 = 0xfffffff1; // li       $v0, -0xf
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    allocFailed = c.S1 == 0;
                }
                if (!allocFailed)
                {
                    // 0x7F0000 is loaded before each pass because the ORI at the loop head extends
                    // it to the sector mask 0x7FFFFF and the calls overwrite V0.
                    c.V0 = 8323072; // lui      $v0, 0x7f
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    while (true)
                    {
                        // Interrupts are polled at the start of every attempt, including each
                        // retry.
                        Interrupts.Poll(c, m);
                        uint v0BeforeOri = c.V0;
                        c.V0 = c.V0 | 65535; // ori      $v0, $v0, 0xffff
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, v0BeforeOri);
                        // The low 23 bits of the first record word give the start sector, which
                        // CdIntToPos_main turns into a position written at SP+24. S0 keeps that
                        // address for the next call.
                        c.A0 = ps.ReadU32(c.S3); // lw       $a0, 0x0($s3)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                        uint spForPosition = c.SP;
                        c.S0 = c.SP + 24; // addiu    $s0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 24, c.S0, spForPosition);
                        c.A1 = c.S0; // move     $a1, $s0
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        uint sectorWord = c.A0;
                        uint sectorMask = c.V0;
                        c.A0 = sectorWord & sectorMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, sectorWord, sectorMask);
                        c.RA = 2147558588; // jal      CdIntToPos_main
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdIntToPos_main(c, m);
                        // CdControl_main gets command 2, the position at SP+24 and a result area
                        // at SP+16. A zero return counts as failure.
                        c.A0 = 2; // li       $a0, 0x2
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.S0; // move     $a1, $s0
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        uint spForResult = c.SP;
                        c.A2 = c.SP + 16; // addiu    $a2, $sp, 0x10
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, spForResult);
                        c.RA = 2147558604; // jal      CdControl_main
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdControl_main(c, m);
                        if (c.V0 != 0)
                        {
                            // S0 is set to 0x10000 on both paths so the success path can build the
                            // 0x1FFFF length mask from it.
                            c.S0 = 65536; // lui      $s0, 0x1
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        }
                        else
                        {
                            c.S0 = 65536; // lui      $s0, 0x1
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            // On failure, func_80048110 is called with the address 0x800508A8 and
                            // the loop restarts from the sector conversion.
                            c.A0 = 2147876864;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            uint seekMessageBase = c.A0;
                            c.A0 = c.A0 + 2216; // addiu    $a0, $a0, 0x8a8
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2216, c.A0, seekMessageBase);
                            c.RA = 2147558624; // jal      func_80048110
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80048110(c, m);
                            c.V0 = 8323072;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            continue;
                        }
                        // The length is read again from the record, masked with 0x1FFFF in S0 and
                        // rounded up to a sector count, so 5000 bytes gives 7047 >> 11 = 3
                        // sectors.
                        c.V0 = ps.ReadU32(c.S3 + 4); // lw       $v0, 0x4($s3)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                        uint s0BeforeOri = c.S0;
                        c.S0 = c.S0 | 65535; // ori      $s0, $s0, 0xffff
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 65535, c.S0, s0BeforeOri);
                        uint lengthWord = c.V0;
                        uint lengthMask = c.S0;
                        c.V0 = lengthWord & lengthMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lengthWord, lengthMask);
                        uint readLength = c.V0;
                        c.A0 = c.V0 + 2047; // addiu    $a0, $v0, 0x7ff
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 2047, c.A0, readLength);
                        if ((int)c.A0 >= 0)
                        {
                            uint roundedLength = c.A0;
                            c.A0 = c.A0 >> 11; // srl      $a0, $a0, 11
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 11, c.A0, roundedLength);
                        }
                        else
                        {
                            uint negativeRounded = c.A0;
                            c.A0 = c.A0 >> 11; // srl      $a0, $a0, 11
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 11, c.A0, negativeRounded);
                            uint negativeLength = c.V0;
                            c.A0 = c.V0 + 4094; // addiu    $a0, $v0, 0xffe
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 4094, c.A0, negativeLength);
                            uint adjustedLength = c.A0;
                            c.A0 = c.A0 >> 11; // srl      $a0, $a0, 11
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 11, c.A0, adjustedLength);
                        }
                        c.A1 = c.S1; // move     $a1, $s1
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // CdRead_main gets the sector count in A0, the buffer in A1 and mode 128
                        // in A2. A zero return skips func_80013000 and goes straight to the retry
                        // call.
                        c.A2 = 128; // li       $a2, 0x80
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2147558676; // jal      CdRead_main
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdRead_main(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = 2147876864; // lui      $a0, 0x8005
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 2147876864; // lui      $a0, 0x8005
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = 1; // li       $a0, 0x1
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147558692; // jal      func_80013000
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // After a read has started, func_80013000 is called with 1. Only a
                            // result other than -16 (0xFFFFFFF0) leaves the loop, while -16 falls
                            // through to the retry.
                            func_80013000(c, m);
                            c.V1 = 4294967280; // li       $v1, -0x10
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            if (c.V0 != c.V1)
                            {
                                c.A0 = 2147876864; // lui      $a0, 0x8005
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                break;
                            }
                            c.A0 = 2147876864; // lui      $a0, 0x8005
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        uint readMessageBase = c.A0;
                        // Both read failures share this path. func_80048110 gets the address
                        // 0x800508B0, V0 is reset and the seek and read are repeated, with no
                        // limit on the number of attempts.
                        c.A0 = c.A0 + 2224; // addiu    $a0, $a0, 0x8b0
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2224, c.A0, readMessageBase);
                        c.RA = 2147558712; // jal      func_80048110
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80048110(c, m);
                        c.V0 = 8323072; // lui      $v0, 0x7f
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    // S0 still holds 0x1FFFF here. A zero S2 means the caller supplied the buffer,
                    // so it is returned unchanged.
                    if (c.S2 == 0)
                    {
                        c.V0 = c.S1; // move     $v0, $s1
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                    else
                    {
                        c.V0 = c.S1; // move     $v0, $s1
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        c.V0 = ps.ReadU32(c.S3 + 4); // lw       $v0, 0x4($s3)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                        uint finalWord = c.V0;
                        uint finalMask = c.S0;
                        c.A1 = finalWord & finalMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 2, 16, c.A1, finalWord, finalMask);
                        // When the exact length equals the padded size, the buffer is returned as
                        // allocated; for example, 4096 bytes gives 4096 on both sides.
                        if (c.S2 == c.A1)
                        {
                            c.V0 = c.S1; // move     $v0, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S1; // move     $v0, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                            // Otherwise realloc resizes the block in S1 to the exact length in A1,
                            // for example from 6144 to 5000 bytes. Its result becomes both S1 and
                            // the return value.
                            c.A0 = c.S1; // move     $a0, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2147558756; // jal      realloc
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            realloc(c, m);
                            c.S1 = c.V0; // move     $s1, $v0
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                            c.V0 = c.S1; // move     $v0, $s1
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        }
                    }
                }
            }
        }
        // Every path, including the early returns, restores the saved registers and releases the
        // frame, while V0 carries the result out.
        c.RA = ps.ReadU32(c.SP + 48); // lw       $ra, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S3 = ps.ReadU32(c.SP + 44); // lw       $s3, 0x2c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = ps.ReadU32(c.SP + 40); // lw       $s2, 0x28($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = ps.ReadU32(c.SP + 36); // lw       $s1, 0x24($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = ps.ReadU32(c.SP + 32); // lw       $s0, 0x20($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint spOnExit = c.SP;
        c.SP = c.SP + 56; // addiu    $sp, $sp, 0x38
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, spOnExit);
        return;
    }
}
