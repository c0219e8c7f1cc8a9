/*
 * Three translated guest routines work on emulated memory through PSMemory. Each keeps the MIPS
 * convention of a 24-byte stack frame, saving RA around its calls, and func_80049664 also saves
 * S0. func_80049664 clears a flag word and, inside a critical section, calls func_80049C28 and
 * func_80049C18 with the same pointer, patches a structure and calls func_80049C38. It then calls
 * a stored function pointer on two records 240 bytes apart and sets the flag to 1. func_80049730
 * runs a shorter sequence of calls in its own critical section, and func_80049774 picks a record
 * by a stored index, tests it through func_800497DC and, on a zero result, calls another stored
 * function pointer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Results travel only through CpuContext registers and guest memory, as the original MIPS
        /// routine did; nothing is returned in C#.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049664(CpuContext c, IMemory m)
        {
            // Variable `m` is used in place of the standard mem base pointer.
            var ps = (PSMemory)m;
            // _tmp0 keeps a register's value from before each operation so the PGXP mirror calls
            // can receive both the old and new values.
            uint _tmp0;
            _tmp0 = c.SP;
            c.SP = c.SP - 24;

            // Each PgxpCpu call repeats the preceding operation with raw register numbers (29 is
            // SP, 31 is RA, 16 is S0) and only feeds precision tracking, so it must stay in step
            // with the real register update.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _tmp0); }

            ps.WriteU32(c.SP + 20, c.RA);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }

            // S0 is callee-saved and is used below to carry a pointer across calls, so its
            // caller's value is stored here and reloaded before return.
            ps.WriteU32(c.SP + 16, c.S0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }

            c.At = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

            // Zeroes a flag word, which is set to 1 only after every step below has finished.
            ps.WriteU32(c.At - 7692, 0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 7692, 0); }

            // RA is set to the guest address following the call site, as a jal would leave it,
            // before each direct call.
            c.RA = 2147784316;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            EnterCriticalSection_main(c, ps);

            c.A0 = 2;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

            c.S0 = 2147942400;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }

            _tmp0 = c.S0;
            c.S0 = c.S0 - 11896;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-11896)), c.S0, _tmp0); }

            // A1 is copied from S0 again for the second call because A1 is caller-saved and may be
            // clobbered by func_80049C28.
            c.A1 = c.S0;

            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }

            c.RA = 2147784336;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_80049C28(c, ps);

            c.A0 = 2;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

            c.A1 = c.S0;

            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }

            c.RA = 2147784348;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_80049C18(c, ps);

            c.A0 = 3;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

            c.V1 = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

            // V1 becomes a pointer loaded from memory; the next steps write -2 (4294967294) to its
            // first word and set bit 0 of its second word with a read-modify-write.
            c.V1 = ps.ReadU32(c.V1 - 7660);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7660, c.V1); }

            c.V0 = 4294967294;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            ps.WriteU32(c.V1, c.V0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }

            c.V0 = ps.ReadU32(c.V1 + 4);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }

            c.A1 = 0;

            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

            _tmp0 = c.V0;
            c.V0 = c.V0 | 1;

            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, _tmp0); }

            ps.WriteU32(c.V1 + 4, c.V0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4, c.V0); }

            c.RA = 2147784388;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            // Called with A0 = 3 and A1 = 0; func_80049730 makes the same call with A1 = 1.
            func_80049C38(c, ps);

            c.RA = 2147784396;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            // Leaves the critical section entered earlier, so the writes through V1 and the three
            // calls stay inside one protected region.
            ExitCriticalSection_main(c, ps);

            c.A0 = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }

            // A0 is the base address of the record table, and V0 is a function pointer read from
            // memory and invoked through the Dispatcher by guest address.
            c.A0 = ps.ReadU32(c.A0 - 7696);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 7696, c.A0); }

            c.V0 = 2147942400;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            c.V0 = ps.ReadU32(c.V0 - 11832);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11832, c.V0); }

            c.RA = 2147784424;
            Dispatcher.Call(c, ps, c.V0);

            c.A0 = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }

            // Both the base and the function pointer are reloaded because the indirect call may
            // change A0 and V0. Adding 240 selects the second record, matching the 240 * index
            // stride used in func_80049774.
            c.A0 = ps.ReadU32(c.A0 - 7696);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 7696, c.A0); }

            c.V0 = 2147942400;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            c.V0 = ps.ReadU32(c.V0 - 11832);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11832, c.V0); }

            _tmp0 = c.A0;
            c.A0 = c.A0 + 240;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 240, c.A0, _tmp0); }

            c.RA = 2147784452;
            Dispatcher.Call(c, ps, c.V0);

            c.V0 = 2147942400;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            _tmp0 = c.V0;
            // V0 = 2147942400 - 11880, which is 16 bytes past the pointer passed as A1 earlier.
            // Two consecutive words there are cleared.
            c.V0 = c.V0 - 11880;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-11880)), c.V0, _tmp0); }

            ps.WriteU32(c.V0 + 4, 0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4, 0); }

            ps.WriteU32(c.V0, 0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }

            c.V0 = 1;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            c.At = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

            // Sets the flag word that was cleared at entry to 1, once the calls and clears above
            // are complete.
            ps.WriteU32(c.At - 7692, c.V0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7692, c.V0); }

            // The epilogue restores RA and S0 from the slots written in the prologue and releases
            // the 24-byte frame.
            c.RA = ps.ReadU32(c.SP + 20);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }

            c.S0 = ps.ReadU32(c.SP + 16);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

            _tmp0 = c.SP;
            c.SP = c.SP + 24;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _tmp0); }
        }

        /// <summary>
        /// This routine makes its own calls with the critical section held. The pointer passed to
        /// func_80049C28 is 2147942400 - 11896, the same one func_80049664 passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049730(CpuContext c, IMemory m)
        {
            // Variable `m` is used in place of the standard mem base pointer.
            var ps = (PSMemory)m;
            uint _tmp0;
            _tmp0 = c.SP;
            c.SP = c.SP - 24;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _tmp0); }

            // Only RA needs saving here, since no callee-saved register is used; it is stored at
            // SP + 16 in the 24-byte frame.
            ps.WriteU32(c.SP + 16, c.RA);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

            c.RA = 2147784512;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            EnterCriticalSection_main(c, ps);

            c.A0 = 3;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

            c.A1 = 1;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

            c.RA = 2147784524;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_80049C38(c, ps);

            c.A1 = 2147942400;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }

            _tmp0 = c.A1;
            c.A1 = c.A1 - 11896;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-11896)), c.A1, _tmp0); }

            c.A0 = 2;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

            c.RA = 2147784540;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_80049C28(c, ps);

            c.RA = 2147784548;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            ExitCriticalSection_main(c, ps);

            c.RA = ps.ReadU32(c.SP + 16);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }

            _tmp0 = c.SP;
            c.SP = c.SP + 24;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _tmp0); }
        }

        /// <summary>
        /// Both memory loads happen before the frame is allocated; the order does not matter
        /// because neither depends on SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049774(CpuContext c, IMemory m)
        {
            // Variable `m` is used in place of the standard mem base pointer.
            var ps = (PSMemory)m;
            uint _tmp0, _tmp1;
            c.V0 = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // V0 is an index read from memory, and V1 is the same table base that func_80049664
            // reads from 2147876864 - 7696.
            c.V0 = ps.ReadU32(c.V0 - 7668);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7668, c.V0); }

            c.V1 = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

            c.V1 = ps.ReadU32(c.V1 - 7696);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7696, c.V1); }

            _tmp0 = c.SP;
            c.SP = c.SP - 24;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _tmp0); }

            ps.WriteU32(c.SP + 16, c.RA);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

            c.At = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

            // Clears one word before the index is copied into the neighbouring word at 2147876864
            // - 7684.
            ps.WriteU32(c.At - 7680, 0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 7680, 0); }

            _tmp0 = c.V0;
            // The shift, subtract and shift compute 240 * index: (V0 << 4) - V0 is 15 * V0, and
            // shifting left by 4 gives 240 * V0. For index 2 this is 32 - 2 = 30, then 480. The
            // arithmetic wraps as uint, with no overflow check.
            c.A0 = c.V0 << 4;

            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 4, c.A0, _tmp0); }

            _tmp0 = c.A0;
            _tmp1 = c.V0;
            c.A0 = _tmp0 - _tmp1;

            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _tmp0, _tmp1); }

            _tmp0 = c.A0;
            c.A0 = c.A0 << 4;

            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, _tmp0); }

            c.At = 2147876864;

            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

            ps.WriteU32(c.At - 7684, c.V0);

            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7684, c.V0); }

            _tmp0 = c.V1;
            _tmp1 = c.A0;
            // A0 = base + 240 * index, the address of the selected record, which is passed as the
            // argument to func_800497DC.
            c.A0 = _tmp0 + _tmp1;

            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, _tmp0, _tmp1); }

            c.RA = 2147784624;

            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_800497DC(c, ps);

            // The check uses func_800497DC's result in V0. Only a zero result leads to the extra
            // callback; any other value goes straight to the epilogue.
            if (c.V0 == 0)
            {
                c.V0 = 2147942400;

                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                c.V0 = ps.ReadU32(c.V0 - 11864);

                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11864, c.V0); }

                // addr_0 stands for register 0's value, which the PGXP mirror expects as the
                // source operand of the ori.
                uint addr_0 = 0;
                // A0 = 65535 is the only argument given to the function pointer read from
                // 2147942400 - 11864.
                c.A0 = 65535;

                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)65535), c.A0, addr_0); }

                c.RA = 2147784652;
                Dispatcher.Call(c, ps, c.V0);
            }

            c.RA = ps.ReadU32(c.SP + 16);

            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }

            _tmp0 = c.SP;
            c.SP = c.SP + 24;

            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _tmp0); }
        }
    }
