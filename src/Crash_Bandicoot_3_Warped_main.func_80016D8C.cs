/*
 * Builds four 40-byte textured, semi-transparent quads that share the corner (256,108), sized from
 * two values computed from the caller's A0, and queues each one. The argument goes to
 * func_8003C2F0 and then func_8003C364. Each result is multiplied by 67 and cut into 12-bit signed
 * fields, giving the edge offsets a, b, c and d that place the other three corners of each quad.
 * Each quad is taken from a buffer whose next-free pointer sits at offset 8 of the record whose
 * address is stored at the global base plus 12. It is filled field by field, then passed to
 * GetTPage_main, SetPolyFT4_main, SetSemiTrans_main and AddPrim_main in that order, and
 * callee-saved registers are restored from the 64-byte frame before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// All inputs and outputs travel through c (registers) and m (memory); the caller's A0 is the
    /// only argument read, and S0-S7, FP, RA and SP come back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D8C(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException before
        // any register or memory is touched.
        PSMemory @as = (PSMemory)m;
        // The old SP is kept in by only so the PGXP tracker can record the source value of the
        // 64-byte frame allocation.
        uint by = c.SP;
        c.SP -= 64u;
        // Each Pgxp.CpuTracking block repeats the step above it for the PGXP tracker, using MIPS
        // register numbers (29 SP, 16 S0, 31 RA, 30 FP). The blocks are never passed c, so
        // register results are the same with tracking on or off.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)-64, c.SP, by);
        }
        // S0 has to be stored before the argument overwrites it two steps later, or the caller's
        // S0 could not be restored in the epilogue.
        @as.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // The argument is parked in S0 because A0 is reloaded from it before the second call and
        // is later reused for other values.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // Nine registers are saved at SP+24 through SP+60; the epilogue reads them back from the
        // same offsets, so both lists must change together.
        @as.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 60u, c.RA);
        }
        @as.WriteU32(c.SP + 56u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 56u, c.FP);
        }
        @as.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        }
        @as.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        }
        @as.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        }
        @as.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        }
        @as.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        }
        @as.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }
        @as.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        // RA is set to a fixed constant before every call, so the callee sees a definite return
        // value in c.RA; the caller's own RA is safe in the frame.
        c.RA = 2147577280u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Called with the caller's A0 unchanged; its result r1 is read from V0 right after.
        func_8003C2F0(c, m);
        // A0 is reloaded from S0 so the second call gets the same argument as the first.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // r1 is kept in S1 because V0 is overwritten by func_8003C364.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 2, c.S1);
        }
        c.RA = 2147577292u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The result r2 comes back in V0 and is scaled below, at the step that copies V0.
        func_8003C364(c, m);
        // The constant plus 6776 forms the global base; the words at base+8 and base+12 are read
        // several times below.
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint @do = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, @do);
        }
        // A0 = 2 serves twice: as the shift count in the two multiply-by-67 sequences and as the
        // first argument of the first GetTPage_main call. Changing it changes both.
        c.A0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        // A1 and A3 are zeroed here as the second and fourth GetTPage_main arguments; nothing
        // below changes them before that call.
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 5, c.A3);
        }
        // S2 becomes 67*r1 in four steps: (r1<<4)+r1 = 17*r1, shifted left by 2 gives 68*r1, minus
        // r1 gives 67*r1. For r1 = 4096 that is 274432.
        uint @if = c.S1;
        c.S2 = c.S1 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(18, 17, 4, c.S2, @if);
        }
        uint @in = c.S2;
        uint @is = c.S1;
        c.S2 = @in + @is;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(18, 18, 17, c.S2, @in, @is);
        }
        uint on = c.A0;
        uint @or = c.S2;
        c.S2 = @or << (int)on;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(18, 18, (int)on, c.S2, @or);
        }
        uint @add = c.S2;
        uint @and = c.S1;
        c.S2 = @add - @and;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(18, 18, 17, c.S2, @add, @and);
        }
        // Shifting left 9 and then arithmetic right 20 keeps bits 11..22 of 67*r1 as a signed
        // 12-bit value, so a = S3 is about 67*r1/2048 within -2048..2047. For 274432 this gives
        // 134; products wider than those bits wrap instead of saturating.
        uint bvg = c.S2;
        c.S3 = c.S2 << 9;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(19, 18, 9, c.S3, bvg);
        }
        uint bvh = c.S3;
        c.S3 = (uint)((int)c.S3 >> 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(19, 19, 20, c.S3, bvh);
        }
        // r2 goes through the same multiply by 67 in S1; c = S5 takes bits 11..22, about
        // 67*r2/2048.
        uint bvi = c.V0;
        c.S1 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(17, 2, 4, c.S1, bvi);
        }
        uint bvj = c.S1;
        uint bvk = c.V0;
        c.S1 = bvj + bvk;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 17, 2, c.S1, bvj, bvk);
        }
        uint bvl = c.A0;
        uint bvm = c.S1;
        c.S1 = bvm << (int)bvl;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(17, 17, (int)bvl, c.S1, bvm);
        }
        uint bvn = c.S1;
        uint bvo = c.V0;
        c.S1 = bvn - bvo;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(17, 17, 2, c.S1, bvn, bvo);
        }
        uint bvp = c.S1;
        c.S5 = c.S1 << 9;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(21, 17, 9, c.S5, bvp);
        }
        uint bvq = c.S5;
        c.S5 = (uint)((int)c.S5 >> 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(21, 21, 20, c.S5, bvq);
        }
        // A2 gets the record whose offset 8 is the buffer's next-free pointer and whose offset
        // 8220 is later given to AddPrim_main.
        c.A2 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.T0 + 12u, c.A2);
        }
        // b = S2 keeps bits 10..21 of 67*r1, about 67*r1/1024 and twice a in most cases; for r1 =
        // 4096, b = 268.
        uint bvr = c.S2;
        c.S2 = c.S2 << 10;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(18, 18, 10, c.S2, bvr);
        }
        // S0 takes the current free address as the first quad; writing back the pointer plus 40
        // reserves the quad so later allocations start after it.
        c.S0 = @as.ReadU32(c.A2 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.A2 + 8u, c.S0);
        }
        uint bvs = c.S2;
        c.S2 = (uint)((int)c.S2 >> 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(18, 18, 20, c.S2, bvs);
        }
        uint bvt = c.S0;
        c.V1 = c.S0 + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 16, (short)40, c.V1, bvt);
        }
        @as.WriteU32(c.A2 + 8u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.A2 + 8u, c.V1);
        }
        // Bytes 4, 5 and 6 all get 128. Each of the four quads repeats this.
        c.T0 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 4u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 4u, c.T0);
        }
        @as.WriteU8(c.S0 + 5u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.T0);
        }
        @as.WriteU8(c.S0 + 6u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 6u, c.T0);
        }
        // The base is rebuilt because T0 was just reused for the constant 128.
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bvu = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bvu);
        }
        // V1 is the word at base+8, a different record from the one at base+12. The signed
        // halfword at its offset 8244 becomes GetTPage_main's third argument.
        c.V1 = @as.ReadU32(c.T0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.T0 + 8u, c.V1);
        }
        // d = S1 keeps bits 10..21 of 67*r2, about 67*r2/1024.
        uint bvv = c.S1;
        c.S1 = c.S1 << 10;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(17, 17, 10, c.S1, bvv);
        }
        c.A2 = (uint)(short)@as.ReadU16(c.V1 + 8244u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V1 + 8244u, c.A2);
        }
        uint bvw = c.S1;
        c.S1 = (uint)((int)c.S1 >> 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(17, 17, 20, c.S1, bvw);
        }
        c.RA = 2147577428u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // GetTPage_main gets A0=2, A1=0, the loaded halfword in A2 and A3=0. Its V0 result is
        // stored at offset 22, and S0 is read after the call as the quad address.
        GetTPage_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        @as.WriteU16(c.S0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
        }
        // Halfwords 8 and 10 get (256,108), the corner shared by all four quads.
        c.V0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        @as.WriteU16(c.S0 + 8u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 8u, c.V0);
        }
        c.V0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // The halfword at 16 becomes 256-d. It is also stored at SP+16 so quad 2 can reload it
        // after the calls have reused T0.
        c.T0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        uint bvx = c.T0;
        uint bvy = c.S1;
        c.T0 = bvx - bvy;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(8, 8, 17, c.T0, bvx, bvy);
        }
        @as.WriteU16(c.S0 + 10u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 10u, c.V0);
        }
        @as.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        }
        // Only the low 16 bits are reloaded, and only those are written to offset 16.
        c.T0 = @as.ReadU16(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(8, c.SP + 16u, c.T0);
        }
        // The halfword at 18 is 108+b. FP keeps this value until quad 2 writes it to the same
        // offset.
        uint bvz = c.S2;
        c.FP = c.S2 + 108;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(30, 18, (short)108, c.FP, bvz);
        }
        @as.WriteU16(c.S0 + 18u, (ushort)c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(30, c.S0 + 18u, c.FP);
        }
        // Bytes 20, 29, 36 and 37 are zero. With 255/119 at 12/13, 119 at 21 and 255 at 28, quad
        // 1's byte pairs are (255,119), (0,119), (255,0) and (0,0).
        @as.WriteU8(c.S0 + 20u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 20u, 0u);
        }
        @as.WriteU8(c.S0 + 29u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 29u, 0u);
        }
        @as.WriteU8(c.S0 + 36u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 36u, 0u);
        }
        @as.WriteU8(c.S0 + 37u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 37u, 0u);
        }
        @as.WriteU16(c.S0 + 16u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 16u, c.T0);
        }
        c.T0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        // S7 = 256-a and S6 = 108-c are the halfwords at 24 and 26. They stay live until quad 3
        // writes them again at the same offsets.
        uint bwa = c.T0;
        uint bwb = c.S3;
        c.S7 = bwa - bwb;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(23, 8, 19, c.S7, bwa, bwb);
        }
        c.T0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        uint bwc = c.T0;
        uint bwd = c.S5;
        c.S6 = bwc - bwd;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(22, 8, 21, c.S6, bwc, bwd);
        }
        // The halfword at 32 is 256-a-d.
        uint bwe = c.S7;
        uint bwf = c.S1;
        c.V0 = bwe - bwf;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 23, 17, c.V0, bwe, bwf);
        }
        @as.WriteU16(c.S0 + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
        }
        // The halfword at 34 is b-(c-108) = 108+b-c. With r1 = r2 = 4096 (a = c = 134, b = d =
        // 268), quad 1's corners are (256,108), (-12,376), (122,-26) and (-146,242); 16-bit stores
        // keep negatives as two's complement.
        uint bwg = c.S5;
        c.V0 = c.S5 - 108;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 21, (short)-108, c.V0, bwg);
        }
        uint bwh = c.S2;
        uint bwi = c.V0;
        c.V0 = bwh - bwi;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 18, 2, c.V0, bwh, bwi);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 12u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 12u, c.T0);
        }
        c.T0 = 119u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 13u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 13u, c.T0);
        }
        @as.WriteU8(c.S0 + 21u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 21u, c.T0);
        }
        // T0 is set to 255 again for byte 28.
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 24u, (ushort)c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(23, c.S0 + 24u, c.S7);
        }
        @as.WriteU16(c.S0 + 26u, (ushort)c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(22, c.S0 + 26u, c.S6);
        }
        @as.WriteU16(c.S0 + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 34u, c.V0);
        }
        @as.WriteU8(c.S0 + 28u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 28u, c.T0);
        }
        c.RA = 2147577572u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // SetPolyFT4_main runs with A0 = quad only after all position, colour and byte fields are
        // written.
        SetPolyFT4_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // SetSemiTrans_main is called with the quad and 1 in A1.
        c.A1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147577584u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        SetSemiTrans_main(c, m);
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bwj = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bwj);
        }
        // The record at base+12 is read again instead of being kept in a register, so A0 = that
        // record plus 8220 and A1 = quad for AddPrim_main.
        c.A0 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 + 12u, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 16, c.A1);
        }
        uint bwk = c.A0;
        c.A0 += 8220u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)8220, c.A0, bwk);
        }
        c.RA = 2147577608u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        AddPrim_main(c, m);
        // Quad 2 is allocated the same way, just after quad 1, because the next-free pointer was
        // advanced by 40.
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bwl = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bwl);
        }
        c.V1 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.T0 + 12u, c.V1);
        }
        c.S0 = @as.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.V1 + 8u, c.S0);
        }
        // A0 = 2 is now only the first GetTPage_main argument; the shift sequences are finished.
        c.A0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        uint bwm = c.S0;
        c.V0 = c.S0 + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 16, (short)40, c.V0, bwm);
        }
        @as.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
        }
        c.T0 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 4u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 4u, c.T0);
        }
        @as.WriteU8(c.S0 + 5u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.T0);
        }
        @as.WriteU8(c.S0 + 6u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 6u, c.T0);
        }
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bwn = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bwn);
        }
        // Quad 2's GetTPage_main arguments are the same as quad 1's: 2, 0, the halfword at offset
        // 8244, 0.
        c.V0 = @as.ReadU32(c.T0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.T0 + 8u, c.V0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = (uint)(short)@as.ReadU16(c.V0 + 8244u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V0 + 8244u, c.A2);
        }
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 5, c.A3);
        }
        c.RA = 2147577684u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        GetTPage_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.T0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        // Quad 2 starts at the same corner (256,108).
        @as.WriteU16(c.S0 + 8u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 8u, c.T0);
        }
        c.T0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
        }
        @as.WriteU16(c.S0 + 10u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 10u, c.T0);
        }
        // 256-d is reloaded from SP+16 for the halfword at 16.
        c.T0 = @as.ReadU16(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(8, c.SP + 16u, c.T0);
        }
        // FP (108+b) is written at offset 18 before FP is reused for 256+a below.
        @as.WriteU16(c.S0 + 18u, (ushort)c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(30, c.S0 + 18u, c.FP);
        }
        // FP = 256+a and S5 = 108+c become the halfwords at 24 and 26; both are used again in quad
        // 4.
        uint bwo = c.S3;
        c.FP = c.S3 + 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(30, 19, (short)256, c.FP, bwo);
        }
        uint bwp = c.S5;
        c.S5 = c.S5 + 108;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(21, 21, (short)108, c.S5, bwp);
        }
        // The halfword at 32 is 256+a-d.
        uint bwq = c.FP;
        uint bwr = c.S1;
        c.V0 = bwq - bwr;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 30, 17, c.V0, bwq, bwr);
        }
        @as.WriteU16(c.S0 + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
        }
        // The halfword at 34 is b+c+108. With the sample values, quad 2's corners are (256,108),
        // (-12,376), (390,242) and (122,510).
        uint bws = c.S2;
        uint bwt = c.S5;
        c.V0 = bws + bwt;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 18, 21, c.V0, bws, bwt);
        }
        @as.WriteU16(c.S0 + 24u, (ushort)c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(30, c.S0 + 24u, c.FP);
        }
        @as.WriteU16(c.S0 + 26u, (ushort)c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(21, c.S0 + 26u, c.S5);
        }
        @as.WriteU16(c.S0 + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 34u, c.V0);
        }
        // Bytes 20 and 36 are zero. With 255 at 12 and 28, 120 at 13 and 21, and 239 at 29 and 37,
        // quad 2's byte pairs are (255,120), (0,120), (255,239) and (0,239).
        @as.WriteU8(c.S0 + 20u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 20u, 0u);
        }
        @as.WriteU8(c.S0 + 36u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 36u, 0u);
        }
        @as.WriteU16(c.S0 + 16u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 16u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 12u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 12u, c.T0);
        }
        c.T0 = 120u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 13u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 13u, c.T0);
        }
        @as.WriteU8(c.S0 + 21u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 21u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 28u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 28u, c.T0);
        }
        c.T0 = 239u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 29u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 29u, c.T0);
        }
        @as.WriteU8(c.S0 + 37u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 37u, c.T0);
        }
        c.RA = 2147577804u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The same finishing order as quad 1: SetPolyFT4_main, SetSemiTrans_main with 1, then
        // AddPrim_main.
        SetPolyFT4_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147577816u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        SetSemiTrans_main(c, m);
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bwu = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bwu);
        }
        // A0 is again the record at base+12 plus 8220, so every quad goes to the same AddPrim_main
        // target.
        c.A0 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 + 12u, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 16, c.A1);
        }
        uint bwv = c.A0;
        c.A0 += 8220u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)8220, c.A0, bwv);
        }
        c.RA = 2147577840u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        AddPrim_main(c, m);
        // Quad 3 is allocated 40 bytes after quad 2.
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bww = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bww);
        }
        c.V1 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.T0 + 12u, c.V1);
        }
        c.S0 = @as.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.V1 + 8u, c.S0);
        }
        c.A0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        uint bwx = c.S0;
        c.V0 = c.S0 + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 16, (short)40, c.V0, bwx);
        }
        @as.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
        }
        c.T0 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 4u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 4u, c.T0);
        }
        @as.WriteU8(c.S0 + 5u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.T0);
        }
        @as.WriteU8(c.S0 + 6u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 6u, c.T0);
        }
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bwy = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bwy);
        }
        c.V0 = @as.ReadU32(c.T0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.T0 + 8u, c.V0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = (uint)(short)@as.ReadU16(c.V0 + 8244u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V0 + 8244u, c.A2);
        }
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 5, c.A3);
        }
        // Quads 3 and 4 pass the halfword plus 256 as GetTPage_main's third argument, 256 above
        // the value used for quads 1 and 2.
        uint bwz = c.A2;
        c.A2 += 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 6, (short)256, c.A2, bwz);
        }
        c.RA = 2147577920u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        GetTPage_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.T0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 8u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 8u, c.T0);
        }
        c.T0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 10u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 10u, c.T0);
        }
        // 256+d becomes the halfword at 16 and is stored at SP+20 for quad 4, because T0 is reused
        // in between.
        uint bxa = c.S1;
        c.T0 = c.S1 + 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 17, (short)256, c.T0, bxa);
        }
        @as.WriteU16(c.S0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
        }
        @as.WriteU32(c.SP + 20u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, c.SP + 20u, c.T0);
        }
        // S3 becomes d-(a-256) = 256+d-a, the halfword at 32; a itself is no longer needed after
        // this.
        uint bxb = c.S3;
        c.S3 = c.S3 - 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(19, 19, (short)-256, c.S3, bxb);
        }
        uint bxc = c.S1;
        uint bxd = c.S3;
        c.S3 = bxc - bxd;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(19, 17, 19, c.S3, bxc, bxd);
        }
        c.T0 = @as.ReadU16(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(8, c.SP + 20u, c.T0);
        }
        // The halfword at 34 is (108-c)-b.
        uint bxe = c.S6;
        uint bxf = c.S2;
        c.V0 = bxe - bxf;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 22, 18, c.V0, bxe, bxf);
        }
        // S7 and S6 from quad 1 give (256-a, 108-c) at 24 and 26. With the sample values, quad 3's
        // corners are (256,108), (524,-160), (122,-26) and (390,-294).
        @as.WriteU16(c.S0 + 24u, (ushort)c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(23, c.S0 + 24u, c.S7);
        }
        @as.WriteU16(c.S0 + 26u, (ushort)c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(22, c.S0 + 26u, c.S6);
        }
        @as.WriteU16(c.S0 + 32u, (ushort)c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(19, c.S0 + 32u, c.S3);
        }
        @as.WriteU16(c.S0 + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 34u, c.V0);
        }
        // Bytes 12, 28, 29 and 37 are zero. With 119 at 13 and 21 and 255 at 20 and 36, the pairs
        // are (0,119), (255,119), (0,0) and (255,0), the first-coordinate mirror of quad 1.
        @as.WriteU8(c.S0 + 12u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 12u, 0u);
        }
        @as.WriteU8(c.S0 + 28u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 28u, 0u);
        }
        @as.WriteU8(c.S0 + 29u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 29u, 0u);
        }
        @as.WriteU8(c.S0 + 37u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 37u, 0u);
        }
        @as.WriteU16(c.S0 + 16u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 16u, c.T0);
        }
        c.T0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        // S4 = 108-b becomes the halfword at 18 and is kept for quad 4.
        uint bxg = c.T0;
        uint bxh = c.S2;
        c.S4 = bxg - bxh;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(20, 8, 18, c.S4, bxg, bxh);
        }
        c.T0 = 119u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 13u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 13u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 20u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 20u, c.T0);
        }
        c.T0 = 119u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 21u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 21u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 18u, (ushort)c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(20, c.S0 + 18u, c.S4);
        }
        @as.WriteU8(c.S0 + 36u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 36u, c.T0);
        }
        c.RA = 2147578052u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Quad 3 is finished and queued in the same order as the others.
        SetPolyFT4_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147578064u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        SetSemiTrans_main(c, m);
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bxi = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bxi);
        }
        c.A0 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 + 12u, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 16, c.A1);
        }
        uint bxj = c.A0;
        c.A0 += 8220u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)8220, c.A0, bxj);
        }
        c.RA = 2147578088u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        AddPrim_main(c, m);
        // Quad 4 is allocated 40 bytes after quad 3.
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bxk = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bxk);
        }
        c.V1 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.T0 + 12u, c.V1);
        }
        c.S0 = @as.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.V1 + 8u, c.S0);
        }
        c.A0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        uint bxl = c.S0;
        c.V0 = c.S0 + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 16, (short)40, c.V0, bxl);
        }
        @as.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
        }
        c.T0 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 4u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 4u, c.T0);
        }
        @as.WriteU8(c.S0 + 5u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.T0);
        }
        @as.WriteU8(c.S0 + 6u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 6u, c.T0);
        }
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bxm = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bxm);
        }
        c.V0 = @as.ReadU32(c.T0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.T0 + 8u, c.V0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = (uint)(short)@as.ReadU16(c.V0 + 8244u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V0 + 8244u, c.A2);
        }
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 5, c.A3);
        }
        // The same +256 adjustment as quad 3.
        uint bxn = c.A2;
        c.A2 += 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 6, (short)256, c.A2, bxn);
        }
        c.RA = 2147578168u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        GetTPage_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.T0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 8u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 8u, c.T0);
        }
        c.T0 = 108u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU16(c.S0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
        }
        @as.WriteU16(c.S0 + 10u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 10u, c.T0);
        }
        // 256+d is reloaded from SP+20 for the halfword at 16.
        c.T0 = @as.ReadU16(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(8, c.SP + 20u, c.T0);
        }
        // S1 becomes d+FP = 256+a+d, the halfword at 32.
        uint bxo = c.S1;
        uint bxp = c.FP;
        c.S1 = bxo + bxp;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 17, 30, c.S1, bxo, bxp);
        }
        // S5 (108+c) must be written at 26 before it becomes 108+c-b for offset 34. Swapping these
        // steps would put the wrong value at 26.
        @as.WriteU16(c.S0 + 26u, (ushort)c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(21, c.S0 + 26u, c.S5);
        }
        uint bxq = c.S5;
        uint bxr = c.S2;
        c.S5 = bxq - bxr;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(21, 21, 18, c.S5, bxq, bxr);
        }
        @as.WriteU16(c.S0 + 18u, (ushort)c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(20, c.S0 + 18u, c.S4);
        }
        // FP (256+a) fills 24. With the sample values, quad 4's corners are (256,108), (524,-160),
        // (390,242) and (658,-26).
        @as.WriteU16(c.S0 + 24u, (ushort)c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(30, c.S0 + 24u, c.FP);
        }
        @as.WriteU16(c.S0 + 32u, (ushort)c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(17, c.S0 + 32u, c.S1);
        }
        @as.WriteU16(c.S0 + 34u, (ushort)c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(21, c.S0 + 34u, c.S5);
        }
        // Bytes 12 and 28 are zero. With 120 at 13 and 21, 255 at 20 and 36, and 239 at 29 and 37,
        // the pairs are (0,120), (255,120), (0,239) and (255,239).
        @as.WriteU8(c.S0 + 12u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 12u, 0u);
        }
        @as.WriteU8(c.S0 + 28u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 28u, 0u);
        }
        @as.WriteU16(c.S0 + 16u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.S0 + 16u, c.T0);
        }
        c.T0 = 120u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 13u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 13u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 20u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 20u, c.T0);
        }
        c.T0 = 120u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 21u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 21u, c.T0);
        }
        c.T0 = 239u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 29u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 29u, c.T0);
        }
        c.T0 = 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 36u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 36u, c.T0);
        }
        c.T0 = 239u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        @as.WriteU8(c.S0 + 37u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 37u, c.T0);
        }
        c.RA = 2147578288u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The last quad is finished with the same three calls; after AddPrim_main nothing more is
        // written to the quads.
        SetPolyFT4_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147578300u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        SetSemiTrans_main(c, m);
        c.T0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        uint bxs = c.T0;
        c.T0 += 6776u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(8, 8, (short)6776, c.T0, bxs);
        }
        c.A0 = @as.ReadU32(c.T0 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 + 12u, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 16, c.A1);
        }
        uint bxt = c.A0;
        c.A0 += 8220u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)8220, c.A0, bxt);
        }
        c.RA = 2147578324u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        AddPrim_main(c, m);
        // The epilogue restores RA, FP and S7 down to S0 from the prologue's offsets, then
        // releases the 64-byte frame, including the scratch words at SP+16 and SP+20.
        c.RA = @as.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        }
        c.FP = @as.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 56u, c.FP);
        }
        c.S7 = @as.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 52u, c.S7);
        }
        c.S6 = @as.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        }
        c.S5 = @as.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        }
        c.S4 = @as.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        }
        c.S3 = @as.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        }
        c.S2 = @as.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }
        c.S1 = @as.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = @as.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        uint bxu = c.SP;
        c.SP += 64u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)64, c.SP, bxu);
        }
    }
}
