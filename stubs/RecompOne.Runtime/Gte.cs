// Stand-in for the runtime's geometry coprocessor (GTE, coprocessor 2): its registers and the commands the game runs, after the console's documented formulas (no timing).
using System.Numerics;

namespace RecompOne.Runtime;

/// <summary>
/// The geometry coprocessor. Register numbers are those of the hardware: data registers 0-31
/// (mfc2/mtc2, lwc2/swc2) and control registers 0-31 (cfc2/ctc2).
/// The command methods take what the translated code passes: <c>op</c> is the shift, 12 for a
/// command with sf set and 0 without; the bool is the command's lm bit (IR clamped to 0 instead of
/// -0x8000). The callers' own values show this: every RTPS/MVMVA is (12, false), the usual sf=1
/// lm=0 form, and SQR is (0, true), the usual sf=0 lm=1 form.
/// </summary>
public static class Gte
{
    static readonly uint[] d = new uint[32];   // data registers as written (sign/zero extension done on read)
    static readonly uint[] k = new uint[32];   // control registers as written (31 unused: see flag)
    static uint flag;                          // FLAG bits 12-30; bit 31 is worked out on read

    // Unsigned Newton-Raphson reciprocal table of the perspective divide, as the documentation gives it.
    static readonly byte[] Unr = MakeUnr();

    static byte[] MakeUnr()
    {
        var t = new byte[257];
        for (int i = 0; i < t.Length; i++)
            t[i] = (byte)Math.Max(0, (0x40000 / (i + 0x100) + 1) / 2 - 0x101);
        return t;
    }

    // ---- registers ----

    public static uint Read(int reg)
    {
        switch (reg)
        {
            case 1: case 3: case 5: case 8: case 9: case 10: case 11:
                return (uint)(short)d[reg];
            case 7: case 16: case 17: case 18: case 19:
                return d[reg] & 0xFFFF;
            case 15:
                return d[14];
            case 28: case 29:
                return (uint)(Col5(9) | Col5(10) << 5 | Col5(11) << 10);
            default:
                return d[reg];
        }
    }

    static int Col5(int ir) => Math.Clamp((short)d[ir] >> 7, 0, 0x1F);

    public static void Write(int reg, uint value)
    {
        switch (reg)
        {
            case 15:
                PushSxy(value);
                break;
            case 28:
                d[28] = value & 0x7FFF;
                d[9] = (value & 0x1F) * 0x80;
                d[10] = (value >> 5 & 0x1F) * 0x80;
                d[11] = (value >> 10 & 0x1F) * 0x80;
                break;
            case 29: case 31:
                break; // read-only
            case 30:
                d[30] = value;
                d[31] = (uint)BitOperations.LeadingZeroCount((int)value < 0 ? ~value : value);
                break;
            default:
                d[reg] = value;
                break;
        }
    }

    public static uint ReadControl(int reg)
    {
        switch (reg)
        {
            case 4: case 12: case 20: case 26: case 27: case 29: case 30:
                return (uint)(short)k[reg];   // H (26) too: the hardware sign-extends it on read
            case 31:
                return (flag & 0x7F87E000) != 0 ? flag | 0x80000000 : flag;
            default:
                return k[reg];
        }
    }

    public static void WriteControl(int reg, uint value)
    {
        if (reg == 31) flag = value & 0x7FFFF000;
        else k[reg] = value;
    }

    // ---- commands as the translated code calls them ----

