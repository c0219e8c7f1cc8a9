// Stand-in for the runtime's register-number constants (the names the code uses).
namespace RecompOne.Runtime;

public static class R
{
    public const int ZERO = 0,
        V0 = 2,
        V1 = 3,
        A0 = 4,
        A1 = 5,
        A2 = 6,
        A3 = 7,
        S0 = 16,
        S1 = 17,
        S2 = 18,
        S3 = 19,
        SP = 29,
        RA = 31;
}
