/*
 * Walks a cursor held in T6 down four bytes at a time until it reaches GP. At each step it calls
 * the routine whose address is stored at V1+884 twice, both times with T8 = T6: first with T9 = T7
 * and A1 all ones, then with T9 = T7 - 256 and A1 = 0. Results of the current and the previous
 * step are kept in S0–S5 and in the block at V1 (offsets 900, 904, 908), forming a two-step
 * window. After each pair of calls, GTE registers 12–14 and a saved register-12 value are combined
 * with the word at V1+896 into a flag word. Bits 31 and 15 of that word decide whether the step is
 * passed over or the routine at the address in At is called with A1 = 0x770. RA is parked at
 * V1+892 on entry and reloaded on exit, so V1 must keep pointing at that block throughout.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Works only through the register state in c and memory in m; nothing is returned, and results
    /// stay in registers and in the block at V1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043A00(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if m is not a PSMemory, before any register
        // or memory is touched.
        var mem = (PSMemory)m;
        // RA is parked at V1+892 because each dispatched call below overwrites RA first, and SP
        // itself may be moved; it is read back at the very end.
        mem.WriteU32(c.V1 + 892u, c.RA);
        // Each guarded PgxpCpu call repeats the operation just above it for the PGXP tracker,
        // naming registers by number (31 is RA, 29 SP, 14 T6, 4 A0 here). It must stay next to
        // that operation and be given the same values.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 892u, c.RA);
        {
            // Operands are copied into locals before the destination is written, so the tracker
            // gets the values from before the write; this matters where source and destination are
            // one register, as in T6 = T6 - 4.
            uint d_00042C38_T6 = c.T6;
            uint d_00042C38_SP = c.SP;
            c.A0 = (uint)(d_00042C38_T6 - d_00042C38_SP);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 14, 29, c.A0, d_00042C38_T6, d_00042C38_SP);
        }
        // Signed test of T6 - SP. Zero or negative leaves T6 and SP untouched, e.g. T6 = 0x10, SP
        // = 0x20 gives -16; otherwise T6 is rebuilt from SP below.
        if ((int)c.A0 <= 0)
        {
            {
                uint d_00042C44_SP = c.SP;
                c.A0 = (uint)(c.SP - 100);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(-100), c.A0, d_00042C44_SP);
            }
        }
        else
        {
            {
                uint d_00042C44_SP = c.SP;
                c.A0 = (uint)(c.SP - 100);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(-100), c.A0, d_00042C44_SP);
            }
            // Signed test of SP - 100. When it is positive, T6 simply becomes SP; otherwise SP and
            // T6 both end 4 above the old SP and a halfword is cleared. Example: SP = 0x40 gives
            // -36, so SP and T6 become 0x44.
            if ((int)c.A0 > 0)
            {
                c.T6 = (uint)(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
            }
            else
            {
                c.T6 = (uint)(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
                {
                    uint d_00042C68_SP = c.SP;
                    c.SP = (uint)(c.SP + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)4, c.SP, d_00042C68_SP);
                }
                c.T6 = (uint)(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
                {
                    uint d_00042C74_SP = c.SP;
                    uint d_00042C88_V1 = c.V1;
                    // S6 = SP + V1 uses SP after the +4, so the cleared halfword sits at V1 + SP +
                    // 294; with SP = 0x44 that is V1 + 0x44 + 294.
                    c.S6 = (uint)(d_00042C74_SP + d_00042C88_V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(22, 29, 3, c.S6, d_00042C74_SP, d_00042C88_V1);
                }
                mem.WriteU16(c.S6 + 294u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S6 + 294u, 0u);
            }
        }
        {
            // A0 is loaded afresh from V1+884 before every dispatch, so each call goes to whatever
            // address that slot holds at that moment.
            c.A0 = mem.ReadU32(c.V1 + 884u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
        }
        {
            uint d_00042C9C_T6 = c.T6;
            // First call of the pair: T8 carries the current cursor T6 and T9 carries T7
            // unchanged.
            c.T8 = (uint)(d_00042C9C_T6);
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
        }
        {
            uint d_00042C88_T7 = c.T7;
            c.T9 = (uint)(d_00042C88_T7);
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
        }
        c.A1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA is set to a fixed address before Dispatcher.Call runs the code at A0, so the callee
        // sees a return address as it would for a linked call.
        c.RA = 0x80043A3Cu;
        Dispatcher.Call(c, m, c.A0);
        {
            // What the callee leaves in T8 and T9 is taken as the result of the call. It is copied
            // to S0 and S3 before T8 and T9 are reloaded for the second call.
            uint d_00042CC0_T8 = c.T8;
            c.S0 = (uint)(d_00042CC0_T8);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 24, c.S0);
        }
        {
            uint d_00042CA8_T9 = c.T9;
            c.S3 = (uint)(d_00042CA8_T9);
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 25, c.S3);
        }
        {
            c.A0 = mem.ReadU32(c.V1 + 884u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
        }
        {
            uint d_00042CBC_T6 = c.T6;
            c.T8 = (uint)(d_00042CBC_T6);
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
        }
        {
            uint d_00042CA8_T7 = c.T7;
            // Second call of the pair: same T8 = T6, but T9 = T7 - 256 and A1 = 0; e.g. T7 =
            // 0x1000 gives T9 = 0xF00.
            c.T9 = (uint)(c.T7 + (short)(-256));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, (short)(-256), c.T9, d_00042CA8_T7);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80043A58u;
        Dispatcher.Call(c, m, c.A0);
        {
            // The second call's results go to S1 and S4. Before the loop starts, S0/S3 and S1/S4
            // therefore hold the pair for the starting cursor.
            uint d_00042CE4_T8 = c.T8;
            c.S1 = (uint)(d_00042CE4_T8);
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 24, c.S1);
        }
        {
            uint d_00042CCC_T9 = c.T9;
            c.S4 = (uint)(d_00042CCC_T9);
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 25, c.S4);
        }
        {
            uint d_00042CD8_GP = c.GP;
            uint d_00042CD8_T6 = c.T6;
            // Signed GP - T6 decides whether any step is left. If GP is at or above T6, the cursor
            // is only lowered by 4 and the method goes straight to restoring RA.
            c.T8 = (uint)(d_00042CD8_GP - d_00042CD8_T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, d_00042CD8_GP, d_00042CD8_T6);
        }
        if ((int)c.T8 >= 0)
        {
            {
                uint d_00042CEC_T6 = c.T6;
                c.T6 = (uint)(c.T6 + (short)(-4));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042CEC_T6);
            }
        }
        else
        {
            {
                uint d_00042CEC_T6 = c.T6;
                c.T6 = (uint)(c.T6 + (short)(-4));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042CEC_T6);
            }
            // reachedCall records whether the loop ended because a step passed the flag test,
            // which selects the At-calling loop instead of the plain exit.
            bool reachedCall = false;
            while (true)
            {
                // Polled at the head of each pass, so a long walk from T6 down to GP still lets
                // interrupts through.
                Interrupts.Poll(c, m);
                {
                    c.A0 = mem.ReadU32(c.V1 + 884u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
                }
                {
                    uint d_00042D14_T6 = c.T6;
                    c.T8 = (uint)(d_00042D14_T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                }
                {
                    uint d_00042D00_T7 = c.T7;
                    c.T9 = (uint)(d_00042D00_T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
                }
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80043A80u;
                Dispatcher.Call(c, m, c.A0);
                {
                    uint d_00042D38_T8 = c.T8;
                    c.S2 = (uint)(d_00042D38_T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 24, c.S2);
                }
                {
                    uint d_00042D20_T9 = c.T9;
                    c.S5 = (uint)(d_00042D20_T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 25, c.S5);
                }
                {
                    // Register 12 is saved at V1+900 between the two calls, so the value present
                    // after the first call is kept even if the second call changes it. Both values
                    // are read back below.
                    uint d_00042D48_temp = Gte.Read(12);
                    mem.WriteU32(c.V1 + 900u, d_00042D48_temp);
                    PgxpCpu.Swc2(12, c.V1 + 900u, d_00042D48_temp);
                }
                {
                    c.A0 = mem.ReadU32(c.V1 + 884u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
                }
                {
                    uint d_00042D40_T6 = c.T6;
                    c.T8 = (uint)(d_00042D40_T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                }
                {
                    uint d_00042D24_T7 = c.T7;
                    c.T9 = (uint)(c.T7 + (short)(-256));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, (short)(-256), c.T9, d_00042D24_T7);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80043AA0u;
                Dispatcher.Call(c, m, c.A0);
                {
                    // The second call's T8/T9 are parked at V1+904/908 because T8 is reused at
                    // once for the flag test. They move into S1/S4 only when the window advances.
                    mem.WriteU32(c.V1 + 904u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 904u, c.T8);
                }
                {
                    mem.WriteU32(c.V1 + 908u, c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 908u, c.T9);
                }
                {
                    // The test uses four words: the saved register-12 value (T8) and GTE registers
                    // 12, 13 and 14 (T9, A0, A1). Each is also reduced by the word at V1+896 held
                    // in V0.
                    c.V0 = mem.ReadU32(c.V1 + 896u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 896u, c.V0);
                }
                {
                    c.T8 = mem.ReadU32(c.V1 + 900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 900u, c.T8);
                }
                {
                    uint d_00042D84_temp = Gte.Read(12);
                    c.T9 = d_00042D84_temp;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
                }
                {
                    uint d_00042D8C_temp = Gte.Read(13);
                    c.A0 = d_00042D8C_temp;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
                }
                {
                    uint d_00042D94_temp = Gte.Read(14);
                    c.A1 = d_00042D94_temp;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
                }
                {
                    uint d_00042D9C_T8 = c.T8;
                    uint d_00042D9C_T9 = c.T9;
                    // A2 collects the AND of the four raw words, so a bit of A2 is set only when
                    // that bit is set in all four.
                    c.A2 = (uint)(d_00042D9C_T8 & d_00042D9C_T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, d_00042D9C_T8, d_00042D9C_T9);
                }
                {
                    uint d_00042DA8_T8 = c.T8;
                    uint d_00042DA8_V0 = c.V0;
                    c.T8 = (uint)(d_00042DA8_T8 - d_00042DA8_V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 2, c.T8, d_00042DA8_T8, d_00042DA8_V0);
                }
                // Avsz4 runs between the ALU steps; its result stays in the GTE and is not read in
                // this method.
                Gte.Avsz4();
                {
                    uint d_00042DB8_T9 = c.T9;
                    uint d_00042DB8_V0 = c.V0;
                    c.T9 = (uint)(d_00042DB8_T9 - d_00042DB8_V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 2, c.T9, d_00042DB8_T9, d_00042DB8_V0);
                }
                {
                    uint d_00042DC4_A2 = c.A2;
                    uint d_00042DC4_A0 = c.A0;
                    c.A2 = (uint)(d_00042DC4_A2 & d_00042DC4_A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 4, c.A2, d_00042DC4_A2, d_00042DC4_A0);
                }
                {
                    uint d_00042DD0_A0 = c.A0;
                    uint d_00042DD0_V0 = c.V0;
                    c.A0 = (uint)(d_00042DD0_A0 - d_00042DD0_V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, d_00042DD0_A0, d_00042DD0_V0);
                }
                {
                    uint d_00042DDC_A2 = c.A2;
                    uint d_00042DDC_A1 = c.A1;
                    c.A2 = (uint)(d_00042DDC_A2 & d_00042DDC_A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, d_00042DDC_A2, d_00042DDC_A1);
                }
                {
                    uint d_00042DE8_A1 = c.A1;
                    uint d_00042DE8_V0 = c.V0;
                    c.A1 = (uint)(d_00042DE8_A1 - d_00042DE8_V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, d_00042DE8_A1, d_00042DE8_V0);
                }
                {
                    uint d_00042DF4_T8 = c.T8;
                    uint d_00042DF4_T9 = c.T9;
                    // T8 becomes the NOR of the four differences, so a bit is set only when it is
                    // clear in every difference.
                    c.T8 = (uint)(d_00042DF4_T8 | d_00042DF4_T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, d_00042DF4_T8, d_00042DF4_T9);
                }
                {
                    uint d_00042E00_T8 = c.T8;
                    uint d_00042E00_A0 = c.A0;
                    c.T8 = (uint)(d_00042E00_T8 | d_00042E00_A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, d_00042E00_T8, d_00042E00_A0);
                }
                {
                    uint d_00042E0C_T8 = c.T8;
                    uint d_00042E0C_A1 = c.A1;
                    c.T8 = (uint)~(d_00042E0C_T8 | d_00042E0C_A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, d_00042E0C_T8, d_00042E0C_A1);
                }
                {
                    uint d_00042E18_T8 = c.T8;
                    uint d_00042E18_A2 = c.A2;
                    // Flag = NOR of the differences OR the AND of the raw words. Example: if all
                    // four raw words have bit 31 set, the flag is negative whatever the
                    // differences are.
                    c.T8 = (uint)(d_00042E18_T8 | d_00042E18_A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, d_00042E18_T8, d_00042E18_A2);
                }
                // Bit 31 is tested first, then bit 15 after shifting it into bit 31. Only when
                // both are clear does the step pass, leaving A1 = 0x770 for the At call. Example:
                // flag 0x00008000 is non-negative but shifts to 0x80000000, so that step is passed
                // over.
                if ((int)c.T8 < 0)
                {
                    uint d_00042E24_T8 = c.T8;
                    c.T8 = (uint)(c.T8 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, d_00042E24_T8);
                }
                else
                {
                    uint d_00042E24_T8 = c.T8;
                    c.T8 = (uint)(c.T8 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, d_00042E24_T8);
                    if ((int)c.T8 >= 0)
                    {
                        c.A1 = 0x770u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // The step passed: the loop ends with reachedCall set, and the first At
                        // call follows in the loop below.
                        reachedCall = true;
                        break;
                    }
                    else
                    {
                        c.A1 = 0x770u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                }
                // Advances the window: the current first-call results (S2/S5) become the previous
                // ones (S0/S3), and the second-call results saved at V1+904/908 become S1/S4. The
                // next step is then set beside this one.
                c.S0 = (uint)(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                c.S3 = (uint)(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                {
                    c.S1 = mem.ReadU32(c.V1 + 904u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1 + 904u, c.S1);
                }
                {
                    c.S4 = mem.ReadU32(c.V1 + 908u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1 + 908u, c.S4);
                }
                {
                    uint d_00042E7C_T6 = c.T6;
                    // SP is moved to follow the cursor at each passed-over step.
                    c.SP = (uint)(d_00042E7C_T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(29, 14, c.SP);
                }
                {
                    uint d_00042E80_GP = c.GP;
                    uint d_00042E80_T6 = c.T6;
                    c.T8 = (uint)(d_00042E80_GP - d_00042E80_T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, d_00042E80_GP, d_00042E80_T6);
                }
                // Same GP bound as before the loop. With T6 = 0x100 and GP = 0xF8, steps run at
                // 0xFC and 0xF8; the loop exits after 0xF8, and T6 is then lowered to 0xF4.
                if ((int)c.T8 >= 0)
                {
                    break;
                }
                {
                    uint d_00042E8C_T6 = c.T6;
                    c.T6 = (uint)(c.T6 + (short)(-4));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042E8C_T6);
                }
            }
            // On the plain exit, T6 is lowered once more and the routine pointer is reloaded into
            // A0 before the method returns.
            if (!reachedCall)
            {
                {
                    uint d_00042E8C_T6 = c.T6;
                    c.T6 = (uint)(c.T6 + (short)(-4));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042E8C_T6);
                }
                c.A0 = mem.ReadU32(c.V1 + 884u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
            }
            else
            {
                // Entered after a passing step, with A1 = 0x770. Each pass calls At, advances the
                // window, checks the GP bound, then runs the next step's pair of calls and its
                // flag test; it repeats only while steps keep passing.
                while (true)
                {
                    c.RA = 0x80043BB8u;
                    // At is not set anywhere in this method, so the target is whatever At holds
                    // when the loop is entered or after the earlier calls.
                    Dispatcher.Call(c, m, c.At);
                    c.S0 = (uint)(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                    c.S3 = (uint)(c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                    c.S1 = mem.ReadU32(c.V1 + 904u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1 + 904u, c.S1);
                    c.S4 = mem.ReadU32(c.V1 + 908u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1 + 908u, c.S4);
                    {
                        uint d_00042A54_GP = c.GP;
                        uint d_00042A54_T6 = c.T6;
                        c.T8 = (uint)(d_00042A54_GP - d_00042A54_T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, d_00042A54_GP, d_00042A54_T6);
                    }
                    // When the cursor has reached GP, the loop ends with T6 lowered by 4, as on
                    // the plain exit path.
                    if ((int)c.T8 >= 0)
                    {
                        {
                            uint d_00042A84_T6 = c.T6;
                            c.T6 = (uint)(c.T6 + (short)(-4));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042A84_T6);
                        }
                        break;
                    }
                    {
                        uint d_00042A84_T6 = c.T6;
                        c.T6 = (uint)(c.T6 + (short)(-4));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-4), c.T6, d_00042A84_T6);
                    }
                    // From here the next step repeats the first loop's pair of calls, its saves at
                    // V1+900/904/908 and its flag computation, at the lowered T6.
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.V1 + 884u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
                    c.T8 = (uint)(c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                    c.T9 = (uint)(c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
                    c.A1 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x80043B34u;
                    Dispatcher.Call(c, m, c.A0);
                    c.S2 = (uint)(c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 24, c.S2);
                    c.S5 = (uint)(c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 25, c.S5);
                    uint d_000429B8_temp = Gte.Read(12);
                    mem.WriteU32(c.V1 + 900u, d_000429B8_temp);
                    PgxpCpu.Swc2(12, c.V1 + 900u, d_000429B8_temp);
                    c.A0 = mem.ReadU32(c.V1 + 884u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 884u, c.A0);
                    c.T8 = (uint)(c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                    c.T9 = (uint)(c.T7 + (short)(-256));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, (short)(-256), c.T9, c.T7);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x80043B54u;
                    Dispatcher.Call(c, m, c.A0);
                    mem.WriteU32(c.V1 + 904u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 904u, c.T8);
                    mem.WriteU32(c.V1 + 908u, c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 908u, c.T9);
                    c.V0 = mem.ReadU32(c.V1 + 896u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 896u, c.V0);
                    c.T8 = mem.ReadU32(c.V1 + 900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 900u, c.T8);
                    c.T9 = Gte.Read(12);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
                    c.A0 = Gte.Read(13);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
                    c.A1 = Gte.Read(14);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
                    {
                        uint d_00042A18_T8 = c.T8;
                        uint d_00042A18_T9 = c.T9;
                        c.A2 = (uint)(d_00042A18_T8 & d_00042A18_T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, d_00042A18_T8, d_00042A18_T9);
                    }
                    {
                        uint d_00042A24_T8 = c.T8;
                        uint d_00042A24_V0 = c.V0;
                        c.T8 = (uint)(d_00042A24_T8 - d_00042A24_V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 2, c.T8, d_00042A24_T8, d_00042A24_V0);
                    }
                    Gte.Avsz4();
                    {
                        uint d_00042A34_T9 = c.T9;
                        uint d_00042A34_V0 = c.V0;
                        c.T9 = (uint)(d_00042A34_T9 - d_00042A34_V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 2, c.T9, d_00042A34_T9, d_00042A34_V0);
                    }
                    {
                        uint d_00042A40_A2 = c.A2;
                        uint d_00042A40_A0 = c.A0;
                        c.A2 = (uint)(d_00042A40_A2 & d_00042A40_A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 4, c.A2, d_00042A40_A2, d_00042A40_A0);
                    }
                    {
                        uint d_00042A4C_A0 = c.A0;
                        uint d_00042A4C_V0 = c.V0;
                        c.A0 = (uint)(d_00042A4C_A0 - d_00042A4C_V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, d_00042A4C_A0, d_00042A4C_V0);
                    }
                    {
                        uint d_00042A58_A2 = c.A2;
                        uint d_00042A58_A1 = c.A1;
                        c.A2 = (uint)(d_00042A58_A2 & d_00042A58_A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, d_00042A58_A2, d_00042A58_A1);
                    }
                    {
                        uint d_00042A64_A1 = c.A1;
                        uint d_00042A64_V0 = c.V0;
                        c.A1 = (uint)(d_00042A64_A1 - d_00042A64_V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, d_00042A64_A1, d_00042A64_V0);
                    }
                    {
                        uint d_00042A70_T8 = c.T8;
                        uint d_00042A70_T9 = c.T9;
                        c.T8 = (uint)(d_00042A70_T8 | d_00042A70_T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, d_00042A70_T8, d_00042A70_T9);
                    }
                    {
                        uint d_00042A7C_T8 = c.T8;
                        uint d_00042A7C_A0 = c.A0;
                        c.T8 = (uint)(d_00042A7C_T8 | d_00042A7C_A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, d_00042A7C_T8, d_00042A7C_A0);
                    }
                    {
                        uint d_00042A88_T8 = c.T8;
                        uint d_00042A88_A1 = c.A1;
                        c.T8 = (uint)~(d_00042A88_T8 | d_00042A88_A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, d_00042A88_T8, d_00042A88_A1);
                    }
                    {
                        uint d_00042A94_T8 = c.T8;
                        uint d_00042A94_A2 = c.A2;
                        c.T8 = (uint)(d_00042A94_T8 | d_00042A94_A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, d_00042A94_T8, d_00042A94_A2);
                    }
                    // A failing step, with bit 31 set or bit 15 set after the shift, ends this
                    // loop and the method returns without moving to further steps. A passing step
                    // sets A1 = 0x770 and goes round to call At again.
                    if ((int)c.T8 < 0)
                    {
                        uint d_00042AA0_T8 = c.T8;
                        c.T8 = (uint)(c.T8 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, d_00042AA0_T8);
                        break;
                    }
                    {
                        uint d_00042AA0_T8 = c.T8;
                        c.T8 = (uint)(c.T8 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, d_00042AA0_T8);
                    }
                    if ((int)c.T8 < 0)
                    {
                        {
                            c.A1 = 0x770u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        break;
                    }
                    {
                        c.A1 = 0x770u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                }
            }
        }
        // The RA saved on entry is restored, since every dispatched call above overwrote RA; the
        // caller's return address depends on this load.
        c.RA = mem.ReadU32(c.V1 + 892u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 892u, c.RA);
    }
}
