/*
 * Runs a fixed chain of helper calls on a three-word block built in its own stack frame, then
 * clamps two computed results and stores them to two neighbouring global words. The caller's A0 is
 * kept in S2 and passed to the third helper. S1 holds a fixed global address used by the first,
 * second and fourth helpers. S0 points at the stack block, and several helpers get it as more than
 * one argument. After the chain, func_800160B0 is called twice; each result is written to its
 * global and overwritten with a boundary value when it falls inside a middle band.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Works on the emulated registers in c and memory in m; m must be a PSMemory because it is
        /// cast without a check. S0, S1, S2 and RA are restored and SP is set back to its entry
        /// value before returning. Each register or memory step is also reported to PgxpCpu when
        /// Pgxp.CpuTracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800399C4(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint parent_stack = c.SP;
            // Reserves an 80-byte frame. S0, S1, S2 and RA go to offsets 64, 68, 72 and 76, the
            // three-word block sits at 48 to 56, and a second scratch area starts at 16.
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)(int)-80, c.SP, parent_stack);
            ram.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(18, 4, c.S2);
            ram.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            // S1 is built in two steps from an upper half plus an offset. The same upper half
            // 2147942400 comes back later for the two result globals at offsets 20072 and 20076.
            c.S1 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(17, c.S1);
            uint astemp_1 = c.S1;
            c.S1 = c.S1 + 19700u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(17, 17, (short)19700, c.S1, astemp_1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            ram.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            uint oldStack = c.SP;
            c.S0 = c.SP + 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 29, (short)48, c.S0, oldStack);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 16, c.A2);
            // The block at SP+48 starts as 100, 0, 64 at offsets 48, 52 and 56. These stores are
            // interleaved with the RA save but all finish before the first call.
            c.V0 = 100u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 48u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 76u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 76u, c.RA);
            ram.WriteU32(c.SP + 52u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 52u, 0u);
            ram.WriteU32(c.SP + 56u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 56u, c.V0);
            // Each RA value is the address just past the matching call site, so the emulated state
            // matches what a jal would leave.
            c.RA = 2147719692u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // First call: A0 is S1, and A1 and A2 both name the same block at SP+48.
            func_80016644(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            uint astemp_2 = c.S1;
            // The third argument is S1 - 52, a second global location just below S1.
            c.A2 = c.S1 - 52u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 17, (short)(int)-52, c.A2, astemp_2);
            c.RA = 2147719708u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // Passes the caller's original A0, kept in S2, between two pointers to the block.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 18, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147719724u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016D88(c, m);
            uint oldStack_1 = c.SP;
            // SP+16 is a separate frame area. It goes to func_800165CC together with S1, then
            // becomes the first argument of the next func_80016644 call.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, oldStack_1);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147719736u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800165CC(c, m);
            uint oldStack_2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, oldStack_2);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147719752u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016644(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147719764u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The value returned in V0 becomes the first argument of the following call.
            func_800167F8(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 2, c.A0);
            // Reads the block's third word back after the calls, so whatever sits at offset 56 now
            // is passed, not necessarily the initial 64.
            c.A1 = ram.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 56u, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.RA = 2147719780u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 2, c.V1);
            uint astemp_3 = c.V1;
            c.V0 = c.V1 - 385u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, (short)(int)-385, c.V0, astemp_3);
            uint astemp_4 = c.V0;
            // Comparing V1 - 385 unsigned against 1663 tests 385 <= V1 <= 2047 in one step,
            // because values below 385 wrap to large numbers and fail. For example, V1 = 1000
            // gives 615 < 1663, so the store below replaces it with 384.
            c.V0 = (c.V0 < 1663u) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)1663, c.V0, astemp_4);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            // The raw result is stored first, and the branches below may overwrite the same word.
            ram.WriteU32(c.At + 20072u, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.At + 20072u, c.V1);
            bool storeFirst = true;
            // Net effect on the first global: 385 to 2047 becomes 384, 2048 to 3711 becomes 3712,
            // and 0 to 384 or 3712 and above stay as returned.
            if (c.V0 != 0u)
            {
                c.V0 = 384u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 384u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                uint astemp_5 = c.V1;
                c.V0 = c.V1 - 2048u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, (short)(int)-2048, c.V0, astemp_5);
                uint astemp_6 = c.V0;
                // Second band test, 2048 <= V1 <= 3711. V1 = 3000 gives 952 < 1664, so 3712 is
                // stored, while V1 = 4000 gives 1952 and the raw value stays.
                c.V0 = (c.V0 < 1664u) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 2, (ushort)1664, c.V0, astemp_6);
                if (c.V0 == 0u)
                {
                    c.V0 = 3712u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Clearing storeFirst skips the overwrite and keeps the raw value already
                    // written.
                    storeFirst = false;
                }
                else
                {
                    c.V0 = 3712u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
            }
            if (storeFirst)
            {
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At + 20072u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.At + 20072u, c.V0);
            }
            // The second func_800160B0 call uses the block's first two words, offsets 48 and 52,
            // as read after the helper chain.
            c.A0 = ram.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 48u, c.A0);
            c.A1 = ram.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 52u, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.RA = 2147719848u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 2, c.V1);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            uint astemp_7 = c.A0;
            c.A0 = c.A0 + 20076u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, (short)20076, c.A0, astemp_7);
            uint astemp_8 = c.V1;
            c.V0 = c.V1 - 513u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, (short)(int)-513, c.V0, astemp_8);
            uint astemp_9 = c.V0;
            // Tests 513 <= V1 <= 2047 as V1 - 513 < 1535; inside this band the value becomes 512.
            c.V0 = (c.V0 < 1535u) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)1535, c.V0, astemp_9);
            bool storeSecond = true;
            // Both paths first store the raw result to the word at 20076. The layout matches the
            // first result but with bounds 512 and 3584: 513 to 2047 becomes 512, 2048 to 3583
            // becomes 3584, and anything else stays. For example, V1 = 2500 gives 452 < 1536, so
            // 3584 is written.
            if (c.V0 == 0u)
            {
                ram.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.A0, c.V1);
                uint astemp_10 = c.V1;
                c.V0 = c.V1 - 2048u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, (short)(int)-2048, c.V0, astemp_10);
                uint astemp_11 = c.V0;
                c.V0 = (c.V0 < 1536u) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 2, (ushort)1536, c.V0, astemp_11);
                if (c.V0 == 0u)
                {
                    c.V0 = 3584u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Outside both bands the overwrite is skipped, keeping the raw value.
                    storeSecond = false;
                }
                else
                {
                    c.V0 = 3584u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                ram.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.A0, c.V1);
                c.V0 = 512u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            if (storeSecond)
            {
                ram.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A0, c.V0);
            }
            // Restores RA and the S registers from the frame before releasing it. Adding 80 to SP
            // returns it to its entry value.
            c.RA = ram.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 76u, c.RA);
            c.S2 = ram.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint parent_stack_2 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)80, c.SP, parent_stack_2);
        }
    }
}
