/*
 * Searches a table of 16-bit coordinate triples for the fixed-point position where a measure taken
 * against an input vector reaches the target passed in A2. It writes that position, with the
 * record index in bits 8 and up and a fraction in the low 8 bits, through the seventh argument. It
 * starts from the position in [A0+8] and interpolates the record pair around it to get a starting
 * measure. It then walks one record at a time, fetched through func_80032710: forward when [A0+12]
 * is 2, backward otherwise. Crossing the target gives an interpolated fraction and a return value
 * of 0; reaching a table end or three steps without progress stores the best record position and
 * returns either the smallest gap or 0xFFFFFFFF. The sixth argument chooses between a measure on
 * the second component alone and a weighted dot or cross form of the first and third components.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// NoInlining keeps this method as its own JIT frame. Normal exits all pass through the
        /// shared epilogue at L10, and the only other exits are the early returns after
        /// func_80032710.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027298(CpuContext c, IMemory m) {
            // The cast goes through object so the interface value can be treated as the concrete
            // PSMemory type; if m is some other IMemory implementation, the cast throws
            // InvalidCastException at entry.
            var mem = (PSMemory)(object)m;
            // UT0 and UT1 keep operand values read before the destination register is written. The
            // PGXP calls therefore receive the old values even when source and destination are the
            // same register, as in the stack adjustment below, where UT0 holds the SP from before
            // the subtraction.
            uint UT0, UT1;
            // UL0 holds the full 64-bit signed product of a multiply so it can be split into LO
            // (low 32 bits) and HI (high 32 bits). Only LO is read anywhere below, so every
            // product this method uses is effectively taken modulo 2^32.
            long UL0;
            // Reserves a 136-byte frame: call argument slots at SP+16..32, locals at SP+40..92,
            // saved registers at SP+96..132. The caller's frame then starts at SP+136, so its
            // argument home slots and stack arguments appear at SP+148, +152, +156 and +160.
            UT0 = c.SP; c.SP = c.SP - 136u; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.SP, (byte)Register.SP, (short)(-136), c.SP, UT0);
            // S0 is saved before it is reused for the first argument; the epilogue reloads S0 to
            // S7, FP and RA from these same offsets, so any change to an offset here must be made
            // there too.
            mem.WriteU32(c.SP + 96, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S0, c.SP + 96, c.S0);
            // S0 keeps the first argument, a structure pointer whose words at +4, +8 and +12 are
            // read below and which is not used again after those reads.
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S0, (byte)Register.A0, c.S0);
            // V1 keeps the second argument, a pointer to three 32-bit values at +0, +4 and +8 that
            // become the input vector.
            c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V1, (byte)Register.A1, c.V1);
            mem.WriteU32(c.SP + 128, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.FP, c.SP + 128, c.FP);
            // FP keeps the third argument, the target measure that every computed measure is
            // compared against for the rest of the method.
            c.FP = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.FP, (byte)Register.A2, c.FP);
            // 639 is passed in A1 as the second argument of func_80032EDC.
            c.A1 = 639; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.A1, c.A1);
            mem.WriteU32(c.SP + 132, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.RA, c.SP + 132, c.RA);
            mem.WriteU32(c.SP + 124, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S7, c.SP + 124, c.S7);
            mem.WriteU32(c.SP + 120, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S6, c.SP + 120, c.S6);
            mem.WriteU32(c.SP + 116, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S5, c.SP + 116, c.S5);
            mem.WriteU32(c.SP + 112, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S4, c.SP + 112, c.S4);
            mem.WriteU32(c.SP + 108, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S3, c.SP + 108, c.S3);
            mem.WriteU32(c.SP + 104, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S2, c.SP + 104, c.S2);
            mem.WriteU32(c.SP + 100, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S1, c.SP + 100, c.S1);
            // The fourth argument goes to its home slot in the caller's frame (SP+148). The
            // measure formulas reload it from there as one of the two weights, because A3 itself
            // is reused at once.
            mem.WriteU32(c.SP + 148, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.A3, c.SP + 148, c.A3);
            // T1 = [S0+4] is kept at SP+92 because every func_80032710 call below takes it as A0,
            // and both T1 and A0 are overwritten between calls.
            c.T1 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.S0 + 4, c.T1);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A2, 0, c.A2);
            mem.WriteU32(c.SP + 92, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.T1, c.SP + 92, c.T1);
            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.V1, c.V0);
            // S2 is the starting position from [S0+8]: integer record index in bits 8 and up,
            // fraction in bits 0..7. For example, 0x0340 means record 3 with fraction 64/256.
            c.S2 = mem.ReadU32(c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S2, c.S0 + 8, c.S2);
            // The arithmetic shift drops 8 fraction bits and keeps the sign. For example, 0x1280
            // gives 0x12, while -384 gives -2 because the shift rounds toward negative infinity.
            // The three results at SP+40, +44 and +48 are the input vector's first, second and
            // third components.
            UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 8, c.V0, UT0);
            mem.WriteU32(c.SP + 40, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 40, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.V1 + 4, c.V0);
            c.A3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.A3, c.A3);
            UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 8, c.V0, UT0);
            mem.WriteU32(c.SP + 44, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 44, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.V1 + 8, c.V0);
            c.A0 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A0, (byte)Register.T1, c.A0);
            UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 8, c.V0, UT0);
            mem.WriteU32(c.SP + 48, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 48, c.V0);
            // S6 = [[[S0+4]+4]+20] points at three words (+0, +4, +8) that are added to a record's
            // first, second and third components before any comparison with the input vector.
            c.V0 = mem.ReadU32(c.T1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.T1 + 4, c.V0);
            c.S6 = mem.ReadU32(c.V0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S6, c.V0 + 20, c.S6);
            // S3 is the integer record index of the start position, taken from S2 with the same
            // arithmetic shift; for 0x0340 it is 3.
            UT0 = c.S2; c.S3 = (uint)((int)c.S2 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.S3, (byte)Register.S2, 8, c.S3, UT0);
            // RA is set to the address just after the call before func_80032EDC runs, with A0 =
            // [S0+4], A1 = 639, A2 = 0 and A3 = 2. Unlike the func_80032710 calls, no RA check
            // follows this one.
            c.RA = 0x80027328; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.RA, c.RA);
            func_80032EDC(c, m);
            c.A1 = 75; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.A1, c.A1);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A2, 0, c.A2);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A3, (byte)Register.S3, c.A3);
            c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V1, c.V1);
            c.A0 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 92, c.A0);
            // The value returned in V0 by func_80032EDC, minus one, is kept at SP+88 as the
            // highest record index the forward search may reach. For example, a result of 10 gives
            // 9.
            UT0 = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.V0, (byte)Register.V0, (short)(-1), c.V0, UT0);
            // Stack arguments five to nine of func_80032710 are 0, 2, 0, 0, 0, written into this
            // frame's outgoing slots. Together with A0 from SP+92, A1 = 75, A2 = 0 and A3 = record
            // index, the same set is stored again before each later call.
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.SP + 20, c.V1);
            mem.WriteU32(c.SP + 24, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 28, 0);
            mem.WriteU32(c.SP + 32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 32, 0);
            mem.WriteU32(c.SP + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 88, c.V0);
            c.RA = 0x8002735C; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.RA, c.RA);
            // func_80032710 returns in V0 the address of the record for index A3. Each record is
            // read as three signed 16-bit values at +0, +2 and +4, and the next record is taken to
            // lie six bytes further on.
            func_80032710(c, m);
            // If the callee left RA different from the address set above, the method returns
            // immediately. That exit skips the epilogue, so the saved registers and the stack
            // pointer are not restored by this method.
            if (c.RA != 0x8002735C) {
                return;
            }
            c.T1 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 88, c.T1);
            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A1, (byte)Register.V0, c.A1);
            // Picks the two records that bracket the start position: record S3 and, when it is not
            // the last one, record S3+1.
            UT0 = c.S3; UT1 = c.T1; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S3, (byte)Register.T1, c.V0, UT0, UT1);
            if (c.V0 != 0) {
                // When S3 is below the last index, the segment runs from record S3 (A1) to the
                // record six bytes on (A3), and S5 = S3+1. For example, S3 = 2 and last = 9 gives
                // S5 = 3.
                UT0 = c.S3; c.S5 = c.S3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S5, (byte)Register.S3, (short)1, c.S5, UT0);
                UT0 = c.A1; c.A3 = c.A1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.A3, (byte)Register.A1, (short)6, c.A3, UT0);
            } else {
                // At the last index both ends are record S3, so S5 = S3 and A3 = A1. Their
                // difference is then zero and the interpolation below returns that record's value
                // whatever the fraction is.
                UT0 = c.S3; c.S5 = c.S3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S5, (byte)Register.S3, (short)1, c.S5, UT0);
                c.S5 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S5, (byte)Register.S3, c.S5);
                c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A3, (byte)Register.A1, c.A3);
            }
            // SP+156 is the sixth argument, a flag word. When bits 0 and 2 are both clear, the
            // measure uses the second component; otherwise it uses the first and third components,
            // which are later combined according to whether the whole word equals 1.
            c.T1 = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 156, c.T1);
            UT0 = c.T1; c.V0 = c.T1 & 5; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.V0, (byte)Register.T1, (ushort)5, c.V0, UT0);
            if (c.V0 == 0) {
                // A2 is the fraction of the start position, 0..255, used as an interpolation
                // weight out of 256.
                UT0 = c.S2; c.A2 = c.S2 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.A2, (byte)Register.S2, (ushort)255, c.A2, UT0);
                // The second component of record S3 plus the base word at S6+4 is kept at SP+60.
                // The matching value for the far record goes to SP+76. These two slots are filled
                // only on this branch, and later reads of them are guarded by the same flag test.
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1 + 2, c.V0);
                c.V1 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 4, c.V1);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                mem.WriteU32(c.SP + 60, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 60, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V1, c.A3 + 2, c.V1);
                c.A0 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.S6 + 4, c.A0);
                UT0 = c.V1; UT1 = c.A0; c.V1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V1, (byte)Register.V1, (byte)Register.A0, c.V1, UT0, UT1);
                UT0 = c.V1; UT1 = c.V0; c.A0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A0, (byte)Register.V1, (byte)Register.V0, c.A0, UT0, UT1);
                // The signed product (far - near) * fraction is taken, and its low word is shifted
                // right 8 and added to the near value, giving the linear interpolation near +
                // ((far - near) * fraction >> 8). For example, near = 100, far = 140 and fraction
                // = 64 give 2560 >> 8 = 10, so the result is 110.
                UT0 = c.A0; UT1 = c.A2; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A0, (byte)Register.A2, c.HI, c.LO, UT0, UT1, true);
                c.A0 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 44, c.A0);
                mem.WriteU32(c.SP + 76, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.SP + 76, c.V1);
                c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.T1, c.T1, c.LO);
                UT0 = c.T1; c.V1 = (uint)((int)c.T1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.T1, 8, c.V1, UT0);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                // A3 = (interpolated value - second input component) << 8. With the example above
                // and an input component of 90, A3 = 20 << 8 = 5120. Positive values mean the
                // table point lies above the input along this component.
                UT0 = c.V0; UT1 = c.A0; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.A0, c.V0, UT0, UT1);
                UT0 = c.V0; c.A3 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.A3, (byte)Register.V0, 8, c.A3, UT0);
            } else {
                // First/third-component branch. Record-plus-base values for record S3 go to SP+56
                // and SP+64, and those for the far record to SP+72 and SP+80. These four slots are
                // filled only here.
                UT0 = c.S2; c.A2 = c.S2 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.A2, (byte)Register.S2, (ushort)255, c.A2, UT0);
                c.A0 = (uint)(short)mem.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.A0, c.A1, c.A0);
                c.V0 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.S6, c.V0);
                UT0 = c.A0; UT1 = c.V0; c.A0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.A0, (byte)Register.A0, (byte)Register.V0, c.A0, UT0, UT1);
                mem.WriteU32(c.SP + 56, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.A0, c.SP + 56, c.A0);
                c.A1 = (uint)(short)mem.ReadU16(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.A1, c.A1 + 4, c.A1);
                c.V0 = mem.ReadU32(c.S6 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.S6 + 8, c.V0);
                UT0 = c.A1; UT1 = c.V0; c.A1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.A1, (byte)Register.A1, (byte)Register.V0, c.A1, UT0, UT1);
                mem.WriteU32(c.SP + 64, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.A1, c.SP + 64, c.A1);
                c.V0 = (uint)(short)mem.ReadU16(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A3, c.V0);
                c.V1 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6, c.V1);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                UT0 = c.V0; UT1 = c.A0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.V0, (byte)Register.A0, c.V1, UT0, UT1);
                // Two interpolations are interleaved. The first product is moved out of LO into T0
                // before the second multiply overwrites LO, and each is shifted right 8 only after
                // both multiplies have been issued.
                UT0 = c.V1; UT1 = c.A2; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.A2, c.HI, c.LO, UT0, UT1, true);
                mem.WriteU32(c.SP + 72, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 72, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A3 + 4, c.V0);
                c.V1 = mem.ReadU32(c.S6 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 8, c.V1);
                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.T0, c.T0, c.LO);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                UT0 = c.V0; UT1 = c.A1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.V0, (byte)Register.A1, c.V1, UT0, UT1);
                UT0 = c.V1; UT1 = c.A2; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.A2, c.HI, c.LO, UT0, UT1, true);
                mem.WriteU32(c.SP + 80, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 80, c.V0);
                UT0 = c.T0; c.V0 = (uint)((int)c.T0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.T0, 8, c.V0, UT0);
                c.V1 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 40, c.V1);
                // A2 becomes dx = first input component - interpolated first component. The loop
                // measures below use the same sign order, input minus table point.
                UT0 = c.A0; UT1 = c.V0; c.A0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.A0, (byte)Register.A0, (byte)Register.V0, c.A0, UT0, UT1);
                UT0 = c.V1; UT1 = c.A0; c.A2 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A2, (byte)Register.V1, (byte)Register.A0, c.A2, UT0, UT1);
                // V1 is set to the third input component and later becomes dz = input -
                // interpolated third component, computed in whichever branch follows.
                c.V1 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 48, c.V1);
                c.T2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.T2, c.T2, c.LO);
                UT0 = c.T2; c.V0 = (uint)((int)c.T2 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.T2, 8, c.V0, UT0);
                // A1 = near + ((far - near) * fraction >> 8) for the third component, using the
                // product saved in T2.
                UT0 = c.A1; UT1 = c.V0; c.A1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.A1, (byte)Register.A1, (byte)Register.V0, c.A1, UT0, UT1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                // Compares the whole flag word with 1, not just one bit. The value 1 takes the dot
                // form, while any other value that reached this branch (such as 4 or 5) takes the
                // cross form.
                if (c.T1 != c.V0) {
                    UT0 = c.V1; UT1 = c.A1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.V1, (byte)Register.A1, c.V1, UT0, UT1);
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    // Cross form: dz is weighted by the fourth argument (SP+148) and dx by the
                    // fifth argument (SP+152).
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    // Each product is shifted right 4 on its own before the two are combined, so
                    // rounding toward negative infinity happens per term; for example, -8 >> 4 is
                    // -1, not 0.
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    // A3 = (dx*arg5 >> 4) - (dz*arg4 >> 4). With dx = 16, dz = 32, arg4 = 2 and
                    // arg5 = 1, this gives 1 - 4 = -3.
                    UT0 = c.V0; UT1 = c.V1; c.A3 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A3, (byte)Register.V0, (byte)Register.V1, c.A3, UT0, UT1);
                } else {
                    // Dot form: dz is weighted by the fifth argument and dx by the fourth, so A3 =
                    // (dz*arg5 >> 4) + (dx*arg4 >> 4). The same numbers give 2 + 2 = 4.
                    UT0 = c.V1; UT1 = c.A1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.V1, (byte)Register.A1, c.V1, UT0, UT1);
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    UT0 = c.V1; UT1 = c.V0; c.A3 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.A3, (byte)Register.V1, (byte)Register.V0, c.A3, UT0, UT1);
                }
            }
            // A3 is now the measure at the exact start position. The search below runs only when
            // it is still short of the target.
            UT0 = c.A3; UT1 = c.FP; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.A3, (byte)Register.FP, c.V0, UT0, UT1);
            if (c.V0 != 0) {
                // S4 = FP - A3 is the positive gap still to cover; from here on it tracks the
                // smallest gap seen so far.
                UT0 = c.FP; UT1 = c.A3; c.S4 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S4, (byte)Register.FP, (byte)Register.A3, c.S4, UT0, UT1);
            } else {
                // The start measure already meets or passes the target. The start position S2 is
                // written unchanged through the seventh argument (SP+160), and V0 = A3 - FP is
                // returned. For example, A3 = 250 and FP = 200 give 50.
                UT0 = c.FP; UT1 = c.A3; c.S4 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S4, (byte)Register.FP, (byte)Register.A3, c.S4, UT0, UT1);
                c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
                UT0 = c.A3; UT1 = c.FP; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.A3, (byte)Register.FP, c.V0, UT0, UT1);
                mem.WriteU32(c.T1, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S2, c.T1, c.S2);
                goto L10;
            }
            // A word of 2 at [S0+12] selects the forward search, which raises the record index.
            // Any other value falls through to the backward search further down.
            c.V1 = mem.ReadU32(c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S0 + 12, c.V1);
            c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
            if (c.V1 != c.V0) {
                // S7 holds the position written on the give-up and end-of-table exits. It starts
                // as the start position and is replaced by a record's whole-index position each
                // time a new best gap is found.
                c.S7 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S7, (byte)Register.S2, c.S7);
            } else {
                c.S7 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S7, (byte)Register.S2, c.S7);
                // Forward: the measure is taken at the far record S5 alone, without interpolation.
                // It reuses the far values saved at SP+72/SP+80 or SP+76, chosen by the same flag
                // test as before.
                c.T1 = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 156, c.T1);
                UT0 = c.T1; c.V0 = c.T1 & 5; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.V0, (byte)Register.T1, (ushort)5, c.V0, UT0);
                if (c.V0 != 0) {
                    c.A1 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A1, c.SP + 40, c.A1);
                    c.V1 = mem.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 72, c.V1);
                    c.A0 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 48, c.A0);
                    c.V0 = mem.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.SP + 80, c.V0);
                    // dx and dz here are input minus far record, fed to the same dot or cross
                    // formula as the start measure.
                    UT0 = c.A1; UT1 = c.V1; c.A2 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A2, (byte)Register.A1, (byte)Register.V1, c.A2, UT0, UT1);
                    UT0 = c.A0; UT1 = c.V0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.A0, (byte)Register.V0, c.V1, UT0, UT1);
                    c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                    if (c.T1 == c.V0) {
                        c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                        UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                        c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                        c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                        UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                        UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                        c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                        UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                        UT0 = c.V1; UT1 = c.V0; c.S1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.S1, (byte)Register.V1, (byte)Register.V0, c.S1, UT0, UT1);
                    } else {
                        c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                        UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                        c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                        c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                        UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                        UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                        c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                        UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                        UT0 = c.V0; UT1 = c.V1; c.S1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S1, (byte)Register.V0, (byte)Register.V1, c.S1, UT0, UT1);
                    }
                } else {
                    // S1 = (second component of far record - second input component) << 8, the
                    // far-record form of the earlier interpolated measure.
                    c.V1 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 44, c.V1);
                    c.V0 = mem.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.SP + 76, c.V0);
                    UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                    UT0 = c.V0; c.S1 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S1, (byte)Register.V0, 8, c.S1, UT0);
                }
                // If S1 reaches FP, the target lies inside the current segment, between the start
                // measure A3 and the far-record measure S1.
                UT0 = c.S1; UT1 = c.FP; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S1, (byte)Register.FP, c.V0, UT0, UT1);
                if (c.V0 != 0) {
                    // V1 = FP - S1 is the gap remaining at the far record, compared below against
                    // the start gap S4.
                    UT0 = c.FP; UT1 = c.S1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S1, c.V1, UT0, UT1);
                } else {
                    UT0 = c.FP; UT1 = c.S1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S1, c.V1, UT0, UT1);
                    // t = ((FP - A3) << 8) / (S1 - A3) is the fraction of the way from the start
                    // measure to S1, from 0 to 256. Because A3 < FP ≤ S1 here, the divisor is
                    // positive unless the subtraction wraps.
                    UT0 = c.FP; UT1 = c.A3; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.FP, (byte)Register.A3, c.V0, UT0, UT1);
                    UT0 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V0, (byte)Register.V0, 8, c.V0, UT0);
                    UT0 = c.S1; UT1 = c.A3; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.S1, (byte)Register.A3, c.V1, UT0, UT1);
                    UT0 = c.V0; UT1 = c.V1;
                    // The division is done only when the divisor is nonzero; a zero divisor leaves
                    // LO and HI as they were. INT_MIN / -1, which C# may raise as an
                    // ArithmeticException, instead gives LO = 0x80000000 and HI = 0.
                    if (UT1 != 0) {
                        if (UT0 == 0x80000000u && UT1 == 0xFFffffffu) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else {
                            c.LO = (uint)((int)UT0 / (int)UT1);
                            c.HI = (uint)((int)UT0 % (int)UT1);
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div((uint)Register.V0, (byte)Register.V1, c.HI, c.LO, UT0, UT1, true);
                    // A zero divisor calls Bios.Break after the division step has been done or
                    // skipped.
                    if (c.V1 == 0) {
                        Bios.Break(c, m);
                    }
                    // Bios.Break is also called when the divisor is 0xFFFFFFFF and the dividend
                    // 0x80000000. In every other case At just ends up holding 0x80000000 and is
                    // not read again in this method.
                    c.At = 0xFFffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.AT, c.At);
                    if (c.V1 != c.At) {
                        c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                    } else {
                        c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.A2, c.A2, c.LO);
                    // The new position is S2 + ((((S5 << 8) - S2) * t) >> 8). For example, S2 =
                    // 640 (record 2.5), S5 = 3, A3 = 100, S1 = 300 and FP = 200 give t = 25600/200
                    // = 128, then 128 * 128 >> 8 = 64, so 704 is written and V0 = 0.
                    UT0 = c.S5; c.V0 = c.S5 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V0, (byte)Register.S5, 8, c.V0, UT0);
                    UT0 = c.V0; UT1 = c.S2; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.S2, c.V0, UT0, UT1);
                    UT0 = c.V0; UT1 = c.A2; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V0, (byte)Register.A2, c.HI, c.LO, UT0, UT1, true);
                    c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
                    c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, 0, c.V0);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 8, c.V1, UT0);
                    UT0 = c.S2; UT1 = c.V1; c.V1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V1, (byte)Register.S2, (byte)Register.V1, c.V1, UT0, UT1);
                    mem.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.T1, c.V1);
                    goto L10;
                }
                // Only a strictly smaller gap at the far record counts as progress. In that case
                // L2 records it as the new best; otherwise S4 and S7 keep the start values and the
                // loop is entered with the miss counter at zero.
                UT0 = c.V1; UT1 = c.S4; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.V1, (byte)Register.S4, c.V0, UT0, UT1);
                if (c.V0 == 0) {
                    c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
                    goto L3;
                }
                // S2 is reused from here on as the count of consecutive steps without progress.
                // The start position is no longer needed because S7 already holds it.
                c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
                // L2 records a new best: S4 takes the smaller gap, S7 becomes the whole-record
                // position of S5 (for example, 3 becomes 768), and the miss counter is cleared.
                L2:
                Interrupts.Poll(c, m);
                c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S4, (byte)Register.V1, c.S4);
                UT0 = c.S5; c.S7 = c.S5 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S7, (byte)Register.S5, 8, c.S7, UT0);
                c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
                L3:
                do {
                    // Polling interrupts on every pass lets the runtime deliver pending interrupts
                    // while the search walks a long table.
                    Interrupts.Poll(c, m);
                    c.T1 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 88, c.T1);
                    // Reaching the last index ends the forward walk at L6, which writes the best
                    // position S7 and returns the best gap S4 in V0.
                    if (c.S5 == c.T1) {
                        c.S3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S3, (byte)Register.S5, c.S3);
                        goto L6;
                    }
                    // Advances one record: S3 becomes the current index, S0 keeps its measure, and
                    // S5 becomes the next index to fetch.
                    c.S3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S3, (byte)Register.S5, c.S3);
                    c.S0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S0, (byte)Register.S1, c.S0);
                    UT0 = c.S3; c.S5 = c.S3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S5, (byte)Register.S3, (short)1, c.S5, UT0);
                    c.A1 = 75; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.A1, c.A1);
                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A2, 0, c.A2);
                    // (S5 << 8) >> 8 sign-extends the low 24 bits of the index before passing it
                    // to func_80032710; indices below 2^23 come through unchanged, for example 5
                    // stays 5.
                    UT0 = c.S5; c.A3 = c.S5 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.A3, (byte)Register.S5, 8, c.A3, UT0);
                    UT0 = c.A3; c.A3 = (uint)((int)c.A3 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.A3, (byte)Register.A3, 8, c.A3, UT0);
                    c.A0 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 92, c.A0);
                    c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                    mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 20, c.V0);
                    mem.WriteU32(c.SP + 24, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 24, 0);
                    mem.WriteU32(c.SP + 28, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 28, 0);
                    mem.WriteU32(c.SP + 32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 32, 0);
                    c.RA = 0x8002766C; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.RA, c.RA);
                    func_80032710(c, m);
                    if (c.RA != 0x8002766C) {
                        return;
                    }
                    // Measures the newly fetched record with the same flag-selected formulas as
                    // the far record above: record value plus the base at S6, compared with the
                    // input vector, and no interpolation.
                    c.T1 = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 156, c.T1);
                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A1, (byte)Register.V0, c.A1);
                    UT0 = c.T1; c.V0 = c.T1 & 5; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.V0, (byte)Register.T1, (ushort)5, c.V0, UT0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1, c.V0);
                        c.V1 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6, c.V1);
                        c.A0 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 40, c.A0);
                        UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                        UT0 = c.A0; UT1 = c.V0; c.A2 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A2, (byte)Register.A0, (byte)Register.V0, c.A2, UT0, UT1);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1 + 4, c.V0);
                        c.V1 = mem.ReadU32(c.S6 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 8, c.V1);
                        c.A0 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 48, c.A0);
                        UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                        UT0 = c.A0; UT1 = c.V0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.A0, (byte)Register.V0, c.V1, UT0, UT1);
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                        if (c.T1 == c.V0) {
                            c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                            UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                            c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                            UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                            UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                            UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                            // S1 is the new record's measure in the dot form, (dz*arg5 >> 4) +
                            // (dx*arg4 >> 4).
                            UT0 = c.V1; UT1 = c.V0; c.S1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.S1, (byte)Register.V1, (byte)Register.V0, c.S1, UT0, UT1);
                        } else {
                            c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                            UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                            c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                            UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                            UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                            UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                            // S1 is the new record's measure in the cross form, (dx*arg5 >> 4) -
                            // (dz*arg4 >> 4).
                            UT0 = c.V0; UT1 = c.V1; c.S1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S1, (byte)Register.V0, (byte)Register.V1, c.S1, UT0, UT1);
                        }
                    } else {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1 + 2, c.V0);
                        c.V1 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 4, c.V1);
                        c.A0 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 44, c.A0);
                        UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                        UT0 = c.V0; UT1 = c.A0; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.A0, c.V0, UT0, UT1);
                        // S1 = (second component of record + base - second input component) << 8.
                        UT0 = c.V0; c.S1 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S1, (byte)Register.V0, 8, c.S1, UT0);
                    }
                    // A measure at or past FP means the target lies between record S3 (measure S0)
                    // and record S5 (measure S1); L7 interpolates that segment.
                    UT0 = c.S1; UT1 = c.FP; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S1, (byte)Register.FP, c.V0, UT0, UT1);
                    if (c.V0 == 0) {
                        UT0 = c.FP; UT1 = c.S1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S1, c.V1, UT0, UT1);
                        goto L7;
                    }
                    UT0 = c.FP; UT1 = c.S1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S1, c.V1, UT0, UT1);
                    // Going forward, a gap equal to or smaller than the best counts as progress
                    // and goes to L2. Only a larger gap adds to the miss counter.
                    UT0 = c.S4; UT1 = c.V1; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S4, (byte)Register.V1, c.V0, UT0, UT1);
                    if (c.V0 == 0) {
                        UT0 = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S2, (byte)Register.S2, (short)1, c.S2, UT0);
                        goto L2;
                    }
                    UT0 = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S2, (byte)Register.S2, (short)1, c.S2, UT0);
                    // The loop keeps going while fewer than three misses in a row have occurred;
                    // the third miss leaves the loop and L9 gives up.
                    UT0 = c.S2; c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti((uint)Register.V0, (byte)Register.S2, (short)3, c.V0, UT0);
                } while (c.V0 != 0);
                goto L9;
            }
            // Backward: the measure is taken at record S3 itself, the near end of the start
            // segment, using the near values saved at SP+56/SP+64 or SP+60.
            c.T1 = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 156, c.T1);
            UT0 = c.T1; c.V0 = c.T1 & 5; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.V0, (byte)Register.T1, (ushort)5, c.V0, UT0);
            if (c.V0 != 0) {
                c.A1 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A1, c.SP + 40, c.A1);
                c.V1 = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 56, c.V1);
                c.A0 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 48, c.A0);
                c.V0 = mem.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.SP + 64, c.V0);
                UT0 = c.A1; UT1 = c.V1; c.A2 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A2, (byte)Register.A1, (byte)Register.V1, c.A2, UT0, UT1);
                UT0 = c.A0; UT1 = c.V0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.A0, (byte)Register.V0, c.V1, UT0, UT1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                if (c.T1 == c.V0) {
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    // S0 is record S3's measure in the dot form; the next branch gives the cross
                    // form with the same weights swapped.
                    UT0 = c.V1; UT1 = c.V0; c.S0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.S0, (byte)Register.V1, (byte)Register.V0, c.S0, UT0, UT1);
                } else {
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    UT0 = c.V0; UT1 = c.V1; c.S0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S0, (byte)Register.V0, (byte)Register.V1, c.S0, UT0, UT1);
                }
            } else {
                c.V1 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.SP + 44, c.V1);
                c.V0 = mem.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V0, c.SP + 60, c.V0);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                // S0 = (second component of record S3 + base - second input component) << 8.
                UT0 = c.V0; c.S0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S0, (byte)Register.V0, 8, c.S0, UT0);
            }
            // S0 reaching FP means the target lies between the record S3 and the start position,
            // which sits a fraction above it.
            UT0 = c.S0; UT1 = c.FP; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S0, (byte)Register.FP, c.V0, UT0, UT1);
            if (c.V0 != 0) {
                UT0 = c.FP; UT1 = c.S0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S0, c.V1, UT0, UT1);
            } else {
                UT0 = c.FP; UT1 = c.S0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S0, c.V1, UT0, UT1);
                // t = ((FP - A3) << 8) / (S0 - A3), with A3 < FP ≤ S0, so t runs from 0 to 256 and
                // the divisor is positive unless the subtraction wraps.
                UT0 = c.FP; UT1 = c.A3; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.FP, (byte)Register.A3, c.V0, UT0, UT1);
                UT0 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V0, (byte)Register.V0, 8, c.V0, UT0);
                UT0 = c.S0; UT1 = c.A3; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.S0, (byte)Register.A3, c.V1, UT0, UT1);
                UT0 = c.V0; UT1 = c.V1;
                if (UT1 != 0) {
                    if (UT0 == 0x80000000u && UT1 == 0xFFffffffu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)UT0 / (int)UT1);
                        c.HI = (uint)((int)UT0 % (int)UT1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div((uint)Register.V0, (byte)Register.V1, c.HI, c.LO, UT0, UT1, true);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.AT, c.At);
                if (c.V1 != c.At) {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                } else {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.A2, c.A2, c.LO);
                // The new position is S2 - (((S2 - (S3 << 8)) * t) >> 8). For example, S2 = 640,
                // S3 = 2, A3 = 100, S0 = 300 and FP = 200 give t = 128 and 128 * 128 >> 8 = 64, so
                // 576 is written and V0 = 0.
                UT0 = c.S3; c.V0 = c.S3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V0, (byte)Register.S3, 8, c.V0, UT0);
                UT0 = c.S2; UT1 = c.V0; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.S2, (byte)Register.V0, c.V0, UT0, UT1);
                UT0 = c.V0; UT1 = c.A2; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V0, (byte)Register.A2, c.HI, c.LO, UT0, UT1, true);
                c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, 0, c.V0);
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 8, c.V1, UT0);
                UT0 = c.S2; UT1 = c.V1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.S2, (byte)Register.V1, c.V1, UT0, UT1);
                mem.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.T1, c.V1);
                goto L10;
            }
            // Going backward, only a strictly smaller gap counts as progress. It then becomes S4,
            // and L4 records record S3 as the best; otherwise the loop is entered at L5 with the
            // miss counter at zero.
            UT0 = c.V1; UT1 = c.S4; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.V1, (byte)Register.S4, c.V0, UT0, UT1);
            if (c.V0 == 0) {
                c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
                goto L5;
            }
            c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
            c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S4, (byte)Register.V1, c.S4);
            // L4 records the current record as best: S7 = S3 << 8 (fraction 0), and the miss
            // counter is cleared.
            L4:
            Interrupts.Poll(c, m);
            UT0 = c.S3; c.S7 = c.S3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S7, (byte)Register.S3, 8, c.S7, UT0);
            c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S2, 0, c.S2);
            L5:
            Interrupts.Poll(c, m);
            // Index 0 is the backward end of the table. L5 then writes the best position S7 and
            // returns the best gap S4, without fetching a record below 0.
            if (c.S3 != 0) {
                c.S5 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S5, (byte)Register.S3, c.S5);
            } else {
                c.S5 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S5, (byte)Register.S3, c.S5);
                c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
                mem.WriteU32(c.T1, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S7, c.T1, c.S7);
                c.V0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, (byte)Register.S4, c.V0);
                goto L10;
            }
            // Steps down one record: S1 keeps the previous measure and S5 its index, and S3 is
            // decremented to the record fetched next.
            c.S1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S1, (byte)Register.S0, c.S1);
            UT0 = c.S3; c.S3 = c.S3 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S3, (byte)Register.S3, (short)(-1), c.S3, UT0);
            c.A1 = 75; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.A1, c.A1);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A2, 0, c.A2);
            UT0 = c.S3; c.A3 = c.S3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.A3, (byte)Register.S3, 8, c.A3, UT0);
            // As in the forward loop, the index is sign-extended from 24 bits before the call; the
            // constants 75, 0 and 0, 2, 0, 0, 0 are the same as every other func_80032710 call
            // here.
            UT0 = c.A3; c.A3 = (uint)((int)c.A3 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.A3, (byte)Register.A3, 8, c.A3, UT0);
            c.A0 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 92, c.A0);
            c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V0, c.SP + 20, c.V0);
            mem.WriteU32(c.SP + 24, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 28, 0);
            mem.WriteU32(c.SP + 32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.ZERO, c.SP + 32, 0);
            c.RA = 0x800278DC; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.RA, c.RA);
            func_80032710(c, m);
            if (c.RA != 0x800278DC) {
                return;
            }
            // The flag word is read again, so the new record's measure S0 uses the same formula as
            // every earlier measure.
            c.T1 = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 156, c.T1);
            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.A1, (byte)Register.V0, c.A1);
            UT0 = c.T1; c.V0 = c.T1 & 5; if (Pgxp.CpuTracking) PgxpCpu.Andi((uint)Register.V0, (byte)Register.T1, (ushort)5, c.V0, UT0);
            if (c.V0 != 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1, c.V0);
                c.V1 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6, c.V1);
                c.A0 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 40, c.A0);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                UT0 = c.A0; UT1 = c.V0; c.A2 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.A2, (byte)Register.A0, (byte)Register.V0, c.A2, UT0, UT1);
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1 + 4, c.V0);
                c.V1 = mem.ReadU32(c.S6 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 8, c.V1);
                c.A0 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 48, c.A0);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                UT0 = c.A0; UT1 = c.V0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.A0, (byte)Register.V0, c.V1, UT0, UT1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
                if (c.T1 == c.V0) {
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    UT0 = c.V1; UT1 = c.V0; c.S0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.S0, (byte)Register.V1, (byte)Register.V0, c.S0, UT0, UT1);
                } else {
                    c.T1 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 148, c.T1);
                    UT0 = c.V1; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.V1, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V1, c.V1, c.LO);
                    c.T1 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 152, c.T1);
                    UT0 = c.A2; UT1 = c.T1; UL0 = (long)(int)UT0 * (long)(int)UT1; c.LO = (uint)UL0; c.HI = (uint)(UL0 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((uint)Register.A2, (byte)Register.T1, c.HI, c.LO, UT0, UT1, true);
                    UT0 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V1, (byte)Register.V1, 4, c.V1, UT0);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.V0, c.V0, c.LO);
                    UT0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((uint)Register.V0, (byte)Register.V0, 4, c.V0, UT0);
                    UT0 = c.V0; UT1 = c.V1; c.S0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.S0, (byte)Register.V0, (byte)Register.V1, c.S0, UT0, UT1);
                }
            } else {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh((uint)Register.V0, c.A1 + 2, c.V0);
                c.V1 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.V1, c.S6 + 4, c.V1);
                c.A0 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.A0, c.SP + 44, c.A0);
                UT0 = c.V0; UT1 = c.V1; c.V0 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V0, (byte)Register.V0, (byte)Register.V1, c.V0, UT0, UT1);
                UT0 = c.V0; UT1 = c.A0; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.V0, (byte)Register.A0, c.V0, UT0, UT1);
                UT0 = c.V0; c.S0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.S0, (byte)Register.V0, 8, c.S0, UT0);
            }
            // S0 reaching FP means the target lies between record S3 (measure S0) and record S5
            // (measure S1), where S1 < FP.
            UT0 = c.S0; UT1 = c.FP; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.S0, (byte)Register.FP, c.V0, UT0, UT1);
            if (c.V0 != 0) {
                UT0 = c.FP; UT1 = c.S0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S0, c.V1, UT0, UT1);
            } else {
                UT0 = c.FP; UT1 = c.S0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S0, c.V1, UT0, UT1);
                // t = ((FP - S1) << 8) / (S0 - S1) measures how far down from record S5 the target
                // lies, from 0 to 256.
                UT0 = c.FP; UT1 = c.S1; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S1, c.V1, UT0, UT1);
                UT0 = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V1, (byte)Register.V1, 8, c.V1, UT0);
                UT0 = c.S0; UT1 = c.S1; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.S0, (byte)Register.S1, c.V0, UT0, UT1);
                UT0 = c.V1; UT1 = c.V0;
                if (UT1 != 0) {
                    if (UT0 == 0x80000000u && UT1 == 0xFFffffffu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)UT0 / (int)UT1);
                        c.HI = (uint)((int)UT0 % (int)UT1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div((uint)Register.V1, (byte)Register.V0, c.HI, c.LO, UT0, UT1, true);
                if (c.V0 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.AT, c.At);
                if (c.V0 != c.At) {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                } else {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.A2, c.A2, c.LO);
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, 0, c.V0);
                // The position is (S5 << 8) - t. For example, S5 = 4, S1 = 150, S0 = 250 and FP =
                // 200 give t = 12800/100 = 128, so 1024 - 128 = 896 (record 3.5) is written and V0
                // = 0.
                UT0 = c.S5; c.V1 = c.S5 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V1, (byte)Register.S5, 8, c.V1, UT0);
                c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
                UT0 = c.V1; UT1 = c.A2; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.V1, (byte)Register.A2, c.V1, UT0, UT1);
                mem.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.T1, c.V1);
                goto L10;
            }
            // If the gap did not strictly shrink, L8 counts a miss; otherwise S4 takes the new gap
            // and L4 records the record as best.
            UT0 = c.V1; UT1 = c.S4; c.V0 = (uint)((int)UT0 < (int)UT1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt((uint)Register.V0, (byte)Register.V1, (byte)Register.S4, c.V0, UT0, UT1);
            if (c.V0 == 0) {
                UT0 = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S2, (byte)Register.S2, (short)1, c.S2, UT0);
                goto L8;
            }
            UT0 = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.S2, (byte)Register.S2, (short)1, c.S2, UT0);
            c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.S4, (byte)Register.V1, c.S4);
            goto L4;
            // L6, the forward end of the table: the best position S7 goes through the seventh
            // argument and V0 = S4, the smallest gap seen.
            L6:
            c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
            c.V0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, (byte)Register.S4, c.V0);
            mem.WriteU32(c.T1, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S7, c.T1, c.S7);
            goto L10;
            // L7 finishes a forward crossing: t = ((FP - S0) << 8) / (S1 - S0), with S0 < FP ≤ S1,
            // so t runs from 0 to 256 and the divisor is positive unless the subtraction wraps.
            L7:
            UT0 = c.FP; UT1 = c.S0; c.V1 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V1, (byte)Register.FP, (byte)Register.S0, c.V1, UT0, UT1);
            UT0 = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V1, (byte)Register.V1, 8, c.V1, UT0);
            UT0 = c.S1; UT1 = c.S0; c.V0 = UT0 - UT1; if (Pgxp.CpuTracking) PgxpCpu.Sub((uint)Register.V0, (byte)Register.S1, (byte)Register.S0, c.V0, UT0, UT1);
            UT0 = c.V1; UT1 = c.V0;
            if (UT1 != 0) {
                if (UT0 == 0x80000000u && UT1 == 0xFFffffffu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)UT0 / (int)UT1);
                    c.HI = (uint)((int)UT0 % (int)UT1);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div((uint)Register.V1, (byte)Register.V0, c.HI, c.LO, UT0, UT1, true);
            if (c.V0 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0xFFffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.AT, c.At);
            if (c.V0 != c.At) {
                c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
            } else {
                c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((uint)Register.AT, c.At);
                if (c.V1 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo((uint)Register.A2, c.A2, c.LO);
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((uint)Register.V0, 0, c.V0);
            // The position is (S3 << 8) + t. For example, S3 = 4, S0 = 150, S1 = 250 and FP = 200
            // give t = 128, so 1152 is written and V0 = 0; FP equal to S1 would land exactly on
            // record S5.
            UT0 = c.S3; c.V1 = c.S3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((uint)Register.V1, (byte)Register.S3, 8, c.V1, UT0);
            c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
            UT0 = c.V1; UT1 = c.A2; c.V1 = UT0 + UT1; if (Pgxp.CpuTracking) PgxpCpu.Add((uint)Register.V1, (byte)Register.V1, (byte)Register.A2, c.V1, UT0, UT1);
            mem.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.V1, c.T1, c.V1);
            goto L10;
            // L8 goes back to L5 for another backward step while fewer than three misses in a row
            // have occurred, and otherwise falls into L9.
            L8:
            UT0 = c.S2; c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti((uint)Register.V0, (byte)Register.S2, (short)3, c.V0, UT0);
            if (c.V0 != 0) {
                goto L5;
            }
            // L9, the give-up exit for both directions: the best position S7 is written through
            // the seventh argument and V0 = 0xFFFFFFFF, which is -1 read as a signed value.
            L9:
            c.T1 = mem.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.T1, c.SP + 160, c.T1);
            mem.WriteU32(c.T1, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)Register.S7, c.T1, c.S7);
            c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const((uint)Register.V0, c.V0);
            // L10 is the shared epilogue. V0 already holds the return value and the seventh
            // argument's target has been written; the saved registers are reloaded from the
            // prologue's offsets and the 136-byte frame is released.
            L10:
            c.RA = mem.ReadU32(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.RA, c.SP + 132, c.RA);
            c.FP = mem.ReadU32(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.FP, c.SP + 128, c.FP);
            c.S7 = mem.ReadU32(c.SP + 124); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S7, c.SP + 124, c.S7);
            c.S6 = mem.ReadU32(c.SP + 120); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S6, c.SP + 120, c.S6);
            c.S5 = mem.ReadU32(c.SP + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S5, c.SP + 116, c.S5);
            c.S4 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S4, c.SP + 112, c.S4);
            c.S3 = mem.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S3, c.SP + 108, c.S3);
            c.S2 = mem.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S2, c.SP + 104, c.S2);
            c.S1 = mem.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S1, c.SP + 100, c.S1);
            c.S0 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw((uint)Register.S0, c.SP + 96, c.S0);
            UT0 = c.SP; c.SP = c.SP + 136; if (Pgxp.CpuTracking) PgxpCpu.Addi((uint)Register.SP, (byte)Register.SP, (short)136, c.SP, UT0);
        }
    }
}
