/*
 * Emulates a set of graphics helper routines that work on a shared CpuContext of registers and a
 * PSMemory image, taking arguments in A0–A3 and returning in V0. Most routines build or patch
 * packets in memory. They write command bytes, set or clear one flag bit, link a packet into a
 * chain of words, or pack coordinates into 16-bit fields. Every register or memory change is
 * followed by a matching PgxpCpu call when Pgxp.CpuTracking is on, so the tracker's register and
 * memory state stays in step with the CPU. Register numbers in those calls follow the context
 * fields: 2 is V0, 4 to 7 are A0 to A3, 29 is SP and 31 is RA.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Calls DMACallback_main with A0 = 2 and A1 = 0x80050000 - 6560 = 0x8004E660. Around the call
    /// it keeps a 24-byte stack frame so that RA survives. RA is stored at SP+16 before it is
    /// overwritten with the emulated return address 0x8004F194, then reloaded after the call, and
    /// SP is restored last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _GPU_ResetCallback(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint by = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -24, c.SP, by);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.A1 = 0x80050000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        uint by2 = c.A1;
        c.A1 = c.A1 - 6560;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, -6560, c.A1, by2);
        c.A0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        c.RA = 0x8004F194;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        DMACallback_main(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint by3 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, by3);
    }

    /// <summary>
    /// Fills A2 bytes starting at A0 with the low byte of A1. On return A0 has moved past the
    /// filled bytes and V0 is 0xFFFFFFFF. If A2 is 0, nothing is written and only V0 is set to 0 -
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004F1A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        if (c.A2 == 0)
        {
            uint by = c.A2;
            c.V0 = c.A2 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, -1, c.V0, by);
            return;
        }
        uint by2 = c.A2;
        c.V0 = c.A2 - 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 6, -1, c.V0, by2);
        // V1 holds the stop value: the loop ends once the countdown in V0 wraps below zero.
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        // Trace for A2 = 3: V0 starts at 2 and is written, decremented and tested three times. The
        // third decrement gives 0xFFFFFFFF and breaks, after two in-loop increments of A0; the
        // increment after the loop brings A0 to its start plus 3.
        while (true)
        {
            // Pending interrupts are polled on every byte, so a long fill does not hold them off.
            Interrupts.Poll(c, m);
            mem.WriteU8(c.A0, (byte)(c.A1));
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0, c.A1);
            uint by3 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -1, c.V0, by3);
            if (c.V0 == c.V1)
            {
                break;
            }
            uint by4 = c.A0;
            c.A0 = c.A0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 1, c.A0, by4);
        }
        uint by5 = c.A0;
        c.A0 = c.A0 + 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 1, c.A0, by5);
        return;
    }

    /// <summary>
    /// Loads T2 = 160 and T1 = 73, then jumps through the dispatcher to address 160. The callee
    /// picks its action from T1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004F1D4(CpuContext c, IMemory m)
    {
        c.T2 = 160;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(10, c.T2);
        c.T1 = 73;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Packs texture-page settings into V0. The low 2 bits of A0 go to bits 7–8 and the low 2 bits
    /// of A1 go to bits 5–6. Bit 8 of A3 moves to bit 4, and bits 6–9 of A2 become bits 0–3. Bit 9
    /// of A3 moves to bit 11.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetTPage_main(CpuContext c, IMemory m)
    {
        uint by = c.A0;
        c.V0 = c.A0 & 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 4, 3, c.V0, by);
        uint by2 = c.V0;
        c.V0 = c.V0 << 7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 7, c.V0, by2);
        uint by3 = c.A1;
        c.A1 = c.A1 & 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(5, 5, 3, c.A1, by3);
        uint by4 = c.A1;
        c.A1 = c.A1 << 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(5, 5, 5, c.A1, by4);
        uint by5 = c.V0;
        c.V0 = by5 | c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, c.V0, by5, c.A1);
        uint by6 = c.A3;
        c.V1 = c.A3 & 256;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(3, 7, 256, c.V1, by6);
        uint by7 = c.V1;
        // Arithmetic and logical shifts agree here because the value was already masked to a
        // single bit.
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 4, c.V1, by7);
        uint by8 = c.V0;
        c.V0 = by8 | c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, by8, c.V1);
        uint by9 = c.A2;
        c.A2 = c.A2 & 1023;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(6, 6, 1023, c.A2, by9);
        uint by10 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(6, 6, 6, c.A2, by10);
        uint by11 = c.V0;
        c.V0 = by11 | c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 6, c.V0, by11, c.A2);
        uint by12 = c.A3;
        c.A3 = c.A3 & 512;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(7, 7, 512, c.A3, by12);
        uint by13 = c.A3;
        c.A3 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(7, 7, 2, c.A3, by13);
        uint by14 = c.V0;
        c.V0 = by14 | c.A3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 7, c.V0, by14, c.A3);
    }

    /// <summary>
    /// Packs a lookup position into V0 as (A1 &lt;&lt; 6) | ((A0 &gt;&gt; 4) &amp; 63), truncated
    /// to 16 bits. Example: A0 = 320, A1 = 480 gives 30720 | 20 = 30740.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetClut_main(CpuContext c, IMemory m)
    {
        uint by = c.A1;
        c.V0 = c.A1 << 6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 5, 6, c.V0, by);
        uint by2 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(4, 4, 4, c.A0, by2);
        uint by3 = c.A0;
        c.A0 = c.A0 & 63;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(4, 4, 63, c.A0, by3);
        uint by4 = c.V0;
        c.V0 = by4 | c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 4, c.V0, by4, c.A0);
        uint by5 = c.V0;
        // The mask drops any bits of A1 above bit 9 that the shift pushed past 16 bits.
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 65535, c.V0, by5);
    }

    /// <summary>
    /// Links the packet at A1 into the chain right after the word at A0. First, the packet's word
    /// keeps its own top byte and takes the low 24 bits of A0's word, which point to what came
    /// next. Then A0's word keeps its top byte and takes the low 24 bits of A1, so it points to the
    /// new packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrim_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = 16711680;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, c.A2);
        uint by = c.A2;
        c.A2 = c.A2 | 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(6, 6, 65535, c.A2, by);
        c.A3 = 4278190080;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(7, c.A3);
        // The packet header is read before A0's word, and A1 still holds the full address here. A1
        // is only masked down to 24 bits further on, after the packet write.
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0, c.V0);
        uint by2 = c.V1;
        c.V1 = by2 & c.A3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 7, c.V1, by2, c.A3);
        uint by3 = c.V0;
        c.V0 = by3 & c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 6, c.V0, by3, c.A2);
        uint by4 = c.V1;
        c.V1 = by4 | c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 2, c.V1, by4, c.V0);
        mem.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.A1, c.V1);
        // A0's word is read again, not reused from V0, because V0 was masked to its low 24 bits
        // above.
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0, c.V0);
        uint by5 = c.A1;
        c.A1 = c.A1 & c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(5, 5, 6, c.A1, by5, c.A2);
        uint by6 = c.V0;
        c.V0 = by6 & c.A3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 7, c.V0, by6, c.A3);
        uint by7 = c.V0;
        c.V0 = by7 | c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, c.V0, by7, c.A1);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Marks the word at A0 as the end of a chain by setting its low 24 bits to 0xFFFFFF and
    /// leaving its top byte as it was.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TermPrim_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 16711680;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0, c.V0);
        uint by = c.V1;
        c.V1 = c.V1 | 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 65535, c.V1, by);
        uint by2 = c.V0;
        c.V0 = by2 | c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, by2, c.V1);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Sets bit 1 of the byte at A0+7 when A1 is non-zero and clears it when A1 is zero. The other
    /// bits of that byte are preserved; 253 is every bit but bit 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSemiTrans_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        if (c.A1 != 0)
        {
            c.V0 = mem.ReadU8(c.A0 + 7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            uint by = c.V0;
            c.V0 = c.V0 | 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 2, c.V0, by);
        }
        else
        {
            c.V0 = mem.ReadU8(c.A0 + 7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            uint by2 = c.V0;
            c.V0 = c.V0 & 253u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 253, c.V0, by2);
        }
        mem.WriteU8(c.A0 + 7, (byte)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
    }

    /// <summary>
    /// Writes two header bytes into the packet at A0: 5 at offset 3 and 40 at offset 7. The other
    /// bytes are left as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF4_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
        c.V0 = 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 7, (byte)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
    }

    /// <summary>
    /// Same pattern as SetPolyF4_main with different values: 9 at offset 3 and 44 at offset 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT4_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
        c.V0 = 44;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 7, (byte)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
    }

    /// <summary>
    /// Fills the packet at A0 (kept in T0) from the rectangle at A1 and the pair A2/A3. The words
    /// at offsets 4 and 8 are fixed. Offset 12 and offset 20 copy the words at A1 and A1+4. Offset
    /// 16 holds (A3 &lt;&lt; 16) | (A2 &amp; 0xFFFF); for A2 = 100 and A3 = 50 that is 3276900.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawMove_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(8, 4, c.T0);

        // The halves at A1+4 and A1+6 are read sign-extended. Only whether each is zero matters.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 4));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.A1 + 4, c.V0);
        // The byte later written at offset 3 is 5 only when both halves are non-zero and 0
        // otherwise. The word at offset 4 is 0x01000000 in every branch.
        if (c.V0 == 0)
        {
            c.A0 = 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.A0 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 16777216;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.A0 = 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 6));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A1 + 6, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 16777216;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 16777216;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 16777216;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
        }

        mem.WriteU32(c.T0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.T0 + 4, c.V0);
        c.V0 = 2147483648;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.T0 + 8, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.T0 + 8, c.V0);

        uint by = c.A3;
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 7, 16, c.V0, by);
        uint by2 = c.A2;
        c.V1 = c.A2 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(3, 6, 65535, c.V1, by2);
        // This write must come before A0 is reused: the next load replaces A0 with the first word
        // of the rectangle.
        mem.WriteU8(c.T0 + 3, (byte)(c.A0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.T0 + 3, c.A0);
        c.A0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A1, c.A0);
        uint by3 = c.V0;
        c.V0 = by3 | c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, by3, c.V1);
        mem.WriteU32(c.T0 + 16, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.T0 + 16, c.V0);
        mem.WriteU32(c.T0 + 12, c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.T0 + 12, c.A0);
        // Offset 20 takes the full word at A1+4, which is the two halves tested above.
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        mem.WriteU32(c.T0 + 20, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.T0 + 20, c.V0);
    }
}