    public static void Rtps(int op, bool lm) { flag = 0; Rtp(0, op != 0, lm, true); }
    public static void Rtpt(int op, bool lm)
    {
        flag = 0;
        for (int n = 0; n < 3; n++) Rtp(n, op != 0, lm, n == 2);
    }
    public static void Dpcs(int op, bool lm) { flag = 0; DepthCue(d[6], op != 0, lm); }
    public static void Dpct(int op, bool lm)
    {
        flag = 0;
        for (int n = 0; n < 3; n++) DepthCue(d[20], op != 0, lm);
    }
    public static void Intpl(int op, bool lm)
    {
        flag = 0;
        Interpolate((long)Ir(1) << 12, (long)Ir(2) << 12, (long)Ir(3) << 12, op != 0, lm);
    }
    public static void Sqr(int op, bool lm)
    {
        flag = 0;
        for (int i = 1; i <= 3; i++) SetMacIr(i, Mac(i, (long)Ir(i) * Ir(i)), op != 0, lm);
    }
    public static void Gpf(int op, bool lm = false)
    {
        flag = 0;
        for (int i = 1; i <= 3; i++) SetMacIr(i, Mac(i, (long)Ir(0) * Ir(i)), op != 0, lm);
        PushColor();
    }
    public static void Gpl(int op, bool lm = false)
    {
        flag = 0;
        int shift = op != 0 ? 12 : 0;
        for (int i = 1; i <= 3; i++)
            SetMacIr(i, Mac(i, ((long)(int)d[24 + i] << shift) + (long)Ir(0) * Ir(i)), op != 0, lm);
        PushColor();
    }
    /// <summary>OP: outer product of (RT11, RT22, RT33) and (IR1, IR2, IR3).</summary>
    public static void Cross(int op, bool lm = false)
    {
        flag = 0;
        long d1 = M(0, 0), d2 = M(0, 4), d3 = M(0, 8);
        SetMacIr(1, Mac(1, Ir(3) * d2 - Ir(2) * d3), op != 0, lm);
        SetMacIr(2, Mac(2, Ir(1) * d3 - Ir(3) * d1), op != 0, lm);
        SetMacIr(3, Mac(3, Ir(2) * d1 - Ir(1) * d2), op != 0, lm);
    }
    /// <summary>MVMVA: mx 0 RT, 1 LLM, 2 LCM; v 0-2 V0-V2, 3 IR; cv 0 TR, 1 BK, 2 FC, 3 none.</summary>
    public static void MvmvaOp(int op, bool lm, int mx, int v, int cv) { flag = 0; Mvmva(op != 0, lm, mx, v, cv); }
    public static void Nclip()
    {
        flag = 0;
        long x0 = (short)d[12], y0 = (short)(d[12] >> 16), x1 = (short)d[13], y1 = (short)(d[13] >> 16);
        long x2 = (short)d[14], y2 = (short)(d[14] >> 16);
        Mac0(x0 * y1 + x1 * y2 + x2 * y0 - x0 * y2 - x1 * y0 - x2 * y1);
    }
    public static void Avsz3()
    {
        flag = 0;
        long v = Mac0((long)(short)k[29] * (Sz(1) + Sz(2) + Sz(3)));
        d[7] = (uint)Lim(v >> 12, 0, 0xFFFF, 18);
    }
    public static void Avsz4()
    {
        flag = 0;
        long v = Mac0((long)(short)k[30] * (Sz(0) + Sz(1) + Sz(2) + Sz(3)));
        d[7] = (uint)Lim(v >> 12, 0, 0xFFFF, 18);
    }

    /// <summary>
    /// A COP2 command instruction (the interpreter's): the 25-bit command field with the function
    /// number in bits 0-5, sf bit 19, mx 17-18, v 15-16, cv 13-14, lm bit 10.
    /// </summary>
    internal static void Execute(uint command)
    {
        int op = (command & 0x80000) != 0 ? 12 : 0;
        bool lm = (command & 0x400) != 0;
        switch (command & 0x3F)
        {
            case 0x01: Rtps(op, lm); break;
            case 0x06: Nclip(); break;
            case 0x0C: Cross(op, lm); break;
            case 0x10: Dpcs(op, lm); break;
            case 0x11: Intpl(op, lm); break;
            case 0x12: MvmvaOp(op, lm, (int)(command >> 17) & 3, (int)(command >> 15) & 3, (int)(command >> 13) & 3); break;
            case 0x28: Sqr(op, lm); break;
            case 0x2A: Dpct(op, lm); break;
            case 0x2D: Avsz3(); break;
            case 0x2E: Avsz4(); break;
            case 0x30: Rtpt(op, lm); break;
            case 0x3D: Gpf(op, lm); break;
            case 0x3E: Gpl(op, lm); break;
            default: throw new RunEndException($"GTE command 0x{command & 0x3F:X2} (0x{command:X7}) is not in the stand-in");
        }
    }

    // ---- the parts the commands share ----

    static long Ir(int i) => (short)d[8 + i];
    static long Sz(int i) => d[16 + i] & 0xFFFF;

    /// <summary>Matrix element e (0-8, row-major) of the matrix whose control registers start at b (0 RT, 8 LLM, 16 LCM).</summary>
    static long M(int b, int e) => (short)(k[b + e / 2] >> (e % 2 * 16));

    /// <summary>Vector element i (0-2) of V0-V2 (n 0-2) or IR1-IR3 (n 3).</summary>
    static long V(int n, int i) => n == 3 ? Ir(i + 1) : i == 2 ? (short)d[2 * n + 1] : (short)(d[2 * n] >> (i * 16));

    /// <summary>MAC1-3 intermediate result: sets the 44-bit overflow flags and wraps to 44 bits.</summary>
    static long Mac(int i, long v)
    {
        if (v > 0x7FF_FFFF_FFFFL) flag |= 1u << (31 - i);
        else if (v < -0x800_0000_0000L) flag |= 1u << (28 - i);
        return v << 20 >> 20;
    }

    static long Mac0(long v)
    {
        if (v > int.MaxValue) flag |= 1u << 16;
        else if (v < int.MinValue) flag |= 1u << 15;
        d[24] = (uint)(int)v;
        return v;
    }

    static long Lim(long v, long lo, long hi, int bit)
    {
        if (v < lo) { flag |= 1u << bit; return lo; }
        if (v > hi) { flag |= 1u << bit; return hi; }
        return v;
    }

    static void SetIr(int i, long v, bool lm) => d[8 + i] = (uint)Lim(v, lm ? 0 : -0x8000, 0x7FFF, 25 - i);

