/*
 * Three pad routines (InitPAD, StartPAD, StopPAD) and three helpers drive pad setup through a
 * MIPS-style register context `c` and memory `m`, using registers in place of locals and the stack
 * in memory for saved values. InitPAD chains the lower-level setup calls and then marks a shared
 * word at base 2147876864u + 2152 with 1; StopPAD runs the matching teardown and clears that word
 * to 0. func_8005B8FC and func_8005B974 both pass the same memory block at 2147942400u - 5560 to
 * func_80049C28, each inside an Enter/ExitCriticalSection_main pair. Every register or memory step
 * is also reported to PgxpCpu, with MIPS register numbers, whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes up to four arguments in A0..A3 and hands them unchanged to func_8005BA58 after the
        /// other setup calls. The order is _remove_ChgclrPAD, _patch_pad inside a critical section,
        /// func_8004B48C(0), then func_8005B8FC. Returns with V0 = 1 and the shared word at base +
        /// 2152 set to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPAD(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint before = c.SP;
            // Opens a 40-byte frame: S0..S3 go to SP+16..SP+28 and RA to SP+32, and the low 16
            // bytes are left for callees. The same offsets must be used by the restores at the
            // end.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking)
            {
                // The Pgxp calls only mirror each step; register numbers follow MIPS numbering (29
                // = SP, 31 = RA, 16..19 = S0..S3, 4..7 = A0..A3).
                PgxpCpu.Addi(29, 29, (short)(-40), c.SP, before);
            }
            M.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            }
            // A0..A3 are copied into callee-saved S0..S3 so the caller's arguments survive the
            // intervening calls, which may overwrite A registers.
            c.S0 = (uint)(uint)(ulong)c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            M.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            }
            c.S1 = (uint)(uint)(ulong)c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            M.WriteU32((uint)(c.SP + 24), (uint)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
            }
            c.S2 = (uint)(uint)(ulong)c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 6, c.S2);
            }
            M.WriteU32((uint)(c.SP + 28), (uint)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3);
            }
            M.WriteU32((uint)(c.SP + 32), (uint)c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
            }
            c.S3 = (uint)(uint)(ulong)c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 7, c.S3);
            }
            // Before each call RA is loaded with a fixed return value, as a jump-and-link would
            // do. Callees save and restore it, and some callers compare against it afterwards.
            c.RA = 2147858480u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            _remove_ChgclrPAD(c, M);
            c.RA = 2147858488u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // _patch_pad runs between EnterCriticalSection_main and ExitCriticalSection_main, so
            // the pair must stay balanced around it.
            EnterCriticalSection_main(c, M);
            c.RA = 2147858496u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            _patch_pad(c, M);
            c.RA = 2147858504u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            ExitCriticalSection_main(c, M);
            // func_8004B48C is called with A0 = 0; the same call with the same argument appears in
            // StartPAD.
            c.A0 = (uint)(uint)(ulong)(0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2147858512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8004B48C(c, M);
            c.RA = 2147858520u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005B8FC(c, M);
            // The saved arguments are moved back from S0..S3 into A0..A3, so func_8005BA58 sees
            // exactly what InitPAD received.
            c.A0 = (uint)(uint)(ulong)c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = (uint)(uint)(ulong)c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            c.A2 = (uint)(uint)(ulong)c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 18, c.A2);
            }
            c.A3 = (uint)(uint)(ulong)c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 19, c.A3);
            }
            c.RA = 2147858540u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005BA58(c, M);
            // V0 = 1 serves both as the value stored to the shared word at base + 2152 and as
            // InitPAD's return value, since nothing changes V0 afterwards.
            c.V0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            M.WriteU32((uint)(c.At + 2152u), (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)(c.At + 2152u), c.V0);
            }
            // Restores RA and S0..S3 from the same slots they were saved to, then releases the
            // 40-byte frame. Changing the frame size or the offsets on only one side would corrupt
            // the caller's registers.
            c.RA = M.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
            }
            c.S3 = M.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3);
            }
            c.S2 = M.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
            }
            c.S1 = M.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            }
            c.S0 = M.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            }
            uint before_1 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, before_1);
            }
            return;
        }

        /// <summary>
        /// Calls func_8005BA68, then func_8004B48C(0), then the routine at address 2147859096u
        /// through the Dispatcher, and returns V0 = 1 in a 24-byte frame with RA saved at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartPAD(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint before = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);
            }
            M.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            }
            c.RA = 2147858596u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005BA68(c, M);
            c.A0 = (uint)(uint)(ulong)(0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2147858604u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8004B48C(c, M);
            c.RA = 2147858612u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The target is reached through Dispatcher.Call by address rather than by a direct
            // method call.
            Dispatcher.Call(c, M, 2147859096u);
            // After the dispatched call, RA must still hold the value set just before it. If it
            // differs, StartPAD returns at once without reloading RA or popping its 24-byte frame,
            // and V0 is left as the callee set it.
            if (c.RA != 2147858612ul)
            {
                return;
            }
            c.RA = M.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            }
            c.V0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint before_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, before_1);
            }
            return;
        }

        /// <summary>
        /// Teardown counterpart of InitPAD: DisablePAD, func_8005BA78, func_8005B974, then clears
        /// the shared word at base + 2152. V0 is left at 1 from func_8005B974.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopPAD(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint before = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);
            }
            M.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            }
            c.RA = 2147858644u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            DisablePAD(c, M);
            // Same return check as in StartPAD. If DisablePAD leaves RA changed, the rest of the
            // teardown, including clearing the shared word, is skipped and the frame is not
            // popped.
            if (c.RA != 2147858644ul)
            {
                return;
            }
            c.RA = 2147858652u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005BA78(c, M);
            c.RA = 2147858660u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005B974(c, M);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // Writes zero (register 0) to the word that InitPAD sets to 1, so that word reads 1
            // after InitPAD and 0 after a full StopPAD.
            M.WriteU32((uint)(c.At + 2152u), (uint)(uint)(ulong)(0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.At + 2152u), 0u);
            }
            c.RA = M.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            }
            uint before_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, before_1);
            }
            return;
        }

        /// <summary>
        /// Inside a critical section, builds a small block in memory and registers it via
        /// func_80049C28 and func_80049C18, both with A0 = 1 and A1 = the block's start. Returns V0
        /// = 1. S0 is used as a temporary, so it is saved at SP+16 with RA at SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B8FC(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint before = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);
            }
            M.WriteU32((uint)(c.SP + 20), (uint)c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            }
            M.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            }
            c.RA = 2147858700u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            EnterCriticalSection_main(c, M);
            c.A0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint before_1 = c.V1;
            // V1 = 2147942400 - 5556, the second word of the block.
            c.V1 = c.V1 - 5556u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(-5556), c.V1, before_1);
            }
            uint before_2 = c.V1;
            // S0 = V1 - 4 = 2147942400 - 5560, the block start. func_8005B974 and the zero store
            // below use that same address.
            c.S0 = c.V1 - 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 3, (short)(-4), c.S0, before_2);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint before_3 = c.V0;
            c.V0 = c.V0 - 18004u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-18004), c.V0, before_3);
            }
            // The block is laid out as: word 0 (base - 5560) = 0, word 1 (V1) = 2147876864 -
            // 18004, word 2 (V1 + 4) = 2147876864 - 17900, word 3 (base - 5548 = V1 + 8) = 0.
            M.WriteU32((uint)c.V1, (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint before_4 = c.V0;
            c.V0 = c.V0 - 17900u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-17900), c.V0, before_4);
            }
            M.WriteU32((uint)(c.V1 + 4u), (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)(c.V1 + 4u), c.V0);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // At + (-5560) is S0 itself, so this zeroes the block's first word; the next store
            // zeroes the word at V1 + 8.
            M.WriteU32((uint)(c.At - 5560u), (uint)(uint)(ulong)(0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.At - 5560u), 0u);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            M.WriteU32((uint)(c.At - 5548u), (uint)(uint)(ulong)(0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.At - 5548u), 0u);
            }
            c.A1 = (uint)(uint)(ulong)c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2147858764u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A1 must be reloaded from S0 before the second call because the first call may change
            // A registers, while S0 is preserved across calls.
            func_80049C28(c, M);
            c.A0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.A1 = (uint)(uint)(ulong)c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2147858776u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80049C18(c, M);
            c.RA = 2147858784u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            ExitCriticalSection_main(c, M);
            // The critical section is exited before the return value is set, so no path leaves it
            // held.
            c.V0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.RA = M.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
            }
            c.S0 = M.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            }
            uint before_5 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, before_5);
            }
        }

        /// <summary>
        /// Inside a critical section, calls func_80049C28 with A0 = 1 and A1 = 2147942400 - 5560,
        /// the same block func_8005B8FC sets up. Returns V0 = 1. StopPAD uses it during teardown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B974(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint before = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);
            }
            M.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            }
            c.RA = 2147858820u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            EnterCriticalSection_main(c, M);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            uint before_1 = c.A1;
            c.A1 = c.A1 - 5560u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)(-5560), c.A1, before_1);
            }
            c.A0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2147858836u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80049C28(c, M);
            c.RA = 2147858844u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            ExitCriticalSection_main(c, M);
            c.RA = M.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            }
            c.V0 = (uint)(uint)(ulong)(1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint before_2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, before_2);
            }
        }

        /// <summary>
        /// Short delay loop using a counter kept in a 16-byte stack slot rather than a register, so
        /// every step is a memory read and write. First it clears the halfword at offset 10 of the
        /// structure whose address is stored at 2147876864u + 2156. Returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B9AC(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Loads a pointer from the shared area; the halfword at that pointer + 10 is then
            // cleared. This assumes the pointer has already been set to valid memory.
            c.V0 = M.ReadU32((uint)(c.V0 + 2156u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.V0 + 2156u), c.V0);
            }
            uint before = c.SP;
            c.SP = c.SP - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-16), c.SP, before);
            }
            M.WriteU16((uint)(c.V0 + 10u), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, (uint)(c.V0 + 10u), 0u);
            }
            c.V0 = (uint)(uint)(ulong)(10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The counter starts at 10 and is decremented once here, leaving 9. Each step is
            // written back and reread from the slot.
            M.WriteU32((uint)c.SP, (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)c.SP, c.V0);
            }
            c.V0 = M.ReadU32((uint)c.SP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)c.SP, c.V0);
            }
            uint before_1 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, before_1);
            }
            M.WriteU32((uint)c.SP, (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)c.SP, c.V0);
            }
            c.V1 = M.ReadU32((uint)c.SP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (uint)c.SP, c.V1);
            }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The loop is skipped only if the reread counter already equals 4294967295 (all ones,
            // that is -1). Either path ends with V0 = 0.
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(uint)(ulong)(0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                c.V0 = (uint)(uint)(ulong)(0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                c.V1 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // Each pass decrements the slot and stops when it wraps to 4294967295. Starting
                // from 9, the slot goes 8, 7, ..., 0, then 4294967295, giving 10 passes.
                while (true)
                {
                    // Interrupts.Poll runs once per pass, so pending interrupts can be handled
                    // while this loop waits.
                    Interrupts.Poll(c, M);
                    c.V0 = M.ReadU32((uint)c.SP);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (uint)c.SP, c.V0);
                    }
                    uint before_2 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, before_2);
                    }
                    M.WriteU32((uint)c.SP, (uint)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, (uint)c.SP, c.V0);
                    }
                    c.V0 = M.ReadU32((uint)c.SP);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (uint)c.SP, c.V0);
                    }
                    if (c.V0 == c.V1)
                    {
                        break;
                    }
                    c.V0 = (uint)(uint)(ulong)(0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                }
                c.V0 = (uint)(uint)(ulong)(0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // Releases the 16-byte counter frame. No other registers were saved, so nothing else
            // is restored.
            uint before_3 = c.SP;
            c.SP = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)16, c.SP, before_3);
            }
        }

    }
}
