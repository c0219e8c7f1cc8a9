/*
 * Sets up and runs a batch of calls to func_8004420C, or hands off to func_80044404, using a
 * record passed in A2 and a context passed in A1. It saves twelve registers in a 64-byte stack
 * frame and parks RA and SP in a fixed block based at 0x1F800000 (held in V1). It then splits A0 %
 * 224 into a group and a sub-index, copies chosen words from the A2 record and from the record it
 * points to into that block, and leaves offset values in T0, T1, T5, T6 and At. A word read
 * through [A2]+16 then selects one of two constant pairs for T4/T8, or a tail call to
 * func_80044404 that skips all restoring here. The loop feeds func_8004420C byte pairs from a
 * fixed table while SP is zero and S1 counts up by 256. Afterwards S7 is written back to FP+8 and
 * the saved state is restored, with SP restored first.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80043FFC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory object is a PSMemory.
        var ms = (PSMemory)m;
        uint stackBase = c.SP;
        // The frame is 64 bytes. The saved slots sit at +16 through +60 and are read back from the
        // same offsets at the end, once SP has been reloaded.
        c.SP = c.SP - 64U;
        // Each Pgxp call repeats the operation just done for the precision tracker, using MIPS
        // register numbers (29 = SP, 24 = T8, 16 = S0 and so on). The calls run only while
        // CpuTracking is on and change no emulated state here.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-(64))), c.SP, stackBase);
        ms.WriteU32(c.SP + 16U, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        ms.WriteU32(c.SP + 20U, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        ms.WriteU32(c.SP + 24U, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        ms.WriteU32(c.SP + 28U, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28U, c.S3);
        ms.WriteU32(c.SP + 32U, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32U, c.S4);
        ms.WriteU32(c.SP + 36U, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36U, c.S5);
        ms.WriteU32(c.SP + 40U, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 40U, c.S6);
        ms.WriteU32(c.SP + 44U, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 44U, c.S7);
        ms.WriteU32(c.SP + 48U, c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.SP + 48U, c.T8);
        ms.WriteU32(c.SP + 52U, c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.SP + 52U, c.T9);
        ms.WriteU32(c.SP + 56U, c.GP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(28, c.SP + 56U, c.GP);
        ms.WriteU32(c.SP + 60U, c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + 60U, c.FP);
        c.T8 = 1365U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
        // GTE control registers 29 and 30 get fixed values. They stay in GTE state after return,
        // and nothing in this method reads them back.
        RecompOne.Runtime.Gte.WriteControl(29, c.T8);
        c.T8 = 1024U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
        RecompOne.Runtime.Gte.WriteControl(30, c.T8);
        c.T8 = 224U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
        {
            uint vA = c.A0, vB = c.T8;
            // The divisor is always 224, so the guard never skips. HI gets A0 % 224, which is the
            // only part used below. For example, A0 = 500 gives 52.
            if (vB != 0) { c.LO = vA / vB; c.HI = vA % vB; }
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(4, 24, c.HI, c.LO, vA, vB, false);
        }
        // FP keeps the A1 pointer for the whole method. At the end, S7 is stored through it before
        // FP itself is reloaded from the stack.
        c.FP = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 5, c.FP);
        c.V1 = 528482304U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // Storing RA and SP at fixed offsets from V1 (+900 and +0) lets SP be zeroed and reused as
        // a plain register in the loop. Both are reloaded from here before any stack-relative
        // restore.
        ms.WriteU32(c.V1 + 900U, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.V1 + 900U, c.RA);
        ms.WriteU32(c.V1, c.SP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(29, c.V1, c.SP);
        c.T7 = ms.ReadU32(c.A2 + 172U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, c.A2 + 172U, c.T7);
        c.T2 = c.HI;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint vB557 = c.T2;
        // The remainder r (0..223) splits in two: T9 = r & 7 is the sub-index, and (r >> 1) &
        // 0xFFFC equals 4 * (r >> 3), the byte offset of group r >> 3 (0..27). With r = 52:
        // sub-index 4, offset 24.
        c.T9 = c.T2 & 7U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 10, 7, c.T9, vB557);
        uint vC557 = c.T2;
        c.T2 = c.T2 >> 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(10, 10, 1, c.T2, vC557);
        uint vD557 = c.T2;
        c.T2 = c.T2 & 65532U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(10, 10, 65532, c.T2, vD557);
        uint q657A = c.T2, r657A = c.A2;
        c.T2 = q657A + r657A;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 10, 6, c.T2, q657A, r657A);
        // This reads the two adjacent words at A2+184+4g and A2+188+4g. Neighbouring groups
        // therefore share a word. For r = 52 the reads come from A2+212 and A2+208.
        c.T3 = ms.ReadU32(c.T2 + 188U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.T2 + 188U, c.T3);
        c.T2 = ms.ReadU32(c.T2 + 184U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.T2 + 184U, c.T2);
        // Sub-index and the two group words are published in the A2 record at +160, +164 and +168,
        // in that order.
        ms.WriteU32(c.A2 + 160U, c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.A2 + 160U, c.T9);
        ms.WriteU32(c.A2 + 164U, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.A2 + 164U, c.T2);
        ms.WriteU32(c.A2 + 168U, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.A2 + 168U, c.T3);
        // The word at A2+180 is used as a pointer to a second record. Three words are copied from
        // its +4, +8 and +12.
        c.T8 = ms.ReadU32(c.A2 + 180U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.A2 + 180U, c.T8);
        uint vB83 = c.T9;
        // Sub-index times 512 goes to V1+920. Sub-index 4 stores 2048.
        c.T9 = c.T9 << 9;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 25, 9, c.T9, vB83);
        ms.WriteU32(c.V1 + 920U, c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.V1 + 920U, c.T9);
        c.T9 = ms.ReadU32(c.T8 + 4U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T8 + 4U, c.T9);
        c.A0 = ms.ReadU32(c.T8 + 8U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T8 + 8U, c.A0);
        c.A1 = ms.ReadU32(c.T8 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T8 + 12U, c.A1);
        ms.WriteU32(c.V1 + 880U, c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.V1 + 880U, c.T9);
        // The low 16 bits of the first copied word are also stored as a halfword at V1+892, next
        // to the full word at V1+880.
        ms.WriteU16(c.V1 + 892U, (ushort)(c.T9 & 0xFFFFU));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(25, c.V1 + 892U, c.T9);
        c.T8 = 4288610304U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
        uint va587 = c.T8;
        // The mask 0xFF9FFFFF clears bits 21 and 22. OR-ing 0x200000 then sets bit 21 alone, so
        // the middle copied word always ends up with bits 22..21 = 01 whatever it held before.
        c.T8 = c.T8 | 65535U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(24, 24, 65535, c.T8, va587);
        uint q587 = c.A0, r587 = c.T8;
        c.A0 = q587 & r587;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 24, c.A0, q587, r587);
        c.T8 = 2097152U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
        uint q588 = c.A0, r588 = c.T8;
        c.A0 = q588 | r588;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 24, c.A0, q588, r588);
        ms.WriteU32(c.V1 + 884U, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V1 + 884U, c.A0);
        ms.WriteU32(c.V1 + 888U, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.V1 + 888U, c.A1);
        // The word at A2+12 points to a third record whose +20, +24 and +28 words are read next.
        // S7 takes FP+8 here and is written back there after the loop.
        c.T8 = ms.ReadU32(c.A2 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.A2 + 12U, c.T8);
        c.S7 = ms.ReadU32(c.FP + 8U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.FP + 8U, c.S7);
        c.T9 = ms.ReadU32(c.T8 + 20U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T8 + 20U, c.T9);
        c.A0 = ms.ReadU32(c.T8 + 24U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T8 + 24U, c.A0);
        c.A1 = ms.ReadU32(c.T8 + 28U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T8 + 28U, c.A1);
        uint vB1515 = c.T9;
        // Both values are offset (by 25600 and 24576) and split into a part >> 10 (T0, T1) and a
        // low 10-bit remainder. For example, 28600 − 25600 = 3000 gives T0 = 2 and remainder 952.
        // The subtraction is unsigned, so an input below 25600 gives T0 near 4194303 rather than a
        // negative value.
        c.T9 = c.T9 - 25600U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 25, unchecked((short)((ushort)(65536 - 25600))), c.T9, vB1515);
        uint vB1516 = c.A1;
        c.A1 = c.A1 - 24576U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)((ushort)(65536 - 24576))), c.A1, vB1516);
        uint vC1517 = c.T9;
        c.T0 = c.T9 >> 10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(8, 25, 10, c.T0, vC1517);
        uint vC1518 = c.A1;
        c.T1 = c.A1 >> 10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(9, 5, 10, c.T1, vC1518);
        c.T8 = ms.ReadU32(c.A2 + 156U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.A2 + 156U, c.T8);
        // T5 and T6 both start at −24576, stored as 4294942720 in the unsigned register.
        c.T5 = 4294942720U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(13, c.T5);
        c.T6 = 4294942720U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(14, c.T6);
        uint q1668 = c.T9, r1668 = c.T9 & 1023U;
        c.T9 = q1668 & r1668;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 25, 1023, c.T9, q1668);
        uint vA1669 = c.A1, vB1669 = c.A1 & 1023U;
        c.A1 = vA1669 & vB1669; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1023, c.A1, vA1669);
        uint q585x = c.T5, r585x = c.T9;
        // T5 = −24576 − remainder, then shifted right arithmetically by 2. With remainder 952 that
        // is −25528 >> 2 = −6382. T6 follows the same steps with the A1 remainder.
        c.T5 = q585x - r585x;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 13, 25, c.T5, q585x, r585x);
        uint q556x = c.T8, r556x = c.A0;
        // At = [A2+156] − [third record+24]. The arithmetic shift by 3 keeps the sign, so −20
        // becomes −3 (rounds toward negative infinity, not toward zero).
        c.At = q556x - r556x;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 24, 4, c.At, q556x, r556x);
        uint q1628x = c.T6, r1628x = c.A1;
        c.T6 = q1628x - r1628x;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 14, 5, c.T6, q1628x, r1628x);
        uint vB1630 = c.T5;
        c.T5 = (uint)((int)c.T5 >> 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(13, 13, 2, c.T5, vB1630);
        uint vB1519 = c.At;
        c.At = (uint)((int)c.At >> 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(1, 1, 3, c.At, vB1519);
        uint vB1575 = c.T6;
        c.T6 = (uint)((int)c.T6 >> 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 14, 2, c.T6, vB1575);
        // Clears GTE control registers 5–7, which in GTE numbering hold the translation vector.
        RecompOne.Runtime.Gte.WriteControl(5, 0U);
        RecompOne.Runtime.Gte.WriteControl(6, 0U);
        RecompOne.Runtime.Gte.WriteControl(7, 0U);
        c.T8 = 14221312U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
        uint va560 = c.T8;
        // The constant 0x00D90200 is stored at V1+908.
        c.T8 = c.T8 | 512U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(24, 24, 512, c.T8, va560);
        ms.WriteU32(c.V1 + 908U, c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.V1 + 908U, c.T8);
        // A0 now takes the word at A2, a pointer used after the clearing loop to choose the path.
        c.A0 = ms.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A2, c.A0);
        // Zeroes the words at V1+292+T8 for T8 = 192, 188, …, 0. That is 49 words covering V1+292
        // through V1+484. The break test comes after the store, so offset 0 is cleared too.
        c.T8 = 192U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint q912 = c.T8, r912 = c.V1;
            c.T9 = q912 + r912;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 24, 3, c.T9, q912, r912);
            ms.WriteU32(c.T9 + 292U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.T9 + 292U, 0U);
            if ((int)c.T8 <= 0) break;
            uint vB807 = c.T8;
            c.T8 = c.T8 - 4U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)((ushort)(65536 - 4))), c.T8, vB807);
        }
        uint vB806 = c.T8;
        c.T8 = c.T8 - 4U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)((ushort)(65536 - 4))), c.T8, vB806);
        c.T8 = ms.ReadU32(c.A0 + 16U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.A0 + 16U, c.T8);
        uint q1627 = c.T8, r1627 = 512U;
        // Only bits 10 and 11 of x + 512 (x = [A0+16]) decide the path, so the choice repeats
        // every 4096. If x + 512 falls in [0,1024) mod 4096 the first pair is used, in [1024,2048)
        // the second, and in [2048,4096) control goes to func_80044404. For example, x = 0 takes
        // the first pair, x = 600 the second, and x = 1600 or −600 the tail call.
        c.T8 = q1627 + r1627;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, 512, c.T8, q1627);
        uint q1622 = c.T8;
        c.T8 = c.T8 << 20;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 24, 20, c.T8, q1622);
        if ((int)c.T8 < 0) {
            uint vB1625 = c.T8;
            c.T8 = c.T8 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 24, 1, c.T8, vB1625);
            // This path returns straight after the call. The stack frame, the saved registers and
            // the RA/SP slots at V1 are left as they are, and nothing is restored or written back
            // here.
            func_80044404(c, m);
            return;
        } else {
            uint vB1620 = c.T8;
            c.T8 = c.T8 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 24, 1, c.T8, vB1620);
            if ((int)c.T8 >= 0) {
                // The first pair is T4 = 0x80044878 and T8 = 0x800446B0. Only T1 is scaled by 256;
                // T0 keeps its value.
                c.T4 = 2147745792U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(12, c.T4);
                c.T4 = 2147745792U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(12, c.T4);
                uint q1603 = c.T4;
                c.T4 = c.T4 + 18552U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, 18552, c.T4, q1603);
                c.T8 = 2147745792U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
                uint q1597 = c.T8;
                c.T8 = c.T8 + 18096U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, 18096, c.T8, q1597);
                c.T0 = c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 8, c.T0);
                uint vB1583 = c.T1;
                c.T1 = c.T1 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 9, 8, c.T1, vB1583);
            } else {
                // The second pair is T4 = 0x80044908 and T8 = 0x80044674. Here T0 is scaled by 256
                // instead of T1.
                c.T4 = 2147745792U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(12, c.T4);
                uint q1616 = c.T4;
                c.T4 = c.T4 + 18696U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, 18696, c.T4, q1616);
                c.T8 = 2147745792U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
                uint q1610 = c.T8;
                c.T8 = c.T8 + 18036U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, 18036, c.T8, q1610);
                uint vB1905 = c.T0;
                c.T0 = c.T0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 8, 8, c.T0, vB1905);
                c.T1 = c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 9, c.T1);
            }
        }
        // Whichever T8 the branch chose is stored at V1+896.
        ms.WriteU32(c.V1 + 896U, c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.V1 + 896U, c.T8);
        // SP is zeroed only after its real value is parked at V1+0. S1 starts the loop counter at
        // 0.
        c.SP = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(29, c.SP);
        c.S1 = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T8 = 2147876864U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
            uint vC1005 = c.T8;
            // The table base is 0x8005D31C. S1 >> 7 equals 2 × iteration while S1 steps by 256, so
            // each pass reads the next byte pair. S0 gets the first byte and GP the second, each
            // zero-extended.
            c.T8 = c.T8 - 11492U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)((ushort)(65536 - 11492))), c.T8, vC1005);
            uint vB1775 = c.S1;
            c.T9 = c.S1 >> 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(25, 17, 7, c.T9, vB1775);
            uint q1774 = c.T8, r1774 = c.T9;
            c.T8 = q1774 + r1774;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 25, c.T8, q1774, r1774);
            c.S0 = ms.ReadU8(c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
            c.GP = ms.ReadU8(c.T8 + 1U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(28);
            // RA is given a fixed value just before the call. The caller's RA stays in V1+900
            // until after the loop.
            c.RA = 2147762616U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8004420C(c, m);
            uint vB1008 = c.S1;
            // S1 is read again after the call. The loop runs 25 times (S1 = 0, 256, …, 6144 at the
            // call) as long as func_8004420C returns S1 unchanged, ending when S1 reaches 6400.
            c.S1 = c.S1 + 256U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 256, c.S1, vB1008);
            uint vB822 = c.S1;
            c.T9 = c.S1 - 6400U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 17, unchecked((short)((ushort)(65536 - 6400))), c.T9, vB822);
        } while ((int)c.T9 < 0);
        // RA and SP come back from the fixed slots first. Every following load is SP-relative and
        // needs the real frame pointer rather than the zero used in the loop.
        c.RA = ms.ReadU32(c.V1 + 900U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.V1 + 900U, c.RA);
        c.SP = ms.ReadU32(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, c.V1, c.SP);
        // This store has to come before FP is reloaded below, while FP still holds the pointer
        // taken from A1.
        ms.WriteU32(c.FP + 8U, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.FP + 8U, c.S7);
        // Each register saved in the prologue is read back from its original offset, and then the
        // 64-byte frame is released.
        c.FP = ms.ReadU32(c.SP + 60U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 60U, c.FP);
        c.GP = ms.ReadU32(c.SP + 56U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.SP + 56U, c.GP);
        c.T9 = ms.ReadU32(c.SP + 52U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.SP + 52U, c.T9);
        c.T8 = ms.ReadU32(c.SP + 48U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.SP + 48U, c.T8);
        c.S7 = ms.ReadU32(c.SP + 44U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 44U, c.S7);
        c.S6 = ms.ReadU32(c.SP + 40U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 40U, c.S6);
        c.S5 = ms.ReadU32(c.SP + 36U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36U, c.S5);
        c.S4 = ms.ReadU32(c.SP + 32U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32U, c.S4);
        c.S3 = ms.ReadU32(c.SP + 28U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28U, c.S3);
        c.S2 = ms.ReadU32(c.SP + 24U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = ms.ReadU32(c.SP + 20U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = ms.ReadU32(c.SP + 16U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint vB2017 = c.SP;
        c.SP = c.SP + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 64, c.SP, vB2017);
    }
}
