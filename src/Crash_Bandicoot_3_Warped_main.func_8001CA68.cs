/*
 * Runs one update step for a timed state machine stored in an emulated PlayStation object, whose
 * base address arrives in A0 and is kept in S1. A state word at S1+264 picks a case through a jump
 * table in emulated memory, and the chosen target is matched to local labels. Most cases compare a
 * global tick word against a start value at S1+268 and clear the state once enough ticks have
 * passed. Every local path ends in a shared tail that copies one of three 6-byte blocks inside the
 * sub-record at S1+32 (held in S0) into its slot at S0+26. Each emulated instruction is mirrored
 * to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Expects the MIPS calling convention in c: A0 holds the object address, and S0, S1 and RA are
    /// saved in a 48-byte stack frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public void func_8001CA68(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
        PSMemory ps = (PSMemory)m;
        uint t0 = c.SP; c.SP = c.SP - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t0);
        ps.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ps.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        ps.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // Loads the state word; every case below either leaves it alone or writes 0 to it.
        c.V0 = ps.ReadU32(c.S1 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 264, c.V0);
        uint t3 = c.V0; c.V1 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, t3);
        // One unsigned compare accepts only states 1 to 7, because state 0 wraps to 0xFFFFFFFF
        // after the subtraction.
        uint t4 = c.V1; c.V0 = (c.V1 < 7u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 7, c.V0, t4);
        // S0 is set on both arms so the shared tail can use S1+32 either way; out-of-range states
        // go to the call of func_8001CA60 further down.
        if (c.V0 == 0) { uint t1 = c.S1; c.S0 = c.S1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 32, c.S0, t1); } else

        {uint t2 = c.S1; c.S0 = c.S1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 32, c.S0, t2); c.V0 = 2147549184; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t5 = c.V0; c.V0 = c.V0 + 964; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 964, c.V0, t5);
        // The table entry is read at base + (state-1)*4, so state 3, for example, reads the word
        // at base+8.
        uint t6 = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t6);
        uint t7 = c.V1; uint t8 = c.V0; c.V1 = t7 + t8; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t7, t8);
        c.V0 = ps.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // Each known table target maps to a label; any other address is handed to the dispatcher,
        // and the method returns at once without running its own restore steps.
        uint t9 = c.V0; if (t9 == 2147601076u) goto L_8001CABC; if (t9 == 2147601116u) goto L_8001CAEC; if (t9 == 2147601188u) goto L_8001CB18; if (t9 == 2147601376u) goto L_8001CBD0; if (t9 == 2147601228u) goto L_8001CBC0; if (t9 == 2147601448u) goto L_8001CC88; if (t9 == 2147601524u) goto L_8001CC9C; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            L_8001CABC:
            c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 28948); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948, c.V0);
        c.V1 = ps.ReadU32(c.S1 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 268, c.V1);
        // The subtraction is unsigned, so a start value above the current tick gives a huge
        // difference and fails the check below.
        uint t10 = c.V0; uint t11 = c.V1; c.V0 = t10 - t11; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t10, t11);
        // For example, a tick of 100 and a start of 90 give 10, which is under 16, so the state is
        // kept.
        uint t12 = c.V0; c.V0 = (c.V0 < 16u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, t12);
        if (c.V0 != 0) goto L_8001CC9C;
        goto L_8001CAE4;
            L_8001CAEC:
            c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 28948); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948, c.V0);
        c.V1 = ps.ReadU32(c.S1 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 268, c.V1);
        uint t13 = c.V0; uint t14 = c.V1; c.V0 = t13 - t14; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t13, t14);
        uint t15 = c.V0; c.V0 = (c.V0 < 16u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, t15);
        // This case resets early only when fewer than 16 ticks have passed and bit 0 of the word
        // at S1+168 is set; after 16 ticks it always resets.
        if (c.V0 != 0) { c.V0 = ps.ReadU32(c.S1 + 168); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168, c.V0);
        uint t16 = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t16);
        if (c.V0 == 0) goto L_8001CC9C; }
            // Shared reset step: clears the state and sets bit 0x80 in the flag word at S1+172.
            L_8001CAE4:
            c.V0 = ps.ReadU32(c.S1 + 172); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 172, c.V0);
        ps.WriteU32(c.S1 + 264, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 264, 0u);
        uint t17 = c.V0; c.V0 = c.V0 | 128; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, t17);
        ps.WriteU32(c.S1 + 172, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 172, c.V0);
        goto L_8001CC9C;
            L_8001CB18:
            c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 28948); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948, c.V0);
        c.V1 = ps.ReadU32(c.S1 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 268, c.V1);
        uint t18 = c.V0; uint t19 = c.V1; c.V0 = t18 - t19; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t18, t19);
        // This case clears the state once 61 or more ticks have passed.
        uint t20 = c.V0; c.V0 = (c.V0 < 61u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 61, c.V0, t20);
        if (c.V0 != 0) goto L_8001CC9C;
        ps.WriteU32(c.S1 + 264, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 264, 0u);
        goto L_8001CC9C;
            L_8001CBC0:
            c.V1 = ps.ReadU32(c.S1 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 264, c.V1);
        c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); } else

        {c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 28948); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948, c.V0);
        c.V1 = ps.ReadU32(c.S1 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 268, c.V1);
        uint t21 = c.V0; uint t22 = c.V1; c.V0 = t21 - t22; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t21, t22);
        // When the state is 3, it is cleared after 451 ticks and control jumps straight to the
        // state-5 check.
        uint t23 = c.V0; c.V0 = (c.V0 < 451u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 451, c.V0, t23);
        if (c.V0 != 0) { c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); } else

        {c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.S1 + 264, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 264, 0u); goto L_8001CBD0; }
         c.V1 = ps.ReadU32(c.S1 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 264, c.V1); }
        // For state 4, a pointer chain from S1+88 through offsets 12, 16 and 4 is followed, and
        // only a final value of 768 leads to the call. A null pointer at S1+88 skips the chain.
        if (c.V1 == c.V0) { c.V0 = ps.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        if (c.V0 != 0) { c.V0 = ps.ReadU32(c.V0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        c.V1 = ps.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1);
        c.V0 = 768; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); } else

        {c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // The fifth argument is passed on the stack at SP+16 and points to a zeroed word at SP+24
        // in this frame.
        uint t24 = c.SP; c.V0 = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, t24);
        c.A2 = 2560; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU32(c.SP + 24, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        ps.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.A1 = ps.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
        c.A3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // After func_8001DB38 returns, execution falls through into the state-5 check.
        c.RA = 2147601376; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001DB38(c, m); } } }
            L_8001CBD0:
            c.V1 = ps.ReadU32(c.S1 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 264, c.V1);
        c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); goto L_8001CC98; }
        c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 28948); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948, c.V0);
        c.V1 = ps.ReadU32(c.S1 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 268, c.V1);
        uint t25 = c.V0; uint t26 = c.V1; c.V0 = t25 - t26; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t25, t26);
        // State 5 is cleared after 601 ticks, or earlier if bit 0x02000000 is set in the word at
        // S1+256.
        uint t27 = c.V0; c.V0 = (c.V0 < 601u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 601, c.V0, t27);
        if (c.V0 == 0) { c.V1 = 33554432; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); } else

        {c.V1 = 33554432; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU32(c.S1 + 256); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 256, c.V0);
        uint t28 = c.V0; uint t29 = c.V1; c.V0 = t28 & t29; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t28, t29);
        if (c.V0 == 0) { c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); goto L_8001CC98; }
        c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        ps.WriteU32(c.S1 + 264, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 264, 0u);
            L_8001CC88:
            c.V0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L_8001CC98:
            c.V1 = ps.ReadU32(c.V0 - 28620); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28620, c.V1);
        // Adding 3 to negative values makes the shift right by 2 round toward zero, as signed
        // division by 4 does.
        if ((int)c.V1 >= 0) { c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0); } else

        {c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        uint t30 = c.V1; c.A0 = c.V1 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3, c.A0, t30); }
        // Writes 60 to the three halfwords at S0+20, S0+22 and S0+24.
        c.V0 = 60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.S0 + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
        ps.WriteU16(c.S0 + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
        ps.WriteU16(c.S0 + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
        // Computes value minus (value/4)*4, then shifts left by 10. For example, 7 gives 3 and
        // then 3072, while -5 gives -1 and then -1024.
        uint t31 = c.A0; c.V0 = (uint)((int)c.A0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, t31);
        uint t32 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t32);
        uint t33 = c.V1; uint t34 = c.V0; c.V0 = t33 - t34; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t33, t34);
        uint t35 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t35);
        ps.WriteU16(c.S0 + 4, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4, c.V0);
        goto L_8001CC9C; }
        // Out-of-range states call func_8001CA60 with the object and 1, then fall into the shared
        // tail.
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147601524; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001CA60(c, m);
            L_8001CC9C:
            c.A0 = ps.ReadU32(c.S1 + 232); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 232, c.A0);
        if (c.A0 == 0) { c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); } else

        {c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = ps.ReadU8(c.A0);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 != c.V0) { c.V0 = ps.ReadU16(c.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
        ps.WriteU16(c.S0 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6, c.V0);
        // This left/right load pair reads 4 unaligned bytes from S0+14, and together with the
        // halfword at S0+18 it moves 6 bytes to S0+26.
        c.T0 = ps.ReadWordLeft(c.T0, c.S0 + 17);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = ps.ReadWordRight(c.T0, c.S0 + 14);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(short)ps.ReadU16(c.S0 + 18); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S0 + 18, c.T1);
        ps.WriteWordLeft(c.S0 + 29, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.T0);
        ps.WriteWordRight(c.S0 + 26, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 26, c.T0);
        ps.WriteU16(c.S0 + 30, (ushort)c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.S0 + 30, c.T1);
        // A nonzero halfword at S0 replaces the copy just made with the 6 bytes at S0+8 and stores
        // that halfword at S0+6.
        c.V0 = (uint)(short)ps.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        if (c.V0 != 0) { ps.WriteU16(c.S0 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6, c.V0);
        c.T0 = ps.ReadWordLeft(c.T0, c.S0 + 11);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = ps.ReadWordRight(c.T0, c.S0 + 8);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(short)ps.ReadU16(c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S0 + 12, c.T1);
        ps.WriteWordLeft(c.S0 + 29, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.T0);
        ps.WriteWordRight(c.S0 + 26, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 26, c.T0);
        ps.WriteU16(c.S0 + 30, (ushort)c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.S0 + 30, c.T1); }
        // A nonzero halfword at S0+4 takes priority over both earlier copies and copies from
        // S0+20, so the last nonzero selector decides what ends up at S0+26.
        c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        if (c.V0 != 0) { ps.WriteU16(c.S0 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6, c.V0);
        c.T0 = ps.ReadWordLeft(c.T0, c.S0 + 23);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = ps.ReadWordRight(c.T0, c.S0 + 20);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(short)ps.ReadU16(c.S0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S0 + 24, c.T1);
        ps.WriteWordLeft(c.S0 + 29, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.T0);
        ps.WriteWordRight(c.S0 + 26, c.T0);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 26, c.T0);
        ps.WriteU16(c.S0 + 30, (ushort)c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.S0 + 30, c.T1); }
        } }
        // Restores the saved registers from the frame, in reverse of the prologue.
        c.RA = ps.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S1 = ps.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = ps.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        // Every path that reaches this point leaves 0xFFFFFF01 (-255 as signed) in V0.
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint t37 = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t37);
    }
}
