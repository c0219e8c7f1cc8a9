/*
 * Reserves a numbered entry in a table of 80-byte records and fills it from a shared global block
 * and from the object passed in A0. It then passes a stack-built attribute block and the mask 1 <<
 * entry number to SpuSetVoiceAttr_main, SpuSetReverbVoice and SpuSetKey_main. The method works on
 * a CpuContext of MIPS-style registers and on PSMemory: arguments arrive in A0, A1 and A2, and the
 * result leaves in V0. Control first passes flag-bit gates. It then gets the entry number from
 * func_8003359C and, unless A1 has bit 0 set, gets a new S3 value from func_80033760. Any failed
 * gate calls func_80033050 and returns -99; the normal success path returns a counter kept at
 * GP+624, incremented and also written into the entry's first word.
 */
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Contract as shown: A0 is an object pointer held in S4 throughout, A1 is a flags value held
    /// in S3, and A2 is a signed amount held in S5. Callee-saved S0 to S5 and RA are preserved
    /// through the 128-byte frame on every path except the early return after SpuSetVoiceAttr_main.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033864(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory makes the cast throw
        // InvalidCastException before anything runs.
        var mem = (PSMemory)m;
        var prev = c.SP;
        // Frame layout: saved registers sit at SP+96..123. The attribute block handed to the SPU
        // calls sits at SP+16..73, and SP+80..91 receives data around the func_800202CC call.
        c.SP = c.SP - 128;
        // Each register or memory change below is paired with a PgxpCpu call carrying the same
        // register numbers and values when tracking is on. Keep each pair together when moving or
        // editing a step, or the tracker's view of registers drifts from the real ones.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -128, c.SP, prev);
        }
        mem.WriteU32(c.SP + 112, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 112, c.S4);
        }
        // A0 is copied into callee-saved S4 because later calls overwrite A0 while the object
        // pointer is still needed, at S4+256, as an argument and as the entry's +12 field.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 4, c.S4);
        }
        mem.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 108, c.S3);
        }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        // V1 becomes a global state base; the words at +232 and +132 from it act as gates below.
        c.V1 = c.V0 - 29032;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, -29032, c.V1, prev);
        }
        mem.WriteU32(c.SP + 120, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 120, c.RA);
        }
        mem.WriteU32(c.SP + 116, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 116, c.S5);
        }
        mem.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 104, c.S2);
        }
        mem.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 100, c.S1);
        }
        mem.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 96, c.S0);
        }
        c.V0 = mem.ReadU32(c.V1 + 232);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 232, c.V0);
        }
        uint lhs, rhs;
        long product;
        // A zero word at base+232 sends the call straight to the failure path returning -99.
        if (c.V0 == 0)
        {
            goto L_80033900;
        }
        // Both branches copy A2 into S5 before jumping, so S5 holds the argument on every path,
        // including failure.
        c.S5 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 6, c.S5);
        }
        goto L_8003390C;
    L_80033900:
        c.S5 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 6, c.S5);
        }
        goto L_80033A44;
    L_8003390C:
        c.V0 = mem.ReadU32(c.V1 + 132);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 132, c.V0);
        }
        prev = c.V0;
        // Bit 12 of the global word at base+132 alone lets the call proceed; otherwise the
        // object's own bit is consulted.
        c.V0 = c.V0 & 4096;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 4096, c.V0, prev);
        }
        if (c.V0 != 0)
        {
            goto L_80033938;
        }
        c.V1 = 262144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = mem.ReadU32(c.S4 + 256);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S4 + 256, c.V0);
        }
        lhs = c.V0;
        rhs = c.V1;
        // When the global bit is clear, bit 18 of the word at object+256 must be set, or the call
        // fails with -99.
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        }
        if (c.V0 == 0)
        {
            goto L_80033A44;
        }
        goto L_80033944;
    L_80033938:
        c.V1 = 262144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
    L_80033944:
        c.RA = 2147694804;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The result of func_8003359C becomes the entry number S2; it also picks the table record,
        // the mask bit and the 6-bit field written later.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_8003359C(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 2, c.S2);
        }
        // A zero or negative entry number, compared as signed, is a failure and skips all table
        // writes.
        if ((int)c.S2 <= 0)
        {
            goto L_800339D8;
        }
        prev = c.S2;
        // S2*4 + S2, then shifted left by 4, equals S2*80: for S2 = 3, 12 + 3 = 15 and 15 << 4 =
        // 240 bytes past the table base formed below.
        c.V0 = c.S2 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 18, 2, c.V0, prev);
        }
        lhs = c.V0;
        rhs = c.S2;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
        }
        prev = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, prev);
        }
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        prev = c.V1;
        c.V1 = c.V1 - 14376;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -14376, c.V1, prev);
        }
        lhs = c.V0;
        rhs = c.V1;
        // S0 now addresses the chosen 80-byte record and stays fixed for the rest of the call.
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 2, 3, c.S0, lhs, rhs);
        }
        prev = c.S3;
        c.V0 = c.S3 & 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 19, 1, c.V0, prev);
        }
        // With A1 bit 0 set, the bit is cleared in S3 and func_80033760 is skipped, so the global
        // block copied next is used as it already stands.
        if (c.V0 == 0)
        {
            goto L_800339A4;
        }
        c.V0 = 4294967294;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        lhs = c.S3;
        rhs = c.V0;
        c.S3 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(19, 19, 2, c.S3, lhs, rhs);
        }
        goto L_800339BC;
    L_800339A4:
        c.V0 = 4294967294;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        c.S1 = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(17, c.S1);
        }
        prev = c.S1;
        c.A0 = c.S1 - 12424;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 17, -12424, c.A0, prev);
        }
        c.A1 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 19, c.A1);
        }
        c.A2 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 20, c.A2);
        }
        c.RA = 2147694876;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80033760 receives the global block address, the flags and the object pointer; its
        // V0 replaces S3 and is later stored at SP+44.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_80033760(c, m);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 2, c.S3);
        }
        c.V0 = 4294967282;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // A result of -14 (4294967282 as unsigned) is treated as failure.
        if (c.S3 == c.V0)
        {
            goto L_80033A44;
        }
        c.V1 = mem.ReadU32(c.S1 - 12424);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 - 12424, c.V1);
        }
        prev = c.V1;
        c.V0 = c.V1 >> 15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 3, 15, c.V0, prev);
        }
        prev = c.V0;
        // Bits 15..17 of the block's first word are tested; if any is set, bit 18 is set in that
        // word in memory before the copy.
        c.V0 = c.V0 & 7;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 7, c.V0, prev);
        }
        if (c.V0 == 0)
        {
            goto L_800339FC;
        }
        c.V0 = 262144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.S1 - 12424, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 - 12424, c.V0);
        }
        goto L_800339BC;
    L_800339FC:
        c.V0 = 262144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
    L_800339BC:
        prev = c.S0;
        c.A0 = c.S0 + 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 16, 4, c.A0, prev);
        }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V1 = c.V0 - 12424;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, -12424, c.V1, prev);
        }
        prev = c.V1;
        // V0 marks the end of a 64-byte source range; the loop moves 16 bytes per pass from the
        // block into record+4 onward.
        c.V0 = c.V1 + 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, 64, c.V0, prev);
        }
    L_80033A1C:
        Interrupts.Poll(c, m);
        c.T0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.V1, c.T0);
        }
        c.T1 = mem.ReadU32(c.V1 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.V1 + 4, c.T1);
        }
        c.T2 = mem.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.V1 + 8, c.T2);
        }
        c.T3 = mem.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.V1 + 12, c.T3);
        }
        mem.WriteU32(c.A0, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.A0, c.T0);
        }
        mem.WriteU32(c.A0 + 4, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 4, c.T1);
        }
        mem.WriteU32(c.A0 + 8, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.A0 + 8, c.T2);
        }
        mem.WriteU32(c.A0 + 12, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(11, c.A0 + 12, c.T3);
        }
        prev = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 16, c.V1, prev);
        }
        // The exit test comes before A0 advances, so the tail code advances A0 once more itself.
        // After four passes A0 is record+52, and the tail moves it to record+68.
        if (c.V1 == c.V0)
        {
            goto L_80033A78;
        }
        prev = c.A0;
        c.A0 = c.A0 + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
        goto L_80033A1C;
    L_800339D8:
        prev = c.S2;
        // This shift result is never read; the path only proceeds to failure.
        c.V0 = c.S2 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 18, 2, c.V0, prev);
        }
    L_80033A44:
        c.RA = 2147695660;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Failure path: func_80033050 is called and the method returns -99 (4294967197 as
        // unsigned) after restoring registers.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_80033050(c, m);
        c.V0 = 4294967197;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        goto L_80034598;
    L_80033A78:
        prev = c.A0;
        c.A0 = c.A0 + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.GP + 632);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.GP + 632, c.V0);
        }
        lhs = c.S5;
        rhs = c.V0;
        // Signed 64-bit product of the A2 amount and the signed halfword at GP+632, split into LO
        // and HI as a MIPS multiply would.
        product = (long)(int)lhs * (int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(21, 2, c.HI, c.LO, lhs, rhs, true);
        }
        c.T0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.V1, c.T0);
        }
        c.T1 = mem.ReadU32(c.V1 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.V1 + 4, c.T1);
        }
        c.T2 = mem.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.V1 + 8, c.T2);
        }
        // These 12 bytes complete the copy: record bytes 4..79 now equal global block bytes 0..75,
        // a total of 76 bytes.
        mem.WriteU32(c.A0, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.A0, c.T0);
        }
        mem.WriteU32(c.A0 + 4, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 4, c.T1);
        }
        mem.WriteU32(c.A0 + 8, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.A0 + 8, c.T2);
        }
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 >> 6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 6, c.V0, prev);
        }
        prev = c.V0;
        // Bit 6 of the record's flag word, just copied in, chooses whether a divided value is also
        // computed.
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 1, c.V0, prev);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(8, c.T0, c.LO);
        }
        prev = c.T0;
        // Arithmetic shift by 14 divides the product by 16384 and rounds toward negative infinity:
        // A2 = 100 with a GP+632 value of 8192 gives 819200 >> 14 = 50.
        c.V1 = (uint)((int)c.T0 >> 14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 8, 14, c.V1, prev);
        }
        if (c.V0 != 0)
        {
            goto L_80033B94;
        }
        // Both branches store the low 16 bits of that value as the record's halfword at +30.
        mem.WriteU16(c.S0 + 30, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.S0 + 30, c.V1);
        }
        goto L_80033BDC;
    L_80033B94:
        mem.WriteU16(c.S0 + 30, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.S0 + 30, c.V1);
        }
        prev = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 16, c.V1, prev);
        }
        prev = c.V1;
        // Shifting left then right by 16 sign-extends the stored halfword so the subtraction below
        // sees the same signed value.
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 3, 16, c.V1, prev);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 60);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S0 + 60, c.V0);
        }
        c.A0 = mem.ReadU32(c.S0 + 64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 64, c.A0);
        }
        lhs = c.V0;
        rhs = c.V1;
        // Dividend is the signed halfword at +60 minus that value; for example 200 - 50 = 150, and
        // with a divisor of 3 at +64 the quotient 50 goes to +68.
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }
        lhs = c.V0;
        rhs = c.A0;
        // A zero divisor skips the division, so LO keeps the low word of the earlier multiply, and
        // that value is the one stored at +68.
        if (rhs == 0)
        {
            goto L_80033BE8;
        }
        // int.MinValue / -1 would throw OverflowException in C#, so the MIPS result LO =
        // 0x80000000 and HI = 0 is set directly.
        if (lhs == 2147483648 && rhs == uint.MaxValue)
        {
            c.LO = 2147483648;
            c.HI = 0;
        }
        else
        {
            c.LO = (uint)((int)lhs / (int)rhs);
            c.HI = (uint)((int)lhs % (int)rhs);
        }
    L_80033BE8:
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Div(2, 4, c.HI, c.LO, lhs, rhs, true);
        }
        if (c.A0 != 0)
        {
            goto L_80033BF8;
        }
        // Bios.Break is raised for a zero divisor, and further down for the MinValue-by-minus-one
        // case, after LO/HI are already set.
        Bios.Break(c, m);
    L_80033BF8:
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            goto L_80033C1C;
        }
        c.At = 2147483648;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
        {
            goto L_80033C38;
        }
        Bios.Break(c, m);
        goto L_80033C38;
    L_80033C1C:
        c.At = 2147483648;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
    L_80033C38:
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(2, c.V0, c.LO);
        }
        // The quotient is stored as the record's word at +68.
        mem.WriteU32(c.S0 + 68, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 68, c.V0);
        }
    L_80033BDC:
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        }
        c.S1 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(17, c.S1);
        }
        // A record pointer field at +12 equal to 1 is replaced with the object pointer from A0
        // before use.
        if (c.V0 != c.S1)
        {
            goto L_80033CA8;
        }
        mem.WriteU32(c.S0 + 12, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.S0 + 12, c.S4);
        }
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        }
    L_80033CA8:
        if (c.V0 != 0)
        {
            goto L_80033CD4;
        }
        prev = c.V0;
        c.A0 = c.V0 + 96;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, 96, c.A0, prev);
        }
        goto L_80033C84;
    L_80033CD4:
        prev = c.V0;
        c.A0 = c.V0 + 96;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, 96, c.A0, prev);
        }
        prev = c.SP;
        c.A1 = c.SP + 80;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, 80, c.A1, prev);
        }
        c.T0 = mem.ReadU32(c.V0 + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.V0 + 96, c.T0);
        }
        c.T1 = mem.ReadU32(c.V0 + 100);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.V0 + 100, c.T1);
        }
        c.T2 = mem.ReadU32(c.V0 + 104);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.V0 + 104, c.T2);
        }
        // The 12 bytes at pointer+96 are copied to record+48..59 before the call.
        mem.WriteU32(c.S0 + 48, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.S0 + 48, c.T0);
        }
        mem.WriteU32(c.S0 + 52, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.S0 + 52, c.T1);
        }
        mem.WriteU32(c.S0 + 56, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.S0 + 56, c.T2);
        }
        c.A2 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2147695196;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_800202CC is called with A0 = pointer+96, A1 = the SP+80 buffer and A2 = 1. Whatever
        // the buffer holds afterwards is copied to record+36..47.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_800202CC(c, m);
        c.T0 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.SP + 80, c.T0);
        }
        c.T1 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.SP + 84, c.T1);
        }
        c.T2 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.SP + 88, c.T2);
        }
        mem.WriteU32(c.S0 + 36, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.S0 + 36, c.T0);
        }
        mem.WriteU32(c.S0 + 40, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.S0 + 40, c.T1);
        }
        mem.WriteU32(c.S0 + 44, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.S0 + 44, c.T2);
        }
    L_80033C84:
        c.RA = 2147695228;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80033050 runs here on the success path too, before the attribute block is built.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_80033050(c, m);
        c.V0 = 4261871616;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        }
        prev = c.V0;
        // The mask 0xFE07FFFF clears the six bits 19..24 of the flag word. The entry number's low
        // six bits are then placed there: entry 5 gives 5 << 19.
        c.V0 = c.V0 | 65535;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        }
        prev = c.S2;
        c.V0 = c.S2 & 63;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 18, 63, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = c.V0 << 19;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 19, c.V0, prev);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        }
        prev = 0;
        c.V0 = 65427;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 0, 65427, c.V0, prev);
        }
        mem.WriteU32(c.S0 + 4, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 4, c.V1);
        }
        mem.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        lhs = c.S2;
        rhs = c.S1;
        // C# masks a uint shift count to five bits, as MIPS does, so this mask is 1 << (S2 & 31).
        // For entry 3 the word at SP+16 is 8.
        c.V0 = rhs << (int)lhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 17, (int)lhs & 31, c.V0, rhs);
        }
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        }
        // Byte +288 of the record's pointer object: a value of 6 or 7 makes V0 - 6 fall below 2
        // unsigned, choosing the clamped path.
        c.V0 = mem.ReadU8(c.V0 + 288);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        prev = c.V0;
        c.V0 = c.V0 - 6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -6, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);
        }
        if (c.V0 != 0)
        {
            goto L_80033E44;
        }
        c.V1 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        }
        prev = c.V1;
        c.V0 = c.V1 >> 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 3, 9, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = c.V0 & 15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 15, c.V0, prev);
        }
        // With bits 9..12 of the flag word all zero, the clamped path is also used; otherwise bit
        // 14 is tested.
        if (c.V0 == 0)
        {
            goto L_80033E00;
        }
        prev = c.V1;
        c.V0 = c.V1 >> 14;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 3, 14, c.V0, prev);
        }
        goto L_80033E30;
    L_80033E00:
        prev = c.V1;
        c.V0 = c.V1 >> 14;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 3, 14, c.V0, prev);
        }
    L_80033E44:
        c.A0 = (uint)(short)mem.ReadU16(c.S0 + 30);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.S0 + 30, c.A0);
        }
        c.V1 = mem.ReadU16(c.S0 + 30);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 30, c.V1);
        }
        prev = c.A0;
        // Clamp of the signed halfword at +30 into 0..16383: 20000 becomes 16383, -5 becomes 0,
        // and 700 stays 700.
        c.V0 = (int)c.A0 < 16383 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 4, 16383, c.V0, prev);
        }
        if (c.V0 != 0)
        {
            goto L_80033E70;
        }
        c.V0 = 16383;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        goto L_80033E9C;
    L_80033E70:
        c.V0 = 16383;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if ((int)c.A0 < 0)
        {
            goto L_80033E90;
        }
        c.V0 = c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 3, c.V0);
        }
        goto L_80033E9C;
    L_80033E90:
        c.V0 = c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 3, c.V0);
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    L_80033E9C:
        mem.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        mem.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        }
        c.V1 = 4294959615;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        lhs = c.V0;
        rhs = c.V1;
        // The mask 4294959615 clears bits 9..12, so a later call on this record sees that field as
        // zero.
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.S0 + 4, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        }
        goto L_80033F30;
    L_80033E30:
        prev = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 1, c.V0, prev);
        }
        // Bit 14 of the flag word decides whether func_80048110 is called before the shared call
        // below.
        if (c.V0 == 0)
        {
            goto L_80033EAC;
        }
        c.A0 = 2147549184;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        prev = c.A0;
        c.A0 = c.A0 + 1388;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 1388, c.A0, prev);
        }
        c.A2 = (uint)(short)mem.ReadU16(c.GP + 632);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(6, c.GP + 632, c.A2);
        }
        c.A3 = (uint)(short)mem.ReadU16(c.S0 + 30);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(7, c.S0 + 30, c.A3);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.RA = 2147695424;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80048110 receives A0 = 2147549184 + 1388, the A2 amount, the GP+632 halfword and
        // the record's +30 halfword.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_80048110(c, m);
        goto L_80033EF8;
    L_80033EAC:
        c.A0 = 2147549184;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
    L_80033EF8:
        prev = c.S0;
        c.A0 = c.S0 + 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 16, 4, c.A0, prev);
        }
        c.A2 = (uint)(short)mem.ReadU16(c.S0 + 30);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(6, c.S0 + 30, c.A2);
        }
        prev = c.S0;
        c.A1 = c.S0 + 36;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 16, 36, c.A1, prev);
        }
        c.RA = 2147695440;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_8003328C receives the flag word address, record+36 and the signed +30 halfword; its
        // V0 is used as a source address.
        Recompiled.Crash_Bandicoot_3_Warped_main.func_8003328C(c, m);
        // Left/right word loads and stores copy four bytes from the returned address into
        // SP+24..27 without requiring either address to be 4-byte aligned.
        c.T0 = mem.ReadWordLeft(c.T0, c.V0 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        mem.WriteWordLeft(c.SP + 27, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 27, c.T0);
        }
        mem.WriteWordRight(c.SP + 24, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 24, c.T0);
        }
    L_80033F30:
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = mem.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 34, c.V1);
        }
        c.V0 = mem.ReadU32(c.V0 - 28492);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 28492, c.V0);
        }
        lhs = c.V1;
        rhs = c.V0;
        // Signed product of the record's +34 halfword and the global word at base-28492.
        product = (long)(int)lhs * (int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(2, c.V0, c.LO);
        }
        if ((int)c.V0 >= 0)
        {
            goto L_80033FD8;
        }
        prev = c.V0;
        // Adding 4095 before the shift makes the division by 4096 round toward zero: -5000 gives
        // -905 >> 12 = -1, where -5000 >> 12 alone gives -2. A positive example: 4096000 >> 12 =
        // 1000.
        c.V0 = c.V0 + 4095;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 4095, c.V0, prev);
        }
    L_80033FD8:
        prev = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 12, c.V0, prev);
        }
        // The scaled value goes in the halfword at SP+36 of the attribute block.
        mem.WriteU16(c.SP + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 36, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 52, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 52, c.V0);
        }
        mem.WriteU32(c.SP + 56, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 56, c.V0);
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 60, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 60, c.V0);
        }
        c.V0 = 15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S3, from A1 or func_80033760, fills the word at SP+44.
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 44, c.S3);
        }
        // The four halfwords at SP+64..71 are zeroed and SP+72 receives 15.
        mem.WriteU16(c.SP + 64, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 64, 0);
        }
        mem.WriteU16(c.SP + 66, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 66, 0);
        }
        mem.WriteU16(c.SP + 68, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 68, 0);
        }
        mem.WriteU16(c.SP + 70, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 70, 0);
        }
        mem.WriteU16(c.SP + 72, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 72, c.V0);
        }
        c.RA = 2147695560;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // SpuSetVoiceAttr_main gets the whole block at SP+16, whose first word is the 1 << entry
        // mask.
        Recompiled.Crash_Bandicoot_3_Warped_main.SpuSetVoiceAttr_main(c, m);
        // If the callee left RA different from the value set just before the call, the method
        // returns at once, skipping the epilogue, so SP and the saved registers are not restored
        // here.
        if (c.RA != 2147695560)
        {
            return;
        }
        c.A0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 4, c.A0);
        }
        c.A1 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 16, c.A1);
        }
        prev = c.A0;
        c.A0 = c.A0 >> 13;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(4, 4, 13, c.A0, prev);
        }
        prev = c.A0;
        // Bit 13 of the record's flag word is passed as the first argument of SpuSetReverbVoice,
        // with the entry mask as the second.
        c.A0 = c.A0 & 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 4, 1, c.A0, prev);
        }
        c.RA = 2147695580;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Recompiled.Crash_Bandicoot_3_Warped_main.SpuSetReverbVoice(c, m);
        c.V1 = 262144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        }
        prev = c.V1;
        c.V1 = c.V1 | 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, 16, c.V1, prev);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        }
        // SpuSetKey_main is called with A0 = 1 and the entry mask only when bits 18 and 4 of the
        // flag word are both clear.
        if (c.V0 != 0)
        {
            goto L_80034540;
        }
        c.A1 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 16, c.A1);
        }
        c.A0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2147695616;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Recompiled.Crash_Bandicoot_3_Warped_main.SpuSetKey_main(c, m);
    L_80034540:
        c.A0 = mem.ReadU32(c.GP + 624);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.GP + 624, c.A0);
        }
        c.V1 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        }
        prev = c.A0;
        // The counter at GP+624 is incremented. The new value is written to the record's first
        // word, back to GP+624 and into V0 as the return value.
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 1, c.A0, prev);
        }
        mem.WriteU32(c.S0, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.S0, c.A0);
        }
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 4, c.V0);
        }
        prev = c.V1;
        // Bit 3 is set in the record's flag word after the counter update.
        c.V1 = c.V1 | 8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, 8, c.V1, prev);
        }
        mem.WriteU32(c.GP + 624, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.GP + 624, c.A0);
        }
        mem.WriteU32(c.S0 + 4, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 4, c.V1);
        }
    L_80034598:
        c.RA = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 120, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 116, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 112, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 108, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 104, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 100, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 96, c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 128, c.SP, prev);
        }
        return;
    }
}
