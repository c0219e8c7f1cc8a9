/*
 * Tests and releases four 32-bit words stored at 0x80080A78 through 0x80080A84 by passing each one
 * to func_80048C08, and counts how many 40-byte records in a table pass two checks. func_80071074
 * tests the four words in order and returns in V0 the index of the first one whose call returns 1,
 * or 0xFFFFFFFF when none do. func_8007110C calls func_80071074 again and again, polling
 * interrupts on each pass, until it gets an index. func_8007113C passes all four words to
 * func_80048C08 and ignores the results. func_80071194 builds a 128-byte buffer on the stack,
 * checks one record, then checks the following records at 40-byte steps, and returns how many
 * leading records passed, from 0 to 16. Every method takes its arguments and returns its result in
 * the CpuContext registers, MIPS style, and keeps SP balanced.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// Returns in V0 which of the four words at 0x80080A78, 0x80080A7C, 0x80080A80 and 0x80080A84
    /// first makes func_80048C08 return 1, as 0, 1, 2 or 3. Words after a match are not tested.
    /// When no call returns 1 it returns 0xFFFFFFFF. func_80032160 is called once with A0 = 999
    /// before any test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071074(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory at run time; any other IMemory makes it throw
        // InvalidCastException before any register changes.
        PSMemory _as = (PSMemory)m;
        // 80071074: addiu $sp, $sp, -0x18
        {
            // Opens a 24-byte frame: offset 16 holds the caller's S0 and offset 20 holds RA. pc
            // keeps the SP value from before the add so the tracking call gets both the old and
            // new values.
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)(-24));
            // The tracker gets register numbers (29 is $sp) and the values only while CpuTracking
            // is on. The emulated registers and memory are written the same way either way.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, pc);
        }
        // 80071078: li $a0, 0x3E7
        {
            // The first argument to func_80032160. Its return value is not used.
            c.A0 = unchecked((uint)999);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        }
        // 8007107C: sw $ra, 0x14($sp)
        _as.WriteU32(unchecked(c.SP + (uint)20), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + (uint)20), c.RA);
        // 80071084: sw $s0, 0x10($sp)
        _as.WriteU32(unchecked(c.SP + (uint)16), c.S0);
        // The listed addresses show this save runs before the jump it follows. It is the jump's
        // MIPS delay slot, so S0 is saved before func_80032160 runs.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + (uint)16), c.S0);
        // 80071080: jal func_80032160
        {
            // RA is set to the call address plus 8 (0x80071088), the address a MIPS jal would
            // leave. The called code then sees the same return address as on hardware.
            c.RA = 2147946632u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_80032160(c, m);
        // 80071088: lui $v0, 0x8008
        {
            // 0x80080000 is the base of the four words. The offsets 0xA78, 0xA7C, 0xA80 and 0xA84
            // pick them in test order.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // 8007108C: lw $a0, 0xA78($v0)
        c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2680));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2680), c.A0);
        // 80071094: li $s0, 0x1
        {
            // The value 1 is kept in S0 so it can be compared after each call. This relies on the
            // MIPS convention that a called function keeps S registers unchanged.
            c.S0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
        }
        // 80071090: jal func_80048C08
        {
            c.RA = 2147946648u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
        // The first word matched, so the result is 0 and the other three words are not passed to
        // func_80048C08.
        if (c.V0 == c.S0)
        {
            // 8007109C: lui $v0, 0x8008
            {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // 800710A4: move $v0, $zero
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // 8007109C: lui $v0, 0x8008
            {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // 800710A8: lw $a0, 0xA7C($v0)
            c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2684));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2684), c.A0);
            // 800710AC: jal func_80048C08
            {
                c.RA = 2147946676u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
            // The second word matched, so the result is 1.
            if (c.V0 == c.S0)
            {
                // 800710B8: lui $v0, 0x8008
                {
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                // 800710C0: li $v0, 0x1
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // 800710B8: lui $v0, 0x8008
                {
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                // 800710C4: lw $a0, 0xA80($v0)
                c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2688));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2688), c.A0);
                // 800710C8: jal func_80048C08
                {
                    c.RA = 2147946704u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
                // The third word matched, so the result is 2.
                if (c.V0 == c.S0)
                {
                    // 800710D4: lui $v0, 0x8008
                    {
                        c.V0 = 2147876864u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // 800710F8: li $v0, 0x2
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // 800710D4: lui $v0, 0x8008
                    {
                        c.V0 = 2147876864u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // 800710D8: lw $a0, 0xA84($v0)
                    c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2692));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2692), c.A0);
                    // 800710DC: jal func_80048C08
                    {
                        c.RA = 2147946724u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
                    // 800710E4: move $v1, $v0
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    // 800710EC: li $v0, 0x3
                    c.V0 = 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.S0)
                    {
                        // 800710F4: li $v0, -0x1
                        c.V0 = 4294967295u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }
        // 800710FC: lw $ra, 0x14($sp)
        c.RA = _as.ReadU32(unchecked(c.SP + (uint)20));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + (uint)20), c.RA);
        // 80071100: lw $s0, 0x10($sp)
        c.S0 = _as.ReadU32(unchecked(c.SP + (uint)16));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + (uint)16), c.S0);
        // 80071108: addiu $sp, $sp, 0x18
        {
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, pc);
        }
    }

    /// <summary>
    /// Waits until func_80071074 reports a matching word, then returns with that index (0 to 3)
    /// still in V0. The caller's S0 is saved at SP+16 and restored on exit, and RA is saved at
    /// SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007110C(CpuContext c, IMemory m)
    {
        PSMemory _as = (PSMemory)m;
        // 8007110C: addiu $sp, $sp, -0x18
        // 80071110: sw $s0, 0x10($sp)
        // 80071114: li $s0, -0x1
        // 80071118: sw $ra, 0x14($sp)
        {
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)(-24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, pc);
        }
        _as.WriteU32(unchecked(c.SP + (uint)16), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + (uint)16), c.S0);
        // -1 is the "nothing matched" value from func_80071074. Holding it in S0 lets the loop
        // test compare against it after each call.
        c.S0 = unchecked((uint)-1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
        _as.WriteU32(unchecked(c.SP + (uint)20), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + (uint)20), c.RA);
        // The loop runs at least once and repeats only while func_80071074 returns 0xFFFFFFFF. If
        // no word ever gets 1 from func_80048C08, it never exits.
        do
        {
            // Polling at the top of each pass lets pending interrupts be handled while the loop
            // spins. Without it, the loop would run with no interrupt service at all.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // 8007111C: jal func_80071074
            {
                // Points RA at the instruction after the call's delay slot so the callee sees it
                // as on hardware.
                c.RA = 2147946788u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80071074(c, m);
            // 80071124: beq $v0, $s0, L8007111C
        } while (c.V0 == c.S0);
        // Only RA, S0 and SP are restored, so V0 still holds the index from the final call.
        c.RA = _as.ReadU32(unchecked(c.SP + (uint)20));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + (uint)20), c.RA);
        c.S0 = _as.ReadU32(unchecked(c.SP + (uint)16));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + (uint)16), c.S0);
        {
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, pc);
        }
    }

    /// <summary>
    /// Passes each of the four words at 0x80080A78 to 0x80080A84 to func_80048C08 in order and
    /// discards the results. It returns with V0 set to whatever the last call returned. Only RA is
    /// saved, because no S register is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007113C(CpuContext c, IMemory m)
    {
        PSMemory _as = (PSMemory)m;
        // 8007113C: lui $v0, 0x8008
        {
            // The first word is loaded before the frame is built. This is fine because it only
            // uses V0 and A0, not the stack.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // 80071140: lw $a0, 0xA78($v0)
        c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2680));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2680), c.A0);
        // 80071144: addiu $sp, $sp, -0x18
        // 8007114C: sw $ra, 0x10($sp)
        {
            // Opens a 24-byte frame with RA at offset 16; the other bytes of the frame are not
            // written here.
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)(-24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, pc);
        }
        _as.WriteU32(unchecked(c.SP + (uint)16), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + (uint)16), c.RA);
        // 80071148: jal func_80048C08
        {
            c.RA = 2147946836u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
        // lui $v0, 0x8008
        {
            // V0 is reset to the base after each call because the callee returns its result in V0,
            // which replaces the base address.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lw $a0, 0xA7C($v0)
        c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2684));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2684), c.A0);
        // 8007115C: jal func_80048C08
        {
            c.RA = 2147946852u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
        // lui $v0, 0x8008
        {
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lw $a0, 0xA80($v0)
        c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2688));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2688), c.A0);
        // 8007116C: jal func_80048C08
        {
            c.RA = 2147946868u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
        // lui $v0, 0x8008
        {
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lw $a0, 0xA84($v0)
        c.A0 = _as.ReadU32(unchecked(c.V0 + (uint)2692));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.V0 + (uint)2692), c.A0);
        // 8007117C: jal func_80048C08
        {
            c.RA = 2147946884u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // V0 now holds the fourth call's result and is left as this method's result.
        Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
        // lw $ra, 0x10($sp)
        c.RA = _as.ReadU32(unchecked(c.SP + (uint)16));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + (uint)16), c.RA);
        // 80071190: addiu $sp, $sp, 0x18
        {
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, pc);
        }
    }

    /// <summary>
    /// Copies the incoming A0 into a 128-byte stack buffer through func_800480B0, then passes the
    /// buffer and the fixed address 0x8001EB04 to func_80048080. It then passes the buffer and the
    /// incoming A1 to func_80048CA8. If that call returns A1 unchanged, it walks the records after
    /// it at 40-byte steps with func_80048CB8. It returns in V0 how many leading records were
    /// accepted, from 0 to 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071194(CpuContext c, IMemory m)
    {
        PSMemory _as = (PSMemory)m;
        // 80071194: addiu $sp, $sp, -0xA0
        // 80071198: move $v0, $a0
        // 8007119C: sw $s1, 0x94($sp)
        // 800711A0: move $s1, $a1
        // 800711A4: addiu $a0, $sp, 0x10
        // 800711A8: move $a1, $v0
        // 800711AC: sw $ra, 0x98($sp)
        // 800711B4: sw $s0, 0x90($sp)
        {
            // Opens a 160-byte frame: bytes 16 to 143 are the local buffer, 144 holds S0, 148
            // holds S1 and 152 holds RA.
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)(-160));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-160)), c.SP, pc);
        }
        // V0 briefly holds the incoming A0 so that A0 can become the buffer address while the old
        // A0 moves to A1. The incoming A1 (the first record address) is kept in S1 so it survives
        // the calls.
        c.V0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
        _as.WriteU32(unchecked(c.SP + (uint)148), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + (uint)148), c.S1);
        c.S1 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
        {
            uint pc = unchecked(c.SP);
            // A0 = SP+16 is the buffer's address. It is recomputed before each call that uses it,
            // because called code may change A0.
            c.A0 = unchecked(c.SP + (uint)16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, pc);
        }
        c.A1 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
        _as.WriteU32(unchecked(c.SP + (uint)152), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + (uint)152), c.RA);
        _as.WriteU32(unchecked(c.SP + (uint)144), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + (uint)144), c.S0);
        // 800711B0: jal func_800480B0
        {
            c.RA = 2147946936u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // Called with (buffer, incoming A0); its return value is not used.
        Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
        // addiu $a0, $sp, 0x10
        {
            uint pc = unchecked(c.SP);
            c.A0 = unchecked(c.SP + (uint)16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, pc);
        }
        // lui $a1, 0x8002
        {
            // The two steps build A1 = 0x80020000 + (-5372) = 0x8001EB04. The immediate is
            // sign-extended, so the sum is the base minus 0x14FC.
            c.A1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
        }
        // addiu $a1, $a1, -0x14FC
        unchecked
        {
            uint pc = c.A1;
            c.A1 = unchecked(c.A1 + (uint)unchecked((int)(short)(-5372)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(-5372)), c.A1, pc);
        }
        // 800711C0: jal func_80048080
        {
            c.RA = 2147946952u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // Called with (buffer, 0x8001EB04); its return value is not used.
        Crash_Bandicoot_3_Warped_main.func_80048080(c, m);
        // move $s0, $zero
        c.S0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        // addiu $a0, $sp, 0x10
        {
            uint pc = unchecked(c.SP);
            c.A0 = unchecked(c.SP + (uint)16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, pc);
        }
        // move $a1, $s1
        c.A1 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
        // 800711D0: jal func_80048CA8
        {
            c.RA = 2147946968u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // The first record counts as accepted only when func_80048CA8 returns the same value it
        // got in A1, which is still in S1.
        Crash_Bandicoot_3_Warped_main.func_80048CA8(c, m);
        // The first record was rejected, so the result is S0 = 0 and the table walk is skipped.
        if (c.S1 != c.V0)
        {
            // move $v0, $s0
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
        }
        else
        {
            // move $v0, $s0
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            // addiu $s0, $s0, 1
            {
                // The first record was accepted, so the count becomes 1 before the walk starts.
                uint pc = c.S0;
                c.S0 = unchecked(c.S0 + (uint)1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, pc);
            }
            // Each pass moves S1 to the next record and calls func_80048CB8 on it. The walk stops
            // at the first record whose call does not return its own address, or when the count
            // reaches 16. Example: records 0 through 2 are accepted and record 3 is rejected, so
            // S0 is 3 when the walk ends and 3 is returned.
            while (true)
            {
                // Polls interrupts on each pass, as in func_8007110C.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // slti $v0, $s0, 0x10
                {
                    uint pc = c.S0;
                    // slti compares as signed, so S0 is read as an int. It counts up from 1 here
                    // and stays small and positive.
                    c.V0 = ((int)c.S0 < 16) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)16), c.V0, pc);
                }
                // addiu $s1, $s1, 0x28
                {
                    uint pc = c.S1;
                    // S1 moves 40 bytes before the limit check, so on a 16-count exit it points
                    // past the last record checked. This does not matter because S1 is restored
                    // from the frame before the method returns.
                    c.S1 = unchecked(c.S1 + (uint)40);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)40), c.S1, pc);
                }
                // At a count of 16, the walk ends without calling func_80048CB8 again, so at most
                // 15 records after the first are checked and the result never goes above 16.
                if (c.V0 == 0u)
                {
                    break;
                }
                // move $a0, $s1
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                // 800711F0: jal func_80048CB8
                {
                    c.RA = 2147947000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Crash_Bandicoot_3_Warped_main.func_80048CB8(c, m);
                // A rejected record ends the walk. The +1 and -1 below cancel out, so S0 keeps the
                // count of records accepted before this one.
                if (c.S1 != c.V0)
                {
                    // addiu $s0, $s0, 1
                    {
                        uint pc = c.S0;
                        c.S0 = unchecked(c.S0 + (uint)1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, pc);
                    }
                    // addiu $s0, $s0, -1
                    {
                        uint pc = c.S0;
                        c.S0 = unchecked(c.S0 - (uint)1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)(-1)), c.S0, pc);
                    }
                    break;
                }
                // addiu $s0, $s0, 1
                {
                    // The record was accepted, so the count goes up by one and the walk continues.
                    uint pc = c.S0;
                    c.S0 = unchecked(c.S0 + (uint)1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, pc);
                }
            }
            // move $v0, $s0
            c.V0 = c.S0;
            // V0 now holds the count from the walk, the value the caller receives.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
        }
        // lw $ra, 0x98($sp)
        c.RA = _as.ReadU32(unchecked(c.SP + (uint)152));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + (uint)152), c.RA);
        // Restoring S1 and S0 from the frame undoes the 40-byte steps and the counting, so the
        // caller's S registers come back unchanged.
        c.S1 = _as.ReadU32(unchecked(c.SP + (uint)148));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + (uint)148), c.S1);
        c.S0 = _as.ReadU32(unchecked(c.SP + (uint)144));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + (uint)144), c.S0);
        {
            // Closes the 160-byte frame opened on entry, so SP is returned to its value on entry.
            uint pc = unchecked(c.SP);
            c.SP = unchecked(c.SP + (uint)160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)160), c.SP, pc);
        }
    }
}
