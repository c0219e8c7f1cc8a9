/*
 * Three routines maintain a small group of global words between 0x80074D88 and 0x80074DE4.
 * func_8003A9A8 takes two signed components from a record found through a global pointer and gets
 * a factor from func_800167F8. It uses that factor to rebuild the word at 0x80074D8C from its
 * partner 80 bytes later, then always calls func_8003A838. func_8003AA94 steps the word at
 * 0x80074DD8 toward the limit at 0x80074D88 without passing it. func_8003AAE0 reads 0x80074DD8
 * through 0x80074DE4 and packs them into arguments for func_80016328 and func_80016644. Each
 * register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Recompiled from 0x8003A9A8 to 0x8003AA94

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A9A8(CpuContext c, IMemory m)
    {
        // Holds the PSMemory view of m; the explicit cast throws if m is some other IMemory.
        var mem = (PSMemory)m;
        c.A0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } 
        // Loads the record pointer stored at 0x8006F7F4 (0x80070000 minus 2060); the offsets +16,
        // +20, +22 and +23 below are relative to it.
        c.A0 = mem.ReadU32(c.A0 - 2060u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 2060u, c.A0); } 
        // Reserves a 40-byte frame: SP+16..SP+27 hold the three-word vector for func_800167F8, and
        // SP+32 keeps RA for the final return.
        c.SP -= 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40u); } 
        mem.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); } 
        c.V0 = mem.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16u, c.V0); } 
        // A zero word at +16 skips all the easing and goes straight to the func_8003A838 call at
        // the end.
        if (c.V0 == 0u)
        {
            c.V1 = 4294901760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } 
        }
        else
        {
            c.V1 = 4294901760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } 
            c.V0 = mem.ReadU32(c.A0 + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 20u, c.V0); } 
            { var t = c.V0; c.V0 = c.V0 & c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, t, c.V1); } }
            c.V1 = 2139029504u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } 
            // The mask keeps the upper halfword of the word at +20, which is the bytes at +22 and
            // +23 on this little-endian layout; 0x7F7F means both are 127, which would give two
            // zero components, so the easing is skipped.
            if (c.V0 == c.V1)
            {
                c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); } 
            }
            else
            {
                c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); } 
                // Each byte (0..255) minus 127 gives a signed component from -127 to 128; ReadU8
                // carries no PGXP value, so the register's tracking is invalidated instead.
                c.V0 = mem.ReadU8(c.A0 + 22u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                { var t = c.V0; c.V0 = (uint)((int)c.V0 - 127); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -127, c.V0, t); } }
                mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); } 
                c.V0 = mem.ReadU8(c.A0 + 23u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                { var t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t); } }
                // The third vector word is zero, and A0 points at SP+16, so func_800167F8 receives
                // the whole three-word vector.
                mem.WriteU32(c.SP + 24u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); } 
                { var t = c.V0; c.V0 = (uint)((int)c.V0 - 127); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -127, c.V0, t); } }
                mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); } 
                // RA gets the code address after this call site before each call, as a
                // jump-and-link would set it.
                c.RA = 2147723784u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } 
                func_800167F8(c, m);
                // The result of func_800167F8 becomes the factor in A2; the compare is signed, so
                // any result of 96 or more leaves the globals untouched.
                c.A2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); } 
                { var t = c.A2; c.V0 = ((int)c.A2 < (int)96u ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, 96, c.V0, t); } }
                if (c.V0 != 0u)
                {
                    c.A0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } 
                    { var t = c.A0; c.A0 = c.A0 + 19852u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 19852, c.A0, t); } }
                    // The word at 0x80074D8C is the one rewritten below, and the word 80 bytes
                    // later (0x80074DDC) is the reference it is rebuilt from.
                    c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); } 
                    c.A1 = mem.ReadU32(c.A0 + 80u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 80u, c.A1); } 
                    { var t = c.V0; c.V0 = c.V0 - c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, t, c.A1); } }
                    { var t = c.V0; c.V1 = c.V0 & 4095u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 4095, c.V1, t); } }
                    { var t = c.V1; c.V0 = ((int)c.V1 < 2049 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 2049, c.V0, t); } }
                    // Masking to 12 bits and then subtracting 4096 from anything above 2048 gives
                    // the shortest signed difference in -2047..2048; for example, 100 minus 4000
                    // is -3900, which masks to 196 and stays 196.
                    if (c.V0 == 0u)
                    {
                        { var t = c.V1; c.V1 = c.V1 - 4096u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -4096, c.V1, t); } }
                    }

                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); } 
                    }
                    else
                    {
                        c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); } 
                        { var t = 0u; var u = c.V0; c.V0 = t - u; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t, u); } }
                    }

                    { var t = c.V0; c.V0 = ((int)c.V0 < 257 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 257, c.V0, t); } }
                    // Both branches multiply the factor by the difference, but a magnitude above
                    // 256 also sets the word at 0x80074D3C to 1.
                    if (c.V0 != 0u)
                    {
                        { var t = c.A2; var u = c.V1; long p = (long)(int)t * (int)u; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 3, c.HI, c.LO, t, u, true); } }
                    }
                    else
                    {
                        { var t = c.A2; var u = c.V1; long p = (long)(int)t * (int)u; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 3, c.HI, c.LO, t, u, true); } }
                        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } 
                        c.At = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } 
                        mem.WriteU32(c.At + 19772u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 19772u, c.V0); } 
                    }

                    // New value = reference + (factor * difference) >> 9, masked to 12 bits; with
                    // factor 64 and difference 196, the product 12544 shifts to 24, so 4000
                    // becomes 4024 and is written back to 0x80074D8C.
                    c.A3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); } 
                    { var t = c.A3; c.V0 = (uint)((int)c.A3 >> 9); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 9, c.V0, t); } }
                    { var t = c.A1; var u = c.V0; c.V0 = t + u; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, t, u); } }
                    { var t = c.V0; c.V0 = c.V0 & 4095u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4095, c.V0, t); } }
                    mem.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); } 
                }

            }

        }

        // Every path, including both early skips, ends here: func_8003A838 is called with A0 = 0,
        // then RA and SP are restored.
        c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); } 
        c.RA = 2147723908u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } 
        func_8003A838(c, m);
        c.RA = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); } 
        { var t = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t); } }
    }

    // Recompiled from 0x8003AA94 to 0x8003AAE0

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AA94(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); } 
        { var t = c.A3; c.A3 = c.A3 + 19848u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 19848, c.A3, t); } }
        // A2 is the limit at 0x80074D88 and V1 the current value at 0x80074DD8; the caller's A0
        // and A1 act as the upward and downward step sizes.
        c.A2 = mem.ReadU32(c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A3, c.A2); } 
        c.V1 = mem.ReadU32(c.A3 + 80u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 80u, c.V1); } 
        { var t = c.V1; var u = c.A2; c.V0 = ((int)t < (int)u ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, t, u); } }
        // Signed compare: a current value at or above the limit is stepped down by A1, and one
        // below it is stepped up by A0.
        if (c.V0 == 0u)
        {
            { var t = c.V1; var u = c.A0; c.V0 = t + u; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, t, u); } }
            { var t = c.V1; var u = c.A1; c.V0 = t - u; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 5, c.V0, t, u); } }
            // The stepped value is stored first and then replaced if it crossed the limit; with
            // limit 100 and step 8, a current of 120 stores 112 and keeps it, while 105 gives 97
            // and is reset to 100.
            mem.WriteU32(c.A3 + 80u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 80u, c.V0); } 
            { var t = c.V0; var u = c.A2; c.V0 = ((int)t < (int)u ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, t, u); } }
        }
        else
        {
            { var t = c.V1; var u = c.A0; c.V0 = t + u; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, t, u); } }
            mem.WriteU32(c.A3 + 80u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 80u, c.V0); } 
            { var t = c.A2; var u = c.V0; c.V0 = ((int)t < (int)u ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, t, u); } }
        }

        // Either direction lands exactly on the limit instead of passing it; a value already equal
        // to the limit with a positive A1 also ends there.
        if (c.V0 != 0u)
        {
            mem.WriteU32(c.A3 + 80u, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A3 + 80u, c.A2); } 
        }

    }

    // Recompiled from 0x8003AAE0 to 0x8003ABDC

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AAE0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        { var t = c.SP; c.SP = c.SP - 64u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, t); } }
        { var t = c.SP; c.A0 = c.SP + 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, t); } }
        { var t = c.SP; c.A1 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, t); } }
        mem.WriteU32(c.SP + 56u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); } 
        // S0 = 0x80074DE4 serves both as the address of the first packed component and, at S0-48,
        // as the block passed to func_80016644.
        c.S0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); } 
        { var t = c.S0; c.S0 = c.S0 + 19940u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 19940, c.S0, t); } }
        c.A2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); } 
        mem.WriteU32(c.SP + 60u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60u, c.RA); } 
        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); } 
        c.V1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } 
        c.V1 = mem.ReadU32(c.V1 + 19932u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19932u, c.V1); } 
        { var t = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        // The words at 0x80074DE4, 0x80074DE0 and 0x80074DDC are shifted right by 4 and stored as
        // bytes at SP+48, SP+49 and SP+50; only the low 8 bits survive, so a 12-bit value like
        // 4024 becomes 251.
        mem.WriteU8(c.SP + 48u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 48u, c.V0); } 
        c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } 
        c.V0 = mem.ReadU32(c.V0 + 19936u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19936u, c.V0); } 
        { var t = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, t); } }
        mem.WriteU8(c.SP + 50u, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 50u, c.V1); } 
        { var t = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        mem.WriteU8(c.SP + 49u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 49u, c.V0); } 
        c.RA = 2147724080u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } 
        // func_80016328 receives A0 = the three bytes, A1 = the SP+16 buffer and A2 = 0.
        func_80016328(c, m);
        { var t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t); } }
        { var t = c.S0; c.A1 = c.S0 - 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, -48, c.A1, t); } }
        c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } 
        c.V0 = mem.ReadU32(c.V0 + 19928u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19928u, c.V0); } 
        c.A2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); } 
        c.At = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } 
        // Builds three words at 0x80074DB4: the value at 0x80074DD8, which func_8003AA94 steps,
        // followed by two zeros; A1 and A2 both point at the start of this block.
        mem.WriteU32(c.At + 19896u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 19896u, 0u); } 
        c.At = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } 
        mem.WriteU32(c.At + 19900u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 19900u, 0u); } 
        mem.WriteU32(c.S0 - 48u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 48u, c.V0); } 
        c.RA = 2147724124u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } 
        func_80016644(c, m);
        c.RA = mem.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60u, c.RA); } 
        // S0 is restored from the frame because this routine used it as a base, so callers see it
        // unchanged.
        c.S0 = mem.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56u, c.S0); } 
        { var t = c.SP; c.SP = c.SP + 64u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, t); } }
    }
}
