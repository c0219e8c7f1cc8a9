/*
 * Fills in fields of a structure passed in A0, working on the CpuContext register file and
 * PSMemory, and reports every register or memory step to PgxpCpu when Pgxp.CpuTracking is on.
 * _padSetActAlign_spyro and _padSetMainMode_spyro each first call the routine whose address is
 * stored at the same fixed memory word. Only when that call returns zero do they set byte +70 to
 * 1, store two code addresses at +20 and +24, record their arguments and return 1 in V0; otherwise
 * they change nothing and return 0. func_800645DC copies the word at +32 to +44 and sets bytes +53
 * and +54. func_800645F8 scans a six-byte list reached through the pointer at +32, fills bytes +93
 * to +98, and then sets +70 to 254.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Keeps the structure pointer from A0 in S0 and the value from A1 in S1 across the
        /// dispatched call. It builds a 32-byte stack frame holding S0, S1 and RA at offsets 16, 20
        /// and 24 and restores them before popping the frame, so the caller sees those registers
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSetActAlign_spyro(CpuContext c, IMemory m)
        {
            // m must really be a PSMemory, or this cast throws InvalidCastException.
            var mem = (PSMemory)m;
            uint t;

            t = c.SP; c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The target of the indirect call is whatever word sits at 2147942400 - 4136. Its
            // result comes back in V0 and decides which branch runs.
            c.V0 = mem.ReadU32((uint)(c.V0 - 4136)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4136, c.V0);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // RA gets a fixed return address before Dispatcher.Call, which is why the caller's RA
            // was saved at SP+24 first.
            c.RA = 2147894680;
            Dispatcher.Call(c, m, c.V0);
            // A nonzero result from the call leaves the structure untouched, and the routine
            // returns 0.
            if (c.V0 != 0)
            {
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // V0 is set to 0 and then to 1, so this branch returns 1.
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)(c.S0 + 70), (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70, c.V1);
                // 2147876864 + 17884 is 0x800645DC, the same number as in the name func_800645DC.
                // The sum is stored at +20.
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { var _tv2 = c.V1; c.V1 = c.V1 + 17884u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 17884, c.V1, _tv2); }
                mem.WriteU32(c.S0 + 20, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20, c.V1);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { var _tv3 = c.V1; c.V1 = c.V1 + 17912u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 17912, c.V1, _tv3); }
                // A1 goes to +32, the field that func_800645DC and func_800645F8 read as a
                // pointer. The second constant, 2147876864 + 17912 = 0x800645F8, which matches
                // func_800645F8, is stored at +24.
                mem.WriteU32(c.S0 + 32, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 32, c.S1);
                mem.WriteU32(c.S0 + 24, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            t = c.SP; c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t);
        }

        /// <summary>
        /// Reads the word at A0+32, the field that _padSetActAlign_spyro fills from its A1, and
        /// copies it to A0+44. It also writes the constants 77 to byte +54 and 6 to byte +53. V0 is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800645DC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.V1 = mem.ReadU32(c.A0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32, c.V1);
            c.V0 = 77u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.A0 + 54), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54, c.V0);
            c.V0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.A0 + 53), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53, c.V0);
            mem.WriteU32(c.A0 + 44, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 44, c.V1);
        }

        /// <summary>
        /// For each index T0 from 0 while T0 is below the byte at A0+233, counts how many of the
        /// six bytes at the pointer in A0+32 equal T0. It then looks up a threshold for T0 and
        /// rewrites the output bytes at the matching positions from A0+93 onward. It ends by
        /// setting byte +70 to 254 and V0 to 0, and a count byte of zero skips straight to that
        /// step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800645F8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.V0 = mem.ReadU8((uint)(c.A0 + 233));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.T0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            }
            else
            {
                c.T0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                c.T3 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.T2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
                // T2 grows by 5 per index, so T2 = 5*T0 is the offset of T0's 5-byte entry in the
                // table whose address is at A0+4. T3 holds 255, the marker written below.
                while (true)
                {
                    // Interrupts.Poll runs at the top of every loop pass so pending interrupts are
                    // serviced during the scans.
                    Interrupts.Poll(c, m);
                    c.A1 = mem.ReadU32(c.A0 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 32, c.A1);
                    c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.V1 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // V1 counts down from 5 to 0, so exactly six bytes are scanned, and A3 ends as
                    // the number of them equal to T0. Example: the list {0,1,0,2,0,1} with T0 = 0
                    // gives A3 = 3.
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.T0)
                        {
                            { var _tv1 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _tv1); }
                        }
                        else
                        {
                            { var _tv2 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _tv2); }
                            { var _tv3 = c.A3; c.A3 = c.A3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _tv3); }
                        }
                        { var _tv4 = c.V1; c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _tv4); }
                    } while ((int)c.V1 >= 0);
                    c.V0 = mem.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                    { var _tv5 = c.T2; var _tv6 = c.V0; c.V0 = _tv5 + _tv6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, _tv5, _tv6); }
                    // The threshold is byte 2 of entry T0. For T0 = 2, T2 = 10 and the byte is
                    // read at table+12. A zero threshold is replaced by 1 just below.
                    c.T1 = mem.ReadU8((uint)(c.V0 + 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.A1 = mem.ReadU32(c.A0 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 32, c.A1);
                    if (c.T1 != 0)
                    {
                        c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    }
                    else
                    {
                        c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        c.T1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                    }
                    c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);

                    // This second pass goes over the same six bytes with A2 = A0 + position, so
                    // writes land at A0+93 through A0+98. Positions whose byte differs from T0
                    // keep their old output value.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.T0)
                        {
                            { var _tv7 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _tv7); }
                        }
                        else
                        {
                            { var _tv8 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _tv8); }
                            { var _tv9 = c.A3; var _tv10 = c.T1; c.V0 = (uint)((int)_tv9 < (int)_tv10 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 9, c.V0, _tv9, _tv10); }
                            // When the count is below the threshold, the slot gets 255 and the
                            // count drops by one, so it stays below and every later match in this
                            // pass also gets 255. Otherwise the count is unchanged and every match
                            // gets T0. Example: count 2 and threshold 3 give 255, 255, while count
                            // 3 and threshold 3 give T0, T0, T0.
                            if (c.V0 != 0)
                            {
                                mem.WriteU8((uint)(c.A2 + 93), (byte)c.T3);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 93, c.T3);
                                { var _tv11 = c.A3; c.A3 = c.A3 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, _tv11); }
                            }
                            else
                            {
                                mem.WriteU8((uint)(c.A2 + 93), (byte)c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 93, c.T0);
                            }
                        }
                        { var _tv12 = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _tv12); }
                        { var _tv13 = c.V1; c.V0 = (uint)((int)_tv13 < 6 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, _tv13); }
                        // The loop stops once V1 reaches 6, after positions 0 through 5.
                        if (c.V0 == 0) break;
                        { var _tv14 = c.A2; c.A2 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _tv14); }
                    }
                    { var _tv15 = c.A2; c.A2 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _tv15); }
                    c.V0 = mem.ReadU8((uint)(c.A0 + 233));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { var _tv16 = c.T0; c.T0 = c.T0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _tv16); }
                    { var _tv17 = c.T0; var _tv18 = c.V0; c.V0 = (uint)((int)_tv17 < (int)_tv18 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, _tv17, _tv18); }
                    // The count byte at +233 is read again every round, so the bound follows
                    // whatever is in memory then.
                    if (c.V0 == 0) break;
                    { var _tv19 = c.T2; c.T2 = c.T2 + 5u; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 5, c.T2, _tv19); }
                }
                { var _tv20 = c.T2; c.T2 = c.T2 + 5u; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 5, c.T2, _tv20); }
            }
            // Reached whether or not any index ran, so +70 is always 254 and V0 is 0 on exit.
            c.V0 = 254u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.A0 + 70), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 70, c.V0);
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Follows the same pattern as _padSetActAlign_spyro, with a 40-byte frame saving S0 to S3
        /// and RA at offsets 16 to 32. A0, A1 and A2 go to S0, S1 and S2, and S3 keeps a second
        /// copy of A1. It returns 1 in V0 when the dispatched call returns zero and the fields get
        /// written, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSetMainMode_spyro(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t;
            t = c.SP; c.SP -= 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This is the same fixed word as in _padSetActAlign_spyro, so both routines depend on
            // the result of the same call.
            c.V0 = mem.ReadU32((uint)(c.V0 - 4136)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4136, c.V0);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            c.S3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 17, c.S3);
            c.RA = 2147895028;
            Dispatcher.Call(c, m, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte +228 is read before the stores so that it can be compared with A1 at the
                // end.
                c.A0 = mem.ReadU8((uint)(c.S0 + 228));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)(c.S0 + 70), (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70, c.V1);
                // The two addresses stored at +20 and +24 here are 2147876864 + 18264 and
                // 2147876864 + 18348, which differ from those _padSetActAlign_spyro stores.
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { var _tv1 = c.V1; c.V1 = c.V1 + 18264u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 18264, c.V1, _tv1); }
                mem.WriteU32(c.S0 + 20, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20, c.V1);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { var _tv2 = c.V1; c.V1 = c.V1 + 18348u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 18348, c.V1, _tv2); }
                mem.WriteU32(c.S0 + 24, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24, c.V1);
                // Only the low byte of A1 is compared, which matches the byte-wide stores of A1
                // and A2 to +81 and +82.
                c.V1 = c.S3 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 255, c.V1, c.S3);
                mem.WriteU8((uint)(c.S0 + 81), (byte)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 81, c.S1);
                mem.WriteU8((uint)(c.S0 + 82), (byte)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 82, c.S2);
                { var _tv3 = c.V1; var _tv4 = c.A0; c.V1 = _tv3 ^ _tv4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _tv3, _tv4); }
                { var _tv5 = c.V1; c.V1 = (uint)((_tv5 < 1u) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 1, c.V1, _tv5); }
                // +83 becomes 1 exactly when (A1 & 255) equals byte +228, because the XOR is zero
                // only then and sltiu against 1 turns zero into 1. Example: A1 = 259 with +228
                // holding 3 gives 259 & 255 = 3, an XOR of 0, and a stored 1.
                mem.WriteU8((uint)(c.S0 + 83), (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 83, c.V1);
            }
            // The saved registers are restored from the frame before SP is raised by 40, undoing
            // the prologue.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            t = c.SP; c.SP += 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t);
        }

    }
}
