namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Auto-generated from function 8004BAF8 in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 136 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BAF8(CpuContext c, IMemory m)
    {
        // Frame layout: 24 bytes, with S0 saved at SP+16 and RA at SP+20. Both are restored from
        // those slots before returning, so the two stores and two loads must keep matching
        // offsets.
        var ps1 = (PSMemory)m;
        // addiu $sp, $sp, -0x18
        uint _s0 = c.SP;
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _s0);
        }
        // sw $s0, 0x10($sp)
        ps1.WriteU32(unchecked(c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // lui $s0, 0x8006
        c.S0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        // addiu $s0, $s0, -0x1d38
        var _s1 = c.S0;
        // 0x80060000 + (-0x1D38) = 0x8005E2C8. The halfword here is the done-flag for this
        // one-time setup, and S0 keeps this base address for the whole routine.
        c.S0 = unchecked(c.S0 + (unchecked((uint)(((long)(short)-0x1d38)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, unchecked((short)(-0x1d38)), c.S0, _s1);
        }
        // sw $ra, 0x14($sp)
        ps1.WriteU32(unchecked(c.SP + 20u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        // lhu $v0, 0x0($s0)
        c.V0 = ps1.ReadU16(unchecked(c.S0 + 0u));
        // The shadow-tracking calls only mirror each register or memory operation. They must keep
        // the same register numbers and values as the real operation, or the tracked state drifts
        // from the real one.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S0 + 0u, c.V0);
        }
        // bnez $v0
        if (c.V0 == 0u)
        {
            // addiu $a0, $s0, 0x38
            var _a0 = c.S0;
            // A0 = 0x8005E2C8 + 0x38 = 0x8005E300, the argument for func_8004BBDC.
            c.A0 = unchecked(c.S0 + (unchecked((uint)(((long)(short)0x38)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 16, unchecked((short)(0x38)), c.A0, _a0);
            }
            // jal 0x8004BBDC
            c.RA = 0x8004BB24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The critical section this routine leaves at the end is expected to be entered by
            // this call. Keep it before the flag and table writes so those writes happen inside
            // it.
            func_8004BBDC(c, ps1);
            // lui $a0, 0x8006
            c.A0 = (unchecked((uint)(0x8006u << 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // lw $a0, -0xca8($a0)
            c.A0 = ps1.ReadU32(unchecked(c.A0 + (unchecked((uint)((long)(short)-0xca8)))));
            // This loads a pointer stored at 0x80060000 - 0xCA8 = 0x8005F358, not a value. The
            // halfword read next is written through it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 + (unchecked((uint)((long)(short)-0xca8))), c.A0);
            }
            // lui $v1, 0x8006
            c.V1 = (unchecked((uint)(0x8006u << 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // lhu $v1, -0x1d06($v1)
            c.V1 = ps1.ReadU16(unchecked(c.V1 + unchecked((uint)((long)(short)-0x1d06))));
            // This reads the halfword at 0x8005E2FA.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V1 + unchecked((uint)((long)(short)-0x1d06)), c.V1);
            }
            // li $v0, 0x1
            c.V0 = (unchecked((uint)(((long)(short)0x1u))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // sh $v0, 0x0($s0)
            ps1.WriteU16(unchecked(c.S0 + 0u), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 0u, c.V0);
            }
            // sh $v1, 0x0($a0)
            ps1.WriteU16(unchecked(c.A0 + 0u), unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.A0 + 0u, c.V1);
            }
            // lui $v1, 0x8006
            c.V1 = (unchecked((uint)(0x8006u << 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // lw $v1, -0xca4($v1)
            c.V1 = ps1.ReadU32(unchecked(c.V1 + unchecked((uint)((long)(short)-0xca4))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 + unchecked((uint)((long)(short)-0xca4)), c.V1);
            }
            // lui $v0, 0x8006
            c.V0 = (unchecked((uint)(0x8006u << 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // lw $v0, -0x1d04($v0)
            c.V0 = ps1.ReadU32(unchecked(c.V0 + unchecked((uint)((long)(short)-0x1d04))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + unchecked((uint)((long)(short)-0x1d04)), c.V0);
            }
            // sw $v0, 0x0($v1)
            ps1.WriteU32(unchecked(c.V1 + 0u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 0u, c.V0);
            }
            // jal ExitCriticalSection
            c.RA = 0x8004BB60u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // ExitCriticalSection is reached only on the first-time path, so a repeated call never
            // leaves a section it did not enter.
            ExitCriticalSection_main(c, ps1);
            // move $v0, $s0
            c.V0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 16, c.V0);
            }
        }
        else
        {
            // move $v0, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // lw $ra, 0x14($sp)
        c.RA = ps1.ReadU32(unchecked(c.SP + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        // lw $s0, 0x10($sp)
        c.S0 = ps1.ReadU32(unchecked(c.SP + 16u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // jr $ra
        // addiu $sp, $sp, 0x18
        var _s4 = c.SP;
        c.SP = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _s4);
        }
        return;
    }

    /// <summary>
    /// Auto-generated from function 8004BB80 in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 44 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BB80(CpuContext c, IMemory m)
    {
        // Clears A1 consecutive 32-bit words starting at A0. A1 is the word count, not a byte
        // count. With A1 = 0 nothing is written. A1 is treated as unsigned, so every nonzero value
        // writes exactly A1 words.
        var ps1 = (PSMemory)m;
        // addiu $sp, $sp, -0x8
        uint _s0 = c.SP;
        c.SP = unchecked(c.SP - 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-8), c.SP, _s0);
        }
        // beqz $a1
        if (c.A1 == 0u)
        {
            // addiu $v0, $a1, -0x1
            var _v0 = c.A1;
            // On the zero-count path only V0 is set (to 0xFFFFFFFF), and A0 is left unchanged.
            c.V0 = unchecked(c.A1 + (unchecked((uint)(((long)(short)-0x1)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, unchecked((short)(-0x1)), c.V0, _v0);
            }
        }
        else
        {
            // addiu $v0, $a1, -0x1
            var _v1 = c.A1;
            c.V0 = unchecked(c.A1 + (unchecked((uint)(((long)(short)-0x1)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, unchecked((short)(-0x1)), c.V0, _v1);
            }
            // addiu $v1, $zero, -0x1
            c.V1 = (unchecked((uint)((long)(short)-0x1)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            while (true)
            {
                // Pending interrupts are polled on every pass, so a long clear still lets handlers
                // run between writes.
                Interrupts.Poll(c, m);
                // sw $zero, 0x0($a0)
                ps1.WriteU32(unchecked(c.A0 + 0u), 0x0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 + 0u, 0x0u);
                }
                // addiu $v0, $v0, -0x1
                var _v2 = c.V0;
                c.V0 = unchecked(c.V0 + (unchecked((uint)(((long)(short)-0x1)))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-0x1)), c.V0, _v2);
                }
                // bne $v0, $v1
                if (c.V0 == c.V1) break;
                // addiu $a0, $a0, 0x4
                var _a0 = c.A0;
                c.A0 = unchecked(c.A0 + (unchecked((uint)(((long)(short)0x4)))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)(0x4)), c.A0, _a0);
                }
            }
            // addiu $a0, $a0, 0x4
            var _a1 = c.A0;
            c.A0 = unchecked(c.A0 + (unchecked((uint)(((long)(short)0x4)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, unchecked((short)(0x4)), c.A0, _a1);
            }
        }
        // addiu $sp, $sp, 0x8
        var _s1 = c.SP;
        c.SP = unchecked(c.SP + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)8), c.SP, _s1);
        }
        // jr $ra
        return;
    }

    /// <summary>
    /// Auto-generated from function 8004BBAC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BBAC(CpuContext c, IMemory m)
    {
        // li $t2, 0xa0
        c.T2 = (unchecked((uint)(((long)(short)0xa0u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        // li $t1, 0x13
        c.T1 = (unchecked((uint)(((long)(short)0x13u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // jr $t2
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Auto-generated from function 8004BBBC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BBBC(CpuContext c, IMemory m)
    {
        // li $t2, 0xb0
        c.T2 = (unchecked((uint)(((long)(short)0xb0u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        // li $t1, 0x17
        c.T1 = (unchecked((uint)(((long)(short)0x17u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // jr $t2
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Auto-generated from function 8004BBCC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BBCC(CpuContext c, IMemory m)
    {
        // li $t2, 0xb0
        c.T2 = (unchecked((uint)(((long)(short)0xb0u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        // li $t1, 0x18
        c.T1 = (unchecked((uint)(((long)(short)0x18u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // jr $t2
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Auto-generated from function 8004BBDC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BBDC(CpuContext c, IMemory m)
    {
        // li $t2, 0xb0
        c.T2 = (unchecked((uint)(((long)(short)0xb0u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        // li $t1, 0x19
        c.T1 = (unchecked((uint)(((long)(short)0x19u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // jr $t2
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Auto-generated from function 8004BBEC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 88 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_main(CpuContext c, IMemory m)
    {
        // Vertical-blank setup. It initialises the hardware word, counter, handler table and
        // callback, in that order. Frame layout: 24 bytes, with RA at SP+16.
        var ps1 = (PSMemory)m;
        // addiu $sp, $sp, -0x18
        uint _s0 = c.SP;
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _s0);
        }
        // lui $a0, 0x8006
        c.A0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // addiu $a0, $a0, -0xc9c
        var _a0 = c.A0;
        // The handler table base is 0x80060000 - 0xC9C = 0x8005F364. It holds 8 words, 0x8005F364
        // through 0x8005F380.
        c.A0 = unchecked(c.A0 + (unchecked((uint)(((long)(short)-0xc9c)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)(-0xc9c)), c.A0, _a0);
        }
        // lui $v1, 0x8006
        c.V1 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lw $v1, -0xc78($v1)
        c.V1 = ps1.ReadU32(unchecked(c.V1 + unchecked((uint)((long)(short)-0xc78))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + unchecked((uint)((long)(short)-0xc78)), c.V1);
        }
        // li $v0, 0x107
        c.V0 = (unchecked((uint)(((long)(short)0x107u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // sw $ra, 0x10($sp)
        ps1.WriteU32(unchecked(c.SP + 16u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        // sw $v0, 0x0($v1)
        ps1.WriteU32(unchecked(c.V1 + 0u), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 0u, c.V0);
        }
        // lui $at, 0x8006
        c.At = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sw $zero, -0xc7c($at)
        ps1.WriteU32(unchecked(c.At + unchecked((uint)((long)(short)-0xc7c))), 0x0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.At + unchecked((uint)((long)(short)-0xc7c)), 0x0u);
        }
        // li $a1, 0x8
        c.A1 = (unchecked((uint)(((long)(short)0x8u))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // jal 0x8004BCE8
        c.RA = 0x8004BC1Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004BCE8(c, ps1);
        // lui $a1, 0x8005
        c.A1 = (unchecked((uint)(0x8005u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        // addiu $a1, $a1, -0x43bc
        var _a1 = c.A1;
        // 0x80050000 - 0x43BC = 0x8004BC44, the address of func_8004BC44. It is registered as
        // callback number 0 (A0 = 0).
        c.A1 = unchecked(c.A1 + (unchecked((uint)(((long)(short)-0x43bc)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, unchecked((short)(-0x43bc)), c.A1, _a1);
        }
        // move $a0, $zero
        c.A0 = 0x0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        // jal InterruptCallback
        c.RA = 0x8004BC2Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        InterruptCallback_main(c, ps1);
        // lui $v0, 0x8005
        c.V0 = (unchecked((uint)(0x8005u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // addiu $v0, $v0, -0x4344
        var _v0 = c.V0;
        // 0x80050000 - 0x4344 = 0x8004BCBC, so the caller receives the address of func_8004BCBC,
        // the routine that installs table entries.
        c.V0 = unchecked(c.V0 + (unchecked((uint)(((long)(short)-0x4344)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)(-0x4344)), c.V0, _v0);
        }
        // lw $ra, 0x10($sp)
        c.RA = ps1.ReadU32(unchecked(c.SP + 16u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        // addiu $sp, $sp, 0x18
        var _s1 = c.SP;
        c.SP = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _s1);
        }
        // jr $ra
        return;
    }

    /// <summary>
    /// Auto-generated from function 8004BC44 in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 120 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BC44(CpuContext c, IMemory m)
    {
        // Vertical-blank dispatcher. It bumps the counter at 0x8005F384, then calls each nonzero
        // entry of the 8-slot table at 0x8005F364, in slot order 0 to 7. Frame layout: 32 bytes,
        // with S0 at +16, S1 at +20 and RA at +24.
        var ps1 = (PSMemory)m;
        // lui $v0, 0x8006
        c.V0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw $v0, -0xc7c($v0)
        c.V0 = ps1.ReadU32(unchecked(c.V0 + unchecked((uint)((long)(short)-0xc7c))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + unchecked((uint)((long)(short)-0xc7c)), c.V0);
        }
        // addiu $sp, $sp, -0x20
        uint _s0 = c.SP;
        c.SP = unchecked(c.SP - 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _s0);
        }
        // sw $s1, 0x14($sp)
        ps1.WriteU32(unchecked(c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // move $s1, $zero
        c.S1 = 0x0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 0, c.S1);
        }
        // sw $s0, 0x10($sp)
        ps1.WriteU32(unchecked(c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // lui $s0, 0x8006
        c.S0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        // addiu $s0, $s0, -0xc9c
        var _s2 = c.S0;
        c.S0 = unchecked(c.S0 + (unchecked((uint)(((long)(short)-0xc9c)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, unchecked((short)(-0xc9c)), c.S0, _s2);
        }
        // sw $ra, 0x18($sp)
        ps1.WriteU32(unchecked(c.SP + 24u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        // addiu $v0, $v0, 0x1
        var _v0 = c.V0;
        c.V0 = unchecked(c.V0 + (unchecked((uint)(((long)(short)0x1)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)(0x1)), c.V0, _v0);
        }
        // lui $at, 0x8006
        c.At = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sw $v0, -0xc7c($at)
        ps1.WriteU32(unchecked(c.At + unchecked((uint)((long)(short)-0xc7c))), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.At + unchecked((uint)((long)(short)-0xc7c)), c.V0);
        }
        // lui $v0, 0x8006
        c.V0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw $v0, -0xc7c($v0)
        c.V0 = ps1.ReadU32(unchecked(c.V0 + unchecked((uint)((long)(short)-0xc7c))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + unchecked((uint)((long)(short)-0xc7c)), c.V0);
        }
        // S0 walks the slots and S1 counts them. Both are callee-saved and restored from the
        // frame, so handlers may change them during the call and still leave the loop correct.
        while (true)
        {
            Interrupts.Poll(c, m);
            // lw $v0, 0x0($s0)
            c.V0 = ps1.ReadU32(unchecked(c.S0 + 0u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 0u, c.V0);
            }
            // beqz $v0
            if (c.V0 != 0u)
            {
                // jalr $v0
                c.RA = 0x8004BC94u;
                Dispatcher.Call(c, m, c.V0);
            }
            // addiu $s1, $s1, 0x1
            var _s1 = c.S1;
            c.S1 = unchecked(c.S1 + (unchecked((uint)(((long)(short)0x1)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, unchecked((short)(0x1)), c.S1, _s1);
            }
            // slti $v0, $s1, 0x8
            c.V0 = (unchecked((int)c.S1) < 0x8) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 17, unchecked((short)(0x8)), c.V0, c.S1);
            }
            // bnez $v0
            if (c.V0 == 0u) break;
            // addiu $s0, $s0, 0x4
            var _s3 = c.S0;
            c.S0 = unchecked(c.S0 + (unchecked((uint)(((long)(short)0x4)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, unchecked((short)(0x4)), c.S0, _s3);
            }
        }
        // addiu $s0, $s0, 0x4
        var _s4 = c.S0;
        c.S0 = unchecked(c.S0 + (unchecked((uint)(((long)(short)0x4)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, unchecked((short)(0x4)), c.S0, _s4);
        }
        // lw $ra, 0x18($sp)
        c.RA = ps1.ReadU32(unchecked(c.SP + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        // lw $s1, 0x14($sp)
        c.S1 = ps1.ReadU32(unchecked(c.SP + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        // lw $s0, 0x10($sp)
        c.S0 = ps1.ReadU32(unchecked(c.SP + 16u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // jr $ra
        // addiu $sp, $sp, 0x20
        var _s5 = c.SP;
        c.SP = unchecked(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _s5);
        }
        return;
    }

    /// <summary>
    /// Auto-generated from function 8004BCBC in Crash_Bandicoot_3_Warped.bin.
    ///
    /// Original MIPS size: 44 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BCBC(CpuContext c, IMemory m)
    {
        // Installs handler A1 at table index A0. The slot address is 0x8005F364 + 4*A0; for
        // example, index 3 gives 0x8005F370. The index is used as given, and index 8 would address
        // the counter word at 0x8005F384. A1 = 0 empties the slot.
        var ps1 = (PSMemory)m;
        // lui $v0, 0x8006
        c.V0 = (unchecked((uint)(0x8006u << 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // addiu $v0, $v0, -0xc9c
        var _v0 = c.V0;
        c.V0 = unchecked(c.V0 + (unchecked((uint)(((long)(short)-0xc9c)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)(-0xc9c)), c.V0, _v0);
        }
        // sll $a0, $a0, 2
        var _a0 = c.A0;
        c.A0 = unchecked(c.A0 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 2, c.A0, _a0);
        }
        // addu $a0, $a0, $v0
        var _a1 = c.A0;
        var _v3 = c.V0;
        c.A0 = unchecked(c.A0 + c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, _a1, _v3);
        }
        // lw $v0, 0x0($a0)
        c.V0 = ps1.ReadU32(unchecked(c.A0 + 0u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 0u, c.V0);
        }
        // beq $a1, $v0
        if (c.A1 != c.V0)
        {
            // sw $a1, 0x0($a0)
            ps1.WriteU32(unchecked(c.A0 + 0u), c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.A0 + 0u, c.A1);
            }
        }
        // jr $ra
        return;
    }

    /// <summary>
    /// Auto-generated from function 8004BCE8 in Crash_Bandicoot_3_Warped.bin.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BCE8(CpuContext c, IMemory m)
    {
        // Same word-clearing loop as func_8004BB80. It writes A1 words from A0, writes none when
        // A1 is 0, and leaves A0 at start + 4*A1. startIntrVSync relies on A1 = 8 covering the
        // handler table exactly.
        var ps1 = (PSMemory)m;
        // addiu $sp, $sp, -0x8
        uint _s0 = c.SP;
        c.SP = unchecked(c.SP - 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-8), c.SP, _s0);
        }
        // beqz $a1
        if (c.A1 == 0u)
        {
            // addiu $v0, $a1, -0x1
            var _v0 = c.A1;
            c.V0 = unchecked(c.A1 + (unchecked((uint)(((long)(short)-0x1)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, unchecked((short)(-0x1)), c.V0, _v0);
            }
        }
        else
        {
            // addiu $v0, $a1, -0x1
            var _v1 = c.A1;
            c.V0 = unchecked(c.A1 + (unchecked((uint)(((long)(short)-0x1)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, unchecked((short)(-0x1)), c.V0, _v1);
            }
            // addiu $v1, $zero, -0x1
            c.V1 = (unchecked((uint)((long)(short)-0x1)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // This clear also polls interrupts on every pass, so a handler can run while the table
            // is only partly zeroed.
            while (true)
            {
                Interrupts.Poll(c, m);
                // sw $zero, 0x0($a0)
                ps1.WriteU32(unchecked(c.A0 + 0u), 0x0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 + 0u, 0x0u);
                }
                // addiu $v0, $v0, -0x1
                var _v2 = c.V0;
                c.V0 = unchecked(c.V0 + (unchecked((uint)(((long)(short)-0x1)))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-0x1)), c.V0, _v2);
                }
                // bne $v0, $v1
                if (c.V0 == c.V1) break;
                // addiu $a0, $a0, 0x4
                var _a0 = c.A0;
                c.A0 = unchecked(c.A0 + (unchecked((uint)(((long)(short)0x4)))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)(0x4)), c.A0, _a0);
                }
            }
            // addiu $a0, $a0, 0x4
            var _a1 = c.A0;
            c.A0 = unchecked(c.A0 + (unchecked((uint)(((long)(short)0x4)))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, unchecked((short)(0x4)), c.A0, _a1);
            }
        }
        // addiu $sp, $sp, 0x8
        var _s1 = c.SP;
        c.SP = unchecked(c.SP + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)8), c.SP, _s1);
        }
        // jr $ra
        return;
    }
}
