/*
 * Four register-level routines that work only through a shared CpuContext and PSMemory.
 * func_8003F520 runs a counted loop: it shifts and packs three input words per element, passes
 * them through Gte after a fixed control setup, then shifts the results back, adds an offset
 * triple and stores them. func_8003F5D8 and func_8003F63C copy a counted run of words to V1+320,
 * then load the next count, advance S4 (and, in the second, S5) by a stored step and zero the word
 * at V1+0x110. func_8003F6AC copies two words to V1+0x118 and hands control to the address in T8
 * through Dispatcher.Call. CPU-side loads, stores, ALU steps and Gte data moves are mirrored into
 * PgxpCpu with their register numbers when Pgxp.CpuTracking is on; Gte control writes are not.
 */
#nullable disable
#pragma warning disable CS8600, CS8602, CS8603, CS0649

using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Transforms a count of 12-byte elements read at A1 and writes a 12-byte result per
        /// element at A0, using five control words from A2, an added triple from A3, and a count
        /// and shift taken from the caller's stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F520(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The five words from A2 are all loaded first and then written to Gte control
            // registers 0 to 4 below.
            c.T0 = mem.ReadU32(c.A2 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + 0x00000000, c.T0);
            c.T1 = mem.ReadU32(c.A2 + 0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A2 + 0x00000004, c.T1);
            c.T2 = mem.ReadU32(c.A2 + 0x00000008);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2 + 0x00000008, c.T2);
            c.T3 = mem.ReadU32(c.A2 + 0x0000000c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A2 + 0x0000000c, c.T3);
            c.T4 = mem.ReadU32(c.A2 + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A2 + 0x00000010, c.T4);
            // The three words from A3 stay in T5 to T7 for the whole loop and are added to every
            // output triple. A3 is then free to be reused as the loop counter.
            c.T5 = mem.ReadU32(c.A3 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A3 + 0x00000000, c.T5);
            c.T6 = mem.ReadU32(c.A3 + 0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A3 + 0x00000004, c.T6);
            c.T7 = mem.ReadU32(c.A3 + 0x00000008);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A3 + 0x00000008, c.T7);
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(1, c.T1);
            Gte.WriteControl(2, c.T2);
            Gte.WriteControl(3, c.T3);
            Gte.WriteControl(4, c.T4);
            // Stack arguments: SP+0x10 is the element count and SP+0x14 the shift amount. Only the
            // shift's low five bits are used, both to scale inputs down and to scale results back
            // up.
            c.A3 = mem.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x00000010, c.A3);
            c.T3 = mem.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 0x00000014, c.T3);
            // The count is tested as signed, so a zero or negative count runs no pass. Interrupts
            // are polled once per element.
            while ((int)c.A3 > 0)
            {
                { var val = c.A3; c.A3 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-1, c.A3, val); }
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.A1 + 0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 0x00000000, c.T0);
                c.T1 = mem.ReadU32(c.A1 + 0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 0x00000004, c.T1);
                c.T2 = mem.ReadU32(c.A1 + 0x00000008);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 0x00000008, c.T2);
                {
                    var rs = c.T3;
                    var v  = c.T0;
                    // An arithmetic shift keeps the sign, so negative inputs stay negative after
                    // scaling down.
                    c.T0 = (uint)((int)v >> ((int)rs & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, (int)rs & 31, c.T0, v);
                }
                {
                    var rs = c.T3;
                    var v  = c.T1;
                    c.T1 = (uint)((int)v >> ((int)rs & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, (int)rs & 31, c.T1, v);
                }
                {
                    var rs = c.T3;
                    var v  = c.T2;
                    c.T2 = (uint)((int)v >> ((int)rs & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, (int)rs & 31, c.T2, v);
                }
                {
                    // T1 moves to the high half and T0 is masked to the low half, packing two
                    // values into one word. Example with shift 4: T0=0xFFFFFFF0 becomes
                    // 0xFFFFFFFF, then 0xFFFF; T1=0x20 becomes 0x2, then 0x20000; the packed word
                    // is 0x0002FFFF.
                    var val = c.T1; c.T1 = val << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, val);
                }
                {
                    var val = c.T0; c.T0 = val & (uint)65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, val);
                }
                {
                    var rs  = c.T0;
                    var rt  = c.T1;
                    var val = c.T0 | rt;
                    c.T0 = val;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 9, val, rs, rt);
                }
                // The packed pair goes to Gte data register 0 and the third value alone to
                // register 1. Both must be written before the operation below reads them.
                Gte.Write(0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
                Gte.Write(1, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 10, c.T2);
                { var val = c.A1; c.A1 = val + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)12, c.A1, val); }
                { var val = c.A0; c.A0 = val + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12, c.A0, val); }
                // The operation uses the registers just written; its three results are read back
                // from Gte registers 9, 10 and 11.
                Gte.MvmvaOp(12, false, 0, 0, 3);
                c.T0 = Gte.Read(9);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 9, c.T0);
                c.T1 = Gte.Read(10);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 10, c.T1);
                c.T2 = Gte.Read(11);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 11, c.T2);
                {
                    var rs  = c.T3;
                    var val = c.T0;
                    // Shifting left by the same amount restores the scale. T5 to T7 are then added
                    // as uint, wrapping around on overflow.
                    c.T0 = val << ((int)rs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)rs & 31, c.T0, val);
                }
                {
                    var rs  = c.T3;
                    var val = c.T1;
                    c.T1 = val << ((int)rs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int)rs & 31, c.T1, val);
                }
                {
                    var rs  = c.T3;
                    var val = c.T2;
                    c.T2 = val << ((int)rs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, (int)rs & 31, c.T2, val);
                }
                {
                    var rs  = c.T0;
                    var rt  = c.T5;
                    var val = c.T0 + c.T5;
                    c.T0 = val;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 13, val, rs, rt);
                }
                {
                    var rs  = c.T1;
                    var rt  = c.T6;
                    var val = c.T1 + c.T6;
                    c.T1 = val;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 14, val, rs, rt);
                }
                {
                    var rs  = c.T2;
                    var rt  = c.T7;
                    var val = c.T2 + c.T7;
                    c.T2 = val;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 15, val, rs, rt);
                }
                // A0 was already advanced by 12, so the offsets −12, −8 and −4 address the element
                // just processed.
                mem.WriteU32(c.A0 + 0xfffffff4, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 0xfffffff4, c.T0);
                mem.WriteU32(c.A0 + 0xfffffff8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 0xfffffff8, c.T1);
                mem.WriteU32(c.A0 + 0xfffffffc, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 0xfffffffc, c.T2);
            }
            { var val = c.A3; c.A3 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-1, c.A3, val); }
        }

        /// <summary>
        /// Copies a run of words from the pointer stored at SP+0x3c to V1+320; the count is the
        /// first word of the table pointed to by SP+0x38. It then loads the table's next word into
        /// T0 and sets T9 to T0+1. It also advances S4, clears T3 and T4, and reloads S0, S1 and GP
        /// from the caller's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F5D8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S2 = mem.ReadU32(c.SP + 0x00000038);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000038, c.S2);
            c.S6 = mem.ReadU32(c.SP + 0x0000003c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x0000003c, c.S6);
            // T0 counts 4-byte words. For example, a count of 3 copies 12 bytes from S6 to V1+320
            // through V1+331.
            c.T0 = mem.ReadU32(c.S2 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0x00000000, c.T0);
            { var val = c.V1; c.T9 = val + 320; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, (short)320, c.T9, val); }
            c.T8 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 22, c.T8);
            // A zero or negative count copies nothing. Both pointers move up by 4 on each pass.
            while ((int)c.T0 > 0)
            {
                { var val = c.T0; c.T0 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, val); }
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.T8 + 0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 0x00000000, c.A0);
                { var val = c.T8; c.T8 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)4, c.T8, val); }
                mem.WriteU32(c.T9 + 0x00000000, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T9 + 0x00000000, c.A0);
                { var val = c.T9; c.T9 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, (short)4, c.T9, val); }
            }
            { var val = c.T0; c.T0 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, val); }
            { var val = c.S2; c.S2 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, val); }
            // S1, S0 and GP come back from the caller's frame at SP+0x40, 0x44 and 0x60 before
            // returning.
            c.S1 = mem.ReadU32(c.SP + 0x00000040);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000040, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x00000044);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000044, c.S0);
            c.GP = mem.ReadU32(c.SP + 0x00000060);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 0x00000060, c.GP);
            // S2 has moved past the count word, so this reads the table's second entry. S2 is then
            // advanced again to point at the third entry.
            c.T0 = mem.ReadU32(c.S2 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0x00000000, c.T0);
            // S4 is advanced by the word stored at its own offset 0x18. For example, S4=0x1000
            // with 0x40 stored there gives 0x1040.
            c.T8 = mem.ReadU32(c.S4 + 0x00000018);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 0x00000018, c.T8);
            { var val = c.S2; c.S2 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, val); }
            {
                var rs  = c.S4;
                var rt  = c.T8;
                var val = c.S4 + c.T8;
                c.S4 = val;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 24, val, rs, rt);
            }
            {
                var val = c.T0;
                // T9 is left holding one more than the newly loaded count.
                c.T9 = val + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, (short)1, c.T9, val);
            }
            {
                c.T4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            }
            {
                c.T3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            }
            // The word at V1+0x110 is zeroed on every exit.
            mem.WriteU32(c.V1 + 0x110, 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x110, 0x00000000);
            return;
        }

        /// <summary>
        /// Performs the same copy and reload steps as func_8003F5D8. In addition it advances S5 by
        /// the word at S5+0x18, alongside S4's own step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F63C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S2 = mem.ReadU32(c.SP + 0x00000038);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000038, c.S2);
            c.S6 = mem.ReadU32(c.SP + 0x0000003c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x0000003c, c.S6);
            c.T0 = mem.ReadU32(c.S2 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0x00000000, c.T0);
            { var val = c.V1; c.T9 = val + 320; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, (short)320, c.T9, val); }
            c.T8 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 22, c.T8);
            while ((int)c.T0 > 0)
            {
                { var val = c.T0; c.T0 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, val); }
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.T8 + 0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 0x00000000, c.A0);
                { var val = c.T8; c.T8 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)4, c.T8, val); }
                mem.WriteU32(c.T9 + 0x00000000, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T9 + 0x00000000, c.A0);
                { var val = c.T9; c.T9 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, (short)4, c.T9, val); }
            }
            { var val = c.T0; c.T0 = val - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, val); }
            { var val = c.S2; c.S2 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, val); }
            c.S1 = mem.ReadU32(c.SP + 0x00000040);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000040, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x00000044);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000044, c.S0);
            c.GP = mem.ReadU32(c.SP + 0x00000060);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 0x00000060, c.GP);
            c.T0 = mem.ReadU32(c.S2 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0x00000000, c.T0);
            c.T8 = mem.ReadU32(c.S5 + 0x00000018);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S5 + 0x00000018, c.T8);
            // T9 briefly holds S4's step. It must be added into S4 before it is overwritten with
            // T0+1 below.
            c.T9 = mem.ReadU32(c.S4 + 0x00000018);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S4 + 0x00000018, c.T9);
            { var val = c.S2; c.S2 = val + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, val); }
            {
                var rs  = c.S5;
                var rt  = c.T8;
                var val = c.S5 + c.T8;
                c.S5 = val;
                if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, val, rs, rt);
            }
            {
                var rs  = c.S4;
                var rt  = c.T9;
                var val = c.S4 + c.T9;
                c.S4 = val;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 25, val, rs, rt);
            }
            {
                var val = c.T0;
                c.T9 = val + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, (short)1, c.T9, val);
            }
            {
                c.T4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            }
            {
                c.T3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            }
            {
                c.SP = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);
            }
            mem.WriteU32(c.V1 + 0x110, 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x110, 0x00000000);
            return;
        }

        /// <summary>
        /// Loads a record pointer from SP+0x30 into S4 and copies the record's first two words to
        /// V1+0x118 and V1+0x11c. It leaves constants in T1 and T2, then transfers control to the
        /// address already in T8, which this routine never sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F6AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S4 = mem.ReadU32(c.SP + 0x00000030);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000030, c.S4);
            // T1 is built in two steps: an upper-half load, then an OR of the low 16 bits. The
            // resulting constant is left in T1 for the dispatched target.
            c.T1 = 0x1fa00000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            { var val = c.T1; c.T1 = val | 8160; if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)8160, c.T1, val); }
            c.T9 = mem.ReadU32(c.S4 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S4 + 0x00000000, c.T9);
            c.A0 = mem.ReadU32(c.S4 + 0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 0x00000004, c.A0);
            mem.WriteU32(c.V1 + 0x118, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 0x118, c.T9);
            mem.WriteU32(c.V1 + 0x11c, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x11c, c.A0);
            // T2 is built the same way, as an upper half ORed with 0xFFFF in the low half.
            c.T2 = 0xffbf0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            { var val = c.T2; c.T2 = val | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, (ushort)65535, c.T2, val); }
            // The same context and memory are passed on, so the target sees the values in T1, T2,
            // S4, A0 and T9 as left here. Nothing in this routine runs after the call.
            Dispatcher.Call(c, m, c.T8);
        }

    }
}
