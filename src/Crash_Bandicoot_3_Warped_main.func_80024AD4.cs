/*
 * Runs one step of a countdown kept in emulated PlayStation memory, using two memory blocks based
 * at 0x8005C634 (0x80060000 plus the signed 0xC634) and 0x80065C90 (0x80060000 plus 23696). It
 * snapshots four words into a stack record, builds a second record from func_800142B4 and a table
 * lookup, and passes both to func_8002616C. The sign of that call's result picks which helper
 * chain runs. While the counter at 0x8005C634+116 is nonzero, it blends three words toward targets
 * from func_80028740, writes them to 0x80065C90+96..104 and decrements the counter. The finishing
 * step stores 16 at 0x8005C634 and calls func_80025070.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024AD4(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory, or it throws InvalidCastException. Callees still
        // receive the original m.
        var psx = (PSMemory)m;
        // These temporaries hold operand values from before a register is overwritten, so each
        // PgxpCpu call sees both the old inputs and the new result.
        uint t0; uint t1; uint t2; uint t3; uint t4; uint t5; uint t6; uint t7; uint t8; uint t9;
        uint t10; uint t11; uint t12;

        // The frame is 160 bytes. S0, S1, S2 and RA are saved at SP+144..156, and SP+16 and SP+20
        // carry the fifth and sixth arguments of calls that take more than four.
        t8 = c.SP;
        c.SP = c.SP - 160;
        // Every PgxpCpu mirror uses MIPS register numbers: 29 SP, 31 RA, 16 to 18 S0 to S2, 2 to 3
        // V0 to V1, 4 to 7 A0 to A3. Each mirror runs only when Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-160)), c.SP, t8);
        psx.WriteU32(c.SP + 152, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152, c.S2);
        // S2 keeps the incoming A0 for the whole function. It is passed on to func_8002616C,
        // func_80026464 and func_80025188.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psx.WriteU32(c.SP + 148, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148, c.S1);
        t0 = c.V0;
        // (short)0xC634 is -0x39CC, so S1 becomes 0x8005C634. The same base is rebuilt into S0
        // later and addressed again near the end.
        c.S1 = c.V0 + unchecked((uint)(short)0xC634);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)0xC634), c.S1, t0);
        t1 = c.S1;
        // This sets up the func_800142B4 call with A0 = base+312, A1 = 1 and A2 = 0. A3 and T0 are
        // loaded just below.
        c.A0 = c.S1 + 312;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x0138), c.A0, t1);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psx.WriteU32(c.SP + 144, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144, c.S0);
        t2 = c.V0;
        // S0 becomes 0x80065C90. The same address is rebuilt with 0x5C90 further down, and the
        // literals 23908 and 23792 are this base plus 212 and plus 96.
        c.S0 = c.V0 + 23696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)23696), c.S0, t2);
        psx.WriteU32(c.SP + 156, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156, c.RA);
        // The words at +204, +212 and +224 of the second block, plus the word at 0x8005C634+324,
        // are stored at SP+24..36. This four-word record is later passed as A0 = SP+24.
        c.V0 = psx.ReadU32(c.S0 + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 204, c.V0);
        c.V1 = psx.ReadU32(c.S0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 212, c.V1);
        c.A3 = psx.ReadU32(c.S0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 224, c.A3);
        c.T0 = psx.ReadU32(c.S1 + 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 324, c.T0);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        psx.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        psx.WriteU32(c.SP + 28, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28, c.V1);
        psx.WriteU32(c.SP + 32, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 32, c.A3);
        psx.WriteU32(c.SP + 36, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 36, c.T0);
        c.RA = 0x80024B2C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The result is the first word of a second four-word record at SP+40..52.
        func_800142B4(c, m);
        psx.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
        // The word is read from result + (3*idx + inner)*4 + 16, where idx is the word at
        // 0x8005C634+316 and inner is the word at offset 388 of the object pointed to by
        // result+16. For example, idx 2 and inner 1 give (6+1)*4 = 28, so the read is at
        // result+44.
        c.A1 = psx.ReadU32(c.S1 + 316);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 316, c.A1);
        c.A0 = psx.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 16, c.A0);
        t3 = c.A1;
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t3);
        c.A0 = psx.ReadU32(c.A0 + 388);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 388, c.A0);
        t4 = c.V1;
        t5 = c.A1;
        c.V1 = t4 + t5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t4, t5);
        t6 = c.V1;
        t7 = c.A0;
        c.V1 = t6 + t7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t6, t7);
        t9 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t9);
        t10 = c.V0;
        t11 = c.V1;
        c.V0 = t10 + t11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t10, t11);
        c.V0 = psx.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        c.V1 = psx.ReadU32(c.S0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 212, c.V1);
        // The looked-up word goes to SP+44 on both branches. If it equals the word at
        // 0x80065C90+212, A0 takes the word at +224 of that block; otherwise it takes the word at
        // 0x8005C634+320. Either way, A0 ends up at SP+48.
        if (c.V1 != c.V0) goto L0;
        psx.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
        c.A0 = psx.ReadU32(c.S0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 224, c.A0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        goto L1;
        L0:
        psx.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
        c.A0 = psx.ReadU32(c.S1 + 320);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 320, c.A0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        L1:
        t12 = c.V0;
        // From here on, S0 holds 0x8005C634, and the later reads at +116..+132 depend on it
        // surviving the calls.
        c.S0 = c.V0 + unchecked((uint)(short)0xC634);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0xC634), c.S0, t12);
        c.V0 = psx.ReadU32(c.S0 + 320);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 320, c.V0);
        // SP+52 becomes 1 when the word at 0x8005C634+320 is nonzero, and 2 when it is zero.
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 == 0) goto L2;
        psx.WriteU32(c.SP + 48, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 48, c.A0);
        goto L3;
        L2:
        psx.WriteU32(c.SP + 48, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 48, c.A0);
        c.V1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        L3:
        t0 = c.SP;
        // func_8002616C receives the SP+40 record, S2, the slot addresses SP+128 and SP+132, and
        // SP+136 as a fifth argument. Those three slots are read back after the call.
        c.A0 = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)40), c.A0, t0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        t1 = c.SP;
        c.A2 = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)128), c.A2, t1);
        t2 = c.SP;
        c.A3 = c.SP + 132;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)132), c.A3, t2);
        t4 = c.SP;
        c.V0 = c.SP + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)136), c.V0, t4);
        psx.WriteU32(c.SP + 52, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 52, c.V1);
        psx.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x80024BB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002616C(c, m);
        // The counter at 0x8005C634+116 picks the path: nonzero continues at L4 with blending, and
        // zero jumps to L18.
        c.V1 = psx.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
        if (c.V1 != 0) goto L4;
        // S1 is set on both branches. It holds the call's signed result, whose sign later selects
        // one of three cases.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        goto L18;
        L4:
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = psx.ReadU32(c.V0 + 23908);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 23908, c.V1);
        c.V0 = psx.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44, c.V0);
        // S0 ends as 1 when the word at 0x80065C90+212 (the address 0x80060000+23908) equals the
        // looked-up word at SP+44, and as 2 otherwise. This flag becomes the sixth argument of
        // func_80026464.
        if (c.V1 == c.V0) goto L5;
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        goto L6;
        L5:
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.S0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        L6:
        if ((long)(int)c.S1 <= 0) goto L7;
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = psx.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 132, c.A2);
        c.V0 = psx.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 136, c.V0);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        goto L10;
        L7:
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        if ((long)(int)c.S1 >= 0) goto L9;
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = psx.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 128, c.A2);
        c.V0 = psx.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 136, c.V0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        L10:
        psx.WriteU32(c.SP + 20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
        psx.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x80024C18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80026464(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        goto L11;
        L9:
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.T2 = psx.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 24, c.T2);
        c.T3 = psx.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 28, c.T3);
        c.T4 = psx.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 32, c.T4);
        c.T5 = psx.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 36, c.T5);
        psx.WriteU32(c.SP + 40, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
        psx.WriteU32(c.SP + 44, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 44, c.T3);
        psx.WriteU32(c.SP + 48, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 48, c.T4);
        psx.WriteU32(c.SP + 52, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 52, c.T5);
        L11:
        t0 = c.SP;
        // func_80028740 gets A0 = the SP+44 word, A1 = the SP+48 word, A2 = SP+88, A3 = 0 and a
        // zero fifth argument. Afterwards, SP+88, SP+92 and SP+96 are read as the blend targets.
        c.A2 = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)88), c.A2, t0);
        psx.WriteU32(c.SP + 16, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
        c.A0 = psx.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44, c.A0);
        c.A1 = psx.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 48, c.A1);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x80024C58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80028740(c, m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80060000 - 14680 is 0x8005C6A8, which is 0x8005C634+116, the same counter. V1 becomes
        // 256 divided by the counter as signed values; a counter of 4 gives 64.
        c.V1 = psx.ReadU32(c.V0 - 14680);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 14680, c.V1);
        c.V0 = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        t2 = c.V0;
        t3 = c.V1;
        // A zero divisor leaves LO and HI unchanged, and Bios.Break is called right after.
        if (t3 != 0) { if (t2 == 0x80000000u && t3 == 0xFFFFFFFFu) { c.LO=0x80000000u; c.HI=0; } else { c.LO=(uint)((int)t2/(int)t3); c.HI=(uint)((int)t2%(int)t3); } }
        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, t2, t3, true);
        if (c.V1 == 0) { Bios.Break(c, m); }
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.V1 == c.At) goto L12;
        c.At = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        goto L13;
        L12:
        c.At = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (c.V0 != c.At) goto L13;
        { Bios.Break(c, m); }
        L13:
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // A nonzero S1 makes func_80025CE8 fill SP+72..80 using S0 and 256/counter, and those
        // words become the arguments of func_800215E8. A zero S1 uses the words at +204, +212 and
        // +224 of 0x80065C90 instead.
        if (c.S1 == 0) goto L14;
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        t1 = c.SP;
        c.A2 = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, t1);
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        c.RA = 0x80024CA8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025CE8(c, m);
        c.A0 = psx.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72, c.A0);
        c.A1 = psx.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76, c.A1);
        c.A2 = psx.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80, c.A2);
        goto L15;
        L14:
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t1 = c.V0;
        c.V0 = c.V0 + unchecked((uint)(short)0x5C90);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5C90), c.V0, t1);
        c.A0 = psx.ReadU32(c.V0 + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 204, c.A0);
        c.A1 = psx.ReadU32(c.V0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 212, c.A1);
        c.A2 = psx.ReadU32(c.V0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 224, c.A2);
        L15:
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x80024CD8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        c.S0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        t0 = c.S0;
        c.S0 = c.S0 + unchecked((uint)(short)0xC634);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xC634), c.S0, t0);
        // The factor is f = ((total - (counter - 1)) << 10) / total, where total is the word at
        // 0x8005C634+120. With total 8 and counter 3, the numerator is 6 << 10 = 6144 and f = 768.
        // A counter of 1 gives 1024.
        c.V0 = psx.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
        c.V1 = psx.ReadU32(c.S0 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120, c.V1);
        t1 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t1);
        t2 = c.V1;
        t3 = c.V0;
        c.V0 = t2 - t3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t2, t3);
        t4 = c.V0;
        c.V0 = c.V0 << 10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t4);
        t6 = c.V0;
        t7 = c.V1;
        if (t7 != 0) { if (t6 == 0x80000000u && t7 == 0xFFFFFFFFu) { c.LO=0x80000000u; c.HI=0; } else { c.LO=(uint)((int)t6/(int)t7); c.HI=(uint)((int)t6%(int)t7); } }
        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, t6, t7, true);
        // This division by total has the same guard: a zero total leaves LO and HI unchanged and
        // calls Bios.Break.
        if (c.V1 == 0) { Bios.Break(c, m); }
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.V1 == c.At) goto L16;
        c.At = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        goto L17;
        L16:
        c.At = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (c.V0 != c.At) goto L17;
        { Bios.Break(c, m); }
        L17:
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // Each of three components becomes start + (((target - start) * f) >> 10). The starts are
        // at 0x8005C634+124/128/132 and the targets at SP+88/92/96. For example, start 100, target
        // 300 and f 768 give (200*768) >> 10 = 150, so the result is 250.
        c.A2 = psx.ReadU32(c.S0 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 124, c.A2);
        c.V0 = psx.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        t2 = c.V0;
        t3 = c.A2;
        c.V0 = t2 - t3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, t2, t3);
        t4 = c.V0;
        t5 = c.V1;
        // Only LO is taken through Mflo, so the product keeps just its low 32 bits before the
        // arithmetic right shift by 10.
        c.LO = (uint)((int)t4 * (int)t5); c.HI = (uint)(((long)(int)t4 * (long)(int)t5) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t4, t5, true);
        c.A3 = psx.ReadU32(c.S0 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 128, c.A3);
        c.V0 = psx.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92, c.V0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        t7 = c.V0;
        t8 = c.A3;
        c.V0 = t7 - t8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, t7, t8);
        t9 = c.V0;
        t10 = c.V1;
        c.LO = (uint)((int)t9 * (int)t10); c.HI = (uint)(((long)(int)t9 * (long)(int)t10) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t9, t10, true);
        c.A1 = psx.ReadU32(c.S0 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 132, c.A1);
        c.V0 = psx.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 96, c.V0);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        t11 = c.V0;
        t12 = c.A1;
        c.V0 = t11 - t12;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, t11, t12);
        t0 = c.V0;
        t1 = c.V1;
        c.LO = (uint)((int)t0 * (int)t1); c.HI = (uint)(((long)(int)t0 * (long)(int)t1) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t0, t1, true);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t2 = c.T0;
        c.V0 = (uint)((int)c.T0 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 10, c.V0, t2);
        t3 = c.V0;
        t4 = c.A2;
        c.V0 = t3 + t4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t3, t4);
        // The first blended value goes to 0x80060000+23792, which is 0x80065C90+96. V1 is then set
        // to that same address, so the +4 and +8 stores land at +100 and +104.
        psx.WriteU32(c.V1 + 23792, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 23792, c.V0);
        t5 = c.V1;
        c.V1 = c.V1 + unchecked((uint)(short)0x5CF0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x5CF0), c.V1, t5);
        t6 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 10, c.V0, t6);
        t7 = c.V0;
        t8 = c.A3;
        c.V0 = t7 + t8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t7, t8);
        psx.WriteU32(c.V1 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
        c.T6 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
        t10 = c.T6;
        c.V0 = (uint)((int)c.T6 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 14, 10, c.V0, t10);
        t11 = c.V0;
        t12 = c.A1;
        c.V0 = t11 + t12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t11, t12);
        psx.WriteU32(c.V1 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
        c.RA = 0x80024D9C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80025188 receives S2 as A0, on this path and on the counter-zero path.
        func_80025188(c, m);
        // The counter is decremented and stored on both branches. When it reaches zero (for
        // example, 1 becomes 0), control goes to L20 to finish; otherwise the function returns.
        c.V0 = psx.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
        t3 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t3);
        if (c.V0 == 0) goto L19;
        psx.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        goto L27;
        L19:
        psx.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        goto L20;
        L18:
        if ((long)(int)c.S1 > 0) goto L22;
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        goto L23;
        L22:
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = psx.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 132, c.A2);
        c.V0 = psx.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 136, c.V0);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        goto L24;
        L23:
        if ((long)(int)c.S1 < 0) goto L25;
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        goto L21;
        L25:
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.A2 = psx.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 128, c.A2);
        c.V0 = psx.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 136, c.V0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        L24:
        psx.WriteU32(c.SP + 20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
        psx.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x80024DFC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80026464(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        L21:
        t0 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, t0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        t1 = c.SP;
        c.A2 = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, t1);
        c.A3 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x80024E14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025CE8(c, m);
        c.A0 = psx.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72, c.A0);
        c.A1 = psx.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76, c.A1);
        c.A2 = psx.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80, c.A2);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x80024E28;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x80024E30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025188(c, m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // If the word at 0x80065C90+212 no longer equals the SP+44 word, the function returns
        // without the finishing step.
        c.V1 = psx.ReadU32(c.V0 + 23908);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 23908, c.V1);
        c.V0 = psx.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44, c.V0);
        if (c.V1 != c.V0) goto L27;
        L20:
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = psx.ReadU32(c.V0 + 23908);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 23908, c.A0);
        t4 = c.V1;
        c.V0 = c.V1 + unchecked((uint)(short)0xC634);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xC634), c.V0, t4);
        c.A1 = psx.ReadU32(c.V0 + 320);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 320, c.A1);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psx.WriteU32(c.V1 + unchecked((uint)(short)0xC634), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + unchecked((uint)(short)0xC634), c.V0);
        c.RA = 0x80024E68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025070(c, m);
        L27:
        c.RA = psx.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156, c.RA);
        c.S2 = psx.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152, c.S2);
        c.S1 = psx.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148, c.S1);
        c.S0 = psx.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144, c.S0);
        t0 = c.SP;
        c.SP = c.SP + 160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)160), c.SP, t0);
    }
}
