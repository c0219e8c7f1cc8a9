/*
 * Two MIPS routines rewritten as C# work on a CpuContext register file and PSMemory, and each step
 * is also reported to PgxpCpu when Pgxp.CpuTracking is set. Arguments arrive in A0/A1 and results
 * leave in V0. SetIntrMask_spyro swaps a 16-bit value reached through a pointer stored at
 * 0x8006E7E0. func_8005A0E0 runs a setup that is guarded by a halfword flag at 0x8006D750, which
 * it sets to 1, so later calls return 0 and skip the work.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Loads the pointer at 0x80070000 - 6176 = 0x8006E7E0. It reads the halfword there into V0,
    /// then overwrites it with the low 16 bits of A0, so the caller gets the previous value back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 6176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6176, c.V1);
        c.V0 = mem.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
        mem.WriteU16(c.V1, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
    }

    /// <summary>
    /// V0 is 0 when the flag is already set; otherwise it is 0x8006D750 after setup. S0 and RA are
    /// saved in a 24-byte frame and restored on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A0E0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Used only by the tracking calls, to hold a register's value before each add or
        // or-immediate.
        uint original;
        c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, original = c.SP + 24);
        mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // 0x80070000 - 10416 = 0x8006D750, the flag address. It is kept in S0 because the code
        // reuses it after the calls.
        c.S0 -= 10416; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -10416, c.S0, original = c.S0 + 10416);
        mem.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V0 = mem.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        if (c.V0 != 0) { c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); }
        else
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 6180); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6180, c.V1);
            c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6176); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6176, c.V0);
            c.A1 = 0x33330000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Zeroes the halfword behind the same pointer that SetIntrMask_spyro uses. The value
            // read back is stored through the pointer at 0x8006E7DC.
            mem.WriteU16(c.V0, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
            c.V0 = mem.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            c.A1 |= 0x3333; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x3333, c.A1, original = c.A1 & 0xFFFF0000);
            mem.WriteU16(c.V1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
            c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6172); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6172, c.V0);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(c.V0, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
            c.A1 = 0x41A; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8005A140; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = 0x8006D750 and A1 = 0x41A. The next line needs S0 to still hold
            // 0x8006D750 when the call returns.
            func_8005A62C(c, mem);
            // 0x8006D750 + 56 = 0x8006D788 is the setjmp buffer. A nonzero result means control
            // came back through longjmp, and func_8005A1BC then runs before setup goes on.
            c.A0 = c.S0 + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 56, c.A0, original = c.A0 - 56);
            c.RA = 0x8005A148; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            setjmp(c, mem);
            if (c.V0 != 0)
            {
                c.RA = 0x8005A158; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005A1BC(c, mem);
            }
            c.S0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // S0 becomes 0x8006D78C, so A0 = 0x8006D788 is the same buffer. 0x8006D78C + 4060 =
            // 0x8006E768 is stored at 0x8006D78C.
            c.S0 -= 10356; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -10356, c.S0, original = c.S0 + 10356);
            c.A0 = c.S0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -4, c.A0, original = c.A0 + 4);
            c.V0 = c.S0 + 4060; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 4060, c.V0, original = c.V0 - 4060);
            mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.RA = 0x8005A170; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005A698(c, mem);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 - 60 = 0x8006D750, so this sets the guard flag.
            mem.WriteU16(c.S0 - 60, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 - 60, c.V0);
            c.RA = 0x8005A17C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            startIntrVSync_spyro(c, mem);
            c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 6184); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6184, c.V1);
            // The VSync start result is kept at offset 20, and the DMA result at offset 4, of the
            // block pointed to from 0x8006E7D8.
            mem.WriteU32(c.V1 + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20, c.V0);
            c.RA = 0x8005A18C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            startIntrDMA_spyro(c, mem);
            c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 6184); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6184, c.A0);
            mem.WriteU32(c.A0 + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            c.RA = 0x8005A19C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005A660(c, mem);
            // Brings S0 back to 0x8006D750, which becomes the return value.
            c.S0 -= 60; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -60, c.S0, original = c.S0 + 60);
            c.RA = 0x8005A1A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_spyro(c, mem);
            c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, original = c.SP - 24);
    }
}
