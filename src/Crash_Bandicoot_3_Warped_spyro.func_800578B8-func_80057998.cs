/*
 * Two routines that work on emulated CPU registers and memory. func_80057998 computes a base
 * address below 0x80200000 from global size words and passes it to two helper calls. It then walks
 * up to 64 eight-byte records to fill a word table at 0x80062620, and finally calls func_800578B8
 * with a0 = 0. func_800578B8 reads the base stored at 0x80064864, derives a chain of lower
 * addresses into globals 0x80064850–0x80064860, copies them into two three-word groups and passes
 * two ranges to func_80015F10. Every register or memory step is followed by a matching PgxpCpu
 * call, made only when Pgxp.CpuTracking is set, so the tracker sees the same operations in the
 * same order.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800578B8(CpuContext c, IMemory m) {
        // The cast assumes m is a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Base B is the word at 0x80064864, which func_80057998 writes just before it calls this
        // routine.
        c.V0 = ps.ReadU32(c.V0 + 0x4864);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4864, c.V0);
        uint _a = c.SP;
        // This is a 24-byte frame, and only RA is saved, at SP+16, because the two calls below
        // overwrite RA.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _a);
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        uint _b = c.V0;
        // Derived addresses: B-0x2000 goes to 0x80064860, B-0x6000 to 0x8006485C and B-0x6008 to
        // 0x80064858. For example, with B = 0x80100000 these are 0x800FE000, 0x800FA000 and
        // 0x800F9FF8.
        c.V1 = c.V0 - 0x2000;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -8192, c.V1, _b);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x4860, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x4860, c.V1);
        uint _c = c.V0;
        c.V1 = c.V0 - 0x6000;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -24576, c.V1, _c);
        uint _d = c.V0;
        c.V0 = c.V0 - 0x6008;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24584, c.V0, _d);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x485C, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x485C, c.V1);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x4858, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4858, c.V0);
        // The step size depends on a0: zero gives 0xFFFE4000 (-0x1C000) and nonzero gives
        // 0xFFFEC000 (-0x14000). Adding it with unsigned wrap-around works as a subtraction.
        if (c.A0 == 0) {
            c.V1 = 0xFFFE0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint _f = c.V1;
            c.V1 = c.V1 | 0x4000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 16384, c.V1, _f);
        }
        else {
            c.V1 = 0xFFFE0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint _e = c.V1;
            c.V1 = c.V1 | 0xC000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 49152, c.V1, _e);
        }
        // Two steps are taken below B-0x6008. With B = 0x80100000 and a0 = 0, 0x80064854 gets
        // 0x800DDFF8 and 0x80064850 gets 0x800C1FF8; with a0 nonzero they get 0x800E5FF8 and
        // 0x800D1FF8.
        uint _g = c.V0;
        uint _h = c.V1;
        c.V0 = _g + _h;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _g, _h);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x4854, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4854, c.V0);
        uint _i = c.V0;
        uint _j = c.V1;
        c.V0 = _i + _j;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _i, _j);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x4850, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4850, c.V0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // The four values are read back from memory and copied into two three-word groups.
        // 0x800631B8..0x800631C0 get the 0x80064850, 0x8006485C and 0x80064858 values, and
        // 0x8006323C..0x80063244 get the 0x80064854, 0x8006485C and 0x80064858 values.
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 0x4850);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4850, c.V1);
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 0x4854);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x4854, c.A3);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ps.ReadU32(c.A0 + 0x4858);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4858, c.A0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0x485C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x485C, c.V0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x31B8, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x31B8, c.V1);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x323C, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 0x323C, c.A3);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x31C0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0x31C0, c.A0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x3244, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0x3244, c.A0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x31BC, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x31BC, c.V0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x3240, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x3240, c.V0);
        // First call: a0 still holds B-0x6008, a1 = 0 and a2 = 8, which is exactly the gap up to
        // B-0x6000.
        c.A2 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is set to the return address the callee would see, even though the C# call itself
        // returns normally.
        c.RA = 0x80057974;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ps.ReadU32(c.A0 + 0x485C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x485C, c.A0);
        // Second call: a0 = B-0x6000, a1 = 0 and a2 = 0x4000, so the range ends at B-0x2000, the
        // value stored at 0x80064860.
        c.A2 = 16384;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80057988;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        // Restoring RA and releasing the frame leaves the caller's SP unchanged.
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint _k = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _k);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80057998(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // This is a 48-byte frame: S0 sits at SP+24, S1 at +28, S2 at +32, S3 at +36 and RA at
        // +40, while SP+16 holds an extra argument word for the first call.
        uint _a = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _a);
        ps.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // S2 counts processed records, and S3 is the base of the word table filled in the loop.
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        ps.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        c.S3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        uint _b = c.S3;
        c.S3 = c.S3 + 0x2620;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 9760, c.S3, _b);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint _c = c.V1;
        c.V1 = c.V1 + 0x6964;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 26980, c.V1, _c);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ps.ReadU32(c.A0 + 0x2E38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x2E38, c.A0);
        // 600 is written to SP+16, the slot the MIPS calling convention uses for a fifth argument.
        c.V0 = 600;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        ps.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        ps.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.A2 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1, c.A2);
        c.S1 = 0x80200000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        ps.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V1 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 0x9CC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x9CC, c.V0);
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 0x6960);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x6960, c.A3);
        // S0 = 0x80200000 - 2*[0x80066964] - [0x8005F634]; for example, 0x10000 and 0x8000 give
        // 0x801D8000. It is passed in a1, with a0 = [0x80062E38], a2 = [0x80066964] and a3 =
        // [0x80066960].
        uint _d = c.S1;
        uint _e = c.V1;
        c.S0 = _d - _e;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 17, 3, c.S0, _d, _e);
        uint _f = c.S0;
        uint _g = c.V1;
        c.S0 = _f - _g;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, _f, _g);
        uint _h = c.S0;
        uint _i = c.V0;
        c.S0 = _h - _i;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _h, _i);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80057A04;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015AFC(c, m);
        // After func_80015AFC returns, a1 points 0x800 bytes past S0, and [0x8005F634] is read
        // again rather than reused.
        uint _j = c.S0;
        c.A1 = c.S0 + 0x800;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 2048, c.A1, _j);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 0x9CC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x9CC, c.V0);
        c.V1 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // S1 = 0x80200000 - [0x8005F634] - (first word at S0); with 0x8000 and 0x30000 that gives
        // 0x801C8000. Through 0x80064864, this value becomes B for func_800578B8.
        uint _k = c.S1;
        uint _l = c.V0;
        c.S1 = _k - _l;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, _k, _l);
        uint _m = c.S1;
        uint _n = c.V1;
        c.S1 = _m - _n;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 3, c.S1, _m, _n);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 0x4864, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 0x4864, c.S1);
        // func_80015F54 receives a0 = S1, a1 = S0+0x800 and a2 = the first word at S0.
        c.A2 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80057A30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);
        // Records are 8-byte pairs starting at S0+4: an offset word, then a table index. A zero
        // offset ends the loop before S2 is counted, and at most 64 records are processed.
        while (true) {
            // The runtime gets a chance to handle interrupts on each pass, before the record is
            // read.
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
            if (c.V0 == 0) break;
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU32(c.A0 + 0x4864);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4864, c.A0);
            uint _o = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _o);
            // func_80012FDC receives a0 = [0x80064864] + offset - 0x800; for example, with B =
            // 0x801C8000 and offset 0x1000 that is 0x801C8800.
            uint _p = c.A0;
            uint _q = c.V0;
            c.A0 = _p + _q;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _p, _q);
            uint _r = c.A0;
            c.A0 = c.A0 - 0x800;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2048, c.A0, _r);
            c.RA = 0x80057A58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012FDC(c, m);
            c.V1 = ps.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
            // Whatever func_80012FDC leaves in V0 is stored at 0x80062620 + 4*index, so index 5
            // writes 0x80062634.
            uint _s = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _s);
            uint _t = c.V1;
            uint _u = c.S3;
            c.V1 = _t + _u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, _t, _u);
            ps.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            uint _v = c.S2;
            // The compare is signed and comes after the increment, so the 64th record is processed
            // and then the loop stops.
            c.V0 = ((int)c.S2 < 64) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 64, c.V0, _v);
            uint _w = c.S0;
            c.S0 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _w);
            if (c.V0 == 0) break;
        }
        // a0 = 0 selects the -0x1C000 step in func_800578B8, which then uses the B just stored at
        // 0x80064864.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80057A80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800578B8(c, m);
        // Saved registers are restored from their slots, and then the 48-byte frame is dropped.
        c.RA = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S3 = ps.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint _y = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _y);
    }
}