    /// <summary>Stores MAC i = v shifted by sf, and IR i = MAC i saturated.</summary>
    static void SetMacIr(int i, long v, bool sf, bool lm)
    {
        long s = sf ? v >> 12 : v;
        d[24 + i] = (uint)s;
        SetIr(i, s, lm);
    }

    /// <summary>(t1..t3 &lt;&lt; 12) + matrix * vector, each step checked as the hardware does.</summary>
    static long Row(int i, long t, int b, int row, int n) =>
        Mac(i, Mac(i, Mac(i, (t << 12) + M(b, row * 3) * V(n, 0)) + M(b, row * 3 + 1) * V(n, 1)) + M(b, row * 3 + 2) * V(n, 2));

    // The hardware's faulty forms (mx 3, and cv 2 dropping the first column) are not reproduced;
    // the game only uses mx 0/1 and cv 0/3.
    static void Mvmva(bool sf, bool lm, int mx, int v, int cv)
    {
        for (int i = 1; i <= 3; i++)
            SetMacIr(i, Row(i, cv == 3 ? 0 : (int)k[5 + cv * 8 + i - 1], mx * 8, i - 1, v), sf, lm);
    }

    static void Rtp(int n, bool sf, bool lm, bool last)
    {
        long m3 = 0;
        for (int i = 1; i <= 3; i++)
        {
            long r = Row(i, (int)k[4 + i], 0, i - 1, n);
            long s = sf ? r >> 12 : r;
            d[24 + i] = (uint)s;
            if (i < 3) SetIr(i, s, lm);
            else
            {
                // IR3 is clamped as usual, but its flag follows MAC3 >> 12 whatever sf is.
                d[11] = (uint)Math.Clamp(s, lm ? 0 : -0x8000, 0x7FFF);
                if (r >> 12 < -0x8000 || r >> 12 > 0x7FFF) flag |= 1u << 22;
                m3 = r;
            }
        }
        d[16] = d[17]; d[17] = d[18]; d[18] = d[19];
        d[19] = (uint)Lim(m3 >> 12, 0, 0xFFFF, 18);

        long q = Divide();
        long x = Mac0(q * Ir(1) + (int)k[24]);
        long y = Mac0(q * Ir(2) + (int)k[25]);
        long sx = Lim(x >> 16, -0x400, 0x3FF, 14), sy = Lim(y >> 16, -0x400, 0x3FF, 13);
        PushSxy((uint)(sy << 16) | (uint)sx & 0xFFFF);
        if (last)
        {
            long z = Mac0(q * (short)k[27] + (int)k[28]);
            d[8] = (uint)Lim(z >> 12, 0, 0x1000, 12);
        }
    }

    /// <summary>H / SZ3 as 17-bit fraction, by the documented unsigned Newton-Raphson method.</summary>
    static long Divide()
    {
        uint h = k[26] & 0xFFFF, sz3 = d[19] & 0xFFFF;
        if (h >= sz3 * 2)
        {
            flag |= 1u << 17;
            return 0x1FFFF;
        }
        int z = BitOperations.LeadingZeroCount(sz3) - 16;
        ulong n = (ulong)h << z;
        uint dv = sz3 << z;
        uint u = Unr[(dv - 0x7FC0) >> 7] + 0x101u;
        dv = (0x2000080 - dv * u) >> 8;
        dv = (0x80 + dv * u) >> 8;
        return (long)Math.Min(0x1FFFFUL, (n * dv + 0x8000) >> 16);
    }

    static void DepthCue(uint rgb, bool sf, bool lm) =>
        Interpolate((long)(rgb & 0xFF) << 16, (long)(rgb >> 8 & 0xFF) << 16, (long)(rgb >> 16 & 0xFF) << 16, sf, lm);

    /// <summary>MAC = start + (FC - start) * IR0, then pushed to the colour FIFO.</summary>
    static void Interpolate(long m1, long m2, long m3, bool sf, bool lm)
    {
        long[] m = { m1, m2, m3 };
        for (int i = 1; i <= 3; i++)
        {
            long t = Mac(i, ((long)(int)k[20 + i] << 12) - m[i - 1]);
            SetIr(i, sf ? t >> 12 : t, false);   // this first clamp ignores lm
        }
        for (int i = 1; i <= 3; i++)
            SetMacIr(i, Mac(i, Ir(i) * Ir(0) + m[i - 1]), sf, lm);
        PushColor();
    }

    static void PushColor()
    {
        uint r = (uint)Lim((int)d[25] >> 4, 0, 0xFF, 21);
        uint g = (uint)Lim((int)d[26] >> 4, 0, 0xFF, 20);
        uint b = (uint)Lim((int)d[27] >> 4, 0, 0xFF, 19);
        d[20] = d[21]; d[21] = d[22];
        d[22] = (d[6] & 0xFF000000) | b << 16 | g << 8 | r;
    }

    static void PushSxy(uint v)
    {
        d[12] = d[13]; d[13] = d[14]; d[14] = v;
    }
}
