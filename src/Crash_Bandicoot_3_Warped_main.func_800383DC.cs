/*
 * Decodes a packed control word passed in A1 (kept in S0 for the whole call) and returns a status
 * in V0. The word's fields select a condition source, a follow-up action and counts. If bit 3 of
 * the flags in A2 is clear, the function returns -14 without further work. Otherwise the condition
 * is taken from a constant, from a slot array at A0+64, or by popping a word off a stack whose top
 * pointer is stored at A0+188. A false condition can move the words at A0+192 and A0+188 by signed
 * offsets. A true condition records a flag at A3+4, can pop a counted run of words into the block
 * at A3, and can call func_8001D5E8. Every path ends in the shared epilogue that restores S0, S1,
 * RA and SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Recompiled function for base function, starting at RAM address 0x800383dc.
        /// </summary>
        /// <param name="c">The CPU context.</param>
        /// <param name="m">The instance of memory access.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800383DC(CpuContext c, IMemory m)
        {
            // The concrete PSMemory type is needed for the ReadU32 and WriteU32 calls below.
            PSMemory pm = (PSMemory)m;
            uint originalSP = c.SP;
            // Opens a 32-byte frame: S0 is saved at +16, S1 at +20 and RA at +24, and the epilogue
            // reloads them from those same slots. The PgxpCpu calls that follow each line only
            // copy that line's register or memory effect into tracking when Pgxp.CpuTracking is
            // on.
            c.SP -= 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, originalSP);
            pm.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // Argument registers A1 and A2 are reused for decoded fields further down, so the
            // control word stays in S0 from here on.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            pm.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            uint val1 = c.S0;
            // Bits 22-23 of the control word select the action taken after the condition, kept in
            // A1 (0 to 3). For example, a word of 0x00500000 gives A1 = 1 and V1 = 1.
            c.V0 = c.S0 >> 22;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 22, c.V0, val1);
            uint val2 = c.V0;
            c.A1 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 3, c.A1, val2);
            uint val3 = c.S0;
            // Bits 20-21 select where the condition comes from, kept in V1: 0 gives constant true,
            // 1 a slot value, 2 a zero test on a slot value, and 3 constant false.
            c.V0 = c.S0 >> 20;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 20, c.V0, val3);
            uint val4 = c.V0;
            c.V1 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 3, c.V1, val4);
            uint val5 = c.A2;
            // Bit 3 of the A2 flags gates all of the work. The flags are written to the scratchpad
            // word at 0x1F800048 before that test, so the store happens on every path.
            c.V0 = c.A2 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 8, c.V0, val5);
            pm.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.At = 0x1f800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            pm.WriteU32(c.At + 0x48, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 0x48, c.A2);
            if (c.V0 == 0)
            {
                c.S1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
                // With bit 3 clear, V0 ends as 0xFFFFFFF2, which is -14 as a signed result, and no
                // other state changes apart from the scratchpad store.
                c.V0 = 0xfffffff2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.S1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Source 1: the condition is the raw value read from the selected slot, so any
                // nonzero word counts as true.
                if (c.V1 == c.V0)
                {
                    uint val6 = c.S0;
                    c.V0 = c.S0 >> 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 14, c.V0, val6);
                    uint val11 = c.V0;
                    // Bits 14-19 give a slot index from 0 to 63. Index 31 is special and means pop
                    // from the stack rather than read an array slot.
                    c.V1 = c.V0 & 63;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 63, c.V1, val11);
                    c.V0 = 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        uint val12 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, val12);
                        uint val15 = c.V0;
                        // Slot address = A0 + 64 + index*4. For example, index 5 gives A0+84.
                        c.V0 = c.V0 + 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, val15);
                        uint val16 = c.A0;
                        uint val17 = c.V0;
                        c.V0 = val16 + val17;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, val16, val17);
                    }
                    else
                    {
                        uint val13 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, val13);
                        // The word at A0+188 is a stack top pointer. A pop decrements it by 4,
                        // writes it back, and then the value is read at the new top. The shift
                        // just above leaves a value in V0 that the load replaces.
                        c.V0 = pm.ReadU32(c.A0 + 188);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 188, c.V0);
                        uint val14 = c.V0;
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, val14);
                        pm.WriteU32(c.A0 + 188, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 188, c.V0);
                    }
                    // T0 carries the condition into the shared test further down. For source 1 it
                    // is the loaded word itself.
                    c.T0 = pm.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                }
                else
                {
                    uint val7 = c.S0;
                    c.V0 = c.S0 >> 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 14, c.V0, val7);
                    // Source 0: the condition is fixed at true (T0 = 1) without touching memory.
                    if (c.V1 == 0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.T0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    }
                    else
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Source 3 forces T0 to 0, so the false path is always taken.
                        if (c.V1 == c.V0)
                        {
                            uint val8 = c.S0;
                            c.V0 = c.S0 >> 14;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 14, c.V0, val8);
                            uint val18 = c.V0;
                            c.V1 = c.V0 & 63;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 63, c.V1, val18);
                            c.V0 = 31;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0)
                            {
                                uint val19 = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, val19);
                                uint val22 = c.V0;
                                c.V0 = c.V0 + 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, val22);
                                uint val23 = c.A0;
                                uint val24 = c.V0;
                                c.V0 = val23 + val24;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, val23, val24);
                            }
                            else
                            {
                                uint val20 = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, val20);
                                // Index 31 pops from the same stack at A0+188 as in the source 1
                                // branch.
                                c.V0 = pm.ReadU32(c.A0 + 188);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 188, c.V0);
                                uint val21 = c.V0;
                                c.V0 = c.V0 - 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, val21);
                                pm.WriteU32(c.A0 + 188, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 188, c.V0);
                            }
                            c.V0 = pm.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            uint val25 = c.V0;
                            // Source 2 inverts the test: T0 becomes 1 only when the loaded word is
                            // zero.
                            c.T0 = unchecked(c.V0 < 1 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(8, 2, 1, c.T0, val25);
                        }
                        else
                        {
                            uint val9 = c.S0;
                            c.V0 = c.S0 >> 14;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 14, c.V0, val9);
                            c.T0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        }
                    }
                }
                // False condition: only action 0 changes state. Actions 1, 2 and 3 return 0 at
                // once, and the A2 bit 5 set just below is not written to the scratchpad on this
                // path.
                if (c.T0 == 0)
                {
                    uint val26 = c.A2;
                    c.A2 = c.A2 | 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 32, c.A2, val26);
                    if (c.A1 != 0)
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    else
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        uint val46 = c.S0;
                        // Shifting left by 22 and then arithmetically right by 20 sign-extends
                        // bits 0-9 and multiplies the result by 4. For example, a field of 0x3FF
                        // (-1) becomes -4, which is added to the word at A0+192.
                        c.V0 = c.S0 << 22;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 22, c.V0, val46);
                        c.V1 = pm.ReadU32(c.A0 + 192);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 192, c.V1);
                        uint val47 = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, val47);
                        uint val48 = c.V1;
                        uint val49 = c.V0;
                        c.V1 = val48 + val49;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, val48, val49);
                        uint val50 = c.S0;
                        c.V0 = c.S0 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 8, c.V0, val50);
                        pm.WriteU32(c.A0 + 192, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 192, c.V1);
                        c.V1 = pm.ReadU32(c.A0 + 188);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 188, c.V1);
                        uint val51 = c.V0;
                        // (S0 >> 8) & 60 equals bits 10-13 times 4. For example, a field of 3
                        // gives 12, so the stack top at A0+188 drops by three words.
                        c.V0 = c.V0 & 60;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 60, c.V0, val51);
                        uint val52 = c.V1;
                        uint val53 = c.V0;
                        c.V1 = val52 - val53;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, val52, val53);
                        pm.WriteU32(c.A0 + 188, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 188, c.V1);
                        // Action 0 on a false condition still returns 0 after adjusting both
                        // words.
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                }
                else
                {
                    uint val27 = c.A2;
                    c.A2 = c.A2 | 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 32, c.A2, val27);
                    uint val28 = c.S0;
                    // True condition: the top byte of the control word is compared with 61 by XOR,
                    // and SLTU against zero turns the outcome into 1 when it differs and 0 when it
                    // equals 61.
                    c.V0 = c.S0 >> 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 24, c.V0, val28);
                    uint val29 = c.V0;
                    c.V0 = c.V0 ^ 61;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 61, c.V0, val29);
                    uint val30 = 0;
                    uint val31 = c.V0;
                    c.V0 = unchecked(val30 < val31 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, val30, val31);
                    // That 0/1 flag goes to A3+4. S1 holds the A3 block pointer across the call to
                    // func_8001D5E8.
                    pm.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x1f800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The flags with bit 5 now set are stored back to the scratchpad word,
                    // replacing the earlier store.
                    pm.WriteU32(c.At + 0x48, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 0x48, c.A2);
                    // Action 1 pops a run of words into the block before the call. Action 2 calls
                    // directly. Actions 0 and 3 return 0.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        uint val33 = c.S0;
                        // Bits 10-13 give a pop count from 0 to 15, kept in A3. A1 counts down
                        // from count-1, and a count of 0 makes A1 negative, so the copy loop is
                        // skipped.
                        c.V0 = c.S0 >> 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 10, c.V0, val33);
                        uint val34 = c.V0;
                        c.A3 = c.V0 & 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, 15, c.A3, val34);
                        uint val35 = c.A3;
                        c.A1 = c.A3 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, -1, c.A1, val35);
                        if ((int)c.A1 < 0)
                        {
                            uint val36 = c.A1;
                            c.V0 = c.A1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, val36);
                        }
                        else
                        {
                            uint val55 = c.A1;
                            c.V0 = c.A1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, val55);
                            uint val37 = c.V0;
                            uint val38 = c.S1;
                            // A2 starts at the block's last destination minus 12, so that A2+12 is
                            // the highest slot, A3 + 12 + (count-1)*4.
                            c.A2 = val37 + val38;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 17, c.A2, val37, val38);
                            while (true)
                            {
                                // The loop polls for interrupts on every pass, so pending
                                // interrupts can be serviced while the pops run.
                                Interrupts.Poll(c, m);
                                c.V0 = pm.ReadU32(c.A0 + 188);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 188, c.V0);
                                uint val39 = c.V0;
                                c.V1 = c.V0 - 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -4, c.V1, val39);
                                pm.WriteU32(c.A0 + 188, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 188, c.V1);
                                // Each pass pops one word and stores it one slot lower than the
                                // previous pop. With count 3, the first pop lands at A3+20, the
                                // next at A3+16 and the last at A3+12, so the stack order is
                                // reversed in the block.
                                c.V0 = pm.ReadU32(c.V0 - 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4, c.V0);
                                uint val40 = c.A1;
                                c.A1 = c.A1 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, val40);
                                pm.WriteU32(c.A2 + 12, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12, c.V0);
                                // The loop exits once A1 goes below zero, after exactly count
                                // pops.
                                if ((int)c.A1 < 0)
                                    break;
                                uint val41 = c.A2;
                                c.A2 = c.A2 - 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, val41);
                            }
                            uint val42 = c.A2;
                            c.A2 = c.A2 - 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, val42);
                        }
                        // The pop count is stored at A3+8 for both a zero and a nonzero count.
                        pm.WriteU32(c.S1 + 8, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 8, c.A3);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 0x80038554;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_8001D5E8 runs with A0 unchanged, A1 zero, A3 holding the count and
                        // A2 left from the loop. Its V0 result decides the outcome.
                        func_8001D5E8(c, m);
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        uint val43 = c.V1;
                        // SLTI tests for a signed result below -254. For example, -300 passes the
                        // test, while -254 and anything larger is returned unchanged.
                        c.V0 = (int)c.V1 < -254 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-254, c.V0, val43);
                        if (c.V0 != 0)
                        {
                            uint val44 = c.S0;
                            c.V0 = c.S0 & 1023;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 1023, c.V0, val44);
                            // On a low result, the 10-bit field S0 & 1023 is stored at A3+0 and
                            // the function returns 0xFFFFFF01, which is -255, in place of the
                            // callee's value.
                            pm.WriteU32(c.S1, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                            c.V0 = 0xffffff01;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            uint val45 = c.S0;
                            c.V0 = c.S0 & 1023;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 1023, c.V0, val45);
                            // Otherwise the masked value computed just above is discarded, and the
                            // callee's result is passed through.
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A1 != c.V0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        }
                        else
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.RA = 0x800384f4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Action 2 calls the same routine with A1 = 0 and without filling the
                            // block or storing a count.
                            func_8001D5E8(c, m);
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            uint val32 = c.V1;
                            c.V0 = (int)c.V1 < -254 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-254, c.V0, val32);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            }
                            else
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // On a low result this path stores 0xFF at A3+0, rather than the
                                // field from the control word, and returns -255.
                                pm.WriteU32(c.S1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                                c.V0 = 0xffffff01;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                }
            }
            // All paths join here. The saved RA, S1 and S0 are reloaded from the frame slots
            // written in the prologue, and the 32-byte frame is released.
            c.RA = pm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = pm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = pm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint val54 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, val54);
        }
    }
}
