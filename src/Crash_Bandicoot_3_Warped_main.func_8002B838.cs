/*
 * Builds six words at A2+4128 from the position words at A1 and from offsets in a record reached
 * through A0's word at +8. It then walks a table of entry pointers held in a fixed global block.
 * Each entry is first tested by func_8003191C against those six words. Each entry that passes is
 * handed to func_8001B328, together with the A0 argument and data taken from the entry. S0–S7 and
 * RA are saved in a 56-byte stack frame on entry and reloaded before returning. The function
 * always leaves V0 = 0.
 */
namespace Recompiled
{
    public static unsafe partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B838(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
    // Casts to PSMemory so reads and writes go through the concrete memory type; if the IMemory
    // passed in is any other type, the cast throws InvalidCastException.
    var ps = (RecompOne.Runtime.Memory.PSMemory)m;
    uint _SP = c.SP;
    // Opens the 56-byte frame. Bytes 16 to 48 hold S0–S7 and RA, and the epilogue reloads them
    // from the same offsets, so the two lists must stay paired.
    c.SP = c.SP - 56;
    // Each CpuTracking guard repeats the operation just done for PgxpCpu, passing register numbers
    // and the before and after values. These calls only record and do not change c or memory.
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-56), c.SP, _SP);
    ps.WriteU32(c.SP + 40, c.S6);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 40, c.S6);
    // S6 keeps the caller's A0 for the whole function, because A0 is reused for the global base
    // and for call arguments. It is later passed back as the first argument of func_8001B328.
    c.S6 = c.A0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
    c.V0 = 2147942400;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
    uint _V0 = c.V0;
    // A0 becomes the global base 0x80070000 - 29032. Offset 92 from this base holds the entry
    // count, and offset 912 starts the pointer table.
    c.A0 = c.V0 - 29032;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)(-29032), c.A0, _V0);
    ps.WriteU32(c.SP + 48, c.RA);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48, c.RA);
    ps.WriteU32(c.SP + 44, c.S7);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 44, c.S7);
    ps.WriteU32(c.SP + 36, c.S5);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36, c.S5);
    ps.WriteU32(c.SP + 32, c.S4);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4);
    ps.WriteU32(c.SP + 28, c.S3);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
    ps.WriteU32(c.SP + 24, c.S2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
    ps.WriteU32(c.SP + 20, c.S1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
    ps.WriteU32(c.SP + 16, c.S0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
    // A count of zero skips all work: nothing is written at A2+4128 and no callee runs.
    c.V0 = ps.ReadU32(c.A0 + 92);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 92, c.V0);
    // This test is for exactly zero, so a count with the top bit set still builds the six words;
    // only the signed check further down stops the loop for such a value.
    if (c.V0 == 0)
    {
        uint _A2 = c.A2;
        c.S5 = c.A2 + 4128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 6, (short)4128, c.S5, _A2);
    }
    else
    {
        uint _A2 = c.A2;
        c.S5 = c.A2 + 4128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 6, (short)4128, c.S5, _A2);
        // Each box word is a position word from A1 plus an offset from the record at [S6+8]
        // (offsets 48 and 56 to 68); the second word, A1+4, is stored as it is, and offset 52 is
        // not read. The results go to A2+4128 (S5) as six consecutive words. For example,
        // position 1000 plus offset 0xFFFFFF38 (-200) stores 800, because the uint add wraps like
        // a signed add.
        c.V1 = ps.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        c.V0 = ps.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 48);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 48, c.V1);
        uint _V0_1 = c.V0;
        uint _V1 = c.V1;
        c.V0 = _V0_1 + _V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _V0_1, _V1);
        ps.WriteU32(c.A2 + 4128, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4128, c.V0);
        c.V0 = ps.ReadU32(c.A1 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        ps.WriteU32(c.S5 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 4, c.V0);
        c.V1 = ps.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        c.V0 = ps.ReadU32(c.A1 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 56);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 56, c.V1);
        uint _V0_2 = c.V0;
        uint _V1_1 = c.V1;
        c.V0 = _V0_2 + _V1_1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _V0_2, _V1_1);
        ps.WriteU32(c.S5 + 8, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 8, c.V0);
        c.V1 = ps.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        c.V0 = ps.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 60, c.V1);
        uint _V0_3 = c.V0;
        uint _V1_2 = c.V1;
        c.V0 = _V0_3 + _V1_2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _V0_3, _V1_2);
        ps.WriteU32(c.S5 + 12, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 12, c.V0);
        c.V1 = ps.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        c.V0 = ps.ReadU32(c.A1 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 64);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 64, c.V1);
        uint _V0_4 = c.V0;
        uint _V1_3 = c.V1;
        c.V0 = _V0_4 + _V1_3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _V0_4, _V1_3);
        ps.WriteU32(c.S5 + 16, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 16, c.V0);
        c.V1 = ps.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        c.V0 = ps.ReadU32(c.A1 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 68);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 68, c.V1);
        uint _V0_5 = c.V0;
        uint _V1_4 = c.V1;
        c.V0 = _V0_5 + _V1_4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _V0_5, _V1_4);
        ps.WriteU32(c.S5 + 20, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 20, c.V0);
        // The count is read again here rather than reused from the earlier read. A change to the
        // word at base+92 between the two reads therefore affects the loop bound.
        c.V0 = ps.ReadU32(c.A0 + 92);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 92, c.V0);
        // This is a signed test, so a count of 0x80000000 or above counts as negative and no entry
        // is visited.
        if (unchecked((int)c.V0 <= 0))
        {
            c.S2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
        }
        else
        {
            c.S2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
            // S7 keeps the base for re-reading the count. S4 walks the table: on pass n it equals
            // base + 4n, so its word at +912 is the n-th entry pointer.
            c.S7 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 4, c.S7);
            c.S4 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 23, c.S4);
            do
            {
                // Interrupts are polled once per entry, before that entry's pointer is read.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S0 = ps.ReadU32(c.S4 + 912);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S4 + 912, c.S0);
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
                uint _S0 = c.S0;
                // S1 = entry + 8 and S3 = the word at entry + 4. Both are kept in saved registers
                // so they survive the call to func_8003191C.
                c.S1 = c.S0 + 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 16, (short)8, c.S1, _S0);
                c.S3 = ps.ReadU32(c.S0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.S0 + 4, c.S3);
                c.A1 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
                c.RA = 0x8002B930;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Called with A0 = the six words at S5 and A1 = entry + 8. The entry is handled
                // further only when it returns a nonzero V0.
                func_8003191C(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = ps.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
                    uint _V0_6 = c.V0;
                    // The low three bits of the entry's first word choose A3. For example, a word
                    // of 0x10 gives 0, so A3 = entry + 8; a word of 0x13 gives 3, so A3 stays 0.
                    c.V0 = c.V0 & 7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)7, c.V0, _V0_6);
                    if (c.V0 != 0)
                    {
                        c.A3 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                    }
                    else
                    {
                        c.A3 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                        c.A3 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                    }
                    // func_8001B328 receives the caller's A0, the six-word block, the word at
                    // entry + 4, and either entry + 8 or 0 as chosen above.
                    c.A0 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 22, c.A0);
                    c.A1 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 19, c.A2);
                    c.RA = 0x8002B960;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    func_8001B328(c, m);
                }
                // The count comes from base+92 on every pass, so the loop bound follows any change
                // made to it by the two callees.
                c.V0 = ps.ReadU32(c.S7 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + 92, c.V0);
                uint _S2 = c.S2;
                c.S2 = c.S2 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, _S2);
                uint _S2_1 = c.S2;
                uint _V0_7 = c.V0;
                // Signed compare after the increment. With a count of 3, S2 runs 0, 1, 2. After
                // the third entry S2 becomes 3, and 3 < 3 fails, so the loop ends having visited
                // table slots +912, +916 and +920.
                c.V0 = (int)_S2_1 < (int)_V0_7 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, c.V0, _S2_1, _V0_7);
                if (c.V0 == 0)
                {
                    break;
                }
                uint _S4 = c.S4;
                // The step to the next table slot happens only when the loop goes on, after the
                // count check.
                c.S4 = c.S4 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, (short)4, c.S4, _S4);
            }
            while (true);
            uint _S4_1 = c.S4;
            c.S4 = c.S4 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, (short)4, c.S4, _S4_1);
        }
    }
    // The return value is 0 on every path, whether the count was zero, negative or positive.
    c.V0 = 0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
    // Reloads RA and S0–S7 from the frame in the reverse of the order they were saved. Changes
    // made to these registers inside the body, including S2, S4 and S5, do not reach the caller.
    c.RA = ps.ReadU32(c.SP + 48);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48, c.RA);
    c.S7 = ps.ReadU32(c.SP + 44);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 44, c.S7);
    c.S6 = ps.ReadU32(c.SP + 40);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 40, c.S6);
    c.S5 = ps.ReadU32(c.SP + 36);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36, c.S5);
    c.S4 = ps.ReadU32(c.SP + 32);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
    c.S3 = ps.ReadU32(c.SP + 28);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
    c.S2 = ps.ReadU32(c.SP + 24);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 = ps.ReadU32(c.SP + 20);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = ps.ReadU32(c.SP + 16);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
    uint _SP_1 = c.SP;
    // Closes the 56-byte frame, putting SP back to its value on entry.
    c.SP = c.SP + 56;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)56, c.SP, _SP_1);
        }
    }
}
