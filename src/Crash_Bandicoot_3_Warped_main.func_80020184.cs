using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020184(CpuContext c, IMemory m)
    {
        // The frame is 104 bytes. Saved registers sit at SP+80..100, the first matrix at SP+16..33
        // and the second at SP+48..65, so growing either matrix area would overwrite the saved S0.
        var mem = (PSMemory)m;
        var sp0 = c.SP;
        c.SP = c.SP - 104;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, sp0);
        mem.WriteU32(c.SP + 92, c.S3);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92, c.S3);
        // The first argument is kept in S3 because the calls below may change A0. It is handed on
        // unchanged as the first argument of func_80018DD4.
        c.S3 = c.A0;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 80, c.S0);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0);
        // S0 holds a fixed base address. The first angle is read from base+20, and after the -96
        // adjustment the second angle comes from base+180.
        c.S0 = 2147876864u;
        /* PGXP: func <- lui */ if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var hi40 = c.S0;
        c.S0 = c.S0 + 23792u;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23792, c.S0, hi40);
        mem.WriteU32(c.SP + 100, c.RA);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
        mem.WriteU32(c.SP + 96, c.S4);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96, c.S4);
        mem.WriteU32(c.SP + 88, c.S2);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88, c.S2);
        mem.WriteU32(c.SP + 84, c.S1);
        /* PGXP: trip-verified sw */ if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84, c.S1);
        // The angle is negated before each call, so both helpers receive the same negated value.
        c.A0 = mem.ReadU32(c.S0 + 20);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20, c.A0);
        c.S4 = c.A1;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        var hi57 = 0u;
        var hi58 = c.A0;
        c.A0 = hi57 - hi58;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, hi57, hi58);
        c.RA = 2147615164u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The result of func_8003C2F0 is kept in S1, because the next call returns in V0 and would
        // overwrite it.
        func_8003C2F0(c, m);
        // The angle is reloaded instead of reused because A0 is not preserved across the call.
        c.A0 = mem.ReadU32(c.S0 + 20);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20, c.A0);
        c.S1 = c.V0;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        var hi68 = 0u;
        var hi69 = c.A0;
        c.A0 = hi68 - hi69;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, hi68, hi69);
        c.RA = 2147615180u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003C364(c, m);
        // V1 is the negated func_8003C2F0 result, used for the off-diagonal entry of the first
        // matrix.
        var hi75 = 0u;
        var hi76 = c.S1;
        c.V1 = hi75 - hi76;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 17, c.V1, hi75, hi76);
        var hi78 = c.S0;
        c.S0 = c.S0 - 96u;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -96, c.S0, hi78);
        // The first 3x3 matrix of 16-bit entries is laid out row by row: [V0, -S1, 0; S1, V0, 0;
        // 0, 0, 4096]. The third axis is left untouched.
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
        mem.WriteU16(c.SP + 18, (ushort)c.V1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18, c.V1);
        mem.WriteU16(c.SP + 20, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 20, 0);
        mem.WriteU16(c.SP + 22, (ushort)c.S1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 22, c.S1);
        mem.WriteU16(c.SP + 24, (ushort)c.V0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        mem.WriteU16(c.SP + 26, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 26, 0);
        mem.WriteU16(c.SP + 28, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 28, 0);
        mem.WriteU16(c.SP + 30, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 30, 0);
        c.A0 = mem.ReadU32(c.S0 + 276);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 276, c.A0);
        // The value 4096 fills the unrotated diagonal slot in both matrices. It is written here
        // for the first matrix and again at SP+56 for the second.
        c.S1 = 4096u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU16(c.SP + 32, (ushort)c.S1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
        var hi95 = 0u;
        var hi96 = c.A0;
        c.A0 = hi95 - hi96;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, hi95, hi96);
        c.RA = 2147615240u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003C2F0(c, m);
        c.A0 = mem.ReadU32(c.S0 + 276);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 276, c.A0);
        // S0 now changes from the base address to the func_8003C2F0 result for the second angle.
        // No base-relative loads may follow this point.
        c.S0 = c.V0;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        var hi105 = 0u;
        var hi106 = c.A0;
        c.A0 = hi105 - hi106;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, hi105, hi106);
        c.RA = 2147615256u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003C364(c, m);
        var hi112 = c.SP;
        c.A0 = c.SP + 16u;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, hi112);
        var hi113 = c.SP;
        c.S2 = c.SP + 48u;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 48, c.S2, hi113);
        c.A1 = c.S2;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // The second matrix is laid out as [V0, 0, S0; 0, 4096, 0; -S0, 0, V0], so the second axis
        // is the one left unrotated.
        mem.WriteU16(c.SP + 52, (ushort)c.S0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 52, c.S0);
        // S0 is negated only after its positive value has been stored at SP+52, because both signs
        // are needed.
        var hi122 = 0u;
        var hi123 = c.S0;
        c.S0 = hi122 - hi123;
        /* PGXP: func <- subu */ if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, hi122, hi123);
        mem.WriteU16(c.SP + 48, (ushort)c.V0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
        mem.WriteU16(c.SP + 50, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 50, 0);
        mem.WriteU16(c.SP + 54, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 54, 0);
        mem.WriteU16(c.SP + 56, (ushort)c.S1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 56, c.S1);
        mem.WriteU16(c.SP + 58, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 58, 0);
        mem.WriteU16(c.SP + 60, (ushort)c.S0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 60, c.S0);
        mem.WriteU16(c.SP + 62, (ushort)0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 62, 0);
        mem.WriteU16(c.SP + 64, (ushort)c.V0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 64, c.V0);
        // MulMatrix_main takes A0 = SP+16 and A1 = SP+48. The code below reads the product back
        // from SP+16, so the order of the two matrices matters.
        c.RA = 2147615312u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MulMatrix_main(c, m);
        c.A0 = c.S3;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        // All nine product entries are loaded before any store, so that copying them into SP+48
        // cannot overwrite a value that has not been read yet.
        c.V0 = mem.ReadU16(c.SP + 16);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
        c.V1 = mem.ReadU16(c.SP + 22);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 22, c.V1);
        c.A2 = mem.ReadU16(c.SP + 28);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 28, c.A2);
        c.A3 = mem.ReadU16(c.SP + 18);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 18, c.A3);
        c.T0 = mem.ReadU16(c.SP + 24);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 24, c.T0);
        c.T1 = mem.ReadU16(c.SP + 30);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 30, c.T1);
        c.T2 = mem.ReadU16(c.SP + 20);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.SP + 20, c.T2);
        c.T3 = mem.ReadU16(c.SP + 26);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP + 26, c.T3);
        c.T4 = mem.ReadU16(c.SP + 32);
        /* PGXP: trip-verified lh */ if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.SP + 32, c.T4);
        c.A1 = c.S2;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // SP+52 is written before A2 is reused for the second original argument on the next line.
        // Swapping these two steps would store the wrong value.
        mem.WriteU16(c.SP + 52, (ushort)c.A2);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 52, c.A2);
        c.A2 = c.S4;
        /* PGXP: func <- move */ if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        // The product is copied over the second matrix, and A1 (SP+48) hands that copy to
        // func_80018DD4.
        mem.WriteU16(c.SP + 48, (ushort)c.V0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
        mem.WriteU16(c.SP + 50, (ushort)c.V1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);
        mem.WriteU16(c.SP + 54, (ushort)c.A3);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 54, c.A3);
        mem.WriteU16(c.SP + 56, (ushort)c.T0);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 56, c.T0);
        mem.WriteU16(c.SP + 58, (ushort)c.T1);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 58, c.T1);
        mem.WriteU16(c.SP + 60, (ushort)c.T2);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 60, c.T2);
        mem.WriteU16(c.SP + 62, (ushort)c.T3);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.SP + 62, c.T3);
        mem.WriteU16(c.SP + 64, (ushort)c.T4);
        /* PGXP: trip-verified sh */ if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.SP + 64, c.T4);
        c.RA = 2147615400u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The call receives A0 = the first original argument, A1 = the combined rotation and A2 =
        // the second original argument.
        func_80018DD4(c, m);
        // Callee-saved registers are restored from the same slots they were saved to, before the
        // stack pointer is released.
        c.RA = mem.ReadU32(c.SP + 100);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.S4 = mem.ReadU32(c.SP + 96);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96, c.S4);
        c.S3 = mem.ReadU32(c.SP + 92);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92, c.S3);
        c.S2 = mem.ReadU32(c.SP + 88);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88, c.S2);
        c.S1 = mem.ReadU32(c.SP + 84);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80);
        /* PGXP: trip-verified lw */ if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);
        // V0 is set to this constant on every path, whatever func_80018DD4 left there.
        c.V0 = 4294967041u;
        /* PGXP: func <- const */ if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var hi203 = c.SP;
        c.SP = c.SP + 104u;
        /* PGXP: func <- addiu */ if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, hi203);
    }
}
