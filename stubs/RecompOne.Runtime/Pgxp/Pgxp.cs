// Stand-in for the runtime's PGXP hooks. PGXP is a renderer's precision feature that keeps extra
// precision for values moving through the CPU; this stand-in has no such renderer and the game's
// settings turn it off (ModConfig.Pgxp is false), so CpuTracking is false and every hook does nothing.
// The hooks return bool because one file chains them as `_ = Pgxp.CpuTracking && PgxpCpu.X(...)`.
#pragma warning disable CS8981 // gpr, Ra and PGXPReg keep the lower-case names the code uses
namespace RecompOne.Runtime.Pgxp;

public static class Pgxp
{
    public static readonly bool CpuTracking = false;
}

public static class Ext
{
    public static void T(Action track)
    {
        if (Pgxp.CpuTracking) track();
    }
}

public static class PgxpCpu
{
    public static bool Lw(long rt, uint addr, uint value) => false;
    public static bool Lh(long rt, uint addr, uint value) => false;
    public static bool Sw(long rt, uint addr, uint value) => false;
    public static bool Sh(long rt, uint addr, uint value) => false;
    public static bool Lwc2(long rt, uint addr, uint value) => false;
    public static bool Swc2(long rt, uint addr, uint value) => false;
    public static bool Const(long rt, uint value) => false;
    public static bool Lui(long rt, uint value) => false;
    public static bool Move(long rd, long rs, uint value) => false;
    public static bool Addi(long rt, long rs, long imm, uint value, uint rsValue) => false;
    public static bool Slti(long rt, long rs, long imm, uint value, uint rsValue) => false;
    public static bool Sltiu(long rt, long rs, long imm, uint value, uint rsValue) => false;
    public static bool Andi(long rt, long rs, long imm, uint value, uint rsValue) => false;
    public static bool Ori(long rt, long rs, long imm, uint value, uint rsValue) => false;
    public static bool Sll(long rd, long rt, long sa, uint value, uint rtValue) => false;
    public static bool Srl(long rd, long rt, long sa, uint value, uint rtValue) => false;
    public static bool Sra(long rd, long rt, long sa, uint value, uint rtValue) => false;
    public static bool Add(long rd, long rs, long rt, uint value, uint rsValue, uint rtValue) => false;
    public static bool Sub(long rd, long rs, long rt, uint value, uint rsValue, uint rtValue) => false;
    public static bool Slt(long rd, long rs, long rt, uint value, uint rsValue, uint rtValue) => false;
    public static bool Sltu(long rd, long rs, long rt, uint value, uint rsValue, uint rtValue) => false;
    public static bool Bitwise(long rd, long rs, long rt, uint value, uint rsValue, uint rtValue) => false;
    public static bool Mult(long rs, long rt, uint hi, uint lo, uint rsValue, uint rtValue, bool signed) => false;
    public static bool Div(long rs, long rt, uint hi, uint lo, uint rsValue, uint rtValue, bool signed) => false;
    public static bool Mflo(long rd, uint value, uint oldValue) => false;
    public static bool Mfhi(long rd, uint value, uint oldValue) => false;
    public static bool Mtlo(long rs, uint value, uint oldValue) => false;
    public static bool Mtc2(long rt, long rd, uint value) => false;
    public static bool Mfc2(long rt, long rd, uint value) => false;
    public static bool Invalidate(long rd) => false;
    public static bool InvalidateMem(uint addr, uint value) => false;

