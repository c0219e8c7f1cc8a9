/*
 * Runs one handler per call, picked by the word at 0x80070000 + 19768: values below 45 index a
 * table of code addresses at 0x80010000 + 4616, the switch runs the case for the fetched address,
 * and Dispatcher.Call takes any other address. Each statement updates the shared CpuContext
 * registers or PSMemory. With Pgxp.CpuTracking on, a PgxpCpu call repeats it using register ids
 * (At 1, V0 2, V1 3, A0–A3 4–7, T0 8, T1 9, S0–S2 16–18, SP 29, RA 31). Two helpers step the word
 * at 19992 toward the word at −1832 and bound the latter. A shared tail sets word 19696. Bare
 * offsets are from 0x80070000.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;

    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Runs the handler for the current state word inside a 144-byte stack frame. The frame
        /// saves the caller's RA, S2, S1 and S0 at SP+140, +136, +132 and +128, and the epilogue
        /// reloads them. Handlers pass data only through registers and memory. V0 carries call
        /// results, and the cases expect S0–S2 to hold addresses and intermediate values across the
        /// calls they make. Scratch buffers used by the cases sit below SP+128. The m argument must
        /// be a PSMemory, because the cast below requires it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80044D48(CpuContext c, IMemory m)
        {
            // Every direct read and write in this method goes through psMem. The untyped m is what
            // gets passed on to called functions and to Dispatcher.Call. Passing any other IMemory
            // implementation makes this cast throw InvalidCastException.
            PSMemory psMem = (PSMemory)m;

            // The state word is loaded into V1 before the frame is built. V1 then stays untouched
            // until the bounds test, so the prologue stores in between must not use V1.
            c.V1 = 0x80070000;
            // Each PgxpCpu call mirrors the statement just before it, giving numeric register ids
            // and the before and after values. The call is skipped when Pgxp.CpuTracking is off.
            // When a step is edited, its paired call has to change with it, or the tracked values
            // no longer match the registers.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMem.ReadU32(c.V1 + 19768);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19768, c.V1);
            // Reserves 144 bytes. Apart from the four saved registers, the frame holds scratch
            // buffers whose addresses go to callees. SP+16 is used by the tail, SP+32 and SP+48 by
            // one case each, SP+64/SP+80 by the bit-6 path of 0x800457EC, and SP+96/SP+112 by
            // 0x80045924.
            var olduSP = c.SP;
            c.SP -= 144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -144, c.SP, olduSP);
            // RA is saved first because every direct call below loads RA with a fixed return
            // address, so the entry value exists only in this slot until the epilogue reloads it.
            psMem.WriteU32(c.SP + 140, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140, c.RA);
            psMem.WriteU32(c.SP + 136, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 136, c.S2);
            psMem.WriteU32(c.SP + 132, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 132, c.S1);
            psMem.WriteU32(c.SP + 128, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128, c.S0);
            // Clears the word at 12584 on every call, before any handler runs. This happens even
            // when the state word is out of table range.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psMem.WriteU32(c.At + 12584, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12584, 0);
            // Operands are copied before the destination is written, so each PGXP call receives
            // the input values even when source and destination are the same register; the same
            // pattern repeats throughout.
            var olduV1 = c.V1;
            // The compare is unsigned, so a state word that is negative as a signed value (for
            // example 0xFFFFFFFF) also counts as 45 or more and never indexes the table.
            c.V0 = c.V1 < 45 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 45, c.V0, olduV1);
            // reloadState tells the tail whether it must reread the state word into V1 and load 29
            // into V0 before comparing. Only the 0x80044E04 case clears it, and that case has
            // already left exactly that pair in V1 and V0.
            bool reloadState = true;
            if (c.V0 == 0)
            {
                var olduV1Index = c.V1;
                // On the out-of-range path V0 gets the scaled index but no table read follows. The
                // tail overwrites V0 with 29 before it is used. The state word is unchanged,
                // cannot equal 29, and so word 19696 ends up cleared.
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, olduV1Index);
            }
            else
            {
                var olduV1Index = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, olduV1Index);
                // Table lookup: each entry is a 4-byte code address, so the byte offset is state ×
                // 4. Example: state 6 gives V0 = 24, At = 0x80010000 + 24, and the read below
                // fetches the word at 0x80010000 + 24 + 4616.
                c.At = 0x80010000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var olduAtTable = c.At;
                var olduV0Index = c.V0;
                c.At = olduAtTable + olduV0Index;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, olduAtTable, olduV0Index);
                // The fetched word is an absolute code address, not a small index; the switch
                // compares it against the addresses this method implements.
                c.V0 = psMem.ReadU32(c.At + 4616);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 4616, c.V0);
                // Cases match table entries by value, so any state whose entry holds the same
                // address runs the same case. Every case except default breaks to the shared tail
                // after its calls and memory updates.
                switch (c.V0)
                {
                    // Before the common update calls, this case checks two flags. Only when word
                    // 13820 is nonzero and bit 4 (value 16) of word 13800 is set does it write
                    // 0x80000009 to word 12536. Otherwise nothing is written.
                    case 0x80044D90:
                    {
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Word 13820 is read first; when it is zero, word 13800 is never read.
                        c.V0 = psMem.ReadU32(c.V0 + 13820);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13820, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 13800);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800, c.V0);
                            var olduV0_1 = c.V0;
                            c.V0 = c.V0 & 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, olduV0_1);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x80000000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80000000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var olduV0_2 = c.V0;
                                // 0x80000000 | 9 gives 0x80000009, the only value this case
                                // stores.
                                c.V0 = c.V0 | 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 9, c.V0, olduV0_2);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU32(c.At + 12536, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12536, c.V0);
                            }
                        }
                        // Before each direct call, RA is set to a fixed return address. These
                        // three calls run in the order func_8003B7B0, func_8003D028,
                        // func_8003B480, here and in the other cases that start with them.
                        c.RA = 0x80044DD0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B7B0(c, m);
                        c.RA = 0x80044DD8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80044DE0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Word 20148 is read after the three calls, not before them. func_8003B8E0
                        // runs only when that fresh read is zero.
                        c.V0 = psMem.ReadU32(c.V0 + 20148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20148, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x80044DFC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B8E0(c, m);
                        }
                        break;
                    }
                    // Runs four update calls, then produces a value in V0 and stores it at 19972.
                    // The value comes from func_80017034 when word 19824 is nonzero, otherwise it
                    // is the word at 0x80060000 + 25672. If the state word then equals 3, the case
                    // also fills a stack buffer and makes an indirect call.
                    case 0x80044E04:
                    {
                        c.RA = 0x80044E0C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // These are the same first three calls as the previous case, plus
                        // func_8003B314, and all four run before any of this case's own memory
                        // reads.
                        func_8003B7B0(c, m);
                        c.RA = 0x80044E14;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80044E1C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x80044E24;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        // S0 keeps the address of word 19824 so the same word can be read again
                        // after func_800160B0 returns.
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_1 = c.S0;
                        c.S0 = c.S0 + 19824;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19824, c.S0, olduS0_1);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 != 0)
                        {
                            c.A0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // Arguments for func_800160B0: A0 and A1 are words 19812 and 19816,
                            // and A2 is 1. Its result comes back in V0 and is subtracted from word
                            // 19932 below.
                            c.A0 = psMem.ReadU32(c.A0 + 19812);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19812, c.A0);
                            c.A1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = psMem.ReadU32(c.A1 + 19816);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19816, c.A1);
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 0x80044E54;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800160B0(c, m);
                            c.V1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = psMem.ReadU32(c.V1 + 19932);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19932, c.V1);
                            var olduV1_1 = c.V1;
                            var olduV0_1 = c.V0;
                            // V1 = word 19932 minus the call result. Only the low 12 bits are kept
                            // next, so the difference acts as a value modulo 4096.
                            c.V1 = olduV1_1 - olduV0_1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, olduV1_1, olduV0_1);
                            var olduV1_2 = c.V1;
                            // Masks to 0..4095, then maps 2049..4095 onto −2047..−1, giving a
                            // signed range of −2047..2048. Examples: a difference of 3000 masks to
                            // 3000 and becomes 3000 − 4096 = −1096; 500 stays 500; 4106 masks to
                            // 10.
                            c.S1 = c.V1 & 0x00000FFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 3, 4095, c.S1, olduV1_2);
                            var olduS1_1 = c.S1;
                            c.V0 = (int)c.S1 < 2049 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2049, c.V0, olduS1_1);
                            if (c.V0 != 0)
                            {
                                // V1 gets 0x2E8B0000 on both paths, and the OR below completes the
                                // multiplier 0x2E8BA2E9 (41705 is 0xA2E9).
                                c.V1 = 0x2E8B0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 0x2E8B0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                var olduS1_2 = c.S1;
                                c.S1 = c.S1 - 4096;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -4096, c.S1, olduS1_2);
                            }
                            c.V0 = psMem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var olduV1_3 = c.V1;
                            c.V1 = c.V1 | 41705;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 41705, c.V1, olduV1_3);
                            var olduV0_2 = c.V0;
                            // Word 19824 is read again and shifted left 12 before the signed
                            // 64-bit multiply. Inputs of 0x80000 or more turn negative after the
                            // shift. Only HI, the upper 32 bits of the product, is used from this
                            // multiply.
                            c.V0 = c.V0 << 12;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, olduV0_2);
                            var olduV0_3 = c.V0;
                            var olduV1_4 = c.V1;
                            // Operands are cast to int and then long, so the product is the full
                            // signed 64-bit result; HI and LO receive its upper and lower halves.
                            long product1 = (long)(int)olduV0_3 * (long)(int)olduV1_4;
                            c.LO = (uint)product1; c.HI = (uint)(product1 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, olduV0_3, olduV1_4, true);
                            // S1 becomes its absolute value, for example −1096 → 1096. From here
                            // on S1 lies in 0..2048.
                            if ((int)c.S1 < 0)
                            {
                                var olduZero = 0x0u;
                                var olduS1_3 = c.S1;
                                c.S1 = olduZero - olduS1_3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, olduZero, olduS1_3);
                            }
                            var olduV0_4 = c.V0;
                            // V0 becomes the sign of the shifted word: 0 when it is non-negative,
                            // 0xFFFFFFFF when it is negative.
                            c.V0 = (uint)((int)c.V0 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, olduV0_4);
                            c.T0 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            var olduT0_1 = c.T0;
                            c.V1 = (uint)((int)c.T0 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, olduT0_1);
                            var olduV1_5 = c.V1;
                            var olduV0_5 = c.V0;
                            // A0 = (HI >> 2) − sign, so 1 is added when the shifted input was
                            // negative. Example: HI = 0x100 with a non-negative input gives A0 =
                            // 64; the same HI with a negative input gives 65.
                            c.A0 = olduV1_5 - olduV0_5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, olduV1_5, olduV0_5);
                            var olduS1_4 = c.S1;
                            // |S1| picks the endpoint pair. For 1025..2048 the branch uses the
                            // words at 0x80060000 + 25680 (base) and +25692 (end), and S1 becomes
                            // 2048 − S1. For 0..1024 it uses +25672 (base) and +25684 (end) and
                            // leaves S1 alone. In both branches V1 keeps the base.
                            c.V0 = (int)c.S1 < 1025 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 1025, c.V0, olduS1_4);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // The end word is read into V0 and the base into V1, and V1 must
                                // survive until the addition after the branch.
                                c.V0 = psMem.ReadU32(c.V0 + 25692);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 25692, c.V0);
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = psMem.ReadU32(c.V1 + 25680);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 25680, c.V1);
                                var olduV0_6 = c.V0;
                                var olduV1_6 = c.V1;
                                c.V0 = olduV0_6 - olduV1_6;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, olduV0_6, olduV1_6);
                                var olduA0_1 = c.A0;
                                var olduV0_7 = c.V0;
                                // LO of A0 × (end − base) is the scaled step; HI from this
                                // multiply is not used.
                                long product2 = (long)(int)olduA0_1 * (long)(int)olduV0_7;
                                c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, olduA0_1, olduV0_7, true);
                                c.V0 = 0x00000800;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                var olduV0_8 = c.V0;
                                var olduS1_5 = c.S1;
                                // S1 = 2048 − S1. Example: 1096 becomes 952. Values 1025..2048 map
                                // to 1023..0, so after either branch S1 lies in 0..1024.
                                c.S1 = olduV0_8 - olduS1_5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 2, 17, c.S1, olduV0_8, olduS1_5);
                            }
                            else
                            {
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 + 25684);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 25684, c.V0);
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = psMem.ReadU32(c.V1 + 25672);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 25672, c.V1);
                                var olduV0_6 = c.V0;
                                var olduV1_6 = c.V1;
                                c.V0 = olduV0_6 - olduV1_6;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, olduV0_6, olduV1_6);
                                var olduA0_1 = c.A0;
                                var olduV0_7 = c.V0;
                                long product2 = (long)(int)olduA0_1 * (long)(int)olduV0_7;
                                c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, olduA0_1, olduV0_7, true);
                            }
                            // S2 = base + (LO >> 12). Example: A0 = 2048, base 100, end 300: 2048
                            // × 200 = 409600, shifted right 12 gives 100, so S2 = 200.
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            var olduT0_2 = c.T0;
                            c.V0 = (uint)((int)c.T0 >> 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, olduT0_2);
                            var olduV1_7 = c.V1;
                            var olduV0_9 = c.V0;
                            c.S2 = olduV1_7 + olduV0_9;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, olduV1_7, olduV0_9);
                            // The same interpolation is applied to the pair at 0x80060000 + 25676
                            // (base) and +25688 (end), giving S0. This pair is the same whichever
                            // branch ran above, and it uses the same A0.
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 25688);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 25688, c.V0);
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = psMem.ReadU32(c.V1 + 25676);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 25676, c.V1);
                            var olduV0_10 = c.V0;
                            var olduV1_8 = c.V1;
                            c.V0 = olduV0_10 - olduV1_8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, olduV0_10, olduV1_8);
                            var olduA0_2 = c.A0;
                            var olduV0_11 = c.V0;
                            long product3 = (long)(int)olduA0_2 * (long)(int)olduV0_11;
                            c.LO = (uint)product3; c.HI = (uint)(product3 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, olduA0_2, olduV0_11, true);
                            // A0 = S1 (0..1024) is the argument to func_800162AC. Its V0 result
                            // then scales S2 to (S2 × V0) >> 12.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                            var olduT1_1 = c.T1;
                            // The arithmetic shift keeps the sign, so a negative product gives a
                            // negative step below the base.
                            c.V0 = (uint)((int)c.T1 >> 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 12, c.V0, olduT1_1);
                            var olduV1_9 = c.V1;
                            var olduV0_12 = c.V0;
                            c.S0 = olduV1_9 + olduV0_12;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, olduV1_9, olduV0_12);
                            c.RA = 0x80044F30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800162AC(c, m);
                            var olduS2_1 = c.S2;
                            var olduV0_13 = c.V0;
                            long product4 = (long)(int)olduS2_1 * (long)(int)olduV0_13;
                            c.LO = (uint)product4; c.HI = (uint)(product4 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, olduS2_1, olduV0_13, true);
                            // A0 is set from S1 again before func_80016254, so both calls receive
                            // the same argument.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var olduV1_10 = c.V1;
                            c.S2 = (uint)((int)c.V1 >> 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 12, c.S2, olduV1_10);
                            c.RA = 0x80044F44;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80016254's V0 result scales S0 the same way: S0 = (S0 × V0) >>
                            // 12.
                            func_80016254(c, m);
                            var olduS0_2 = c.S0;
                            var olduV0_14 = c.V0;
                            long product5 = (long)(int)olduS0_2 * (long)(int)olduV0_14;
                            c.LO = (uint)product5; c.HI = (uint)(product5 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, olduS0_2, olduV0_14, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var olduS2_2 = c.S2;
                            var olduS2_3 = c.S2;
                            // Sum of squares: V0 = S2², V1 = S0², taking the low 32 bits of each
                            // product, and A0 = V0 + V1. Example: S2 = 30 and S0 = 40 give A0 =
                            // 900 + 1600 = 2500.
                            long product6 = (long)(int)olduS2_2 * (long)(int)olduS2_3;
                            c.LO = (uint)product6; c.HI = (uint)(product6 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 18, c.HI, c.LO, olduS2_2, olduS2_3, true);
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            var olduV1_11 = c.V1;
                            c.S0 = (uint)((int)c.V1 >> 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 12, c.S0, olduV1_11);
                            var olduS0_3 = c.S0;
                            var olduS0_4 = c.S0;
                            long product7 = (long)(int)olduS0_3 * (long)(int)olduS0_4;
                            c.LO = (uint)product7; c.HI = (uint)(product7 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, olduS0_3, olduS0_4, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var olduV0_15 = c.V0;
                            var olduV1_12 = c.V1;
                            c.A0 = olduV0_15 + olduV1_12;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, olduV0_15, olduV1_12);
                            c.RA = 0x80044F74;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80017034 receives the sum in A0. Its V0 result is the value
                            // stored at 19972 after this branch.
                            func_80017034(c, m);
                        }
                        else
                        {
                            // When word 19824 is zero, the stored value is the plain word at
                            // 0x80060000 + 25672, the same base word the low-range interpolation
                            // uses.
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 25672);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 25672, c.V0);
                        }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // Both paths leave their result in V0 for this store.
                        psMem.WriteU32(c.At + 19972, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19972, c.V0);
                        c.A1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        var olduA1_1 = c.A1;
                        // A1 keeps the address of the state word. The tail's state-29 fallback
                        // computes A1 − 120 from it when it arrives here without a reload.
                        c.A1 = c.A1 + 19768;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19768, c.A1, olduA1_1);
                        // The state word is read fresh after the calls above instead of reusing
                        // the value read on entry.
                        c.V1 = psMem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 29;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Leaves V1 = state and V0 = 29 for the tail and skips its reload,
                            // which would load the same pair.
                            reloadState = false;
                        }
                        else
                        {
                            c.V0 = 29;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            var olduSP_1 = c.SP;
                            // State 3: func_80016CFC fills the buffer at SP+32 from address 19768
                            // + 148 = 19916. The buffer then goes to func_80016CC4 with 6 and to
                            // the indirect call.
                            c.S0 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, olduSP_1);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            var olduA1_2 = c.A1;
                            c.A1 = c.A1 + 148;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 148, c.A1, olduA1_2);
                            c.RA = 0x80044FB4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016CFC(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 0x6;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 0x80044FC0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016CC4(c, m);
                            // Every call through the word at −1796 uses A0 = 1 and an A1 code:
                            // 0x21 in this case and 0x80044FDC, 9 in 0x800457EC and 0x80045924. A2
                            // and A3 are stack buffer addresses or 0.
                            c.A0 = 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = 0x21;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The call target is loaded from memory each time, so whatever address
                            // sits at 0x80070000 − 1796 at this moment is what Dispatcher.Call
                            // runs, with RA set to 0x800459D8.
                            c.V0 = psMem.ReadU32(c.V0 - 1796);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796, c.V0);
                            c.A3 = 0x00000000;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            c.RA = 0x800459D8;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        break;
                    }
                    // Runs four update calls, then builds the three-word buffer {0x20, 0, 0} at
                    // SP+48. func_80016644 gets A0 = address 19700 and that buffer in both A1 and
                    // A2, and the buffer then goes to the indirect call with A1 = 0x21.
                    case 0x80044FDC:
                    {
                        c.RA = 0x80044FE4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B7B0(c, m);
                        c.RA = 0x80044FEC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80044FF4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x80044FFC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var olduA0_1 = c.A0;
                        c.A0 = c.A0 + 19700;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 19700, c.A0, olduA0_1);
                        var olduSP_1 = c.SP;
                        // S0 = SP+48 is both the buffer written below and the A2 of the later
                        // indirect call. The three stores must come after S0 is set and before
                        // func_80016644 runs.
                        c.S0 = c.SP + 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 48, c.S0, olduSP_1);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.V0 = 0x20;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psMem.WriteU32(c.SP + 48, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                        psMem.WriteU32(c.SP + 52, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52, 0);
                        psMem.WriteU32(c.SP + 56, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 56, 0);
                        c.RA = 0x80045024;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016644(c, m);
                        c.A0 = 0x00000001;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 0x00000021;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 - 1796);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796, c.V0);
                        c.A3 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.RA = 0x800459D8;
                        Dispatcher.Call(c, m, c.V0);
                        break;
                    }
                    // Sets four bytes from byte 19679 (value n). For n ≥ 10, byte 19691 is cleared
                    // and bytes 19688–19690 are left alone. For n < 10, byte 19691 becomes 0xFF
                    // and bytes 19688–19690 get 0x40 when n is even or 0xFF when n is odd.
                    // Example: n = 4 gives three 0x40 bytes, n = 7 gives three 0xFF bytes.
                    case 0x80045040:
                    {
                        c.RA = 0x80045048;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045050;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x80045058;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // For byte loads and stores the PGXP state is invalidated for A0 and for
                        // each written byte, instead of being tracked as a value.
                        c.A0 = psMem.ReadU8(c.A0 + 19679);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        var olduA0_1 = c.A0;
                        // The byte is 0..255, so this unsigned compare sends 10..255 to the
                        // clearing path.
                        c.V0 = c.A0 < 0x0000000A ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 10, c.V0, olduA0_1);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x000000FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU8(c.At + 19691, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19691, 0u);
                        }
                        else
                        {
                            c.V1 = 0x000000FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU8(c.At + 19691, (byte)(c.V1 & 0xFF));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19691, c.V1);
                            var olduA0_2 = c.A0;
                            // Only bit 0 of the byte chooses the fill value.
                            c.V0 = c.A0 & 0x00000001;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, olduA0_2);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x00000040;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                // Bytes are written from the highest address down: 19690, 19689,
                                // then 19688.
                                psMem.WriteU8(c.At + 19690, (byte)(c.V0 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19690, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU8(c.At + 19689, (byte)(c.V0 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19689, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU8(c.At + 19688, (byte)(c.V0 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19688, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x00000040;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU8(c.At + 19690, (byte)(c.V1 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19690, c.V1);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU8(c.At + 19689, (byte)(c.V1 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19689, c.V1);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU8(c.At + 19688, (byte)(c.V1 & 0xFF));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19688, c.V1);
                            }
                        }
                        break;
                    }
                    // Runs only the two common update calls.
                    case 0x800450D4:
                    {
                        c.RA = 0x800450DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x800450E4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        break;
                    }
                    case 0x800450EC:
                    {
                        c.RA = 0x800450F4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x800450FC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Flag word 19828 is read after both calls; zero means func_8003B380 runs.
                        c.V0 = psMem.ReadU32(c.V0 + 19828);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x800457AC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        break;
                    }
                    // Shared pattern with the next two cases. S0 holds address 20236, and if that
                    // word is zero, word 19992 is reset from word 19656 before the update calls.
                    // The word is then read again. Only if it is nonzero does 19992 step toward
                    // the word at −1832. LimitTarget follows only when the word at −2400 is zero.
                    case 0x80045104:
                    {
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_1 = c.S0;
                        c.S0 = c.S0 + 20236;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20236, c.S0, olduS0_1);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // Resets 19992 from 19656 before the calls, so if they make word 20236
                            // nonzero, stepping starts from that value.
                            c.V0 = psMem.ReadU32(c.V0 + 19656);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU32(c.At + 19992, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                        }
                        c.RA = 0x80045134;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x8004513C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        // The flag is read again through S0 after the calls instead of reusing the
                        // first read.
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 - 2400);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2400, c.V0);
                            // A nonzero word at −2400 always steps, even toward a zero goal, and
                            // skips LimitTarget. A zero word at −2400 steps only when the word at
                            // −1832 is nonzero, then always runs LimitTarget.
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                // StepTowardTarget takes the goal in V0 and returns the new value
                                // in V0, which is stored back at 19992.
                                StepTowardTarget(c, psMem);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU32(c.At + 19992, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                if (c.V0 != 0)
                                {
                                    StepTowardTarget(c, psMem);
                                    c.At = 0x80070000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    psMem.WriteU32(c.At + 19992, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                                }
                                // LimitTarget reads 19992 after the optional store, so it compares
                                // against the stepped value.
                                LimitTarget(c, psMem);
                            }
                        }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 19828);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828, c.V0);
                        // func_8003B380 runs only when word 19828 is zero at this point.
                        if (c.V0 == 0)
                        {
                            c.RA = 0x80045290;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        // Copies words 19916 and 19920 to 19892 and 19896. Both are read before
                        // either is written.
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 19916);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19916, c.V0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = psMem.ReadU32(c.V1 + 19920);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19920, c.V1);
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        psMem.WriteU32(c.At + 19892, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19892, c.V0);
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        psMem.WriteU32(c.At + 19896, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19896, c.V1);
                        break;
                    }
                    // Same as 0x80045104 up to the func_8003B380 check, but it ends there without
                    // copying the 19916/19920 pair.
                    case 0x800452B8:
                    {
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_1 = c.S0;
                        c.S0 = c.S0 + 20236;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20236, c.S0, olduS0_1);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 19656);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU32(c.At + 19992, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                        }
                        c.RA = 0x800452E8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x800452F0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 - 2400);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2400, c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                StepTowardTarget(c, psMem);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU32(c.At + 19992, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                if (c.V0 != 0)
                                {
                                    StepTowardTarget(c, psMem);
                                    c.At = 0x80070000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    psMem.WriteU32(c.At + 19992, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                                }
                                LimitTarget(c, psMem);
                            }
                        }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 19828);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x800457AC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        break;
                    }
                    // Follows the 0x80045104 pattern with one extra step on the nonzero −2400
                    // path. After the store, if word 19772 equals 3, func_80049044 runs with A0 =
                    // 20236 − 588 = 19648 and A1 = A2 = 356. A nonzero V0 from it triggers an
                    // indirect call through the word at 0x80070000 − 2396.
                    case 0x80045430:
                    {
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_1 = c.S0;
                        c.S0 = c.S0 + 20236;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20236, c.S0, olduS0_1);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 19656);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU32(c.At + 19992, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                        }
                        c.RA = 0x80045460;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045468;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 - 2400);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2400, c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                StepTowardTarget(c, psMem);
                                // Word 19772 is read while V0 still holds the stepped value, so
                                // the store to 19992 below is unaffected.
                                c.V1 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = psMem.ReadU32(c.V1 + 19772);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19772, c.V1);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU32(c.At + 19992, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0)
                                {
                                    var olduS0_2 = c.S0;
                                    // Both branches set A0 to address 19648, but only the state-3
                                    // branch passes it on to func_80049044.
                                    c.A0 = c.S0 - 588;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -588, c.A0, olduS0_2);
                                }
                                else
                                {
                                    var olduS0_2 = c.S0;
                                    c.A0 = c.S0 - 588;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -588, c.A0, olduS0_2);
                                    c.A1 = 356;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = 356;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.RA = 0x800454F0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80049044(c, m);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = 0x80070000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = psMem.ReadU32(c.V0 - 2396);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2396, c.V0);
                                        c.RA = 0x8004550C;
                                        // This indirect call sets no new A0–A3, so it receives
                                        // whatever those registers hold after func_80049044.
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                            }
                            else
                            {
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = psMem.ReadU32(c.V0 - 1832);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                                if (c.V0 != 0)
                                {
                                    StepTowardTarget(c, psMem);
                                    c.At = 0x80070000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    psMem.WriteU32(c.At + 19992, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                                }
                                LimitTarget(c, psMem);
                            }
                        }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 19828);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x800457AC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        break;
                    }
                    // Unlike the 0x80045104 family, this case ignores the word at −2400, so a
                    // nonzero word 20236 always leads to LimitTarget. Afterwards, if bit 14
                    // (0x4000) of word 20148 is set and word 19772 equals 9, func_8004A7E4 runs
                    // with A0 = 19648 and A1 = 0x10000. Its V0 result is stored at 19808.
                    case 0x800455E4:
                    {
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_1 = c.S0;
                        c.S0 = c.S0 + 20236;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20236, c.S0, olduS0_1);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 19656);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU32(c.At + 19992, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                        }
                        c.RA = 0x80045614;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x8004561C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 - 1832);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                            if (c.V0 != 0)
                            {
                                StepTowardTarget(c, psMem);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                psMem.WriteU32(c.At + 19992, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19992, c.V0);
                            }
                            LimitTarget(c, psMem);
                        }
                        // S0 is reused for address 19828, so the A0 below is derived from it:
                        // 19828 − 180 = 19648.
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var olduS0_2 = c.S0;
                        c.S0 = c.S0 + 19828;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19828, c.S0, olduS0_2);
                        c.V0 = psMem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x80045714;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 20148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20148, c.V0);
                        var olduV0_1 = c.V0;
                        // When bit 14 of word 20148 is clear, V0 just gets 9 and nothing else
                        // happens.
                        c.V0 = c.V0 & 16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, olduV0_1);
                        if (c.V0 == 0)
                        {
                            c.V0 = 9;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 9;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = psMem.ReadU32(c.V1 + 19772);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19772, c.V1);
                            if (c.V1 != c.V0)
                            {
                                var olduS0_3 = c.S0;
                                c.A0 = c.S0 - 180;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -180, c.A0, olduS0_3);
                            }
                            else
                            {
                                var olduS0_3 = c.S0;
                                c.A0 = c.S0 - 180;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -180, c.A0, olduS0_3);
                                c.A1 = 0x00010000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                c.RA = 0x80045748;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8004A7E4(c, m);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                // Word 19808 is what the tail copies to 19696 for state 29 when it
                                // is nonzero.
                                psMem.WriteU32(c.At + 19808, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19808, c.V0);
                            }
                        }
                        break;
                    }
                    // Runs four calls in order and reads or writes no memory directly.
                    case 0x80045758:
                    {
                        c.RA = 0x80045760;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B7B0(c, m);
                        c.RA = 0x8004590C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045914;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x8004591C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B8E0(c, m);
                        break;
                    }
                    // Runs five update calls, then calls func_8003B380 if word 19828 is zero
                    // afterwards.
                    case 0x80045768:
                    {
                        c.RA = 0x80045770;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045778;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x80045780;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        c.RA = 0x80045788;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B21C(c, m);
                        c.RA = 0x80045790;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B8E0(c, m);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 + 19828);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828, c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x800457AC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003B380(c, m);
                        }
                        break;
                    }
                    // func_80016CFC runs between func_8003D028 and func_8003B480, with A0 =
                    // address 19880 and A1 = A0 + 36 = address 19916.
                    case 0x800457B4:
                    {
                        c.RA = 0x800457BC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var olduA0_1 = c.A0;
                        c.A0 = c.A0 + 19880;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 19880, c.A0, olduA0_1);
                        var olduA0_2 = c.A0;
                        c.A1 = c.A0 + 36;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 36, c.A1, olduA0_2);
                        c.RA = 0x800457CC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CFC(c, m);
                        c.RA = 0x800457D4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x800457DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        c.RA = 0x800457E4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B21C(c, m);
                        break;
                    }
                    // If bit 6 (value 64) of word 19772 is clear, only S1 is set after the two
                    // update calls. If it is set, func_80016CFC fills buffers at SP+64 (from
                    // 19648) and SP+80 (from 19916), and random offsets go into the first buffer's
                    // first two words. The second buffer goes through func_80016CC4, and both go
                    // to the indirect call with A1 = 9.
                    case 0x800457EC:
                    {
                        c.RA = 0x800457F4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x800457FC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.S2 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                        var olduS2_1 = c.S2;
                        c.S2 = c.S2 + 19772;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 19772, c.S2, olduS2_1);
                        c.V0 = psMem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        var olduV0_1 = c.V0;
                        c.V0 = c.V0 & 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, olduV0_1);
                        if (c.V0 == 0)
                        {
                            var olduSP_1 = c.SP;
                            // S1 = SP+64 is set on both paths but is used only on the bit-6 path,
                            // as func_80016CFC's destination and later as A2.
                            c.S1 = c.SP + 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 64, c.S1, olduSP_1);
                        }
                        else
                        {
                            var olduSP_1 = c.SP;
                            c.S1 = c.SP + 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 64, c.S1, olduSP_1);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            var olduS2_2 = c.S2;
                            // 19772 − 124 gives address 19648, the copy source for the first
                            // buffer.
                            c.A1 = c.S2 - 124;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, -124, c.A1, olduS2_2);
                            c.RA = 0x80045824;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016CFC(c, m);
                            c.RA = 0x8004582C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Random offset: rand's V0 & 254 gives an even value 0..254.
                            // Subtracting 127 first and then adding it moves the word by an odd
                            // amount in −127..+127. Examples: a masked value of 0 gives −127, 128
                            // gives +1, 254 gives +127.
                            rand(c, m);
                            c.V1 = psMem.ReadU32(c.SP + 64);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64, c.V1);
                            var olduV0_2 = c.V0;
                            c.V0 = c.V0 & 254;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 254, c.V0, olduV0_2);
                            var olduV1_1 = c.V1;
                            c.V1 = c.V1 - 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -127, c.V1, olduV1_1);
                            var olduV1_2 = c.V1;
                            var olduV0_3 = c.V0;
                            c.V1 = olduV1_2 + olduV0_3;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, olduV1_2, olduV0_3);
                            psMem.WriteU32(c.SP + 64, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 64, c.V1);
                            c.RA = 0x80045844;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Second rand call. A0 and A1 are set up for the next func_80016CFC
                            // before its result is masked, and its offset goes to the word at
                            // SP+68.
                            rand(c, m);
                            var olduSP_2 = c.SP;
                            c.S0 = c.SP + 80;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 80, c.S0, olduSP_2);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            var olduS2_3 = c.S2;
                            c.A1 = c.S2 + 144;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 144, c.A1, olduS2_3);
                            // SP+68 is the second word of the buffer at SP+64, so both offsets
                            // land in the same buffer.
                            c.V1 = psMem.ReadU32(c.SP + 68);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68, c.V1);
                            var olduV0_4 = c.V0;
                            c.V0 = c.V0 & 254;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 254, c.V0, olduV0_4);
                            var olduV1_3 = c.V1;
                            c.V1 = c.V1 - 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -127, c.V1, olduV1_3);
                            var olduV1_4 = c.V1;
                            var olduV0_5 = c.V0;
                            c.V1 = olduV1_4 + olduV0_5;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, olduV1_4, olduV0_5);
                            psMem.WriteU32(c.SP + 68, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 68, c.V1);
                            c.RA = 0x80045868;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016CFC(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 0x6;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 0x80045874;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80016CC4 gets the second buffer and 6, the same pairing used in
                            // 0x80044E04 and 0x80045924.
                            func_80016CC4(c, m);
                            c.A0 = 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = 0x9;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 - 1796);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796, c.V0);
                            // A3 carries the second buffer and A2 the first, unlike 0x80044E04,
                            // which passes A3 = 0.
                            c.A3 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                            c.RA = 0x800459D8;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        break;
                    }
                    // Runs three update calls and touches no memory directly.
                    case 0x80045884:
                    {
                        c.RA = 0x8004588C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045894;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x8004589C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        break;
                    }
                    // When word 20008 is nonzero, this case adds 8 to it and caps it; a zero word
                    // is left as is. The same path sets word 19656 to word 20020 + 356. The cap
                    // depends on the sign of word 20004: negative caps at 576, otherwise at 150.
                    // Examples: 145 → 153 → 150; 570 with a negative 20004 → 578 → 576; 100 → 108.
                    case 0x800458A4:
                    {
                        c.A1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        var olduA1_1 = c.A1;
                        c.A1 = c.A1 + 20008;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20008, c.A1, olduA1_1);
                        c.V0 = psMem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        // A zero counter skips every store; A0 = 8 is computed but nothing writes
                        // it.
                        if (c.V0 == 0)
                        {
                            var olduV0_1 = c.V0;
                            c.A0 = c.V0 + 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 8, c.A0, olduV0_1);
                        }
                        else
                        {
                            var olduV0_1 = c.V0;
                            c.A0 = c.V0 + 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 8, c.A0, olduV0_1);
                            // The incremented value is stored before the cap check, and the cap
                            // overwrites it only when it is too large.
                            psMem.WriteU32(c.A1, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psMem.ReadU32(c.V0 + 20020);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20020, c.V0);
                            c.V1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = psMem.ReadU32(c.V1 + 20004);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20004, c.V1);
                            var olduV0_2 = c.V0;
                            // Word 19656 = word 20020 + 356, written on every call that has a
                            // nonzero counter.
                            c.V0 = c.V0 + 356;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 356, c.V0, olduV0_2);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            psMem.WriteU32(c.At + 19656, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656, c.V0);
                            if ((int)c.V1 < 0)
                            {
                                var olduA0_1 = c.A0;
                                c.V0 = (int)c.A0 < 151 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 151, c.V0, olduA0_1);
                                var olduA0_2 = c.A0;
                                // Only this compare decides the branch: values of 577 and above
                                // are replaced by 576.
                                c.V0 = (int)c.A0 < 577 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 577, c.V0, olduA0_2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 576;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 576;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    psMem.WriteU32(c.A1, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                                }
                            }
                            else
                            {
                                var olduA0_1 = c.A0;
                                c.V0 = (int)c.A0 < 151 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 151, c.V0, olduA0_1);
                                // With a non-negative word 20004, values of 151 and above are
                                // replaced by 150.
                                if (c.V0 != 0)
                                {
                                    c.V0 = 150;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 150;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    psMem.WriteU32(c.A1, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                                }
                            }
                        }
                        // These three calls run whether or not the counter was zero.
                        c.RA = 0x8004590C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045914;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x8004591C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B8E0(c, m);
                        break;
                    }
                    // After four update calls, fills two stack buffers without any flag test.
                    // SP+96 is copied from 19648; its first and second words get random offsets
                    // and its third word drops by 356. SP+112 is then copied from 19916 and passed
                    // to func_80016CC4 with 6. Both go to the indirect call with A1 = 9.
                    case 0x80045924:
                    {
                        c.RA = 0x8004592C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003D028(c, m);
                        c.RA = 0x80045934;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B480(c, m);
                        c.RA = 0x8004593C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B314(c, m);
                        c.RA = 0x80045944;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003B21C(c, m);
                        var olduSP_1 = c.SP;
                        c.S2 = c.SP + 96;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 96, c.S2, olduSP_1);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.S1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                        var olduS1_1 = c.S1;
                        // S1 keeps address 19648 so the second source can be formed as S1 + 268 =
                        // 19916.
                        c.S1 = c.S1 + 19648;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 19648, c.S1, olduS1_1);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.RA = 0x8004595C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CFC(c, m);
                        c.RA = 0x80045964;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        rand(c, m);
                        // The first word of the buffer at SP+96 gets the first random offset in
                        // −127..+127.
                        c.V1 = psMem.ReadU32(c.SP + 96);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96, c.V1);
                        var olduV0_1 = c.V0;
                        c.V0 = c.V0 & 254;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 254, c.V0, olduV0_1);
                        var olduV1_1 = c.V1;
                        c.V1 = c.V1 - 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -127, c.V1, olduV1_1);
                        var olduV1_2 = c.V1;
                        var olduV0_2 = c.V0;
                        c.V1 = olduV1_2 + olduV0_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, olduV1_2, olduV0_2);
                        psMem.WriteU32(c.SP + 96, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 96, c.V1);
                        c.RA = 0x8004597C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        rand(c, m);
                        var olduSP_2 = c.SP;
                        c.S0 = c.SP + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 112, c.S0, olduSP_2);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        var olduS1_2 = c.S1;
                        c.A1 = c.S1 + 268;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 268, c.A1, olduS1_2);
                        var olduV0_3 = c.V0;
                        c.V0 = c.V0 & 254;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 254, c.V0, olduV0_3);
                        // The second and third words of the first buffer are loaded together and
                        // updated before the second func_80016CFC runs.
                        c.V1 = psMem.ReadU32(c.SP + 100);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100, c.V1);
                        c.A2 = psMem.ReadU32(c.SP + 104);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 104, c.A2);
                        var olduV1_3 = c.V1;
                        c.V1 = c.V1 - 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -127, c.V1, olduV1_3);
                        var olduV1_4 = c.V1;
                        var olduV0_4 = c.V0;
                        c.V1 = olduV1_4 + olduV0_4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, olduV1_4, olduV0_4);
                        var olduA2_1 = c.A2;
                        // The third word drops by a fixed 356 with no random part. Example: 1000
                        // becomes 644.
                        c.A2 = c.A2 - 356;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -356, c.A2, olduA2_1);
                        psMem.WriteU32(c.SP + 100, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 100, c.V1);
                        psMem.WriteU32(c.SP + 104, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 104, c.A2);
                        c.RA = 0x800459AC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The second buffer at SP+112 is filled only after the first buffer's
                        // writes are finished.
                        func_80016CFC(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 0x6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x800459B8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CC4(c, m);
                        c.A0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 0x9;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psMem.ReadU32(c.V0 - 1796);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796, c.V0);
                        c.A3 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                        c.RA = 0x800459D8;
                        Dispatcher.Call(c, m, c.V0);
                        break;
                    }
                    // An address with no case here is handed to Dispatcher.Call with the table
                    // entry in V0, and the method returns straight after it, so the tail below
                    // does not run for it.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // The tail is shared by out-of-range states and by every case that breaks. It decides
            // word 19696 from the state word as it reads after the handler ran.
            if (reloadState)
            {
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var olduA1 = c.A1;
                c.A1 = c.A1 + 19768;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19768, c.A1, olduA1);
                c.V1 = psMem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                c.V0 = 29;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Only state 29 reaches the update below. Every other state stores 0 at 19696.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Words 19656, 20008 and 19808 are all read before 19656 is written.
                c.V0 = psMem.ReadU32(c.V0 + 19656);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psMem.ReadU32(c.V1 + 20008);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20008, c.V1);
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psMem.ReadU32(c.A0 + 19808);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19808, c.A0);
                var olduV0_1 = c.V0;
                var olduV1_1 = c.V1;
                // Word 19656 becomes word 19656 minus word 20008. Example: 1000 and 8 give 992.
                c.V0 = olduV0_1 - olduV1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, olduV0_1, olduV1_1);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psMem.WriteU32(c.At + 19656, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656, c.V0);
                // A nonzero word 19808 is copied to 19696 directly. A zero one falls back to
                // computing the value with func_8004A7E4, the call 0x800455E4 uses to fill 19808.
                if (c.A0 != 0)
                {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psMem.WriteU32(c.At + 19696, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 19696, c.A0);
                }
                else
                {
                    // A1 holds the state word's address on both ways into the tail, from the
                    // reload or from the 0x80044E04 case, so A1 − 120 is always address 19648.
                    // func_80016CFC copies from there into the buffer at SP+16.
                    var olduSP_1 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, olduSP_1);
                    var olduA1_1 = c.A1;
                    c.A1 = c.A1 - 120;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -120, c.A1, olduA1_1);
                    c.RA = 0x80045A38;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    var olduSP_2 = c.SP;
                    // A0 is set to the buffer again for func_8004A7E4. Its third word at SP+24 is
                    // raised by 2048 first; for example, 1000 becomes 3048.
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, olduSP_2);
                    c.V0 = psMem.ReadU32(c.SP + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
                    // A1 = 0xC00 is the second argument to func_8004A7E4 here, where 0x800455E4
                    // passes 0x10000.
                    c.A1 = 0x00000C00;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    var olduV0_2 = c.V0;
                    c.V0 = c.V0 + 2048;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2048, c.V0, olduV0_2);
                    psMem.WriteU32(c.SP + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    c.RA = 0x80045A50;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004A7E4(c, m);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The func_8004A7E4 result is stored at 19696 even when it is zero.
                    psMem.WriteU32(c.At + 19696, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19696, c.V0);
                }
            }
            else
            {
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psMem.WriteU32(c.At + 19696, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19696, 0);
            }
            // Epilogue: reloads RA and S2–S0 from the slots the prologue wrote and pops the
            // 144-byte frame, so SP and these registers match their entry values.
            c.RA = psMem.ReadU32(c.SP + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140, c.RA);
            c.S2 = psMem.ReadU32(c.SP + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 136, c.S2);
            c.S1 = psMem.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 132, c.S1);
            c.S0 = psMem.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128, c.S0);
            var olduSPEnd = c.SP;
            c.SP += 144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 144, c.SP, olduSPEnd);
        }

        /// <summary>
        /// Moves word 19992 one bounded step toward the goal in V0. The change is clamped to
        /// −16..+64 and the new value is returned in V0; V1 ends as the step applied. The caller
        /// does the store. Examples with 100 stored: goal 300 → 164, goal 90 → 90, goal 50 → 84.
        /// </summary>
        private static void StepTowardTarget(CpuContext c, PSMemory psMem)
        {
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The current value goes into A0. V0 must already hold the goal from the word at
            // −1832.
            c.A0 = psMem.ReadU32(c.A0 + 19992);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19992, c.A0);
            var olduV0 = c.V0;
            var olduA0 = c.A0;
            // Delta = goal − current, computed with 32-bit wraparound; for example, 300 − 100 =
            // 200.
            c.V1 = olduV0 - olduA0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, olduV0, olduA0);
            var olduV1 = c.V1;
            // Signed compare: deltas of 65 and above take the else path and are replaced by 64.
            c.V0 = (int)c.V1 < 65 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, olduV1);
            if (c.V0 != 0)
            {
                var olduV11 = c.V1;
                c.V0 = (int)c.V1 < -16 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16, c.V0, olduV11);
            }
            else
            {
                var olduV11 = c.V1;
                c.V0 = (int)c.V1 < -16 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16, c.V0, olduV11);
                c.V1 = 0x00000040;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                var olduV12 = c.V1;
                c.V0 = (int)c.V1 < -16 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16, c.V0, olduV12);
            }
            // V0 is 1 here only for deltas below −16; those add −16 instead of the delta.
            if (c.V0 == 0)
            {
                var olduA01 = c.A0;
                var olduV13 = c.V1;
                c.V0 = olduA01 + olduV13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, olduA01, olduV13);
            }
            else
            {
                var olduA01 = c.A0;
                var olduV13 = c.V1;
                c.V0 = olduA01 + olduV13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, olduA01, olduV13);
                // 0xFFFFFFF0 is −16, so this addition subtracts 16 from the current value.
                c.V1 = 0xFFFFFFF0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                var olduA02 = c.A0;
                var olduV14 = c.V1;
                c.V0 = olduA02 + olduV14;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, olduA02, olduV14);
            }
        }

        /// <summary>
        /// Bounds the word at −1832 after a step. If it is below word 19992 (signed) and word 19800
        /// is nonzero, it is raised to the 19992 value. Then, when the word at −1676 equals 0x40
        /// and the word at −2424 is smaller, it is lowered to that word. Example: 200, 250 and flag
        /// 1 give 250; then 0x40 and 220 give 220.
        /// </summary>
        private static void LimitTarget(CpuContext c, PSMemory psMem)
        {
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMem.ReadU32(c.V1 + 19992);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19992, c.V1);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psMem.ReadU32(c.V0 - 1832);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
            var olduV0 = c.V0;
            var olduV1 = c.V1;
            // Signed compare of the −1832 word against the stepped 19992 word.
            c.V0 = (int)olduV0 < (int)olduV1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, olduV0, olduV1);
            if (c.V0 != 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psMem.ReadU32(c.V0 + 19800);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19800, c.V0);
                // Word 19800 gates the raise: when it is zero, the −1832 word may stay below
                // 19992.
                if (c.V0 != 0)
                {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psMem.WriteU32(c.At - 1832, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 1832, c.V1);
                }
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The second check runs whatever the first one decided and reads the −1832 word again,
            // so it sees any value just written.
            c.V1 = psMem.ReadU32(c.V1 - 1676);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1676, c.V1);
            c.V0 = 0x00000040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psMem.ReadU32(c.V0 - 1832);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1832, c.V0);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psMem.ReadU32(c.V1 - 2424);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2424, c.V1);
                var olduV11 = c.V1;
                var olduV01 = c.V0;
                // The word at −2424 is written to −1832 only when it is smaller, so it acts as an
                // upper cap that is checked after the raise.
                c.V0 = (int)olduV11 < (int)olduV01 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, olduV11, olduV01);
                if (c.V0 != 0)
                {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psMem.WriteU32(c.At - 1832, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 1832, c.V1);
                }
            }
        }
    }
}
