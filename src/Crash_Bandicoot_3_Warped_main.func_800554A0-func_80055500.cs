/*
 * Three routines run as translated MIPS code against a shared CpuContext and PSMemory. Each builds
 * a 24-byte stack frame, saves RA at SP+16 and restores it before returning. The first calls
 * func_80055218 with A0 set to zero. The second calls the function pointer stored at 0x800606D0
 * only when it is nonzero, then calls the pointer stored at 0x800606CC. The third treats the word
 * at 0x800606D8 as a toggle: a zero value becomes 1 with no call, while a nonzero value is cleared
 * and the pointer at 0x800606CC is called.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800554A0(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory psm = (PSMemory)m;
        {
            uint oldSp = c.SP;
            c.SP = c.SP - 24;

            // 0xffe8 read as a short is -24, the same step just taken, so the tracker records the
            // frame allocation as addi r29, r29, -24.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffe8), c.SP, oldSp);

            // sw r31, 0x0010 (r29)
            psm.WriteU32((uint)(c.SP + 16), c.RA);
            // RA must be saved here because the next steps overwrite it with 0x800554B0 before the
            // call.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            // addiu r4, r0, 0x0000
            c.A0 = unchecked((uint)((int)0 << 16 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

            // RA is set to the address just past the call site, which code that saves and returns
            // through RA relies on.
            c.RA = 0x800554B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal 0x80055218
            func_80055218(c, m);

            // lw r31, 0x0010 (r29)
            c.RA = psm.ReadU32((uint)(c.SP + 16));
            // Reloading from SP+16 brings back the caller's RA, undoing the value set for the
            // call.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            // addiu r29, r29, 0x0018
            { uint __old = c.SP; c.SP = unchecked(c.SP + (uint)unchecked((int)(short)24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __old); }
            // jr r31
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800554C0(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        {
            // lui r2, 0x8006
            c.V0 = unchecked((uint)((int)0x8006 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw r2, 0x06d0 (r2)
            c.V0 = psm.ReadU32((uint)((int)c.V0 + 0x000006d0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 0x000006d0), c.V0);
            uint oldSp = c.SP;
            c.SP = c.SP - 24;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffe8), c.SP, oldSp);

            // A zero pointer skips the first call; RA is saved on both paths so the reload at the
            // end reads a valid value.
            if (c.V0 == 0)
            {
                // sw r31, 0x0010 (r29)
                psm.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            }
            else
            {
                // sw r31, 0x0010 (r29)
                psm.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
                c.RA = 0x800554DC;
                // jalr r2
                Dispatcher.Call(c, m, c.V0);
            }

            // lui r2, 0x8006
            c.V0 = unchecked((uint)((int)0x8006 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw r2, 0x06cc (r2)
            c.V0 = psm.ReadU32((uint)((int)c.V0 + 0x000006cc));
            // V0 is reloaded because the first call may have changed it, and this second pointer
            // is called on both paths.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 0x000006cc), c.V0);
            c.RA = 0x800554F0;
            // jalr r2
            Dispatcher.Call(c, m, c.V0);

            // lw r31, 0x0010 (r29)
            c.RA = psm.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            // addiu r29, r29, 0x0018
            { uint __old = c.SP; c.SP = unchecked(c.SP + (uint)unchecked((int)(short)24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __old); }
            // jr r31
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055500(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        {
            // lui r2, 0x8006
            c.V0 = unchecked((uint)((int)0x8006 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw r2, 0x06d8 (r2)
            c.V0 = psm.ReadU32((uint)((int)c.V0 + 0x000006d8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 0x000006d8), c.V0);
            uint oldSp = c.SP;
            c.SP = c.SP - 24;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffe8), c.SP, oldSp);

            // Worked case: with the flag at 0, the first call stores 1 and returns; the second
            // finds 1, clears it and calls the handler, so two calls give one handler call.
            if (c.V0 != 0)
            {
                // sw r31, 0x0010 (r29)
                psm.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);

                // lui r2, 0x8006
                c.V0 = unchecked((uint)((int)0x8006 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw r2, 0x06cc (r2)
                c.V0 = psm.ReadU32((uint)((int)c.V0 + 0x000006cc));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 0x000006cc), c.V0);
                // lui r1, 0x8006
                c.At = unchecked((uint)((int)0x8006 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // sw r0, 0x06d8 (r1)
                psm.WriteU32((uint)((int)c.At + 0x000006d8), 0);
                // The flag is cleared before the jump, so code reached through the handler already
                // reads 0 at 0x800606D8.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.At + 0x000006d8), 0);
                c.RA = 0x80055540;
                // jalr r2
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                // sw r31, 0x0010 (r29)
                psm.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
                // addiu r2, r0, 0x0001
                c.V0 = unchecked((uint)((int)0x1 << 16 >> 16));
                // Sign-extending 0x1 gives 1, the value written as the flag below.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // lui r1, 0x8006
                c.At = unchecked((uint)((int)0x8006 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // sw r2, 0x06d8 (r1)
                psm.WriteU32((uint)((int)c.At + 0x000006d8), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.At + 0x000006d8), c.V0);
            }

            // lw r31, 0x0010 (r29)
            c.RA = psm.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            // addiu r29, r29, 0x0018
            { uint __old = c.SP; c.SP = unchecked(c.SP + (uint)unchecked((int)(short)24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __old); }
            // jr r31
            return;
        }
    }
}
