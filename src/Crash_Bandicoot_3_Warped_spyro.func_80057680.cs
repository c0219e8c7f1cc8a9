/*
 * Picks one of three fixed sets of constant words by the 32-bit selector at 0x800AF97C, stores
 * that set into fixed word slots in 0x8006F68C–0x80074840, then copies the word at 0x80074840 to
 * 0x80074844. Selectors 13 and 10 fill the same nine slots with different values. Selector 15
 * fills eleven slots: five shared with those cases and six of its own. Any other selector writes
 * no slot but still does the final copy, so 0x80074844 then gets whatever 0x80074840 already held.
 * Register state lives in CpuContext, memory goes through IMemory, and each step is also reported
 * to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Takes the emulated registers in c and memory in m and returns nothing; its effects are
        /// the stores plus the register values it leaves behind. The selector is loaded once into
        /// V1 and is not changed afterwards, so every later test compares against that same word.
        /// On exit V1 holds the selector, At holds 0x80070000 and V0 holds the word copied into
        /// 0x80074844. Every value it stores is a constant built from a 0x800B0000 or 0x80070000
        /// upper half plus a 16-bit offset, so the result depends only on the selector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80057680(CpuContext c, IMemory m) {
            /* lui        $v1, 0x800b */
            c.V1 = 0x800B0000u + 0u;
            // V1 is only a base for the load below. The lw offset -0x684 is sign-extended and
            // written as 0xFFFFF97C, and unsigned 32-bit addition wraps, so 0x800B0000 +
            // 0xFFFFF97C reads the selector from 0x800AF97C.
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            /* lw         $v1, -0x684($v1) */
            c.V1 = m.ReadU32(c.V1 + 0xFFFFF97Cu + 0x0u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFF97Cu, c.V1);
            /* li         $v0, 0xD */
            c.V0 = 0xDu;
            // The 13 in V0 serves only as the right-hand side of the next equality test; V0 is
            // reused as scratch from here on.
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Three selector values lead to stores: 13 here, and 15 and 10 on the else side. The
            // else side first splits on a signed less-than-14 test, so each remaining value is
            // compared with just one constant, 15 above or 10 below.
            if(c.V1 == c.V0)
            {
                /* slti       $v0, $v1, 0xE */
                c.V0 = ((int)c.V1 < 14) ? 1u : 0u;
                // This slti is the instruction in the branch delay slot, which the MIPS CPU runs
                // on both paths of the branch; on this path V0 is loaded with a new base right
                // after it.
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)14, c.V0, c.V1);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x60F8 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x60F8, c.V0 + 0x000060F8u, c.V0);
                // The Pgxp Addi report comes before the add so that it sees the old V0 as the
                // source and the sum as the result; reversing the two lines would report the sum
                // as its own source. Here 0x800B0000 + 0x60F8 = 0x800B60F8.
                c.V0 = c.V0 + 0x60F8u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, 0x4840($at) */
                m.WriteU32(address: c.At + (uint)0x00004840, value: c.V0);
                // 0x80070000 + 0x4840 = 0x80074840. This slot is the one the end of the method
                // reads back and copies into 0x80074844, so the value stored here also ends up
                // there.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)0x00004840, c.V0);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x34D0 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x34D0, c.V0 + 0x000034D0u, c.V0);
                // 0x800B0000 + 0x34D0 = 0x800B34D0.
                c.V0 = c.V0 + 0x34D0u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x71c($at) */
                m.WriteU32(address: c.At + 0xFFFFF8E4u, value: c.V0);
                // The offset -0x71C appears as 0xFFFFF8E4, so the store wraps below the base:
                // 0x80070000 + 0xFFFFF8E4 = 0x8006F8E4. The other negative store offsets in this
                // method work the same way.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8E4u, c.V0);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, -0x63AC */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-25516, c.V0 + 0xFFFF9C54u, c.V0);
                // A negative addiu immediate subtracts from the base: 0x800B0000 + 0xFFFF9C54 =
                // 0x800A9C54. The (short)-25516 passed to Pgxp is the same immediate.
                c.V0 = c.V0 + 0xFFFF9C54u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x8b8($at) */
                m.WriteU32(address: c.At + 0xFFFFF748u, value: c.V0);
                // 0x800A9C54 goes to 0x8006F748.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF748u, c.V0);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x5194 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5194, c.V0 + 0x00005194u, c.V0);
                // 0x800B0000 + 0x5194 = 0x800B5194.
                c.V0 = c.V0 + 0x5194u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x704($at) */
                m.WriteU32(address: c.At + 0xFFFFF8FCu, value: c.V0);
                // 0x800B5194 goes to 0x8006F8FC.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8FCu, c.V0);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x404C */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x404C, c.V0 + 0x0000404Cu, c.V0);
                // 0x800B0000 + 0x404C = 0x800B404C.
                c.V0 = c.V0 + 0x404Cu;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x934($at) */
                m.WriteU32(address: c.At + 0xFFFFF6CCu, value: c.V0);
                // 0x800B404C goes to 0x8006F6CC, the fifth slot; the selector-15 case also writes
                // these first five slots.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF6CCu, c.V0);
                /* lui        $v0, 0x8007 */
                c.V0 = 0x80070000u + 0u;
                // From here the base switches to 0x80070000, so the next three values, 0x80077054,
                // 0x80077190 and 0x800771D4, lie in the same region as the slots themselves.
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x7054 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7054, c.V0 + 0x00007054u, c.V0);
                c.V0 = c.V0 + 0x7054u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x84c($at) */
                m.WriteU32(address: c.At + 0xFFFFF7B4u, value: c.V0);
                // 0x80077054 goes to 0x8006F7B4.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF7B4u, c.V0);
                /* lui        $v0, 0x8007 */
                c.V0 = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x7190 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7190, c.V0 + 0x00007190u, c.V0);
                c.V0 = c.V0 + 0x7190u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x740($at) */
                m.WriteU32(address: c.At + 0xFFFFF8C0u, value: c.V0);
                // 0x80077190 goes to 0x8006F8C0.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8C0u, c.V0);
                /* lui        $v0, 0x8007 */
                c.V0 = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, 0x71D4 */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x71D4, c.V0 + 0x000071D4u, c.V0);
                c.V0 = c.V0 + 0x71D4u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x8a0($at) */
                m.WriteU32(address: c.At + 0xFFFFF760u, value: c.V0);
                // 0x800771D4 goes to 0x8006F760.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF760u, c.V0);
                /* lui        $v0, 0x800b */
                c.V0 = 0x800B0000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu      $v0, $v0, -0x6E4C */
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-28236, c.V0 + 0xFFFF91B4u, c.V0);
                // 0x800B0000 + 0xFFFF91B4 = 0x800A91B4.
                c.V0 = c.V0 + 0xFFFF91B4u;
                /* lui        $at, 0x8007 */
                c.At = 0x80070000u + 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                /* sw         $v0, -0x710($at) */
                m.WriteU32(address: c.At + 0xFFFFF8F0u, value: c.V0);
                // 0x800A91B4 goes to 0x8006F8F0, the ninth and last slot of this case; selector 10
                // writes the same nine slots in the same order.
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8F0u, c.V0);
            }
            else
            {
                /* slti       $v0, $v1, 0xE */
                c.V0 = ((int)c.V1 < 14) ? 1u : 0u;
                // The test is signed. A selector with the top bit set counts as negative, so
                // 0xFFFFFFFF gives (int)-1 < 14, V0 = 1, and it goes to the lower side, where it
                // does not equal 10 and nothing is stored.
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)14, c.V0, c.V1);
                // V0 == 0 means the selector is 14 or more as a signed value. On this side only 15
                // leads to stores; 14, 16 and larger values skip to the final copy.
                if(c.V0 == 0)
                {
                    /* li         $v0, 0xA */
                    c.V0 = 0xAu;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* li         $v0, 0xF */
                    c.V0 = 0xFu;
                    // The 0xA load just above sits in a delay slot and is replaced at once; 15 is
                    // the value actually compared.
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Selector 15 writes eleven slots. The first five match the other cases, and
                    // the remaining six differ from theirs. Slots 0x8006F7B4, 0x8006F8C0,
                    // 0x8006F760 and 0x8006F8F0 are left as they were on this path.
                    if(c.V1 == c.V0)
                    {
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x12DC */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x12DC, c.V0 + 0x000012DCu, c.V0);
                        // 0x800B0000 + 0x12DC = 0x800B12DC, stored to 0x80074840 and later copied
                        // to 0x80074844.
                        c.V0 = c.V0 + 0x12DCu;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, 0x4840($at) */
                        m.WriteU32(address: c.At + (uint)0x00004840, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)0x00004840, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, -0x175C */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-5980, c.V0 + 0xFFFFE8A4u, c.V0);
                        // 0x800B0000 + 0xFFFFE8A4 = 0x800AE8A4.
                        c.V0 = c.V0 + 0xFFFFE8A4u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x71c($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8E4u, value: c.V0);
                        // 0x800AE8A4 goes to 0x8006F8E4.
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8E4u, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, -0x6C60 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-27744, c.V0 + 0xFFFF93A0u, c.V0);
                        // 0x800B0000 + 0xFFFF93A0 = 0x800A93A0, stored to 0x8006F748.
                        c.V0 = c.V0 + 0xFFFF93A0u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x8b8($at) */
                        m.WriteU32(address: c.At + 0xFFFFF748u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF748u, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x534 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x534, c.V0 + 0x00000534u, c.V0);
                        // 0x800B0000 + 0x534 = 0x800B0534, stored to 0x8006F8FC.
                        c.V0 = c.V0 + 0x534u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x704($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8FCu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8FCu, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, -0x8C4 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-2244, c.V0 + 0xFFFFF73Cu, c.V0);
                        // 0x800B0000 + 0xFFFFF73C = 0x800AF73C, stored to 0x8006F6CC, the last of
                        // the five shared slots.
                        c.V0 = c.V0 + 0xFFFFF73Cu;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x934($at) */
                        m.WriteU32(address: c.At + 0xFFFFF6CCu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF6CCu, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x6F10 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x6F10, c.V0 + 0x00006F10u, c.V0);
                        // 0x80070000 + 0x6F10 = 0x80076F10.
                        c.V0 = c.V0 + 0x6F10u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x800($at) */
                        m.WriteU32(address: c.At + 0xFFFFF800u, value: c.V0);
                        // 0x80076F10 goes to 0x8006F800, a slot no other case writes.
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF800u, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x6F58 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x6F58, c.V0 + 0x00006F58u, c.V0);
                        // 0x80070000 + 0x6F58 = 0x80076F58, stored to 0x8006F6A4.
                        c.V0 = c.V0 + 0x6F58u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x95c($at) */
                        m.WriteU32(address: c.At + 0xFFFFF6A4u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF6A4u, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x702C */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x702C, c.V0 + 0x0000702Cu, c.V0);
                        // 0x80070000 + 0x702C = 0x8007702C, stored to 0x8006F7BC.
                        c.V0 = c.V0 + 0x702Cu;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x844($at) */
                        m.WriteU32(address: c.At + 0xFFFFF7BCu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF7BCu, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x7334 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7334, c.V0 + 0x00007334u, c.V0);
                        // 0x80070000 + 0x7334 = 0x80077334, stored to 0x8006F7D4.
                        c.V0 = c.V0 + 0x7334u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x82c($at) */
                        m.WriteU32(address: c.At + 0xFFFFF7D4u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF7D4u, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x780C */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x780C, c.V0 + 0x0000780Cu, c.V0);
                        // 0x80070000 + 0x780C = 0x8007780C, stored to 0x8006F68C.
                        c.V0 = c.V0 + 0x780Cu;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x974($at) */
                        m.WriteU32(address: c.At + 0xFFFFF68Cu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF68Cu, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x7620 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7620, c.V0 + 0x00007620u, c.V0);
                        // 0x80070000 + 0x7620 = 0x80077620.
                        c.V0 = c.V0 + 0x7620u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x724($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8DCu, value: c.V0);
                        // 0x80077620 goes to 0x8006F8DC, the eleventh and last store for selector
                        // 15.
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8DCu, c.V0);
                    }
                }
                else
                {
                    /* li         $v0, 0xA */
                    c.V0 = 0xAu;
                    // Reached only for signed selectors below 14, other than 13, which was handled
                    // above. Only 10 leads to stores here; 0, 11, 12 and negative values go
                    // straight to the final copy.
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if(c.V1 == c.V0)
                    {
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x4584 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x4584, c.V0 + 0x00004584u, c.V0);
                        // 0x800B0000 + 0x4584 = 0x800B4584, stored to 0x80074840 and later copied
                        // to 0x80074844.
                        c.V0 = c.V0 + 0x4584u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, 0x4840($at) */
                        m.WriteU32(address: c.At + (uint)0x00004840, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)0x00004840, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x1730 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1730, c.V0 + 0x00001730u, c.V0);
                        // 0x800B0000 + 0x1730 = 0x800B1730, stored to 0x8006F8E4.
                        c.V0 = c.V0 + 0x1730u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x71c($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8E4u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8E4u, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, -0x6438 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-25656, c.V0 + 0xFFFF9BC8u, c.V0);
                        // 0x800B0000 + 0xFFFF9BC8 = 0x800A9BC8, stored to 0x8006F748.
                        c.V0 = c.V0 + 0xFFFF9BC8u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x8b8($at) */
                        m.WriteU32(address: c.At + 0xFFFFF748u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF748u, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x3344 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x3344, c.V0 + 0x00003344u, c.V0);
                        // 0x800B0000 + 0x3344 = 0x800B3344, stored to 0x8006F8FC.
                        c.V0 = c.V0 + 0x3344u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x704($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8FCu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8FCu, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x2098 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2098, c.V0 + 0x00002098u, c.V0);
                        // 0x800B0000 + 0x2098 = 0x800B2098, stored to 0x8006F6CC.
                        c.V0 = c.V0 + 0x2098u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x934($at) */
                        m.WriteU32(address: c.At + 0xFFFFF6CCu, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF6CCu, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x6FC8 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x6FC8, c.V0 + 0x00006FC8u, c.V0);
                        // 0x80070000 + 0x6FC8 = 0x80076FC8, stored to 0x8006F7B4.
                        c.V0 = c.V0 + 0x6FC8u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x84c($at) */
                        m.WriteU32(address: c.At + 0xFFFFF7B4u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF7B4u, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x7104 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7104, c.V0 + 0x00007104u, c.V0);
                        // 0x80070000 + 0x7104 = 0x80077104, stored to 0x8006F8C0.
                        c.V0 = c.V0 + 0x7104u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x740($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8C0u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8C0u, c.V0);
                        /* lui        $v0, 0x8007 */
                        c.V0 = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, 0x7148 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7148, c.V0 + 0x00007148u, c.V0);
                        // 0x80070000 + 0x7148 = 0x80077148, stored to 0x8006F760.
                        c.V0 = c.V0 + 0x7148u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x8a0($at) */
                        m.WriteU32(address: c.At + 0xFFFFF760u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF760u, c.V0);
                        /* lui        $v0, 0x800b */
                        c.V0 = 0x800B0000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* addiu      $v0, $v0, -0x6ED8 */
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-28376, c.V0 + 0xFFFF9128u, c.V0);
                        // 0x800B0000 + 0xFFFF9128 = 0x800A9128, stored to 0x8006F8F0, the last of
                        // the nine slots this case shares with selector 13.
                        c.V0 = c.V0 + 0xFFFF9128u;
                        /* lui        $at, 0x8007 */
                        c.At = 0x80070000u + 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        /* sw         $v0, -0x710($at) */
                        m.WriteU32(address: c.At + 0xFFFFF8F0u, value: c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFF8F0u, c.V0);
                    }
                }
            }
            /* lui        $v0, 0x8007 */
            c.V0 = 0x80070000u + 0u;
            // Every path reaches this tail, including selectors that matched no case, so the copy
            // below runs on each call.
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* lw         $v0, 0x4840($v0) */
            c.V0 = m.ReadU32(c.V0 + 0x00004840u + 0x0u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)0x00004840, c.V0);
            /* lui        $at, 0x8007 */
            c.At = 0x80070000u + 0u;
            // The word just read from 0x80074840 is either the value a matching case stored a
            // moment ago (0x800B60F8 for 13, 0x800B12DC for 15, 0x800B4584 for 10) or, for any
            // other selector, whatever that slot held before the call.
            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            /* sw         $v0, 0x4844($at) */
            m.WriteU32(address: c.At + (uint)0x00004844, value: c.V0);
            // After this store 0x80074844 equals 0x80074840. V0 keeps that word and At keeps
            // 0x80070000 as the method returns.
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)0x00004844, c.V0);
        }
    }
}
