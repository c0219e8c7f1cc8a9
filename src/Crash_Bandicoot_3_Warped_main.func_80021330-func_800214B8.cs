/*
 * Three guest routines run as C# over a CpuContext register file and PSMemory, and every register
 * operation is repeated to PgxpCpu when Pgxp.CpuTracking is set. func_80021330 takes an object
 * pointer in A0 and reads a header through the object's +0x10 word. It writes the object's address
 * into the +4 field of a run of records taken from the word array at the object's +0x10, and links
 * the second and third record of each triple to the first through their +8 field. Depending on the
 * word at 0x80065D5C, it then calls func_800214B8, a table search that returns 1 or 0 in V0, and,
 * on a match, func_80021530. func_80021474 puts the word at 0x80065D5C in place of the one at
 * 0x80065D60 while func_8002157C runs, and then puts the old value back.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Keeps the object pointer in S0 for the whole routine, because A0 is reused as a loop counter
    /// and as an argument. Header H is the word at S0+0x10: H+0x184 is a start index, H+0x188 is a
    /// record count N handled in threes, and H+0x18C is a count M of further records. Returns V0 =
    /// 0xFFFFFF01 with SP, S0 and RA restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80021330(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        uint temp_sp_2;

        // Opens a 0x18-byte frame with S0 saved at SP+0x10 and RA at SP+0x14; the epilogue reads
        // the same slots, so the frame size and offsets must stay in step.
        temp_sp_2 = c.SP;
        c.SP = c.SP - 0x18U;
        // Each PgxpCpu call repeats the operation just done and runs only when Pgxp.CpuTracking is
        // set. It names MIPS registers by number (29 is SP, 16 is S0, 31 is RA) and passes the new
        // and old values.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp_2);
        }
        ram.WriteU32(c.SP + 0x10U, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        ram.WriteU32(c.SP + 0x14U, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        }
        // V0 = header H; the next load replaces it with the record count N from H+0x188.
        c.V0 = ram.ReadU32(c.S0 + 0x10U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 16U, c.V0);
        }
        // 0x55555556, used with the signed multiply below, forms a divide by three without a
        // divide instruction.
        c.V1 = 0x55550000U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = ram.ReadU32(c.V0 + 0x188U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 392U, c.V0);
        }
        {
            uint temp_v1 = c.V1;
            c.V1 = c.V1 | 0x5556U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, 21846, c.V1, temp_v1);
            }
        }
        {
            uint i = c.V0;
            uint j = c.V1;

            // Signed 64-bit product; only HI, the top 32 bits, is used, and it equals floor(N *
            // 0x55555556 / 2^32).
            long res = (long)(int)i * (long)(int)j;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
        }
        {
            uint temp_v0 = c.V0;
            // V0 becomes 0 for N >= 0 and 0xFFFFFFFF (-1) for N < 0.
            c.V0 = (uint)((int) c.V0 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0);
            }
        }
        c.T2 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(10, c.T2, c.HI);
        }
        {
            uint i = c.T2;
            uint j = c.V0;

            // T1 = HI - sign = N / 3 truncated toward zero, the number of whole triples. Example:
            // N = 7 gives HI = 2 and T1 = 2; N = -7 gives HI = -3 and sign = -1, so T1 = -2 and
            // the pass is skipped. A remainder of one or two records gets no triple handling.
            c.T1 = i - j;
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(9, 10, 2, c.T1, c.T2, c.V0);
        }
        // No triple pass when T1 is zero or negative.
        if ((int)c.T1 <= 0) {
            c.A3 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 0, c.A3);
            }
        } else {
            // A3 counts finished triples; A1 is the index of a triple's first record relative to
            // the start index and steps by 3.
            c.A3 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.A1 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 7, c.A1);
            }
            do {
                // Interrupts.Poll runs at the top of every loop iteration in these routines.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S0 + 0x10U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 16U, c.V0);
                }
                // The start index is reloaded from the header on each pass rather than kept in a
                // register.
                c.V0 = ram.ReadU32(c.V0 + 0x184U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 388U, c.V0);
                }
                c.A0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                {
                    uint i = c.A1;
                    uint j = c.V0;

                    c.V0 = i + j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 5, 2, c.V0, i, j);
                    }
                }
                {
                    uint i = c.V0;
                    uint j = 2U;

                    c.V0 = i << (int)j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, i);
                    }
                }
                {
                    uint i = c.S0;
                    uint j = c.V0;

                    c.V0 = i + j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 16, 2, c.V0, i, j);
                    }
                }
                // Record address is the word at S0 + 0x10 + 4 * (A1 + start). Example: start = 5
                // and A1 = 3 read S0 + 0x10 + 32 = S0 + 0x30.
                c.A2 = ram.ReadU32(c.V0 + 0x10U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V0 + 16U, c.A2);
                }
                c.T0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 5, c.T0);
                }
                // The triple's first record gets the object pointer in its +4 field, and A2 keeps
                // that record for the inner loop.
                ram.WriteU32(c.A2 + 0x4U, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.A2 + 4U, c.S0);
                }
                // Runs exactly twice, with A0 = 1 and 2, handling records A1+1 and A1+2 of the
                // current triple.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.S0 + 0x10U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 16U, c.V0);
                    }
                    c.V1 = ram.ReadU32(c.V0 + 0x184U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 388U, c.V1);
                    }
                    {
                        uint i = c.T0;
                        uint j = c.A0;

                        // T0 + A0 is summed before A0 is incremented below, so the record read
                        // belongs to the current A0.
                        c.V0 = i + j;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 8, 4, c.V0, c.T0, c.A0);
                    }
                    {
                        uint i = c.V0;
                        uint j = c.V1;

                        c.V0 = i + j;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, i, j);
                        }
                    }
                    {
                        uint i = c.V0;
                        uint j = 2U;

                        c.V0 = i << (int)j;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, i);
                        }
                    }
                    {
                        uint i = c.S0;
                        uint j = c.V0;

                        c.V0 = i + j;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 16, 2, c.V0, i, j);
                        }
                    }
                    c.V0 = ram.ReadU32(c.V0 + 0x10U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
                    }
                    {
                        uint temp_a0 = c.A0;
                        c.A0 = c.A0 + 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 1, c.A0, temp_a0);
                        }
                    }
                    // Each of the two later records gets the object pointer at +4 and a pointer to
                    // the triple's first record at +8.
                    ram.WriteU32(c.V0 + 0x4U, c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(16, c.V0 + 4U, c.S0);
                    }
                    ram.WriteU32(c.V0 + 0x8U, c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(6, c.V0 + 8U, c.A2);
                    }
                    {
                        uint i = c.A0;

                        // Inner loop continues while A0 < 3, compared as signed.
                        c.V0 = (int)i < 3 ? 1U : 0U;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, 3, c.V0, c.A0);
                    }
                } while (c.V0 != 0U);
                {
                    uint temp_a3 = c.A3;
                    c.A3 = c.A3 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 7, 1, c.A3, temp_a3);
                    }
                }
                {
                    uint i = c.A3;
                    uint j = c.T1;

                    c.V0 = (int)i < (int)j ? 1U : 0U;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 7, 9, c.V0, c.A3, c.T1);
                }
                // Stops after T1 triples; otherwise A1 moves on to the next triple's first record.
                if (c.V0 == 0U) {
                    break;
                }
                {
                    uint temp_a1 = c.A1;
                    c.A1 = c.A1 + 3U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 3, c.A1, temp_a1);
                    }
                }
            } while (true);
            {
                uint temp_a1 = c.A1;
                // This step also runs after the last triple, so A1 ends at 3 * T1.
                c.A1 = c.A1 + 3U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 3, c.A1, temp_a1);
                }
            }
        }
        // Second pass: V1 = H and V0 = M from H+0x18C; when M <= 0 no record is written.
        c.V1 = ram.ReadU32(c.S0 + 0x10U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 16U, c.V1);
        }
        c.V0 = ram.ReadU32(c.V1 + 0x18CU);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 396U, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
        } else {
            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            do {
                Interrupts.Poll(c, m);
                // Within an iteration V1 starts as H and is then replaced by N from H+0x188. The
                // index is therefore A0 + start + N, so these records sit right after the N
                // records of the triple pass. Example: start = 5, N = 7 and M = 2 touch indices 12
                // and 13.
                c.V0 = ram.ReadU32(c.V1 + 0x184U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1 + 388U, c.V0);
                }
                c.V1 = ram.ReadU32(c.V1 + 0x188U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 392U, c.V1);
                }
                {
                    uint i = c.A0;
                    uint j = c.V0;

                    c.V0 = i + j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 4, 2, c.V0, i, j);
                    }
                }
                {
                    uint i = c.V0;
                    uint j = c.V1;

                    c.V0 = i + j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, i, j);
                    }
                }
                {
                    uint i = c.V0;
                    uint j = 2U;

                    c.V0 = i << (int)j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, i);
                    }
                }
                {
                    uint i = c.S0;
                    uint j = c.V0;

                    c.V0 = i + j;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 16, 2, c.V0, i, j);
                    }
                }
                c.V0 = ram.ReadU32(c.V0 + 0x10U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
                }
                // These records get the object pointer at +4 only; they get no +8 link.
                ram.WriteU32(c.V0 + 0x4U, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.V0 + 4U, c.S0);
                }
                // H and M are read again from the object after every write, and the next iteration
                // starts from this fresh H in V1.
                c.V1 = ram.ReadU32(c.S0 + 0x10U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 16U, c.V1);
                }
                c.V0 = ram.ReadU32(c.V1 + 0x18CU);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1 + 396U, c.V0);
                }
                {
                    uint temp_a0 = c.A0;
                    c.A0 = c.A0 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 1, c.A0, temp_a0);
                    }
                }
                {
                    uint i = c.A0;
                    uint j = c.V0;

                    // Continues while A0 < M, compared as signed.
                    c.V0 = (int)i < (int)j ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 4, 2, c.V0, i, j);
                    }
                }
            } while (c.V0 != 0U);
        }
        // A0 = word at 0x80065D5C; when it is zero neither call below is made.
        c.V0 = 0x80060000U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = ram.ReadU32(c.V0 + 0x5D5CU);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V0 + 23900U, c.A0);
        }
        if (c.A0 != 0U) {
            // func_800214B8 gets the global word as A0 and the object as A1, and it compares
            // entries against the object's +4 word.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            // RA is set to the guest address after the call, the value a jump-and-link would leave
            // there.
            c.RA = 0x80021450U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800214B8(c, m);
            // A nonzero V0 means func_800214B8 found a match; func_80021530 is then called with
            // the object in A0.
            if (c.V0 != 0U) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x80021460U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80021530(c, m);
            }
        }
        // RA and S0 come back from the prologue's frame slots, since the code above overwrote S0
        // and the calls set RA.
        c.RA = ram.ReadU32(c.SP + 0x14U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        }
        c.S0 = ram.ReadU32(c.SP + 0x10U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }
        // V0 is 0xFFFFFF01 on return on every path, whatever the calls left in V0.
        c.V0 = 0xFFFFFF01U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        {
            uint temp_sp = c.SP;
            c.SP = c.SP + 0x18U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);
            }
        }
    }

    /// <summary>
    /// S0 = 0x80065C90 serves as a base, so +0xCC is the word at 0x80065D5C that func_80021330
    /// tests, and +0xD0 is the word at 0x80065D60. While func_8002157C runs, the +0xD0 word holds
    /// the +0xCC value. Its earlier value waits in S1, which is callee-saved under the MIPS
    /// convention, and is written back after the call. Returns V0 = 0xFFFFFF01.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80021474(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        uint temp_sp_2;

        temp_sp_2 = c.SP;
        // Opens a 0x20-byte frame with S0 at SP+0x10, S1 at SP+0x14 and RA at SP+0x18, read back
        // in the same slots before returning.
        c.SP = c.SP - 0x20U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp_2);
        }
        ram.WriteU32(c.SP + 0x10U, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }
        c.S0 = 0x80060000U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        {
            uint temp_s0 = c.S0;
            c.S0 = c.S0 + 0x5C90U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 23696, c.S0, temp_s0);
            }
        }
        ram.WriteU32(c.SP + 0x18U, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 24U, c.RA);
        }
        ram.WriteU32(c.SP + 0x14U, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        }
        c.V0 = ram.ReadU32(c.S0 + 0xCCU);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 204U, c.V0);
        }
        // S1 must be loaded before the next store overwrites the +0xD0 word, or the old value
        // would be lost.
        c.S1 = ram.ReadU32(c.S0 + 0xD0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.S0 + 208U, c.S1);
        }
        ram.WriteU32(c.S0 + 0xD0U, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 208U, c.V0);
        }
        c.RA = 0x8002149CU;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8002157C(c, m);
        // Writes back the +0xD0 value saved in S1 before the call.
        ram.WriteU32(c.S0 + 0xD0U, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.S0 + 208U, c.S1);
        }
        c.RA = ram.ReadU32(c.SP + 0x18U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24U, c.RA);
        }
        c.S1 = ram.ReadU32(c.SP + 0x14U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        }
        c.S0 = ram.ReadU32(c.SP + 0x10U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }
        c.V0 = 0xFFFFFF01U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        {
            uint temp_sp = c.SP;
            c.SP = c.SP + 0x20U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
            }
        }
    }

    /// <summary>
    /// Leaf routine with no stack frame. A0 points to an object whose +0x10 word is header H, and
    /// A1 points to an object whose +4 word is the key. It scans the K words from H+0x194, where K
    /// is the word at H+0x190. A word with bit 0 set is compared with the key directly; any other
    /// word is read as a pointer and its +4 word is compared. Returns V0 = 1 on the first match,
    /// and 0 when nothing matches or K &lt;= 0, in which case the key is never read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800214B8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V1 = ram.ReadU32(c.A0 + 0x10U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
        }
        c.V0 = ram.ReadU32(c.V1 + 0x190U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 400U, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
        } else {
            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            // A1 is replaced by the key value itself; A3 keeps the count K and A2 walks the table.
            c.A1 = ram.ReadU32(c.A1 + 0x4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1 + 4U, c.A1);
            }
            c.A3 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 2, c.A3);
            }
            c.A2 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 3, c.A2);
            }
            do {
                Interrupts.Poll(c, m);
                // A2 moves up by 4 each pass, so entry i is read from H + 0x194 + 4 * i; for
                // example, i = 2 reads H + 0x19C.
                c.V1 = ram.ReadU32(c.A2 + 0x194U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2 + 404U, c.V1);
                }
                {
                    uint i = c.V1;
                    uint j = 1U;

                    c.V0 = i & j;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 1, c.V0, c.V1);
                }
                // Bit 0 set marks an entry compared as it stands; bit 0 clear means the entry is a
                // record pointer.
                if (c.V0 != 0U) {
                    if (c.V1 == c.A1) {
                        {
                            uint temp_a2 = c.A2;
                            // A2 still steps before the return, but func_80021330 reads only V0
                            // after the call.
                            c.A2 = c.A2 + 4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 4, c.A2, temp_a2);
                            }
                        }
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        return;
                    } else {
                        {
                            uint temp_a2 = c.A2;
                            c.A2 = c.A2 + 4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 4, c.A2, temp_a2);
                            }
                        }
                        {
                            uint temp_a0 = c.A0;
                            c.A0 = c.A0 + 1U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, 1, c.A0, temp_a0);
                            }
                        }
                    }
                } else {
                    // Loads the pointed-to record's +4 word for comparison with the key.
                    c.V0 = ram.ReadU32(c.V1 + 0x4U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
                    }
                    if (c.V0 != c.A1) {
                        {
                            uint temp_a2 = c.A2;
                            c.A2 = c.A2 + 4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 4, c.A2, temp_a2);
                            }
                        }
                        {
                            uint temp_a0 = c.A0;
                            c.A0 = c.A0 + 1U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, 1, c.A0, temp_a0);
                            }
                        }
                    } else {
                        {
                            uint temp_a2 = c.A2;
                            c.A2 = c.A2 + 4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 4, c.A2, temp_a2);
                            }
                        }
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        return;
                    }
                }
                {
                    uint i = c.A0;
                    uint j = c.A3;

                    // Continues while the count of checked entries A0 < K, compared as signed.
                    c.V0 = (int)i < (int)j ? 1U : 0U;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 7, c.V0, c.A0, c.A3);
                }
            } while (c.V0 != 0U);
        }
        // None of the K entries matched.
        c.V0 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
