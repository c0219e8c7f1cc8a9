/*
 * Wraps func_8004A7E4 with the same offset-20 raise and lower as the neighbouring routine. It then
 * passes a fixed global address and 0 to func_800167F8, hands that result with a global word to
 * func_80015FA8, and reduces the final result to a flag. V0 is 1 when the low byte of
 * func_80015FA8's result, read as signed, is below 24, and 0 otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Address: 0x80035374
    // Arity: 1
    // ABI: Ps1
    // Owner: Crash_Bandicoot_3_Warped_spyro

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035374(CpuContext c, IMemory m)
    {
        // Ensure concrete ps logic.
        var s = (PSMemory)m;

        
        {
            uint entrySp = c.SP;
            c.SP = c.SP - 24u;
            if (CpuTracking) Addi(29, 29, (short)(-24), c.SP, entrySp);
        }
        s.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        uint oldS0 = c.S0;
        c.A0 = c.S0 + 12u;
        if (CpuTracking) Addi(4, 16, (short)12, c.A0, oldS0);
        s.WriteU32(c.SP + 20u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 20u, c.RA);
        // Word 20 of the structure is raised by 1500 only across func_8004A7E4. It is reread and
        // lowered right after, so callee changes to it are kept.
        c.V0 = s.ReadU32(c.S0 + 20u);
        if (CpuTracking) Lw(2, c.S0 + 20u, c.V0);
        c.A1 = 4096u;
        if (CpuTracking) Const(5, c.A1);
        uint oldV0 = c.V0;
        c.V0 = c.V0 + 1500u;
        if (CpuTracking) Addi(2, 2, (short)1500, c.V0, oldV0);
        s.WriteU32(c.S0 + 20u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 20u, c.V0);
        c.RA = 2147701660u;
        if (CpuTracking) Const(31, c.RA);
        func_8004A7E4(c, m);
        // A0 for func_800167F8 is set before the field is restored, which is harmless because the
        // restore touches only V0 and memory.
        c.A0 = 2147942400u;
        if (CpuTracking) Lui(4, c.A0);
        uint oldA0 = c.A0;
        c.A0 = c.A0 + 13776u;
        if (CpuTracking) Addi(4, 4, (short)13776, c.A0, oldA0);
        c.V0 = s.ReadU32(c.S0 + 20u);
        if (CpuTracking) Lw(2, c.S0 + 20u, c.V0);
        c.A1 = 0u;
        if (CpuTracking) Move(5, 0, c.A1);
        uint raisedV0 = c.V0;
        c.V0 = c.V0 - 1500u;
        if (CpuTracking) Addi(2, 2, (short)(-1500), c.V0, raisedV0);
        s.WriteU32(c.S0 + 20u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 20u, c.V0);
        c.RA = 2147701688u;
        if (CpuTracking) Const(31, c.RA);
        func_800167F8(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking) Lui(4, c.A0);
        // The first argument to func_80015FA8 is the word stored 8 bytes past the address given to
        // func_800167F8, and that call's result becomes A1.
        c.A0 = s.ReadU32(c.A0 + 13784u);
        if (CpuTracking) Lw(4, c.A0 + 13784u, c.A0);
        c.A1 = c.V0;
        if (CpuTracking) Move(5, 2, c.A1);
        c.RA = 2147701704u;
        if (CpuTracking) Const(31, c.RA);
        func_80015FA8(c, m);
        uint beforeShift = c.V0;
        // The shift pair keeps only the low 8 bits and sign-extends them. 0x0117 gives 23 and a
        // flag of 1, 0x18 gives 24 and 0, and 0xFF gives -1 and 1, so every byte from 0x80 up also
        // yields 1.
        c.V0 = c.V0 << 24;
        if (CpuTracking) Sll(2, 2, 24, c.V0, beforeShift);
        uint beforeSra = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (CpuTracking) Sra(2, 2, 24, c.V0, beforeSra);
        uint beforeCompare = c.V0;
        c.V0 = (uint)((int)c.V0 < 24 ? 1 : 0);
        if (CpuTracking) Slti(2, 2, (short)24, c.V0, beforeCompare);
        // Restores RA and S0 and pops the 24-byte frame, leaving the comparison flag in V0 as the
        // return value.
        c.RA = s.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(31, c.SP + 20u, c.RA);
        c.S0 = s.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint exitSp = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) Addi(29, 29, (short)24, c.SP, exitSp);
        return;
}

}
