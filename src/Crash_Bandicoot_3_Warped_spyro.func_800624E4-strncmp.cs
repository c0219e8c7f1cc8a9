/*
 * Holds three routines that run on the emulated CPU context and memory, taking arguments in A0 to
 * A2 and leaving the result in V0. func_800624E4 drives a CD read: it passes its second argument
 * through CdIntToPos into a stack buffer, sends CdControl command 2 with that buffer, starts
 * CdRead into the caller's buffer, then waits with CdReadSync. strcmp and strncmp compare
 * zero-terminated byte strings in memory and have a separate rule for null pointers. Register
 * writes are also mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes A0 as the sector count for CdRead, A1 as the value for CdIntToPos and A2 as the
    /// destination buffer, and returns 1 or 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800624E4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var this_mem = (PSMemory)m;
        // 0x800624E4: addiu       $sp, $sp, -0x28
        uint _prev_sp_0 = c.SP; c.SP = c.SP + unchecked((uint)(short)0xFFD8);
        // Each PgxpCpu call passes MIPS register numbers, here 29 for SP, and only runs while
        // tracking is enabled, so it leaves the register results unchanged.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked(unchecked((short)0xFFD8)), c.SP, _prev_sp_0);
        // 0x800624E8: sw          $s1, 0x1c($sp)
        this_mem.WriteU32(c.SP + 28, c.S1);
        // S1, S0 and RA are saved at SP+28, SP+24 and SP+32 because the callees may overwrite
        // them, and they are restored before returning.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // 0x800624EC: move        $s1, $a0
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // 0x800624F0: move        $a0, $a1
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        // 0x800624F4: addiu       $a1, $sp, 0x10
        uint _prev_sp_1 = c.SP; c.A1 = c.SP + 16;
        // The 16 bytes at SP+16 sit below the saved registers and act as the local buffer that
        // CdIntToPos fills and CdControl later reads.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0010), c.A1, _prev_sp_1);
        // 0x800624F8: sw          $s0, 0x18($sp)
        this_mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // 0x800624FC: sw          $ra, 0x20($sp)
        this_mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        // 0x80062500: jal         0x8007574C
        // 0x80062504: move        $s0, $a2
        c.S0 = c.A2;
        // This move sits in the jal delay slot, so it runs before the call and S0 already holds
        // the buffer pointer while CdIntToPos runs.
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        // RA is set to the instruction after the delay slot, as a real jal would set it.
        c.RA = 0x80062508u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdIntToPos_spyro(c, m);
        // 0x80062508: nop

        // 0x8006250C: addiu       $a0, $zero, 0x2
        c.A0 = unchecked((uint)((int)0 + 2));
        // CdControl receives command 2, the buffer at SP+16 as its parameter and a null result
        // pointer.
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // 0x80062510: addiu       $a1, $sp, 0x10
        uint _prev_sp_2 = c.SP; c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0010), c.A1, _prev_sp_2);
        // 0x80062514: move        $a2, $zero
        c.A2 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // 0x80062518: jal         0x80075A9C
        // 0x8006251C: nop

        c.RA = 0x80062520u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControl_spyro(c, m);

        // 0x80062520: move        $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // 0x80062524: move        $a1, $s0
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // 0x80062528: li          $a2, 0x80
        c.A2 = 0x80u;
        // CdRead takes the count saved in S1, the buffer saved in S0 and the mode 0x80.
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // 0x8006252C: jal         0x80074F6C
        // 0x80062530: nop

        c.RA = 0x80062534u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdRead_spyro(c, m);

        // 0x80062534: move        $a0, $zero
        c.A0 = 0x0u;
        // CdReadSync is called with both arguments zero.
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // 0x80062538: move        $a1, $zero
        c.A1 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // 0x8006253C: jal         0x80075728
        // 0x80062540: nop

        c.RA = 0x80062544u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The sltiu that follows turns CdReadSync's V0 into 1 when it was 0 and into 0 for any
        // other value, and that becomes this function's result.
        CdReadSync_spyro(c, m);

        // 0x80062544: sltiu       $v0, $v0, 0x1
        { uint _tmp = c.V0; c.V0 = c.V0 < unchecked((uint)(short)0x1) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x0001), c.V0, _tmp); }
        // 0x80062548: lw          $ra, 0x20($sp)
        c.RA = this_mem.ReadU32(c.SP + 32);
        // The saved registers are reloaded from the same slots that were written on entry, before
        // the frame is released.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        // 0x8006254C: lw          $s1, 0x1c($sp)
        c.S1 = this_mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        // 0x80062550: lw          $s0, 0x18($sp)
        c.S0 = this_mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        // 0x80062554: jr          $ra
        // 0x80062558: addiu       $sp, $sp, 0x28
        uint _prev_sp_4 = c.SP; c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0028), c.SP, _prev_sp_4);
        return;
    }

    /// <summary>
    /// Compares the byte strings at A0 and A1 and returns 0 when they are equal; otherwise V0 holds
    /// the difference of the first unequal bytes, or ±1 for a null pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void strcmp(CpuContext c, IMemory m)
    {
        var this_mem = (PSMemory)m;
        // If exactly one pointer is null, the result is 1, or uint.MaxValue (-1 as signed) when A0
        // is the null one. If both are null, control falls through to return 0.
        if (c.A0 == 0 || c.A1 == 0)
        {
            if (c.A0 != c.A1)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0)
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                return;
            }
        }
        else
        {
            while (true)
            {
                // The loop reads one byte from each string, and A0's byte stays in A2 so it can be
                // checked for the terminator after both pointers advance.
                c.A2 = this_mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.V1 = this_mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint _tmp = c.A2; c.V0 = c.A2 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, unchecked((ushort)0x00FF), c.V0, _tmp); }
                if (c.V0 != c.V1)
                {
                    { uint _tmp = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0001), c.A1, _tmp); }
                    c.V1 = this_mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // A1 was already advanced, so A1 - 1 re-reads the unequal byte. For example,
                    // "ab" against "ac" gives 0x62 - 0x63 = 0xFFFFFFFF, which is -1 as signed.
                    c.V0 = this_mem.ReadU8(c.A1 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { uint _a = c.V1; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _a, _b); }
                    return;
                }
                { uint _tmp = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0001), c.A1, _tmp); }
                RecompOne.Runtime.Interrupts.Poll(c, m);
                { uint _tmp = c.A0; c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x0001), c.A0, _tmp); }
                // Matching bytes that are both zero end the loop, so strings that are equal
                // through their terminator return 0.
                if (c.A2 == 0) break;
            }
        }
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// Works like strcmp but stops after at most A2 bytes, with that count handled as a signed
    /// value after it is decremented.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void strncmp(CpuContext c, IMemory m)
    {
        var this_mem = (PSMemory)m;
        if (c.A0 == 0 || c.A1 == 0)
        {
            if (c.A0 != c.A1)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0)
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                return;
            }
        }
        else
        {
            { uint _tmp = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-1)), c.A2, _tmp); }
            // A count of 0 becomes 0xFFFFFFFF, which is negative as int, so the function returns 0
            // without reading memory.
            if ((int)c.A2 < 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // The loop runs while the decremented count is non-negative. For example, n = 3 gives
            // A2 = 2, 1 and 0, so three byte pairs are compared.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = this_mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = this_mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Unequal bytes return their difference, which is computed the same way as in
                // strcmp.
                if (c.V1 != c.V0)
                {
                    { uint _tmp = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0001), c.A1, _tmp); }
                    c.V1 = this_mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = this_mem.ReadU8(c.A1 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { uint _a = c.V1; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _a, _b); }
                    return;
                }
                { uint _tmp = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0001), c.A1, _tmp); }
                { uint _tmp = c.A0; c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x0001), c.A0, _tmp); }
                // A shared zero byte ends the comparison before the count is used up.
                if (c.V1 == 0) break;
                { uint _tmp = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-1)), c.A2, _tmp); }
            } while ((int)c.A2 >= 0);
        }
        // The result is 0 when the count is exhausted, a terminator is reached or both pointers
        // are null.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
}
