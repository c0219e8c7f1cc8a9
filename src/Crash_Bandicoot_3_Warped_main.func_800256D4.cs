/*
 * Runs as a recompiled MIPS routine over the shared CpuContext and PSMemory, saving RA and S0–S6
 * in a 48-byte stack frame and restoring them at the end. It sets a mode flag S6 from two fields
 * of the object whose pointer sits at 0x80060000+2704. When S6 is 0, it builds a 4-bit mask in S1
 * from a wrapped 12-bit difference, holds it back with a repeat counter at 0x80060000-14796, and
 * then ORs in bits from the word at 0x80060000+23540. A two-pass loop then walks two 24-byte slot
 * records from 0x80060000-14660: it lets the mask claim or release each slot's request, copies a
 * changed request into the slot's current value once a per-slot counter turns positive, and calls
 * func_800255BC with the slot and a 16-byte entry from 0x80060000-14412. Each PgxpCpu call runs
 * only when Pgxp.CpuTracking is set and records the same register operation with the MIPS register
 * numbers involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this large body into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800256D4(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // V1 ends up holding the pointer stored at 0x80060000+2704; the fields at +172 and
            // +256 of the object it points to decide S6 below.
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mem.ReadU32(c.V1 + 2704);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 2704, c.V1); }
            // The frame is 48 bytes: RA goes at SP+44 and S6 down to S0 at SP+40 to SP+16, four
            // bytes apart. The epilogue reloads them from the same offsets before SP is raised by
            // 48 again.
            uint v_0 = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, v_0); }
            mem.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44, c.RA); }
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40, c.S6); }
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36, c.S5); }
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // Bit 128 (0x80) of the field at +172 selects the test; when it is clear, S6 becomes 1
            // unconditionally through the shared assignment after this if/else.
            c.V0 = mem.ReadU32(c.V1 + 172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 172, c.V0); }
            uint v_1 = c.V0;
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(128), c.V0, v_1); }
            bool skipS6Set = false;
            if (c.V0 == 0) {
                c.S6 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
            }
            else
            {
                c.S6 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
                // Only the top 4 bits of the field at +256 matter. S6 becomes 1 when they are 8 or
                // 1 and stays 0 for the other 14 values. Example: 0x1234ABCD >> 28 = 1, so S6 = 1.
                c.V0 = mem.ReadU32(c.V1 + 256);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 256, c.V0); }
                uint v_2 = c.V0;
                c.V1 = c.V0 >> 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 28, c.V1, v_2); }
                c.V0 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Setting skipS6Set is the only way S6 stays 0, so the mask code runs only
                    // when bit 128 is set and the top nibble is neither 1 nor 8.
                    if (c.V1 != c.V0) skipS6Set = true;
                }
            }
            if (!skipS6Set) {
                c.S6 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
            }
            // reloadBase tells the common tail whether V0 still has to be set to 0x80060000. It
            // stays true on every path except the one where neither bit 8192 nor bit 32768 is set,
            // and that path has already loaded the same value.
            bool reloadBase = true;
            // With S6 set, the mask stays 0 and the slot loop below skips its claim and release
            // step entirely.
            if (c.S6 != 0) {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            }
            else
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The difference is the field at +112 of the same object minus the word at
                // 0x80060000+23972, computed with wrapping uint arithmetic.
                c.V0 = mem.ReadU32(c.V0 + 2704);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2704, c.V0); }
                c.V1 = mem.ReadU32(c.V1 + 23972);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 23972, c.V1); }
                c.V0 = mem.ReadU32(c.V0 + 112);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 112, c.V0); }
                uint v_3 = c.V0;
                uint v_4 = c.V1;
                c.V0 = v_3 - v_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v_3, v_4); }
                uint v_5 = c.V0;
                // Shifting left and then arithmetically right by 20 keeps the low 12 bits as a
                // signed value in -2048..2047. Example: a difference of 0x00000FFF becomes -1, and
                // 0x00000801 becomes -2047.
                c.V0 = c.V0 << 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 20, c.V0, v_5); }
                uint v_6 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 20, c.V1, v_6); }
                uint v_7 = c.V1;
                // Subtracting 113 and comparing unsigned with 1822 is a single range test for 113
                // <= V1 <= 1934. Values below 113 wrap to huge unsigned numbers and fail it. A
                // pass gives S1 = 2.
                c.V0 = c.V1 - 113;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-113), c.V0, v_7); }
                uint v_8 = c.V0;
                c.V0 = (uint)(c.V0 < 1822 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(1822), c.V0, v_8); }
                bool addLow;
                // V1 + 1934 < 1822 (unsigned) holds exactly for -1934 <= V1 <= -113, which gives
                // S1 = 8. Values from -112 to 112 match neither range and leave S1 at 0.
                if (c.V0 == 0) {
                    uint v_9 = c.V1;
                    c.V0 = c.V1 + 1934;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(1934), c.V0, v_9); }
                    uint v_0B = c.V0;
                    c.V0 = (uint)(c.V0 < 1822 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(1822), c.V0, v_0B); }
                    if (c.V0 == 0) {
                        uint v_0C = c.V1;
                        c.V0 = c.V1 + 909;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(909), c.V0, v_0C); }
                        addLow = false;
                    }
                    else
                    {
                        uint v_0D = c.V1;
                        c.V0 = c.V1 + 909;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(909), c.V0, v_0D); }
                        c.S1 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                        addLow = true;
                    }
                }
                else
                {
                    uint v_10 = c.V1;
                    c.V0 = c.V1 + 1934;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(1934), c.V0, v_10); }
                    c.S1 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                    addLow = true;
                }
                // Every branch leaves V0 = V1 + 909 before the next test, so the branches of the
                // first test differ only in S1.
                if (addLow) {
                    uint v_0E = c.V1;
                    c.V0 = c.V1 + 909;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(909), c.V0, v_0E); }
                }
                uint v_0F = c.V0;
                // V1 + 909 < 1819 (unsigned) means -909 <= V1 <= 909, which ORs in bit 4.
                // Otherwise V1 + 1137 < 2275 checks -1137 <= V1 <= 1137, and only a value outside
                // that wider band ORs in bit 1. Values with 909 < |V1| <= 1137 add neither bit.
                // Example: V1 = 500 gives 2 | 4 = 6, and V1 = -1500 gives 8 | 1 = 9.
                c.V0 = (uint)(c.V0 < 1819 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(1819), c.V0, v_0F); }
                bool loadUpper;
                if (c.V0 == 0) {
                    uint v_10B = c.V1;
                    c.V0 = c.V1 + 1137;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(1137), c.V0, v_10B); }
                    uint v_13 = c.V0;
                    c.V0 = (uint)(c.V0 < 2275 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(2275), c.V0, v_13); }
                    if (c.V0 != 0) {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        loadUpper = false;
                    }
                    else
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint v_14 = c.S1;
                        c.S1 = c.S1 | 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(1), c.S1, v_14); }
                        loadUpper = true;
                    }
                }
                else
                {
                    uint v_11 = c.V1;
                    c.V0 = c.V1 + 1137;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(1137), c.V0, v_11); }
                    uint v_12 = c.S1;
                    c.S1 = c.S1 | 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(4), c.S1, v_12); }
                    loadUpper = true;
                }
                if (loadUpper) {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                uint v_15 = c.V0;
                // V1 points at a state block at 0x80060000 - 14796. Its +48 field holds the mask
                // from the previous call, and +52 counts how many calls in a row produced that
                // same mask.
                c.V1 = c.V0 - 14796;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)(-14796), c.V1, v_15); }
                c.V0 = mem.ReadU32(c.V1 + 48);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 48, c.V0); }
                // A new mask is stored, the counter is reset to 0, and this call's mask is dropped
                // to 0.
                if (c.V0 != c.S1) {
                    mem.WriteU32(c.V1 + 48, c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.V1 + 48, c.S1); }
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    mem.WriteU32(c.V1 + 52, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 52, 0); }
                }
                else
                {
                    // On a repeat the counter is incremented, and while it is below 16 the mask is
                    // still suppressed, so a mask first survives on the sixteenth matching call
                    // after it changed. From then on the counter is pinned at 15, so each later
                    // increment reaches 16 again and keeps passing the mask.
                    c.V0 = mem.ReadU32(c.V1 + 52);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 52, c.V0); }
                    uint v_16 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(1), c.V0, v_16); }
                    mem.WriteU32(c.V1 + 52, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 52, c.V0); }
                    uint v_17 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)(16), c.V0, v_17); }
                    if (c.V0 != 0) {
                        c.V0 = 15;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    }
                    else
                    {
                        c.V0 = 15;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.V1 + 52, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 52, c.V0); }
                    }
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Bits of the word at 0x80060000+23540 are ORed in after the repeat check, so they
                // take effect at once. Bit 4096 sets mask bit 1; only when 4096 is clear can bit
                // 16384 set mask bit 4.
                c.V1 = mem.ReadU32(c.V0 + 23540);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 23540, c.V1); }
                uint v_18 = c.V1;
                c.V0 = c.V1 & 4096;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(4096), c.V0, v_18); }
                bool loadUpperAgain;
                if (c.V0 == 0) {
                    uint v_19 = c.V1;
                    c.V0 = c.V1 & 16384;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(16384), c.V0, v_19); }
                    if (c.V0 == 0) {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        loadUpperAgain = false;
                    }
                    else
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint v_22 = c.S1;
                        c.S1 = c.S1 | 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(4), c.S1, v_22); }
                        loadUpperAgain = true;
                    }
                }
                else
                {
                    uint v_20 = c.V1;
                    c.V0 = c.V1 & 16384;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(16384), c.V0, v_20); }
                    uint v_21 = c.S1;
                    c.S1 = c.S1 | 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(1), c.S1, v_21); }
                    loadUpperAgain = true;
                }
                if (loadUpperAgain) {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // The word is read again: bit 8192 sets mask bit 2, or, only when 8192 is clear,
                // bit 32768 sets mask bit 8. Example: a word of 0x5000 (bits 4096 and 16384) ORs
                // in only 1 from the first pair and nothing from this one.
                c.V1 = mem.ReadU32(c.V0 + 23540);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 23540, c.V1); }
                uint v_23 = c.V1;
                c.V0 = c.V1 & 8192;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(8192), c.V0, v_23); }
                if (c.V0 == 0) {
                    uint v_24 = c.V1;
                    c.V0 = c.V1 & 32768;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(32768), c.V0, v_24); }
                    if (c.V0 == 0) {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        reloadBase = false;
                    }
                    else
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint v_27 = c.S1;
                        c.S1 = c.S1 | 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(8), c.S1, v_27); }
                    }
                }
                else
                {
                    uint v_25 = c.V1;
                    c.V0 = c.V1 & 32768;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(32768), c.V0, v_25); }
                    uint v_26 = c.S1;
                    c.S1 = c.S1 | 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)(2), c.S1, v_26); }
                }
            }
            if (reloadBase) {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            uint v_28 = c.V0;
            // S3 walks the slot records, 24 bytes apart, starting at 0x80060000 - 14660, and S4
            // walks 16-byte entries starting at 0x80060000 - 14412. S0 is S3 + 12, so S0 - 8, S0 -
            // 4 and S0 + 4 address the slot's fields at +4, +8 and +16. S5 holds the constant 1,
            // and S2 is the slot index 0 or 1.
            c.S3 = c.V0 - 14660;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, (short)(-14660), c.S3, v_28); }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint v_29 = c.V0;
            c.S4 = c.V0 - 14412;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, (short)(-14412), c.S4, v_29); }
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.S5 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
            uint v_2A = c.S3;
            c.S0 = c.S3 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 19, (short)(12), c.S0, v_2A); }
            while (true) {
                // Interrupts are polled once at the start of each of the two passes, before any
                // slot field is read or written.
                RecompOne.Runtime.Interrupts.Poll(c, mem);
                if (c.S6 == 0) {
                    bool changed = false;
                    // For slot 0, bit 2 releases the request only if it equals 1, and otherwise
                    // bit 8 claims the slot by writing 1 if the request is 0. For slot 1 the same
                    // pattern uses bit 1 to release and bit 4 to claim; the value it compares and
                    // writes is S2, which is 1 on that path.
                    if (c.S2 != c.S5) {
                        uint v_2B = c.S1;
                        c.V0 = c.S1 & 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(2), c.V0, v_2B); }
                        if (c.V0 == 0) {
                            uint v_30 = c.S1;
                            c.V0 = c.S1 & 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(8), c.V0, v_30); }
                            if (c.V0 != 0) {
                                c.V0 = mem.ReadU32(c.S0 - 8);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 8, c.V0); }
                                if (c.V0 == 0) {
                                    mem.WriteU32(c.S0 - 8, c.S5);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S0 - 8, c.S5); }
                                    changed = true;
                                }
                            }
                        }
                        else
                        {
                            uint v_31 = c.S1;
                            c.V0 = c.S1 & 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(8), c.V0, v_31); }
                            c.V0 = mem.ReadU32(c.S0 - 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 8, c.V0); }
                            if (c.V0 == c.S5) {
                                mem.WriteU32(c.S0 - 8, 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 8, 0); }
                                changed = true;
                            }
                        }
                    }
                    else
                    {
                        uint v_2C = c.S1;
                        c.V0 = c.S1 & 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(2), c.V0, v_2C); }
                        uint v_2D = c.S1;
                        c.V0 = c.S1 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(1), c.V0, v_2D); }
                        if (c.V0 == 0) {
                            uint v_2E = c.S1;
                            c.V0 = c.S1 & 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(4), c.V0, v_2E); }
                            if (c.V0 != 0) {
                                c.V0 = mem.ReadU32(c.S0 - 8);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 8, c.V0); }
                                if (c.V0 == 0) {
                                    mem.WriteU32(c.S0 - 8, c.S2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 - 8, c.S2); }
                                    changed = true;
                                }
                            }
                        }
                        else
                        {
                            uint v_2F = c.S1;
                            c.V0 = c.S1 & 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)(4), c.V0, v_2F); }
                            c.V0 = mem.ReadU32(c.S0 - 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 8, c.V0); }
                            if (c.V0 == c.S2) {
                                mem.WriteU32(c.S0 - 8, 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 8, 0); }
                                changed = true;
                            }
                        }
                    }
                    // Any claim or release resets the slot's counter at +8 to 0. The commit step
                    // below then sees 0 + 1 > 0 and copies the new request on this same pass.
                    if (changed) {
                        mem.WriteU32(c.S0 - 4, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 4, 0); }
                    }
                }
                // The request at +4 is compared with the current value at +0; only a difference
                // touches the counter.
                c.V1 = mem.ReadU32(c.S0 - 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 - 8, c.V1); }
                c.V0 = mem.ReadU32(c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
                if (c.V1 != c.V0) {
                    // The incremented counter is always stored, but the request is copied into +0
                    // and the field at +16 cleared only when the new count is positive as a signed
                    // value. Example: a counter of -3 becomes -2 and nothing is copied; a counter
                    // of 0 becomes 1 and the copy happens.
                    c.V0 = mem.ReadU32(c.S0 - 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 4, c.V0); }
                    uint v_32 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(1), c.V0, v_32); }
                    if ((int)c.V0 <= 0) {
                        mem.WriteU32(c.S0 - 4, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 4, c.V0); }
                    }
                    else
                    {
                        mem.WriteU32(c.S0 - 4, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 4, c.V0); }
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                        mem.WriteU32(c.S3, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3, c.V0); }
                        mem.WriteU32(c.S0 + 4, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 4, 0); }
                    }
                    // The current value is reloaded so that the sign chosen next reflects any copy
                    // made just above. When the two values matched, V0 already holds it from the
                    // compare.
                    c.V0 = mem.ReadU32(c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
                }
                // A2 is 1 for a nonzero current value and 0xFFFFFFFF (-1) for 0; in the else
                // branch, the first store of 1 is replaced immediately.
                if (c.V0 != 0) {
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                }
                else
                {
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.A2 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                }
                // func_800255BC receives the slot pointer S3 + 12 in A0, the slot's 16-byte entry
                // in A1, and the ±1 in A2. RA is set to the address right after the call, and the
                // loop relies on the callee-saved S0–S6 surviving the call.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.RA = 0x80025960;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800255BC(c, mem);
                uint v_33 = c.S0;
                // Both slot pointers advance by 24 and the index by one. The loop stops after
                // index 1, so exactly two slots are processed, and S4 advances by 16 inside the
                // loop only when another pass follows.
                c.S0 = c.S0 + 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(24), c.S0, v_33); }
                uint v_34 = c.S3;
                c.S3 = c.S3 + 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(24), c.S3, v_34); }
                uint v_35 = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)(1), c.S2, v_35); }
                uint v_36 = c.S2;
                c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)(2), c.V0, v_36); }
                if (c.V0 == 0) break;
                uint v_37 = c.S4;
                c.S4 = c.S4 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)(16), c.S4, v_37); }
            }
            uint v_38 = c.S4;
            c.S4 = c.S4 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)(16), c.S4, v_38); }
            // The saved registers are reloaded from the offsets the prologue used, so the caller's
            // RA and S0–S6 come back unchanged. This routine leaves its results only in memory.
            c.RA = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44, c.RA); }
            c.S6 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint v_39 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(48), c.SP, v_39); }
        }
    }
}
