using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The geometry coprocessor, seen through the game's own matrix routines in the main module:
// MulMatrix (0x8004F404, three MVMVA rtv0 runs), SetRotMatrix (0x8004F674), SetTransMatrix
// (0x8004F6A4) and RotTrans (0x8004F764, MVMVA with the translation, returns FLAG).
// A matrix in guest memory is nine 4.12 halfwords, row by row, packed two per word
// (m00|m01<<16, m02|m10<<16, m11|m12<<16, m20|m21<<16, m22), then the translation words at +0x14.
public class GteTests
{
    private const uint MatA = 0x80100000, MatB = 0x80100040, Vec = 0x80100080, Out = 0x801000A0, FlagOut = 0x801000C0;

    // A = [[0x800, 0x1000, 0], [0, 0x800, -0x800], [0x1000, 0, 0x400]] (0.5 1 0 / 0 0.5 -0.5 / 1 0 0.25)
    private static readonly uint[] A = { 0x10000800, 0x00000000, 0xF8000800, 0x00001000, 0x00000400 };

    [Fact]
    public void MulMatrixMultipliesTheMatrixAtA0ByTheOneAtA1()
    {
        var m = Machine.Join();
        var c = new CpuContext { SP = 0x801FFF00, RA = 0, A0 = MatA, A1 = MatB };
        Machine.Place(m, MatA, A);
        // B = [[0x1000, 0x800, 0], [0, 0x1000, 0x400], [0x200, 0, 0x2000]]
        Machine.Place(m, MatB, 0x08001000, 0x00000000, 0x04001000, 0x00000200, 0x00002000);

        Dispatcher.Call(c, m, 0x8004F404);

        // Each MVMVA gives one column j of A*B: IRi = (sum_k A[i][k] * B[k][j]) >> 12.
        // Row 0 = 0.5*B0 + 1*B1         = [0x800, 0x400, 0] + [0, 0x1000, 0x400]      = [0x800, 0x1400, 0x400]
        // Row 1 = 0.5*B1 - 0.5*B2       = [0, 0x800, 0x200] - [0x100, 0, 0x1000]      = [-0x100, 0x800, -0xE00]
        // Row 2 = 1*B0 + 0.25*B2        = [0x1000, 0x800, 0] + [0x80, 0, 0x800]       = [0x1080, 0x800, 0x800]
        // e.g. A*B[0][1] = (0x800*0x800 + 0x1000*0x1000 + 0*0) >> 12 = (0x400000 + 0x1000000) >> 12 = 0x1400.
        Assert.Equal(0x14000800u, m.ReadU32(MatA));        // 0x800 | 0x1400 << 16
        Assert.Equal(0xFF000400u, m.ReadU32(MatA + 4));    // 0x400 | -0x100 << 16
        Assert.Equal(0xF2000800u, m.ReadU32(MatA + 8));    // 0x800 | -0xE00 << 16
        Assert.Equal(0x08001080u, m.ReadU32(MatA + 12));   // 0x1080 | 0x800 << 16
        Assert.Equal(0x00000800u, m.ReadU32(MatA + 16));   // IR3, sign-extended word
        Assert.Equal(MatA, c.V0);
    }

    [Fact]
    public void RotTransGivesRotationPlusTranslationAndFlagsSaturatedIr()
    {
        var m = Machine.Join();
        var c = new CpuContext { SP = 0x801FFF00, RA = 0 };
        // Matrix A with translation (100, -200, 1000); vector (256, 512, -256) as the SVECTOR halfwords.
        Machine.Place(m, MatA, A);
        Machine.Place(m, MatA + 0x14, 100, unchecked((uint)-200), 1000);
        Machine.Place(m, Vec, 0x02000100, 0x0000FF00);

        c.A0 = MatA;
        Dispatcher.Call(c, m, 0x8004F674); // SetRotMatrix
        c.A0 = MatA;
        Dispatcher.Call(c, m, 0x8004F6A4); // SetTransMatrix
        c.A0 = Vec; c.A1 = Out; c.A2 = FlagOut;
        Dispatcher.Call(c, m, 0x8004F764); // RotTrans

        // MACi = (TRi << 12 + Ri0*256 + Ri1*512 + Ri2*-256) >> 12
        // MAC1 =  100 + (0x800*256 + 0x1000*512) / 4096         =  100 + 128 + 512 = 740
        // MAC2 = -200 + (0x800*512 + -0x800*-256) / 4096        = -200 + 256 + 128 = 184
        // MAC3 = 1000 + (0x1000*256 + 0x400*-256) / 4096        = 1000 + 256 - 64  = 1192
        Assert.Equal(740u, m.ReadU32(Out));
        Assert.Equal(184u, m.ReadU32(Out + 4));
        Assert.Equal(1192u, m.ReadU32(Out + 8));
        Assert.Equal(0u, c.V0);
        Assert.Equal(0u, m.ReadU32(FlagOut));

        // Translation (40000, -40000, 1000): MAC1 = 40000 + 640 = 40640 > 0x7FFF and
        // MAC2 = -40000 + 384 = -39616 < -0x8000, so IR1 and IR2 saturate: FLAG bits 24 and 23,
        // and bit 31 (their OR). The MACs keep the full values.
        Machine.Place(m, MatA + 0x14, 40000, unchecked((uint)-40000), 1000);
        c.A0 = MatA;
        Dispatcher.Call(c, m, 0x8004F6A4);
        c.A0 = Vec; c.A1 = Out; c.A2 = FlagOut;
        Dispatcher.Call(c, m, 0x8004F764);

        Assert.Equal(40640u, m.ReadU32(Out));
        Assert.Equal(unchecked((uint)-39616), m.ReadU32(Out + 4));
        Assert.Equal(1192u, m.ReadU32(Out + 8));
        Assert.Equal(0x81800000u, c.V0);
        Assert.Equal(0x81800000u, m.ReadU32(FlagOut));
    }
}
