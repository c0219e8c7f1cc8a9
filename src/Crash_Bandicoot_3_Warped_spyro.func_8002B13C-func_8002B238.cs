using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B13C(CpuContext c, IMemory m) {
        // The cast assumes every caller passes a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        // -- Prologue: stack frame setup --
        uint p0 = c.SP;
        // This reserves a 24-byte frame whose only used slot holds the caller's return address at
        // SP+16. Every exit path must add the 24 bytes back, or the caller sees a shifted stack.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, p0);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // :0000: addiu $a0, $zero, 0
        c.A0 = (uint)0 + unchecked((uint)(short)0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // :0004: jal 0x80053d34
        c.RA = 2147660108u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This callee's A0 argument is zero. The stores after it run only once it returns.
        func_80053D34(c, m);
        // :0008: addiu $v0, $zero, 0xa
        c.V0 = (uint)0 + unchecked((uint)(short)10);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // :000c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0010: sw $v0, -0x814($at)
        mem.WriteU32(c.At - 2068u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068u, c.V0);
        // :0014: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0018: sw $zero, -0x964($at)
        mem.WriteU32(c.At - 2404u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2404u, (uint)0);
        // :001c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0020: sw $zero, -0x730($at)
        mem.WriteU32(c.At - 1840u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1840u, (uint)0);
        // :0024: addiu $a0, $zero, 0
        c.A0 = (uint)0 + unchecked((uint)(short)0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // :0028: jal 0x80047e1c
        c.RA = 2147660144u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80047E1C(c, m);
        // If the callee returned with a different RA, execution has been redirected elsewhere.
        // This routine must not continue with its remaining steps or its epilogue, so it returns
        // straight away.
        if (c.RA != unchecked((uint)(0x8002B170))) return;
        // :002c: addiu $a0, $zero, 0
        c.A0 = (uint)0 + unchecked((uint)(short)0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // :0030: jal 0x8003bbf0
        c.RA = 2147660152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This target is reached through the dispatcher by address rather than by a direct C#
        // call. The same RA check follows it.
        Dispatcher.Call(c, m, 2147728368u);
        if (c.RA != unchecked((uint)(0x8002B178))) return;
        // -- Epilogue: restore RA --
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        // :0034: addiu $sp, $sp, 0x18
        uint p1 = c.SP;
        c.SP = unchecked(c.SP + (uint)(short)24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, p1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B188(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // -- Prologue: stack frame setup --
        uint p0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, p0);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // :0000: jal 0x80055e88
        c.RA = 2147660184u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // All stores below happen after this call, so they overwrite anything the callee left at
        // the same addresses.
        func_80055E88(c, m);
        // :0004: lui $v0, 0x6666
        c.V0 = unchecked((uint)0x6666) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // :0008: ori $v0, $v0, 0x6667
        uint p2 = c.V0;
        // V0 now holds 0x66666667. Multiplying by it and taking HI >> 2 gives a signed divide by
        // 10 without a divide instruction.
        c.V0 = c.V0 | 26215u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)26215), c.V0, p2);
        // :000c: lui $v1, 0x8000
        c.V1 = unchecked((uint)0x8000) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // :0010: lui $a0, 0x8007
        c.A0 = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // :0014: lw $a0, -0x68c($a0)
        uint b1 = c.A0;
        c.A0 = mem.ReadU32(b1 - 1676u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, b1 - 1676u, c.A0);
        // :0018: ori $v1, $v1, 0x12
        uint p3 = c.V1;
        c.V1 = c.V1 | 18u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)18), c.V1, p3);
        // :001c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0020: sw $zero, -0x784($at)
        mem.WriteU32(c.At - 1924u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1924u, (uint)0);
        // :0024: mult $a0, $v0
        uint a0 = c.A0;
        uint v2 = c.V0;
        // Both operands are sign-extended to 64 bits, matching the signed mult. Only the upper 32
        // bits (HI) are used, and they are read back far below. Nothing in between writes HI or
        // LO.
        ulong p4 = (ulong)(long)(int)a0 * (ulong)(long)(int)v2;
        c.LO = unchecked((uint)p4);
        c.HI = unchecked((uint)(p4 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, a0, v2, true);
        // :0028: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :002c: sw $zero, -0x944($at)
        mem.WriteU32(c.At - 2372u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2372u, (uint)0);
        // :0030: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0034: sw $v1, 0x30f8($at)
        mem.WriteU32(c.At + 12536u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 12536u, c.V1);
        // :0038: addiu $v0, $zero, -0x1
        c.V0 = (uint)0 + unchecked((uint)(short)-1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // :003c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0040: sw $v0, -0x880($at)
        mem.WriteU32(c.At - 2176u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2176u, c.V0);
        // :0044: addiu $v0, $zero, 0x1
        c.V0 = (uint)0 + unchecked((uint)(short)1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // :0048: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :004c: sw $a0, -0x73c($at)
        mem.WriteU32(c.At - 1852u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 1852u, c.A0);
        // :0050: sra $a0, $a0, 31
        uint p5 = c.A0;
        // This gives -1 for a negative loaded value and 0 otherwise. It is used to correct the
        // quotient toward zero.
        c.A0 = unchecked((uint)((int)c.A0 >> 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, p5);
        // :0054: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0058: sw $v0, -0x814($at)
        mem.WriteU32(c.At - 2068u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068u, c.V0);
        // :005c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0060: sw $v0, -0x920($at)
        mem.WriteU32(c.At - 2336u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2336u, c.V0);
        // :0064: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0068: sw $v0, -0x940($at)
        mem.WriteU32(c.At - 2368u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2368u, c.V0);
        // :006c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0070: sw $v0, -0x850($at)
        mem.WriteU32(c.At - 2128u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2128u, c.V0);
        // :0074: mfhi $a1
        c.A1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
        // :0078: sra $v1, $a1, 2
        uint p6 = c.A1;
        c.V1 = unchecked((uint)((int)c.A1 >> 2));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 2, c.V1, p6);
        // :007c: subu $v1, $v1, $a0
        uint p7 = c.V1;
        uint a02 = c.A0;
        // Subtracting the sign (-1) adds 1 to a negative quotient, so the result truncates toward
        // zero. For example, -25 gives HI>>2 = -3, which becomes -2.
        c.V1 = unchecked(p7 - a02);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, p7, a02);
        // :0080: sll $v0, $v1, 2
        uint p8 = c.V1;
        // The quotient times 4, plus itself, times 2, is the quotient times 10. The word at -0x734
        // therefore holds the loaded value truncated to a multiple of 10. For example, 1234
        // becomes 1230 and -25 becomes -20.
        c.V0 = unchecked(c.V1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, p8);
        // :0084: addu $v0, $v0, $v1
        uint p9 = c.V0;
        uint v12 = c.V1;
        c.V0 = unchecked(p9 + v12);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p9, v12);
        // :0088: sll $v0, $v0, 1
        uint p10 = c.V0;
        c.V0 = unchecked(c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, p10);
        // :008c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0090: sw $v0, -0x734($at)
        mem.WriteU32(c.At - 1844u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1844u, c.V0);
        // -- Epilogue: restore RA --
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        // :0094: addiu $sp, $sp, 0x18
        uint p11 = c.SP;
        c.SP = unchecked(c.SP + (uint)(short)24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, p11);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B238(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // -- Prologue: stack frame setup --
        uint p0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, p0);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // :0000: or $s0, $a0, $zero
        c.S0 = c.A0 | 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // :0004: beqz $s0
        if (c.S0 == unchecked((uint)0)) {
            // :0008: sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        } else {
            // :000c: sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // :0010: jal 0x80053d34
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147660372u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053D34(c, m);
        }
        // :0014: addiu $a1, $zero, 0x0
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // :0018: lui $v0, 0x8007
        c.V0 = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // :001c: lw $v0, 0x247c($v0)
        c.V0 = mem.ReadU32(c.V0 + 9340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
        // :0020: addiu $a2, $zero, 0x10
        c.A2 = (uint)0 + unchecked((uint)(short)16);
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // :0024: lbu $a0, 0x2c($v0)
        c.A0 = mem.ReadU8(c.V0 + 44u);
        // The tracker holds no precise value for a byte load, so it drops what it had for A0.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // :0028: addiu $a3, $zero, 0x0
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // :002c: jal 0x80052c84
        c.RA = 2147660400u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80052C84(c, m);
        // :0030: lui $v0, 0x2aaa
        c.V0 = unchecked((uint)0x2AAA) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // :0034: lui $v1, 0x8007
        c.V1 = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // :0038: lw $v1, -0x694($v1)
        c.V1 = mem.ReadU32(c.V1 - 1684u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1684u, c.V1);
        // :003c: ori $v0, $v0, 0xaaab
        uint p1 = c.V0;
        // V0 now holds 0x2AAAAAAB. HI of a value times this constant, minus the value's sign, is
        // that value divided by 6, truncated toward zero.
        c.V0 = c.V0 | 43691u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)43691), c.V0, p1);
        // :0040: mult $v1, $v0
        uint v12 = c.V1;
        uint v02 = c.V0;
        ulong p2 = (ulong)(long)(int)v12 * (ulong)(long)(int)v02;
        c.LO = unchecked((uint)p2);
        c.HI = unchecked((uint)(p2 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, v12, v02, true);
        // :0044: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0048: sw $zero, -0x820($at)
        mem.WriteU32(c.At - 2080u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2080u, (uint)0);
        // :004c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0050: sw $zero, -0x91c($at)
        mem.WriteU32(c.At - 2332u, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2332u, (uint)0);
        // :0054: addiu $v0, $zero, 0x3
        c.V0 = (uint)0 + unchecked((uint)(short)3);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // :0058: sra $v1, $v1, 31
        uint v13 = c.V1;
        c.V1 = unchecked((uint)((int)c.V1 >> 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, v13);
        // :005c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0060: sw $v0, -0x814($at)
        mem.WriteU32(c.At - 2068u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068u, c.V0);
        // :0064: mfhi $t0
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        // :0068: subu $v1, $t0, $v1
        uint t02 = c.T0;
        uint v14 = c.V1;
        // This stores the loaded value divided by 6 at -0x8A8. For example, 20 gives 3 and -20
        // gives -3.
        c.V1 = unchecked(t02 - v14);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, t02, v14);
        // :006c: lui $at, 0x8007
        c.At = unchecked((uint)0x8007) << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // :0070: sw $v1, -0x8a8($at)
        mem.WriteU32(c.At - 2216u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 2216u, c.V1);
        // :0074: beqz $s0
        if (c.S0 != unchecked((uint)0)) {
            // :0078: lui $at, 0x8007
            c.At = unchecked((uint)0x8007) << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // :007c: sw $zero, -0x730($at)
            mem.WriteU32(c.At - 1840u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1840u, (uint)0);
        }
        // :0080: lw $ra, 0x14($sp)
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        // :0084: lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // -- Epilogue: restore RA --
        // :0088: jr $ra
        // :008c: addiu $sp, $sp, 0x18
        uint p3 = c.SP;
        c.SP = unchecked(c.SP + (uint)(short)24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, p3);
    }
}
