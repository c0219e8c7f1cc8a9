/*
 * Builds a 3x3 matrix of 16-bit entries on the stack from three signed halfwords stored next to
 * each other in a global block, then passes it twice to func_80015F54. The block at SP+16 is
 * prepared with func_80015F10, handed to SetTransMatrix_spyro, and filled from the halfword at S2
 * using results of func_800162AC and func_80016254. Two more blocks are built the same way at
 * SP+48, from the halfwords two bytes above and below S2, and combined into SP+16 with
 * MulMatrix_spyro. The result goes to func_80015F54 for S2-58; then its second row is scaled by
 * 5/8 and it goes again for S2-78.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Reads no argument registers on entry. Inputs come from global memory and results leave
    /// through the callees. On return only SP, RA, S0, S1 and S2 are restored to the caller's
    /// values; A0-A2, V0 and V1 are left clobbered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80030C38(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory @as = (PSMemory)m;
        uint spBeforeAlloc = c.SP;
        // Frame of 96 bytes: the matrix being built at SP+16..47, a scratch matrix at SP+48..79,
        // and saved RA, S2, S1 and S0 at SP+92, 88, 84 and 80. The lowest 16 bytes are not touched
        // here.
        c.SP = c.SP - 96u;
        if (CpuTracking)
        {
            // Each CpuTracking block mirrors the operation just done to the Pgxp tracker, with
            // MIPS register numbers (29 is SP, 4 is A0, 31 is RA) and the operand values, so
            // tracked values follow the data.
            Addi(29, 29, (short)(-96), c.SP, spBeforeAlloc);
        }
        uint spForMatrixA = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(4, 29, (short)16, c.A0, spForMatrixA);
        }
        c.A1 = 0u;
        if (CpuTracking)
        {
            Move(5, 0, c.A1);
        }
        c.A2 = 32u;
        if (CpuTracking)
        {
            Const(6, c.A2);
        }
        // S0-S2 are overwritten below and must survive for the caller, and RA is replaced before
        // every call, so all four are stored before the first call.
        @as.WriteU32((c.SP + 92u), c.RA);
        if (CpuTracking)
        {
            Sw(31, c.SP + 92u, c.RA);
        }
        @as.WriteU32((c.SP + 88u), c.S2);
        if (CpuTracking)
        {
            Sw(18, c.SP + 88u, c.S2);
        }
        @as.WriteU32((c.SP + 84u), c.S1);
        if (CpuTracking)
        {
            Sw(17, c.SP + 84u, c.S1);
        }
        @as.WriteU32((c.SP + 80u), c.S0);
        if (CpuTracking)
        {
            Sw(16, c.SP + 80u, c.S0);
        }
        // Each call site first loads RA with the address that follows it, as a MIPS jal would, so
        // callees that save or compare RA see the value they expect.
        c.RA = 2147683420u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        // Called as func_80015F10(SP+16, 0, 32), covering the whole 32-byte block.
        func_80015F10(c, m);
        uint spForTrans = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(4, 29, (short)16, c.A0, spForTrans);
        }
        c.RA = 2147683428u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        SetTransMatrix_spyro(c, m);
        // 0x80070000 plus 12422 gives the address of the first angle halfword. S2 keeps it across
        // all calls because callees preserve S registers. The other two halfwords are at +12424
        // and +12420, and the two destinations at S2-58 and S2-78 are also reached from S2.
        c.S2 = 2147942400u;
        if (CpuTracking)
        {
            Lui(18, c.S2);
        }
        uint s2BeforeOffset = c.S2;
        c.S2 = c.S2 + 12422u;
        if (CpuTracking)
        {
            Addi(18, 18, (short)12422, c.S2, s2BeforeOffset);
        }
        // The halfword is sign-extended, so 0xF000 is passed as -4096. A0 is reloaded before every
        // call because callees are free to change it.
        c.A0 = (uint)(short)@as.ReadU16(c.S2);
        if (CpuTracking)
        {
            Lh(4, c.S2, c.A0);
        }
        // S1 holds 4096 through all calls and supplies the diagonal entry each matrix leaves
        // fixed.
        c.S1 = 4096u;
        if (CpuTracking)
        {
            Const(17, c.S1);
        }
        // Entry (row r, column c) of a block at SP+16 lies at SP+16+2*(3r+c). This store sets
        // (0,0); the next ones set (1,1), (2,1), (1,2) and (2,2).
        @as.WriteU16((c.SP + 16u), (ushort)c.S1);
        if (CpuTracking)
        {
            Sh(17, c.SP + 16u, c.S1);
        }
        c.RA = 2147683452u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        c.A0 = (uint)(short)@as.ReadU16(c.S2);
        if (CpuTracking)
        {
            Lh(4, c.S2, c.A0);
        }
        @as.WriteU16((c.SP + 24u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 24u, c.V0);
        }
        c.RA = 2147683464u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = (uint)(short)@as.ReadU16(c.S2);
        if (CpuTracking)
        {
            Lh(4, c.S2, c.A0);
        }
        @as.WriteU16((c.SP + 30u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 30u, c.V0);
        }
        c.RA = 2147683476u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = (uint)(short)@as.ReadU16(c.S2);
        if (CpuTracking)
        {
            Lh(4, c.S2, c.A0);
        }
        // 0 minus V0 in uint arithmetic wraps, so the stored low 16 bits are the two's complement
        // negation: a result of 1000 is stored as 0xFC18, read back as -1000.
        uint zeroA = 0u;
        uint negatedA = c.V0;
        c.V0 = zeroA - negatedA;
        if (CpuTracking)
        {
            Sub(2, 0, 2, c.V0, zeroA, negatedA);
        }
        @as.WriteU16((c.SP + 26u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 26u, c.V0);
        }
        c.RA = 2147683492u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        uint spForMatrixB = c.SP;
        // S0 keeps the scratch block address SP+48 across the calls that build the second and
        // third matrices.
        c.S0 = c.SP + 48u;
        if (CpuTracking)
        {
            Addi(16, 29, (short)48, c.S0, spForMatrixB);
        }
        c.A0 = c.S0;
        if (CpuTracking)
        {
            Move(4, 16, c.A0);
        }
        c.A1 = 0u;
        if (CpuTracking)
        {
            Move(5, 0, c.A1);
        }
        c.A2 = 32u;
        if (CpuTracking)
        {
            Const(6, c.A2);
        }
        // The first block now follows the pattern [[4096,0,0],[0,p,-q],[0,q,p]], where p comes
        // from func_800162AC and q from func_80016254, both for the angle at S2.
        @as.WriteU16((c.SP + 32u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 32u, c.V0);
        }
        c.RA = 2147683516u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80015F10(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        // The second angle lies two bytes above the first.
        uint angleAddr = c.A0 + 12424u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        c.RA = 2147683532u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12424u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        @as.WriteU16((c.SP + 48u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 48u, c.V0);
        }
        c.RA = 2147683548u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12424u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        uint zeroB = 0u;
        uint negatedB = c.V0;
        c.V0 = zeroB - negatedB;
        if (CpuTracking)
        {
            Sub(2, 0, 2, c.V0, zeroB, negatedB);
        }
        @as.WriteU16((c.SP + 60u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 60u, c.V0);
        }
        // The second block follows the pattern [[p,0,q],[0,4096,0],[-q,0,p]] for the angle at
        // +12424.
        @as.WriteU16((c.SP + 56u), (ushort)c.S1);
        if (CpuTracking)
        {
            Sh(17, c.SP + 56u, c.S1);
        }
        c.RA = 2147683572u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12424u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        @as.WriteU16((c.SP + 52u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 52u, c.V0);
        }
        c.RA = 2147683588u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        uint spForMulA = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(4, 29, (short)16, c.A0, spForMulA);
        }
        c.A1 = c.S0;
        if (CpuTracking)
        {
            Move(5, 16, c.A1);
        }
        @as.WriteU16((c.SP + 64u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 64u, c.V0);
        }
        c.RA = 2147683604u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        // Called with A0 = SP+16 and A1 = SP+48. The steps after this read the combined matrix
        // from SP+16.
        MulMatrix_spyro(c, m);
        c.A0 = c.S0;
        if (CpuTracking)
        {
            Move(4, 16, c.A0);
        }
        c.A1 = 0u;
        if (CpuTracking)
        {
            Move(5, 0, c.A1);
        }
        c.A2 = 32u;
        if (CpuTracking)
        {
            Const(6, c.A2);
        }
        c.RA = 2147683620u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        // The scratch block must be reset before reuse. Otherwise SP+52 and SP+60 would keep the
        // second matrix's q and -q where the third needs zeros.
        func_80015F10(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        // The third angle lies two bytes below the first.
        angleAddr = c.A0 + 12420u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        c.RA = 2147683636u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12420u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        @as.WriteU16((c.SP + 48u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 48u, c.V0);
        }
        c.RA = 2147683652u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12420u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        uint zeroC = 0u;
        uint negatedC = c.V0;
        c.V0 = zeroC - negatedC;
        if (CpuTracking)
        {
            Sub(2, 0, 2, c.V0, zeroC, negatedC);
        }
        @as.WriteU16((c.SP + 54u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 54u, c.V0);
        }
        c.RA = 2147683672u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80016254(c, m);
        c.A0 = 2147942400u;
        if (CpuTracking)
        {
            Lui(4, c.A0);
        }
        angleAddr = c.A0 + 12420u;
        c.A0 = (uint)(short)@as.ReadU16(angleAddr);
        if (CpuTracking)
        {
            Lh(4, angleAddr, c.A0);
        }
        @as.WriteU16((c.SP + 50u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 50u, c.V0);
        }
        c.RA = 2147683688u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_800162AC(c, m);
        uint spForMulB = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(4, 29, (short)16, c.A0, spForMulB);
        }
        c.A1 = c.S0;
        if (CpuTracking)
        {
            Move(5, 16, c.A1);
        }
        @as.WriteU16((c.SP + 56u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 56u, c.V0);
        }
        // The third block follows [[p,q,0],[-q,p,0],[0,0,4096]]. SP+56, which held 4096 in the
        // second block, now holds p.
        @as.WriteU16((c.SP + 64u), (ushort)c.S1);
        if (CpuTracking)
        {
            Sh(17, c.SP + 64u, c.S1);
        }
        c.RA = 2147683708u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        MulMatrix_spyro(c, m);
        uint s2ForCopyA = c.S2;
        // Called with A0 = S2-58, A1 = SP+16 and A2 = 20. At this point the matrix is not yet
        // scaled.
        c.A0 = c.S2 - 58u;
        if (CpuTracking)
        {
            Addi(4, 18, (short)(-58), c.A0, s2ForCopyA);
        }
        uint spForCopyA = c.SP;
        c.A1 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(5, 29, (short)16, c.A1, spForCopyA);
        }
        c.A2 = 20u;
        if (CpuTracking)
        {
            Const(6, c.A2);
        }
        c.RA = 2147683724u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80015F54(c, m);
        // Entries (1,0), (1,1) and (1,2) at SP+22, 24 and 26 are each multiplied by 5/8. v*4+v
        // gives 5v, and the shift left by 6 gives 320v. The arithmetic shift right by 9 then
        // divides by 512. For v = 4096: 320*4096 = 1310720, and 1310720 >> 9 = 2560. Any 16-bit v
        // keeps 320v within int range.
        c.V1 = (uint)(short)@as.ReadU16(c.SP + 22u);
        if (CpuTracking)
        {
            Lh(3, c.SP + 22u, c.V1);
        }
        uint xBeforeShift = c.V1;
        c.V0 = c.V1 << 2;
        if (CpuTracking)
        {
            Sll(2, 3, 2, c.V0, xBeforeShift);
        }
        uint xTimesFour = c.V0;
        uint xValue = c.V1;
        c.V0 = xTimesFour + xValue;
        if (CpuTracking)
        {
            Add(2, 2, 3, c.V0, xTimesFour, xValue);
        }
        uint xBeforeScale = c.V0;
        c.V0 = c.V0 << 6;
        if (CpuTracking)
        {
            Sll(2, 2, 6, c.V0, xBeforeScale);
        }
        uint xBeforeRound;
        // Adding 511 to a negative value makes the shift round toward zero instead of down.
        // Without it, v = -1 would give -320 >> 9 = -1; with it, 191 >> 9 = 0. For v = -4096 the
        // result is -2560.
        if ((int)c.V0 < 0)
        {
            xBeforeRound = c.V0;
            c.V0 = c.V0 + 511u;
            if (CpuTracking)
            {
                Addi(2, 2, (short)511, c.V0, xBeforeRound);
            }
        }
        // The next entry is loaded before the current one is shifted and stored. This is safe
        // because each entry is read and written at its own address.
        c.V1 = (uint)(short)@as.ReadU16(c.SP + 24u);
        if (CpuTracking)
        {
            Lh(3, c.SP + 24u, c.V1);
        }
        uint xBeforeDivide = c.V0;
        c.V0 = (uint)((int)c.V0 >> 9);
        if (CpuTracking)
        {
            Sra(2, 2, 9, c.V0, xBeforeDivide);
        }
        @as.WriteU16((c.SP + 22u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 22u, c.V0);
        }
        uint yBeforeShift = c.V1;
        c.V0 = c.V1 << 2;
        if (CpuTracking)
        {
            Sll(2, 3, 2, c.V0, yBeforeShift);
        }
        uint yTimesFour = c.V0;
        uint yValue = c.V1;
        c.V0 = yTimesFour + yValue;
        if (CpuTracking)
        {
            Add(2, 2, 3, c.V0, yTimesFour, yValue);
        }
        uint yBeforeScale = c.V0;
        c.V0 = c.V0 << 6;
        if (CpuTracking)
        {
            Sll(2, 2, 6, c.V0, yBeforeScale);
        }
        uint yBeforeRound;
        if ((int)c.V0 < 0)
        {
            yBeforeRound = c.V0;
            c.V0 = c.V0 + 511u;
            if (CpuTracking)
            {
                Addi(2, 2, (short)511, c.V0, yBeforeRound);
            }
        }
        c.V1 = (uint)(short)@as.ReadU16(c.SP + 26u);
        if (CpuTracking)
        {
            Lh(3, c.SP + 26u, c.V1);
        }
        uint yBeforeDivide = c.V0;
        c.V0 = (uint)((int)c.V0 >> 9);
        if (CpuTracking)
        {
            Sra(2, 2, 9, c.V0, yBeforeDivide);
        }
        @as.WriteU16((c.SP + 24u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 24u, c.V0);
        }
        uint zBeforeShift = c.V1;
        c.V0 = c.V1 << 2;
        if (CpuTracking)
        {
            Sll(2, 3, 2, c.V0, zBeforeShift);
        }
        uint zTimesFour = c.V0;
        uint zValue = c.V1;
        c.V0 = zTimesFour + zValue;
        if (CpuTracking)
        {
            Add(2, 2, 3, c.V0, zTimesFour, zValue);
        }
        uint zBeforeScale = c.V0;
        c.V0 = c.V0 << 6;
        if (CpuTracking)
        {
            Sll(2, 2, 6, c.V0, zBeforeScale);
        }
        uint zBeforeRound;
        if ((int)c.V0 < 0)
        {
            zBeforeRound = c.V0;
            c.V0 = c.V0 + 511u;
            if (CpuTracking)
            {
                Addi(2, 2, (short)511, c.V0, zBeforeRound);
            }
        }
        uint zBeforeDivide = c.V0;
        c.V0 = (uint)((int)c.V0 >> 9);
        if (CpuTracking)
        {
            Sra(2, 2, 9, c.V0, zBeforeDivide);
        }
        @as.WriteU16((c.SP + 26u), (ushort)c.V0);
        if (CpuTracking)
        {
            Sh(2, c.SP + 26u, c.V0);
        }
        uint s2ForCopyB = c.S2;
        // The same call is repeated for S2-78 with the scaled matrix.
        c.A0 = c.S2 - 78u;
        if (CpuTracking)
        {
            Addi(4, 18, (short)(-78), c.A0, s2ForCopyB);
        }
        uint spForCopyB = c.SP;
        c.A1 = c.SP + 16u;
        if (CpuTracking)
        {
            Addi(5, 29, (short)16, c.A1, spForCopyB);
        }
        c.A2 = 20u;
        if (CpuTracking)
        {
            Const(6, c.A2);
        }
        c.RA = 2147683852u;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        func_80015F54(c, m);
        // The caller's RA and S registers are restored from the slots written on entry, before the
        // frame is released.
        c.RA = @as.ReadU32(c.SP + 92u);
        if (CpuTracking)
        {
            Lw(31, c.SP + 92u, c.RA);
        }
        c.S2 = @as.ReadU32(c.SP + 88u);
        if (CpuTracking)
        {
            Lw(18, c.SP + 88u, c.S2);
        }
        c.S1 = @as.ReadU32(c.SP + 84u);
        if (CpuTracking)
        {
            Lw(17, c.SP + 84u, c.S1);
        }
        c.S0 = @as.ReadU32(c.SP + 80u);
        if (CpuTracking)
        {
            Lw(16, c.SP + 80u, c.S0);
        }
        uint spBeforeFree = c.SP;
        // SP returns to its entry value, which undoes the 96-byte allocation.
        c.SP = c.SP + 96u;
        if (CpuTracking)
        {
            Addi(29, 29, (short)96, c.SP, spBeforeFree);
        }
    }
}
