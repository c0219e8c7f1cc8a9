/*
 * Fills a record whose address arrives in A0, using fixed global words and tables. It first calls
 * func_80015F10 with the record, zero and 0x600. It then stores the low bytes of global words into
 * the record's first fields, and copies blocks into it through func_80015F54 and three inline
 * loops. Last, it stores the result of func_80056778 at offset 0x58C. S0 holds the record pointer
 * throughout and S1 keeps a copy for that last call. When Pgxp.CpuTracking is set, every register
 * or memory change is echoed to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Expects A0 to hold the record address and the stack to have 0x20 free bytes below SP. SP,
    /// S0, S1 and RA are restored on return; argument and temporary registers come back changed,
    /// and V0 holds func_80056778's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056A70(CpuContext c, IMemory m)
    {
        // m must really be a PSMemory or this cast throws InvalidCastException; the uncast m is
        // still what the callees receive.
        var msw = (PSMemory)m;
        var frame = c.SP;

        // Reserves a 0x20-byte frame whose slots at 0x10, 0x14 and 0x18 hold S0, S1 and RA until
        // the epilogue.
        c.SP = frame - 0x20u;
        // Each PgxpCpu call names registers by number (29 is SP, 16 is S0, 31 is RA) and mirrors
        // the step just made, so the tracker follows the same values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x20)), c.SP, frame);

        msw.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // The record pointer moves to S0 so it survives the calls, which leaves A0 free to carry
        // call arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0x600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        msw.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        msw.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        // RA is loaded with the address just past the call, which is what the callee sees as its
        // return point; the caller's RA is already saved on the stack.
        c.RA = 0x80056A90u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This call runs before any field is written, so every store below lands on whatever it
        // leaves in the record.
        func_80015F10(c, m);

        // Each block builds a global address as 0x80070000 plus a signed offset, such as
        // 0x80070000 - 0x68C = 0x8006F974, reads a full word and keeps only its low byte.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x68Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x68Cu, c.V0);
        msw.WriteU8(c.S0 + 0u, (byte)c.V0);
        // Byte stores tell PgxpCpu to invalidate the tracked memory rather than pass a tracked
        // value along.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x898u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x898u, c.V0);
        msw.WriteU8(c.S0 + 1u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x8A4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x8A4u, c.V0);
        msw.WriteU8(c.S0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x848u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x848u, c.V0);
        msw.WriteU8(c.S0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x6DCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x6DCu, c.V0);
        // Offset 4 is the only one of these fields that takes the whole word, read from
        // 0x8006F924.
        msw.WriteU32(c.S0 + 0x4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x4u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The positive offset gives 0x800724E8, above the 0x80070000 base, unlike the other field
        // sources.
        c.V0 = msw.ReadU32(c.V0 + 0x24E8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x24E8u, c.V0);

        // S1 keeps a copy of the record pointer for the final call.
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);

        msw.WriteU8(c.S0 + 8u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x7B0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7B0u, c.V0);

        var decodedU0 = c.S0;
        // A0 is set early to S0+0x10, the destination of the upcoming 0x14-byte copy; bytes 9, 10
        // and 11 are filled between the argument setups.
        c.A0 = c.S0 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)16), c.A0, decodedU0);
        msw.WriteU8(c.S0 + 9u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x7ACu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7ACu, c.V0);

        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var decodedU1 = c.A1;
        // The copy's source is 0x80074880.
        c.A1 = c.A1 + 0x4880u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)18560), c.A1, decodedU1);

        msw.WriteU8(c.S0 + 10u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = msw.ReadU32(c.V0 - 0x7BCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7BCu, c.V0);

        // A count of 0x14 fills offsets 0x10 to 0x23, ending right where the grid at 0x24 begins.
        c.A2 = 0x14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        msw.WriteU8(c.S0 + 11u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, c.V0);

        c.RA = 0x80056B28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // T0 counts rows, A3 points at the source row starting at 0x800748E8, and A1 is the
        // destination row base.
        c.T0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);

        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        var decodedU2 = c.A3;
        c.A3 = c.A3 + 0x48E8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)18664), c.A3, decodedU2);

        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

        while (true)
        {
            // Every loop pass gives the runtime a chance to handle pending interrupts.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            var decodedU3 = c.A1;
            // V1 is the write cursor and A2 the end at start+5, so each row copies five bytes. For
            // example, in row 2 A1 is S0+10 and the loop writes S0+0x2E to S0+0x32 from 0x800748F2
            // to 0x800748F6.
            c.V1 = c.A1 + 0x24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)36), c.V1, decodedU3);

            c.A0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
            var decodedU4 = c.A1;
            c.A2 = c.A1 + 0x29u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, unchecked((short)41), c.A2, decodedU4);

            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = msw.ReadU8(c.A0 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                msw.WriteU8(c.V1 + 0u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0u, c.V0);

                var decodedU5 = c.V1;
                c.V1 = c.V1 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, decodedU5);

                var decodedU6 = c.V1;
                var decodedU7 = c.A2;
                // The addresses are compared as signed ints.
                c.V0 = ((int)decodedU6 < (int)decodedU7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, decodedU6, decodedU7);

                if (c.V0 == 0u)
                    break;

                var decodedU8 = c.A0;
                c.A0 = c.A0 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, decodedU8);
            }

            var decodedU9 = c.A0;
            c.A0 = c.A0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, decodedU9);

            var decodedU10 = c.A3;
            c.A3 = c.A3 + 0x5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)5), c.A3, decodedU10);

            var decodedU11 = c.T0;
            c.T0 = c.T0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, decodedU11);

            var decodedU12 = c.T0;
            // The loop ends once T0 reaches 5, so 25 bytes land at offsets 0x24 to 0x3C.
            c.V0 = ((int)decodedU12 < 0x5) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)5), c.V0, decodedU12);

            if (c.V0 == 0u)
                break;

            var decodedU13 = c.A1;
            c.A1 = c.A1 + 0x5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)5), c.A1, decodedU13);
        }

        var decodedU14 = c.A1;
        c.A1 = c.A1 + 0x5u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)5), c.A1, decodedU14);

        var s0U = c.S0;
        // The next two calls each copy 0x24 bytes: 0x800750E0 goes to S0+0x40 and 0x80076910 goes
        // to S0+0x64, covering offsets 0x40 through 0x87 back to back.
        c.A0 = c.S0 + 0x40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)64), c.A0, s0U);

        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var decodedU15 = c.A1;
        c.A1 = c.A1 + 0x50E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)20704), c.A1, decodedU15);

        c.A2 = 0x24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056B88u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        var decodedU16 = c.S0;
        c.A0 = c.S0 + 0x64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)100), c.A0, decodedU16);

        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var decodedU17 = c.A1;

        c.A1 = c.A1 + 0x6910u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)26896), c.A1, decodedU17);

        c.A2 = 0x24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056B9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // A0 indexes 0 to 35, and A1, A3 and T0 step through three word tables at 0x80073540,
        // 0x80073688 and 0x80073250 by 4 bytes each.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

        c.T0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        var decodedU18 = c.T0;
        c.T0 = c.T0 + 0x3250u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)12880), c.T0, decodedU18);

        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        var decodedU19 = c.A3;
        c.A3 = c.A3 + 0x3688u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)13960), c.A3, decodedU19);

        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var decodedU20 = c.A1;
        c.A1 = c.A1 + 0x3540u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)13632), c.A1, decodedU20);

        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = msw.ReadU32(c.A1 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);

            var decodedU21 = c.A1;
            c.A1 = c.A1 + 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, decodedU21);

            var decodedU22 = c.S0;
            var decodedU23 = c.A0;
            // V1 is taken before A0 increments, so index i writes a byte at S0+0x88+i and another
            // at S0+0xF4+i, while A2 places a halfword at S0+0xAC+2i. For example, i=3 reads
            // 0x8007354C, 0x80073694 and 0x8007325C and writes S0+0x8B, S0+0xB2 and S0+0xF7.
            c.V1 = decodedU22 + decodedU23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 4, c.V1, decodedU22, decodedU23);

            var decodedU24 = c.A0;
            c.A0 = c.A0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, decodedU24);
            msw.WriteU8(c.V1 + 136u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 136u, c.V0);
            c.V0 = msw.ReadU32(c.A3 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);

            var decodedU25 = c.A3;
            c.A3 = c.A3 + 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, decodedU25);
            // Only the low 16 bits of the A3 table word are kept; the two byte fields keep 8 bits.
            msw.WriteU16(c.A2 + 172u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 172u, c.V0);
            c.V0 = msw.ReadU32(c.T0 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);

            var decodedU26 = c.T0;
            c.T0 = c.T0 + 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)4), c.T0, decodedU26);
            msw.WriteU8(c.V1 + 244u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 244u, c.V0);

            var decodedU27 = c.A0;
            // The loop exits after 36 passes, and A2 moves only when another pass follows, so the
            // halfword slot always matches the index.
            c.V0 = ((int)decodedU27 < 0x24) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)36), c.V0, decodedU27);

            if (c.V0 == 0u)
                break;

            var decodedU28 = c.A2;
            c.A2 = c.A2 + 0x2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, decodedU28);
        }

        var decodedU29 = c.A2;
        c.A2 = c.A2 + 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, decodedU29);
        // Six bytes from 0x8006F8E8 onward are copied to S0+0x106 through S0+0x10B.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        var s0McolU = c.S0;
        var costumeU = c.A0;
        c.V1 = s0McolU + costumeU;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 4, c.V1, s0McolU, costumeU);

        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var colTableU = c.At;
            var itemBaseU = c.A0;
            c.At = colTableU + itemBaseU;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, colTableU, itemBaseU);
            // The source is rebuilt each pass as 0x80070000 + index - 0x718 instead of through a
            // moving pointer.
            c.V0 = msw.ReadU8(c.At - 0x718u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            var decodedU30 = c.A0;
            c.A0 = c.A0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, decodedU30);

            msw.WriteU8(c.V1 + 262u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 262u, c.V0);

            var decodedU31 = c.A0;
            c.V0 = ((int)decodedU31 < 6) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)6), c.V0, decodedU31);

            if (c.V0 == 0u)
                break;

            var s0U2 = c.S0;
            var c1U = c.A0;
            // V1 is recomputed from the already-incremented index for the next pass.
            c.V1 = s0U2 + c1U;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 4, c.V1, s0U2, c1U);
        }

        var s0McolU2 = c.S0;
        var costumeU2 = c.A0;
        c.V1 = s0McolU2 + costumeU2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 4, c.V1, s0McolU2, costumeU2);
        // This copies 0x480 bytes from 0x80073B70 to S0+0x10C, ending exactly at offset 0x58C,
        // where the final result goes.
        c.A0 = c.S0 + 0x10Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)268), c.A0, c.S0);
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var sprOff1U = c.A1;
        c.A1 = c.A1 + 0x3B70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)15216), c.A1, sprOff1U);
        c.A2 = 0x480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056C30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // func_80056778 receives the record pointer from S1, and its V0 is stored as a word at
        // S0+0x58C.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80056C38u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80056778(c, m);

        msw.WriteU32(c.S0 + 0x58Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x58Cu, c.V0);
        // The saved registers are reloaded from the same slots and the frame is released, so the
        // caller gets back its RA, S1, S0 and SP.
        c.RA = msw.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = msw.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = msw.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        var decodedU32 = c.SP;
        c.SP = c.SP + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, decodedU32);
    }
}