    public const int ZERO = 0,
        Zero = 0,
        REG_ZERO = 0,
        PGXP_REG_ZERO = 0,
        AT = 1,
        At = 1,
        REG_AT = 1,
        PGXP_REG_AT = 1,
        V0 = 2,
        REG_V0 = 2,
        PGXP_REG_V0 = 2,
        V1 = 3,
        REG_V1 = 3,
        PGXP_REG_V1 = 3,
        A0 = 4,
        REG_A0 = 4,
        PGXP_REG_A0 = 4,
        A1 = 5,
        REG_A1 = 5,
        PGXP_REG_A1 = 5,
        A2 = 6,
        REG_A2 = 6,
        PGXP_REG_A2 = 6,
        A3 = 7,
        REG_A3 = 7,
        PGXP_REG_A3 = 7,
        T0 = 8,
        REG_T0 = 8,
        PGXP_REG_T0 = 8,
        T1 = 9,
        REG_T1 = 9,
        PGXP_REG_T1 = 9,
        T2 = 10,
        REG_T2 = 10,
        PGXP_REG_T2 = 10,
        T3 = 11,
        REG_T3 = 11,
        PGXP_REG_T3 = 11,
        T4 = 12,
        REG_T4 = 12,
        PGXP_REG_T4 = 12,
        T5 = 13,
        REG_T5 = 13,
        PGXP_REG_T5 = 13,
        T6 = 14,
        REG_T6 = 14,
        PGXP_REG_T6 = 14,
        T7 = 15,
        REG_T7 = 15,
        PGXP_REG_T7 = 15,
        S0 = 16,
        REG_S0 = 16,
        PGXP_REG_S0 = 16,
        S1 = 17,
        REG_S1 = 17,
        PGXP_REG_S1 = 17,
        S2 = 18,
        REG_S2 = 18,
        PGXP_REG_S2 = 18,
        S3 = 19,
        REG_S3 = 19,
        PGXP_REG_S3 = 19,
        S4 = 20,
        REG_S4 = 20,
        PGXP_REG_S4 = 20,
        S5 = 21,
        REG_S5 = 21,
        PGXP_REG_S5 = 21,
        S6 = 22,
        REG_S6 = 22,
        PGXP_REG_S6 = 22,
        S7 = 23,
        REG_S7 = 23,
        PGXP_REG_S7 = 23,
        T8 = 24,
        REG_T8 = 24,
        PGXP_REG_T8 = 24,
        T9 = 25,
        REG_T9 = 25,
        PGXP_REG_T9 = 25,
        K0 = 26,
        REG_K0 = 26,
        PGXP_REG_K0 = 26,
        K1 = 27,
        REG_K1 = 27,
        PGXP_REG_K1 = 27,
        GP = 28,
        Gp = 28,
        REG_GP = 28,
        PGXP_REG_GP = 28,
        SP = 29,
        Sp = 29,
        REG_SP = 29,
        PGXP_REG_SP = 29,
        FP = 30,
        Fp = 30,
        REG_FP = 30,
        PGXP_REG_FP = 30,
        RA = 31,
        Ra = 31,
        REG_RA = 31,
        PGXP_REG_RA = 31;
    public const int R0 = 0, R1 = 1, R2 = 2, R3 = 3, R4 = 4, R5 = 5, R6 = 6, R7 = 7, R8 = 8, R9 = 9, R10 = 10, R11 = 11, R12 = 12, R13 = 13, R14 = 14, R15 = 15, R16 = 16, R17 = 17, R18 = 18, R19 = 19, R20 = 20, R21 = 21, R22 = 22, R23 = 23, R24 = 24, R25 = 25, R26 = 26, R27 = 27, R28 = 28, R29 = 29, R30 = 30, R31 = 31;

    public static class Reg
    {
        public const int ZERO = 0,
            Zero = 0,
            AT = 1,
            At = 1,
            V0 = 2,
            V1 = 3,
            A0 = 4,
            A1 = 5,
            A2 = 6,
            A3 = 7,
            T0 = 8,
            T1 = 9,
            T2 = 10,
            T3 = 11,
            T4 = 12,
            T5 = 13,
            T6 = 14,
            T7 = 15,
            S0 = 16,
            S1 = 17,
            S2 = 18,
            S3 = 19,
            S4 = 20,
            S5 = 21,
            S6 = 22,
            S7 = 23,
            T8 = 24,
            T9 = 25,
            K0 = 26,
            K1 = 27,
            GP = 28,
            Gp = 28,
            SP = 29,
            Sp = 29,
            FP = 30,
            Fp = 30,
            RA = 31,
            Ra = 31;
    }
}

public static class Reg
{
    public const int ZERO = 0,
        Zero = 0,
        AT = 1,
        At = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        T3 = 11,
        T4 = 12,
        T5 = 13,
        T6 = 14,
        T7 = 15,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        S4 = 20,
        S5 = 21,
        S6 = 22,
        S7 = 23,
        T8 = 24,
        T9 = 25,
        K0 = 26,
        K1 = 27,
        GP = 28,
        Gp = 28,
        SP = 29,
        Sp = 29,
        FP = 30,
        Fp = 30,
        RA = 31,
        Ra = 31;
}

public static class PgxpReg
{
    public const int ZERO = 0,
        Zero = 0,
        AT = 1,
        At = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        T3 = 11,
        T4 = 12,
        T5 = 13,
        T6 = 14,
        T7 = 15,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        S4 = 20,
        S5 = 21,
        S6 = 22,
        S7 = 23,
        T8 = 24,
        T9 = 25,
        K0 = 26,
        K1 = 27,
        GP = 28,
        Gp = 28,
        SP = 29,
        Sp = 29,
        FP = 30,
        Fp = 30,
        RA = 31,
        Ra = 31;
}

