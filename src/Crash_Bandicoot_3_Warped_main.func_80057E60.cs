/*
 * Fills one or more numbered slot records from a request given as four register arguments and two
 * stack halfwords. The CpuContext registers and the PSMemory image stand in for a MIPS processor's
 * state. _SsVmVSetUp runs first, and only if its V0 is zero does any later step run. The request
 * values are then copied into a block of globals, each addressed by a fixed negative offset from
 * one base value loaded into At, S2 or S0. A byte in that block is checked against a limit read
 * through a pointer. On success, a nonzero fifth argument makes the method ask
 * _SsVmSelectToneAndVag for a list of entries, get a slot number from func_80058658 for each one,
 * fill that slot's 54-byte record and pass it on to further helpers. A zero fifth argument hands
 * the request to func_800583E4 instead. When Pgxp.CpuTracking is on, each step is mirrored by a
 * PgxpCpu call that takes the same register numbers and values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// On entry A0 to A3 hold the first four arguments, and the fifth and sixth are halfwords at
    /// the caller's SP+16 and SP+20, read here as SP+352 and SP+356 once the frame exists. V0
    /// returns 0xFFFFFFFF if _SsVmVSetUp fails or the limit check fails. On the zero-fifth-argument
    /// path it returns func_800583E4's V0. Otherwise it returns a bit mask with bit n set for each
    /// slot n filled: 0 when the entry list is empty, 0xFFFFFFFF when any slot number is out of
    /// range.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057E60(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException before anything is written.
        PSMemory memory = (PSMemory)m;
        // Keeps the incoming SP so the tracker can be told both the old and new values of register
        // 29 when the frame is made.
        uint frame = c.SP;
        // Scratch copies of an operand taken before its register is overwritten, so the tracker
        // call after a step still receives the input value. The signed 64-bit product is split
        // into LO and HI by the two multiplications below.
        uint src;
        uint lhs;
        uint rhs;
        long product;
        // The 336-byte frame holds two work buffers at SP+16 and SP+144, 128 bytes apart. It also
        // holds two parked halfwords at SP+272 and SP+280, and the saved RA, FP and S0 to S7 at
        // SP+296 through SP+332. The same 336 is added back at the very end.
        c.SP = unchecked(c.SP - 336u);
        // In each guarded call, the first number is the destination register and the rest are
        // sources: 29 is SP, 31 RA, 30 FP, 16 to 23 S0 to S7, 2 and 3 V0 and V1, 4 to 7 A0 to A3,
        // 8 T0 and 1 At. When Pgxp.CpuTracking is false these blocks are skipped entirely.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -336, c.SP, frame);
        }
        // The incoming A0 and A1 are copied to V1 and V0 here because A0 and A1 are about to be
        // rebuilt as arguments for _SsVmVSetUp.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 4, c.V1);
        }
        c.V0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 5, c.V0);
        }
        // S3 is saved before it is cleared, because from here on it serves as the result
        // accumulator and the caller's value must come back at exit.
        memory.WriteU32(unchecked(c.SP + 308u), c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, unchecked(c.SP + 308u), c.S3);
        }
        // The result mask starts empty, so a request whose entry list turns out empty returns 0.
        c.S3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 0, c.S3);
        }
        // A shift left by 16 followed by an arithmetic shift right by 16 sign-extends the low
        // halfword. For example, an incoming A1 of 0x0001FFFE becomes 0xFFFFFFFE (-2) in A0.
        src = c.V0;
        c.A0 = unchecked(c.V0 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 2, 16, c.A0, src);
        }
        src = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, src);
        }
        // The same sign extension turns the incoming A2's low halfword into A1. Together with the
        // A0 built above, these are the two values set up for _SsVmVSetUp.
        src = c.A2;
        c.A1 = unchecked(c.A2 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 6, 16, c.A1, src);
        }
        src = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 16, c.A1, src);
        }
        // The incoming A0, A1 and A3 are moved into the callee-saved S5, S1 and FP, each after its
        // old contents are stored, so that they survive every helper call below.
        memory.WriteU32(unchecked(c.SP + 316u), c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, unchecked(c.SP + 316u), c.S5);
        }
        c.S5 = c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 3, c.S5);
        }
        memory.WriteU32(unchecked(c.SP + 300u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, unchecked(c.SP + 300u), c.S1);
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, c.S1);
        }
        memory.WriteU32(unchecked(c.SP + 328u), c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, unchecked(c.SP + 328u), c.FP);
        }
        c.FP = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(30, 7, c.FP);
        }
        // The low halfword of the incoming A2 is parked at SP+272 because A2 is reused at once. It
        // is reread later as a table index and copied into each slot record.
        memory.WriteU16(unchecked(c.SP + 272u), (ushort)(c.A2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(6, unchecked(c.SP + 272u), c.A2);
        }
        src = c.V1;
        // A2 becomes the incoming A0's low byte times 4, a byte offset into a table of 32-bit
        // words; a low byte of 3 gives 12.
        c.A2 = unchecked(c.V1 & 255u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(6, 3, 255, c.A2, src);
        }
        src = c.A2;
        c.A2 = unchecked(c.A2 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 6, 2, c.A2, src);
        }
        src = c.V1;
        // Shifting the incoming A0 left by 16 serves two results. S0 gets its sign-extended low
        // halfword, which is tested against 33 below, and V1 keeps the shifted value for the next
        // extraction.
        c.V1 = unchecked(c.V1 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 16, c.V1, src);
        }
        memory.WriteU32(unchecked(c.SP + 296u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, unchecked(c.SP + 296u), c.S0);
        }
        src = c.V1;
        c.S0 = unchecked((uint)((int)c.V1 >> 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(16, 3, 16, c.S0, src);
        }
        src = c.V1;
        // A logical shift right by 24 of the already shifted value leaves bits 8 to 15 of the
        // incoming A0. For 0x1203 that gives 0x12.
        c.V1 = unchecked(c.V1 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 3, 24, c.V1, src);
        }
        src = c.V1;
        // The next four steps compute 176 times V1 with shifts and adds: ((2·V1 + V1)·4 − V1)·16 =
        // 11·V1·16. A V1 of 2 gives 352.
        c.V0 = unchecked(c.V1 << 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, src);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        src = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, src);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }
        src = c.V0;
        c.V0 = unchecked(c.V0 << 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, src);
        }
        // The remaining callee-saved registers are stored here, each before its first overwrite
        // (S7 and S6 just below, S4 after the tone call, S2 at the global block). Moving a store
        // past that point would lose the caller's value.
        memory.WriteU32(unchecked(c.SP + 332u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, unchecked(c.SP + 332u), c.RA);
        }
        memory.WriteU32(unchecked(c.SP + 324u), c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, unchecked(c.SP + 324u), c.S7);
        }
        memory.WriteU32(unchecked(c.SP + 320u), c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, unchecked(c.SP + 320u), c.S6);
        }
        memory.WriteU32(unchecked(c.SP + 312u), c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, unchecked(c.SP + 312u), c.S4);
        }
        memory.WriteU32(unchecked(c.SP + 304u), c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, unchecked(c.SP + 304u), c.S2);
        }
        // At is loaded with the upper-half base and then the A2 offset is added. The load at
        // At−10256 therefore reads the word selected by the incoming A0's low byte.
        c.At = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        lhs = c.At;
        rhs = c.A2;
        c.At = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 6, c.At, lhs, rhs);
        }
        c.V1 = memory.ReadU32(unchecked(c.At - 10256u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, unchecked(c.At - 10256u), c.V1);
        }
        // S6 takes the fifth argument's halfword from the caller's stack. It is both the path
        // selector (zero or not) and the value scaled or copied into the global block.
        c.S6 = memory.ReadU16(unchecked(c.SP + 352u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(22, unchecked(c.SP + 352u), c.S6);
        }
        // The sixth argument's halfword is read into T0 and then parked at SP+280, because T0 is
        // reused before its low byte is needed.
        c.T0 = memory.ReadU16(unchecked(c.SP + 356u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(8, unchecked(c.SP + 356u), c.T0);
        }
        lhs = c.V1;
        rhs = c.V0;
        // S7 is the word from the table plus 176 times bits 8 to 15 of the incoming A0, the
        // address of a 176-byte record. A table word of 0x80100000 and an index of 2 give
        // 0x80100160. Only the bytes at S7+23 and S7+96 onward are read below.
        c.S7 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(23, 3, 2, c.S7, lhs, rhs);
        }
        memory.WriteU16(unchecked(c.SP + 280u), (ushort)(c.T0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(8, unchecked(c.SP + 280u), c.T0);
        }
        // RA is set to a fixed value before each call, so the callee sees the register state a
        // real call from this point would give. The caller's RA was already saved at SP+332.
        c.RA = 2147843840u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The rest of the method depends on _SsVmVSetUp's V0. Nonzero skips every global write and
        // returns 0xFFFFFFFF.
        _SsVmVSetUp(c, m);
        if (c.V0 != 0u)
        {
            // 0xFFFFFFFF is the failure result. It is left in V0 as the frame is torn down.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            // The first constant is overwritten at once; V0 = 33 is the value the sign-extended
            // low halfword of the incoming A0 (S0) is compared against.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 33u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // At is reloaded with the same base before every global access, because each access
            // uses At as its base register and At may have changed in between.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // The low halfword of the incoming A0 goes to base−6002, the low byte of the incoming
            // A3 to base−6022, and a zero byte to base−6021.
            memory.WriteU16(unchecked(c.At - 6002u), (ushort)(c.S5));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(21, unchecked(c.At - 6002u), c.S5);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU8(unchecked(c.At - 6022u), (byte)(c.FP));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.At - 6022u), c.FP);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU8(unchecked(c.At - 6021u), (byte)(0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.At - 6021u), 0u);
            }
            // The value stored at base−6020 depends on whether the incoming A0's low halfword is
            // 33. Any other value stores the fifth argument scaled by a per-record halfword; 33
            // stores the fifth argument's low byte unchanged.
            if (c.S0 != c.V0)
            {
                c.V1 = 2164391936u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The byte at record+23 selects a halfword in the array that starts at record+96.
                // The address is S7 + 2·byte + 96, so a byte of 4 reads S7+104.
                c.V0 = memory.ReadU8(unchecked(c.S7 + 23u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                src = c.V0;
                c.V0 = unchecked(c.V0 << 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.S7;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 23, c.V0, lhs, rhs);
                }
                // The selected halfword is sign-extended so that negative entries scale correctly
                // in the signed multiply that follows.
                c.V0 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.V0 + 96u)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, unchecked(c.V0 + 96u), c.V0);
                }
                lhs = c.S6;
                rhs = c.V0;
                // The fifth argument times the selected halfword, as a signed 64-bit product; only
                // LO is carried forward, so products beyond 32 bits are truncated.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = unchecked((uint)product);
                c.HI = unchecked((uint)(product >> 32));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(22, 2, c.HI, c.LO, lhs, rhs, true);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }
                src = c.V1;
                // OR-ing 1033 into the upper-half constant forms the multiplier for the division
                // done by the next steps.
                c.V1 = unchecked(c.V1 | 1033u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(3, 3, 1033, c.V1, src);
                }
                lhs = c.V0;
                rhs = c.V1;
                // The high word of the product with that multiplier, plus the dividend, shifted
                // right arithmetically by 6 and then reduced by the dividend's sign bit, gives the
                // dividend divided by 127, truncated toward zero. 16129 yields 127, and 6400
                // yields 50.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = unchecked((uint)product);
                c.HI = unchecked((uint)(product >> 32));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
                lhs = c.T0;
                rhs = c.V0;
                c.V1 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 8, 2, c.V1, lhs, rhs);
                }
                src = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 6));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 6, c.V1, src);
                }
                src = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 31));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 31, c.V0, src);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                // Only the quotient's low byte is stored. A fifth argument of 100 and a table
                // halfword of 64 give 6400 / 127 = 50 at base−6020.
                memory.WriteU8(unchecked(c.At - 6020u), (byte)(c.V1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(unchecked(c.At - 6020u), c.V1);
                }
            }
            else
            {
                c.V1 = 2164391936u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                // On the 33 path the fifth argument's low byte is stored unscaled, and the record
                // at S7 is not read at all.
                memory.WriteU8(unchecked(c.At - 6020u), (byte)(c.S6));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(unchecked(c.At - 6020u), c.S6);
                }
            }
            // S2 starts at base−6019, where the sixth argument's byte goes. It is later advanced
            // to base−5998 (S2+21), while S0 becomes base−6000 (S2+19), so the loop can reach the
            // block through two fixed pointers.
            c.S2 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(18, c.S2);
            }
            src = c.S2;
            c.S2 = unchecked(c.S2 - 6019u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, -6019, c.S2, src);
            }
            // The byte at SP+280 is the first byte of the parked sixth-argument halfword, and it
            // lands at base−6019.
            c.T0 = memory.ReadU8(unchecked(c.SP + 280u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            memory.WriteU8(c.S2, (byte)(c.T0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S2, c.T0);
            }
            // The incoming A2's halfword is reread from SP+272 because A2 was overwritten with the
            // table offset earlier.
            c.T0 = memory.ReadU16(unchecked(c.SP + 272u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(8, unchecked(c.SP + 272u), c.T0);
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at base−6044 points to a table of 16-byte entries indexed by that
            // sign-extended halfword. An index of 3 adds 48, and −1 steps back 16 bytes.
            c.V1 = memory.ReadU32(unchecked(c.V1 - 6044u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, unchecked(c.V1 - 6044u), c.V1);
            }
            src = c.T0;
            c.V0 = unchecked(c.T0 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 8, 16, c.V0, src);
            }
            src = c.V0;
            c.A2 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 2, 16, c.A2, src);
            }
            src = c.A2;
            c.V0 = unchecked(c.A2 << 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 6, 4, c.V0, src);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
            // Three bytes of the selected 16-byte entry are copied into the block: entry+1 to
            // base−6014, entry+4 to base−6013 and entry+0 to base−6024.
            c.V1 = memory.ReadU8(unchecked(c.V0 + 1u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU8(unchecked(c.At - 6014u), (byte)(c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.At - 6014u), c.V1);
            }
            c.V1 = memory.ReadU8(unchecked(c.V0 + 4u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU8(unchecked(c.At - 6013u), (byte)(c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.At - 6013u), c.V1);
            }
            c.V0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at base−6036 is a pointer; the halfword 18 bytes past it is the limit
            // checked against the byte at base−6017.
            c.V1 = memory.ReadU32(unchecked(c.V1 - 6036u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, unchecked(c.V1 - 6036u), c.V1);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU8(unchecked(c.At - 6024u), (byte)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.At - 6024u), c.V0);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte at base−6017 is not written by this method before this point; it is only
            // read here and again inside the loop.
            c.V0 = memory.ReadU8(unchecked(c.V0 - 6017u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = memory.ReadU16(unchecked(c.V1 + 18u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, unchecked(c.V1 + 18u), c.V1);
            }
            lhs = c.V0;
            rhs = c.V1;
            // The comparison is unsigned. A byte of 8 against a limit of 8 is not below it, which
            // selects the 0xFFFFFFFF result.
            c.V0 = unchecked(lhs < rhs ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            }
            // V0 == 0 means the byte is at or above the limit. The method then returns 0xFFFFFFFF,
            // with only the global writes above done.
            if (c.V0 == 0u)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // A nonzero fifth argument takes the entry-list path; zero falls to the single
                // call to func_800583E4 further down.
                if (c.S6 != 0u)
                {
                    src = c.SP;
                    // The two stack buffers are passed as A0 = SP+144 and A1 = SP+16. The loop
                    // then reads one byte per entry from each, at the same index.
                    c.A0 = unchecked(c.SP + 144u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 144, c.A0, src);
                    }
                    src = c.SP;
                    c.A1 = unchecked(c.SP + 16u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 29, 16, c.A1, src);
                    }
                    c.RA = 2147844140u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    _SsVmSelectToneAndVag(c, m);
                    // S4 keeps _SsVmSelectToneAndVag's whole V0, but every use below masks it to
                    // the low byte, which is the entry count.
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(20, 2, c.S4);
                    }
                    src = c.S4;
                    c.V0 = unchecked(c.S4 & 255u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 20, 255, c.V0, src);
                    }
                    if (c.V0 == 0u)
                    {
                        // A count of 0 skips the loop entirely. S3 is still 0, so the method
                        // returns 0.
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    }
                    else
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                        src = c.S2;
                        // S0 = base−6000 and S2 = base−5998. The S0−N addresses in the loop are
                        // fields of the block filled above, for example S0−17 = base−6017 and
                        // S0−12 = base−6012.
                        c.S0 = unchecked(c.S2 + 19u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 18, 19, c.S0, src);
                        }
                        src = c.S2;
                        c.S2 = unchecked(c.S2 + 21u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, 21, c.S2, src);
                        }
                        src = c.S1;
                        // V1 holds the loop index's low byte. It is set here for the first pass
                        // and again at the bottom for each following pass.
                        c.V1 = unchecked(c.S1 & 255u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(3, 17, 255, c.V1, src);
                        }
                        // The loop runs its body before testing, which is sound because the count
                        // is at least 1 when this branch is taken. It exits when the index's low
                        // byte is no longer below the count's low byte.
                        while (true)
                        {
                            // The runtime's interrupt poll is called once per pass, before any of
                            // that pass's memory work.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            lhs = c.SP;
                            rhs = c.V1;
                            c.V0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 3, c.V0, lhs, rhs);
                            }
                            // The byte at SP+16+i is stored as a halfword at base−6000. It is
                            // copied into the slot record later and decides which helper runs
                            // after func_800588E4.
                            c.V0 = memory.ReadU8(unchecked(c.V0 + 16u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU16(c.S0, (ushort)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0, c.V0);
                            }
                            lhs = c.SP;
                            rhs = c.V1;
                            c.V0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 3, c.V0, lhs, rhs);
                            }
                            // V1 takes the byte at SP+144+i, called the tone byte here. It is
                            // stored at base−6012 and combined with the byte at base−6017 to pick
                            // a 32-byte entry.
                            c.V1 = memory.ReadU8(unchecked(c.V0 + 144u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            // The byte at base−6017 is scaled by 16 and added to the tone byte,
                            // giving an index of 16·b + t.
                            c.V0 = memory.ReadU8(unchecked(c.S0 - 17u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            src = c.V0;
                            c.V0 = unchecked(c.V0 << 4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 4, c.V0, src);
                            }
                            memory.WriteU8(unchecked(c.S0 - 12u), (byte)(c.V1));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 12u), c.V1);
                            }
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // The word at base−6032 points to 32-byte entries. The address is
                            // pointer + 32·(16·b + t), so b = 2 and t = 5 give 1184 bytes past the
                            // pointer.
                            c.V0 = memory.ReadU32(unchecked(c.V0 - 6032u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, unchecked(c.V0 - 6032u), c.V0);
                            }
                            src = c.V1;
                            c.V1 = unchecked(c.V1 << 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 5, c.V1, src);
                            }
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            }
                            // Eight bytes of that entry are copied into the block out of order:
                            // +0→base−6009, +2→−6011, +3→−6010, +4→−6008, +5→−6007, +1→−6004,
                            // +6→−6006, +7→−6005.
                            c.V0 = memory.ReadU8(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 9u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 9u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 2u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 11u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 11u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 3u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 10u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 10u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 4u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 8u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 8u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 5u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 7u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 7u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 1u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 4u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 4u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 6u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU8(unchecked(c.S0 - 6u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 6u), c.V0);
                            }
                            c.V0 = memory.ReadU8(unchecked(c.V1 + 7u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            // A0 is cleared for func_80058658. The clear is placed before the
                            // final copy, but it does not affect that store.
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                            memory.WriteU8(unchecked(c.S0 - 5u), (byte)(c.V0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(unchecked(c.S0 - 5u), c.V0);
                            }
                            c.RA = 2147844328u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80058658(c, m);
                            src = c.V0;
                            // Only the low byte of func_80058658's V0 is kept, giving a slot
                            // number n between 0 and 255.
                            c.V0 = unchecked(c.V0 & 255u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, 255, c.V0, src);
                            }
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            // The byte at base−6028 is the number of valid slots. Both sides are 0
                            // to 255, so the signed compare acts like an unsigned one.
                            c.V1 = memory.ReadU8(unchecked(c.V1 - 6028u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 2, c.A0);
                            }
                            lhs = c.A0;
                            rhs = c.V1;
                            c.V1 = unchecked((int)lhs < (int)rhs ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(3, 4, 3, c.V1, lhs, rhs);
                            }
                            // When n is at or above that bound, n is still stored at base−5998,
                            // but no record is written and no further helper is called. S3 becomes
                            // all ones, later OR-ing cannot change it, and the remaining entries
                            // are still processed.
                            if (c.V1 == 0u)
                            {
                                memory.WriteU16(unchecked(c.S0 + 2u), (ushort)(c.V0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, unchecked(c.S0 + 2u), c.V0);
                                }
                                c.S3 = 4294967295u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(19, c.S3);
                                }
                            }
                            else
                            {
                                // n is stored as a halfword at S0+2, which is base−5998, the same
                                // address S2 points to. Every field write below reloads n from
                                // there.
                                memory.WriteU16(unchecked(c.S0 + 2u), (ushort)(c.V0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, unchecked(c.S0 + 2u), c.V0);
                                }
                                src = c.A0;
                                // The next five steps compute 54·n as ((8n − n)·4 − n)·2. For n =
                                // 3 that is (21·4 − 3)·2 = 162, which is added to the base, so the
                                // record lies at base + 54n − 8064.
                                c.V0 = unchecked(c.A0 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 4, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                // Relative to the record start, the fields written are: +0
                                // base−6000 halfword, +2 zero, +8 fifth argument, +10 sixth byte,
                                // +12 record byte 23, +14 incoming A3, +16 incoming A0, +18
                                // base−6017 byte, +20 incoming A2, +22 tone byte, +24 base−6023
                                // byte, +26 base−6009 byte and +29 the constant 1.
                                memory.WriteU8(unchecked(c.At - 8035u), (byte)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(unchecked(c.At - 8035u), c.V1);
                                }
                                // n is reloaded sign-extended from S0+2 and 54·n is rebuilt for
                                // each field, so each record address follows whatever halfword is
                                // at base−5998 at that moment.
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                // Record offset +2 is cleared to zero.
                                memory.WriteU16(unchecked(c.At - 8062u), (ushort)(0u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, unchecked(c.At - 8062u), 0u);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                // The low halfword of the incoming A0 (S5) goes into record offset
                                // +16.
                                memory.WriteU16(unchecked(c.At - 8048u), (ushort)(c.S5));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(21, unchecked(c.At - 8048u), c.S5);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The byte at base−6023 is read and widened to a halfword store at
                                // record offset +24; this method does not write base−6023 itself.
                                c.V1 = memory.ReadU8(unchecked(c.S0 - 23u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8040u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, unchecked(c.At - 8040u), c.V1);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The byte at base−6017, the same one used in the limit check and
                                // the entry index, goes to record offset +18.
                                c.V1 = memory.ReadU8(unchecked(c.S0 - 17u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8046u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, unchecked(c.At - 8046u), c.V1);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                // The incoming A2's halfword, parked at SP+272, goes to record
                                // offset +20.
                                c.T0 = memory.ReadU16(unchecked(c.SP + 272u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(8, unchecked(c.SP + 272u), c.T0);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8044u), (ushort)(c.T0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(8, unchecked(c.At - 8044u), c.T0);
                                }
                                // The incoming A0's low halfword is sign-extended again and
                                // compared with 33, matching the test made before the block was
                                // filled.
                                src = c.S5;
                                c.V0 = unchecked(c.S5 << 16);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 21, 16, c.V0, src);
                                }
                                src = c.V0;
                                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 16, c.V0, src);
                                }
                                c.V1 = 33u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                // Only when that halfword is not 33 does the method write record
                                // offset +8 (the fifth argument) and offset +12 (the byte at
                                // S7+23). With 33 these two fields keep whatever they held.
                                if (c.V0 != c.V1)
                                {
                                    c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                    }
                                    src = c.V1;
                                    c.V0 = unchecked(c.V1 << 3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                    }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = unchecked(lhs - rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    src = c.V0;
                                    c.V0 = unchecked(c.V0 << 2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                    }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = unchecked(lhs - rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    src = c.V0;
                                    c.V0 = unchecked(c.V0 << 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                    }
                                    c.At = 2147942400u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    lhs = c.At;
                                    rhs = c.V0;
                                    c.At = unchecked(lhs + rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                    }
                                    memory.WriteU16(unchecked(c.At - 8056u), (ushort)(c.S6));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(22, unchecked(c.At - 8056u), c.S6);
                                    }
                                    c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                    }
                                    src = c.V1;
                                    c.V0 = unchecked(c.V1 << 3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                    }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = unchecked(lhs - rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    src = c.V0;
                                    c.V0 = unchecked(c.V0 << 2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                    }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = unchecked(lhs - rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    c.V1 = memory.ReadU8(unchecked(c.S7 + 23u));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    src = c.V0;
                                    c.V0 = unchecked(c.V0 << 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                    }
                                    c.At = 2147942400u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    lhs = c.At;
                                    rhs = c.V0;
                                    c.At = unchecked(lhs + rhs);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                    }
                                    memory.WriteU16(unchecked(c.At - 8052u), (ushort)(c.V1));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(3, unchecked(c.At - 8052u), c.V1);
                                    }
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                // The first byte of the sixth argument, from SP+280, is stored as
                                // a single byte at record offset +10.
                                c.T0 = memory.ReadU8(unchecked(c.SP + 280u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(8);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU8(unchecked(c.At - 8054u), (byte)(c.T0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(unchecked(c.At - 8054u), c.T0);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The tone byte saved at base−6012 goes to record offset +22.
                                c.V1 = memory.ReadU8(unchecked(c.S0 - 12u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8042u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, unchecked(c.At - 8042u), c.V1);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                // The low halfword of the incoming A3 (FP) goes to record offset
                                // +14.
                                memory.WriteU16(unchecked(c.At - 8050u), (ushort)(c.FP));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(30, unchecked(c.At - 8050u), c.FP);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The byte at base−6009, copied from byte 0 of the 32-byte entry,
                                // goes to record offset +26.
                                c.V1 = memory.ReadU8(unchecked(c.S0 - 9u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8038u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, unchecked(c.At - 8038u), c.V1);
                                }
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.S0 + 2u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.S0 + 2u), c.V1);
                                }
                                src = c.V1;
                                c.V0 = unchecked(c.V1 << 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The halfword at base−6000, set from SP+16+i at the top of this
                                // pass, goes to record offset +0.
                                c.V1 = memory.ReadU16(c.S0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.S0, c.V1);
                                }
                                src = c.V0;
                                c.V0 = unchecked(c.V0 << 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, src);
                                }
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                lhs = c.At;
                                rhs = c.V0;
                                c.At = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                }
                                memory.WriteU16(unchecked(c.At - 8064u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, unchecked(c.At - 8064u), c.V1);
                                }
                                c.RA = 2147844928u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // func_800588E4 is called only after all record fields are
                                // written. No argument register is set for it here.
                                func_800588E4(c, m);
                                // The halfword at base−6000, sign-extended, is tested against 255.
                                // A value of 255 calls func_80058CB4 with A0 set to the first byte
                                // at base−5998, the stored slot number.
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(c.S0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.S0, c.V1);
                                }
                                c.V0 = 255u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = memory.ReadU8(c.S2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(4);
                                    }
                                    c.RA = 2147844956u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_80058CB4(c, m);
                                }
                                else
                                {
                                    c.RA = 2147844972u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // Otherwise note2pitch runs first. Its V0, masked to 16 bits,
                                    // becomes A1 for func_80059308, with A0 set to the low byte of
                                    // the entry count held in S4.
                                    note2pitch(c, m);
                                    c.A0 = unchecked(c.S4 & 255u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(4, 20, 255, c.A0, c.S4);
                                    }
                                    c.A1 = unchecked(c.V0 & 65535u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(5, 2, 65535, c.A1, c.V0);
                                    }
                                    c.RA = 2147844984u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_80059308(c, m);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                // The bit for this slot is taken from the halfword at base−5998 as
                                // it stands after the helpers return. Only the low 5 bits of the
                                // shift amount count, so n = 5 sets 0x20 and n = 37 also sets
                                // 0x20.
                                c.V1 = unchecked((uint)(int)(short)memory.ReadU16(unchecked(c.V1 - 5998u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, unchecked(c.V1 - 5998u), c.V1);
                                }
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = unchecked(rhs << ((int)lhs & 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, (int)lhs & 31, c.V0, rhs);
                                }
                                lhs = c.S3;
                                rhs = c.V0;
                                c.S3 = unchecked(lhs | rhs);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(19, 19, 2, c.S3, lhs, rhs);
                                }
                            }
                            src = c.S1;
                            // The index advances, and its low byte is compared unsigned with the
                            // count's low byte. A count of 3 runs passes for i = 0, 1 and 2.
                            c.S1 = unchecked(c.S1 + 1u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(17, 17, 1, c.S1, src);
                            }
                            src = c.S1;
                            c.V0 = unchecked(c.S1 & 255u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 17, 255, c.V0, src);
                            }
                            src = c.S4;
                            c.V1 = unchecked(c.S4 & 255u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 20, 255, c.V1, src);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = unchecked(lhs < rhs ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            src = c.S1;
                            // V1 is rebuilt from the new index because the body reused V1 for
                            // other values.
                            c.V1 = unchecked(c.S1 & 255u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 17, 255, c.V1, src);
                            }
                        }
                        src = c.S1;
                        c.V1 = unchecked(c.S1 & 255u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(3, 17, 255, c.V1, src);
                        }
                    }
                }
                else
                {
                    src = c.SP;
                    c.A0 = unchecked(c.SP + 144u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 144, c.A0, src);
                    }
                    // On the zero-fifth-argument path, func_800583E4 receives the sign-extended
                    // low halves of the incoming A0 and A1, the low 16 bits of the incoming A3,
                    // and, in A2, the sign-extended halfword reread from SP+272.
                    src = c.S5;
                    c.A0 = unchecked(c.S5 << 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 21, 16, c.A0, src);
                    }
                    src = c.A0;
                    c.A0 = unchecked((uint)((int)c.A0 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(4, 4, 16, c.A0, src);
                    }
                    src = c.S1;
                    c.A1 = unchecked(c.S1 << 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 17, 16, c.A1, src);
                    }
                    src = c.A1;
                    c.A1 = unchecked((uint)((int)c.A1 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(5, 5, 16, c.A1, src);
                    }
                    src = c.FP;
                    c.A3 = unchecked(c.FP & 65535u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(7, 30, 65535, c.A3, src);
                    }
                    c.RA = 2147844124u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_800583E4(c, m);
                    // func_800583E4's V0 becomes the method's result through S3.
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(19, 2, c.S3);
                    }
                }
                // S3 holds the mask, or 0xFFFFFFFF, or func_800583E4's result, depending on the
                // path taken after the limit check passed.
                c.V0 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 19, c.V0);
                }
            }
        }
        // Every path reaches this restore. RA, FP and S7 down to S0 are reloaded from the same
        // frame slots they were stored in, so the caller sees its registers unchanged.
        c.RA = memory.ReadU32(unchecked(c.SP + 332u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, unchecked(c.SP + 332u), c.RA);
        }
        c.FP = memory.ReadU32(unchecked(c.SP + 328u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, unchecked(c.SP + 328u), c.FP);
        }
        c.S7 = memory.ReadU32(unchecked(c.SP + 324u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, unchecked(c.SP + 324u), c.S7);
        }
        c.S6 = memory.ReadU32(unchecked(c.SP + 320u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, unchecked(c.SP + 320u), c.S6);
        }
        c.S5 = memory.ReadU32(unchecked(c.SP + 316u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, unchecked(c.SP + 316u), c.S5);
        }
        c.S4 = memory.ReadU32(unchecked(c.SP + 312u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, unchecked(c.SP + 312u), c.S4);
        }
        c.S3 = memory.ReadU32(unchecked(c.SP + 308u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, unchecked(c.SP + 308u), c.S3);
        }
        c.S2 = memory.ReadU32(unchecked(c.SP + 304u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, unchecked(c.SP + 304u), c.S2);
        }
        c.S1 = memory.ReadU32(unchecked(c.SP + 300u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, unchecked(c.SP + 300u), c.S1);
        }
        c.S0 = memory.ReadU32(unchecked(c.SP + 296u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, unchecked(c.SP + 296u), c.S0);
        }
        src = c.SP;
        // Adding back 336 releases the frame. Any change to the frame size must be made in both
        // places and in every SP-relative offset, including SP+352 and SP+356.
        c.SP = unchecked(c.SP + 336u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 336, c.SP, src);
        }
    }
}
