/*
 * Sets up a block of state at fixed addresses: it first clears twelve 88-byte records starting at
 * 0x80074254, then prepares each one with two calls and four byte fields. Next it fills the first
 * twelve 8-byte entries of a 256-byte table at 0x80074674 from a constant table. It then writes a
 * run of halfword, byte and word fields between 0x80074210 and 0x80074662, using constants and
 * global words, and makes three calls to func_800514F0 with values it has just stored. When the
 * caller's first argument is nonzero, it also appends computed entries to the 8-byte table, one
 * per unit of a count held at 0x8006F900. All work goes through the emulated CpuContext under MIPS
 * register conventions, with RA and S0–S6 saved in a 56-byte stack frame and restored before
 * returning.
 */
using System.Runtime.CompilerServices;
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// NoInlining keeps the JIT from inlining this large body into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005180C(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if the runtime passes any other IMemory
        // implementation.
        PSMemory pm = (PSMemory)m;
        // __t keeps the old SP so the PGXP tracker can see both sides of the subtraction.
        uint __t = c.SP;
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-56, c.SP, __t); }
        // The caller's S6 must be saved before the next step reuses S6; swapping these two steps
        // would lose it.
        pm.WriteU32(c.SP + 48, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 48, c.S6); }
        // S6 holds the first argument across every call below, because it is tested only near the
        // end.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 4, c.S6); }
        pm.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
        // S0 becomes 0x80070000 + 16980 = 0x80074254, the base of the twelve records.
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        __t = c.S0;
        c.S0 = c.S0 + 16980;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)16980, c.S0, __t); }
        // func_80015F10 gets the record base, 0 and 0x420; 0x420 = 1056 = 12 × 88, the exact span
        // the loop below walks.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 0x420;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // RA is saved here, before the call setup at 47 overwrites it.
        pm.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52, c.RA); }
        pm.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44, c.S5); }
        pm.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40, c.S4); }
        pm.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36, c.S3); }
        pm.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
        pm.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
        // RA is loaded with the address that follows the call, as the MIPS return convention
        // expects.
        c.RA = 0x8005184C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015F10(c, m);
        // Loop state: S1 is the record index, S5 is the constant 0xFF, S4 is record+12, S3 is the
        // record base, S0 is the byte offset 88·i, and S2 is 12·i.
        c.S1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        c.S5 = 0xFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
        __t = c.S0;
        c.S4 = c.S0 + 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 16, (short)12, c.S4, __t); }
        c.S3 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 16, c.S3); }
        c.S0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.S2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // These locals hold operand values taken before each register update, so the tracking
        // calls get the inputs as well as the result.
        uint __s, __o, __a, __n, __m, __l, __k, __j, __i, __h, __g, __f, __e, __d, __au, __ar, __aq;
        while (true)
        {
            // Each iteration begins by letting pending interrupts run.
            Interrupts.Poll(c, m);
            // func_8004FBD8 receives the address of the current record.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.RA = 0x8005186C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004FBD8(c, m);
            // func_80016CFC receives record+12 and 0x8006851C + 12·i. For i = 2 those are
            // 0x80074310 and 0x80068534.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            __s = c.A1;
            c.A1 = c.A1 - 0x7AE4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)-31460, c.A1, __s); }
            __o = c.S2;
            __a = c.A1;
            c.A1 = __o + __a;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 5, c.A1, __o, __a); }
            c.RA = 0x80051880;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016CFC(c, m);
            // Both record pointers move forward by one record only after the two calls have used
            // them.
            __n = c.S4;
            c.S4 = c.S4 + 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)88, c.S4, __n); }
            __m = c.S3;
            c.S3 = c.S3 + 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)88, c.S3, __m); }
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // At is 0x80070000 + 88·i. Adding 0x429B lands on byte 71 of record i; for i = 1 that
            // is 0x800742F3. The ushort cast keeps the offset from being sign-extended, and
            // because it is below 0x8000 the sum is the same either way.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __l = c.At;
            __k = c.S0;
            c.At = __l + __k;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, __l, __k); }
            pm.WriteU8(c.At + unchecked((ushort)0x429B), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 17051, c.V0); }
            // V0 takes 0x0B here, but the next two stores use S5. V0 is not stored until 126.
            c.V0 = 0xB;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __j = c.At;
            __i = c.S0;
            c.At = __j + __i;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, __j, __i); }
            // Byte 80 of the record is set to 0xFF.
            pm.WriteU8(c.At + unchecked((ushort)0x42A4), (byte)c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 17060, c.S5); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __h = c.At;
            __g = c.S0;
            c.At = __h + __g;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, __h, __g); }
            // Byte 73 of the record is set to 0xFF.
            pm.WriteU8(c.At + unchecked((ushort)0x429D), (byte)c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 17053, c.S5); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __f = c.At;
            __e = c.S0;
            c.At = __f + __e;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, __f, __e); }
            // Byte 79 of the record receives the 0x0B loaded at 102.
            pm.WriteU8(c.At + unchecked((ushort)0x42A3), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 17059, c.V0); }
            // The offset and the index advance together. The signed test against 12 ends the loop
            // after i = 11, so it runs exactly twelve times.
            __t = c.S0;
            c.S0 = c.S0 + 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)88, c.S0, __t); }
            __s = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, __s); }
            __o = c.S1;
            c.V0 = ((int)c.S1 < 12) ? 1 : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)12, c.V0, __o); }
            if (c.V0 == 0) { break; }
            __a = c.S2;
            c.S2 = c.S2 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)12, c.S2, __a); }
        }
        __n = c.S2;
        c.S2 = c.S2 + 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)12, c.S2, __n); }
        // The second func_80015F10 call gets 0x80074674, 0 and 0x100. That is 256 bytes, room for
        // thirty-two 8-byte entries.
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        __m = c.A0;
        c.A0 = c.A0 + 18036;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)18036, c.A0, __m); }
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 0x100;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x800518E8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015F10(c, m);
        // A2 is the byte offset into both tables and steps 0, 8, …, 88.
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        uint __p, __an, __am, __ae, __ad, __ac, __ab, __aa, __z, __y, __x, __w, __v;
        while (true)
        {
            Interrupts.Poll(c, m);
            // The source entry starts at 0x80070000 − 0x7A54 + A2 = 0x800685AC + A2. Each loaded
            // value only feeds a 16-bit store, so how its upper bits are extended does not change
            // the result.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __l = c.At;
            __k = c.A2;
            c.At = __l + __k;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __l, __k); }
            c.V0 = pm.ReadU16(c.At - 0x7A54);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.At - 31316, c.V0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __j = c.At;
            __i = c.A2;
            c.At = __j + __i;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __j, __i); }
            c.V1 = pm.ReadU16(c.At - 0x7A52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.At - 31314, c.V1); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __h = c.At;
            __g = c.A2;
            c.At = __h + __g;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __h, __g); }
            c.A0 = pm.ReadU16(c.At - 0x7A50);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.At - 31312, c.A0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __f = c.At;
            __e = c.A2;
            c.At = __f + __e;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __f, __e); }
            c.A1 = pm.ReadU16(c.At - 0x7A4E);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.At - 31310, c.A1); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __d = c.At;
            __au = c.A2;
            c.At = __d + __au;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __d, __au); }
            // The four halfwords land at 0x80074674 + A2 through +6, so one 8-byte entry is copied
            // per iteration.
            pm.WriteU16(c.At + unchecked((ushort)0x4674), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 18036, c.V0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __p = c.At;
            __an = c.A2;
            c.At = __p + __an;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __p, __an); }
            pm.WriteU16(c.At + unchecked((ushort)0x4676), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.At + 18038, c.V1); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __am = c.At;
            __ar = c.A2;
            c.At = __am + __ar;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __am, __ar); }
            pm.WriteU16(c.At + unchecked((ushort)0x4678), (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.At + 18040, c.A0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            __aq = c.At;
            __ae = c.A2;
            c.At = __aq + __ae;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 6, c.At, __aq, __ae); }
            pm.WriteU16(c.At + unchecked((ushort)0x467A), (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.At + 18042, c.A1); }
            // The loop exits once A2 reaches 96, after copying entries 0–11; entries 12–31 keep
            // what the earlier call left.
            __ad = c.A2;
            c.A2 = c.A2 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)8, c.A2, __ad); }
            __ac = c.A2;
            c.V0 = ((int)c.A2 < 96) ? 1 : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)96, c.V0, __ac); }
            if (c.V0 == 0) { break; }
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        // A0 = 0 is the first argument of the first func_800514F0 call.
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        // S0 becomes 0x800743EA. It is a store target here and later the base for T0 (S0 + 486).
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        __ab = c.S0;
        c.S0 = c.S0 + 17386;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)17386, c.S0, __ab); }
        // V1 = word at 0x8006F96C; it is used as a table index at 357.
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = pm.ReadU32(c.V1 - 0x694);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1684, c.V1); }
        c.V0 = 0x1D7;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The halfword 0x1D7 goes to 0x800743EA.
        pm.WriteU16(c.S0, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0, c.V0); }
        c.V0 = 0x1FA;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // 0x1FA goes to 0x800744F2; the next two stores put 0x3A at 0x800745FA and 0xAD at
        // 0x80074652.
        pm.WriteU16(c.At + unchecked((ushort)0x44F2), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 17650, c.V0); }
        c.V0 = 0x3A;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU16(c.At + unchecked((ushort)0x45FA), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 17914, c.V0); }
        c.V0 = 0xAD;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU16(c.At + unchecked((ushort)0x4652), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 18002, c.V0); }
        c.V0 = 0x40;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // This is a single byte, 0x40, at 0x80074662.
        pm.WriteU8(c.At + unchecked((ushort)0x4662), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 18018, c.V0); }
        // V0 = 1 stays unchanged through all five byte stores at 0x80074210–0x80074214.
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4210), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16912, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4211), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16913, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4212), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16914, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4213), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16915, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4214), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16916, c.V0); }
        // Four global words are read into V0, T0, T1 and T2 ahead of the zeroing stores and are
        // written out at 373–385.
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = pm.ReadU32(c.V0 - 0x89C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2204, c.V0); }
        c.T0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        c.T0 = pm.ReadU32(c.T0 - 0x7D8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T0 - 2008, c.T0); }
        c.T1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        c.T1 = pm.ReadU32(c.T1 - 0x7B8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T1 - 1976, c.T1); }
        c.T2 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        c.T2 = pm.ReadU32(c.T2 - 0x700);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T2 - 1792, c.T2); }
        // A1 = 4 is the second argument of the first func_800514F0 call.
        c.A1 = 0x4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // Bytes 0x80074215–0x80074219 are cleared, so the ten bytes from 0x80074210 read five 1s
        // and then five 0s.
        pm.WriteU8(c.At + unchecked((ushort)0x4215), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16917, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4216), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16918, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4217), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16919, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4218), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16920, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU8(c.At + unchecked((ushort)0x4219), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 16921, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // Five words, 0x8007421C through 0x8007422C, are zeroed.
        pm.WriteU32(c.At + unchecked((ushort)0x421C), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16924, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4220), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16928, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4224), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16932, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4228), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16936, 0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x422C), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16940, 0); }
        // The index from 0x8006F96C is scaled by 4 to select a word in the table at 0x80073688.
        // With index 3 the load comes from 0x80073694. The shift and the add wrap in 32 bits.
        __m = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __m); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        __l = c.At;
        __k = c.V1;
        c.At = __l + __k;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __l, __k); }
        c.A2 = pm.ReadU32(c.At + unchecked((ushort)0x3688));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.At + 13960, c.A2); }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // V1 is reused to hold the word at 0x8006F844.
        c.V1 = pm.ReadU32(c.V1 - 0x7BC);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1980, c.V1); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The stored layout is: 0x80074234 ← [0x8006F764], 0x8007423C ← [0x8006F828], 0x80074240 ←
        // [0x8006F848], 0x80074248 ← [0x8006F900], 0x80074238 ← [0x8006F844], 0x80074230 ← the
        // table lookup. 0x80074244 is written only on the branch at 426.
        pm.WriteU32(c.At + unchecked((ushort)0x4234), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 16948, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x423C), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.At + 16956, c.T0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4240), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.At + 16960, c.T1); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4248), c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.At + 16968, c.T2); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4238), c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 16952, c.V1); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        pm.WriteU32(c.At + unchecked((ushort)0x4230), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.At + 16944, c.A2); }
        // The first call gets (0, 4, lookup value, 1); A2 still holds the value just stored at
        // 0x80074230.
        c.A3 = 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.RA = 0x80051A94;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800514F0(c, m);
        // The second call gets (5, 2, word at 0x80074234, 1). That word is re-read after the first
        // call, so any change the first call makes to it is passed on.
        c.A0 = 0x5;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.A1 = 0x2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = pm.ReadU32(c.A2 + unchecked((ushort)0x4234));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 16948, c.A2); }
        c.A3 = 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.RA = 0x80051AAC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800514F0(c, m);
        // The third call gets (8, 2, word at 0x80074238, 1), also re-read after the previous call.
        c.A0 = 0x8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.A1 = 0x2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = pm.ReadU32(c.A2 + unchecked((ushort)0x4238));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 16952, c.A2); }
        c.A3 = 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.RA = 0x80051AC4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800514F0(c, m);
        // If the saved first argument is zero, everything below is skipped and control goes
        // straight to the epilogue.
        if (c.S6 != 0)
        {
            // The count is re-read from 0x8006F900, the same global copied to 0x80074248 earlier.
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.A2 = pm.ReadU32(c.A2 - 0x700);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 1792, c.A2); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // 0x80074244 is zeroed only when the caller's argument is nonzero.
            pm.WriteU32(c.At + unchecked((ushort)0x4244), 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 16964, 0); }
            // The test is signed: a count of 0, or a word such as 0xFFFFFFFF read as −1, adds no
            // entries.
            if ((int)c.A2 <= 0)
            {
                // S1 is cleared on both branches.
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            }
            else
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                __l = c.S0;
                // T0 = 0x800743EA + 486 = 0x800745D0. T0 never advances, so every appended entry
                // reads the same two words at T0 and T0+4.
                c.T0 = c.S0 + 486;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 16, (short)486, c.T0, __l); }
                // A3 = 8 fills halfwords 4 and 6 of every new entry. A1 is the byte-pair offset
                // into the table at 0x80068644. A0 = 96 starts at entry 12, right after the twelve
                // copied entries.
                c.A3 = 0x8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A0 = 0x60;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The first halfword is the byte at 0x80068644 + A1, plus the word at T0,
                    // minus 29. For a byte of 10 and a word of 100 it is 81.
                    c.V1 = pm.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __k = c.At;
                    __j = c.A1;
                    c.At = __k + __j;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 5, c.At, __k, __j); }
                    c.V0 = pm.ReadU8(c.At - 0x79BC);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    __i = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, __i); }
                    __h = c.V0;
                    __g = c.V1;
                    c.V0 = __h + __g;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __h, __g); }
                    __f = c.V0;
                    c.V0 = c.V0 - 29;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-29, c.V0, __f); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __e = c.At;
                    __d = c.A0;
                    c.At = __e + __d;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __e, __d); }
                    // Only the low 16 bits of the sum reach the entry's first halfword.
                    pm.WriteU16(c.At + unchecked((ushort)0x4674), (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 18036, c.V0); }
                    // The second halfword uses the next byte, 0x80068645 + A1, with the word at
                    // T0+4, and subtracts 28 instead of 29.
                    c.V1 = pm.ReadU32(c.T0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 4, c.V1); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __au = c.At;
                    __p = c.A1;
                    c.At = __au + __p;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 5, c.At, __au, __p); }
                    c.V0 = pm.ReadU8(c.At - 0x79BB);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    __an = c.A1;
                    // A1 advances by one byte pair per entry.
                    c.A1 = c.A1 + 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2, c.A1, __an); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __am = c.At;
                    __ar = c.A0;
                    c.At = __am + __ar;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __am, __ar); }
                    pm.WriteU16(c.At + unchecked((ushort)0x4678), (ushort)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.At + 18040, c.A3); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __aq = c.At;
                    __ae = c.A0;
                    c.At = __aq + __ae;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __aq, __ae); }
                    pm.WriteU16(c.At + unchecked((ushort)0x467A), (ushort)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.At + 18042, c.A3); }
                    __ad = c.V0;
                    __ac = c.V1;
                    c.V0 = __ad + __ac;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __ad, __ac); }
                    __ab = c.V0;
                    c.V0 = c.V0 - 28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-28, c.V0, __ab); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    __aa = c.At;
                    __z = c.A0;
                    c.At = __aa + __z;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __aa, __z); }
                    // The entry's second halfword is written after halfwords 4 and 6, so the order
                    // of stores within an entry differs from its layout.
                    pm.WriteU16(c.At + unchecked((ushort)0x4676), (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At + 18038, c.V0); }
                    // S1 was incremented earlier in the iteration, so a positive count n gives
                    // exactly n entries. For n = 3 they go to 0x800746D4, 0x800746DC and
                    // 0x800746E4, and bytes 0x80068644–0x80068649 are read. A count of 20 reaches
                    // the block's last entry at offset 248.
                    __y = c.S1;
                    __x = c.A2;
                    c.V0 = ((int)__y < (int)__x) ? 1 : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 6, c.V0, __y, __x); }
                    if (c.V0 == 0) { break; }
                    __w = c.A0;
                    c.A0 = c.A0 + 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, __w); }
                }
                // The increment also runs on exit, leaving A0 at 96 + 8·count; nothing below reads
                // A0.
                __v = c.A0;
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, __v); }
            }
        }
        // RA and S6–S0 are reloaded from the same slots the prologue used, so the caller's
        // registers come back intact.
        c.RA = pm.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52, c.RA); }
        c.S6 = pm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48, c.S6); }
        c.S5 = pm.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44, c.S5); }
        c.S4 = pm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40, c.S4); }
        c.S3 = pm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
        c.S2 = pm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
        c.S1 = pm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
        c.S0 = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
        // Releasing the 56-byte frame returns SP to its value on entry.
        __t = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, __t); }
        return;
    }
}
