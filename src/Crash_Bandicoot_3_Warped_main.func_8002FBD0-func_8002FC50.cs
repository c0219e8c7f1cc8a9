/*
 * Two routines fill fields of one memory block whose base is 0x80068E98 (0x80070000 minus 29032).
 * func_8002FBD0 works in a 24-byte stack frame. It seeds some fields with constants and clears
 * others, then calls func_80048100 and func_8002FCA0 in that order. func_8002FC50 is a leaf that
 * writes another group of fields in the same block. When Pgxp.CpuTracking is on, each register or
 * memory write is mirrored into PgxpCpu in the same order as the values change.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;

namespace Recompiled;

using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FBD0(CpuContext c, IMemory m) {
        // S0 is saved at SP+16 and RA at SP+20, and both are reloaded at the end, so the caller
        // gets these registers back unchanged.
        PSMemory  mem = (PSMemory)m;
         {uint by = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) {PgxpCpu.Addi(29,29,-24,c.SP,by);}} 
        {uint by = c.A0; c.A0 = 2147942400u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(4,c.A0);}}
        {uint by = c.A0; c.A0 = c.A0 - 20248u; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, -20248,c.A0,by);}}
        mem.WriteU32(c.SP+16, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP+16, c.S0);}
        {uint by = c.S0; c.S0 = 2147942400u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(16,c.S0);}}
        {uint by = c.S0; c.S0 = c.S0 - 29032u; if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, -29032,c.S0,by);}}
        {uint by = c.V0; c.V0 = 99u; if (Pgxp.CpuTracking) {PgxpCpu.Const(2,c.V0);}}
        {uint by = c.V1; c.V1 = 4294967295u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        mem.WriteU32(c.SP+20, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP+20, c.RA);}
        // V0 is reused for several constants: 99 goes to +176, then 7 to +168, then 42 to +476.
        // Each store must happen before the next constant is loaded into V0.
        mem.WriteU32(c.S0+176, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0+176, c.V0);}
        {uint by = c.V0; c.V0 = 7u; if (Pgxp.CpuTracking) {PgxpCpu.Const(2,c.V0);}}
        mem.WriteU32(c.S0+168, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0+168, c.V0);}
        {uint by = c.V0; c.V0 = 42u; if (Pgxp.CpuTracking) {PgxpCpu.Const(2,c.V0);}}
        {uint by = c.A1; c.A1 = 0u; if (Pgxp.CpuTracking) {PgxpCpu.Move(5,0,c.A1);}}
        {uint by = c.A2; c.A2 = 720u; if (Pgxp.CpuTracking) {PgxpCpu.Const(6,c.A2);}}
        // V1 holds 0xFFFFFFFF, which is -1 as a signed word; it is written here and again at +860.
        mem.WriteU32(c.S0+172, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S0+172, c.V1);}
        mem.WriteU32(c.S0+368, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+368, 0u);}
        mem.WriteU32(c.S0+532, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+532, 0u);}
        mem.WriteU32(c.S0+476, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0+476, c.V0);}
        mem.WriteU32(c.S0+480, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+480, 0u);}
        mem.WriteU32(c.S0+728, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+728, 0u);}
        mem.WriteU32(c.S0+852, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+852, 0u);}
        mem.WriteU32(c.S0+860, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S0+860, c.V1);}
        mem.WriteU32(c.S0+700, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+700, 0u);}
        {uint by = c.RA; c.RA = 2147679284u; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);}}
        // Arguments for this call are A0 = 0x80070000 - 20248 = 0x8006B0E8, A1 = 0 and A2 = 720.
        // RA is set to the guest return address 0x8002FC34.
        func_80048100(c,m);
        {uint by = c.A0; c.A0 = 1u; if (Pgxp.CpuTracking) {PgxpCpu.Const(4,c.A0);}}
        // Offset +164 is cleared after func_80048100 returns, through S0, and before func_8002FCA0
        // runs with A0 = 1.
        mem.WriteU32(c.S0+164, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0+164, 0u);}
        {uint by = c.RA; c.RA = 2147679296u; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);}}
        func_8002FCA0(c,m);
        {uint by = c.RA; c.RA = mem.ReadU32(c.SP+20); if (Pgxp.CpuTracking) {PgxpCpu.Lw(31,c.SP+20,c.RA);}}
        {uint by = c.S0; c.S0 = mem.ReadU32(c.SP+16); if (Pgxp.CpuTracking) {PgxpCpu.Lw(16,c.SP+16,c.S0);}}
         {uint by = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) {PgxpCpu.Addi(29,29,24,c.SP,by);}} 
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FC50(CpuContext c, IMemory m) {
        // Builds the same base as func_8002FBD0 (0x80068E98), but in V0, and uses no stack frame.
        // On return, V0 still holds the base and V1 holds 255.
        PSMemory  mem = (PSMemory)m;
        {uint by = c.V0; c.V0 = 2147942400u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(2,c.V0);}}
        {uint by = c.V0; c.V0 = c.V0 - 29032u; if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, -29032,c.V0,by);}}
        {uint by = c.V1; c.V1 = 256u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        mem.WriteU32(c.V0+232, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+232, c.V1);}
        {uint by = c.V1; c.V1 = 192u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        mem.WriteU32(c.V0+236, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+236, c.V1);}
        {uint by = c.V1; c.V1 = 1024u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        mem.WriteU32(c.V0+220, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+220, c.V1);}
        {uint by = c.V1; c.V1 = 128u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        mem.WriteU32(c.V0+704, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+704, c.V1);}
        // The value 128 in V1 is stored twice, at +704 and at +708.
        mem.WriteU32(c.V0+708, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+708, c.V1);}
        {uint by = c.V1; c.V1 = 255u; if (Pgxp.CpuTracking) {PgxpCpu.Const(3,c.V1);}}
        // V1 already holds 255 here, but these five fields are cleared through the zero register.
        // Only +720 and +724 receive 255.
        mem.WriteU32(c.V0+224, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0+224, 0u);}
        mem.WriteU32(c.V0+228, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0+228, 0u);}
        mem.WriteU32(c.V0+180, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0+180, 0u);}
        mem.WriteU32(c.V0+712, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0+712, 0u);}
        mem.WriteU32(c.V0+716, 0u);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0+716, 0u);}
        mem.WriteU32(c.V0+720, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+720, c.V1);}
        mem.WriteU32(c.V0+724, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0+724, c.V1);}
    }
}
