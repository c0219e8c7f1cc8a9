// Stand-in for the runtime's PGXP hooks. PGXP is a renderer's precision feature that keeps extra
// precision for values moving through the CPU; this stand-in has no such renderer and the game's
// settings turn it off (ModConfig.Pgxp is false), so CpuTracking is false and every hook does nothing.
// The hooks return bool because one file chains them as `_ = Pgxp.CpuTracking && PgxpCpu.X(...)`.
#pragma warning disable CS8981 // gpr, Ra and PGXPReg keep the lower-case names the code uses
namespace RecompOne.Runtime.Pgxp;

/// <summary>
/// Because CpuTracking is a readonly false, Ext.T never runs its delegate, and in the
/// `Pgxp.CpuTracking &amp;&amp; PgxpCpu.X(...)` chain the &amp;&amp; stops before any hook is
/// called; the constant classes give register numbers in the same order as the interpreter's Get
/// and Set (At 1, V0 2, S0 16, SP 29, RA 31).
/// </summary>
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

    public const int R0 = 0,
        REG_ZERO = 0,
        Zero = 0,
        At = 1,
        REG_AT = 1,
        PGXP_REG_V0 = 2,
        R2 = 2,
        REG_V0 = 2,
        V0 = 2,
        PGXP_REG_V1 = 3,
        R3 = 3,
        REG_V1 = 3,
        V1 = 3,
        A0 = 4,
        PGXP_REG_A0 = 4,
        R4 = 4,
        REG_A0 = 4,
        A1 = 5,
        PGXP_REG_A1 = 5,
        R5 = 5,
        REG_A1 = 5,
        A2 = 6,
        PGXP_REG_A2 = 6,
        R6 = 6,
        REG_A2 = 6,
        PGXP_REG_A3 = 7,
        R7 = 7,
        REG_A3 = 7,
        REG_T0 = 8,
        PGXP_REG_S0 = 16,
        R16 = 16,
        REG_S0 = 16,
        S0 = 16,
        PGXP_REG_S1 = 17,
        R17 = 17,
        REG_S1 = 17,
        S1 = 17,
        PGXP_REG_S2 = 18,
        R18 = 18,
        REG_S2 = 18,
        S2 = 18,
        REG_S3 = 19,
        S3 = 19,
        REG_S4 = 20,
        S4 = 20,
        REG_S5 = 21,
        S5 = 21,
        REG_S6 = 22,
        REG_S7 = 23,
        PGXP_REG_SP = 29,
        R29 = 29,
        REG_SP = 29,
        SP = 29,
        REG_FP = 30,
        PGXP_REG_RA = 31,
        R31 = 31,
        RA = 31,
        REG_RA = 31;

    public static class Reg
    {
        public const int At = 1,
            V0 = 2,
            V1 = 3,
            A3 = 7,
            T6 = 14,
            S1 = 17,
            S2 = 18,
            S3 = 19,
            S4 = 20,
            S5 = 21,
            T9 = 25;
    }
}

public static class Reg
{
    public const int At = 1,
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
        T9 = 25;
}

public static class PgxpReg
{
    public const int V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        Sp = 29,
        Ra = 31;
}

public static class PgxpRegs
{
    public const int AT = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        SP = 29,
        RA = 31;
}

public static class PGXP_REG
{
    public const int R0 = 0,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        SP = 29,
        RA = 31;
}

public static class PGXPReg
{
    public const int v0 = 2,
        v1 = 3,
        a0 = 4,
        a1 = 5,
        a2 = 6,
        s0 = 16,
        s1 = 17,
        sp = 29,
        ra = 31;
}

public static class Ra
{
    public const int zero = 0,
        v0 = 2,
        v1 = 3,
        a0 = 4,
        a1 = 5,
        a2 = 6,
        a3 = 7,
        t0 = 8,
        t1 = 9,
        sp = 29,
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
        _sp = 29,
        _ra = 31;
}

public static class PgxpState
{
    public static class Register
    {
        public const int Zero = 0,
            At = 1,
            A0 = 4,
            A2 = 6,
            A3 = 7,
            T0 = 8,
            T3 = 11,
            S2 = 18,
            S6 = 22,
            T8 = 24;
    }
}
