using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Clears pending drive interrupts, then resets the drive's status bytes and stores a fixed
    /// delay word. Runs with no arguments and may loop until the drive answers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void CD_flush_spyro(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // CD_flush_spyro
        // 80033638         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 8003363c         lw v1, -0x10d8(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4312));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4312), c.V1);
        // 80033640         addiu v0, zero, 0x1
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 80033644         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 80033648         lui v0, 0x8006
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 8003364c         lw v0, -0x10cc(v0)
        c.V0 = mem.ReadU32((uint)(c.V0 - 4300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4300), c.V0);
        // 80033650         lb v0, 0x0(v0)
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        uint t0 = c.V0;
        // 80033654         andi v0, v0, 0x7
        c.V0 = c.V0 & 0x7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, t0);
        // When the low three bits are already zero the loop is skipped, leaving A0 = 1 either way
        // so the later code sees the same register state.
        if (c.V0 == 0u) {
            // 8003365c         addiu a0, zero, 0x1
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            // 80033658         nop 
            // 8003365c         addiu a0, zero, 0x1
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

            // 80033668         addiu v1, zero, 0x7
            c.V1 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            do {
                // Polling lets emulated interrupts and hardware state advance; without it the
                // status byte never changes and the loop never ends.
                Interrupts.Poll(c, m);
                // 8003366c         lui v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 80033670         lw v0, -0x10d8(v0)
                c.V0 = mem.ReadU32((uint)(c.V0 - 4312));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4312), c.V0);
                // 80033674         sb a0, 0x0(v0)
                mem.WriteU8(c.V0, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                // 80033678         lui v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 8003367c         lw v0, -0x10cc(v0)
                c.V0 = mem.ReadU32((uint)(c.V0 - 4300));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4300), c.V0);
                // 80033680         sb v1, 0x0(v0)
                mem.WriteU8(c.V0, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                // 80033684         lui v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 80033688         lw v0, -0x10d0(v0)
                c.V0 = mem.ReadU32((uint)(c.V0 - 4304));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4304), c.V0);
                // 8003368c         sb v1, 0x0(v0)
                mem.WriteU8(c.V0, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                // 80033690         lui v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 80033694         lw v0, -0x10cc(v0)
                c.V0 = mem.ReadU32((uint)(c.V0 - 4300));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4300), c.V0);
                // 80033698         lb v0, 0x0(v0)
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                uint t2 = c.V0;
                // 8003369c         andi v0, v0, 0x7
                c.V0 = c.V0 & 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, t2);
            } while (c.V0 != 0u);
        }
        // 800336a0         lui at, 0x8006
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 800336a4         sb zero, -0x10be(at)
        mem.WriteU8((uint)(c.At - 4286), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At - 4286), 0u);
        // 800336a8         lui v0, 0x8006
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 800336ac         lb v0, -0x10be(v0)
        c.V0 = mem.ReadU8((uint)(c.V0 - 4286));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 800336b0         lui a0, 0x8006
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // 800336b4         lw a0, -0x10d8(a0)
        c.A0 = mem.ReadU32((uint)(c.A0 - 4312));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 4312), c.A0);
        // 800336b8         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800336bc         addiu v1, v1, -0x10c0
        uint t1 = c.V1;
        c.V1 = c.V1 - 4288u;
        // 0x80060000 - 4288 = 0x8005EF40, a byte that receives the constant 2.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-4288, c.V1, t1);
        // 800336c0         lui at, 0x8006
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 800336c4         sb v0, -0x10bf(at)
        mem.WriteU8((uint)(c.At - 4287), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At - 4287), c.V0);
        // 800336c8         addiu v0, zero, 0x2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 800336cc         sb v0, 0x0(v1)
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // 800336d0         sb zero, 0x0(a0)
        mem.WriteU8(c.A0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0u);
        // 800336d4         lui v0, 0x8006
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 800336d8         lw v0, -0x10cc(v0)
        c.V0 = mem.ReadU32((uint)(c.V0 - 4300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 4300), c.V0);
        // 800336dc         sb zero, 0x0(v0)
        mem.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        // 800336e0         lui v1, 0x8006
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 800336e4         lw v1, -0x10c8(v1)
        c.V1 = mem.ReadU32((uint)(c.V1 - 4296));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4296), c.V1);
        // 800336e8         addiu v0, zero, 0x1325
        c.V0 = 4901u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 800336ec         sw v0, 0x0(v1)
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        return;
        // 800336f0         nop 
    }
}
