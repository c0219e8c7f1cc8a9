/*
 * Chooses between two start-up routines on the argument in $a0, and both end by setting up the
 * heap through InitHeap. When $a0 is 2 or 60, it first loops until func_80012634 returns the word
 * it expects; on each pass it may call func_8001242C first, and each failed try bumps a counter at
 * $gp+124 that is handed to func_80048110. After the loop it calls func_80048B78, sets up the
 * heap, stores two addresses into the words at 0x8005BEEC and 0x8005BEFC, and ends in
 * func_800716A0. Any other value clears those two words and only sets up the heap. Both paths wrap
 * InitHeap in EnterCriticalSection_main and ExitCriticalSection_main, and both return 0xFFFFFF01
 * in $v0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // func_80016234 @ 0x80016234
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016234(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory; every
        // read and write below goes through it.
        var memory = (PSMemory)m;
        // addiu          $sp, $sp, -0x20
        uint _t0 = c.SP;
        // Opens a 32-byte frame. $ra, $s1 and $s0 are saved at offsets 24, 20 and 16 and restored
        // from the same slots before returning, because this routine overwrites all three.
        c.SP = c.SP - 32;
        // Each Pgxp call repeats the register step just done, by MIPS register number (29 is $sp,
        // 2 $v0, 31 $ra, 16 $s0, 17 $s1), so the precision tracker stays in step; these calls run
        // only while CpuTracking is on.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, _t0);
        // addiu          $v0, $zero, 0x2
        c.V0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // sw             $ra, 0x18($sp)
        memory.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // sw             $s1, 0x14($sp)
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // beq            $a0, $v0
        bool fullSetup = c.A0 == c.V0;
        // sw             $s0, 0x10($sp)
        memory.WriteU32(c.SP + 16, c.S0);
        // The $s0 store sits in the delay slot of the beq, so it runs on both outcomes. The
        // comparison with 2 is captured in fullSetup before the store.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Second test, for 60. For example, $a0 = 60 sets fullSetup to true. $a0 = 5 leaves it
        // false with $v0 holding 0x80060000, and the else branch uses that value to build
        // 0x8005BC98 without reloading the upper half.
        if (!fullSetup)
        {
            // addiu          $v0, $zero, 0x3c
            c.V0 = 60;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // bne            $a0, $v0
            fullSetup = c.A0 == c.V0;
            // lui            $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
        }

        if (fullSetup)
        {
            // Retry loop with no bound. It leaves only when func_80012634 returns the same word
            // that was just taken from the table; each failed pass increments the counter at
            // $gp+124 and calls func_80048110.
            while (true)
            {
                // Lets the runtime service pending interrupts once per pass, since this loop may
                // repeat many times before it returns.
                Interrupts.Poll(c, m);
                // lui            $v0, 0x8006
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // lw             $v0, 0x8a4($v0)
                c.V0 = memory.ReadU32(c.V0 + 2212);
                // A nonzero word at 0x800608A4 selects the extra call to func_8001242C and a fresh
                // count in $s1. When the word is zero, $s1 keeps what it held before: the caller's
                // value on the first pass, or the previous pass's count after that.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 2212, c.V0);
                // lui            $s0, 0x8007
                c.S0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(16, c.S0);
                // beqz           $v0
                if (c.V0 != 0)
                {
                    // addiu          $s0, $s0, -0x384c
                    uint _t1 = c.S0;
                    // $s0 becomes 0x8006C7B4 and is passed as the first argument. Because it is a
                    // saved register, it still holds that address after the call and is used for
                    // the read at offset 4.
                    c.S0 = c.S0 - 14412;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, unchecked((short)(-14412)), c.S0, _t1);
                    // move           $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    // lui            $a1, 0x8007
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(5, c.A1);
                    // addiu          $a1, $a1, -0x1588
                    uint _t2 = c.A1;
                    // The second argument is 0x8006EA78, the same address later passed as $a0 to
                    // func_80012634. The third and fourth arguments are 1 and 0.
                    c.A1 = c.A1 - 5512;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 5, unchecked((short)(-5512)), c.A1, _t2);
                    // addiu          $a2, $zero, 0x1
                    c.A2 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    // addu           $a3, $zero, $zero
                    c.A3 = 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                    // jal            func_8001242C
                    c.RA = 0x80016288u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_8001242C(c, m);
                    // lui            $v1, 0x1
                    c.V1 = 0x00010000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    // lw             $v0, 0x4($s0)
                    c.V0 = memory.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                    // ori            $v1, $v1, 0xffff
                    uint _t3 = c.V1;
                    // $v1 becomes 0x1FFFF, so only the low 17 bits of the word at 0x8006C7B8 are
                    // kept.
                    c.V1 = c.V1 | 65535;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, _t3);
                    // and            $v0, $v0, $v1
                    uint _t4 = c.V0;
                    uint _t5 = c.V1;
                    c.V0 = _t4 & _t5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, _t4, _t5);
                    // addiu          $a1, $v0, 0x7ff
                    uint _t6 = c.V0;
                    // Adding 2047 before the arithmetic shift by 11 rounds up to whole 2048-byte
                    // units. A masked value of 0x1234 (4660) gives (4660 + 2047) >> 11 = 3, and
                    // exactly 4096 gives (4096 + 2047) >> 11 = 2.
                    c.A1 = c.V0 + 2047;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 2, unchecked((short)2047), c.A1, _t6);
                    // sra            $s1, $a1, 11
                    uint _t7 = c.A1;
                    c.S1 = (uint)((int)c.A1 >> 11);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(17, 5, 11, c.S1, _t7);
                    // bgez           $a1
                    if ((int)c.A1 < 0)
                    {
                        // addiu          $a1, $v0, 0xffe
                        uint _t8 = c.V0;
                        c.A1 = c.V0 + 4094;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(5, 2, unchecked((short)4094), c.A1, _t8);
                        // sra            $s1, $a1, 11
                        uint _t9 = c.A1;
                        c.S1 = (uint)((int)c.A1 >> 11);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(17, 5, 11, c.S1, _t9);
                    }
                }
                // lui            $v0, 0x8007
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // addiu          $v0, $v0, -0x158c
                uint _t10 = c.V0;
                // $v0 becomes 0x8006EA74, the base that $s1 indexes in 2048-byte steps; $a0 is set
                // 4 bytes past it, to 0x8006EA78.
                c.V0 = c.V0 - 5516;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)(-5516)), c.V0, _t10);
                // addiu          $a0, $v0, 0x4
                uint _t11 = c.V0;
                c.A0 = c.V0 + 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 2, unchecked((short)4), c.A0, _t11);
                // sll            $a1, $s1, 11
                uint _t12 = c.S1;
                c.A1 = c.S1 << 11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 17, 11, c.A1, _t12);
                // addu           $v0, $a1, $v0
                uint _t13 = c.A1;
                uint _t14 = c.V0;
                // Forms the address of the word $s1 * 2048 bytes past 0x8006EA74; with $s1 = 3
                // that is 0x8006EA74 + 0x1800 = 0x80070274. The word's old value is kept in $s0,
                // and the slot is cleared to zero before func_80012634 runs.
                c.V0 = _t13 + _t14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 5, 2, c.V0, _t13, _t14);
                // lw             $s0, 0x0($v0)
                c.S0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(16, c.V0, c.S0);
                // sw             $zero, 0x0($v0)
                memory.WriteU32(c.V0, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.V0, 0u);
                // jal            func_80012634
                c.RA = 0x800162CCu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Called with $a0 = 0x8006EA78 and $a1 = $s1 * 2048. The $v0 it returns is
                // compared with the word saved in $s0.
                func_80012634(c, m);
                // lui            $a0, 0x8006
                c.A0 = 0x80060000u;
                // $a0 gets only its upper half here, before the exit test, and is completed to
                // 0x800608F8 on the retry path. When $v0 equals $s0, the loop ends and the heap
                // setup follows.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                // beq            $v0, $s0
                if (c.V0 == c.S0)
                    break;
                // lw             $v0, 0x7c($gp)
                c.V0 = memory.ReadU32(c.GP + 124);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.GP + 124, c.V0);
                // move           $a1, $v0
                c.A1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 2, c.A1);
                // addiu          $v0, $v0, 0x1
                uint _t15 = c.V0;
                // The counter's value before the increment goes to func_80048110 in $a1. The first
                // failed pass passes whatever the counter held on entry, and each later pass
                // passes one more.
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, _t15);
                // sw             $v0, 0x7c($gp)
                memory.WriteU32(c.GP + 124, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.GP + 124, c.V0);
                // addiu          $a0, $a0, 0x8f8
                uint _t16 = c.A0;
                c.A0 = c.A0 + 2296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, unchecked((short)2296), c.A0, _t16);
                // jal            func_80048110
                c.RA = 0x800162F0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // After func_80048110 returns, the loop restarts at the interrupt poll and reads
                // 0x800608A4 again, so whether func_8001242C runs is decided again on every pass.
                func_80048110(c, m);
            }
            // lw             $v1, 0x68($gp)
            c.V1 = memory.ReadU32(c.GP + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 104, c.V1);
            // lui            $s0, 0x8007
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            // addiu          $s0, $s0, 0x2230
            uint _t17 = c.S0;
            // Sets the heap start. $s0 = 0x80072230 is raised to the word at $gp+104 when that
            // word is larger by unsigned comparison, so the heap begins at the higher of the two.
            c.S0 = c.S0 + 8752;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, unchecked((short)8752), c.S0, _t17);
            // sltu           $v0, $s0, $v1
            uint _t18 = c.S0;
            uint _t19 = c.V1;
            c.V0 = (_t18 < _t19) ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltu(2, 16, 3, c.V0, _t18, _t19);
            // beqz           $v0
            if (c.V0 != 0)
            {
                // move           $s0, $v1
                c.S0 = c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 3, c.S0);
            }
            // jal            EnterCriticalSection_main
            c.RA = 0x8001631Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // InitHeap runs between EnterCriticalSection_main and ExitCriticalSection_main. Only
            // this path calls func_80048B78 inside that section, before the heap arguments are
            // formed.
            EnterCriticalSection_main(c, m);
            // jal            func_80048B78
            c.RA = 0x80016324u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80048B78(c, m);
            // move           $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // lui            $v1, 0x8000
            c.V1 = 0x80000000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // lui            $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // lw             $v0, 0x880($v0)
            c.V0 = memory.ReadU32(c.V0 + 2176);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 2176, c.V0);
            // lui            $a1, 0x8006
            c.A1 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            // lw             $a1, 0x884($a1)
            c.A1 = memory.ReadU32(c.A1 + 2180);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.A1 + 2180, c.A1);
            // addu           $v0, $v0, $v1
            uint _t20 = c.V0;
            uint _t21 = c.V1;
            c.V0 = _t20 + _t21;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _t20, _t21);
            // subu           $a1, $a1, $v0
            uint _t22 = c.A1;
            uint _t23 = c.V0;
            // The heap size in $a1 is the word at 0x80060884 minus (the word at 0x80060880 +
            // 0x80000000) minus the start, all modulo 2^32. For example, a start of 0x80072230
            // with 0x100 and 0x100000 in those words gives 0x100000 − 0x100 − 0x72230 = 0x8DCD0.
            c.A1 = _t22 - _t23;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 5, 2, c.A1, _t22, _t23);
            // subu           $a1, $a1, $a0
            uint _t24 = c.A1;
            uint _t25 = c.A0;
            c.A1 = _t24 - _t25;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 5, 4, c.A1, _t24, _t25);
            // jal            InitHeap
            c.RA = 0x8001634Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            InitHeap(c, m);
            // jal            ExitCriticalSection_main
            c.RA = 0x80016354u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_main(c, m);
            // lui            $v1, 0x8006
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // addiu          $v1, $v1, -0x4368
            uint _t26 = c.V1;
            // $v1 becomes 0x8005BC98. The stores below put 0x8006F64C at 0x8005BEEC and 0x8006F780
            // at 0x8005BEFC, the same two words the other path clears to zero.
            c.V1 = c.V1 - 17256;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)(-17256)), c.V1, _t26);
            // lui            $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // addiu          $v0, $v0, -0x9b4
            uint _t27 = c.V0;
            c.V0 = c.V0 - 2484;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)(-2484)), c.V0, _t27);
            // sw             $v0, 0x254($v1)
            memory.WriteU32(c.V1 + 596, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 596, c.V0);
            // lui            $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // addiu          $v0, $v0, -0x880
            uint _t28 = c.V0;
            c.V0 = c.V0 - 2176;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)(-2176)), c.V0, _t28);
            // sw             $v0, 0x264($v1)
            memory.WriteU32(c.V1 + 612, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 612, c.V0);
            // jal            func_800716A0
            c.RA = 0x80016378u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // This path's last call goes to a routine in Crash_Bandicoot_3_Warped_warpscus rather
            // than this class; the shared epilogue runs after it returns.
            Crash_Bandicoot_3_Warped_warpscus.func_800716A0(c, m);
        }
        else
        {
            // lui            $s0, 0x8007
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            // addiu          $s0, $s0, -0x1580
            uint _t29 = c.S0;
            // $s0 = 0x8006EA80 is the lowest heap start on this path. As in the other path, it is
            // raised to the word at $gp+104 when that word is higher.
            c.S0 = c.S0 - 5504;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, unchecked((short)(-5504)), c.S0, _t29);
            // lw             $v1, 0x68($gp)
            c.V1 = memory.ReadU32(c.GP + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 104, c.V1);
            // addiu          $v0, $v0, -0x4368
            uint _t30 = c.V0;
            // Depends on $v0 still holding 0x80060000 from the second comparison, which gives
            // 0x8005BC98. The two words the other path fills are cleared here.
            c.V0 = c.V0 - 17256;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)(-17256)), c.V0, _t30);
            // sw             $zero, 0x254($v0)
            memory.WriteU32(c.V0 + 596, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V0 + 596, 0u);
            // sw             $zero, 0x264($v0)
            memory.WriteU32(c.V0 + 612, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V0 + 612, 0u);
            // sltu           $v0, $s0, $v1
            uint _t31 = c.S0;
            uint _t32 = c.V1;
            c.V0 = (_t31 < _t32) ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltu(2, 16, 3, c.V0, _t31, _t32);
            // beqz           $v0
            if (c.V0 != 0)
            {
                // move           $s0, $v1
                c.S0 = c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 3, c.S0);
            }
            // jal            EnterCriticalSection_main
            c.RA = 0x800163B0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // On this path only InitHeap runs inside the critical section. The size in $a1 is
            // computed the same way as in the other path, from the words at 0x80060880 and
            // 0x80060884 and the start in $s0.
            EnterCriticalSection_main(c, m);
            // move           $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // lui            $v0, 0x8000
            c.V0 = 0x80000000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // lui            $v1, 0x8006
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // lw             $v1, 0x880($v1)
            c.V1 = memory.ReadU32(c.V1 + 2176);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 + 2176, c.V1);
            // lui            $a1, 0x8006
            c.A1 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            // lw             $a1, 0x884($a1)
            c.A1 = memory.ReadU32(c.A1 + 2180);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.A1 + 2180, c.A1);
            // addu           $v1, $v1, $v0
            uint _t33 = c.V1;
            uint _t34 = c.V0;
            c.V1 = _t33 + _t34;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, _t33, _t34);
            // subu           $a1, $a1, $v1
            uint _t35 = c.A1;
            uint _t36 = c.V1;
            c.A1 = _t35 - _t36;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 5, 3, c.A1, _t35, _t36);
            // subu           $a1, $a1, $a0
            uint _t37 = c.A1;
            uint _t38 = c.A0;
            c.A1 = _t37 - _t38;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 5, 4, c.A1, _t37, _t38);
            // jal            InitHeap
            c.RA = 0x800163D8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            InitHeap(c, m);
            // jal            ExitCriticalSection_main
            c.RA = 0x800163E0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_main(c, m);
        }

        // lw             $ra, 0x18($sp)
        c.RA = memory.ReadU32(c.SP + 24);
        // Restores the caller's $ra, $s1 and $s0 from the frame. Both paths change $s0, and the
        // loop may change $s1.
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        // lw             $s1, 0x14($sp)
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // lw             $s0, 0x10($sp)
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // addiu          $v0, $zero, -0xff
        c.V0 = 4294967041u;
        // Both paths return 0xFFFFFF01, which is -255 as a signed 32-bit value, in $v0. Any $v0
        // left by the called routines is overwritten.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // addiu          $sp, $sp, 0x20
        uint _t39 = c.SP;
        // Releases the 32-byte frame, restoring $sp to its value on entry; the jr $ra return ends
        // this method.
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _t39);
        // jr             $ra
    }
}
