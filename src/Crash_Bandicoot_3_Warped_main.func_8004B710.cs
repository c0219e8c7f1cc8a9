/*
 * Handles pending bits formed as the AND of three halfwords: the one at 0x8005E2F8 (2147876864 -
 * 7432) and the ones reached through the pointers stored at 0x8005F354 and 0x8005F358. While that
 * AND is nonzero, each set bit i from 0 to 10 is cleared by writing the 16-bit complement of 1 <<
 * i through the first pointer, and the nonzero word at 0x8005E2CC + 4*i is called through the
 * dispatcher; then the AND is read again. The halfword at 0x8005E2CA is 1 during this work and 0
 * again before the closing call to func_8004BBBC. A later unmasked AND of the two pointed-to
 * halfwords drives a counter at 0x8005F360, and once that counter has passed 2048, func_80048110
 * is called and the counter and first halfword are zeroed.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Reads no argument registers; all input comes from guest memory. RA and S0 to S4 are saved in
    /// the frame and restored at the end, so callers get them back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B710(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory ram = (PSMemory)m;
        uint t0;
        // 0x8004b710: addiu       $sp, $sp, -0x28
        t0 = c.SP;
        // 40-byte frame. RA and S0 to S4 go at offsets 16 to 36, and offsets 0 to 15 are left
        // unwritten.
        c.SP = (uint)((int)c.SP + -40);
        // Each operation is followed by a matching PgxpCpu record when tracking is on. Values such
        // as t0 are taken before the register is overwritten, so the record gets both the old and
        // the new value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, t0);
        // 0x8004B714: sw          $s1, 0x14($sp)
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // 0x8004b71c: addiu       $s1, $s1, -0x1d38
        t0 = c.S1;
        // S1 = 0x80060000 - 7480 = 0x8005E2C8. The gate halfword is at +0, the busy flag at +2 and
        // the word table at +4.
        c.S1 = (uint)((int)c.S1 + -7480);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)-7480, c.S1, t0);
        // 0x8004B720: sw          $ra, 0x24($sp)
        ram.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        // 0x8004B724: sw          $s4, 0x20($sp)
        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // 0x8004B728: sw          $s3, 0x1c($sp)
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // 0x8004B72C: sw          $s2, 0x18($sp)
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // 0x8004B730: sw          $s0, 0x10($sp)
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // 0x8004B734: lhu         $v0, 0x0($s1)
        c.V0 = ram.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
        // A zero gate runs func_80048110 with A0 = 0x80010C74 and A1 = the halfword behind the
        // pointer at 0x8005F354, then func_8004BBBC. Execution then continues into the main work,
        // the same as for a nonzero gate.
        if (c.V0 == (uint)(0)) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 3244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3244u, c.V0);
            c.A1 = ram.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0, c.A1);
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0 = c.A0;
            c.A0 = (uint)((int)c.A0 + 3188);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3188, c.A0, t0);
            // RA is set to the guest return address before each call, as a MIPS jal would set it.
            c.RA = 0x8004B764;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
            c.RA = 0x8004B76C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004BBBC(c, m);
        }
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ram.ReadU32(c.A0 - 3244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3244u, c.A0);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU16(c.V1 - 7432u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 7432u, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Sets the busy flag at 0x8005E2CA (S1 + 2) to 1. The last step before the closing call
        // clears it again.
        ram.WriteU16(c.At - 7478u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 7478u, c.V0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 3240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240u, c.V0);
        c.A0 = ram.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
        c.V0 = ram.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        uint t3 = c.V1;
        uint t4 = c.A0;
        // pending = mask & *p1 & *p2. Example: mask 0x0005, *p1 0x0007 and *p2 0x0004 give 0x0004,
        // so only bit 2 is handled.
        c.V1 = t3 & t4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, t3, t4);
        uint t5 = c.V0;
        uint t6 = c.V1;
        c.V0 = t5 & t6;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t5, t6);
        // Nothing pending skips all the handler work, and S0 becomes 0.
        if (c.V0 == (uint)(0)) {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        } else {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // S3 stays 1 as the value that gets shifted. S4 keeps the table base 0x8005E2CC
            // because S1 is reused below as the bit index.
            c.S3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            t0 = c.S1;
            c.S4 = (uint)((int)c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, (short)4, c.S4, t0);
            while (true) {
                Interrupts.Poll(c, m);
                if (c.S0 == (uint)(0)) {
                    c.S1 = (uint)(0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                } else {
                    c.S1 = (uint)(0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                    // Records whether the inner pass stopped at index 11 or because no set bits
                    // were left in S0.
                    bool limitReached = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint t7 = c.S1;
                        // The signed compare limits one pass to bits 0 to 10. Pending bits 11 to
                        // 15 are never cleared or dispatched by this loop.
                        c.V0 = (uint)((int)c.S1 < 11 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)11, c.V0, t7);
                        if (c.V0 == (uint)(0)) {
                            uint t8 = c.S0;
                            c.V0 = c.S0 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)1, c.V0, t8);
                            limitReached = true;
                            break;
                        }
                        uint t9 = c.S0;
                        c.V0 = c.S0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)1, c.V0, t9);
                        // When bit 0 of S0 is clear, only the shift is computed. Nothing is
                        // written and no handler is called.
                        if (c.V0 == (uint)(0)) {
                            uint t10 = c.S1;
                            uint t11 = c.S3;
                            c.V0 = t11 << ((int)t10 & 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)t10 & 31, c.V0, t11);
                        } else {
                            uint t12 = c.S1;
                            uint t13 = c.S3;
                            c.V0 = t13 << ((int)t12 & 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)t12 & 31, c.V0, t13);
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // The pointer at 0x8005F354 is loaded again for every set bit rather
                            // than kept from before.
                            c.V1 = ram.ReadU32(c.V1 - 3244u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3244u, c.V1);
                            uint t14 = 0u;
                            uint t15 = c.V0;
                            // NOR with zero is a plain complement. For i = 3, 1 << 3 = 8, and the
                            // halfword written is 0xFFF7: only bit 3 is 0, and every other bit is
                            // 1.
                            c.V0 = ~(t14 | t15);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t14, t15);
                            ram.WriteU16(c.V1, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                            // S2 is 0x8005E2CC + 4*i, so i = 3 reads 0x8005E2D8. A zero entry
                            // clears the bit without making a call.
                            c.V0 = ram.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                            if (c.V0 != (uint)(0)) {
                                c.RA = 0x8004B7F8;
                                // The call runs guest code at that address with RA pointing back
                                // here. Loop state sits in S0 to S4, which callees preserve under
                                // the MIPS calling convention.
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        t0 = c.S2;
                        c.S2 = (uint)((int)c.S2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, t0);
                        t0 = c.S0;
                        // Shifting S0 right moves the next bit into bit 0, while S2 and S1 advance
                        // in step with it.
                        c.S0 = c.S0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 16, 1, c.S0, t0);
                        t0 = c.S0;
                        c.V0 = c.S0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)65535, c.V0, t0);
                        // The pass stops as soon as no set bits remain. With pending 0x0005, it
                        // ends right after bit 2 and never visits bits 3 to 10.
                        if (c.V0 == (uint)(0)) {
                            break;
                        }
                        t0 = c.S1;
                        c.S1 = (uint)((int)c.S1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, t0);
                    }
                    if (!limitReached) {
                        t0 = c.S1;
                        c.S1 = (uint)((int)c.S1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, t0);
                    }
                }
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // All three values are read fresh, so bits that became set during the pass are
                // picked up. The outer loop ends only when the AND comes out zero.
                c.A0 = ram.ReadU32(c.A0 - 3244u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3244u, c.A0);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU16(c.V1 - 7432u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 7432u, c.V1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 3240u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240u, c.V0);
                c.A0 = ram.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
                c.V0 = ram.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                uint t19 = c.V1;
                uint t20 = c.A0;
                c.V1 = t19 & t20;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, t19, t20);
                uint t21 = c.V0;
                uint t22 = c.V1;
                c.V0 = t21 & t22;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t21, t22);
                if (c.V0 == (uint)(0)) {
                    break;
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            // S0 is always 0 here, since the loop exits only on a zero AND.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ram.ReadU32(c.A1 - 3244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 3244u, c.A1);
        c.A2 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ram.ReadU32(c.A2 - 3240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 3240u, c.A2);
        // This AND leaves out the mask at 0x8005E2F8, so it can be nonzero after the loop through
        // bits the mask excluded.
        c.V1 = ram.ReadU16(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
        c.V0 = ram.ReadU16(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
        uint t23 = c.V0;
        uint t24 = c.V1;
        c.V0 = t23 & t24;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t23, t24);
        if (c.V0 != (uint)(0)) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The counter at 0x8005F360 is stored as old + 1 whatever the compare result.
            c.V0 = ram.ReadU32(c.V0 - 3232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3232u, c.V0);
            uint t25 = c.V0;
            c.V1 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, t25);
            uint t26 = c.V0;
            // Signed compare. An old value of 2048 stores 2049 and does nothing else. An old value
            // of 2049 stores 2050 and then takes the reset path. From zero, that reset comes on
            // the 2050th call in a row with leftover bits.
            c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2049, c.V0, t26);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 3232u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 3232u, c.V1);
            // Reset path: func_80048110 gets A0 = 0x80010C90, and A1 and A2 hold the two halfword
            // values read in place of their pointers.
            if (c.V0 == (uint)(0)) {
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t27 = c.A0;
                c.A0 = (uint)((int)c.A0 + 3216);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3216, c.A0, t27);
                c.A1 = ram.ReadU16(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                c.A2 = ram.ReadU16(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2, c.A2);
                c.RA = 0x8004B8A0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048110(c, m);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The pointer is loaded again after the call, and 0 is written through it while
                // the counter is zeroed.
                c.V0 = ram.ReadU32(c.V0 - 3244u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3244u, c.V0);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At - 3232u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 3232u, 0u);
                ram.WriteU16(c.V0, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
            }
        } else {
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // With no leftover bits the counter goes back to 0, so it counts only consecutive
            // calls.
            ram.WriteU32(c.At - 3232u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 3232u, 0u);
        }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Clears the busy flag that was set before the handler loop.
        ram.WriteU16(c.At - 7478u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 7478u, 0u);
        c.RA = 0x8004B8D4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8004BBBC runs on every exit. When the gate was zero on entry it has already run
        // once, so it runs twice.
        func_8004BBBC(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint t28 = c.SP;
        // Releases the 40-byte frame. The amount must match the -40 at entry so the caller's SP is
        // restored.
        c.SP = (uint)((int)c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t28);
    }
}
