/*
 * Decides whether a value derived from an object lies within, above or below a pair of limits, and
 * returns 1, -1 or 0 in V0. It works on a CPU register context and memory, and every register and
 * memory step is also passed to PgxpCpu while Pgxp.CpuTracking is set. func_800259A0 first fills
 * two limit words at SP+56 and SP+60, which are copied out through the optional pointers in A2 and
 * A3. Three offsets between the words at A1 and a reference point come either from a global
 * record, when the object's word at +4 matches that record's word at +212, or from data found
 * through func_80032710, with the base scaled by 256. The mode returned by func_80026140 then
 * selects the tested value: the negated second offset, or a fixed-point sum or difference of the
 * first and third offsets.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes A0 as the object pointer, A1 as a pointer to three words, A2 and A3 as optional
    /// pointers that receive the two limits, and a fifth argument in the caller's stack slot at its
    /// SP+16. The result comes back in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002616C(CpuContext c, IMemory m)
    {
        // ps serves every word and halfword access here, while m goes unchanged to each callee.
        // The cast throws InvalidCastException unless the memory object is a PSMemory.
        PSMemory ps = (PSMemory)m;
            uint old = c.SP;
            // Frame layout: outgoing stack arguments at SP+16..32, the three offsets at SP+40..48,
            // the two limits at SP+56 and SP+60, and saved registers at SP+64..92.
            c.SP = unchecked(c.SP - 96u);
            // The integer arguments of PgxpCpu calls are register numbers of the fields written,
            // such as 29 for SP and 31 for RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-96), c.SP, old);
            // Each saved register is stored before an argument overwrites it, and the epilogue
            // reads it back from the same slot.
            ps.WriteU32(unchecked(c.SP + 84u), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 84u), c.S5);
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            ps.WriteU32(unchecked(c.SP + 72u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 72u), c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            ps.WriteU32(unchecked(c.SP + 64u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 64u), c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            ps.WriteU32(unchecked(c.SP + 68u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 68u), c.S1);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            uint old0 = c.SP;
            // A1 and A2 point at the two limit slots for func_800259A0 to fill. A0 and A3 still
            // hold the incoming first and fourth arguments.
            c.A1 = unchecked(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)56), c.A1, old0);
            ps.WriteU32(unchecked(c.SP + 88u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 88u), c.S6);
            // Because the frame is 96 bytes, SP+112 is the caller's SP+16, which holds the fifth
            // argument. It is kept in S6 as an optional output pointer.
            c.S6 = ps.ReadU32(unchecked(c.SP + 112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 112u), c.S6);
            uint old1 = c.SP;
            c.A2 = unchecked(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)60), c.A2, old1);
            ps.WriteU32(unchecked(c.SP + 92u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 92u), c.RA);
            ps.WriteU32(unchecked(c.SP + 80u), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 80u), c.S4);
            ps.WriteU32(unchecked(c.SP + 76u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 76u), c.S3);
            // Before every call, RA is set to the address just after that call. The checks after
            // func_80032710 compare against this value.
            c.RA = 2147639728u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800259A0(c, m);
            // A zero third argument means no copy, so the first limit is stored only through a
            // nonzero pointer.
            if (c.S0 != 0u)
            {
                c.V0 = ps.ReadU32(unchecked(c.SP + 56u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 56u), c.V0);
                ps.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            }
            // Both arms load 41 into A1 for the next call, and only the else arm copies the second
            // limit through the fourth argument.
            if (c.S1 == 0u)
            {
                c.A1 = 41u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 41u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = ps.ReadU32(unchecked(c.SP + 60u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 60u), c.V0);
                ps.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            // The object's word at +4 goes into S0, where it serves as the first argument below
            // and is also matched against the global record. The word at +8 goes into S1.
            c.S0 = ps.ReadU32(unchecked(c.S5 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.S5 + 4u), c.S0);
            c.S1 = ps.ReadU32(unchecked(c.S5 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.S5 + 8u), c.S1);
            // S3 keeps the value 2 for the rest of the method. It fills the stack argument at
            // SP+20 and is the mode value that selects the negated-offset test.
            c.S3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // Stack arguments 0, 2, 0 for the call to func_80032DF8(S0, 41, 0, 0).
            ps.WriteU32(unchecked(c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
            ps.WriteU32(unchecked(c.SP + 20u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 20u), c.S3);
            ps.WriteU32(unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147639808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            // The result of func_80032DF8 is passed straight to func_80026140, whose result is
            // saved in S4 as the mode. A mode of 2, a mode of 1 and any other value each pick a
            // different tested value later.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147639816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80026140(c, m);
            // A1 becomes the address 2147876864 + 23696 of a global record. Its word at +212 is
            // compared with the object's word at +4.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint old2 = c.V1;
            c.A1 = unchecked(c.V1 + 23696u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)23696), c.A1, old2);
            c.V1 = ps.ReadU32(unchecked(c.A1 + 212u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A1 + 212u), c.V1);
            uint old3;
            uint a;
            uint b;
            uint a20;
            uint b20;
            uint a21;
            uint b21;
            // Matching words take the offsets from this global record, and S0 from its word at
            // +148. Otherwise the offsets are built from func_80032710's data.
            if (c.S0 != c.V1)
            {
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            }
            else
            {
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                c.V0 = ps.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                c.V1 = ps.ReadU32(unchecked(c.A1 + 96u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A1 + 96u), c.V1);
                old3 = c.A1;
                c.A0 = unchecked(c.A1 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, unchecked((short)96), c.A0, old3);
                a = c.V0;
                b = c.V1;
                // The offsets at SP+40, SP+44 and SP+48 are A1[i] minus the record's word at
                // +96+4i, using wrapping 32-bit subtraction. For example, 5000 minus 1000 gives
                // 4000.
                c.V0 = unchecked(a - b);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
                ps.WriteU32(unchecked(c.SP + 40u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 40u), c.V0);
                c.V0 = ps.ReadU32(unchecked(c.S2 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S2 + 4u), c.V0);
                c.V1 = ps.ReadU32(unchecked(c.A0 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A0 + 4u), c.V1);
                a20 = c.V0;
                b20 = c.V1;
                c.V0 = unchecked(a20 - b20);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a20, b20);
                ps.WriteU32(unchecked(c.SP + 44u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 44u), c.V0);
                c.V0 = ps.ReadU32(unchecked(c.S2 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S2 + 8u), c.V0);
                c.V1 = ps.ReadU32(unchecked(c.A0 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A0 + 8u), c.V1);
                // S0 later feeds the negate and func_8003C364/func_8003C2F0 step at L_80026568.
                c.S0 = ps.ReadU32(unchecked(c.A1 + 148u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.A1 + 148u), c.S0);
                a21 = c.V0;
                b21 = c.V1;
                c.V0 = unchecked(a21 - b21);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a21, b21);
                ps.WriteU32(unchecked(c.SP + 48u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 48u), c.V0);
                goto L_80026504;
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 75u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            uint old4 = c.S1;
            // An arithmetic shift keeps the sign: 4608 becomes 18 and -256 becomes -1. The shifted
            // S1 is passed as A3 here and doubled for the second lookup.
            c.S1 = unchecked((uint)((int)c.S1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 8, c.S1, old4);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            // Five stack arguments 0, 2, 0, 0, 0 for func_80032710(S0, 75, 0, S1).
            ps.WriteU32(unchecked(c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
            ps.WriteU32(unchecked(c.SP + 20u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 20u), c.S3);
            ps.WriteU32(unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
            ps.WriteU32(unchecked(c.SP + 28u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 28u), 0u);
            ps.WriteU32(unchecked(c.SP + 32u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 32u), 0u);
            c.RA = 2147639948u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032710(c, m);
            // If the callee comes back with RA changed, this method returns at once without
            // restoring the saved registers or SP.
            if (c.RA != 2147639948u) return;
            // A1 is loaded from the word at +20 of the record at *(S0+4) and points at three base
            // words, while V0 points at three signed halfwords. Each offset is the target word
            // minus ((base + half) << 8). For example, base 10, half 2 and target 4000 give 4000 -
            // 3072 = 928.
            c.V1 = ps.ReadU32(unchecked(c.S0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S0 + 4u), c.V1);
            c.A1 = ps.ReadU32(unchecked(c.V1 + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.V1 + 20u), c.A1);
            c.A0 = unchecked((uint)(short)ps.ReadU16(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            c.V1 = ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            uint a0 = c.V1;
            uint b0 = c.A0;
            c.V1 = unchecked(a0 + b0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, a0, b0);
            c.A0 = ps.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            uint old5 = c.V1;
            c.V1 = unchecked(c.V1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, old5);
            uint a1 = c.A0;
            uint b1 = c.V1;
            c.A0 = unchecked(a1 - b1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a1, b1);
            ps.WriteU32(unchecked(c.SP + 40u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 40u), c.A0);
            c.A0 = unchecked((uint)(short)ps.ReadU16(unchecked(c.V0 + 2u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked(c.V0 + 2u), c.A0);
            c.V1 = ps.ReadU32(unchecked(c.A1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A1 + 4u), c.V1);
            uint a2 = c.V1;
            uint b2 = c.A0;
            c.V1 = unchecked(a2 + b2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, a2, b2);
            c.A0 = ps.ReadU32(unchecked(c.S2 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S2 + 4u), c.A0);
            uint old6 = c.V1;
            c.V1 = unchecked(c.V1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, old6);
            uint a3 = c.A0;
            uint b3 = c.V1;
            c.A0 = unchecked(a3 - b3);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a3, b3);
            ps.WriteU32(unchecked(c.SP + 44u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 44u), c.A0);
            c.V1 = unchecked((uint)(short)ps.ReadU16(unchecked(c.V0 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.V0 + 4u), c.V1);
            c.V0 = ps.ReadU32(unchecked(c.A1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A1 + 8u), c.V0);
            uint a4 = c.V0;
            uint b4 = c.V1;
            c.V0 = unchecked(a4 + b4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a4, b4);
            c.V1 = ps.ReadU32(unchecked(c.S2 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S2 + 8u), c.V1);
            uint old7 = c.V0;
            c.V0 = unchecked(c.V0 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old7);
            uint a5 = c.V1;
            uint b5 = c.V0;
            c.V1 = unchecked(a5 - b5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a5, b5);
            // In mode 2 the second lookup is skipped and control goes straight to the negated
            // SP+44 test. The third offset is still stored first in both arms.
            if (c.S4 == c.S3)
            {
                ps.WriteU32(unchecked(c.SP + 48u), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP + 48u), c.V1);
                goto L_8002650C;
            }
            ps.WriteU32(unchecked(c.SP + 48u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP + 48u), c.V1);
            // Calls func_80032DF8(S0, 371, 0, 0) with the same stack arguments 0, 2, 0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 371u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(unchecked(c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
            ps.WriteU32(unchecked(c.SP + 20u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 20u), c.S3);
            ps.WriteU32(unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
            c.RA = 2147640092u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A1 = 75u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // A0 becomes the word at (*S5) + 16 + 4*(3*V0 + n + 1), where n is the word at +388 of
            // the record whose pointer sits at (*S5)+16. For example, V0 = 2 and n = 4 give index
            // 11, which is byte 60.
            c.A3 = ps.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S5, c.A3);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A0 = ps.ReadU32(unchecked(c.A3 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A3 + 16u), c.A0);
            uint old8 = c.V0;
            c.V1 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, old8);
            c.A0 = ps.ReadU32(unchecked(c.A0 + 388u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 + 388u), c.A0);
            uint a6 = c.V1;
            uint b6 = c.V0;
            c.V1 = unchecked(a6 + b6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a6, b6);
            uint old9 = c.A0;
            c.A0 = unchecked(c.A0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, old9);
            uint a7 = c.V1;
            uint b7 = c.A0;
            c.V1 = unchecked(a7 + b7);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, a7, b7);
            uint old10 = c.V1;
            c.V1 = unchecked(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old10);
            uint a8 = c.A3;
            uint b8 = c.V1;
            c.A3 = unchecked(a8 + b8);
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, a8, b8);
            c.A0 = ps.ReadU32(unchecked(c.A3 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A3 + 16u), c.A0);
            uint old11 = c.S1;
            // The fourth argument is the right-shifted S1 doubled. For example, 18 becomes 36.
            c.A3 = unchecked(c.S1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 1, c.A3, old11);
            ps.WriteU32(unchecked(c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
            ps.WriteU32(unchecked(c.SP + 20u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 20u), c.S3);
            ps.WriteU32(unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
            ps.WriteU32(unchecked(c.SP + 28u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 28u), 0u);
            ps.WriteU32(unchecked(c.SP + 32u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 32u), 0u);
            c.RA = 2147640168u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032710(c, m);
            // The same early exit as after the first func_80032710 call applies if RA comes back
            // changed.
            if (c.RA != 2147640168u) return;
            // The signed halfword at V0+2 becomes S0, which is later negated and fed to
            // func_8003C364 and func_8003C2F0.
            c.S0 = unchecked((uint)(short)ps.ReadU16(unchecked(c.V0 + 2u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, unchecked(c.V0 + 2u), c.S0);
            // Both paths join here with the three offsets stored and S0 set. Mode 2 reaches
            // L_8002650C directly or through this test.
            L_80026504:;
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S4 != c.V0) goto L_80026568;
            L_8002650C:;
            c.V0 = ps.ReadU32(unchecked(c.SP + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 44u), c.V0);
            uint a9 = 0u;
            uint b9 = c.V0;
            // In mode 2 the tested value is just the negated second offset. For example, 928
            // becomes -928.
            c.V1 = unchecked(a9 - b9);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, a9, b9);
            goto L_80026570;
            L_80026568:;
            // S0 is negated in both arms, and the negated value is written through the
            // fifth-argument pointer only when that pointer is nonzero.
            if (c.S6 == 0u)
            {
                uint a10 = 0u;
                uint b10 = c.S0;
                c.S0 = unchecked(a10 - b10);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, a10, b10);
            }
            else
            {
                uint a11 = 0u;
                uint b11 = c.S0;
                c.S0 = unchecked(a11 - b11);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, a11, b11);
                ps.WriteU32(c.S6, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6, c.S0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147640216u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            // A0 must be reloaded from S0 before S0 takes func_8003C364's result, so both calls
            // receive the same negated input. S0 ends up as P, the result of func_8003C364, and A1
            // as Q, the result of func_8003C2F0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147640228u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.V0 = ps.ReadU32(unchecked(c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 40u), c.V0);
            c.V1 = ps.ReadU32(unchecked(c.SP + 48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP + 48u), c.V1);
            uint old12 = c.V0;
            // Both offsets are shifted right by 8 before multiplying. Only the low 32 bits (LO) of
            // each product are used, and HI is set but not read here.
            c.A0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, old12);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // In mode 1 the value is (((dz>>8)*Q)>>4) + (((dx>>8)*P)>>4), where dx is SP+40 and dz
            // is SP+48. For example, dx = dz = 4096 gives 16 for each, so Q = 4096 and P = 0 give
            // 65536>>4 = 4096.
            if (c.S4 != c.V0)
            {
                uint old13 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, old13);
            }
            else
            {
                uint old14 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, old14);
                uint a12 = c.V1;
                uint b12 = c.A1;
                long prod = (long)(int)a12 * (long)(int)b12;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, a12, b12, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint a13 = c.A0;
                uint b13 = c.S0;
                long prod0 = (long)(int)a13 * (long)(int)b13;
                c.LO = (uint)prod0;
                c.HI = (uint)(prod0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 16, c.HI, c.LO, a13, b13, true);
                uint old15 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 4));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, old15);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint old16 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 4));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old16);
                uint a14 = c.V1;
                uint b14 = c.V0;
                c.V1 = unchecked(a14 + b14);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a14, b14);
                goto L_80026570;
            }
            // In any mode other than 1 or 2, the value is (((dx>>8)*Q)>>4) - (((dz>>8)*P)>>4),
            // again keeping only LO from each product.
            uint a15 = c.A0;
            uint b15 = c.A1;
            long prod1 = (long)(int)a15 * (long)(int)b15;
            c.LO = (uint)prod1;
            c.HI = (uint)(prod1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, a15, b15, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            uint a16 = c.V1;
            uint b16 = c.S0;
            long prod2 = (long)(int)a16 * (long)(int)b16;
            c.LO = (uint)prod2;
            c.HI = (uint)(prod2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, a16, b16, true);
            uint old17 = c.T1;
            c.V1 = unchecked((uint)((int)c.T1 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 4, c.V1, old17);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            uint old18 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old18);
            uint a17 = c.V1;
            uint b17 = c.V0;
            c.V1 = unchecked(a17 - b17);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a17, b17);
            L_80026570:;
            // The signed tests set A0 to 1 when the value exceeds the word at SP+60, to -1 when it
            // is below the word at SP+56, and to 0 otherwise. With limits -100 and 100, the values
            // 150, -150 and 100 give 1, -1 and 0. If SP+56 holds more than SP+60, the first test
            // wins.
            c.V0 = ps.ReadU32(unchecked(c.SP + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 60u), c.V0);
            uint a18 = c.V0;
            uint b18 = c.V1;
            c.V0 = unchecked((uint)((int)a18 < (int)b18 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, a18, b18);
            if (c.V0 != 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = ps.ReadU32(unchecked(c.SP + 56u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 56u), c.V0);
                uint a19 = c.V1;
                uint b19 = c.V0;
                c.V0 = unchecked((uint)((int)a19 < (int)b19 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, a19, b19);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
            }
            // The registers are restored only after A0 holds the result, which then moves to V0
            // before SP is released.
            c.RA = ps.ReadU32(unchecked(c.SP + 92u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 92u), c.RA);
            c.S6 = ps.ReadU32(unchecked(c.SP + 88u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 88u), c.S6);
            c.S5 = ps.ReadU32(unchecked(c.SP + 84u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 84u), c.S5);
            c.S4 = ps.ReadU32(unchecked(c.SP + 80u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 80u), c.S4);
            c.S3 = ps.ReadU32(unchecked(c.SP + 76u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 76u), c.S3);
            c.S2 = ps.ReadU32(unchecked(c.SP + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 72u), c.S2);
            c.S1 = ps.ReadU32(unchecked(c.SP + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 68u), c.S1);
            c.S0 = ps.ReadU32(unchecked(c.SP + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 64u), c.S0);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            uint old19 = c.SP;
            c.SP = unchecked(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, old19);
    }
}
