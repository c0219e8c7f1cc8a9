/*
 * Pad-setup routines that work on an emulated MIPS register file (CpuContext) and memory. Each
 * routine receives a structure pointer in A0. The two setup routines call a function whose address
 * is read from memory. Only if that call returns zero do they fill fields of the structure and
 * return 1; otherwise they return 0. _padSetActAlign_main stores into the structure the addresses
 * of func_8004A2C4 and func_8004A2E0, and both of those read the pointer it places at +0x20. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu by register number
 * (2 = V0, 4 = A0, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSetActAlign_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Opens a 32-byte stack frame: 0xffffffe0 is -32 as a signed add, so an SP of
            // 0x801FFF00 becomes 0x801FFEE0. The caller's S0, S1 and RA go to SP+0x10..0x18 so
            // they can be restored on exit.
            uint t = (uint)unchecked((int)c.SP);
            c.SP = (uint)unchecked((int)c.SP + unchecked((int)0xffffffe0));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xffe0), c.SP, t); }
            mem.WriteU32(unchecked(c.SP + 0x00000010), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, unchecked(c.SP + 0x00000010), c.S0); }
            // A0 and A1 are moved into the callee-saved S0 and S1 because the indirect call below
            // may overwrite the argument registers.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(unchecked(c.SP + 0x00000014), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, unchecked(c.SP + 0x00000014), c.S1); }
            // The call target is the word at 0x80070000 - 0x2E44 = 0x8006D1BC, read fresh on every
            // call rather than fixed.
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(unchecked(c.V0 - 0x00002E44u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 - 0x00002E44u), c.V0); }
            // RA must be stored before it is overwritten with the return address for the
            // dispatched call; the epilogue reloads this saved copy.
            mem.WriteU32(unchecked(c.SP + 0x00000018), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(c.SP + 0x00000018), c.RA); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            // Dispatcher.Call jumps to the address in V0 with RA preset to 0x8004A280, and the
            // result comes back in V0.
            c.RA = 0x8004A280;
            Dispatcher.Call(c, m, c.V0);
            // A nonzero result from the dispatched call skips all setup and returns 0 in V0.
            if (c.V0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                // V0 is cleared and then set to 1, so this path returns 1.
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V0 = 0x00000001;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = 0x00000001;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // Byte +0x46 is set to 1 here, and func_8004A2E0 later sets it to 0xFE.
                mem.WriteU8(unchecked(c.S0 + 0x00000046), (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S0 + 0x00000046), c.V1); }
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                t = c.V1;
                // 0x80050000 - 0x5D3C = 0x8004A2C4, which is the address of func_8004A2C4 and is
                // stored at +0x14.
                c.V1 = c.V1 - 0x00005D3C;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xa2c4), c.V1, t); }
                mem.WriteU32(unchecked(c.S0 + 0x00000014), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.S0 + 0x00000014), c.V1); }
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                t = c.V1;
                // 0x80050000 - 0x5D20 = 0x8004A2E0, which is func_8004A2E0's address and goes to
                // +0x18 below.
                c.V1 = c.V1 - 0x00005D20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xa2e0), c.V1, t); }
                // The second argument becomes the pointer at +0x20 that both helper routines below
                // read.
                mem.WriteU32(unchecked(c.S0 + 0x00000020), c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, unchecked(c.S0 + 0x00000020), c.S1); }
                mem.WriteU32(unchecked(c.S0 + 0x00000018), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.S0 + 0x00000018), c.V1); }
            }
            // The restores mirror the saves at the same frame offsets, and SP moves back up by 32
            // last.
            c.RA = mem.ReadU32(unchecked(c.SP + 0x00000018));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + 0x00000018), c.RA); }
            c.S1 = mem.ReadU32(unchecked(c.SP + 0x00000014));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, unchecked(c.SP + 0x00000014), c.S1); }
            c.S0 = mem.ReadU32(unchecked(c.SP + 0x00000010));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked(c.SP + 0x00000010), c.S0); }
            t = (uint)unchecked((int)c.SP);
            c.SP = (uint)unchecked((int)c.SP + 0x00000020);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x0020, c.SP, t); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A2C4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Copies the pointer at +0x20 into +0x2C and sets the two bytes +0x36 and +0x35 to the
            // constants 0x4D and 6; nothing is read beyond +0x20.
            c.V1 = mem.ReadU32(unchecked(c.A0 + 0x00000020));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.A0 + 0x00000020), c.V1); }
            c.V0 = 0x0000004D;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(unchecked(c.A0 + 0x00000036), (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.A0 + 0x00000036), c.V0); }
            c.V0 = 0x00000006;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(unchecked(c.A0 + 0x00000035), (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.A0 + 0x00000035), c.V0); }
            mem.WriteU32(unchecked(c.A0 + 0x0000002C), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.A0 + 0x0000002C), c.V1); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A2E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t;
            // Byte +0xE9 is the number of outer passes; when it is zero, no slots are touched and
            // only the final +0x46 store runs.
            c.V0 = mem.ReadU8(unchecked(c.A0 + 0x000000e9));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0)
            {
                c.T0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
            }
            else
            {
                c.T0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
                // T3 holds the 0xFF marker, T0 is the pass value (0, 1, …), and T2 is a byte
                // offset that advances by 5 each pass.
                c.T3 = 0x000000FF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
                c.T2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A1 walks the six bytes of the table pointed to by +0x20, and A3 counts how
                    // many of them equal the current pass value T0.
                    c.A1 = mem.ReadU32(unchecked(c.A0 + 0x00000020));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked(c.A0 + 0x00000020), c.A1); }
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                    c.V1 = 0x00000005;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    // The count runs V1 = 5, 4, 3, 2, 1, 0 and stops once V1 becomes -1, so
                    // exactly six bytes are examined.
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != c.T0)
                        {
                            t = c.A1;
                            c.A1 = unchecked(c.A1 + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x0001, c.A1, t); }
                        }
                        else
                        {
                            t = c.A1;
                            c.A1 = unchecked(c.A1 + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x0001, c.A1, t); }
                            t = c.A3;
                            c.A3 = unchecked(c.A3 + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 0x0001, c.A3, t); }
                        }
                        t = c.V1;
                        c.V1 = unchecked(c.V1 - 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, t); }
                    } while ((int)c.V1 >= 0);
                    // Reads the limit byte at (word at +0x04) + T2 + 2, so pass n uses the record
                    // at offset 5*n. Example: pass 2 reads byte 12 of that array.
                    c.V0 = mem.ReadU32(unchecked(c.A0 + 0x00000004));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.A0 + 0x00000004), c.V0); }
                    t = c.T2;
                    var sv0 = c.V0;
                    c.V0 = unchecked(t + sv0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 10, 2, c.V0, t, sv0); }
                    c.T1 = mem.ReadU8(unchecked(c.V0 + 0x00000002));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.A1 = mem.ReadU32(unchecked(c.A0 + 0x00000020));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked(c.A0 + 0x00000020), c.A1); }
                    // A zero limit is treated as 1. Both branches clear V1, which becomes the slot
                    // index for the second scan.
                    if (c.T1 != 0)
                    {
                        c.V1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                        c.T1 = 0x00000001;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                    }
                    // A2 starts at the structure base, so the output byte A2+0x5D lines up with
                    // table byte V1. Slot 3 writes to +0x60.
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != c.T0)
                        {
                            t = c.A1;
                            c.A1 = unchecked(c.A1 + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x0001, c.A1, t); }
                        }
                        else
                        {
                            t = c.A1;
                            c.A1 = unchecked(c.A1 + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x0001, c.A1, t); }
                            t = c.A3;
                            var lt = c.T1;
                            // The comparison is signed: A3 < T1 means fewer matches than the limit
                            // remain.
                            c.V0 = (uint)(((int)t < (int)lt) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 9, c.V0, t, lt); }
                            if (c.V0 != 0)
                            {
                                // While below the limit, the matching slot gets 0xFF and the
                                // remaining count drops by one, so later matches also get 0xFF.
                                mem.WriteU8(unchecked(c.A2 + 0x0000005D), (byte)(c.T3));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.A2 + 0x0000005D), c.T3); }
                                t = c.A3;
                                c.A3 = unchecked(c.A3 - 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)0xffff), c.A3, t); }
                            }
                            else
                            {
                                // If the matching count is at or above the limit, the slot gets
                                // the pass value and A3 is unchanged. With 3 matches and a limit
                                // of 1, all three slots get T0.
                                mem.WriteU8(unchecked(c.A2 + 0x0000005D), (byte)(c.T0));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.A2 + 0x0000005D), c.T0); }
                            }
                        }
                        t = c.V1;
                        c.V1 = unchecked(c.V1 + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x0001, c.V1, t); }
                        t = c.V1;
                        // The loop stops after slot index 5 without advancing A2. Slots whose
                        // table byte matches no pass value are never written.
                        c.V0 = (uint)(((int)c.V1 < 6) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)6), c.V0, t); }
                        if (c.V0 == 0) { break; }
                        t = c.A2;
                        c.A2 = unchecked(c.A2 + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x0001, c.A2, t); }
                    }
                    // This increment does not carry into the next pass, because A2 is reset to the
                    // base before each second scan.
                    t = c.A2;
                    c.A2 = unchecked(c.A2 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x0001, c.A2, t); }
                    // The count is reloaded from +0xE9 each pass, and the signed comparison T0 <
                    // count ends the loop. With a count of 2, passes 0 and 1 run.
                    c.V0 = mem.ReadU8(unchecked(c.A0 + 0x000000e9));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    t = c.T0;
                    c.T0 = unchecked(c.T0 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 0x0001, c.T0, t); }
                    t = c.T0;
                    var lt2 = (int)c.V0;
                    c.V0 = (uint)(((int)t < lt2) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 2, c.V0, t, (uint)lt2); }
                    if (c.V0 == 0) { break; }
                    t = c.T2;
                    c.T2 = unchecked(c.T2 + 5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, unchecked((short)5), c.T2, t); }
                }
                // T2 is advanced once more on exit, but nothing below reads it.
                t = c.T2;
                c.T2 = unchecked(c.T2 + 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, unchecked((short)5), c.T2, t); }
            }
            // Both paths end by marking +0x46 with 0xFE and returning 0 in V0.
            c.V0 = 0x000000fe;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(unchecked(c.A0 + 0x00000046), (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.A0 + 0x00000046), c.V0); }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSetMainMode_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t = (uint)unchecked((int)c.SP);
            // Opens a 40-byte frame (0xffffffd8 = -40) holding S0–S3 at SP+0x10..0x1C and RA at
            // SP+0x20.
            c.SP = (uint)unchecked((int)c.SP + unchecked((int)0xffffffd8));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xffd8), c.SP, t); }
            mem.WriteU32(unchecked(c.SP + 0x00000010), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, unchecked(c.SP + 0x00000010), c.S0); }
            // The structure pointer goes to S0 and the two byte arguments go to S1 and S2. S3
            // receives a second copy of A1 for the comparison at the end.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(unchecked(c.SP + 0x00000014), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, unchecked(c.SP + 0x00000014), c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mem.WriteU32(unchecked(c.SP + 0x00000018), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, unchecked(c.SP + 0x00000018), c.S2); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            mem.WriteU32(unchecked(c.SP + 0x0000001C), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, unchecked(c.SP + 0x0000001C), c.S3); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Uses the same indirect target as _padSetActAlign_main, the word at 0x8006D1BC, but
            // sets RA to 0x8004A3DC.
            c.V0 = mem.ReadU32(unchecked(c.V0 - 0x00002E44u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 - 0x00002E44u), c.V0); }
            mem.WriteU32(unchecked(c.SP + 0x00000020), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(c.SP + 0x00000020), c.RA); }
            c.S3 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 17, c.S3); }
            c.RA = 0x8004A3DC;
            Dispatcher.Call(c, m, c.V0);
            // As in _padSetActAlign_main, a nonzero call result returns 0 without touching the
            // structure.
            if (c.V0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V0 = 0x00000001;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // A0 is reused after the call to hold the byte at +0xE4. S0 still has the
                // structure pointer, so no argument is lost.
                c.A0 = mem.ReadU8(unchecked(c.S0 + 0x000000e4));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.V1 = 0x00000001;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mem.WriteU8(unchecked(c.S0 + 0x00000046), (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S0 + 0x00000046), c.V1); }
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                t = c.V1;
                // 0x80050000 - 0x5BC0 = 0x8004A440 is stored at +0x14, and 0x80050000 - 0x5B6C =
                // 0x8004A494 is stored at +0x18 below.
                c.V1 = c.V1 - 0x00005BC0;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xa440), c.V1, t); }
                mem.WriteU32(unchecked(c.S0 + 0x00000014), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.S0 + 0x00000014), c.V1); }
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                t = c.V1;
                c.V1 = c.V1 - 0x00005B6C;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xa494), c.V1, t); }
                mem.WriteU32(unchecked(c.S0 + 0x00000018), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.S0 + 0x00000018), c.V1); }
                t = c.S3;
                // Only the low byte of the second argument takes part in the comparison; the same
                // byte is stored at +0x51.
                c.V1 = unchecked(c.S3 & (uint)255);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 19, (ushort)255, c.V1, t); }
                mem.WriteU8(unchecked(c.S0 + 0x00000051), (byte)(c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S0 + 0x00000051), c.S1); }
                // Only the low byte of the third argument is kept, at +0x52.
                mem.WriteU8(unchecked(c.S0 + 0x00000052), (byte)(c.S2));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S0 + 0x00000052), c.S2); }
                t = c.V1;
                var uA0 = (uint)c.A0;
                // XOR followed by an unsigned "less than 1" gives 1 exactly when the values are
                // equal. Example: A1 = 0x101 and +0xE4 = 1 give 0x01 ^ 0x01 = 0, so +0x53 = 1;
                // with +0xE4 = 2 the result is 3, so +0x53 = 0.
                c.V1 = unchecked(t ^ uA0);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, t, uA0); }
                t = c.V1;
                c.V1 = unchecked((uint)(t < (uint)((ushort)1) ? 1 : 0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, t); }
                mem.WriteU8(unchecked(c.S0 + 0x00000053), (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S0 + 0x00000053), c.V1); }
            }
            // The restores read the same offsets the prologue wrote, RA first and S0 last, before
            // SP is raised by 40.
            c.RA = mem.ReadU32(unchecked(c.SP + 0x00000020));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + 0x00000020), c.RA); }
            c.S3 = mem.ReadU32(unchecked(c.SP + 0x0000001C));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, unchecked(c.SP + 0x0000001C), c.S3); }
            c.S2 = mem.ReadU32(unchecked(c.SP + 0x00000018));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, unchecked(c.SP + 0x00000018), c.S2); }
            c.S1 = mem.ReadU32(unchecked(c.SP + 0x00000014));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, unchecked(c.SP + 0x00000014), c.S1); }
            c.S0 = mem.ReadU32(unchecked(c.SP + 0x00000010));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked(c.SP + 0x00000010), c.S0); }
            t = (uint)unchecked((int)c.SP);
            c.SP = (uint)unchecked((int)c.SP + 0x00000028);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x0028, c.SP, t); }
        }
    }
}
