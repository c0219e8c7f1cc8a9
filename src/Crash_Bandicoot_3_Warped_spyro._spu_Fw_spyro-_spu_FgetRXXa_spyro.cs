/*
 * Five routines share globals read at fixed negative offsets from one base address: a halfword
 * array pointer, a shift count, a 16-bit value, a divisor, a mask and two switch words. The getter
 * and setters index the array by doubling the index and convert values by shifting with the shared
 * count: right on store and left on read, in the forms that shift. One setter first rounds the
 * value with the divisor and mask. The two transfer routines keep their arguments in S0 and S1
 * across calls and return the second one in V0. Each Pgxp call mirrors the register operation
 * before it and runs only when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Saves S0, S1 and RA in a 32-byte frame, with S0 at +16, S1 at +20 and RA at +24. It copies
    /// A0 into S1 and A1 into S0 so the arguments survive the calls. Both paths return the original
    /// A1 in V0. The frame is popped after the branch, so any new path must store RA at +24 before
    /// it joins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fw_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The switch word chooses the path. It is loaded before the frame is built and touches
        // only V0.
        c.V0 = mem.ReadU32(c.V0 - 11364u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11364u, c.V0);
        uint pgxp_t0;
        uint pgxp_t1;
        pgxp_t0 = c.SP;
        c.SP = (c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, pgxp_t0);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // When the switch is nonzero, both arguments go unchanged to func_80058048 and its result
        // is discarded.
        if (c.V0 != 0)
        {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // RA is set to a constant return address before every call, so the callee sees a
            // proper RA.
            c.RA = 2147845756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80058048(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // When the switch is zero, the first call's A1 is the 16-bit global shifted left by
            // the shared count. Only the count's low five bits are used: a value of 16 with count
            // 3 gives 128, and a count of 35 also gives 128.
            c.V0 = mem.ReadU16(c.V0 - 11368u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 11368u, c.V0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1 - 11352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 11352u, c.A1);
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            pgxp_t0 = c.A1;
            pgxp_t1 = c.V0;
            c.A1 = (pgxp_t1 << ((int)(pgxp_t0) & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)(pgxp_t0) & 0x1F, c.A1, pgxp_t1);
            c.RA = 2147845712u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Three calls run in order with A0 = 2, 1 and 3. The second call gets whatever A1 the
            // first left behind, and only the third gets the saved arguments as A1 and A2.
            _spu_t_spyro(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147845720u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_t_spyro(c, m);
            c.A0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147845736u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_t_spyro(c, m);
            // The return value is the second argument, not anything the calls produced.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        // Registers are restored in reverse order and the 32 bytes are released. Both branches
        // arrive here with RA already stored at +24.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        pgxp_t0 = c.SP;
        c.SP = (c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, pgxp_t0);
    }

    /// <summary>
    /// Uses the same frame layout and argument saving as _spu_Fw_spyro but has no switch test. It
    /// always makes three _spu_t_spyro calls with A0 = 2, 0 and 3, and returns the original A1 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fr_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint pgxp_t0;
        uint pgxp_t1;
        pgxp_t0 = c.SP;
        c.SP = (c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, pgxp_t0);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 11368u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 11368u, c.V0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 11352u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 11352u, c.A1);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // RA is saved here, after the global loads but before the first call overwrites it.
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        pgxp_t0 = c.A1;
        pgxp_t1 = c.V0;
        // The first call's A1 is the 16-bit global shifted left by the count's low five bits, as
        // in _spu_Fw_spyro.
        c.A1 = (pgxp_t1 << ((int)(pgxp_t0) & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)(pgxp_t0) & 0x1F, c.A1, pgxp_t1);
        c.RA = 2147845836u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_spyro(c, m);
        // A0 is zero for the middle call, and A1 is left as the first call returned it.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147845844u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_spyro(c, m);
        c.A0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2147845860u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_spyro(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        pgxp_t0 = c.SP;
        c.SP = (c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, pgxp_t0);
    }

    /// <summary>
    /// Stores one halfword into the shared array at index A0, which is byte offset A0*2 from the
    /// loaded base pointer. If A2 is zero, A1's low 16 bits are written as given. If A2 is nonzero,
    /// A1 is first shifted right by the shared count. V0 ends holding the element address. For
    /// example, index 5 gives offset 10, and with A1 = 4096 and count 3 the nonzero path writes
    /// 512.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXX_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint pgxp_t0;
        uint pgxp_t1;
        uint pgxp_t2;
        if (c.A2 != 0)
        {
            pgxp_t0 = c.A0;
            c.V0 = (c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, pgxp_t0);
        }
        else
        {
            pgxp_t0 = c.A0;
            c.V0 = (c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, pgxp_t0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 11392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11392u, c.V1);
            pgxp_t1 = c.V0;
            pgxp_t2 = c.V1;
            c.V0 = (pgxp_t1 + pgxp_t2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_t1, pgxp_t2);
            // Only the low 16 bits are kept, so 70000 is written as 4464.
            mem.WriteU16(c.V0, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0, c.A1);
            return;
        }
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 11392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 11392u, c.A0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 11352u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11352u, c.V1);
        pgxp_t1 = c.V0;
        pgxp_t2 = c.A0;
        c.V0 = (pgxp_t1 + pgxp_t2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pgxp_t1, pgxp_t2);
        uint pgxp_t3;
        uint pgxp_t4;
        pgxp_t3 = c.V1;
        pgxp_t4 = c.A1;
        // This is a logical right shift by the count's low five bits, and the bits shifted out are
        // lost. With count 3, both 4096 and 4100 store 512.
        c.V1 = (pgxp_t4 >> ((int)(pgxp_t3) & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, (int)(pgxp_t3) & 0x1F, c.V1, pgxp_t4);
        mem.WriteU16(c.V0, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
    }

    /// <summary>
    /// Takes a selector in A0 and a value in A1. When the switch word is nonzero, A1 is first
    /// adjusted with the divisor and mask, and then A3 = A1 &gt;&gt; count is formed. Selector -2
    /// (4294967294) only returns the adjusted A1. Selector -1 returns A3's low 16 bits without
    /// writing. Any other selector is an array index: the shifted value is stored at base +
    /// index*2, and the adjusted A1 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXXa_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint pgxp_t0;
        uint pgxp_t1;
        uint pgxp_t2;
        uint pgxp_t3;
        uint pgxp_t4;
        uint pgxp_t5;
        uint pgxp_t6;
        uint pgxp_t7;
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 11356u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11356u, c.V0);
        if (c.V0 == 0)
        {
            // A0 is copied to A2 on both paths because A0 is reused to hold the divisor.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        }
        else
        {
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 11348u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 11348u, c.A0);
            pgxp_t0 = c.A1;
            pgxp_t1 = c.A0;
            if (pgxp_t1 != 0)
            {
                // Unsigned division fills LO and HI, and only the remainder is used. With a zero
                // divisor, LO and HI keep their earlier values and Bios.Break is invoked next.
                c.LO = pgxp_t0 / pgxp_t1;
                c.HI = pgxp_t0 % pgxp_t1;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(5, 4, c.HI, c.LO, pgxp_t0, pgxp_t1, false);
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
            // A nonzero remainder adds the divisor and then clears every bit set in the mask; a
            // zero remainder leaves A1 unchanged. For example, A1 = 100 with divisor 8 and mask 7
            // leaves remainder 4, and then 108 & ~7 = 104.
            if (c.V0 != 0)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 11344u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11344u, c.V0);
                pgxp_t2 = c.A1;
                pgxp_t3 = c.A0;
                c.A1 = (pgxp_t2 + pgxp_t3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, pgxp_t2, pgxp_t3);
                pgxp_t4 = 0u;
                pgxp_t5 = c.V0;
                c.V0 = ~(pgxp_t4 | pgxp_t5);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, pgxp_t4, pgxp_t5);
                pgxp_t6 = c.A1;
                pgxp_t7 = c.V0;
                c.A1 = (pgxp_t6 & pgxp_t7);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, pgxp_t6, pgxp_t7);
            }
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 11352u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11352u, c.V0);
        uint pgxp_t8;
        uint pgxp_t9;
        pgxp_t8 = c.V0;
        pgxp_t9 = c.A1;
        // A3 is computed before the selector test so that both the store path and the -1 path can
        // use it.
        c.A3 = (pgxp_t9 >> ((int)(pgxp_t8) & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 5, (int)(pgxp_t8) & 0x1F, c.A3, pgxp_t9);
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint pgxp_t10;
        if (c.A2 == c.V0)
        {
            // This -1 load is overwritten at once, so V0 ends as the adjusted A1.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }
        else
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The selector is neither -2 nor -1, so it is used as an index into the halfword
            // array.
            if (c.A2 != c.V0)
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 11392u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 11392u, c.A0);
                uint pgxp_t11;
                pgxp_t11 = c.A2;
                c.V1 = (c.A2 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, pgxp_t11);
                uint pgxp_t12;
                uint pgxp_t13;
                pgxp_t12 = c.V1;
                pgxp_t13 = c.A0;
                c.V1 = (pgxp_t12 + pgxp_t13);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, pgxp_t12, pgxp_t13);
                // The shifted value's low 16 bits are stored; for example, an adjusted 104 with
                // count 3 stores 13.
                mem.WriteU16(c.V1, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1, c.A3);
            }
            else
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                pgxp_t10 = c.A3;
                // For selector -1, the shifted value is returned masked to 16 bits, and memory is
                // not written.
                c.V0 = (c.A3 & 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, (ushort)65535, c.V0, pgxp_t10);
            }
        }
    }

    /// <summary>
    /// Reads element A0 of the shared halfword array, at address base + A0*2, as an unsigned 16-bit
    /// value into A0. Unless A1 is -1 (4294967295), V0 is that value shifted left by the shared
    /// count, which reverses the setters' right shift. With A1 = -1, the raw stored value is
    /// returned. For example, a stored 13 with count 3 returns 104.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FgetRXXa_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 11392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
        uint pgxp_t0;
        pgxp_t0 = c.A0;
        c.A0 = (c.A0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, pgxp_t0);
        uint pgxp_t2;
        uint pgxp_t3;
        pgxp_t2 = c.A0;
        pgxp_t3 = c.V0;
        c.A0 = (pgxp_t2 + pgxp_t3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, pgxp_t2, pgxp_t3);
        // V0 holds -1 only for the comparison below, and both branches overwrite it.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
        if (c.A1 != c.V0)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 11352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11352u, c.V0);
            uint pgxp_t4;
            uint pgxp_t5;
            pgxp_t4 = c.V0;
            pgxp_t5 = c.A0;
            c.V0 = (pgxp_t5 << ((int)(pgxp_t4) & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, (int)(pgxp_t4) & 0x1F, c.V0, pgxp_t5);
        }
        else
        {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
    }
}
