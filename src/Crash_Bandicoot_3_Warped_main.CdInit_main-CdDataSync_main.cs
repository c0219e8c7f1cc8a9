/*
 * Provides the CD-library entry points of one translated program, each taking the CPU register
 * context and memory so callers invoke them as the original routines. Most bodies forward straight
 * to the matching LibCd handler, which reads arguments from and writes results into that context.
 * The rest run as translated instructions: they derive a result in V0 from fixed addresses and the
 * A0 argument, or read and replace one word in memory. Each of these mirrors its register changes
 * into PgxpCpu while Pgxp.CpuTracking is on. Three small helpers build a stack frame, load A0 and
 * A1 with constants, call func_80048BD8, then restore SP and RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Forwards to LibCd; arguments and results travel only through the CpuContext registers and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdInit_main(CpuContext c, IMemory m)
    {
        LibCd.CdInit(c, m);
    }

    /// <summary>
    /// Reserves a 24-byte stack frame, saves the caller's RA at SP+16, and calls func_80048BD8 with
    /// A0 = 0xF0000003 and A1 = 32. It then reloads RA and pops the frame, so SP and RA end as they
    /// began.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800457E8(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            var _sp = v.SP;
            v.SP = unchecked(v.SP - 24U);
            // PgxpCpu takes MIPS register numbers (29 = SP, 31 = RA, 4 = A0, 5 = A1) plus the old
            // value, which is why the prior SP is captured before the subtraction.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), v.SP, _sp); }
            ps.WriteU32(unchecked(v.SP + 16U), v.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(v.SP + 16U), v.RA); }
            // Lui then ori build A0 in two steps: 4026531840 is 0xF0000000, and OR-ing 3 gives
            // 0xF0000003.
            v.A0 = 4026531840U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, v.A0); }
            var _if = v.A0;
            v.A0 |= 3U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 3, v.A0, _if); }
            v.A1 = 32U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, v.A1); }
            // RA holds a fixed constant during the call, so anything func_80048BD8 reads from RA
            // sees that value; the caller's own RA comes back from SP+16 afterwards.
            v.RA = 2147768320U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, v.RA); }
            func_80048BD8(v, m);
            v.RA = ps.ReadU32(unchecked(v.SP + 16U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(v.SP + 16U), v.RA); }
            var _sp_1 = v.SP;
            v.SP += 24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, v.SP, _sp_1); }
        }
    }

    /// <summary>
    /// Same sequence as func_800457E8, but with A1 = 64 and a different RA constant.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045810(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            var _sp = v.SP;
            v.SP = unchecked(v.SP - 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), v.SP, _sp); }
            ps.WriteU32(unchecked(v.SP + 16U), v.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(v.SP + 16U), v.RA); }
            v.A0 = 4026531840U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, v.A0); }
            var _if = v.A0;
            v.A0 |= 3U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 3, v.A0, _if); }
            v.A1 = 64U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, v.A1); }
            v.RA = 2147768360U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, v.RA); }
            func_80048BD8(v, m);
            v.RA = ps.ReadU32(unchecked(v.SP + 16U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(v.SP + 16U), v.RA); }
            var _sp_1 = v.SP;
            v.SP += 24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, v.SP, _sp_1); }
        }
    }

    /// <summary>
    /// Identical to func_80045810 apart from the RA constant; both pass A1 = 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045838(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            var _sp = v.SP;
            v.SP = unchecked(v.SP - 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), v.SP, _sp); }
            ps.WriteU32(unchecked(v.SP + 16U), v.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(v.SP + 16U), v.RA); }
            v.A0 = 4026531840U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, v.A0); }
            var _if = v.A0;
            v.A0 |= 3U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 3, v.A0, _if); }
            v.A1 = 64U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, v.A1); }
            v.RA = 2147768400U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, v.RA); }
            func_80048BD8(v, m);
            v.RA = ps.ReadU32(unchecked(v.SP + 16U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(v.SP + 16U), v.RA); }
            var _sp_1 = v.SP;
            v.SP += 24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, v.SP, _sp_1); }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdStatus_main(CpuContext c, IMemory m)
    {
        LibCd.CdStatus(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMode_main(CpuContext c, IMemory m)
    {
        LibCd.CdMode(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdLastCom_main(CpuContext c, IMemory m)
    {
        LibCd.CdLastCom(c, m);
    }

    /// <summary>
    /// Touches no memory: V0 ends as the address 0x80060000 - 8600 = 0x8005DE68, and nothing is
    /// read from it here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdLastPos_main(CpuContext c, IMemory m)
    {
        var v = c;
        {
            v.V0 = unchecked(2147876864U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, v.V0); }
            var _v0 = v.V0;
            v.V0 = unchecked(v.V0 - 8600U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-8600)), v.V0, _v0); }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReset_main(CpuContext c, IMemory m)
    {
        LibCd.CdReset(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdFlush_main(CpuContext c, IMemory m)
    {
        LibCd.CdFlush(c, m);
    }

    /// <summary>
    /// Swaps one word at 0x80060000 - 8616 = 0x8005DE58. The old value is loaded into V0 first and
    /// A0 is stored afterwards, so the caller gets the previous setting back; reversing the two
    /// steps would return the new value instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSetDebug_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            v.V0 = unchecked(2147876864U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, v.V0); }
            v.V0 = ps.ReadU32(unchecked(v.V0 - 8616U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(v.V0 - 8616U), v.V0); }
            // The base is rebuilt in At because the load above replaced V0's address with data.
            v.At = unchecked(2147876864U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, v.At); }
            ps.WriteU32(unchecked(v.At - 8616U), v.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, unchecked(v.At - 8616U), v.A0); }
        }
    }

    /// <summary>
    /// Maps a code in A0 to a word from a table of 4-byte entries, using only the low byte of A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdComstr_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            var _a0 = v.A0;
            v.A0 &= 255U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, v.A0, _a0); }
            var _a0_1 = v.A0;
            // Codes 0 to 27 index the table; 28 and above take the fallback branch.
            v.V0 = unchecked((uint)(v.A0 < 28U ? 1 : 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 4, 28, v.V0, _a0_1); }
            if (v.V0 == 0)
            {
                var _a0_2 = v.A0;
                v.V0 = v.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, v.V0, _a0_2); }
                // Here the shifted value is replaced at once, so V0 always ends as the fixed
                // address 0x80010000 + 2200 = 0x80010898, whatever the code.
                v.V0 = unchecked(2147549184U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, v.V0); }
                var _v0 = v.V0;
                v.V0 = unchecked(v.V0 + 2200U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)2200), v.V0, _v0); }
                return;
            }
            var _a0_3 = v.A0;
            v.V0 = v.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, v.V0, _a0_3); }
            v.At = unchecked(2147876864U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, v.At); }
            var _at = v.At;
            var _v0_1 = v.V0;
            v.At = unchecked(_at + _v0_1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, v.At, _at, _v0_1); }
            // The entry address is 0x80060000 + 4*A0 - 8588 = 0x8005DE74 + 4*A0. For example, A0 =
            // 0x105 masks to 5 and reads the word at 0x8005DE88.
            v.V0 = ps.ReadU32(unchecked(v.At - 8588U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(v.At - 8588U), v.V0); }
        }
    }

    /// <summary>
    /// Same lookup shape as CdComstr_main, but it accepts codes 0 to 6 and its table starts at
    /// 0x80060000 - 8460 = 0x8005DEF4. Out-of-range codes yield the same fallback address,
    /// 0x80010898.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntstr_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var v = c;
        {
            var _a0 = v.A0;
            v.A0 &= 255U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, v.A0, _a0); }
            var _a0_1 = v.A0;
            v.V0 = unchecked((uint)(v.A0 < 7U ? 1 : 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 4, 7, v.V0, _a0_1); }
            if (v.V0 == 0)
            {
                var _a0_2 = v.A0;
                v.V0 = v.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, v.V0, _a0_2); }
                v.V0 = unchecked(2147549184U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, v.V0); }
                var _v0 = v.V0;
                v.V0 = unchecked(v.V0 + 2200U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)2200), v.V0, _v0); }
                return;
            }
            var _a0_3 = v.A0;
            v.V0 = v.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, v.V0, _a0_3); }
            v.At = unchecked(2147876864U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, v.At); }
            var _at = v.At;
            var _v0_1 = v.V0;
            v.At = unchecked(_at + _v0_1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, v.At, _at, _v0_1); }
            // A0 = 6, the largest accepted code, reads at 0x8005DEF4 + 24 = 0x8005DF0C.
            v.V0 = ps.ReadU32(unchecked(v.At - 8460U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(v.At - 8460U), v.V0); }
        }
    }

    /// <summary>
    /// Forwards to LibCd, which takes its arguments from the context registers and returns its
    /// result through them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSync_main(CpuContext c, IMemory m)
    {
        LibCd.CdSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReady_main(CpuContext c, IMemory m)
    {
        LibCd.CdReady(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSyncCallback_main(CpuContext c, IMemory m)
    {
        LibCd.CdSyncCallback(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadyCallback_main(CpuContext c, IMemory m)
    {
        LibCd.CdReadyCallback(c, m);
    }

    /// <summary>
    /// The three control entry points each forward to their own LibCd handler, which reads the
    /// command and parameters from the context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControl_main(CpuContext c, IMemory m)
    {
        LibCd.CdControl(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlF_main(CpuContext c, IMemory m)
    {
        LibCd.CdControlF(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlB_main(CpuContext c, IMemory m)
    {
        LibCd.CdControlB(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMix_main(CpuContext c, IMemory m)
    {
        LibCd.CdMix(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector_main(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
    }

    /// <summary>
    /// Routes to the same LibCd.CdGetSector handler as CdGetSector_main, so both names behave
    /// alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector2_main(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataCallback_main(CpuContext c, IMemory m)
    {
        LibCd.CdDataCallback(c, m);
    }

    /// <summary>
    /// Forwards to LibCd.CdDataSync; like the other wrappers, it adds no stack frame and no Pgxp
    /// tracking of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataSync_main(CpuContext c, IMemory m)
    {
        LibCd.CdDataSync(c, m);
    }
}
