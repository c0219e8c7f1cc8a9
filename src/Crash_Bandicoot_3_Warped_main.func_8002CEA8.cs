/*
 * Builds a target position from two three-word vectors, passes it through several helper routines,
 * and writes the result out through a stack-passed pointer. The offset vector at the fourth
 * argument is copied to the stack and added element-wise to the start vector at the third
 * argument. The target, start and first two arguments then go to func_8002C230 and func_8002EC2C.
 * The x and z distances are turned into signed cell indexes around 16 for func_8002F0F8, whose
 * result decides whether target x and z are rebuilt from returned cells or reset to the start. A
 * counter in the second argument is bumped, a flag in the first may be set, and func_8002CAE4 and
 * func_8002CD8C run before the target is copied to the fifth argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// <c>Crash_Bandicoot_3_Warped.main</c>. 1 function(s) (0x8002CEA8).
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CEA8(CpuContext c, IMemory m)
    {
        // The explicit cast requires the IMemory passed in to be a PSMemory; any other
        // implementation throws InvalidCastException.
        var mem = (PSMemory)m;
        uint t0, t1, t2, t3, t4, t5, t6, t7, t8, t9;
        uint t0_pre;
        // Read once, so every PgxpCpu mirror call below is skipped when CPU tracking is off; the
        // integers passed to PgxpCpu are MIPS register indexes (29 is SP, 31 is RA, 4 to 7 are A0
        // to A3).
        var pgxp = Pgxp.CpuTracking;
        t0_pre = c.SP;
        // Opens a 120-byte frame; S0 to S4 are saved at SP+96 to SP+112 and RA at SP+116, and the
        // epilogue reloads them from the same slots.
        c.SP = c.SP - 120U;
        if (pgxp) { PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, t0_pre); }
        mem.WriteU32(c.SP + 108U, c.S3);
        if (pgxp) { PgxpCpu.Sw(19, c.SP + 108U, c.S3); }
        // The first three arguments live in callee-saved registers for the whole routine: S3 holds
        // A0, S4 holds A1, and S2 holds A2, a three-word start vector read at offsets 0, 4 and 8.
        c.S3 = c.A0;
        if (pgxp) { PgxpCpu.Move(19, 4, c.S3); }
        mem.WriteU32(c.SP + 112U, c.S4);
        if (pgxp) { PgxpCpu.Sw(20, c.SP + 112U, c.S4); }
        c.S4 = c.A1;
        if (pgxp) { PgxpCpu.Move(20, 5, c.S4); }
        mem.WriteU32(c.SP + 104U, c.S2);
        if (pgxp) { PgxpCpu.Sw(18, c.SP + 104U, c.S2); }
        c.S2 = c.A2;
        if (pgxp) { PgxpCpu.Move(18, 6, c.S2); }
        // A0 becomes the element counter and V1 the write pointer into the scratch offset vector
        // at SP+48.
        c.A0 = 0u;
        if (pgxp) { PgxpCpu.Move(4, 0, c.A0); }
        t0_pre = c.SP;
        c.V1 = c.SP + 48U;
        if (pgxp) { PgxpCpu.Addi(3, 29, 48, c.V1, t0_pre); }
        mem.WriteU32(c.SP + 116U, c.RA);
        if (pgxp) { PgxpCpu.Sw(31, c.SP + 116U, c.RA); }
        mem.WriteU32(c.SP + 100U, c.S1);
        if (pgxp) { PgxpCpu.Sw(17, c.SP + 100U, c.S1); }
        mem.WriteU32(c.SP + 96U, c.S0);
        if (pgxp) { PgxpCpu.Sw(16, c.SP + 96U, c.S0); }
        // Copies three words from the fourth argument's pointer in A3 to SP+48..56; the counter is
        // incremented before the slti test, so the loop exits right after the third copy, and
        // Interrupts.Poll runs once per pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A3);
            if (pgxp) { PgxpCpu.Lw(2, c.A3, c.V0); }
            t0_pre = c.A3;
            c.A3 = c.A3 + 4U;
            if (pgxp) { PgxpCpu.Addi(7, 7, 4, c.A3, t0_pre); }
            t0_pre = c.A0;
            c.A0 = c.A0 + 1U;
            if (pgxp) { PgxpCpu.Addi(4, 4, 1, c.A0, t0_pre); }
            mem.WriteU32(c.V1, c.V0);
            if (pgxp) { PgxpCpu.Sw(2, c.V1, c.V0); }
            t1 = c.A0;
            c.V0 = (uint)(((int)(c.A0)) < 3 ? 1 : 0);
            if (pgxp) { PgxpCpu.Slti(2, 4, unchecked((short)3), c.V0, t1); }
            if (c.V0 == 0U) { break; }
            t2 = c.V1;
            c.V1 = c.V1 + 4U;
            if (pgxp) { PgxpCpu.Addi(3, 3, 4, c.V1, t2); }
        }
        t3 = c.V1;
        c.V1 = c.V1 + 4U;
        if (pgxp) { PgxpCpu.Addi(3, 3, 4, c.V1, t3); }
        // Second pass sets target[i] at SP+32 to start[i] at S2 plus offset[i] at SP+48, for i =
        // 0, 1, 2.
        c.A0 = 0u;
        if (pgxp) { PgxpCpu.Move(4, 0, c.A0); }
        t4 = c.SP;
        c.A3 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(7, 29, 32, c.A3, t4); }
        t5 = c.SP;
        c.A2 = c.SP + 48U;
        if (pgxp) { PgxpCpu.Addi(6, 29, 48, c.A2, t5); }
        c.A1 = c.S2;
        if (pgxp) { PgxpCpu.Move(5, 18, c.A1); }
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.A2);
            if (pgxp) { PgxpCpu.Lw(3, c.A2, c.V1); }
            t0 = c.A2;
            c.A2 = c.A2 + 4U;
            if (pgxp) { PgxpCpu.Addi(6, 6, 4, c.A2, t0); }
            c.V0 = mem.ReadU32(c.A1);
            if (pgxp) { PgxpCpu.Lw(2, c.A1, c.V0); }
            t0 = c.A1;
            c.A1 = c.A1 + 4U;
            if (pgxp) { PgxpCpu.Addi(5, 5, 4, c.A1, t0); }
            t0 = c.A0;
            c.A0 = c.A0 + 1U;
            if (pgxp) { PgxpCpu.Addi(4, 4, 1, c.A0, t0); }
            t6 = c.V0;
            t7 = c.V1;
            // The unchecked int addition wraps on overflow instead of throwing.
            c.V0 = unchecked((uint)((int)t6 + (int)t7));
            if (pgxp) { PgxpCpu.Add(2, 2, 3, c.V0, t6, t7); }
            mem.WriteU32(c.A3, c.V0);
            if (pgxp) { PgxpCpu.Sw(2, c.A3, c.V0); }
            t2 = c.A0;
            c.V0 = (uint)(((int)(c.A0)) < 3 ? 1 : 0);
            if (pgxp) { PgxpCpu.Slti(2, 4, unchecked((short)3), c.V0, t2); }
            if (c.V0 == 0U) { break; }
            t8 = c.A3;
            c.A3 = c.A3 + 4U;
            if (pgxp) { PgxpCpu.Addi(7, 7, 4, c.A3, t8); }
        }
        t9 = c.A3;
        c.A3 = c.A3 + 4U;
        if (pgxp) { PgxpCpu.Addi(7, 7, 4, c.A3, t9); }
        // func_8002C230 gets the first argument, start, target, the second argument, and at SP+16
        // a fifth, stack-passed pointer to the SP+80 word.
        c.A0 = c.S3;
        if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
        c.A1 = c.S2;
        if (pgxp) { PgxpCpu.Move(5, 18, c.A1); }
        t0_pre = c.SP;
        c.A2 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(6, 29, 32, c.A2, t0_pre); }
        c.A3 = c.S4;
        if (pgxp) { PgxpCpu.Move(7, 20, c.A3); }
        t1 = c.SP;
        c.V0 = c.SP + 80U;
        if (pgxp) { PgxpCpu.Addi(2, 29, 80, c.V0, t1); }
        mem.WriteU32(c.SP + 16U, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.SP + 16U, c.V0); }
        // RA is loaded with the address a MIPS call from this site would leave, keeping the
        // emulated register state consistent for the callee.
        c.RA = 2147667784U;
        if (pgxp) { PgxpCpu.Const(31, c.RA); }
        func_8002C230(c, m);
        // func_8002EC2C gets the same pointers in another order: start, target, first argument,
        // second argument.
        c.A0 = c.S2;
        if (pgxp) { PgxpCpu.Move(4, 18, c.A0); }
        t2 = c.SP;
        c.A1 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(5, 29, 32, c.A1, t2); }
        c.A2 = c.S3;
        if (pgxp) { PgxpCpu.Move(6, 19, c.A2); }
        c.A3 = c.S4;
        if (pgxp) { PgxpCpu.Move(7, 20, c.A3); }
        c.RA = 2147667804U;
        if (pgxp) { PgxpCpu.Const(31, c.RA); }
        func_8002EC2C(c, m);
        // Turns the x distance target[0] − start[0] into a cell step: shifting left 2 then
        // arithmetic right 13 divides by 2048, and adding 8191 to negative values makes it
        // truncate toward zero. Example: dx = 4096 gives 16384 >> 13 = 2, so S0 = 18; dx = −1
        // gives −4 + 8191 = 8187 >> 13 = 0, so S0 = 16.
        c.V0 = mem.ReadU32(c.SP + 32U);
        if (pgxp) { PgxpCpu.Lw(2, c.SP + 32U, c.V0); }
        c.V1 = mem.ReadU32(c.S2);
        if (pgxp) { PgxpCpu.Lw(3, c.S2, c.V1); }
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = unchecked((uint)((int)t0 - (int)t1));
        if (pgxp) { PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1); }
        t2 = c.V0;
        c.A0 = c.V0 << 2;
        if (pgxp) { PgxpCpu.Sll(4, 2, 2, c.A0, t2); }
        if (((int)c.A0) < 0)
        {
            t3 = c.A0;
            c.A0 = c.A0 + 8191U;
            if (pgxp) { PgxpCpu.Addi(4, 4, unchecked((short)8191), c.A0, t3); }
        }
        c.V0 = mem.ReadU32(c.SP + 40U);
        if (pgxp) { PgxpCpu.Lw(2, c.SP + 40U, c.V0); }
        c.V1 = mem.ReadU32(c.S2 + 8U);
        if (pgxp) { PgxpCpu.Lw(3, c.S2 + 8U, c.V1); }
        t4 = c.V0;
        t5 = c.V1;
        c.V0 = unchecked((uint)((int)t4 - (int)t5));
        if (pgxp) { PgxpCpu.Sub(2, 2, 3, c.V0, t4, t5); }
        t6 = c.V0;
        c.V1 = c.V0 << 2;
        if (pgxp) { PgxpCpu.Sll(3, 2, 2, c.V1, t6); }
        t7 = c.A0;
        c.V0 = (uint)(((int)(c.A0)) >> 13);
        if (pgxp) { PgxpCpu.Sra(2, 4, 13, c.V0, t7); }
        // Both branches compute S0 identically; the sign of the z product in V1 only decides
        // whether it gets the +8191 rounding step.
        if (((int)c.V1) >= 0)
        {
            t8 = c.V0;
            c.S0 = c.V0 + 16U;
            if (pgxp) { PgxpCpu.Addi(16, 2, 16, c.S0, t8); }
        } else {
            t0 = c.V0;
            c.S0 = c.V0 + 16U;
            if (pgxp) { PgxpCpu.Addi(16, 2, 16, c.S0, t0); }
            t1 = c.V1;
            c.V1 = c.V1 + 8191U;
            if (pgxp) { PgxpCpu.Addi(3, 3, unchecked((short)8191), c.V1, t1); }
        }
        c.A0 = c.S2;
        if (pgxp) { PgxpCpu.Move(4, 18, c.A0); }
        c.A1 = c.S0;
        if (pgxp) { PgxpCpu.Move(5, 16, c.A1); }
        t2 = c.V1;
        // S1 is the z cell index, derived like S0: (target[2] − start[2]) / 2048 toward zero, plus
        // 16.
        c.V0 = (uint)(((int)(c.V1)) >> 13);
        if (pgxp) { PgxpCpu.Sra(2, 3, 13, c.V0, t2); }
        t3 = c.V0;
        c.S1 = c.V0 + 16U;
        if (pgxp) { PgxpCpu.Addi(17, 2, 16, c.S1, t3); }
        c.A2 = c.S1;
        if (pgxp) { PgxpCpu.Move(6, 17, c.A2); }
        // func_8002F0F8 gets start, S0, S1 and a pointer to SP+84, plus on the stack a pointer to
        // SP+88, the first argument and a zero.
        t4 = c.SP;
        c.A3 = c.SP + 84U;
        if (pgxp) { PgxpCpu.Addi(7, 29, 84, c.A3, t4); }
        t5 = c.SP;
        c.V0 = c.SP + 88U;
        if (pgxp) { PgxpCpu.Addi(2, 29, 88, c.V0, t5); }
        mem.WriteU32(c.SP + 16U, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.SP + 16U, c.V0); }
        mem.WriteU32(c.SP + 20U, c.S3);
        if (pgxp) { PgxpCpu.Sw(19, c.SP + 20U, c.S3); }
        mem.WriteU32(c.SP + 24U, 0U);
        if (pgxp) { PgxpCpu.Sw(0, c.SP + 24U, 0U); }
        c.RA = 2147667916U;
        if (pgxp) { PgxpCpu.Const(31, c.RA); }
        func_8002F0F8(c, m);
        // On a nonzero result the words at SP+84 and SP+88 become coordinates again: ((v − 16) <<
        // 13) >> 2 equals (v − 16) × 2048, added to start x or z. Example: v = 18 gives 2 << 13 =
        // 16384, then >> 2 = 4096, so x = start[0] + 4096. The x goes to SP+32 and SP+64, the z to
        // SP+72 and then SP+40.
        if (c.V0 != 0U)
        {
            c.V1 = mem.ReadU32(c.SP + 84U);
            if (pgxp) { PgxpCpu.Lw(3, c.SP + 84U, c.V1); }
            c.V0 = mem.ReadU32(c.S2);
            if (pgxp) { PgxpCpu.Lw(2, c.S2, c.V0); }
            t0 = c.V1;
            c.V1 = c.V1 - 16U;
            if (pgxp) { PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, t0); }
            t1 = c.V1;
            c.V1 = c.V1 << 13;
            if (pgxp) { PgxpCpu.Sll(3, 3, 13, c.V1, t1); }
            t2 = c.V1;
            c.V1 = (uint)(((int)(c.V1)) >> 2);
            if (pgxp) { PgxpCpu.Sra(3, 3, 2, c.V1, t2); }
            t3 = c.V1;
            t4 = c.V0;
            c.V1 = unchecked((uint)((int)t3 + (int)t4));
            if (pgxp) { PgxpCpu.Add(3, 3, 2, c.V1, t3, t4); }
            c.V0 = mem.ReadU32(c.SP + 88U);
            if (pgxp) { PgxpCpu.Lw(2, c.SP + 88U, c.V0); }
            mem.WriteU32(c.SP + 64U, c.V1);
            if (pgxp) { PgxpCpu.Sw(3, c.SP + 64U, c.V1); }
            c.A0 = mem.ReadU32(c.S2 + 8U);
            if (pgxp) { PgxpCpu.Lw(4, c.S2 + 8U, c.A0); }
            mem.WriteU32(c.SP + 32U, c.V1);
            if (pgxp) { PgxpCpu.Sw(3, c.SP + 32U, c.V1); }
            t5 = c.V0;
            c.V0 = c.V0 - 16U;
            if (pgxp) { PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, t5); }
            t6 = c.V0;
            c.V0 = c.V0 << 13;
            if (pgxp) { PgxpCpu.Sll(2, 2, 13, c.V0, t6); }
            t7 = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 2);
            if (pgxp) { PgxpCpu.Sra(2, 2, 2, c.V0, t7); }
            t8 = c.V0;
            t9 = c.A0;
            c.V0 = unchecked((uint)((int)t8 + (int)t9));
            if (pgxp) { PgxpCpu.Add(2, 2, 4, c.V0, t8, t9); }
            mem.WriteU32(c.SP + 72U, c.V0);
            if (pgxp) { PgxpCpu.Sw(2, c.SP + 72U, c.V0); }
        } else {
            // On a zero result target x and z fall back to the start's x and z; target y at SP+36
            // keeps its summed value.
            c.V0 = mem.ReadU32(c.S2);
            if (pgxp) { PgxpCpu.Lw(2, c.S2, c.V0); }
            mem.WriteU32(c.SP + 32U, c.V0);
            if (pgxp) { PgxpCpu.Sw(2, c.SP + 32U, c.V0); }
            c.V0 = mem.ReadU32(c.S2 + 8U);
            if (pgxp) { PgxpCpu.Lw(2, c.S2 + 8U, c.V0); }
        }
        mem.WriteU32(c.SP + 40U, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.SP + 40U, c.V0); }
        // The word at offset 4176 of the second argument is incremented on every path.
        c.V0 = mem.ReadU32(c.S4 + 4176U);
        if (pgxp) { PgxpCpu.Lw(2, c.S4 + 4176U, c.V0); }
        t0 = c.V0;
        c.V0 = c.V0 + 1U;
        if (pgxp) { PgxpCpu.Addi(2, 2, 1, c.V0, t0); }
        mem.WriteU32(c.S4 + 4176U, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.S4 + 4176U, c.V0); }
        c.V0 = 16U;
        if (pgxp) { PgxpCpu.Const(2, c.V0); }
        // Bit 256 at offset 168 of the first argument is left alone when both indexes are 16, or
        // when S0 and S1 equal the words at SP+84 and SP+88. With S0 at 16 but S1 not, the second
        // test still runs, and those words are read even when func_8002F0F8 returned zero.
        if (c.S0 == c.V0)
        {
            if (c.S1 == c.S0)
            {
                c.A0 = c.S3;
                if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
                goto L0;
            }
            c.A0 = c.S3;
            if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
        }
        c.V0 = mem.ReadU32(c.SP + 84U);
        if (pgxp) { PgxpCpu.Lw(2, c.SP + 84U, c.V0); }
        if (c.S0 == c.V0)
        {
            c.V0 = mem.ReadU32(c.SP + 88U);
            if (pgxp) { PgxpCpu.Lw(2, c.SP + 88U, c.V0); }
            if (c.S1 == c.V0)
            {
                c.A0 = c.S3;
                if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
                goto L0;
            }
            c.A0 = c.S3;
            if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
        }
        c.V0 = mem.ReadU32(c.S3 + 168U);
        if (pgxp) { PgxpCpu.Lw(2, c.S3 + 168U, c.V0); }
        t0 = c.V0;
        c.V0 = c.V0 | 256U;
        if (pgxp) { PgxpCpu.Ori(2, 2, unchecked((ushort)256), c.V0, t0); }
        mem.WriteU32(c.S3 + 168U, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.S3 + 168U, c.V0); }
        c.A0 = c.S3;
        if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
    // Every path arrives here with A0 holding the first argument.
    L0:;
        c.A1 = c.S2;
        if (pgxp) { PgxpCpu.Move(5, 18, c.A1); }
        t1 = c.SP;
        c.A2 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(6, 29, 32, c.A2, t1); }
        c.A3 = c.S4;
        if (pgxp) { PgxpCpu.Move(7, 20, c.A3); }
        c.RA = 2147668116U;
        if (pgxp) { PgxpCpu.Const(31, c.RA); }
        // func_8002CAE4 gets the first argument, start, target and the second argument;
        // func_8002CD8C then gets the first argument and target.
        func_8002CAE4(c, m);
        c.A0 = c.S3;
        if (pgxp) { PgxpCpu.Move(4, 19, c.A0); }
        t2 = c.SP;
        c.A1 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(5, 29, 32, c.A1, t2); }
        c.RA = 2147668128U;
        if (pgxp) { PgxpCpu.Const(31, c.RA); }
        func_8002CD8C(c, m);
        c.A0 = 0u;
        if (pgxp) { PgxpCpu.Move(4, 0, c.A0); }
        // SP+136 is the caller's SP+16 before this frame was opened, so A1 is the fifth,
        // stack-passed argument; the loop copies the three target words to it with the same
        // count-to-three pattern.
        c.A1 = mem.ReadU32(c.SP + 136U);
        if (pgxp) { PgxpCpu.Lw(5, c.SP + 136U, c.A1); }
        t3 = c.SP;
        c.V1 = c.SP + 32U;
        if (pgxp) { PgxpCpu.Addi(3, 29, 32, c.V1, t3); }
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1);
            if (pgxp) { PgxpCpu.Lw(2, c.V1, c.V0); }
            t4 = c.V1;
            c.V1 = c.V1 + 4U;
            if (pgxp) { PgxpCpu.Addi(3, 3, 4, c.V1, t4); }
            t5 = c.A0;
            c.A0 = c.A0 + 1U;
            if (pgxp) { PgxpCpu.Addi(4, 4, 1, c.A0, t5); }
            mem.WriteU32(c.A1, c.V0);
            if (pgxp) { PgxpCpu.Sw(2, c.A1, c.V0); }
            t6 = c.A0;
            c.V0 = (uint)(((int)(c.A0)) < 3 ? 1 : 0);
            if (pgxp) { PgxpCpu.Slti(2, 4, unchecked((short)3), c.V0, t6); }
            if (c.V0 == 0U) { break; }
            t7 = c.A1;
            c.A1 = c.A1 + 4U;
            if (pgxp) { PgxpCpu.Addi(5, 5, 4, c.A1, t7); }
        }
        t8 = c.A1;
        c.A1 = c.A1 + 4U;
        if (pgxp) { PgxpCpu.Addi(5, 5, 4, c.A1, t8); }
        // Reloads RA and S0 to S4 from the entry slots and releases the 120-byte frame, leaving
        // the callee-saved registers as the caller had them.
        c.RA = mem.ReadU32(c.SP + 116U);
        if (pgxp) { PgxpCpu.Lw(31, c.SP + 116U, c.RA); }
        c.S4 = mem.ReadU32(c.SP + 112U);
        if (pgxp) { PgxpCpu.Lw(20, c.SP + 112U, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 108U);
        if (pgxp) { PgxpCpu.Lw(19, c.SP + 108U, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 104U);
        if (pgxp) { PgxpCpu.Lw(18, c.SP + 104U, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 100U);
        if (pgxp) { PgxpCpu.Lw(17, c.SP + 100U, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 96U);
        if (pgxp) { PgxpCpu.Lw(16, c.SP + 96U, c.S0); }
        t9 = c.SP;
        c.SP = c.SP + 120U;
        if (pgxp) { PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, t9); }
    }
}
