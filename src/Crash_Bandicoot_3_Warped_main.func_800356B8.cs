/*
 * Tests a packed condition word passed in A0 against an 80-byte record chosen by the index in A1,
 * and leaves the outcome in V0. Bits 12-13 of the word pick a first test, which compares the
 * word's low 12 bits with record words at offsets 40, 44 or 52. If that test yields zero, the
 * routine returns bit 20 of the word as 0 or 1. Otherwise bits 14-15 pick a second test: the 4-bit
 * field in bits 16-19 either selects one bit of the record word at offset 40 or 44, or is compared
 * against table entries reached through nibbles of record words at offsets 44 and 48. Bit 20 then
 * logically inverts the outcome, and every register write is echoed to PgxpCpu when tracking is
 * on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Function: func_800356B8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800356B8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; every
        // load below goes through mem.
        PSMemory mem = (PSMemory)m;
        // T0 holds the condition word for the whole routine, because A0 is later reused as a table
        // pointer and as the result.
        c.T0 = c.A0;
        // When Pgxp.CpuTracking is on, each register write is reported to PgxpCpu with the
        // destination, the source registers and their values; this same guard follows every
        // operation below.
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.T0, RegIndex.A0, c.T0);
        // A3 keeps the record index, because A1 is later overwritten with the 4-bit field from
        // bits 16-19.
        c.A3 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A3, RegIndex.A1, c.A3);
        // Each _r temporary captures a source value before the write, so the tracker still gets
        // the old operand when the destination is also a source, as in V1 = V1 << 4 further down.
        uint _r1 = c.T0;
        // First-stage mode is bits 12-13 of the word; for T0 = 0x000A5000, 0xA5000 >> 12 = 0xA5
        // and 0xA5 & 3 = 1, which selects the test against offset 40.
        c.V0 = c.T0 >> 12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.T0, 12, c.V0, _r1);
        uint _r2 = c.V0;
        c.V1 = c.V0 & 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V1, RegIndex.V0, 3, c.V1, _r2);
        // V0 is reused as a scratch register for each comparison constant.
        c.V0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        // Mode 2 goes to L21, which tests the word at record offset 44; A2 is set to 1 on both
        // paths before the branch.
        if (c.V1 == c.V0)
        {
            c.A2 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.A2, c.A2);
            goto L21;
        }

        // A2 = 1 is the passing result for mode 0, which goes straight to L5 without reading the
        // record.
        c.A2 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.A2, c.A2);
        uint _r3 = c.V1;
        // The unsigned less-than-3 test separates modes 0 and 1, handled here, from mode 3,
        // handled below.
        c.V0 = c.V1 < 3 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(RegIndex.V0, RegIndex.V1, 3, c.V0, _r3);
        if (c.V0 != 0)
        {
            // Mode 1 goes to L0 with V0 already holding the upper half of the record table
            // address.
            if (c.V1 == c.A2)
            {
                // lui V0, $8018
                c.V0 = 0x80180000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(RegIndex.V0, c.V0);
                goto L0;
            }

            // lui V0, $8018
            c.V0 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.V0, c.V0);
            // Mode 0 reaches L5 with A2 still 1, so the first stage passes.
            goto L5;
        }

        // The mode was masked with & 3, so after 0, 1 and 2 only 3 is left, and it is handled at
        // L3.
        c.V0 = 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L3;
        }

        c.V0 = 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.V1 == c.V0)
        {
            // lui V1, $8018
            c.V1 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.V1, c.V1);
            goto L2;
        }

        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        goto L5;
        L0:
        uint _r4 = c.V0;
        // Builds the record address 0x80185BC8 + 80 * A3, where 80 comes from ((A3 << 2) + A3) <<
        // 4; for A3 = 2 that is 10 << 4 = 160, giving 0x80185C68.
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r4);
        uint _r5 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r5);
        uint _r6 = c.V1;
        uint _r7 = c.A3;
        c.V1 = _r6 + _r7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r6, _r7);
        uint _r8 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r8);
        uint _r9 = c.V1;
        uint _r10 = c.V0;
        c.V1 = _r9 + _r10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r9, _r10);
        // Mode 1 reads the record word at offset 40 and keeps only its low 12 bits, so that they
        // line up with bits 0-11 of T0.
        c.V0 = mem.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 40, c.V0);
        uint _r11 = c.V0;
        c.V0 = c.V0 & 4095;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 4095, c.V0, _r11);
        goto L1;
        // Mode 2 uses the same address arithmetic as L0 but reads the word at offset 44.
        L21:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r12 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r12);
        uint _r13 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r13);
        uint _r14 = c.V1;
        uint _r15 = c.A3;
        c.V1 = _r14 + _r15;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r14, _r15);
        uint _r16 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r16);
        uint _r17 = c.V1;
        uint _r18 = c.V0;
        c.V1 = _r17 + _r18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r17, _r18);
        // The loaded word is masked to 12 bits below, so only bits 0-11 take part in the test.
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r19 = c.V0;
        c.V0 = c.V0 & 4095;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 4095, c.V0, _r19);
        // A2 is the raw AND of the masked record word and T0, not a 0/1 flag; for example 0x0F0 &
        // 0x345 leaves 0x040, and that nonzero value counts as a pass.
        L1:
        uint _r20 = c.V0;
        uint _r21 = c.T0;
        c.A2 = _r20 & _r21;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.A2, RegIndex.V0, RegIndex.T0, c.A2, _r20, _r21);
        goto L5;
        L2:
        uint _r22 = c.V1;
        c.V1 = c.V1 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V1, RegIndex.V1, 0x5BC8, c.V1, _r22);
        uint _r23 = c.A3;
        c.V0 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.A3, 2, c.V0, _r23);
        uint _r24 = c.V0;
        uint _r25 = c.A3;
        c.V0 = _r24 + _r25;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A3, c.V0, _r24, _r25);
        uint _r26 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.V0, 4, c.V0, _r26);
        uint _r27 = c.V0;
        uint _r28 = c.V1;
        c.V0 = _r27 + _r28;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.V1, c.V0, _r27, _r28);
        c.V1 = mem.ReadU32(c.V0 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V1, c.V0 + 44, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0 + 48, c.V0);
        uint _r29 = c.T0;
        c.A0 = c.T0 & 4095;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A0, RegIndex.T0, 4095, c.A0, _r29);
        goto L4;
        // Mode 3 ORs the record words at offsets 40 and 52 and ANDs the result with T0 & 0xFFF, so
        // only bits 0-11 of either word matter.
        L3:
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        uint _r30 = c.V1;
        c.V1 = c.V1 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V1, RegIndex.V1, 0x5BC8, c.V1, _r30);
        uint _r31 = c.A3;
        c.V0 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.A3, 2, c.V0, _r31);
        uint _r32 = c.V0;
        uint _r33 = c.A3;
        c.V0 = _r32 + _r33;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A3, c.V0, _r32, _r33);
        uint _r34 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.V0, 4, c.V0, _r34);
        uint _r35 = c.V0;
        uint _r36 = c.V1;
        c.V0 = _r35 + _r36;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.V1, c.V0, _r35, _r36);
        c.V1 = mem.ReadU32(c.V0 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V1, c.V0 + 40, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 52);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0 + 52, c.V0);
        uint _r37 = c.T0;
        // A0 is masked first, so the AND at L4 cannot pick up bits above 11 from the ORed record
        // words.
        c.A0 = c.T0 & 4095;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A0, RegIndex.T0, 4095, c.A0, _r37);
        L4:
        uint _r38 = c.V1;
        uint _r39 = c.V0;
        c.V1 = _r38 | _r39;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r38, _r39);
        uint _r40 = c.A0;
        uint _r41 = c.V1;
        c.A2 = _r40 & _r41;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.A2, RegIndex.A0, RegIndex.V1, c.A2, _r40, _r41);
        // A2 == 0 means the first-stage test failed; any nonzero value goes on to the second stage
        // at L22.
        L5:
        if (c.A2 != 0)
        {
            // lui V0, $10
            c.V0 = 16 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.V0, c.V0);
            goto L22;
        }

        // lui V0, $10
        c.V0 = 16 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r42 = c.T0;
        uint _r43 = c.V0;
        // On failure the result is 1 if bit 20 (0x100000) of T0 is set and 0 otherwise, which is
        // the same value the bit-20 inversion at L20 gives for a zero outcome.
        c.V0 = _r42 & _r43;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.V0, RegIndex.T0, RegIndex.V0, c.V0, _r42, _r43);
        uint _r44 = 0u;
        uint _r45 = c.V0;
        c.V0 = _r44 < _r45 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltu(RegIndex.V0, RegIndex.Zero, RegIndex.V0, c.V0, _r44, _r45);
        return;
        // Second stage: A1 takes the 4-bit field in bits 16-19 and V1 takes the mode in bits
        // 14-15; for T0 = 0x000A5000 that gives A1 = 10 and V1 = 0x29 & 3 = 1.
        L22:
        uint _r46 = c.T0;
        c.V0 = c.T0 >> 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.T0, 16, c.V0, _r46);
        uint _r47 = c.V0;
        c.A1 = c.V0 & 15;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A1, RegIndex.V0, 15, c.A1, _r47);
        uint _r48 = c.T0;
        c.V0 = c.T0 >> 14;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.T0, 14, c.V0, _r48);
        uint _r49 = c.V0;
        c.V1 = c.V0 & 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V1, RegIndex.V0, 3, c.V1, _r49);
        c.V0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        // Second-stage mode 2 goes to L25, which runs the same kinds of test as L6 but on the
        // record word at offset 44; V0 is set to 1 because 2 < 3.
        if (c.V1 == c.V0)
        {
            uint _r50 = c.V1;
            c.V0 = c.V1 < 3 ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(RegIndex.V0, RegIndex.V1, 3, c.V0, _r50);
            goto L25;
        }

        uint _r51 = c.V1;
        c.V0 = c.V1 < 3 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(RegIndex.V0, RegIndex.V1, 3, c.V0, _r51);
        // V1 < 3 being false means mode 3, which continues at L23.
        if (c.V0 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L23;
        }

        c.V0 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        // Mode 1 goes to L6, and A0 is set to the first-stage A2 on both paths.
        if (c.V1 == c.V0)
        {
            // Source: move A0, A2; Target: move A0, A2
            c.A0 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
            goto L6;
        }

        // Source: move A0, A2; Target: move A0, A2
        c.A0 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
        // lui V0, $10
        c.V0 = 16 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        goto L20;
        L23:
        uint _r52 = c.V1;
        // V1 is 3 on this path, so V1 < 5 holds and the code continues to the lines that clear A2
        // and jump to L17.
        c.V0 = c.V1 < 5 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(RegIndex.V0, RegIndex.V1, 5, c.V0, _r52);
        if (c.V0 == 0)
        {
            // Source: move A0, A2; Target: move A0, A2
            c.A0 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
            goto L19;
        }

        // Source: move A0, A2; Target: move A0, A2
        c.A0 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
        // A2 = 0 is the no-match default for L17; A0 is overwritten there before it is used.
        c.A2 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A2, RegIndex.Zero, c.A2);
        goto L17;
        // Mode 1 dispatch on the field A1: values 9 to 12 test one bit of the record word at
        // offset 40, while 0-8 and 13-15 compare against the nibble table at L11.
        L6:
        c.V0 = 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            uint _r53 = c.A1;
            uint _r54 = c.V0;
            c.V0 = (int)_r53 < (int)_r54 ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r53, _r54);
            goto L24;
        }

        uint _r55 = c.A1;
        uint _r56 = c.V0;
        // The comparison is signed, but A1 is masked to 0..15, so it gives the same answer as an
        // unsigned one.
        c.V0 = (int)_r55 < (int)_r56 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Slt(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r55, _r56);
        // Values below 9 go to L10, which sets V1 to the table's upper half before joining L11.
        if (c.V0 != 0)
        {
            // lui A0, $8018
            c.A0 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.A0, c.A0);
            goto L10;
        }

        // lui A0, $8018
        c.A0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.A0, c.A0);
        // Values 10, 11 and 12 branch in turn to L7, L8 and L9; values 13 to 15 fall through to
        // L11 with A0 and V1 already holding 0x80180000.
        c.V0 = 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            c.V0 = 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L7;
        }

        c.V0 = 11;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            c.V0 = 12;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L8;
        }

        c.V0 = 12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            // lui V0, $8018
            c.V0 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.V0, c.V0);
            goto L9;
        }

        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        goto L11;
        // Field value 9 tests bit 12 (4096) of the record word at offset 40; A2 keeps the raw
        // masked bit, so a pass is 0x1000 rather than 1.
        L24:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r57 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r57);
        uint _r58 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r58);
        uint _r59 = c.V1;
        uint _r60 = c.A3;
        c.V1 = _r59 + _r60;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r59, _r60);
        uint _r61 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r61);
        uint _r62 = c.V1;
        uint _r63 = c.V0;
        c.V1 = _r62 + _r63;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r62, _r63);
        c.V0 = mem.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 40, c.V0);
        uint _r64 = c.V0;
        // Each of the field values 9 to 12 selects bit (value + 3), so 9 maps to 0x1000 and 12 to
        // 0x8000.
        c.A2 = c.V0 & 4096;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 4096, c.A2, _r64);
        goto L18;
        // Field value 10 tests bit 13 (8192) of the record word at offset 40.
        L7:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r65 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r65);
        uint _r66 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r66);
        uint _r67 = c.V1;
        uint _r68 = c.A3;
        c.V1 = _r67 + _r68;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r67, _r68);
        uint _r69 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r69);
        uint _r70 = c.V1;
        uint _r71 = c.V0;
        c.V1 = _r70 + _r71;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r70, _r71);
        c.V0 = mem.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 40, c.V0);
        uint _r72 = c.V0;
        c.A2 = c.V0 & 8192;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 8192, c.A2, _r72);
        goto L18;
        // Field value 11 tests bit 14 (16384) of the record word at offset 40.
        L8:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r73 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r73);
        uint _r74 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r74);
        uint _r75 = c.V1;
        uint _r76 = c.A3;
        c.V1 = _r75 + _r76;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r75, _r76);
        uint _r77 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r77);
        uint _r78 = c.V1;
        uint _r79 = c.V0;
        c.V1 = _r78 + _r79;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r78, _r79);
        c.V0 = mem.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 40, c.V0);
        uint _r80 = c.V0;
        c.A2 = c.V0 & 16384;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 16384, c.A2, _r80);
        goto L18;
        // Field value 12 tests bit 15 (32768); V0 already holds 0x80180000 from the branch, so
        // only the low offset is added here.
        L9:
        uint _r81 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r81);
        uint _r82 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r82);
        uint _r83 = c.V1;
        uint _r84 = c.A3;
        c.V1 = _r83 + _r84;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r83, _r84);
        uint _r85 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r85);
        uint _r86 = c.V1;
        uint _r87 = c.V0;
        c.V1 = _r86 + _r87;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r86, _r87);
        c.V0 = mem.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 40, c.V0);
        uint _r88 = c.V0;
        c.A2 = c.V0 & 32768;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 32768, c.A2, _r88);
        goto L18;
        L10:
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        // On every entry A0 and V1 both hold 0x80180000; V1 becomes the record address and A0
        // becomes the table base.
        L11:
        uint _r89 = c.V1;
        c.V1 = c.V1 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V1, RegIndex.V1, 0x5BC8, c.V1, _r89);
        uint _r90 = c.A3;
        c.V0 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.A3, 2, c.V0, _r90);
        uint _r91 = c.V0;
        uint _r92 = c.A3;
        c.V0 = _r91 + _r92;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A3, c.V0, _r91, _r92);
        uint _r93 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.V0, 4, c.V0, _r93);
        uint _r94 = c.V0;
        uint _r95 = c.V1;
        c.V1 = _r94 + _r95;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V0, RegIndex.V1, c.V1, _r94, _r95);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r96 = c.A0;
        // The table base is 0x80180000 - 0x4100 = 0x8017BF00.
        c.A0 = c.A0 - 0x4100u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.A0, RegIndex.A0, (short)-0x4100, c.A0, _r96);
        uint _r97 = c.V0;
        // Masking with 0xF000 and shifting right by 8 turns bits 12-15 of the record word into a
        // byte offset that is 16 times the nibble; for 0x3ABC that is 0x30, so the word at
        // 0x8017BF30 is read.
        c.V0 = c.V0 & 61440;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 61440, c.V0, _r97);
        uint _r98 = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.V0, 8, c.V0, _r98);
        uint _r99 = c.V0;
        uint _r100 = c.A0;
        c.V0 = _r99 + _r100;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A0, c.V0, _r99, _r100);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0, c.V0);
        // If the field differs from the entry picked by the offset-44 nibble, the result is 0
        // without reading offset 48.
        if (c.A1 != c.V0)
        {
            // Source: move A2, $Zero; Target: move A2, $Zero
            c.A2 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(RegIndex.A2, RegIndex.Zero, c.A2);
            goto L18;
        }

        // Source: move A2, $Zero; Target: move A2, $Zero
        c.A2 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A2, RegIndex.Zero, c.A2);
        // When the first entry matches, the offset-48 nibble picks a second entry; A2 becomes 1
        // only if the field differs from it, so the test passes when the first entry matches and
        // the second does not.
        c.V0 = mem.ReadU32(c.V1 + 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 48, c.V0);
        uint _r101 = c.V0;
        c.V0 = c.V0 & 61440;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 61440, c.V0, _r101);
        uint _r102 = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.V0, 8, c.V0, _r102);
        uint _r103 = c.V0;
        uint _r104 = c.A0;
        c.V0 = _r103 + _r104;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A0, c.V0, _r103, _r104);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0, c.V0);
        uint _r105 = c.A1;
        uint _r106 = c.V0;
        c.V0 = _r105 ^ _r106;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r105, _r106);
        uint _r107 = c.A2;
        uint _r108 = c.V0;
        // A2 is 0 here, so 0 < (A1 ^ entry) is 1 exactly when the two values differ.
        c.A2 = _r107 < _r108 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltu(RegIndex.A2, RegIndex.A2, RegIndex.V0, c.A2, _r107, _r108);
        goto L18;
        // Mode 2 dispatch mirrors L6, but every bit test and the table lookup use the record word
        // at offset 44, and only one table entry is checked.
        L25:
        c.V0 = 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            uint _r109 = c.A1;
            uint _r110 = c.V0;
            c.V0 = (int)_r109 < (int)_r110 ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r109, _r110);
            goto L26;
        }

        uint _r111 = c.A1;
        uint _r112 = c.V0;
        c.V0 = (int)_r111 < (int)_r112 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Slt(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r111, _r112);
        if (c.V0 != 0)
        {
            // lui A0, $8018
            c.A0 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.A0, c.A0);
            goto L15;
        }

        // lui A0, $8018
        c.A0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.A0, c.A0);
        c.V0 = 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            c.V0 = 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L12;
        }

        c.V0 = 11;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            c.V0 = 12;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(RegIndex.V0, c.V0);
            goto L13;
        }

        c.V0 = 12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.V0, c.V0);
        if (c.A1 == c.V0)
        {
            // lui V0, $8018
            c.V0 = 0x80180000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(RegIndex.V0, c.V0);
            goto L14;
        }

        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        goto L16;
        // Field value 9 tests bit 12 (4096) of the record word at offset 44, leaving the raw
        // masked bit in A2.
        L26:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r113 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r113);
        uint _r114 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r114);
        uint _r115 = c.V1;
        uint _r116 = c.A3;
        c.V1 = _r115 + _r116;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r115, _r116);
        uint _r117 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r117);
        uint _r118 = c.V1;
        uint _r119 = c.V0;
        c.V1 = _r118 + _r119;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r118, _r119);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r120 = c.V0;
        c.A2 = c.V0 & 4096;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 4096, c.A2, _r120);
        goto L18;
        // Field value 10 tests bit 13 (8192) of the record word at offset 44.
        L12:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r121 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r121);
        uint _r122 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r122);
        uint _r123 = c.V1;
        uint _r124 = c.A3;
        c.V1 = _r123 + _r124;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r123, _r124);
        uint _r125 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r125);
        uint _r126 = c.V1;
        uint _r127 = c.V0;
        c.V1 = _r126 + _r127;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r126, _r127);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r128 = c.V0;
        c.A2 = c.V0 & 8192;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 8192, c.A2, _r128);
        goto L18;
        // Field value 11 tests bit 14 (16384) of the record word at offset 44.
        L13:
        // lui V0, $8018
        c.V0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        uint _r129 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r129);
        uint _r130 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r130);
        uint _r131 = c.V1;
        uint _r132 = c.A3;
        c.V1 = _r131 + _r132;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r131, _r132);
        uint _r133 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r133);
        uint _r134 = c.V1;
        uint _r135 = c.V0;
        c.V1 = _r134 + _r135;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r134, _r135);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r136 = c.V0;
        c.A2 = c.V0 & 16384;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 16384, c.A2, _r136);
        goto L18;
        // Field value 12 tests bit 15 (32768) of the record word at offset 44; V0 already holds
        // the upper address half.
        L14:
        uint _r137 = c.V0;
        c.V0 = c.V0 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V0, RegIndex.V0, 0x5BC8, c.V0, _r137);
        uint _r138 = c.A3;
        c.V1 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.A3, 2, c.V1, _r138);
        uint _r139 = c.V1;
        uint _r140 = c.A3;
        c.V1 = _r139 + _r140;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.A3, c.V1, _r139, _r140);
        uint _r141 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V1, RegIndex.V1, 4, c.V1, _r141);
        uint _r142 = c.V1;
        uint _r143 = c.V0;
        c.V1 = _r142 + _r143;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V1, RegIndex.V0, c.V1, _r142, _r143);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r144 = c.V0;
        c.A2 = c.V0 & 32768;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A2, RegIndex.V0, 32768, c.A2, _r144);
        goto L18;
        L15:
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        // Same record and table address arithmetic as L11, but only the entry picked by the
        // offset-44 nibble is read.
        L16:
        uint _r145 = c.V1;
        c.V1 = c.V1 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V1, RegIndex.V1, 0x5BC8, c.V1, _r145);
        uint _r146 = c.A3;
        c.V0 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.A3, 2, c.V0, _r146);
        uint _r147 = c.V0;
        uint _r148 = c.A3;
        c.V0 = _r147 + _r148;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A3, c.V0, _r147, _r148);
        uint _r149 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.V0, 4, c.V0, _r149);
        uint _r150 = c.V0;
        uint _r151 = c.V1;
        c.V0 = _r150 + _r151;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.V1, c.V0, _r150, _r151);
        c.V0 = mem.ReadU32(c.V0 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0 + 44, c.V0);
        uint _r152 = c.A0;
        c.A0 = c.A0 - 0x4100u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.A0, RegIndex.A0, (short)-0x4100, c.A0, _r152);
        uint _r153 = c.V0;
        c.V0 = c.V0 & 61440;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 61440, c.V0, _r153);
        uint _r154 = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.V0, 8, c.V0, _r154);
        uint _r155 = c.V0;
        uint _r156 = c.A0;
        c.V0 = _r155 + _r156;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A0, c.V0, _r155, _r156);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0, c.V0);
        uint _r157 = c.A1;
        uint _r158 = c.V0;
        c.V0 = _r157 ^ _r158;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.V0, RegIndex.A1, RegIndex.V0, c.V0, _r157, _r158);
        uint _r159 = c.V0;
        // XOR followed by unsigned less-than-1 turns equality into a flag: A2 is 1 when the field
        // equals the table entry and 0 otherwise.
        c.A2 = c.V0 < 1 ? 1 : 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(RegIndex.A2, RegIndex.V0, 1, c.A2, _r159);
        goto L18;
        // Mode 3: the field passes if it equals either of the table entries picked by the nibbles
        // at offsets 44 and 48. A1 is taken unmasked here and masked to 4 bits only just before
        // the first comparison.
        L17:
        uint _r160 = c.T0;
        c.A1 = c.T0 >> 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.A1, RegIndex.T0, 16, c.A1, _r160);
        // lui A0, $8018
        c.A0 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.A0, c.A0);
        // lui V1, $8018
        c.V1 = 0x80180000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V1, c.V1);
        uint _r161 = c.V1;
        c.V1 = c.V1 + 0x5BC8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.V1, RegIndex.V1, 0x5BC8, c.V1, _r161);
        uint _r162 = c.A3;
        c.V0 = c.A3 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.A3, 2, c.V0, _r162);
        uint _r163 = c.V0;
        uint _r164 = c.A3;
        c.V0 = _r163 + _r164;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A3, c.V0, _r163, _r164);
        uint _r165 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(RegIndex.V0, RegIndex.V0, 4, c.V0, _r165);
        uint _r166 = c.V0;
        uint _r167 = c.V1;
        c.V1 = _r166 + _r167;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V1, RegIndex.V0, RegIndex.V1, c.V1, _r166, _r167);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V1 + 44, c.V0);
        uint _r168 = c.A0;
        c.A0 = c.A0 - 0x4100u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(RegIndex.A0, RegIndex.A0, (short)-0x4100, c.A0, _r168);
        uint _r169 = c.V0;
        c.V0 = c.V0 & 61440;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 61440, c.V0, _r169);
        uint _r170 = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(RegIndex.V0, RegIndex.V0, 8, c.V0, _r170);
        uint _r171 = c.V0;
        uint _r172 = c.A0;
        c.V0 = _r171 + _r172;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A0, c.V0, _r171, _r172);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(RegIndex.V0, c.V0, c.V0);
        uint _r173 = c.A1;
        c.A1 = c.A1 & 15;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(RegIndex.A1, RegIndex.A1, 15, c.A1, _r173);
        // If the first entry does not match, the second entry from the offset-48 nibble is tried.
        if (c.A1 != c.V0)
        {
            c.V0 = mem.ReadU32(c.V1 + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(RegIndex.V0, c.V1 + 48, c.V0);
            uint _r174 = c.V0;
            c.V0 = c.V0 & 61440;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(RegIndex.V0, RegIndex.V0, 61440, c.V0, _r174);
            uint _r175 = c.V0;
            c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(RegIndex.V0, RegIndex.V0, 8, c.V0, _r175);
            uint _r176 = c.V0;
            uint _r177 = c.A0;
            c.V0 = _r176 + _r177;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(RegIndex.V0, RegIndex.V0, RegIndex.A0, c.V0, _r176, _r177);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(RegIndex.V0, c.V0, c.V0);
            // If neither entry matches, A0 gets A2, which is still 0 from L23, and the code skips
            // to L19.
            if (c.A1 != c.V0)
            {
                // Source: move A0, A2; Target: move A0, A2
                c.A0 = c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
                goto L19;
            }

            // Source: move A0, A2; Target: move A0, A2
            c.A0 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
        }

        // Reached when either table entry equals the field, so the mode-3 result is exactly 1.
        c.A2 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(RegIndex.A2, c.A2);
        // Every bit-test and table path joins here with its outcome in A2, which is moved into A0
        // for the final step.
        L18:
        // Source: move A0, A2; Target: move A0, A2
        c.A0 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.A0, RegIndex.A2, c.A0);
        L19:
        // lui V0, $10
        c.V0 = 16 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(RegIndex.V0, c.V0);
        L20:
        uint _r178 = c.T0;
        uint _r179 = c.V0;
        // If bit 20 of T0 is set, the outcome is logically inverted: zero becomes 1 and any
        // nonzero value, including a raw mask such as 0x2000, becomes 0. If the bit is clear, A0
        // is returned unchanged.
        c.V0 = _r178 & _r179;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(RegIndex.V0, RegIndex.T0, RegIndex.V0, c.V0, _r178, _r179);
        if (c.V0 != 0)
        {
            uint _r180 = c.A0;
            c.A0 = c.A0 < 1 ? 1 : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(RegIndex.A0, RegIndex.A0, 1, c.A0, _r180);
        }

        // Source: move V0, A0; Target: move V0, A0
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(RegIndex.V0, RegIndex.A0, c.V0);
        return;
    }
}
