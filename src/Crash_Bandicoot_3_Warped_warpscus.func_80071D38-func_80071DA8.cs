/*
 * Both routines read a word at 0x80100908 and use it as a base address; when it is zero they do no
 * further work and return 1 in V0. Otherwise they scale the index in A0 by 1420, add the base and
 * 1792, and pass that address together with the fixed address 0x800FC014 to func_800480B0, then
 * return 0. func_80071D38 passes the fixed address first and afterwards stores it at 0x80078F54;
 * func_80071DA8 passes the computed address first and then calls func_800719D8. Every register
 * change is mirrored to PgxpCpu when Pgxp.CpuTracking is on, keeping the two in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071D38(CpuContext c, IMemory m) {
        PSMemory bank = (PSMemory)m;
        uint tmp;
        c.V0 = 0x8010_0000u;  // CPU r2 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0 );
        c.V1 = bank.ReadU32(c.V0 + 0x908);  // CPU r3 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 3, c.V0 + 0x908, c.V1 );
        tmp = c.SP;
        c.SP -= 0x18;   // CPU r29 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29, 29, unchecked( ( short ) ( -24 ) ), c.SP, tmp );
        bank.WriteU32(c.SP + 0x14, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, c.SP + 0x14, c.RA );
        if (c.V1 == 0x0) {
            // S0 is saved on both paths so the unconditional reload before return always reads a
            // value written by this call.
            bank.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 16, c.SP + 0x10, c.S0 );
            c.V0 = 0x1;  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0 );
        } else {
            bank.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 16, c.SP + 0x10, c.S0 );
            tmp = c.A0;
            // This shift-and-add chain multiplies A0 by 1420 without a multiply: 8a, 9a, 72a, 71a,
            // then V0 = 284a, A1 = 355a and 355a << 2 = 1420a; for A0 = 2, A1 reaches 2840. Large
            // indexes wrap modulo 2^32.
            c.A1 = unchecked( c.A0 << 3 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 5, 4, 3, c.A1, tmp );
            uint tmp2 = c.A1;
            uint val1 = c.A0;
            c.A1 = unchecked( tmp2 + val1 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 5, 5, 4, c.A1, tmp2, val1 );
            uint tmp3 = c.A1;
            c.A1 = unchecked( c.A1 << 3 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 5, 5, 3, c.A1, tmp3 );
            uint tmp4 = c.A1;
            uint val2 = c.A0;
            c.A1 = unchecked( tmp4 - val2 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sub( 5, 5, 4, c.A1, tmp4, val2 );
            uint tmp5 = c.A1;
            c.V0 = unchecked( c.A1 << 2 );  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 2, 5, 2, c.V0, tmp5 );
            uint tmp6 = c.A1;
            uint val3 = c.V0;
            c.A1 = unchecked( tmp6 + val3 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 5, 5, 2, c.A1, tmp6, val3 );
            uint tmp7 = c.A1;
            c.A1 = unchecked( c.A1 << 2 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 5, 5, 2, c.A1, tmp7 );
            uint tmp8 = c.A1;
            uint val4 = c.V1;
            // Adds the base word held in V1, which is non-zero on this path.
            c.A1 = unchecked( tmp8 + val4 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 5, 5, 3, c.A1, tmp8, val4 );
            c.S0 = 0x8010_0000u;  // CPU r16 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 16, c.S0 );
            tmp = c.S0;
            // 0x80100000 - 16364 gives 0x800FC014, kept in S0 so the same value can still be
            // stored after the call.
            c.S0 -= unchecked( ( uint ) ( short ) 16364 );   // CPU r16 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 16, 16, unchecked( ( short ) ( -16364 ) ), c.S0, tmp );
            c.A0 = c.S0;  // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Move( 4, 16, c.A0 );
            tmp = c.A1;
            // The address is base + 1420*index + 1792 (0x700); for index 2 that is base + 4632.
            c.A1 += unchecked( ( uint ) ( short ) 1792 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 5, 5, unchecked( ( short ) ( 1792 ) ), c.A1, tmp );
            c.RA = 0x80071D84u;  // CPU r31 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31, c.RA );
            // A0 holds 0x800FC014 and A1 the computed address when func_800480B0 is entered.
            Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
            c.V0 = 0x8008_0000u;  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0 );
            // Writes S0 (0x800FC014) to 0x80080000 - 28844 = 0x80078F54.
            bank.WriteU32(c.V0 - 28844u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 16, c.V0 - 28844u, c.S0 );
            c.V0 = 0x0;  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Move( 2, 0, c.V0 );
        }
        // Both branches end here, so the offsets read back must match the stores made on entry.
        c.RA = bank.ReadU32(c.SP + 0x14);  // CPU r31 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 31, c.SP + 0x14, c.RA );
        c.S0 = bank.ReadU32(c.SP + 0x10);  // CPU r16 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 16, c.SP + 0x10, c.S0 );
        tmp = c.SP;
        c.SP = unchecked( c.SP + 0x18 );  // CPU r29 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29, 29, unchecked( ( short ) ( 24 ) ), c.SP, tmp );
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071DA8(CpuContext c, IMemory m) {
        PSMemory bank = (PSMemory)m;
        uint tmp;
        tmp = c.SP;
        c.SP -= 0x18;   // CPU r29 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29, 29, unchecked( ( short ) ( -24 ) ), c.SP, tmp );
        c.V0 = 0x8010_0000u;  // CPU r2 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0 );
        c.A1 = bank.ReadU32(c.V0 + 0x908);  // CPU r5 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 5, c.V0 + 0x908, c.A1 );
        // The index is copied to V1 because A0 is reused to build the address.
        c.V1 = c.A0;  // CPU r3 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Move( 3, 4, c.V1 );
        if (c.A1 == 0x0) {
            bank.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, c.SP + 0x10, c.RA );
            c.V0 = 0x1;  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0 );
        } else {
            bank.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, c.SP + 0x10, c.RA );
            tmp = c.V1;
            // Same multiply-by-1420 chain, built in A0 with V1 as the index; index 3 gives 4260.
            c.A0 = unchecked( c.V1 << 3 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 4, 3, 3, c.A0, tmp );
            uint tmp2 = c.A0;
            uint val1 = c.V1;
            c.A0 = unchecked( tmp2 + val1 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 4, 4, 3, c.A0, tmp2, val1 );
            uint tmp3 = c.A0;
            c.A0 = unchecked( c.A0 << 3 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 4, 4, 3, c.A0, tmp3 );
            uint tmp4 = c.A0;
            uint val2 = c.V1;
            c.A0 = unchecked( tmp4 - val2 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sub( 4, 4, 3, c.A0, tmp4, val2 );
            uint tmp5 = c.A0;
            c.V0 = unchecked( c.A0 << 2 );  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 2, 4, 2, c.V0, tmp5 );
            uint tmp6 = c.A0;
            uint val3 = c.V0;
            c.A0 = unchecked( tmp6 + val3 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 4, 4, 2, c.A0, tmp6, val3 );
            uint tmp7 = c.A0;
            c.A0 = unchecked( c.A0 << 2 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 4, 4, 2, c.A0, tmp7 );
            uint tmp8 = c.A0;
            uint val4 = c.A1;
            c.A0 = unchecked( tmp8 + val4 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Add( 4, 4, 5, c.A0, tmp8, val4 );
            // Argument order is reversed from func_80071D38: A0 gets base + 1420*index + 1792 and
            // A1 gets 0x800FC014.
            c.A1 = 0x8010_0000u;  // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 5, c.A1 );
            tmp = c.A0;
            c.A0 += unchecked( ( uint ) ( short ) 1792 );   // CPU r4 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 4, 4, unchecked( ( short ) ( 1792 ) ), c.A0, tmp );
            tmp = c.A1;
            c.A1 -= unchecked( ( uint ) ( short ) 16364 );   // CPU r5 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 5, 5, unchecked( ( short ) ( -16364 ) ), c.A1, tmp );
            c.RA = 0x80071DF0u;  // CPU r31 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31, c.RA );
            Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
            c.RA = 0x80071DF8u;  // CPU r31 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31, c.RA );
            // Runs straight after func_800480B0 with whatever registers that call left; RA was
            // reset just before so the return point follows this call.
            func_800719D8(c, m);
            c.V0 = 0x0;  // CPU r2 := RHS
            if (Pgxp.CpuTracking) PgxpCpu.Move( 2, 0, c.V0 );
        }
        // Restores RA from +0x10 and frees the 24-byte frame on both paths.
        c.RA = bank.ReadU32(c.SP + 0x10);  // CPU r31 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 31, c.SP + 0x10, c.RA );
        tmp = c.SP;
        c.SP = unchecked( c.SP + 0x18 );  // CPU r29 := RHS
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29, 29, unchecked( ( short ) ( 24 ) ), c.SP, tmp );
        return;
    }
    
}
