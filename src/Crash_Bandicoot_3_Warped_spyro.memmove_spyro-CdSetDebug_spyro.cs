/*
 * Runs game routines on the shared CpuContext register file and PSMemory. Each routine takes its
 * arguments from A0–A3 and leaves its result in V0. When Pgxp.CpuTracking is set, every register
 * or memory step is mirrored to PgxpCpu using MIPS register numbers (2 = V0, 4 = A0, 5 = A1, 6 =
 * A2, 7 = A3, 16 = S0, 29 = SP, 31 = RA). Routines that call others set RA to a fixed return
 * address first, and any that need to keep RA or S0 save them in a 24-byte stack frame and restore
 * them before returning. CdSetDebug_spyro reads and replaces the word at 0x8008EC6C, and
 * CdLastPos_spyro returns an address 16 bytes above it.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

#nullable disable

namespace Recompiled
{
    public static unsafe partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Copies A2 bytes from A1 to A0 one byte at a time. The copy direction is chosen so that
        /// overlapping ranges stay correct: when the destination is at or above the source it
        /// copies from the last byte down, otherwise from the first byte up. A1, A2 and A3 are
        /// clobbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void memmove_spyro(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint var_a0 = c.A0;
            uint var_a1 = c.A1;
            // The comparison is unsigned. Equal pointers give 0 and take the backward path, which
            // copies each byte onto itself.
            c.V0 = (var_a0 < var_a1) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 5, c.V0, var_a0, var_a1);
            if (c.V0 == 0)
            {
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                // The count is tested as signed, so 0, or any count of 0x80000000 or more, copies
                // nothing.
                if ((int)c.V0 > 0)
                {
                    uint var_a2 = c.A2;
                    // Adding 0xFFFFFFFF subtracts 1 mod 2^32. A2 becomes count-1, the offset of
                    // the last byte, and A3 and A1 are then aimed at the last destination and
                    // source bytes.
                    c.A2 = c.A2 + 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2);
                    {
                        uint var_a2_2 = c.A2;
                        uint var_a0_2 = c.A0;
                        c.A3 = var_a2_2 + var_a0_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 6, 4, c.A3, var_a2_2, var_a0_2);
                    }
                    {
                        uint var_a2_3 = c.A2;
                        uint var_a1_2 = c.A1;
                        c.A1 = var_a2_3 + var_a1_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, var_a2_3, var_a1_2);
                    }
                    // Trace for count 3: A2 = 2 and the last bytes are dst+2 and src+2. Pass one
                    // copies src+2 to dst+2 with V1 = 2, pass two copies src+1 to dst+1 with V1 =
                    // 1, and pass three copies src to dst with V1 = 0, which breaks the loop.
                    do
                    {
                        {
                            // Interrupts.Poll runs once per copied byte, including in long copies.
                            Interrupts.Poll(c, m);
                        }
                        c.V0 = rdram.ReadU8(c.A1);
                        // The loaded byte has no tracked precise value, so its tracking entry for
                        // V0 is invalidated.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint var_a1_3 = c.A1;
                            c.A1 = c.A1 + 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, var_a1_3);
                        }
                        // V1 keeps the remaining offset from before the decrement, so the break
                        // after the write fires only once the byte at offset 0 has been stored.
                        c.V1 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                        {
                            uint var_a2_4 = c.A2;
                            c.A2 = c.A2 + 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2_4);
                        }
                        rdram.WriteU8(c.A3, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
                        // A3 steps down only while more bytes remain, which keeps it on the next
                        // target.
                        if ((int)c.V1 <= 0) break;
                        {
                            uint var_a3 = c.A3;
                            c.A3 = c.A3 + 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, var_a3);
                        }
                    } while (true);
                    {
                        // This leaves A3 one byte below the destination start. A0 is never changed
                        // on this path, so the final V0 is the original destination.
                        uint var_a3_2 = c.A3;
                        c.A3 = c.A3 + 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, var_a3_2);
                    }
                }
                else
                {
                    // When nothing is copied, A2 is still decremented, which matches the register
                    // state of the copying path.
                    uint var_a2_8 = c.A2;
                    c.A2 = c.A2 + 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2_8);
                }
            }
            else
            {
                // Forward path, taken when the destination is below the source: the same count
                // test applies, but the copy walks upward from the first byte.
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                if ((int)c.V0 <= 0)
                {
                    uint var_a2_5 = c.A2;
                    c.A2 = c.A2 + 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2_5);
                }
                else
                {
                    {
                        uint var_a2_6 = c.A2;
                        c.A2 = c.A2 + 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2_6);
                    }
                    // Trace for count 2: A2 = 1. Pass one copies src to dst with V1 = 1 and A0
                    // steps to dst+1. Pass two copies src+1 to dst+1 with V1 = 0 and breaks.
                    do
                    {
                        {
                            Interrupts.Poll(c, m);
                        }
                        c.V0 = rdram.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint var_a1_4 = c.A1;
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, var_a1_4);
                        }
                        c.V1 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                        {
                            uint var_a2_7 = c.A2;
                            c.A2 = c.A2 + 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, var_a2_7);
                        }
                        // The store goes to A0 itself, so on this path A0 is the moving
                        // destination pointer.
                        rdram.WriteU8(c.A0, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                        if ((int)c.V1 <= 0) break;
                        {
                            uint var_a0_3 = c.A0;
                            c.A0 = c.A0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, var_a0_3);
                        }
                    } while (true);
                    {
                        // After the loop A0 is one past the last byte written, that is dst +
                        // count, and that value reaches V0 below.
                        uint var_a0_4 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, var_a0_4);
                    }
                }
            }
            // V0 takes A0 as whichever path left it.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }

        /// <summary>
        /// Writes the NUL-terminated string at A0 by passing each byte to putchar in A0. A null A0
        /// is replaced by a fixed address. S0 walks the string and is saved and restored around the
        /// routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void puts(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint var_sp = c.SP;
            // Adding 0xFFFFFFE8 opens a 24-byte frame, with S0 at SP+16 and RA at SP+20.
            c.SP = c.SP + 0xFFFFFFE8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, var_sp);
            rdram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Both branches save RA. The null branch also points S0 at the fixed string address.
            if (c.S0 != 0)
            {
                rdram.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                rdram.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                // 0x80010000 + 0x1B98 = 0x80011B98.
                c.S0 = 0x80010000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                {
                    uint var_s0 = c.S0;
                    c.S0 = c.S0 + 0x1B98;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x1B98, c.S0, var_s0);
                }
            }
            // Stops at the first zero byte without printing it. S0 advances before the call so
            // that the next pass reads the following byte.
            while (true)
            {
                c.A0 = rdram.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 == 0) break;
                {
                    uint var_s0_2 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, var_s0_2);
                }
                {
                    Interrupts.Poll(c, m);
                }
                // RA holds the return address for the call, since putchar may read or save it.
                c.RA = 0x8005FAAC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                putchar(c, m);
            }
            {
                // S0 steps past the terminator, but it is reloaded from the frame right after, so
                // this has no lasting effect.
                uint var_s0_3 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, var_s0_3);
            }
            // RA and S0 are restored from the frame before the 24 bytes are released.
            c.RA = rdram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                uint var_sp_2 = c.SP;
                c.SP = c.SP + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, var_sp_2);
            }
        }

        /// <summary>
        /// Stores RA and 11 callee-side registers into the 48-byte buffer at A0. The layout is RA
        /// at +0x00, SP at +0x04, FP at +0x08, S0–S7 at +0x0C through +0x28, and GP at +0x2C. It
        /// returns 0 in V0. longjmp reads back the same layout, so the two offset tables must stay
        /// in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setjmp(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            rdram.WriteU32(c.A0, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.A0, c.RA);
            rdram.WriteU32(c.A0 + 0x2C, c.GP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.A0 + 0x2C, c.GP);
            rdram.WriteU32(c.A0 + 0x04, c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.A0 + 0x04, c.SP);
            rdram.WriteU32(c.A0 + 0x08, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.A0 + 0x08, c.FP);
            rdram.WriteU32(c.A0 + 0x0C, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 0x0C, c.S0);
            rdram.WriteU32(c.A0 + 0x10, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A0 + 0x10, c.S1);
            rdram.WriteU32(c.A0 + 0x14, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A0 + 0x14, c.S2);
            rdram.WriteU32(c.A0 + 0x18, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A0 + 0x18, c.S3);
            rdram.WriteU32(c.A0 + 0x1C, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.A0 + 0x1C, c.S4);
            rdram.WriteU32(c.A0 + 0x20, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.A0 + 0x20, c.S5);
            rdram.WriteU32(c.A0 + 0x24, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.A0 + 0x24, c.S6);
            rdram.WriteU32(c.A0 + 0x28, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.A0 + 0x28, c.S7);
            // A direct call always reports 0.
            c.V0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Reloads RA, GP, SP, FP and S0–S7 from the buffer at A0, using the layout that setjmp
        /// writes. V0 is set to A1 without change, so the caller receives whatever value was passed
        /// in A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void longjmp(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            c.RA = rdram.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.A0, c.RA);
            c.GP = rdram.ReadU32(c.A0 + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.A0 + 0x2C, c.GP);
            c.SP = rdram.ReadU32(c.A0 + 0x04);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.A0 + 0x04, c.SP);
            c.FP = rdram.ReadU32(c.A0 + 0x08);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.A0 + 0x08, c.FP);
            c.S0 = rdram.ReadU32(c.A0 + 0x0C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 0x0C, c.S0);
            c.S1 = rdram.ReadU32(c.A0 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 0x10, c.S1);
            c.S2 = rdram.ReadU32(c.A0 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + 0x14, c.S2);
            c.S3 = rdram.ReadU32(c.A0 + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A0 + 0x18, c.S3);
            c.S4 = rdram.ReadU32(c.A0 + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0 + 0x1C, c.S4);
            c.S5 = rdram.ReadU32(c.A0 + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A0 + 0x20, c.S5);
            c.S6 = rdram.ReadU32(c.A0 + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.A0 + 0x24, c.S6);
            c.S7 = rdram.ReadU32(c.A0 + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.A0 + 0x28, c.S7);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdInit, which works on the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdInit_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdInit(c, m);
        }

        /// <summary>
        /// Opens a 24-byte frame to keep RA, then calls func_80059CE4 with A0 = 0xF0000003 and A1 =
        /// 0x20. Whatever that call leaves in V0 is passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FBE8(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, var_sp);
            rdram.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // The lui/ori pair builds 0xF0000000 | 3 = 0xF0000003.
            c.A0 = 0xF0000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint var_a0 = c.A0;
                c.A0 = c.A0 | 3;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 3, c.A0, var_a0);
            }
            c.A1 = 0x00000020;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA is set to the return address for this call site before the call.
            c.RA = 0x8005FC00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059CE4(c, m);
            c.RA = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            {
                uint var_sp_2 = c.SP;
                c.SP = c.SP + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, var_sp_2);
            }
        }

        /// <summary>
        /// Same as func_8005FBE8, but with A1 = 0x40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FC10(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, var_sp);
            rdram.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A0 = 0xF0000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint var_a0 = c.A0;
                c.A0 = c.A0 | 3;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 3, c.A0, var_a0);
            }
            c.A1 = 0x00000040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8005FC28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059CE4(c, m);
            c.RA = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            {
                uint var_sp_2 = c.SP;
                c.SP = c.SP + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, var_sp_2);
            }
        }

        /// <summary>
        /// Matches func_8005FC10, including A1 = 0x40. Only the return address in RA differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FC38(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, var_sp);
            rdram.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A0 = 0xF0000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint var_a0 = c.A0;
                c.A0 = c.A0 | 3;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 3, c.A0, var_a0);
            }
            c.A1 = 0x00000040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8005FC50;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059CE4(c, m);
            c.RA = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            {
                uint var_sp_2 = c.SP;
                c.SP = c.SP + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, var_sp_2);
            }
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdStatus_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdStatus(c, m);
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdMode_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdMode(c, m);
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdLastCom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdLastCom_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdLastCom(c, m);
        }

        /// <summary>
        /// Returns an address and reads no memory: 0x80090000 + 0xFFFFEC7C wraps to 0x80090000 -
        /// 0x1384 = 0x8008EC7C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdLastPos_spyro(CpuContext c, IMemory m)
        {
            c.V0 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint var_v0 = c.V0;
                c.V0 = c.V0 + 0xFFFFEC7C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x1384, c.V0, var_v0);
            }
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdReset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReset_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdReset(c, m);
        }

        /// <summary>
        /// Hands the call straight to LibCd.CdFlush.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdFlush_spyro(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Sdk.LibCd.CdFlush(c, m);
        }

        /// <summary>
        /// Swaps the word at 0x8008EC6C (0x80090000 - 0x1394): it returns the old value in V0 and
        /// stores A0 as the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSetDebug_spyro(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            c.V0 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The read happens before the store, so V0 gets the previous setting.
            c.V0 = rdram.ReadU32(c.V0 + 0xFFFFEC6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
            c.At = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // At serves as the base register so that V0, which already holds the old value, is not
            // disturbed.
            rdram.WriteU32(c.At + 0xFFFFEC6C, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0xFFFFEC6C, c.A0);
        }
    }
}
