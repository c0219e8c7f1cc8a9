/*
 * Emulated MIPS routines that run on a CpuContext and PSMemory, and mirror each register and
 * memory step to PgxpCpu, keyed by MIPS register number, only while Pgxp.CpuTracking is on.
 * Arguments arrive in A0 to A3 and in the caller's stack slots, and results leave in V0. One
 * routine records a per-index word in a table, sets or clears that index's bit in a control word
 * reached through a global pointer, and returns the old table entry. Others zero-fill a run of
 * words, or read or swap one global word. The texture page loader builds a rectangle on its stack,
 * passes it with a data pointer to LoadImage_main, and returns GetTPage_main's value cut to 16
 * bits.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes an index in A0 and a new value in A1, and returns the old entry of the word table at
    /// 0x8005F390 in V0; nothing is written when the new value equals the old one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BEE8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        uint prev;
        c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
        c.V1 = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // Sign-extended 0xF390 is -0xC70, so V1 becomes 0x8005F390, the table base; entries are 4
        // bytes, hence the shift of the index by 2 below.
        c.V1 += unchecked((uint)(short)0xF390); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xF390), c.V1, c.V1 - unchecked((uint)(short)0xF390)); }
        c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, c.A2); }
        c.V1 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, c.V0, c.V1 - c.V0); }
        c.A3 = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
        c.A0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
        // Equal values skip every store, so repeating a call with the same value leaves both the
        // table and the control word untouched.
        if (c.A0 != c.A3)
        {
            c.V0 = 0x00FF_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            if (c.A0 != 0u)
            {
                c.A1 = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                // 0x80060000 - 3188 is 0x8005F38C; the word there is a pointer to the control word
                // that is read, changed and written back below.
                c.A1 = memory.ReadU32(c.A1 - 3188u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 3188u, c.A1); }
                c.V0 |= 0x0000_FFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)(short)0xFFFF), c.V0, c.V0 - unchecked((uint)(ushort)0xFFFF)); }
                memory.WriteU32(c.V1, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
                c.A0 = memory.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                c.V1 = c.A2 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, 16, c.V1, c.A2); }
                // Keeping only the low 24 bits clears the top byte of the control word; bit 23 is
                // then forced on in both branches.
                prev = c.A0; c.A0 = (uint)((int)c.A0 & (int)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, prev, c.V0); }
                c.V0 = 0x1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // An index's bit sits 16 places up, so index 3 gives 1 << 19. The shift amount is
                // masked to 5 bits, so index 16 wraps round to bit 0.
                prev = c.V0; c.V0 <<= ((int)(c.V1 & 31)); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)(c.V1 & 31), c.V0, prev); }
                c.V1 = 0x0080_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                prev = c.V0; c.V0 = (uint)((int)c.V0 | (int)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.A0; c.A0 = (uint)((int)c.A0 | (int)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, prev, c.V0); }
                memory.WriteU32(c.A1, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1, c.A0); }
            }
            else
            {
                c.A1 = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.A1 = memory.ReadU32(c.A1 - 3188u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 3188u, c.A1); }
                c.V0 |= 0x0000_FFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)(short)0xFFFF), c.V0, c.V0 - unchecked((uint)(ushort)0xFFFF)); }
                // A zero value stores 0 in the table and clears the index's bit instead of setting
                // it, while still forcing bit 23 on.
                memory.WriteU32(c.V1, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
                c.V1 = memory.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
                c.A0 = c.A2 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, 16, c.A0, c.A2); }
                prev = c.V1; c.V1 = (uint)((int)c.V1 & (int)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0); }
                c.V0 = 0x0080_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V1; c.V1 = (uint)((int)c.V1 | (int)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0); }
                c.V0 = 0x1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                prev = c.V0; c.V0 <<= ((int)(c.A0 & 31)); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)(c.A0 & 31), c.V0, prev); }
                // NOR with zero is a plain bitwise NOT, giving a mask with every bit set except
                // the index's bit.
                prev = c.V0; c.V0 = ~(0u | c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, prev); }
                prev = c.V1; c.V1 = (uint)((int)c.V1 & (int)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0); }
                memory.WriteU32(c.A1, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
            }
        }
        // V0 gets the entry read before any store, so callers see the previous value even when it
        // has just been replaced.
        c.V0 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
    }

    /// <summary>
    /// Writes A1 zero words starting at address A0 and polls interrupts before each store. The
    /// 8-byte stack frame is taken and released without being used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BF90(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(-8u)), c.SP, c.SP + 8u); }
        // A count of zero skips the loop; V0 still ends as 0xFFFFFFFF, as it does on the looping
        // path.
        if (c.A1 == 0u)
        {
            c.V0 = c.A1 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, c.A1); }
        }
        else
        {
            c.V0 = c.A1 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, c.A1); }
            c.V1 = unchecked((uint)-1); if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            do
            {
                Interrupts.Poll(c, m);
                memory.WriteU32(c.A0, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0u); }
                c.V0 -= 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(-1u)), c.V0, c.V0 + 1u); }
                // V0 counts down from count - 1, and the loop stops after the store that takes it
                // to -1, so exactly count words are written: a count of 2 stores at A0 and A0 + 4.
                if (c.V0 == c.V1) { break; }
                c.A0 += 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(ushort)(4u)), c.A0, c.A0 - 4u); }
            } while (true);
            // The break skips the last pointer step, so it is applied here, leaving A0 one word
            // past the last store (start + 8 for a count of 2).
            c.A0 += 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(ushort)(4u)), c.A0, c.A0 - 4u); }
        }
        c.SP += 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(8u)), c.SP, c.SP - 8u); }
    }

    /// <summary>
    /// Stores A0 into the global word at 0x8005F3B4 (0x80060000 - 3148) and returns its previous
    /// value in V0; the read comes before the write.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BFBC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = memory.ReadU32(c.V0 - 3148u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3148u, c.V0); }
        c.At = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        memory.WriteU32(c.At - 3148u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 3148u, c.A0); }
    }

    /// <summary>
    /// Returns the same global word that func_8004BFBC replaces, without changing it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BFD4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 0x8006_0000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = memory.ReadU32(c.V0 - 3148u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3148u, c.V0); }
    }

    /// <summary>
    /// Takes a data pointer in A0, a mode in A1, further values in A2 and A3, and three more in the
    /// caller's stack slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadTPage_main(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        uint prev;
        c.SP -= 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(-48u)), c.SP, c.SP + 48u); }
        memory.WriteU32(c.SP + 36u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
        // After the 48-byte frame is pushed, the caller's fifth to seventh argument slots sit at
        // SP+64, SP+68 and SP+72.
        c.S3 = memory.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 64u, c.S3); }
        c.V1 = memory.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68u, c.V1); }
        c.V0 = memory.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 72u, c.V0); }
        c.T0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
        // Arguments are moved into S0 to S3 so they survive LoadImage_main and can be passed on to
        // GetTPage_main; the old S values are spilled to the frame first and restored at the end.
        memory.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        memory.WriteU32(c.SP + 32u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
        c.S2 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        memory.WriteU32(c.SP + 28u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        c.S1 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
        memory.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
        // The four halfwords at SP+16 form the rectangle passed to LoadImage_main: A3 at +16, the
        // fifth argument at +18, the scaled sixth argument at +20 and the seventh at +22.
        memory.WriteU16(c.SP + 16u, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 16u, c.S1); }
        memory.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
        c.V0 = 0x1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        memory.WriteU16(c.SP + 18u, (ushort)c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 18u, c.S3); }
        // Mode 1 halves the sixth argument. Adding its sign bit first makes the shift round toward
        // zero: 7 gives 3, and -5 gives -4 >> 1 = -2.
        if ((int)c.S0 == (int)c.V0)
        {
            c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev); }
            prev = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, prev); }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        }
        else
        {
            // Only modes below 2 other than 1 reach this branch; only mode 0 stores, so negative
            // modes write nothing to SP+20.
            c.V0 = ((int)c.S0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2, c.V0, c.S0); }
            if (c.V0 != 0u)
            {
                if (c.S0 == 0u)
                {
                    c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                    // Mode 0 divides by 4, rounding toward zero: a negative value gets 3 added
                    // before the arithmetic shift, so -5 becomes -2 >> 2 = -1, while 9 gives 2.
                    if (((int)c.V1) < 0)
                    {
                        c.V0 = c.V1 + 3u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 3, c.V0, c.V1); }
                    }
                    prev = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, prev); }
                    memory.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
                }
            }
            else
            {
                c.V0 = 0x2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Mode 2 stores the sixth argument unchanged; modes above 2 also leave SP+20
                // unwritten.
                if ((int)c.S0 == (int)c.V0)
                {
                    memory.WriteU16(c.SP + 20u, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
                }
            }
        }
        c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
        c.A1 = c.T0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
        // RA holds the MIPS return address for this call, so a callee that saves or inspects it
        // gets a consistent value.
        c.RA = 0x8004_C098u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        global::Recompiled.Crash_Bandicoot_3_Warped_main.LoadImage_main(c, m);
        // GetTPage_main receives the mode, the original A2 and A3, and the fifth argument; the
        // rectangle's width and height are not passed to it.
        c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.A3 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
        c.RA = 0x8004_C0ACu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        global::Recompiled.Crash_Bandicoot_3_Warped_main.GetTPage_main(c, m);
        // Only the low 16 bits of GetTPage_main's result are returned.
        prev = c.V0; c.V0 &= 0x0000_FFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(short)0xFFFF), c.V0, prev); }
        // RA and the saved registers are reloaded from the frame before it is popped, matching the
        // stores made at entry.
        c.RA = memory.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
        c.S3 = memory.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        c.SP += 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(48u)), c.SP, c.SP - 48u); }
    }
}
