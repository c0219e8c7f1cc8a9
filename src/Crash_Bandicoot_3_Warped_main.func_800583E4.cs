/*
 * Scans a table of fixed-size records in emulated RAM for entries whose four halfword fields match
 * the caller's arguments, and returns how many matched. The record count is a byte at 0x8006E874,
 * and records are 54 bytes apart starting at 0x8006E080. Each match is handed to one of two
 * routines, func_80059238 or func_800591E0, chosen by the record's first halfword. Register state
 * flows through the shared CpuContext exactly as on the emulated CPU: arguments arrive in A0–A3,
 * saved registers are spilled to a 0x38-byte stack frame, and the result leaves in V0. Every
 * register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes the four match keys in A0, A1, A2 and A3 and returns the match count in V0. S0
        /// through S5 and RA come back unchanged because they are restored from the stack frame.
        /// A0–A3, V0, V1 and At are left clobbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800583E4(CpuContext c, IMemory m)
        {
            // The PSMemory cast assumes the caller always passes that implementation. Any other
            // IMemory throws InvalidCastException here.
            var ram = (PSMemory)m;
            c.V0 = 0x80070000;
            // Each Pgxp line reports the register operation just performed so the precision
            // tracker stays in step. A load whose origin it cannot follow, such as the byte read
            // on the next line, is reported as Invalidate.
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_V0, c.V0);
            // 0x80070000 - 0x178c = 0x8006E874 holds the record count as an unsigned byte. A count
            // of zero skips the scan and returns 0.
            c.V0 = ram.ReadU8((uint)((int)c.V0 + -0x178c));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)HwCop0.CPUREG_V0);
            uint _addiu_0xFFC8_1 = c.SP;
            // Reserves 0x38 bytes of stack. Saved registers sit at offsets 0x18–0x30 and are
            // reloaded from the same slots before the frame is released at the end.
            c.SP = (uint)((int)c.SP + -0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)HwCop0.CPUREG_SP, (int)HwCop0.CPUREG_SP, -0x38, c.SP, _addiu_0xFFC8_1);
            ram.WriteU32((uint)((int)c.SP + 0x18), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S0, (uint)((int)c.SP + 0x18), c.S0);
            // S0 is the record index and S1 the match counter; both start at zero.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)HwCop0.CPUREG_S0, (int)HwCop0.CPUREG_ZERO, c.S0);
            ram.WriteU32((uint)((int)c.SP + 0x1c), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S1, (uint)((int)c.SP + 0x1c), c.S1);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)HwCop0.CPUREG_S1, (int)HwCop0.CPUREG_ZERO, c.S1);
            ram.WriteU32((uint)((int)c.SP + 0x2c), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S5, (uint)((int)c.SP + 0x2c), c.S5);
            // A3 is copied into S5 because A0–A3 are overwritten inside the loop. It is later
            // compared through its low 16 bits only.
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)HwCop0.CPUREG_S5, (int)HwCop0.CPUREG_A3, c.S5);
            ram.WriteU32((uint)((int)c.SP + 0x30), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_RA, (uint)((int)c.SP + 0x30), c.RA);
            ram.WriteU32((uint)((int)c.SP + 0x28), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S4, (uint)((int)c.SP + 0x28), c.S4);
            ram.WriteU32((uint)((int)c.SP + 0x24), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S3, (uint)((int)c.SP + 0x24), c.S3);
            if (c.V0 == 0)
            {
                ram.WriteU32((uint)((int)c.SP + 0x20), c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S2, (uint)((int)c.SP + 0x20), c.S2);
            }
            else
            {
                ram.WriteU32((uint)((int)c.SP + 0x20), c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)HwCop0.CPUREG_S2, (uint)((int)c.SP + 0x20), c.S2);
                uint _sll_a2 = c.A2;
                // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword.
                // For example, A2 = 0x0001FFFF becomes 0xFFFFFFFF (-1), so it compares equal to a
                // field loaded as a signed halfword holding 0xFFFF.
                c.V0 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A2, 16, c.V0, _sll_a2);
                uint _sra_s4 = c.V0;
                c.S4 = (uint)(((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra((int)HwCop0.CPUREG_S4, (int)HwCop0.CPUREG_V0, 16, c.S4, _sra_s4);
                uint _sll_a0 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A0, 16, c.V0, _sll_a0);
                uint _sra_s3 = c.V0;
                c.S3 = (uint)(((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra((int)HwCop0.CPUREG_S3, (int)HwCop0.CPUREG_V0, 16, c.S3, _sra_s3);
                uint _sll_a1 = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A1, 16, c.V0, _sll_a1);
                uint _sra_s2 = c.V0;
                c.S2 = (uint)(((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra((int)HwCop0.CPUREG_S2, (int)HwCop0.CPUREG_V0, 16, c.S2, _sra_s2);
                // A do-while is enough here because the count was already checked to be nonzero.
                // Each pass examines record S0 & 0xff, so at most 255 records are reachable.
                do
                {
                    // Polls pending interrupts once per record so a long scan does not hold them
                    // off.
                    Interrupts.Poll(c, m);
                    uint _andi_0x00FF_1 = c.S0;
                    c.A0 = c.S0 & 0xff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)HwCop0.CPUREG_A0, (int)HwCop0.CPUREG_S0, 0xff, c.A0, _andi_0x00FF_1);
                    uint _sll_0x3 = c.A0;
                    // These shifts and subtractions form A1 = 54 * index without a multiply. For
                    // index 3: 3<<3 = 24, then 24-3 = 21, 21<<2 = 84, 84-3 = 81, and 81<<1 = 162 =
                    // 54*3.
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A0, 3, c.V0, _sll_0x3);
                    uint _subu_1_lhs = c.V0;
                    uint _subu_1_rhs = c.A0;
                    c.V0 = _subu_1_lhs - _subu_1_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A0, c.V0, _subu_1_lhs, _subu_1_rhs);
                    uint _sll_0x2 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_V0, 2, c.V0, _sll_0x2);
                    uint _subu_2_lhs = c.V0;
                    uint _subu_2_rhs = c.A0;
                    c.V0 = _subu_2_lhs - _subu_2_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_A0, c.V0, _subu_2_lhs, _subu_2_rhs);
                    uint _sll_0x1 = c.V0;
                    c.A1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((int)HwCop0.CPUREG_A1, (int)HwCop0.CPUREG_V0, 1, c.A1, _sll_0x1);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                    uint _addu_1_lhs = c.At;
                    uint _addu_1_rhs = c.A1;
                    c.At = _addu_1_lhs + _addu_1_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add((int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_A1, c.At, _addu_1_lhs, _addu_1_rhs);
                    // Reads the halfword at record offset 0x0E (0x8006E08E + 54*index) as signed.
                    // The right-hand side is A3 zero-extended from 16 bits, so a field with its
                    // top bit set can never equal it.
                    c.V1 = (uint)(short)ram.ReadU16((uint)((int)c.At + -0x1f72));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh((int)HwCop0.CPUREG_V1, (uint)((int)c.At + -0x1f72), c.V1);
                    uint _andi_0xFFFF = c.S5;
                    c.V0 = c.S5 & 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_S5, 0xffff, c.V0, _andi_0xFFFF);
                    if (c.V1 == c.V0)
                    {
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                        uint _addu_2_lhs = c.At;
                        uint _addu_2_rhs = c.A1;
                        c.At = _addu_2_lhs + _addu_2_rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add((int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_A1, c.At, _addu_2_lhs, _addu_2_rhs);
                        // Record offset 0x14 is compared with the sign-extended low half of A2.
                        // The checks nest, so later fields are read only when earlier ones
                        // matched.
                        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.At + -0x1f6c));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh((int)HwCop0.CPUREG_V0, (uint)((int)c.At + -0x1f6c), c.V0);
                        if (c.V0 == c.S4)
                        {
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                            uint _addu_3_lhs = c.At;
                            uint _addu_3_rhs = c.A1;
                            c.At = _addu_3_lhs + _addu_3_rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add((int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_A1, c.At, _addu_3_lhs, _addu_3_rhs);
                            // Record offset 0x10 is compared with the sign-extended low half of
                            // A0.
                            c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.At + -0x1f70));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh((int)HwCop0.CPUREG_V0, (uint)((int)c.At + -0x1f70), c.V0);
                            if (c.V0 == c.S3)
                            {
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                                uint _addu_4_lhs = c.At;
                                uint _addu_4_rhs = c.A1;
                                c.At = _addu_4_lhs + _addu_4_rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add((int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_A1, c.At, _addu_4_lhs, _addu_4_rhs);
                                // Record offset 0x18 is compared with the sign-extended low half
                                // of A1. All four fields must match for the record to count.
                                c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.At + -0x1f68));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh((int)HwCop0.CPUREG_V0, (uint)((int)c.At + -0x1f68), c.V0);
                                if (c.V0 != c.S2)
                                {
                                    c.V0 = 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)HwCop0.CPUREG_V0, c.V0);
                                }
                                else
                                {
                                    // V0 is set to 255 on both sides of this branch. Only in the
                                    // matching case is it used, as the value the record's first
                                    // halfword is tested against.
                                    c.V0 = 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)HwCop0.CPUREG_V0, c.V0);
                                    c.At = 0x80070000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                                    uint _addu_5_lhs = c.At;
                                    uint _addu_5_rhs = c.A1;
                                    c.At = _addu_5_lhs + _addu_5_rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add((int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_AT, (int)HwCop0.CPUREG_A1, c.At, _addu_5_lhs, _addu_5_rhs);
                                    // Record offset 0 (0x8006E080 + 54*index) selects the handler.
                                    // A value of 255 goes to func_800591E0 and any other value
                                    // goes to func_80059238.
                                    c.V1 = (uint)(short)ram.ReadU16((uint)((int)c.At + -0x1f80));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh((int)HwCop0.CPUREG_V1, (uint)((int)c.At + -0x1f80), c.V1);
                                    if (c.V1 != c.V0)
                                    {
                                        uint _andi_0x00FF_2 = c.S0;
                                        c.V0 = c.S0 & 0xff;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_S0, 0xff, c.V0, _andi_0x00FF_2);
                                        c.At = 0x80070000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_AT, c.At);
                                        // Stores the matching index as a halfword at 0x8006E892
                                        // before calling func_80059238. That call receives A0 = 0
                                        // rather than the index, so this stored halfword is the
                                        // only place the index is passed on this path.
                                        ram.WriteU16((uint)((int)c.At + -0x176e), (ushort)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh((int)HwCop0.CPUREG_V0, (uint)((int)c.At + -0x176e), c.V0);
                                        c.A0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)HwCop0.CPUREG_A0, (int)HwCop0.CPUREG_ZERO, c.A0);
                                        // RA is loaded with the emulated return address before
                                        // each call, matching what a jump-and-link would leave for
                                        // the callee.
                                        c.RA = 0x800584e4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)HwCop0.CPUREG_RA, c.RA);
                                        func_80059238(c, m);
                                        uint _addiu_0x0001_1 = c.S1;
                                        // Counts the match after the handler returns. On the other
                                        // path the count is taken before the call, which makes no
                                        // difference to the returned total.
                                        c.S1 = c.S1 + 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)HwCop0.CPUREG_S1, (int)HwCop0.CPUREG_S1, 1, c.S1, _addiu_0x0001_1);
                                    }
                                    else
                                    {
                                        uint _andi_0x00FF_3 = c.S0;
                                        c.V0 = c.S0 & 0xff;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_S0, 0xff, c.V0, _andi_0x00FF_3);
                                        uint _addiu_0x0001_2 = c.S1;
                                        c.S1 = c.S1 + 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)HwCop0.CPUREG_S1, (int)HwCop0.CPUREG_S1, 1, c.S1, _addiu_0x0001_2);
                                        c.RA = 0x800584cc;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)HwCop0.CPUREG_RA, c.RA);
                                        // Called with A0 = index (set at the top of the loop), V0
                                        // = index and A1 = 54 * index.
                                        func_800591E0(c, m);
                                    }
                                }
                            }
                        }
                    }
                    uint _addiu_0x0001_3 = c.S0;
                    // Advances to the next record whether or not this one matched.
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)HwCop0.CPUREG_S0, (int)HwCop0.CPUREG_S0, 1, c.S0, _addiu_0x0001_3);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)HwCop0.CPUREG_V1, c.V1);
                    // The count byte is re-read on every pass rather than cached. If a handler
                    // changes it, the loop bound changes with it.
                    c.V1 = ram.ReadU8((uint)((int)c.V1 + -0x178c));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)HwCop0.CPUREG_V1);
                    uint _andi_0x00FF_4 = c.S0;
                    c.V0 = c.S0 & 0xff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_S0, 0xff, c.V0, _andi_0x00FF_4);
                    uint _sltu_lhs = c.V0;
                    uint _sltu_rhs = c.V1;
                    // Unsigned less-than of the 8-bit index against the count. The loop ends once
                    // the index reaches the count.
                    c.V0 = (uint)(_sltu_lhs < _sltu_rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_V1, c.V0, _sltu_lhs, _sltu_rhs);
                }
                while (c.V0 != 0);
            }
            // Returns the number of records whose four fields all matched. This is 0 when the
            // count byte was zero.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)HwCop0.CPUREG_V0, (int)HwCop0.CPUREG_S1, c.V0);
            // Restores RA and S0–S5 from the slots written at entry, undoing every change made to
            // them during the scan.
            c.RA = ram.ReadU32((uint)((int)c.SP + 0x30));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_RA, (uint)((int)c.SP + 0x30), c.RA);
            c.S5 = ram.ReadU32((uint)((int)c.SP + 0x2c));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S5, (uint)((int)c.SP + 0x2c), c.S5);
            c.S4 = ram.ReadU32((uint)((int)c.SP + 0x28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S4, (uint)((int)c.SP + 0x28), c.S4);
            c.S3 = ram.ReadU32((uint)((int)c.SP + 0x24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S3, (uint)((int)c.SP + 0x24), c.S3);
            c.S2 = ram.ReadU32((uint)((int)c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S2, (uint)((int)c.SP + 0x20), c.S2);
            c.S1 = ram.ReadU32((uint)((int)c.SP + 0x1c));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S1, (uint)((int)c.SP + 0x1c), c.S1);
            c.S0 = ram.ReadU32((uint)((int)c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)HwCop0.CPUREG_S0, (uint)((int)c.SP + 0x18), c.S0);
            uint _addiu_0x0038 = c.SP;
            // Releases the 56-byte (0x38) frame reserved at entry, returning SP to the caller's
            // value.
            c.SP = (uint)((int)c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)HwCop0.CPUREG_SP, (int)HwCop0.CPUREG_SP, 56, c.SP, _addiu_0x0038);
        }
    }
}
