/*
 * Initializes one 176-byte record chosen by two 16-bit indices and parses a big-endian byte stream
 * into it, working on a CPU register context c and memory m under the MIPS calling convention:
 * arguments arrive in A0–A3 and the result leaves in V0. The first index picks a pointer from a
 * table at 0x8006D7F0, and the second selects the record in the array that pointer addresses. The
 * record's word at offset 0 is a read cursor that each parse step advances, while S1 counts
 * consumed bytes so the returned V0 can be that count plus a 32-bit value read from the stream.
 * Midway, _SsReadDeltaValue is called with the same two indices, and its V0 result is stored in
 * the record before the final scaling arithmetic. Most steps are followed by a PgxpCpu call, made
 * only when Pgxp.CpuTracking is set, that is given the MIPS register numbers and values involved.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes its arguments from c.A0 to c.A3 and returns in V0 either the bytes consumed plus the
    /// last 4-byte value read, or -1 when the header byte at offset 5 is nonzero; S0, S1, S2 and RA
    /// are saved on the stack and restored on both exits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsInitSoundSep(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException.
        RecompOne.Runtime.Memory.PSMemory ps1 = (RecompOne.Runtime.Memory.PSMemory)m;
        // Scratch copies of a register's value taken before it is overwritten, so both old and new
        // values can be passed to the tracking call; they are reused across unrelated steps.
        uint tmp_16;
        uint tmp_17;
        uint tmp_18;
        uint tmp_19;
        uint tmp_20;
        uint tmp_21;
        uint tmp_22;
        uint tmp_23;
        uint tmp_24;
        uint tmp_25;
        uint tmp_26;
        uint tmp_27;
        uint tmp_28;
        // Set when the first data byte is neither 0x53 nor 0x70, so parsing then starts at A3
        // itself with no header bytes counted.
        bool headerSkipped = false;
        // Set when the header's byte at offset 5 is nonzero; all remaining field parsing is then
        // skipped and V0 stays -1.
        bool aborted = false;

        // Reserves a 32-byte stack frame whose offsets 16, 20, 24 and 28 hold the saved S0, S1, S2
        // and RA until the end.
        tmp_16 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp_16);
        // T4 and T3 keep the raw first two arguments because A0 and A1 are reshaped below, and the
        // originals are needed again for _SsReadDeltaValue and the path choice.
        c.T4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 4, c.T4);
        c.T3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 5, c.T3);
        ps1.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 counts stream bytes consumed and becomes part of the return value; T0 is the loop
        // index, and T2 and T1 hold the fill values 0x40 and 0x7f.
        c.S1 = 0x00; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.T0 = 0x00; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        c.T2 = 0x40; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x7f; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        tmp_17 = c.A0;
        // Shifting left 16 and then arithmetically right 14 sign-extends the low 16 bits and
        // multiplies by 4, giving a byte offset into a table of 32-bit pointers; for example,
        // 0x0003 becomes 12.
        c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, tmp_17);
        tmp_18 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 14); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, tmp_18);
        tmp_19 = c.A1;
        // Sign-extends the second argument's low 16 bits, so 0xFFFF becomes -1.
        c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, tmp_19);
        tmp_20 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, tmp_20);
        tmp_21 = c.A1;
        // V0 = 2*A1 + A1 = 3*A1, then times 4 gives 12*A1, and minus A1 gives 11*A1; the shift by
        // 4 below turns this into 176*A1, the byte offset of record A1.
        c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, tmp_21);
        tmp_22 = c.V0;
        tmp_23 = c.A1;
        c.V0 = tmp_22 + tmp_23; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tmp_22, tmp_23);
        tmp_24 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_24);
        tmp_25 = c.V0;
        tmp_26 = c.A1;
        c.V0 = tmp_25 - tmp_26; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, tmp_25, tmp_26);
        // RA, S2 and S0 are saved here, and S1 was saved earlier, before S0 is reused as the
        // record pointer.
        ps1.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        ps1.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ps1.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // At = 0x80070000 + 4*index, so the load at At - 0x2810 reads entry index of the pointer
        // table at 0x8006D7F0; for example, index 2 reads 0x8006D7F8.
        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        tmp_27 = c.At;
        tmp_28 = c.A0;
        c.At = tmp_27 + tmp_28; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, tmp_27, tmp_28);
        c.V1 = ps1.ReadU32(c.At - 0x2810u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 0x2810u, c.V1);
        tmp_16 = c.V0;
        c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp_16);
        tmp_17 = c.V1;
        tmp_18 = c.V0;
        // S0 = table entry + 176*A1, the record base; for example, A1 = 3 gives entry + 528. V1
        // copies it as the walking pointer for the loop.
        c.S0 = tmp_17 + tmp_18; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, tmp_17, tmp_18);
        c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
        c.V0 = 0x01; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte 32 is set to 1, and bytes 20 to 31 and byte 33 are cleared.
        ps1.WriteU8(c.S0 + 32, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 32, c.V0);
        c.V0 = 0x01; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps1.WriteU8(c.S0 + 21, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 21, 0x00);
        ps1.WriteU8(c.S0 + 22, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 22, 0x00);
        ps1.WriteU8(c.S0 + 23, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, 0x00);
        ps1.WriteU8(c.S0 + 24, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, 0x00);
        ps1.WriteU8(c.S0 + 25, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 25, 0x00);
        ps1.WriteU8(c.S0 + 26, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 26, 0x00);
        ps1.WriteU8(c.S0 + 27, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, 0x00);
        ps1.WriteU8(c.S0 + 28, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, 0x00);
        ps1.WriteU8(c.S0 + 29, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, 0x00);
        ps1.WriteU8(c.S0 + 30, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 30, 0x00);
        ps1.WriteU8(c.S0 + 31, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 31, 0x00);
        ps1.WriteU8(c.S0 + 20, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 20, 0x00);
        ps1.WriteU8(c.S0 + 33, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 33, 0x00);
        // V0 still holds 1, so halfword 82 becomes 1 and halfword 80 becomes 0; halfword 80 is
        // overwritten from the stream unless parsing aborts.
        ps1.WriteU16(c.S0 + 82, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
        ps1.WriteU16(c.S0 + 80, (ushort)0x00); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 80, 0x00);
        // Byte 38 takes the low byte of the third argument.
        ps1.WriteU8(c.S0 + 38, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 38, c.A2);
        ps1.WriteU16(c.S0 + 86, (ushort)0x00); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0x00);
        // Words 132 to 144 and halfword 128 are cleared; words 132, 140 and 144 are filled later
        // from parsed values.
        ps1.WriteU32(c.S0 + 132, 0x00); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0x00);
        ps1.WriteU32(c.S0 + 136, 0x00); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136, 0x00);
        ps1.WriteU32(c.S0 + 140, 0x00); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140, 0x00);
        ps1.WriteU32(c.S0 + 144, 0x00); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 144, 0x00);
        ps1.WriteU16(c.S0 + 128, (ushort)0x00); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 128, 0x00);
        // Bytes 36 and 37 are cleared here and read from the stream later.
        ps1.WriteU8(c.S0 + 36, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 36, 0x00);
        ps1.WriteU8(c.S0 + 37, (byte)0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 37, 0x00);
        // Runs exactly 16 times with T0 = 0..15, setting byte 39+T0 to 0x40, byte 55+T0 to T0 and
        // halfword 96+2*T0 to 0x7f, which fills offsets 39–54, 55–70 and 96–126.
        while (true)
        {
            // Interrupts.Poll is called once per pass.
            Interrupts.Poll(c, m);
            tmp_23 = c.S0;
            tmp_26 = c.T0;
            c.V0 = tmp_23 + tmp_26; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 8, c.V0, tmp_23, tmp_26);
            ps1.WriteU8(c.V0 + 39, (byte)c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 39, c.T2);
            ps1.WriteU8(c.V0 + 55, (byte)c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 55, c.T0);
            ps1.WriteU16(c.V1 + 96, (ushort)c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.V1 + 96, c.T1);
            tmp_24 = c.T0;
            c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, tmp_24);
            tmp_25 = c.T0;
            // The signed compare ends the loop once T0 reaches 16; V1 advances only when another
            // pass follows, so it ends pointing at halfword 126.
            c.V0 = (int)(c.T0) < (int)(16) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 16, c.V0, tmp_25);
            if (c.V0 == 0) break;
            tmp_27 = c.V1;
            c.V1 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, tmp_27);
        }
        tmp_28 = c.V1;
        // This final step moves V1 to offset 128; V1 is reloaded before its next use.
        c.V1 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, tmp_28);
        // Nonzero low 16 bits in the second argument take the short path: the cursor is set to
        // A3+2 and two bytes are counted, with no header check.
        c.V0 = c.T3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 16, c.V0, c.T3);
        if (c.V0 != 0u)
        {
            // Word 0 of the record is the stream cursor; it is first set to the start A3 and then
            // moved two bytes on.
            ps1.WriteU32(c.S0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0, c.A3);
            tmp_26 = c.A3;
            c.V0 = c.A3 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 2, c.V0, tmp_26);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            tmp_27 = c.S1;
            c.S1 = c.S1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, tmp_27);
        }
        else
        {
            // With a zero second argument, the first byte at A3 decides the layout: 0x53 or 0x70
            // means an 8-byte header precedes the fields, and anything else means the fields start
            // at A3.
            ps1.WriteU32(c.S0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0, c.A3);
            c.V1 = ps1.ReadU8(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x53; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x70; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x70; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    // A1's upper half is loaded here so that the OR with 0x8700 below forms the
                    // full dividend 0x03938700.
                    c.A1 = 0x03930000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // No header: the cursor stays at A3 and S1 stays 0.
                    headerSkipped = true;
                }
                else
                {
                    c.A1 = 0x03930000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                }
            }
            if (!headerSkipped)
            {
                tmp_21 = c.A3;
                // The cursor moves to A3+6 before the byte at A3+5 is tested; on abort it is left
                // there.
                c.V0 = c.A3 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 6, c.V0, tmp_21);
                ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = ps1.ReadU8(c.A3 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A zero byte at A3+5 lets parsing continue at A3+8 with 8 bytes counted.
                if (c.V0 == 0)
                {
                    tmp_22 = c.A3;
                    c.V0 = c.A3 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, tmp_22);
                }
                else
                {
                    tmp_23 = c.A3;
                    c.V0 = c.A3 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, tmp_23);
                    // A nonzero byte at A3+5 calls func_80048110 with A0 = 0x80010FEC and RA set
                    // beforehand, then leaves -1 in V0 without reading any field.
                    c.A0 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    tmp_24 = c.A0;
                    c.A0 = c.A0 + 0xfec; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xfec, c.A0, tmp_24);
                    c.RA = 0x80054bcc; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80048110(c, m);
                    c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    aborted = true;
                }
                if (!aborted)
                {
                    // Commits the cursor at A3+8 and counts the 8 header bytes.
                    ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    tmp_25 = c.S1;
                    c.S1 = c.S1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, tmp_25);
                }
            }
        }
        // Reached on every path except the abort; the fields at the cursor are parsed in order,
        // and each byte read moves word 0 forward.
        if (!aborted)
        {
            if (!headerSkipped)
            {
                // Runs for the short path, which never loaded A1's upper half, and again for the
                // header path; the no-header path keeps the value set earlier.
                c.A1 = 0x03930000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            // Reads two bytes at the cursor as a big-endian 16-bit value for halfword 80; for
            // example, bytes 0x01 and 0xE0 give 0x01E0.
            c.V1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            tmp_19 = c.A1;
            c.A1 = c.A1 | 0x8700; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x8700, c.A1, tmp_19);
            tmp_20 = c.V1;
            c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tmp_20);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A2 = ps1.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            tmp_21 = c.V1;
            c.V0 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2, c.V0, tmp_21);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = ps1.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Reads the next three bytes as a big-endian 24-bit value into V0, formed as first <<
            // 16 | second << 8 | third; for example, 0x07, 0xA1 and 0x20 give 0x07A120.
            c.V1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            tmp_22 = c.A2;
            c.A0 = c.A2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 8, c.A0, tmp_22);
            tmp_23 = c.V0;
            tmp_24 = c.A0;
            c.V0 = tmp_23 | tmp_24; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, tmp_23, tmp_24);
            ps1.WriteU16(c.S0 + 80, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 80, c.V0);
            tmp_25 = c.V1;
            c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tmp_25);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A3 = ps1.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            tmp_26 = c.V1;
            c.V0 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2, c.V0, tmp_26);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A0 = ps1.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            tmp_27 = c.V1;
            c.V0 = c.V1 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 3, c.V0, tmp_27);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V1 = ps1.ReadU8(c.V1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            tmp_28 = c.A3;
            c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, tmp_28);
            tmp_16 = c.A0;
            c.A0 = c.A0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp_16);
            tmp_17 = c.V0;
            tmp_18 = c.A0;
            c.V0 = tmp_17 | tmp_18; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, tmp_17, tmp_18);
            tmp_19 = c.V0;
            tmp_20 = c.V1;
            c.V0 = tmp_19 | tmp_20; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_19, tmp_20);
            tmp_21 = c.A1;
            // Signed division of 0x03938700 by the 24-bit value. When the divisor is zero, LO and
            // HI keep their old values and Bios.Break is invoked right after.
            tmp_22 = c.V0;
            // Signed div
            if (tmp_22 != 0) {
                if (tmp_21 == 0x80000000u && tmp_22 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                else { c.LO = (uint)((int)tmp_21 / (int)tmp_22); c.HI = (uint)((int)tmp_21 % (int)tmp_22); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, tmp_21, tmp_22, true);
            if (c.V0 == 0) Bios.Break(c, m);
            // The pair divisor -1 and dividend 0x80000000 also invokes Bios.Break; At ends up as
            // 0x80000000 on either branch.
            c.At = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At)
            {
                c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A1 == c.At) Bios.Break(c, m);
            }
            // A1 receives the quotient and V1 the remainder.
            c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // The raw 24-bit value is written into word 140 first, then replaced below by the
            // rounded quotient.
            ps1.WriteU32(c.S0 + 140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
            tmp_23 = c.V0;
            // Rounds the quotient to nearest: it is raised by one only when the divisor shifted
            // right one bit is less than the remainder. For example, divisor 10 rounds up for
            // remainder 6 but not for 5.
            c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, tmp_23);
            tmp_24 = c.V0;
            tmp_25 = c.V1;
            c.V0 = (int)(tmp_24) < (int)(tmp_25) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_24, tmp_25);
            if (c.V0 == 0)
            {
                tmp_26 = c.S1;
                // Both branches count the 5 bytes just read (2 + 3).
                c.S1 = c.S1 + 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 5, c.S1, tmp_26);
                ps1.WriteU32(c.S0 + 140, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 140, c.A1);
            }
            else
            {
                tmp_27 = c.S1;
                c.S1 = c.S1 + 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 5, c.S1, tmp_27);
                tmp_28 = c.A1;
                c.V0 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, tmp_28);
                ps1.WriteU32(c.S0 + 140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
            }
            // Word 148 receives a copy of the rounded value in word 140.
            c.V0 = ps1.ReadU32(c.S0 + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140, c.V0);
            c.V1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            ps1.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
            tmp_16 = c.V1;
            c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tmp_16);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            // The next two stream bytes go to bytes 36 and 37 of the record, and the cursor
            // advances one byte each time.
            c.V0 = ps1.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            tmp_17 = c.T4;
            // A0 is rebuilt from the saved first argument, sign-extended from 16 bits, for the
            // call below.
            c.A0 = c.T4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 12, 16, c.A0, tmp_17);
            ps1.WriteU8(c.S0 + 36, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 36, c.V0);
            tmp_18 = c.V1;
            c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tmp_18);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = ps1.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Reads four bytes at the cursor as a big-endian 32-bit value into S2, formed as a<<24
            // + b<<16 + c<<8 + d; the parts don't overlap, so addition equals OR. S2 is added to
            // the return value at the end.
            c.A1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            tmp_19 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, tmp_19);
            ps1.WriteU8(c.S0 + 37, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 37, c.V0);
            tmp_20 = c.A1;
            c.V0 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, tmp_20);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A2 = ps1.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            tmp_21 = c.A1;
            c.V0 = c.A1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 2, c.V0, tmp_21);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V1 = ps1.ReadU8(c.A1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            tmp_22 = c.A1;
            c.V0 = c.A1 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 3, c.V0, tmp_22);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A3 = ps1.ReadU8(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            tmp_23 = c.A1;
            c.V0 = c.A1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 4, c.V0, tmp_23);
            ps1.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.A1 = ps1.ReadU8(c.A1 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            tmp_16 = c.A2;
            c.V0 = c.A2 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 24, c.V0, tmp_16);
            tmp_17 = c.V1;
            c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, tmp_17);
            tmp_18 = c.V0;
            tmp_19 = c.V1;
            c.V0 = tmp_18 + tmp_19; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_18, tmp_19);
            tmp_20 = c.A3;
            c.V1 = c.A3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 8, c.V1, tmp_20);
            tmp_21 = c.V0;
            tmp_22 = c.V1;
            c.V0 = tmp_21 + tmp_22; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_21, tmp_22);
            tmp_23 = c.V0;
            tmp_24 = c.A1;
            c.S2 = tmp_23 + tmp_24; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 2, 5, c.S2, tmp_23, tmp_24);
            tmp_25 = c.T3;
            // A1 is the second argument sign-extended from 16 bits, and RA is set before the call.
            c.A1 = c.T3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 11, 16, c.A1, tmp_25);
            tmp_26 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, tmp_26);
            c.RA = 0x80054d38; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SsReadDeltaValue(c, m);
            // Multiplies the signed 16-bit value at 80 by the rounded value at 140; the low 32
            // bits stay in LO until A2 reads them, because the loads in between don't touch LO.
            c.A0 = (uint)(short)ps1.ReadU16(c.S0 + 80); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 80, c.A0);
            c.V1 = ps1.ReadU32(c.S0 + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140, c.V1);
            c.A1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            tmp_27 = c.A0;
            tmp_28 = c.V1;
            long tmp_29 = (long)(int)tmp_27 * (long)(int)tmp_28; c.LO = (uint)tmp_29; c.HI = (uint)(tmp_29 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, tmp_27, tmp_28, true);
            // Words 4, 8 and 12 all receive the cursor as it stands after the call, and word 16 is
            // cleared.
            c.A0 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.V1 = ps1.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            ps1.WriteU32(c.S0 + 8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 8, c.A0);
            // Loads the word at 0x8006D7EC, just before the pointer table, as g for the scaling
            // below.
            c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps1.ReadU32(c.A0 - 0x2814u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x2814u, c.A0);
            // The V0 left by _SsReadDeltaValue is stored in words 132 and 144.
            ps1.WriteU32(c.S0 + 132, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
            ps1.WriteU32(c.S0 + 144, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            ps1.WriteU32(c.S0 + 16, 0x00); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 16, 0x00);
            ps1.WriteU32(c.S0 + 12, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 12, c.A1);
            ps1.WriteU32(c.S0 + 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4, c.V1);
            tmp_24 = c.A0;
            // A3 = 16g - g = 15g and A1 = 4*A3 = 60g; doubling A3 later gives 30g, the rounding
            // threshold.
            c.V1 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, tmp_24);
            tmp_25 = c.V1;
            tmp_26 = c.A0;
            c.A3 = tmp_25 - tmp_26; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 4, c.A3, tmp_25, tmp_26);
            tmp_27 = c.A3;
            c.A1 = c.A3 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 2, c.A1, tmp_27);
            // V0 = (4P + P) * 2 = 10P, where P is the product taken from LO; the unsigned compare
            // against 60g chooses how halfwords 82 and 84 are derived.
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            tmp_28 = c.A2;
            c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, tmp_28);
            tmp_16 = c.V0;
            tmp_17 = c.A2;
            c.V0 = tmp_16 + tmp_17; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, tmp_16, tmp_17);
            tmp_18 = c.V0;
            c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_18);
            tmp_19 = c.V0;
            tmp_20 = c.A1;
            c.V0 = tmp_19 < tmp_20 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, tmp_19, tmp_20);
            // When 10P >= 60g, halfword 84 becomes 10P / 60g rounded to nearest and halfword 82
            // becomes 0xFFFF.
            if (c.V0 == 0)
            {
                tmp_21 = c.S1;
                c.S1 = c.S1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 6, c.S1, tmp_21);
                // The product and its scaling are recomputed from memory because each division
                // overwrites LO; the first division supplies the quotient and the second the
                // remainder.
                c.V1 = (uint)(short)ps1.ReadU16(c.S0 + 80); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 80, c.V1);
                c.V0 = ps1.ReadU32(c.S0 + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140, c.V0);
                tmp_19 = c.V1;
                tmp_20 = c.V0;
                long tmp_30 = (long)(int)tmp_19 * (long)(int)tmp_20; c.LO = (uint)tmp_30; c.HI = (uint)(tmp_30 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_19, tmp_20, true);
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                tmp_21 = c.V1;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp_21);
                tmp_22 = c.V0;
                tmp_23 = c.V1;
                c.V0 = tmp_22 + tmp_23; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_22, tmp_23);
                tmp_24 = c.V0;
                c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_24);
                tmp_25 = c.V0;
                tmp_26 = c.A1;
                // Unsigned division; a zero divisor 60g leaves LO and HI unchanged and invokes
                // Bios.Break.
                if (tmp_26 != 0) { c.LO = tmp_25 / tmp_26; c.HI = tmp_25 % tmp_26; }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, tmp_25, tmp_26, false);
                if (c.A1 == 0) Bios.Break(c, m);
                c.A0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                c.V1 = (uint)(short)ps1.ReadU16(c.S0 + 80); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 80, c.V1);
                c.V0 = ps1.ReadU32(c.S0 + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140, c.V0);
                tmp_27 = c.V1;
                tmp_28 = c.V0;
                long tmp_31 = (long)(int)tmp_27 * (long)(int)tmp_28; c.LO = (uint)tmp_31; c.HI = (uint)(tmp_31 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_27, tmp_28, true);
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                tmp_16 = c.V1;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp_16);
                tmp_17 = c.V0;
                tmp_18 = c.V1;
                c.V0 = tmp_17 + tmp_18; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_17, tmp_18);
                tmp_19 = c.V0;
                c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_19);
                tmp_20 = c.V0;
                tmp_21 = c.A1;
                if (tmp_21 != 0) { c.LO = tmp_20 / tmp_21; c.HI = tmp_20 % tmp_21; }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, tmp_20, tmp_21, false);
                if (c.A1 == 0) Bios.Break(c, m);
                c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0xffffffff is truncated to 0xFFFF in halfword 82.
                ps1.WriteU16(c.S0 + 82, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
                tmp_22 = c.A3;
                // Rounds up when 30g, half the divisor, is less than the remainder. For example,
                // with g = 1, 10P = 130 gives 2 remainder 10, so 84 = 2; 10P = 170 gives remainder
                // 50, so 84 = 3.
                c.V0 = c.A3 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, tmp_22);
                tmp_23 = c.V0;
                tmp_24 = c.V1;
                c.V0 = tmp_23 < tmp_24 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, tmp_23, tmp_24);
                if (c.V0 == 0)
                {
                    ps1.WriteU16(c.S0 + 84, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 84, c.A0);
                }
                else
                {
                    ps1.WriteU16(c.S0 + 84, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 84, c.A0);
                    tmp_25 = c.A0;
                    c.V0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, tmp_25);
                    ps1.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                }
            }
            else
            {
                // When 10P < 60g, both halfwords take the truncated unsigned 600g / P, built as
                // 5g, then times 16 minus 5g = 75g, then times 8; for example, g = 1 and P = 7
                // give 85. A zero P invokes Bios.Break.
                tmp_22 = c.S1;
                c.S1 = c.S1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 6, c.S1, tmp_22);
                tmp_23 = c.A0;
                c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, tmp_23);
                tmp_24 = c.V1;
                tmp_25 = c.A0;
                c.V1 = tmp_24 + tmp_25; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, tmp_24, tmp_25);
                tmp_26 = c.V1;
                c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, tmp_26);
                tmp_27 = c.V0;
                tmp_28 = c.V1;
                c.V0 = tmp_27 - tmp_28; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_27, tmp_28);
                tmp_16 = c.V0;
                c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp_16);
                tmp_17 = c.V0;
                tmp_18 = c.A2;
                if (tmp_18 != 0) { c.LO = tmp_17 / tmp_18; c.HI = tmp_17 % tmp_18; }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, tmp_17, tmp_18, false);
                if (c.A2 == 0) Bios.Break(c, m);
                c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                ps1.WriteU16(c.S0 + 82, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
                ps1.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            }
            // Halfword 84 is copied into 86. V0 = S1 + S2, the bytes consumed plus the 32-bit
            // value: 8+5+6 = 19 bytes on the header path, 13 on the short path and 11 without a
            // header.
            c.V1 = ps1.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            tmp_26 = c.S1;
            tmp_27 = c.S2;
            c.V0 = tmp_26 + tmp_27; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 18, c.V0, tmp_26, tmp_27);
            ps1.WriteU16(c.S0 + 86, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
        }
        // Restores the saved registers and the frame on both the abort and normal exits, leaving
        // V0 untouched.
        c.RA = ps1.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = ps1.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps1.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps1.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        tmp_28 = c.SP;
        c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_28);
    }
}
