/*
 * Sets up and tears down two heap blocks tied to a global record at 0x80068E98, and reads a status
 * from a structure reached through another global. All work is done on an emulated register set
 * (CpuContext) and memory (PSMemory), and each step is also reported to PgxpCpu when
 * Pgxp.CpuTracking is on. func_8002049C allocates a 54912-byte block and an 828-byte block and
 * stores their pointers in the record. It then chains 96 entries of 572 bytes inside the large
 * block and fills an eight-pair table. func_800205F4 frees those same two pointers, so it pairs
 * with a successful func_8002049C. Each method leaves its result in V0.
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
        /// Allocates both blocks, builds the 96-entry chain and the eight-pair table, and leaves a
        /// result in V0. That result is 0xFFFFFFF1 (-15 signed) if either malloc returned 0, and
        /// 0xFFFFFF01 otherwise. S0, S1 and RA are saved in a 32-byte frame and restored on both
        /// paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002049C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Opens a 32-byte frame. The saves at +16, +20 and +24 keep S0, S1 and RA across the
            // two malloc calls, which overwrite RA.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, c.SP + 32);
            mem.WriteU32(c.SP + 24,c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20,c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16,c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Clears the word at 0x80060A90 before allocating. func_800205F4 clears the same word
            // between its two free calls.
            c.At = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 2704,(uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 2704,0);
            // 54912 is exactly 96 × 572, the size of the chain built below.
            c.A0 = 54912;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 54912, c.A0, 0);
            // Puts the address that follows the call into RA, as the call instruction would,
            // before handing control to malloc.
            c.RA = 2147615932;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            malloc(c, m);
            // A0 is set for the second malloc before the first result is stored; the stores in
            // between leave A0 alone.
            c.A0 = 828;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint start_s0 = c.S0;
            // S1 = 0x80070000 - 29032 = 0x80068E98, the base of the global record. The large
            // block's pointer goes to S1+4, and the 828-byte block's pointer to S1+0.
            c.S1 = c.S0 - 29032;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, unchecked((short)-29032), c.S1, start_s0);
            mem.WriteU32(c.S1 + 4,c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            c.RA = 2147615952;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            malloc(c, m);
            // Reloads the first pointer so both results can be tested together after the second
            // call.
            c.V1 = mem.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            mem.WriteU32(c.S0 - 29032,(uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 - 29032, c.A0);
            // A1 starts at 0 when the first allocation succeeded, giving the loop counter its
            // initial value.
            if(c.V1 != 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            // A null from either call skips all setup and goes to the register restore with V0 =
            // -15.
            if(c.V1 == 0 || c.A0 == 0)
            {
                c.V0 = 4294967281;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // From here S0 addresses the record. T1 points at its header at +72, and T0 holds
                // the offset of the next entry (572). A3 walks 48-byte slots starting at +3612,
                // and A2 holds the current entry's offset.
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                uint start_s0_01 = c.S0;
                c.T1 = c.S0 + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 16, unchecked((short)72), c.T1, start_s0_01);
                c.T0 = 572;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                uint start_s0_02 = c.S0;
                c.A3 = c.S0 + 3612;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, unchecked((short)3612), c.A3, start_s0_02);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                uint start_s0_03 = c.S0;
                c.V0 = c.S0 + 3504;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)3504), c.V0, start_s0_03);
                // The header at S0+72..+84 becomes {2, large block, 0, 0}. The 828-byte block's
                // word at +8 is set to point at S0+3504.
                mem.WriteU32(c.S0 + 80,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 80,0);
                mem.WriteU32(c.S0 + 84,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 84,0);
                mem.WriteU32(c.A0 + 8,(uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 72,(uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 72, c.V0);
                mem.WriteU32(c.S0 + 76,(uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 76, c.V1);
                // Visits entries i = 0..95 at large block + 572·i. Each entry gets 0 at +0, its
                // own slot S0+3612+48·i at +8, the header address at +68, and 0 at +76. Entry i
                // gets the address of entry i+1 at +72, forming a forward chain. For example, i=0
                // stores block+572 and i=94 stores block+54340.
                while (true)
                {
                    // Runs the runtime's interrupt poll once per pass.
                    RecompOne.Runtime.Interrupts.Poll(c, m);

                    c.V0 = mem.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                    // V1 = large block + A2, the address of entry i.
                    uint v0_jal_15_origin = c.V0;
                    uint v0_jal_15_target = c.A2;
                    c.V1 = v0_jal_15_origin + v0_jal_15_target;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, v0_jal_15_origin, v0_jal_15_target);
                    uint a1 = c.A1;
                    // The test uses A1 before it is incremented, so only the last entry, i = 95,
                    // fails it.
                    c.V0 = (int)c.A1 < 95 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)95), c.V0, a1);
                    mem.WriteU32(c.V1 + 8,(uint)(c.A3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 8, c.A3);
                    mem.WriteU32(c.V1,(uint)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1,0);
                    mem.WriteU32(c.V1 + 68,(uint)(c.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 68, c.T1);
                    // For the last entry, the next link at +72 is 0, which ends the chain.
                    if(c.V0 == 0)
                    {
                        mem.WriteU32(c.V1 + 76,(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 76,0);
                        mem.WriteU32(c.V1 + 72,(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 72,0);
                    }
                    else
                    {
                        mem.WriteU32(c.V1 + 76,(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 76,0);
                        // T0 already equals 572·(i+1), so adding it to the reloaded block pointer
                        // gives the next entry's address.
                        c.V0 = mem.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                        uint v0_addu_32_origin = c.V0;
                        uint v0_addu_32_target = c.T0;
                        c.V0 = v0_addu_32_origin + v0_addu_32_target;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, v0_addu_32_origin, v0_addu_32_target);
                        mem.WriteU32(c.V1 + 72,(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 72, c.V0);
                    }
                    uint start_t0 = c.T0;
                    c.T0 = c.T0 + 572;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)572), c.T0, start_t0);
                    uint start_a3 = c.A3;
                    c.A3 = c.A3 + 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)48), c.A3, start_a3);
                    uint start_a1 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, start_a1);
                    uint a1_next = c.A1;
                    // The loop stops once A1 reaches 96. A2 advances only when another pass
                    // follows, so at the top of each pass it equals A1·572.
                    c.V0 = (int)c.A1 < 96 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)96), c.V0, a1_next);
                    if(c.V0 == 0) break;
                    uint start_a2 = c.A2;
                    c.A2 = c.A2 + 572;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)572), c.A2, start_a2);
                }
                uint start_a2_01 = c.A2;
                c.A2 = c.A2 + 572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)572), c.A2, start_a2_01);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // Fills a second table of eight 8-byte pairs starting at S1+8 (0x80068EA0),
                // setting each to {2, 0}. A0 runs 4 bytes ahead of V1 to reach each pair's second
                // word. The last pair ends at S1+72, where the header begins.
                c.A2 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint start_v0 = c.V0;
                c.V0 = c.V0 - 29024;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-29024), c.V0, start_v0);
                uint start_v0_01 = c.V0;
                c.A0 = c.V0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)4), c.A0, start_v0_01);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    mem.WriteU32(c.V1,(uint)(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                    mem.WriteU32(c.A0,(uint)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0,0);
                    uint start_a0 = c.A0;
                    c.A0 = c.A0 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, start_a0);
                    uint start_a1_01 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, start_a1_01);
                    uint a1_next_01 = c.A1;
                    c.V0 = (int)c.A1 < 8 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)8), c.V0, a1_next_01);
                    if(c.V0 == 0) break;
                    uint start_v1 = c.V1;
                    c.V1 = c.V1 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, start_v1);
                }
                uint start_v1_01 = c.V1;
                c.V1 = c.V1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, start_v1_01);
                // Reloads the 828-byte block's pointer from 0x80068E98 before each store and
                // zeroes its words at +0, +68, +76 and +72. The +8 link written earlier is left in
                // place.
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.V1 - 29032);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                mem.WriteU32(c.V0,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0,0);
                c.V0 = mem.ReadU32(c.V1 - 29032);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                mem.WriteU32(c.V0 + 68,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 68,0);
                c.V0 = mem.ReadU32(c.V1 - 29032);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                mem.WriteU32(c.V0 + 76,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 76,0);
                c.V1 = mem.ReadU32(c.V1 - 29032);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 29032, c.V1);
                // This 0xFFFFFF01 (-255 signed) is the value left in V0 on success. It is the same
                // constant func_80020638 returns when its tested word is nonzero.
                c.V0 = 4294967041;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.V1 + 72,(uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 72,0);
            }
            // Both paths meet here and restore RA, S1, S0 and SP from the frame.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint start_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, start_sp);
        }
        /// <summary>
        /// Frees the large block stored at 0x80068E9C first, then the 828-byte block stored at
        /// 0x80068E98. The word at 0x80060A90 is cleared between the two calls. The frame is 24
        /// bytes, holding S0 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800205F4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + 24);
            mem.WriteU32(c.SP + 16,c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the 0x80070000 base across the first free, so the second pointer can be
            // read afterwards. V0 is used only for the first load.
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint start_s0 = c.S0;
            c.V0 = c.S0 - 29032;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)-29032), c.V0, start_s0);
            mem.WriteU32(c.SP + 20,c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
            // RA is given the address that follows each call, as the call instruction would.
            c.RA = 2147616276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            free(c, m);
            c.A0 = mem.ReadU32(c.S0 - 29032);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 29032, c.A0);
            c.At = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 2704,(uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 2704,0);
            c.RA = 2147616296;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            free(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint start_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, start_sp);
        }
        /// <summary>
        /// Loads the structure pointer stored at 0x80061044 and writes its word at +8, shifted left
        /// by 8, to 0x80068EF8. It then returns in V0 0xFFFFFF01 (-255) if the structure's word at
        /// +4 is nonzero, else 0xFFFFFFF2 (-14). It uses no stack frame and makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020638(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 + 4164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4164, c.A0);
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v0_sll_10_origin = c.V0;
            // Shifting by 8 multiplies by 256 and drops the top 8 bits. A stored 3 becomes 768,
            // and so does 0x01000003.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v0_sll_10_origin);
            // 0x80070000 - 28936 = 0x80068EF8, which is 0x60 bytes past the record base 0x80068E98
            // used by the other two methods.
            mem.WriteU32(c.V1 - 28936,(uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28936, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            // The default of -14 is set first and is replaced only on the nonzero branch.
            c.V0 = 4294967282;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if(c.V1 != 0)
            {
                c.V0 = 4294967041;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
    }
}
