/*
 * Scans a count-prefixed table of entry pointers at a fixed address, tests each entry against a
 * box built around a point, and returns either a fixed marker value or one more than the callee
 * result of the last entry it flagged. The function saves the callee-saved registers in an 88-byte
 * frame, then builds six words at A3+4128. It calls func_8002B9A4 once per entry, passing the box,
 * and filters each hit through flag words on the entry and on the object in A0. After the loop it
 * hands the last hit entry to func_8001B328. V0 returns the word at SP+32, which starts as the
 * marker and is overwritten by each flagged hit.
 */
namespace Recompiled
{
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;

    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B4E8(CpuContext c, IMemory m)
        {
            // The concrete memory type is used for direct word reads and writes. The interface
            // value m is still what gets passed to callees and to the interrupt poll.
            PSMemory mem = (PSMemory)m;
            uint old;
            old = c.SP;
            // Opens an 88-byte frame. Offsets 48–84 hold saved registers, 16–24 hold outgoing
            // stack arguments for the call in the loop, 32 holds the running return value and 40
            // spills T0 across that call.
            c.SP = c.SP - 88u;
            // When PGXP tracking is on, every register or memory operation is mirrored to the
            // tracker using MIPS register numbers (29 is SP, 31 is RA, 30 is FP, 16–23 are S0–S7).
            // These calls do not change the emulated state.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, old);
            // S6 is saved first because the next step overwrites it with the fourth argument.
            mem.WriteU32(c.SP + 72u, c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(22, c.SP + 72u, c.S6);
            // S6 keeps the caller's fourth argument for the whole function. The box is written at
            // S6+4128 and a counter is kept at S6+4176.
            c.S6 = c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(22, 7, c.S6);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            // A3 becomes the fixed table base 2147942400 − 29032 = 2147913368. The entry count
            // lives at base+92 and the entry pointer array starts at base+912.
            c.A3 = c.V0 - 29032u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 2, unchecked((short)-29032), c.A3, old);
            // The remaining callee-saved registers and RA are stored so the epilogue can restore
            // them whatever path is taken.
            mem.WriteU32(c.SP + 84u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 84u, c.RA);
            mem.WriteU32(c.SP + 80u, c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(30, c.SP + 80u, c.FP);
            mem.WriteU32(c.SP + 76u, c.S7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(23, c.SP + 76u, c.S7);
            mem.WriteU32(c.SP + 68u, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 68u, c.S5);
            mem.WriteU32(c.SP + 64u, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 64u, c.S4);
            mem.WriteU32(c.SP + 60u, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 60u, c.S3);
            mem.WriteU32(c.SP + 56u, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 56u, c.S2);
            mem.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            mem.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            // Reads the entry count. A zero count skips all work, including the box writes and
            // both calls.
            c.V0 = mem.ReadU32(c.A3 + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A3 + 92u, c.V0);
            // Empty table: only the marker goes into V0, and that marker is the return value.
            // S6+4128 and S6+4176 are left untouched.
            if (c.V0 == 0u)
            {
                c.S5 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(21, 4, c.S5);
                // The lui/ori pair builds 3294953472 | 13825 = 3294967297. The same value is built
                // as the initial return slot, as the initial fifth argument and as the comparison
                // target for every callee result.
                c.V0 = 3294953472u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                old = c.V0;
                c.V0 = c.V0 | 13825u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 2, (ushort)13825, c.V0, old);
            }
            else
            {
                c.S5 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(21, 4, c.S5);
                // T1 holds the marker that seeds the return slot at SP+32. If no entry is ever
                // marked, the function returns this value.
                c.T1 = 3294953472u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(9, c.T1);
                old = c.T1;
                c.T1 = c.T1 | 13825u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(9, 9, (ushort)13825, c.T1, old);
                // FP carries the fifth stack argument into every call. It starts as the marker and
                // is replaced by the callee result each time an entry is marked, so later calls
                // see the last marked result.
                c.FP = 3294953472u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(30, c.FP);
                old = c.FP;
                c.FP = c.FP | 13825u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(30, 30, (ushort)13825, c.FP, old);
                old = 0u;
                // 62500 is added on top of the larger of two second words when computing S7 below.
                c.V0 = 62500u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 0, (ushort)62500, c.V0, old);
                mem.WriteU32(c.SP + 32u, c.T1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 32u, c.T1);
                c.V1 = mem.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
                c.A0 = mem.ReadU32(c.A1 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
                old = c.A0;
                uint rhs300 = c.V1;
                // Signed difference between the second word of A1 and the second word of A2.
                c.A0 = old - rhs300;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 4, 3, c.A0, old, rhs300);
                // Both branches give S7 = max(A1[4], A2[4]) + 62500 in signed terms. Example: A2+4
                // = 1000 and A1+4 = 5000 give A0 = 4000 > 0, so S7 = 1000 + 62500 + 4000 = 67500.
                // If A1+4 were 800, A0 = −200 and S7 = 63500.
                if ((int)c.A0 <= 0)
                {
                    old = c.V1;
                    uint rhs303 = c.V0;
                    c.S7 = old + rhs303;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(23, 3, 2, c.S7, old, rhs303);
                }
                else
                {
                    old = c.V1;
                    uint rhs301 = c.V0;
                    c.S7 = old + rhs301;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(23, 3, 2, c.S7, old, rhs301);
                    old = c.S7;
                    uint rhs302 = c.A0;
                    c.S7 = old + rhs302;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(23, 23, 4, c.S7, old, rhs302);
                }
                // Builds six words at S4 = S6+4128. The first three are A2[0]−19200, A2[4] and
                // A2[8]−19200. The next three are A2[0]+19200, A2[4] plus the word at offset 64 of
                // the object pointed to by S5+8, and A2[8]+19200. Example: A2 = (1000, 2000, 3000)
                // and that word 500 give (−18200, 2000, −16200, 20200, 2500, 22200).
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2, c.V0);
                old = c.V0;
                c.V0 = c.V0 - 19200u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)-19200), c.V0, old);
                mem.WriteU32(c.S6 + 4128u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S6 + 4128u, c.V0);
                c.V0 = mem.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                old = c.S6;
                // S4 is computed after the first store, which used S6+4128 directly. Every later
                // store and both calls use S4.
                c.S4 = c.S6 + 4128u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(20, 22, unchecked((short)4128), c.S4, old);
                mem.WriteU32(c.S4 + 4u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S4 + 4u, c.V0);
                c.V0 = mem.ReadU32(c.A2 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2 + 8u, c.V0);
                old = c.V0;
                c.V0 = c.V0 - 19200u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)-19200), c.V0, old);
                mem.WriteU32(c.S4 + 8u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S4 + 8u, c.V0);
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2, c.V0);
                old = c.V0;
                c.V0 = c.V0 + 19200u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)19200), c.V0, old);
                mem.WriteU32(c.S4 + 12u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S4 + 12u, c.V0);
                c.V1 = mem.ReadU32(c.S5 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5 + 8u, c.V1);
                c.V0 = mem.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                c.V1 = mem.ReadU32(c.V1 + 64u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 64u, c.V1);
                old = c.V0;
                uint rhs304 = c.V1;
                c.V0 = old + rhs304;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, old, rhs304);
                mem.WriteU32(c.S4 + 16u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S4 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.A2 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A2 + 8u, c.V0);
                old = c.V0;
                c.V0 = c.V0 + 19200u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)19200), c.V0, old);
                mem.WriteU32(c.S4 + 20u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S4 + 20u, c.V0);
                // Adds 16 to the counter at S6+4176 once per non-empty call. Each later hit adds
                // 4096.
                c.V0 = mem.ReadU32(c.S6 + 4176u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S6 + 4176u, c.V0);
                c.S3 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(19, 0, c.S3);
                old = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, old);
                mem.WriteU32(c.S6 + 4176u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S6 + 4176u, c.V0);
                // Re-reads the count. The comparison is signed, so a count with the top bit set is
                // treated as negative and the loop is skipped.
                c.V0 = mem.ReadU32(c.A3 + 92u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A3 + 92u, c.V0);
                if ((int)c.V0 <= 0)
                {
                    // With no iterations S1 stays 0, so the final call to func_8001B328 is skipped
                    // and the marker is returned.
                    c.S1 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(17, 19, c.S1);
                }
                else
                {
                    c.S1 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(17, 19, c.S1);
                    // T0 keeps the table base for the loop. It is spilled to SP+40 before each
                    // call and reloaded after, because the callee may change it.
                    c.T0 = c.A3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(8, 7, c.T0);
                    old = c.S3;
                    // V0 = index*4 is the byte offset into the pointer array. It is recomputed at
                    // the bottom of each pass.
                    c.V0 = c.S3 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 19, 2, c.V0, old);
                    // Runs as a do-while. The guard above already ensured count > 0, and the exit
                    // test sits at the bottom of the body.
                    while (true)
                    {
                        // Gives the runtime a chance to service interrupts once per iteration, so
                        // a long table does not hold them off.
                        global::RecompOne.Runtime.Interrupts.Poll(c, m);
                        old = c.V0;
                        uint rhs305 = c.T0;
                        c.V0 = old + rhs305;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 8, c.V0, old, rhs305);
                        // S2 is the table entry pointer at base + 912 + index*4. S0 is the record
                        // pointer stored in that entry's second word, and its flag words at 168,
                        // 172, 176 and 256 drive the rest of the pass.
                        c.S2 = mem.ReadU32(c.V0 + 912u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(18, c.V0 + 912u, c.S2);
                        c.A0 = 3294953472u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, c.A0);
                        c.S0 = mem.ReadU32(c.S2 + 4u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(16, c.S2 + 4u, c.S0);
                        c.V1 = mem.ReadU32(c.S0 + 172u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S0 + 172u, c.V1);
                        c.V0 = 4194304u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        old = c.V1;
                        uint rhs306 = c.V0;
                        // Bit 4194304 (0x400000) of the record's word at 172 chooses the sixth
                        // stack argument.
                        c.V1 = old & rhs306;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, old, rhs306);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Both branches build the marker in A0. Only when the bit is clear is it
                        // replaced by S7, the raised bound computed before the loop.
                        if (c.V1 != 0u)
                        {
                            old = c.A0;
                            c.A0 = c.A0 | 13825u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(4, 4, (ushort)13825, c.A0, old);
                        }
                        else
                        {
                            old = c.A0;
                            c.A0 = c.A0 | 13825u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(4, 4, (ushort)13825, c.A0, old);
                            c.A0 = c.S7;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(4, 23, c.A0);
                        }
                        // Stack arguments five and six go at SP+16 and SP+20, following the o32
                        // layout in which the first four arguments travel in A0–A3.
                        mem.WriteU32(c.SP + 16u, c.FP);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(30, c.SP + 16u, c.FP);
                        mem.WriteU32(c.SP + 20u, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.SP + 20u, c.A0);
                        c.V0 = mem.ReadU32(c.S0 + 172u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                        old = c.V0;
                        c.V0 = c.V0 & 512u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, (ushort)512, c.V0, old);
                        // Bit 512 of the word at 172 decides the seventh argument at SP+24: the
                        // address S0+156 when set, or 0 when clear.
                        if (c.V0 == 0u)
                        {
                            old = c.S0;
                            c.V0 = c.S0 + 156u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 16, unchecked((short)156), c.V0, old);
                            mem.WriteU32(c.SP + 24u, 0u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, c.SP + 24u, 0u);
                        }
                        else
                        {
                            old = c.S0;
                            c.V0 = c.S0 + 156u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 16, unchecked((short)156), c.V0, old);
                            mem.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        }
                        // The call receives the entry S2, the box S4 and the constants 1 and 1 in
                        // A2 and A3.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 18, c.A0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        c.A3 = c.A2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(7, 6, c.A3);
                        mem.WriteU32(c.SP + 40u, c.T0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(8, c.SP + 40u, c.T0);
                        // RA is loaded with the return address a MIPS jal would leave, so the
                        // callee sees the same link value.
                        c.RA = 2147661420u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_8002B9A4(c, m);
                        c.V1 = 3294953472u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        old = c.V1;
                        // V1 is rebuilt as the marker to test whether the callee found nothing.
                        c.V1 = c.V1 | 13825u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, (ushort)13825, c.V1, old);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 2, c.A1);
                        // Restores the table base. The loop exit test below reads the count
                        // through T0.
                        c.T0 = mem.ReadU32(c.SP + 40u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(8, c.SP + 40u, c.T0);
                        // A marker result leaves this entry without effect: S1, FP, the return
                        // slot and the counter keep their values.
                        if (c.A1 == c.V1)
                        {
                            c.V1 = 131072u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 131072u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            // Bit 131072 (0x20000) of the record's word at 172 gates the whole
                            // filter-and-mark chain. Without it, the entry still counts as a hit
                            // below, but it is never marked.
                            c.V0 = mem.ReadU32(c.S0 + 172u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                            old = c.V0;
                            uint rhs307 = c.V1;
                            c.V0 = old & rhs307;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Bitwise(2, 2, 3, c.V0, old, rhs307);
                            if (c.V0 != 0u)
                            {
                                // Bit 16 of the word at S5+256 forces the shape check. Without
                                // that bit the check runs only when the word at S5+264 equals 5.
                                // The V0 = 5 written in both branches is that comparison value.
                                c.V0 = mem.ReadU32(c.S5 + 256u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S5 + 256u, c.V0);
                                old = c.V0;
                                c.V0 = c.V0 & 16u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 2, (ushort)16, c.V0, old);
                                bool skipShapeCheck;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    skipShapeCheck = false;
                                }
                                else
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    c.V1 = mem.ReadU32(c.S5 + 264u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(3, c.S5 + 264u, c.V1);
                                    skipShapeCheck = c.V1 != c.V0;
                                }
                                bool checkOther = false;
                                if (!skipShapeCheck)
                                {
                                    // Follows S0+12, then +16, and reads the word at +4. The value
                                    // 768 there selects the flag test at S0+176.
                                    c.V0 = mem.ReadU32(c.S0 + 12u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                                    c.V0 = mem.ReadU32(c.V0 + 16u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                                    c.V1 = mem.ReadU32(c.V0 + 4u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
                                    c.V0 = 768u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = mem.ReadU32(c.S0 + 176u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
                                        old = c.V0;
                                        c.V0 = c.V0 & 1042u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 2, (ushort)1042, c.V0, old);
                                        // With the 768 match, checkOther is set only when none of
                                        // bits 2, 16 and 1024 (mask 1042) is set at S0+176.
                                        checkOther = c.V0 == 0u;
                                    }
                                    if (!checkOther)
                                    {
                                        // Fallback: bit 32 of the record's word at 256 also sets
                                        // checkOther.
                                        c.V0 = mem.ReadU32(c.S0 + 256u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S0 + 256u, c.V0);
                                        old = c.V0;
                                        c.V0 = c.V0 & 32u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 2, (ushort)32, c.V0, old);
                                        checkOther = c.V0 != 0u;
                                    }
                                }
                                if (!checkOther)
                                {
                                    // If nothing above set checkOther, bit 16384 of S5+256 can
                                    // still set it. This test runs even when the shape check was
                                    // skipped.
                                    c.V0 = mem.ReadU32(c.S5 + 256u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.S5 + 256u, c.V0);
                                    old = c.V0;
                                    c.V0 = c.V0 & 16384u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, old);
                                    checkOther = c.V0 != 0u;
                                }
                                bool proceed = true;
                                if (checkOther)
                                {
                                    // Once checkOther is set, the entry proceeds only if bit 16384
                                    // of the record's word at 256 is set too. If checkOther stays
                                    // false, the entry always proceeds.
                                    c.V0 = mem.ReadU32(c.S0 + 256u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.S0 + 256u, c.V0);
                                    old = c.V0;
                                    c.V0 = c.V0 & 16384u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, old);
                                    proceed = c.V0 != 0u;
                                }
                                if (proceed)
                                {
                                    // A0 keeps the S5+256 flags for the bit-8 tests further down.
                                    c.A0 = mem.ReadU32(c.S5 + 256u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(4, c.S5 + 256u, c.A0);
                                    c.V0 = 2621440u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    old = c.A0;
                                    uint rhs308 = c.V0;
                                    // The mask 2621440 (0x280000) equals 524288 (0x80000) only
                                    // when bit 0x80000 is set and bit 0x200000 is clear. Example:
                                    // flags 0x80008 mask to 0x80000 and enter the extra tests.
                                    // Flags 0x280000 mask to 0x280000, skip them, and mark stays
                                    // true.
                                    c.V1 = old & rhs308;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Bitwise(3, 4, 2, c.V1, old, rhs308);
                                    c.V0 = 524288u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    bool mark = true;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = mem.ReadU32(c.S0 + 176u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
                                        old = c.V0;
                                        uint rhs309 = c.V1;
                                        // V1 still holds 0x80000, so this tests the same bit in
                                        // the record's word at 176. When it is set, the entry is
                                        // marked without further tests. The bit-8 value computed
                                        // in that branch is not read afterwards.
                                        c.V0 = old & rhs309;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Bitwise(2, 2, 3, c.V0, old, rhs309);
                                        if (c.V0 != 0u)
                                        {
                                            old = c.A0;
                                            c.V0 = c.A0 & 8u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, (ushort)8, c.V0, old);
                                        }
                                        else
                                        {
                                            old = c.A0;
                                            c.V0 = c.A0 & 8u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, (ushort)8, c.V0, old);
                                            // When bit 8 of the S5 flags is clear, marking needs
                                            // bit 128 of the record's word at 256.
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 67108864u;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lui(3, c.V1);
                                                c.V0 = mem.ReadU32(c.S0 + 256u);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.S0 + 256u, c.V0);
                                                old = c.V0;
                                                c.V0 = c.V0 & 128u;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Andi(2, 2, (ushort)128, c.V0, old);
                                                mark = c.V0 != 0u;
                                            }
                                            else
                                            {
                                                // When bit 8 is set, marking needs bit 67108864
                                                // (0x4000000) of the record's word at 256 instead.
                                                c.V1 = 67108864u;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lui(3, c.V1);
                                                c.V0 = mem.ReadU32(c.S0 + 256u);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.S0 + 256u, c.V0);
                                                old = c.V0;
                                                uint rhs310 = c.V1;
                                                c.V0 = old & rhs310;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Bitwise(2, 2, 3, c.V0, old, rhs310);
                                                mark = c.V0 != 0u;
                                            }
                                        }
                                    }
                                    if (mark)
                                    {
                                        c.V0 = mem.ReadU32(c.S0 + 168u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S0 + 168u, c.V0);
                                        old = c.A1;
                                        // The return slot becomes the callee result plus one.
                                        // Example: result 7 makes the function return 8, unless a
                                        // later entry is marked and overwrites it.
                                        c.T1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(9, 5, unchecked((short)1), c.T1, old);
                                        mem.WriteU32(c.SP + 32u, c.T1);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(9, c.SP + 32u, c.T1);
                                        old = c.V0;
                                        // Sets bit 16384 in the marked record's word at 168.
                                        // Nothing here clears it.
                                        c.V0 = c.V0 | 16384u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, old);
                                        mem.WriteU32(c.S0 + 168u, c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(2, c.S0 + 168u, c.V0);
                                        c.V0 = mem.ReadU32(c.S5 + 8u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S5 + 8u, c.V0);
                                        // FP takes this result, so every later call in this loop
                                        // gets it as its fifth argument.
                                        c.FP = c.A1;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Move(30, 5, c.FP);
                                        // Stores the marked record into offset 72 of the object at
                                        // S5+8. Each mark overwrites it, so the last marked record
                                        // remains.
                                        mem.WriteU32(c.V0 + 72u, c.S0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(16, c.V0 + 72u, c.S0);
                                    }
                                }
                            }
                            // Every non-marker result adds 4096 to the counter and makes this
                            // entry S1, whether or not it passed the filters. S1 therefore ends as
                            // the last entry in table order with a non-marker result.
                            c.V0 = mem.ReadU32(c.S6 + 4176u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S6 + 4176u, c.V0);
                            c.S1 = c.S2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(17, 18, c.S1);
                            old = c.V0;
                            c.V0 = c.V0 + 4096u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, unchecked((short)4096), c.V0, old);
                            mem.WriteU32(c.S6 + 4176u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S6 + 4176u, c.V0);
                        }
                        // The count is re-read through T0 on each pass, so a count changed by the
                        // callee takes effect at the next exit test.
                        c.V0 = mem.ReadU32(c.T0 + 92u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.T0 + 92u, c.V0);
                        old = c.S3;
                        c.S3 = c.S3 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, old);
                        old = c.S3;
                        uint rhs311 = c.V0;
                        // Signed set-less-than: the loop continues while index+1 < count.
                        c.V0 = (uint)((int)old < (int)rhs311 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 19, 2, c.V0, old, rhs311);
                        if (c.V0 == 0u)
                            break;
                        old = c.S3;
                        c.V0 = c.S3 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 19, 2, c.V0, old);
                    }
                    old = c.S3;
                    c.V0 = c.S3 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 19, 2, c.V0, old);
                }
                // Runs only if some entry produced a non-marker result.
                if (c.S1 != 0u)
                {
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    old = c.V0;
                    // When any of the low three bits of the entry's first word is set, the fourth
                    // argument is 0. Otherwise it is the address S1+8.
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
                    if (c.V0 != 0u)
                    {
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(7, 0, c.A3);
                    }
                    else
                    {
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(7, 0, c.A3);
                        old = c.S1;
                        c.A3 = c.S1 + 8u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(7, 17, unchecked((short)8), c.A3, old);
                    }
                    // func_8001B328 receives the A0 object, the box, the entry's second word (its
                    // record pointer) and the A3 choice above.
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 21, c.A0);
                    c.A2 = mem.ReadU32(c.S1 + 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, c.S1 + 4u, c.A2);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 20, c.A1);
                    c.RA = 2147661828u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_8001B328(c, m);
                }
                // Loads the function's result: the marker, or the last marked callee result plus
                // one.
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            }
            // Restores RA, FP and S0–S7 from the slots written in the prologue. Both the
            // empty-table path and the main path arrive here.
            c.RA = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.FP = mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.SP + 80u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 76u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 72u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 68u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 64u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 60u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 56u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            old = c.SP;
            // Releases the 88-byte frame so SP matches its value on entry.
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, old);
        }
    }
}