public static class PgxpRegs
{
    public const int ZERO = 0,
        Zero = 0,
        AT = 1,
        At = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        T3 = 11,
        T4 = 12,
        T5 = 13,
        T6 = 14,
        T7 = 15,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        S4 = 20,
        S5 = 21,
        S6 = 22,
        S7 = 23,
        T8 = 24,
        T9 = 25,
        K0 = 26,
        K1 = 27,
        GP = 28,
        Gp = 28,
        SP = 29,
        Sp = 29,
        FP = 30,
        Fp = 30,
        RA = 31,
        Ra = 31;
}

public static class PGXP_REG
{
    public const int ZERO = 0,
        Zero = 0,
        AT = 1,
        At = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        T3 = 11,
        T4 = 12,
        T5 = 13,
        T6 = 14,
        T7 = 15,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        S4 = 20,
        S5 = 21,
        S6 = 22,
        S7 = 23,
        T8 = 24,
        T9 = 25,
        K0 = 26,
        K1 = 27,
        GP = 28,
        Gp = 28,
        SP = 29,
        Sp = 29,
        FP = 30,
        Fp = 30,
        RA = 31,
        Ra = 31;
    public const int R0 = 0;
}

public static class PGXPReg
{
    public const int zero = 0,
        at = 1,
        v0 = 2,
        v1 = 3,
        a0 = 4,
        a1 = 5,
        a2 = 6,
        a3 = 7,
        t0 = 8,
        t1 = 9,
        t2 = 10,
        t3 = 11,
        t4 = 12,
        t5 = 13,
        t6 = 14,
        t7 = 15,
        s0 = 16,
        s1 = 17,
        s2 = 18,
        s3 = 19,
        s4 = 20,
        s5 = 21,
        s6 = 22,
        s7 = 23,
        t8 = 24,
        t9 = 25,
        k0 = 26,
        k1 = 27,
        gp = 28,
        sp = 29,
        fp = 30,
        ra = 31;
}

public static class Ra
{
    public const int zero = 0,
        at = 1,
        v0 = 2,
        v1 = 3,
        a0 = 4,
        a1 = 5,
        a2 = 6,
        a3 = 7,
        t0 = 8,
        t1 = 9,
        t2 = 10,
        t3 = 11,
        t4 = 12,
        t5 = 13,
        t6 = 14,
        t7 = 15,
        s0 = 16,
        s1 = 17,
        s2 = 18,
        s3 = 19,
        s4 = 20,
        s5 = 21,
        s6 = 22,
        s7 = 23,
        t8 = 24,
        t9 = 25,
        k0 = 26,
        k1 = 27,
        gp = 28,
        sp = 29,
        fp = 30,
        ra = 31;
}

public static class gpr
{
    public const int _zero = 0,
        _at = 1,
        _v0 = 2,
        _v1 = 3,
        _a0 = 4,
        _a1 = 5,
        _a2 = 6,
        _a3 = 7,
        _t0 = 8,
        _t1 = 9,
        _t2 = 10,
        _t3 = 11,
        _t4 = 12,
        _t5 = 13,
        _t6 = 14,
        _t7 = 15,
        _s0 = 16,
        _s1 = 17,
        _s2 = 18,
        _s3 = 19,
        _s4 = 20,
        _s5 = 21,
        _s6 = 22,
        _s7 = 23,
        _t8 = 24,
        _t9 = 25,
        _k0 = 26,
        _k1 = 27,
        _gp = 28,
        _sp = 29,
        _fp = 30,
        _ra = 31;
}

public static class PgxpState
{
    public static class Register
    {
        public const int ZERO = 0,
            Zero = 0,
            AT = 1,
            At = 1,
            V0 = 2,
            V1 = 3,
            A0 = 4,
            A1 = 5,
            A2 = 6,
            A3 = 7,
            T0 = 8,
            T1 = 9,
            T2 = 10,
            T3 = 11,
            T4 = 12,
            T5 = 13,
            T6 = 14,
            T7 = 15,
            S0 = 16,
            S1 = 17,
            S2 = 18,
            S3 = 19,
            S4 = 20,
            S5 = 21,
            S6 = 22,
            S7 = 23,
            T8 = 24,
            T9 = 25,
            K0 = 26,
            K1 = 27,
            GP = 28,
            Gp = 28,
            SP = 29,
            Sp = 29,
            FP = 30,
            Fp = 30,
            RA = 31,
            Ra = 31;
    }
}
