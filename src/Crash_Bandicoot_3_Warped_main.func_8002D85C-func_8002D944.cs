/*
 * Five routines that work on fixed RAM through the CPU context they are given, and each register
 * step is repeated to PgxpCpu when Pgxp.CpuTracking is on. func_8002D8C8 resets a block at
 * 0x80068E98 (0x80070000 - 29032): the count at +92 becomes zero and the cursor at +88 points to
 * the block's own +1200. func_8002D85C pops that count, reads the pointer at +912 plus four times
 * the new count, and moves the +88 cursor back by 32 or 68 bytes depending on a tag in the word
 * that pointer addresses. func_8002D8E0 stores three addresses near GP and copies 32 words to the
 * last of them, while func_8002D944 range-checks two arguments before dispatching a call.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Pops one entry from the stack that func_8002D8C8 resets. When the count is non-zero, V0
        /// ends as 0x80070000 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D85C(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if the IMemory passed in is not a
            // PSMemory.
            var ms = (PSMemory)m;
            // 8002d85c
            c.V0 = 2147942400u;
            // Each Pgxp line repeats the step just done, with MIPS register numbers (2 = V0, 3 =
            // V1, 4 = A0), so PGXP can follow the value.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint tlui1 = c.V0;
            c.V1 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -29032, c.V1, tlui1); }
            uint tlw2 = ms.ReadU32(c.V1 + 92u);
            c.V0 = tlw2;

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 92u, c.V0); }
            // Empty stack: only V0 changes, to 0 - 1 = 0xFFFFFFFF, and nothing is written back, so
            // a stored count of zero stays zero.
            if (c.V0 == 0)
            {
                uint taddiu3 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, taddiu3); }
            }
            else
            {
                uint taddiu4 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, taddiu4); }
                // The count is decremented and stored before it is used as an index, so a count of
                // 3 reads the slot at base + 912 + 2 * 4 = base + 920.
                ms.WriteU32(c.V1 + 92u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 92u, c.V0); }
                uint tsll5 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tsll5); }
                uint taddu6 = c.V0;
                uint taddu7 = c.V1;
                c.V0 = taddu6 + taddu7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,taddu6,taddu7); }
                uint tlw8 = ms.ReadU32(c.V0 + 912u);
                c.V0 = tlw8;

                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 912u, c.V0); }
                // The slot holds a pointer. Only the low three bits of the word it points to (A0)
                // decide how far the cursor moves.
                uint tlw9 = ms.ReadU32(c.V0);
                c.V0 = tlw9;

                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint tlw10 = ms.ReadU32(c.V1 + 88u);
                c.V1 = tlw10;

                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 88u, c.V1); }
                uint tandi11 = c.V0;
                c.A0 = c.V0 & 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, 7, c.A0, tandi11); }
                // Tag 0 moves the cursor read from base + 88 back by 32 bytes and tag 1 moves it
                // back by 68. Tags 2 to 7 store it back unchanged through the early return.
                if (c.A0 == 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    uint taddiu14 = c.V1;
                    c.V1 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, taddiu14); }
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint taddiu15 = c.V1;
                        c.V1 = c.V1 - 68u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -68, c.V1, taddiu15); }
                    }
                    else
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // 0x80070000 - 28944 is the same base + 88 word that was read, because
                        // 29032 - 28944 = 88.
                        ms.WriteU32(c.V0 - 28944u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 28944u, c.V1); }
                        return;
                    }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                ms.WriteU32(c.V0 - 28944u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 28944u, c.V1); }
            }
        }

        /// <summary>
        /// Sets the cursor at base + 88 to base + 1200 and the count at base + 92 to zero.
        /// func_8002D85C relies on this state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D8C8(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            // 8002d8c8
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint taddiu16 = c.V0;
            c.V0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -29032, c.V0, taddiu16); }
            uint taddiu17 = c.V0;
            c.V1 = c.V0 + 1200u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 1200, c.V1, taddiu17); }
            ms.WriteU32(c.V0 + 88u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 88u, c.V1); }
            ms.WriteU32(c.V0 + 92u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 92u, 0u); }
        }

        /// <summary>
        /// Writes 0x1F800100 to GP+612, 0x1F800180 to GP+608 and 0x1F800380 to GP+616. It then
        /// copies 32 words from 0x80064884 (0x80068000 - 14204) to 0x1F800380, the address also
        /// stored at GP+616.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D8E0(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            // 8002d8e0
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint tori18 = c.A1;
            c.A1 = c.A1 | 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 256, c.A1, tori18); }
            c.A0 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint tori19 = c.A0;
            c.A0 = c.A0 | 384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 384, c.A0, tori19); }
            c.V1 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint tori20 = c.V1;
            c.V1 = c.V1 | 896u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 896, c.V1, tori20); }
            c.T0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
            c.A3 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            uint tori21 = c.A3;
            c.A3 = c.A3 | 896u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 896, c.A3, tori21); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint taddiu22 = c.V0;
            c.A2 = c.V0 - 14204u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, -14204, c.A2, taddiu22); }
            ms.WriteU32(c.GP + 612u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.GP + 612u, c.A1); }
            ms.WriteU32(c.GP + 608u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 608u, c.A0); }
            ms.WriteU32(c.GP + 616u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 616u, c.V1); }
            // Runs exactly 32 times: T0 counts the words copied, and the loop exits after the 32nd
            // store. A3 advances only when another copy follows, so at exit it points at the last
            // word written.
            while (true)
            {
                // Interrupts are polled once per word, before its load.
                Interrupts.Poll(c, m);
                uint tlw23 = ms.ReadU32(c.A2);
                c.V0 = tlw23;

                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                uint taddiu24 = c.A2;
                c.A2 = c.A2 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 4, c.A2, taddiu24); }
                uint taddiu25 = c.T0;
                c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, taddiu25); }
                ms.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
                uint tslti26 = c.T0;
                c.V0 = ((int)(tslti26) < (32) ? 1u : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, 32, c.V0, tslti26); }
                if (c.V0 == 0)
                {
                    break;
                }
                uint taddiu27 = c.A3;
                c.A3 = c.A3 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 4, c.A3, taddiu27); }
            }

            // This extra step leaves A3 one word past the block, at 0x1F800380 + 32 * 4 =
            // 0x1F800400.
            uint taddiu28 = c.A3;
            c.A3 = c.A3 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 4, c.A3, taddiu28); }
            // V0 ends as 0xFFFFFF01, which is -255 as a signed value.
            c.V0 = 4294967041u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }

        /// <summary>
        /// Only sets V0 to 0xFFFFFF01, the same value func_8002D8E0 ends with. It touches no
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D93C(CpuContext c, IMemory m)
        {
            c.V0 = 4294967041u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D944(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            // 8002d944
            uint taddiu29 = c.SP;
            // Opens a 24-byte frame. RA is saved at SP+16 on both paths and reloaded before the
            // frame is popped, because the dispatched call overwrites RA.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, taddiu29); }
            // V0 becomes |A0|, so A0 in -31..31 passes the signed test below. For 0x80000000 the
            // negation gives 0x80000000 again, which is negative and so also passes.
            if ((int)c.A0 >= 0)
            {
                uint taddu30 = c.A0;
                c.V0 = taddu30;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            }
            else
            {
                uint mtaddu30 = c.A0;
                c.V0 = mtaddu30;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                uint tsubu31 = 0u;
                uint tsubu32 = c.V0;
                c.V0 = tsubu31 - tsubu32;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2,c.V0,tsubu31,tsubu32); }
            }
            uint tslti33 = c.V0;
            c.V0 = ((int)(tslti33) < (32) ? 1u : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, tslti33); }
            // When |A0| is 32 or more, A1 is not examined and control goes straight to the
            // epilogue.
            if (c.V0 == 0)
            {
                ms.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            }
            else
            {
                ms.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
                if ((int)c.A1 >= 0)
                {
                    uint taddu34 = c.A1;
                    c.V0 = taddu34;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                }
                else
                {
                    uint mtaddu35 = c.A1;
                    c.V0 = mtaddu35;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                    uint tsubu36 = 0u;
                    uint tsubu37 = c.V0;
                    c.V0 = tsubu36 - tsubu37;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2,c.V0,tsubu36,tsubu37); }
                }
                uint tslti38 = c.V0;
                c.V0 = ((int)(tslti38) < (32) ? 1u : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, tslti38); }
                // Example: with A0 = -5 and A1 = 20, both magnitudes are under 32. RA is then set
                // to 0x8002D980 and Dispatcher runs the routine at 0x8003BBF0. A0 and A1 were only
                // copied into V0, so the callee receives the original arguments.
                if (c.V0 != 0)
                {
                    c.RA = 2147670400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Dispatcher.Call(c, m, 2147728368u);
                }
            }
            // V0 is not restored here. After a skipped call it holds the 0 from the failed range
            // test, and otherwise it holds whatever the callee left.
            c.RA = ms.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            uint taddiu39 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, taddiu39); }
        }
    }
}
