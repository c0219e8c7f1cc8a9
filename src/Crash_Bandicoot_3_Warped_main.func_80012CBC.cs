/*
 * Runs a translated MIPS routine, with each register held in CpuContext and each load and store
 * going through PSMemory. "Base" below means 0x80060000 + 4144. The routine keeps argument A0 as a
 * key in S3 and returns at once if the word at base+2600 is zero. Unless the word at base+2604 is
 * set, it scans the 44-byte records at base+972 for a matching type-2 record. If one is found, it
 * passes that record to func_80013D04 along with a count built from the table at base+2620. It
 * then hands each record of the 44-byte array at base+44 to func_800132F8, together with the key.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012CBC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // __sp keeps the old stack pointer so the Pgxp call can record the source value of the
            // subtraction.
            uint __sp = c.SP;
            // The 56-byte frame holds RA at +48, S3 down to S0 at +44..+32, the run counter at +24
            // and the callee's fifth argument at +16.
            c.SP = c.SP - 56u;
            // Each Pgxp line repeats the register write just above it for the tracker, and only
            // runs while CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, __sp);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __gpb = c.V0;
            // V1 becomes base (0x80060000 + 4144 = 0x80061030); most later loads are offsets from
            // it.
            c.V1 = c.V0 + 4144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)4144u, c.V1, __gpb);
            mem.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // A zero word at base+2600 sends control straight to the epilogue, so no lookup, call
            // or loop runs.
            c.V0 = mem.ReadU32(c.V1 + 2600u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2600u, c.V0);
            // In these branch pairs the "delay slot" instruction is written on both paths because
            // MIPS runs it whether or not the branch is taken; here it copies the key into S3 so
            // it survives the calls below.
            if (c.V0 == 0u)
            {
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                goto L_800133B8;
            } else /* delay slot */
            {
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            }
            // A nonzero word at base+2604 skips the lookup and func_80013D04, going straight to
            // the second loop with V0 already holding the high half of base.
            c.V0 = mem.ReadU32(c.V1 + 2604u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2604u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_800131C4;
            } else /* delay slot */
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // A2 = -1 means no record has been chosen yet. The same value is copied into T0 to
            // test for the key -1.
            c.A2 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = mem.ReadU32(c.V1 + 968u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 968u, c.V0);
            // The record count at base+968 is compared as signed; zero or negative leaves A2 at
            // -1, so the call is skipped.
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                goto L_80013188;
            } else /* delay slot */
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // T1 is the required type 2, A3 the record count, and A0 walks the records from
            // base+972.
            c.T1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.T0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 6, c.T0);
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            uint __sa0 = c.V1;
            c.A0 = c.V1 + 972u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)972u, c.A0, __sa0);
        loop_7:
            Interrupts.Poll(c, m);
            // The halfword at +4 is sign-extended; any record whose value is not 2 is passed over.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
            if (c.V0 != c.T1) goto L_80013130;
            c.V1 = mem.ReadU32(c.A0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
            // With key -1, the first type-2 record is taken unconditionally because A2 is still
            // -1. After that, a record is taken only if its +20 word is signed-less than the best
            // so far in A1. For example, the words 7, 3, 5 leave A1 = 3 and A2 = 1.
            if (c.S3 == c.T0)
            {
                if (c.A2 == c.S3)
                {
                    // This slt result is not tested; the branch to L_80013124 is taken regardless.
                    uint _a = c.V1, _b = c.A1;
                    c.V0 = (uint)((int)_a < (int)_b ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _a, _b);
                    goto L_80013124;
                }
                uint _a15 = c.V1, _b15 = c.A1;
                c.V0 = (uint)((int)_a15 < (int)_b15 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _a15, _b15);
                if (c.V0 != 0u) goto L_80013124;
            }
            // For any other key, only a +20 word equal to the key is taken. In -1 mode, a word
            // that is not smaller also reaches here and is taken only if it equals -1.
            if (c.V1 != c.S3) goto L_80013130;
        L_80013124:
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            if (c.A1 == c.S3)
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                goto L_80013188;
            } else /* delay slot */
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            }
        L_80013130:
            uint _a17 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1u, c.S0, _a17);
            uint _a18 = c.S0, _b18 = c.A3;
            c.V0 = (uint)((int)_a18 < (int)_b18 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, _a18, _b18);
            if (c.V0 == 0u)
            {
                goto L_80013180;
            } else /* delay slot */
            {
                uint _a19 = c.A0;
                c.A0 = c.A0 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)44u, c.A0, _a19);
            }
            goto loop_7;
        L_80013180:
            uint _a20 = c.A0;
            c.A0 = c.A0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)44u, c.A0, _a20);
        L_80013188:
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A2 still -1 means nothing matched, so control jumps past the call to the second
            // loop.
            if (c.A2 == c.V0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_800133A4;
            } else /* delay slot */
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The counter at SP+24 starts at 1 on both paths. A zero word at GP+44 calls
            // func_80013D04 with that count and skips the table walk.
            c.V1 = mem.ReadU32(c.GP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 44u, c.V1);
            if (c.V1 == 0u)
            {
                mem.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                goto L_8001339C;
            } else /* delay slot */
            {
                mem.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __sa3 = c.V0;
            c.A3 = c.V0 + 4144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)4144u, c.A3, __sa3);
            // The limit is the word at +1024 of the structure whose address is stored at base+24,
            // minus 1. The walk starts after index A1 >> 1 (arithmetic shift). If that start is
            // not below the limit, no walk happens.
            c.V0 = mem.ReadU32(c.A3 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 1024u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1024u, c.V0);
            uint _a21 = c.A1;
            c.V1 = (uint)((int)c.A1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 1, c.V1, _a21);
            uint _a22 = c.V0;
            c.A0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-1), c.A0, _a22);
            uint _a23 = c.V1, _b23 = c.A0;
            c.V0 = (uint)((int)_a23 < (int)_b23 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, _a23, _b23);
            // For example, A1 = 10 and a stored word of 8 give start 5 and limit 7. The walk then
            // checks indices 6 and 7, which can raise the counter to 3.
            if (c.V0 == 0u)
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                goto L_8001339C;
            } else /* delay slot */
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            }
            // A3 now points to the table at base+2620, read as 4-byte entries.
            c.A3 = mem.ReadU32(c.A3 + 2620u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 2620u, c.A3);
            uint _a24 = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1u, c.V0, _a24);
        loop_47:
            Interrupts.Poll(c, m);
            uint _a25 = c.V0;
            // Shifting left then arithmetically right by 1 copies bit 30 of the index into bit 31
            // before it is scaled by 4.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _a25);
            uint _a26 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, _a26);
            uint _a27 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _a27);
            uint _a28 = c.V0, _b28 = c.A3;
            c.V0 = _a28 + _b28;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _a28, _b28);
            c.V1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            uint _a29 = c.V1;
            // An entry whose word is not signed-below -254 ends the walk. It jumps to L_800133A0
            // with A2 * 2 already formed in the delay slot.
            c.V0 = (uint)((int)c.V1 < -254 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-254, c.V0, _a29);
            if (c.V0 == 0u)
            {
                uint _a30 = c.A2;
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, _a30);
                goto L_800133A0;
            } else /* delay slot */
            {
                uint _a30 = c.A2;
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, _a30);
            }
            // The walk also ends when the halfword at +6 of the address held in the entry is
            // nonzero; otherwise the counter goes up by one.
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                goto L_8001339C;
            } else /* delay slot */
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            }
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            uint _a31 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1u, c.V0, _a31);
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // The walk continues while the index is below the limit in A1.
            uint _a32 = c.V1, _b32 = c.A1;
            c.V0 = (uint)((int)_a32 < (int)_b32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _a32, _b32);
            if (c.V0 == 0u)
            {
                goto L_80013398;
            } else /* delay slot */
            {
                uint _a33 = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1u, c.V0, _a33);
            }
            goto loop_47;
        L_80013398:
            uint _a34 = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1u, c.V0, _a34);
        L_8001339C:
            uint _a35 = c.A2;
            // These steps form A2 * 44 as ((2A + A) << 2 - A) << 2; A2 = 3 gives 6, 9, 36, 33,
            // then 132.
            c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, _a35);
        L_800133A0:
            uint _a36 = c.V0, _b36 = c.A2;
            c.V0 = _a36 + _b36;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, _a36, _b36);
            uint _a37 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _a37);
            uint _a38 = c.V0, _b38 = c.A2;
            c.V0 = _a38 - _b38;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, _a38, _b38);
            uint _a39 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _a39);
            c.A1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __sa1 = c.A1;
            // 0x80060000 + 5116 equals base + 972, so A0 is the address of the chosen record in
            // the same array the scan walked.
            c.A1 = c.A1 + 5116u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)5116u, c.A1, __sa1);
            uint _a40 = c.V0, _b40 = c.A1;
            c.A0 = _a40 + _b40;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, _a40, _b40);
            c.A2 = 1670774784u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint __sa2 = c.A2;
            // The third argument is a fixed value assembled by the lui/ori pair.
            c.A2 = c.A2 | 13439u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)13439u, c.A2, __sa2);
            uint _a41 = 0u, _b41 = c.S3;
            // nor with zero gives ~S3, and sltu makes it 1 unless the key is 0xFFFFFFFF (-1). That
            // flag goes to SP+16 as the fifth argument.
            c.V1 = ~(_a41 | _b41);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 19, c.V1, _a41, _b41);
            uint _a42 = 0u, _b42 = c.V1;
            c.V1 = (uint)(_a42 < _b42 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 3, c.V1, _a42, _b42);
            uint _a43 = c.A1, _b43 = c.V0;
            c.A1 = _a43 + _b43;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _a43, _b43);
            mem.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            // The second argument is the chosen record's +20 word, reloaded from the record
            // itself.
            c.A1 = mem.ReadU32(c.A1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 20u, c.A1);
            uint __sa4 = c.SP;
            // The fourth argument is the address of the counter at SP+24, not its value.
            c.A3 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24u, c.A3, __sa4);
            c.RA = 2147561040u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013D04(c, m);
        L_800133A4:
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        L_800131C4:
            uint __sa5 = c.V0;
            c.V1 = c.V0 + 4144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)4144u, c.V1, __sa5);
            // A count at base+40 of zero or less skips the second loop.
            c.V0 = mem.ReadU32(c.V1 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 40u, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                goto L_800133B8;
            } else /* delay slot */
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // S2 holds base for rereading the count, and S1 walks the records starting at base+44,
            // 44 bytes apart.
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            uint __sa6 = c.V1;
            c.S1 = c.V1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)44u, c.S1, __sa6);
        loop_84:
            Interrupts.Poll(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2147561084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800132F8(c, m);
            // If func_800132F8 leaves RA different from the return address set here, this method
            // returns at once and skips the epilogue.
            if (c.RA != 2147561084u) return;
            // The count is reread from memory after every call, so a value the callee stores there
            // changes when the loop stops.
            c.V0 = mem.ReadU32(c.S2 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 40u, c.V0);
            uint _a44 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1u, c.S0, _a44);
            uint _a45 = c.S0, _b45 = c.V0;
            c.V0 = (uint)((int)_a45 < (int)_b45 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a45, _b45);
            if (c.V0 == 0u)
            {
                goto L_80013440;
            } else /* delay slot */
            {
                uint _a46 = c.S1;
                c.S1 = c.S1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)44u, c.S1, _a46);
            }
            goto loop_84;
        L_80013440:
            uint _a47 = c.S1;
            c.S1 = c.S1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)44u, c.S1, _a47);
        L_800133B8:
            c.RA = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            uint _a48 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56u, c.SP, _a48);
        }
    }
}
