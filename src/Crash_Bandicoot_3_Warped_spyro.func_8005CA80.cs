/*
 * Fills a word buffer at the address passed in A0 from a parameter record at the address passed in
 * A1, working on the shared CpuContext registers and PSMemory the way a MIPS routine would. It
 * saves S0, S1 and RA in a 64-byte stack frame, keeps the record pointer in S0 and the buffer
 * pointer in S1, and calls five helpers whose V0 results go to buffer offsets 4, 8, 12, 16 and 20.
 * A constant word goes to offset 24, and when the record's byte at offset 24 is nonzero, three
 * more words go to offsets 28, 32 and 36; they are built from a clamped stack copy of the record's
 * first four halfwords. The byte at buffer offset 3 ends up holding how many words follow offset
 * 0, which is 6 or 9. When CpuTracking is on, every register or memory step is mirrored into the
 * Pgxp tracker using MIPS register numbers (29 SP, 31 RA, 16 S0, 17 S1, 4–7 A0–A3, 2–3 V0–V1, 8
 * T0).
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The caller must pass the buffer address in A0 and the record address in A1. The buffer needs
    /// room for 40 bytes, and the record is read up to offset 27. The method relies on S0 and S1
    /// still holding those two pointers after each helper returns. The record itself is only read;
    /// all writes go to the buffer or the stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CA80(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory is a PSMemory. t holds a
        // register's old value so the tracker can be given both the before and after values.
        var ps = (PSMemory)m; uint t;
        // The frame is 64 bytes: SP+16..23 is scratch for four halfwords, and SP+48/52/56 hold the
        // saved S0, S1 and RA.
        t = c.SP;
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-64, c.SP, t);
        ps.WriteU32((c.SP) + 48u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP) + 48u, c.S0);
        // From here on S0 is the record pointer, and S1 (set below) is the buffer pointer. A0 and
        // A1 are then reused for helper arguments.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ps.WriteU32((c.SP) + 52u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP) + 52u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ps.WriteU32((c.SP) + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 56u, c.RA);
        // The first helper gets the record's halfwords at 0 and 2, sign-extended, so 0xFFFF
        // arrives as -1.
        c.A0 = (uint)(short)ps.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0) + 0u, c.A0);
        c.A1 = (uint)(short)ps.ReadU16((c.S0) + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S0) + 2u, c.A1);
        // RA is loaded with a fixed return address before each helper call. The caller's RA was
        // saved at SP+56 and is reloaded just before the method returns.
        c.RA = 2147863208u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005CD68(c, m);
        ps.WriteU32((c.S1) + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 4u, c.V0);
        // The second helper gets the end coordinates S0[0] + S0[4] - 1 and S0[2] + S0[6] - 1. For
        // example, 10 and 20 give 29. These halfwords are read unsigned, so the shift-left-16 then
        // arithmetic shift-right-16 pairs below keep only the low 16 bits, sign-extended. For
        // example, 30000 + 5000 - 1 = 34999 becomes -30537, and 0 + 0 - 1 becomes -1.
        c.A0 = ps.ReadU16((c.S0) + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0) + 4u, c.A0);
        c.V0 = ps.ReadU16((c.S0) + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 0u, c.V0);
        c.A1 = ps.ReadU16((c.S0) + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S0) + 2u, c.A1);
        var _t0 = c.A0; var _t1 = c.V0; c.A0 = _t0 + _t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _t0, _t1);
        var _t2 = c.A0; c.A0 = c.A0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, _t2);
        var _t3 = c.A0; c.A0 = c.A0 << (int)16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _t3);
        // Loading S0[6] between the two shifts of A0 does not affect A0; the sum for A1 uses it
        // next.
        c.V0 = ps.ReadU16((c.S0) + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 6u, c.V0);
        var _t4 = c.A0; c.A0 = (uint)((int)c.A0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _t4);
        var _t5 = c.A1; var _t6 = c.V0; c.A1 = _t5 + _t6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _t5, _t6);
        var _t7 = c.A1; c.A1 = c.A1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, _t7);
        var _t8 = c.A1; c.A1 = c.A1 << (int)16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _t8);
        var _t9 = c.A1; c.A1 = (uint)((int)c.A1 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _t9);
        c.RA = 2147863264u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005CE34(c, m);
        ps.WriteU32((c.S1) + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 8u, c.V0);
        // The third helper gets the signed halfwords at record offsets 8 and 10, the same pair
        // that later offsets the stored position.
        c.A0 = (uint)(short)ps.ReadU16((c.S0) + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0) + 8u, c.A0);
        c.A1 = (uint)(short)ps.ReadU16((c.S0) + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S0) + 10u, c.A1);
        c.RA = 2147863284u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005CF00(c, m);
        ps.WriteU32((c.S1) + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 12u, c.V0);
        // The bytes at 23 and 22 and the unsigned halfword at 20 are the fourth helper's three
        // arguments. Byte loads are marked untracked with Invalidate instead of being recorded.
        c.A0 = ps.ReadU8((c.S0) + 23u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = ps.ReadU8((c.S0) + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = ps.ReadU16((c.S0) + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (c.S0) + 20u, c.A2);
        c.RA = 2147863308u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005CD10(c, m);
        // A0 is set only after func_8005CD10 has returned, so it does not affect that call.
        // func_8005CF44 receives the address of record offset 12, not a value read from it.
        t = c.S0;
        c.A0 = (c.S0) + 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)12, c.A0, t);
        ps.WriteU32((c.S1) + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 16u, c.V0);
        c.RA = 2147863320u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005CF44(c, m);
        ps.WriteU32((c.S1) + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 20u, c.V0);
        // This constant word at offset 24 is written whether or not the record's flag at byte 24
        // is set.
        c.V0 = 3858759680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32((c.S1) + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1) + 24u, c.V0);
        // A zero flag skips all of the extra words. T0 stays 7, so the count byte becomes 6.
        c.V0 = ps.ReadU8((c.S0) + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u)
        {
            // T0 is the index of the next word slot in the buffer. Both branches start it at 7,
            // which is offset 28.
            c.T0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        }
        else
        {
            c.T0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // The four halfwords are copied to SP+16..22 so they can be clamped and offset without
            // changing the record.
            c.V0 = ps.ReadU16((c.S0) + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 0u, c.V0);
            ps.WriteU16((c.SP) + 16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 16u, c.V0);
            c.V0 = ps.ReadU16((c.S0) + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 2u, c.V0);
            ps.WriteU16((c.SP) + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 18u, c.V0);
            c.A0 = ps.ReadU16((c.S0) + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0) + 4u, c.A0);
            ps.WriteU16((c.SP) + 20u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (c.SP) + 20u, c.A0);
            c.V0 = ps.ReadU16((c.S0) + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 6u, c.V0);
            ps.WriteU16((c.SP) + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 22u, c.V0);
            // The width copy is sign-extended into A1 for the signed tests that follow, while A0
            // keeps the raw value to store.
            var _t11 = c.A0; c.V0 = c.A0 << (int)16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _t11);
            var _t12 = c.V0; c.A1 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, _t12);
            // A negative value is clamped to 0.
            if ((int)c.A1 < 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // The upper limit is a signed halfword read from a fixed global address.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)ps.ReadU16((c.V0) - 5996u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0) - 5996u, c.V0);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                var _t13 = c.V0; c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, _t13);
                var _t14 = c.V0; var _t15 = c.A1;
                // If limit-1 is less than the value, limit-1 is stored; otherwise the value is
                // kept. With a limit of 256, 300 becomes 255 and 100 stays 100. A limit of 0 makes
                // limit-1 equal -1, which is below every non-negative value, so 0xFFFF is stored.
                c.V0 = (uint)(((int)_t14 < (int)_t15) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _t14, _t15);
                if (c.V0 != 0u)
                {
                    var _t16 = c.V1; c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, _t16);
                }
                else
                {
                    var _t17 = c.V1; c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, _t17);
                    // Only the low 16 bits of A0 are stored at SP+20, so its unsigned read is
                    // equivalent to the signed one.
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
            }
            // The height copy at SP+22 is clamped the same way. The limit is the halfword 2 bytes
            // after the width limit.
            c.A1 = (uint)(short)ps.ReadU16((c.SP) + 22u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.SP) + 22u, c.A1);
            ps.WriteU16((c.SP) + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 20u, c.V0);
            if ((int)c.A1 < 0)
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)ps.ReadU16((c.V0) - 5994u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0) - 5994u, c.V0);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                var _t19 = c.V0; c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, _t19);
                var _t20 = c.V0; var _t21 = c.A1;
                c.V0 = (uint)(((int)_t20 < (int)_t21) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _t20, _t21);
                if (c.V0 != 0u)
                {
                    var _t22 = c.V1; c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, _t22);
                }
                else
                {
                    var _t23 = c.V1; c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, _t23);
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
            }
            // V1 keeps the x copy from SP+16 for the alignment test and for the subtraction in the
            // non-fast path.
            c.V1 = ps.ReadU16((c.SP) + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP) + 16u, c.V1);
            ps.WriteU16((c.SP) + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 22u, c.V0);
            // A zero result means x is a multiple of 64.
            var _t24 = c.V1; c.V0 = c.V1 & 63u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)63, c.V0, _t24);
            // fastFill is set only when both x and the clamped width at SP+20 are multiples of 64.
            // For example, x 128 with width 320 qualifies, while x 130 or width 100 does not.
            bool fastFill = false;
            if (c.V0 != 0u)
            {
                // A2 = 7 * 4 = 28, the byte offset of slot 7. The same shift is computed on both
                // sides of the branch.
                var _t25 = c.T0; c.A2 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, _t25);
            }
            else
            {
                var _t26 = c.T0; c.A2 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, _t26);
                c.V0 = ps.ReadU16((c.SP) + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP) + 20u, c.V0);
                var _t27 = c.V0; c.V0 = c.V0 & 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, _t27);
                if (c.V0 == 0u)
                {
                    var _t28 = c.T0; c.A1 = c.T0 << (int)2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, _t28);
                    fastFill = true;
                }
                else
                {
                    var _t29 = c.T0; c.A1 = c.T0 << (int)2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, _t29);
                }
            }
            if (!fastFill)
            {
                // T0 steps 7→8→9, so A1 = 32 is the offset of the second extra word. T0 is left at
                // 9.
                var _t30 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t30);
                var _t31 = c.T0; c.A1 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, _t31);
                var _t32 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t32);
                c.V0 = ps.ReadU16((c.S0) + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 8u, c.V0);
                // A2 now points at buffer offset 28.
                var _t33 = c.A2; var _t34 = c.S1; c.A2 = _t33 + _t34;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, _t33, _t34);
                // The stored position is the copy minus the record's halfwords at 8 and 10. For
                // example, x 100 with S0[8] = 4 gives 96.
                var _t35 = c.V1; var _t36 = c.V0; c.V0 = _t35 - _t36;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _t35, _t36);
                ps.WriteU16((c.SP) + 16u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 16u, c.V0);
                c.V0 = ps.ReadU16((c.SP) + 18u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP) + 18u, c.V0);
                c.V1 = ps.ReadU16((c.S0) + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S0) + 10u, c.V1);
                // This constant sets bits only in the top byte. The record bytes are OR'd in
                // beneath it.
                c.A0 = 1610612736u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var _t37 = c.V0; var _t38 = c.V1; c.V0 = _t37 - _t38;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t37, _t38);
                ps.WriteU16((c.SP) + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 18u, c.V0);
                // Bytes 27, 26 and 25 go to bits 16–23, 8–15 and 0–7. For example, 0x30, 0x20 and
                // 0x10 give the constant OR 0x302010.
                c.V0 = ps.ReadU8((c.S0) + 27u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = ps.ReadU8((c.S0) + 26u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var _t39 = c.V0; c.V0 = c.V0 << (int)16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _t39);
                var _t40 = c.V1; c.V1 = c.V1 << (int)8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _t40);
                var _t41 = c.V1; var _t42 = c.A0; c.V1 = _t41 | _t42;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _t41, _t42);
                c.A0 = ps.ReadU8((c.S0) + 25u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                var _t43 = c.V0; var _t44 = c.V1; c.V0 = _t43 | _t44;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _t43, _t44);
                var _t45 = c.V0; var _t46 = c.A0; c.V0 = _t45 | _t46;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _t45, _t46);
                ps.WriteU32((c.A2) + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A2) + 0u, c.V0);
                // One 32-bit read picks up both adjusted halfwords at SP+16 and SP+18 for offset
                // 32.
                c.V0 = ps.ReadU32((c.SP) + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP) + 16u, c.V0);
                var _t47 = c.A1; var _t48 = c.S1; c.A1 = _t47 + _t48;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, _t47, _t48);
                ps.WriteU32((c.A1) + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1) + 0u, c.V0);
                // V0 = 9 * 4 = 36. The clamped width and height word from SP+20 is stored there.
                var _t49 = c.T0; c.V0 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, _t49);
                c.V1 = ps.ReadU32((c.SP) + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.SP) + 20u, c.V1);
                var _t50 = c.V0; var _t51 = c.S1; c.V0 = _t50 + _t51;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _t50, _t51);
                ps.WriteU32((c.V0) + 0u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0) + 0u, c.V1);
                // The record's offsets are added back to restore the stack copies to their values
                // before the subtraction.
                c.V0 = ps.ReadU16((c.SP) + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP) + 16u, c.V0);
                c.V1 = ps.ReadU16((c.S0) + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S0) + 8u, c.V1);
                var _t52 = c.V0; var _t53 = c.V1; c.V0 = _t52 + _t53;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t52, _t53);
                ps.WriteU16((c.SP) + 16u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 16u, c.V0);
                c.V0 = ps.ReadU16((c.SP) + 18u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP) + 18u, c.V0);
                c.V1 = ps.ReadU16((c.S0) + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S0) + 10u, c.V1);
                // T0 becomes 10, so the count byte will be 9.
                var _t54 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t54);
                var _t55 = c.V0; var _t56 = c.V1; c.V0 = _t55 + _t56;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t55, _t56);
                ps.WriteU16((c.SP) + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP) + 18u, c.V0);
            }
            else
            {
                // T0 steps through 8, 9 and 10, giving offsets A2 = 32 and A3 = 36, with A1 = 28
                // from the shift above.
                var _t57 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t57);
                var _t58 = c.T0; c.A2 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, _t58);
                var _t59 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t59);
                var _t60 = c.T0; c.A3 = c.T0 << (int)2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 2, c.A3, _t60);
                var _t61 = c.T0; c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _t61);
                var _t62 = c.A1; var _t63 = c.S1; c.A1 = _t62 + _t63;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, _t62, _t63);
                // This path uses a different top-byte constant but packs bytes 25–27 the same way.
                c.A0 = 33554432u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = ps.ReadU8((c.S0) + 27u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = ps.ReadU8((c.S0) + 26u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var _t64 = c.V0; c.V0 = c.V0 << (int)16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _t64);
                var _t65 = c.V1; c.V1 = c.V1 << (int)8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _t65);
                var _t66 = c.V1; var _t67 = c.A0; c.V1 = _t66 | _t67;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _t66, _t67);
                c.A0 = ps.ReadU8((c.S0) + 25u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                var _t68 = c.V0; var _t69 = c.V1; c.V0 = _t68 | _t69;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _t68, _t69);
                var _t70 = c.V0; var _t71 = c.A0; c.V0 = _t70 | _t71;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _t70, _t71);
                ps.WriteU32((c.A1) + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1) + 0u, c.V0);
                // Unlike the other path, the position word is stored without subtracting the
                // record's halfwords at 8 and 10.
                c.V0 = ps.ReadU32((c.SP) + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP) + 16u, c.V0);
                var _t72 = c.A2; var _t73 = c.S1; c.A2 = _t72 + _t73;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, _t72, _t73);
                ps.WriteU32((c.A2) + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A2) + 0u, c.V0);
                c.V0 = ps.ReadU32((c.SP) + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP) + 20u, c.V0);
                var _t74 = c.A3; var _t75 = c.S1; c.A3 = _t74 + _t75;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, _t74, _t75);
                ps.WriteU32((c.A3) + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A3) + 0u, c.V0);
            }
        }
        // The byte at buffer offset 3 is T0 - 1, the number of words written from offset 4 onward.
        // That is 6 (offsets 4–24) when the flag is zero, and 9 (offsets 4–36) on either flag
        // path.
        var _t76 = c.T0; c.V0 = c.T0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)-1, c.V0, _t76);
        ps.WriteU8((c.S1) + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1) + 3u, c.V0);
        // RA, S1 and S0 are reloaded from the frame and SP is raised by 64, so the caller sees its
        // saved registers unchanged.
        c.RA = ps.ReadU32((c.SP) + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP) + 56u, c.RA);
        c.S1 = ps.ReadU32((c.SP) + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP) + 52u, c.S1);
        c.S0 = ps.ReadU32((c.SP) + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP) + 48u, c.S0);
        var _t77 = c.SP; c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, _t77);
    }
}
