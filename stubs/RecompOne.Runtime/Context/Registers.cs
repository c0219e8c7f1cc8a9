// Stand-in for the runtime's register-number constants: the MIPS register numbers under the names
// the code uses, each class holding just the names its callers use.
namespace RecompOne.Runtime.Context;

public static class Register
{
    public const int ZERO = 0,
        AT = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        S4 = 20,
        S5 = 21,
        S6 = 22,
        S7 = 23,
        SP = 29,
        FP = 30,
        RA = 31;
}

public static class RegIndex
{
    public const int Zero = 0,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8;
}

public static class RegState
{
    public const int AT = 1,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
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
        GP = 28,
        SP = 29,
        FP = 30,
        RA = 31;
}

public static class CpuGpr
{
    public const int V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        T3 = 11,
        T4 = 12,
        S1 = 17,
        S4 = 20,
        S5 = 21,
        T8 = 24,
        T9 = 25,
        RA = 31;
}

public static class CpuReg
{
    public const int Zero = 0,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        T0 = 8,
        T1 = 9,
        T2 = 10,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        Sp = 29,
        Ra = 31;
}

public static class PsxRegister
{
    public const int R0 = 0,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7;
}

public static class HwCop0
{
    public const int CPUREG_ZERO = 0,
        CPUREG_AT = 1,
        CPUREG_V0 = 2,
        CPUREG_V1 = 3,
        CPUREG_A0 = 4,
        CPUREG_A1 = 5,
        CPUREG_A2 = 6,
        CPUREG_A3 = 7,
        CPUREG_S0 = 16,
        CPUREG_S1 = 17,
        CPUREG_S2 = 18,
        CPUREG_S3 = 19,
        CPUREG_S4 = 20,
        CPUREG_S5 = 21,
        CPUREG_SP = 29,
        CPUREG_RA = 31;
}
