/*
 * Runs func_80027298 up to twice on the same arguments and keeps the better result. The first run
 * has the word at offset 12 of the A0 structure set to 2, and the second has it set to 1. A first
 * result of zero ends the search. Otherwise the second run replaces the first when its result is
 * non-negative and either the first was negative or the second is smaller. The winning run's
 * output word goes through the seventh-argument pointer, offset 12 is left at 2 or 1 to show which
 * run won, and the winning result is returned in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002719C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        	uint __before = c.SP;
// The 80-byte frame holds the saved registers at SP+40..72, the outgoing stack arguments at
// SP+16..24, and two output slots at SP+32 and SP+36.
c.SP = c.SP - 80;
// Each Pgxp guard mirrors the operation just performed in the precision tracker when tracking is
// enabled.
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)(-80)), c.SP, __before); }
mem.WriteU32((c.SP + 48), c.S2);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48, c.S2); }
c.S2 = c.A0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
mem.WriteU32((c.SP + 60), c.S5);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60, c.S5); }
c.S5 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 5, c.S5); }
mem.WriteU32((c.SP + 64), c.S6);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 64, c.S6); }
c.S6 = c.A2;
if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 6, c.S6); }
mem.WriteU32((c.SP + 68), c.S7);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 68, c.S7); }
c.S7 = c.A3;
if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 7, c.S7); }
mem.WriteU32((c.SP + 44), c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44, c.S1); }
// S1 holds the mode value written back to offset 12 on exit, and stays 2 unless the second run
// wins.
c.S1 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
mem.WriteU32((c.SP + 72), c.RA);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72, c.RA); }
mem.WriteU32((c.SP + 56), c.S4);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56, c.S4); }
mem.WriteU32((c.SP + 52), c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52, c.S3); }
mem.WriteU32((c.SP + 40), c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40, c.S0); }
mem.WriteU32((c.S2 + 12), c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S2 + 12, c.S1); }
// With the 80-byte frame, SP+96 and SP+100 are the caller's SP+16 and SP+20, the fifth and sixth
// argument slots; both helper calls receive them unchanged.
c.S3 = mem.ReadU32((c.SP + 96));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 96, c.S3); }
c.S4 = mem.ReadU32((c.SP + 100));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 100, c.S4); }
uint __before_0 = c.SP;
c.V0 = c.SP + 32;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, ((short)32), c.V0, __before_0); }
// The helper's seventh argument points at SP+32, the slot that receives the first run's output
// word.
mem.WriteU32((c.SP + 24), c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
mem.WriteU32((c.SP + 16), c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
mem.WriteU32((c.SP + 20), c.S4);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 20, c.S4); }
// RA is loaded with the guest return address so the callee sees the same link value the guest code
// would.
c.RA = 2147643896;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
func_80027298(c, m);
c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
// A first result of zero is kept and the second run is skipped, so offset 12 ends at 2.
if (c.S0 == 0)
{
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
}
else
{
    // The second run reuses the original A0..A3, which were kept in S2 and S5..S7 because the
    // first call may change the argument registers.
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
    c.A1 = c.S5;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
    c.A2 = c.S6;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
    c.A3 = c.S7;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 23, c.A3); }
    c.V0 = 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU32((c.S2 + 12), c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 12, c.V0); }
    uint __before_1 = c.SP;
    // The second run writes to SP+36, so the first run's output at SP+32 survives until the
    // comparison.
    c.V0 = c.SP + 36;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, ((short)36), c.V0, __before_1); }
    mem.WriteU32((c.SP + 16), c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
    mem.WriteU32((c.SP + 20), c.S4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 20, c.S4); }
    mem.WriteU32((c.SP + 24), c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
    c.RA = 2147643948;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80027298(c, m);
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
    // A negative second result never replaces the first.
    if (((int)(c.V1) >= 0))
    {
        bool __replace;
        // A negative first result counts as a failure, so any non-negative second result replaces
        // it regardless of the comparison.
        if (((int)(c.S0) < 0))
        {
            uint __v1 = c.V1;
            uint __v2 = c.S0;
            c.V0 = ((int)__v1 < (int)__v2) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, __v1, __v2); }
            __replace = true;
        }
        else
        {
            uint __v1_0 = c.V1;
            uint __v2_0 = c.S0;
            // For example, a first result of 5 and a second of 3 give 3 < 5, so the second wins; a
            // second of 5 ties and the first is kept.
            c.V0 = ((int)__v1_0 < (int)__v2_0) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, __v1_0, __v2_0); }
            __replace = c.V0 != 0;
        }
        if (__replace)
        {
            c.S0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
            // Copying the second output into SP+32 lets the shared exit path read the winner from
            // one slot.
            c.V0 = mem.ReadU32((c.SP + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 36, c.V0); }
            c.S1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            mem.WriteU32((c.SP + 32), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32, c.V0); }
        }
    }
}
c.A0 = mem.ReadU32((c.SP + 32));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 32, c.A0); }
mem.WriteU32((c.S2 + 12), c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S2 + 12, c.S1); }
// SP+104 is the caller's SP+24, the seventh argument slot, which holds a pointer that receives the
// winning output word.
c.V1 = mem.ReadU32((c.SP + 104));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 104, c.V1); }
c.V0 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
mem.WriteU32((c.V1), c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
// The callee-saved registers and RA are restored from the frame, while V0 already holds the chosen
// result.
c.RA = mem.ReadU32((c.SP + 72));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72, c.RA); }
c.S7 = mem.ReadU32((c.SP + 68));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 68, c.S7); }
c.S6 = mem.ReadU32((c.SP + 64));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 64, c.S6); }
c.S5 = mem.ReadU32((c.SP + 60));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60, c.S5); }
c.S4 = mem.ReadU32((c.SP + 56));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56, c.S4); }
c.S3 = mem.ReadU32((c.SP + 52));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52, c.S3); }
c.S2 = mem.ReadU32((c.SP + 48));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48, c.S2); }
c.S1 = mem.ReadU32((c.SP + 44));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44, c.S1); }
c.S0 = mem.ReadU32((c.SP + 40));
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40, c.S0); }
uint __before_2 = c.SP;
c.SP = c.SP + 80;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)80), c.SP, __before_2); }
return;
    }
}
