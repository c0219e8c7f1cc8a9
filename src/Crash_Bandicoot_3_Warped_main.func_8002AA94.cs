/*
 * Updates an object whose address arrives in A0, using a three-word input triple whose address
 * arrives in A1. All work goes through CpuContext registers and PSMemory, and every register or
 * memory step is mirrored to PgxpCpu when tracking is on. The method first stores a constant to
 * GP+328, then copies the object's triple at +96 and the input triple onto the stack. If the
 * GP+592 flag is set and the input lies within 9 of a remembered global triple, it zeroes two
 * components of the input copy, then hands both copies to func_8002AF70. Afterwards it re-derives
 * the GP+592 flag, which persists between calls along with the remembered triple, and when bit 256
 * of the object's word at +168 is set it derives +132 and +140 from two ratan2 results and
 * func_80031CF0. Finally it writes the stack copy back to +96 and, if bit 1024 of +168 is set,
 * dispatches on the word at +284 to func_80027D6C, func_8001E34C or func_8001DB38.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Arguments follow the MIPS convention: A0 is the object pointer, kept in S4 for the whole
        /// call; A1 points to the input triple, kept in S0 until the bit-256 block reuses S0 for an
        /// angle; A2 is forwarded unchanged as the second argument of func_8002AF70. Results are
        /// written to memory rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002AA94(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory because every access uses its 32-bit
            // accessors; an IMemory that is not a PSMemory makes this cast throw
            // InvalidCastException.
            PSMemory ps = (PSMemory)m;
            // _origSp keeps SP from before the frame is allocated so the tracker gets the old
            // value; src, lhs and rhs capture an operation's inputs before the destination
            // register overwrites them, so PgxpCpu always sees pre-update operands.
            uint _origSp;
            uint src;
            uint lhs;
            uint rhs;
            // Holds the full signed 64-bit multiply result so it can be split into LO and HI.
            long product;
            _origSp = c.SP;
            // Allocates an 88-byte frame: +16 is the fifth outgoing argument slot, +24..+32 the
            // copy of the object's triple, +40..+48 the copy of the input triple, +56 and +60
            // scratch words passed by address, and +64..+84 the saved S0–S4 and RA.
            c.SP = c.SP - 88u;
            // Each guarded PgxpCpu call repeats the operation just before it for the precision
            // tracker, using MIPS register numbers (29 SP, 31 RA, 16–20 S0–S4, 2–7 V0–A3); it must
            // keep the same operands and position as its operation so the tracker sees the same
            // values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, _origSp);
            ps.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
            // S4 is callee-saved under the MIPS convention, so the object pointer survives every
            // call below.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            ps.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // The third argument sits in A1 from here until func_8002AF70 receives it; nothing in
            // between writes A1.
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            ps.WriteU32(c.SP + 84u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
            ps.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
            ps.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            // A null object pointer clears the GP+592 flag and goes straight to the epilogue. S1
            // is saved in both arms because the save takes place whichever way the branch goes,
            // and the epilogue restores S1 on every path.
            if (c.S4 != 0u)
            {
                ps.WriteU32(c.SP + 68u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            }
            else
            {
                ps.WriteU32(c.SP + 68u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
                ps.WriteU32(c.GP + 592u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 592u, 0u);
                goto L_8002B068;
            }
            // Clears the word at +72 of the structure that the object's +8 word points to; this
            // happens on every call with a non-null object.
            c.V0 = ps.ReadU32(c.S4 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8u, c.V0);
            ps.WriteU32(c.V0 + 72u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 72u, 0u);
            // Loads a global pointer from 2147876864 + 4164 and then the word at +8 of its target.
            // Only the values 10 and 17 lead to the bit test; any other value selects 62500.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 4164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, c.V0);
            c.V1 = ps.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both arms load 17 before the second comparison, so for the value 10 that comparison
            // is skipped and the 17 is overwritten by the next load.
            if (c.V1 == c.V0)
            {
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    src = 0u;
                    c.V0 = 62500u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)62500), c.V0, src);
                    goto L_8002AC50;
                }
                src = 0u;
                c.V0 = 62500u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)62500), c.V0, src);
            }
            // For the values 10 and 17, bit 33554432 (bit 25) of the object's word at +256 picks
            // the constant: if it is set, V0 becomes 131072 | 31428 = 162500; if it is clear, V0
            // becomes 62500.
            c.V0 = ps.ReadU32(c.S4 + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 256u, c.V0);
            c.V1 = 33554432u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 == 0u)
            {
                c.V0 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 | 31428u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)31428), c.V0, src);
                goto L_8002AC50;
            }
            src = 0u;
            c.V0 = 62500u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)62500), c.V0, src);
L_8002AC50:
            ps.WriteU32(c.GP + 328u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 328u, c.V0);
            c.V0 = ps.ReadU32(c.S4 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 96u, c.V0);
            // V1 keeps the GP+592 flag as it stood on entry. It is read before func_8002AF70 runs,
            // and it alone decides whether the distance check below takes place.
            c.V1 = ps.ReadU32(c.GP + 592u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 592u, c.V1);
            src = c.S4;
            // S3 points at the object's triple at +96 and stays fixed. The three words are copied
            // to SP+24..+32 so that func_8002AF70 gets the copy; the object itself is only updated
            // at L_8002AF40.
            c.S3 = c.S4 + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, unchecked((short)96), c.S3, src);
            ps.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = ps.ReadU32(c.S3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
            ps.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.V0 = ps.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
            ps.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            // The input triple is copied to SP+40..+48. This copy, not the caller's triple, is
            // what may be zeroed and what later gates the bit-256 block.
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            ps.WriteU32(c.SP + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
            c.V0 = ps.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
            ps.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            c.V0 = ps.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            // With the entry flag set, each input component is compared with the remembered global
            // triple at 2147942400 − 15672 (three consecutive words). The difference is taken in
            // whichever order comes out non-negative, so a component passes only when the absolute
            // difference is below 10. The first failure jumps to the call and leaves the copy as
            // it is.
            if (c.V1 == 0u)
            {
                ps.WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            }
            else
            {
                ps.WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = ps.ReadU32(c.V0 - 15672u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 15672u, c.A0);
                c.V1 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                // Negative difference: this Slti result is discarded, and the reversed subtraction
                // below recomputes it as input − global. Example: global 100 and input 105 give −5
                // here, then 5, which passes.
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Moves on to the second component; V0 already holds the base 2147942400
                        // that the next load needs.
                        goto L_8002ABB0;
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    goto L_8002AC88;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // L_8002AC80 and L_8002AC88 both reach the call with A0 = S4; the only
                    // difference is whether that move is repeated.
                    goto L_8002AC80;
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
L_8002ABB0:
                c.A0 = ps.ReadU32(c.V0 - 15668u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 15668u, c.A0);
                c.V1 = ps.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L_8002ABA8;
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    goto L_8002AC88;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L_8002AC80;
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// Third component: input +8 against the global word at −15664.
L_8002ABA8:
                c.A0 = ps.ReadU32(c.V0 - 15664u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 15664u, c.A0);
                c.V1 = ps.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        goto L_8002ACBC;
                    }
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    src = c.SP;
                    c.A2 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)24), c.A2, src);
                    goto L_8002ACC4;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)10), c.V0, src);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    goto L_8002AC88;
                }
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
L_8002ACBC:
                ps.WriteU32(c.SP + 48u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);
                ps.WriteU32(c.SP + 40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40u, 0u);
            }
L_8002AC80:
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
L_8002AC88:
            src = c.SP;
            c.A2 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)24), c.A2, src);
L_8002ACC4:
            src = c.SP;
            c.A3 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)40), c.A3, src);
            // RA is set to this call site's return address before each call; control still comes
            // back through the ordinary C# return.
            c.RA = 2147658800u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002AF70(c, m);
            // The flag is re-derived from its value after the call. A nonzero flag always ends up
            // cleared at L_8002AE3C, so a set flag lasts for one following call. A zero flag
            // becomes 1 only when input x or z is nonzero and every component of the stored triple
            // at +96 differs by less than 2 from the stack copy that func_8002AF70 was given.
            c.V0 = ps.ReadU32(c.GP + 592u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 592u, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                // Input x and z both zero clear the flag without any comparison; a nonzero middle
                // component on its own does not count.
                if (c.V0 == 0u)
                {
                    c.V0 = ps.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                    if (c.V0 == 0u)
                    {
                        goto L_8002AE3C;
                    }
                }
                // Uses the same absolute-difference pattern with a limit of 2: stored 50 against
                // copy 51 passes (difference 1), while stored 50 against copy 52 fails.
                c.A0 = ps.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.V1 = ps.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        goto L_8002AD08;
                    }
                    goto L_8002AE3C;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                if (c.V0 == 0u)
                {
                    goto L_8002AE3C;
                }
L_8002AD08:
                c.A0 = ps.ReadU32(c.S3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
                c.V1 = ps.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 28u, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        goto L_8002AD28;
                    }
                    goto L_8002AE3C;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                if (c.V0 == 0u)
                {
                    goto L_8002AE3C;
                }
L_8002AD28:
                c.A0 = ps.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 8u, c.A0);
                c.V1 = ps.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                    if (c.V0 != 0u)
                    {
                        goto L_8002AD48;
                    }
                    goto L_8002AE3C;
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, src);
                if (c.V0 == 0u)
                {
                    goto L_8002AE3C;
                }
L_8002AD48:
                c.V0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                ps.WriteU32(c.V1 - 15672u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 15672u, c.V0);
                c.V0 = ps.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                src = c.V1;
                c.V1 = c.V1 - 15672u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-15672)), c.V1, src);
                ps.WriteU32(c.V1 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                c.A0 = ps.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.GP + 592u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 592u, c.V0);
                ps.WriteU32(c.V1 + 8u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8u, c.A0);
                goto L_8002AE40;
            }
L_8002AE3C:
            ps.WriteU32(c.GP + 592u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 592u, 0u);
L_8002AE40:
            c.V0 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = ps.ReadU32(c.SP + 48u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
                if (c.V0 == 0u)
                {
                    goto L_8002AF40;
                }
            }
            // Bit 256 of the object's word at +168 enables the derivation of +132 and +140.
            c.V0 = ps.ReadU32(c.S4 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 168u, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)256), c.V0, src);
            if (c.V0 != 0u)
            {
                // First angle: ratan2 is given the caller's input x and z, and the result is
                // masked to 12 bits (0..4095). S0 no longer holds the input pointer after this,
                // and the input is not read again.
                c.A0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                c.A1 = ps.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
                c.RA = 2147659132u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ratan2(c, m);
                src = c.V0;
                c.S0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, unchecked((ushort)4095), c.S0, src);
                // Second angle: ratan2 is given copy − stored on x and z, where the copy is the
                // one passed to func_8002AF70 and +96 still holds the value from before the call.
                // The result is masked to 0..4095 into S1.
                c.A2 = ps.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24u, c.A2);
                c.A0 = ps.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.V1 = ps.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                c.A1 = ps.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 8u, c.A1);
                lhs = c.A2;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, lhs, rhs);
                lhs = c.V1;
                rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, lhs, rhs);
                c.RA = 2147659164u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ratan2(c, m);
                // func_80031CF0 receives pointers to the stored triple and to the copy. Its result
                // is multiplied by 15 (shift left by 4, then subtract once) to give the base
                // magnitude.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                src = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, src);
                src = c.V0;
                c.S1 = c.V0 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, unchecked((ushort)4095), c.S1, src);
                c.RA = 2147659180u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80031CF0(c, m);
                src = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                // The difference of the two angles is wrapped to signed 12 bits by shifting left
                // 20 and arithmetically right 20, then made non-negative. For angles 4000 and 100,
                // the raw 3900 becomes 3900 − 4096 = −196, and then 196.
                lhs = c.S0;
                rhs = c.S1;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, lhs, rhs);
                src = c.S0;
                c.S0 = c.S0 << 20;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 20, c.S0, src);
                src = c.S0;
                c.S0 = (uint)((int)c.S0 >> 20);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 20, c.S0, src);
                if ((int)c.S0 < 0)
                {
                    lhs = 0u;
                    rhs = c.S0;
                    c.S0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, lhs, rhs);
                }
                src = c.S0;
                // A wrapped difference below 1013 keeps S2 = 30 × the func_80031CF0 result; a
                // difference of 1013 or more sets S2 to 0. That zero then makes both stored values
                // below 0.
                c.S0 = (uint)((int)c.S0 < 1013 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(16, 16, unchecked((short)1013), c.S0, src);
                // Both arms compute V1 << 1 (30 × result); the else arm then replaces it with 0.
                if (c.S0 != 0u)
                {
                    src = c.V1;
                    c.S2 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 3, 1, c.S2, src);
                }
                else
                {
                    src = c.V1;
                    c.S2 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 3, 1, c.S2, src);
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                // func_8003C2F0 and func_8003C364 each get the second angle in A0, which is
                // reloaded before the second call because argument registers are not preserved.
                // Each result is shifted right by 4, multiplied by S2, and the low word of the
                // product is shifted right by 8. Example: result 4096 and S2 300 give 256 × 300 =
                // 76800, and 76800 >> 8 = 300.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147659236u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8003C2F0(c, m);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.S2;
                // Only LO is used afterwards, so a product wider than 32 bits loses its high word;
                // HI is still set to match the MIPS multiply.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, lhs, rhs, true);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                src = c.T0;
                c.V0 = (uint)((int)c.T0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, src);
                ps.WriteU32(c.S4 + 132u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 132u, c.V0);
                c.RA = 2147659264u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The same scaling is applied to func_8003C364's result, which is stored at +140.
                func_8003C364(c, m);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.S2;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, lhs, rhs, true);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                src = c.T0;
                c.V0 = (uint)((int)c.T0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, src);
                ps.WriteU32(c.S4 + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 140u, c.V0);
            }
L_8002AF40:
            c.V0 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            ps.WriteU32(c.S3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
            c.V0 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            ps.WriteU32(c.S3 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4u, c.V0);
            c.V0 = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            ps.WriteU32(c.S3 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8u, c.V0);
            // Bit 1024 of +168 enables the dispatch on the word at +284; if it is clear, the
            // method returns.
            c.V0 = ps.ReadU32(c.S4 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 168u, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1024), c.V0, src);
            if (c.V0 == 0u)
            {
                c.V0 = 196608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 196608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Values of +284 above 262143 go to func_80027D6C with a word built at SP+56.
                // Above 262180 the word is (value − 262180) << 8 with A0 = 256; for example,
                // 262200 gives 20 << 8 = 5120.
                c.A0 = ps.ReadU32(c.S4 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 284u, c.A0);
                src = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, src);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, lhs, rhs);
                if (c.V0 == 0u)
                {
                    c.V1 = 262144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 262144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src = c.V1;
                    c.V1 = c.V1 | 36u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)36), c.V1, src);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)(lhs < rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    }
                    else
                    {
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                        src = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
                        ps.WriteU32(c.SP + 56u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                        c.A0 = 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        goto L_8002B038;
                    }
                    // 4294639616 | 65507 is −262173 as a signed word, so this adds −262173, and
                    // only the low five bits of the sum act as the shift count. Example: 262175
                    // gives 2, so 256 << 2 = 1024; 262150 gives −23, whose low five bits are 9, so
                    // the result is 131072. A0 is 0 on this path.
                    c.V1 = 4294639616u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src = c.V1;
                    c.V1 = c.V1 | 65507u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65507), c.V1, src);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, lhs, rhs);
                    c.V0 = 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    rhs = c.V1;
                    src = c.V0;
                    c.V0 = src << ((int)rhs & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)rhs & 31, c.V0, src);
                    ps.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
L_8002B038:
                    src = c.SP;
                    // func_80027D6C receives A0 (256 or 0) and the address of the SP+56 word.
                    c.A1 = c.SP + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)56), c.A1, src);
                    c.RA = 2147659428u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80027D6C(c, m);
                    goto L_8002B068;
                }
                // For values up to 262143, SP+60 is set to 25600, and its address becomes the
                // fifth argument whenever func_8001DB38 is called.
                c.V0 = 25600u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.SP + 60u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                c.V1 = ps.ReadU32(c.S4 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 284u, c.V1);
                c.V0 = 7936u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Dispatch on the +284 value: 12288 or 12544 call func_8001E34C. 2304 calls
                // func_8001DB38 only when bit 1 of +168 is clear and otherwise returns. Every
                // other value, 7936 included, calls func_8001DB38.
                if (c.V1 == c.V0)
                {
                    src = c.V1;
                    c.V0 = (uint)(c.V1 < 7937u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)7937), c.V0, src);
                }
                else
                {
                    src = c.V1;
                    c.V0 = (uint)(c.V1 < 7937u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)7937), c.V0, src);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            goto L_8002AFFC;
                        }
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        goto L_8002B060;
                    }
                    c.V0 = 12288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 12544u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_8002B018;
                    }
                    c.V0 = 12544u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        goto L_8002B018;
                    }
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    goto L_8002B060;
L_8002AFFC:
                    c.V0 = ps.ReadU32(c.S4 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 168u, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, src);
                    if (c.V0 == 0u)
                    {
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        goto L_8002B060;
                    }
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    goto L_8002B068;
L_8002B018:
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                    ps.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    c.A1 = ps.ReadU32(c.S4 + 284u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 284u, c.A1);
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    c.RA = 2147659564u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001E34C(c, m);
                    goto L_8002B068;
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
L_8002B060:
                src = c.SP;
                c.V0 = c.SP + 60u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, src);
                ps.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.A2 = ps.ReadU32(c.A1 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 284u, c.A2);
                c.A3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 2147659600u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001DB38(c, m);
            }
L_8002B068:
            c.RA = ps.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S4 = ps.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            src = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, src);
            return;
        }
    }
}
