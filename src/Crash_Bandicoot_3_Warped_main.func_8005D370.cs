/*
 * Turns an eight-slot ring of 64-byte point records into fourteen four-vertex, depth-shaded
 * drawing packets and links each one into a depth-indexed table. The first pass walks the ring
 * backwards. For each record it derives two capped length estimates, projects four points through
 * the GTE, and stores the screen coordinates, depths and lengths as eight 40-byte rows in the
 * scratch area at 0x1F800000. The second pass pairs each row with the next one, shades vertices
 * with GTE depth cueing, and writes two 52-byte packets per pair at the packet pointer held in the
 * second argument's +8 word. It then links each packet into that structure's table. SP, GP and FP
 * serve as working registers, so the real stack pointer and return address are parked in scratch
 * words, and the ending depends on reading them back.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // @RecompMethod(0x8005D370)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D370(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint previous, left, right, value;
        bool swap;

        // Opens a 64-byte frame and saves S0–S7, T8, T9, GP and FP at SP+16 through SP+60; the
        // epilogue reloads them from the same offsets, so the two lists must stay in step. Each
        // PgxpCpu call mirrors the operation just before it, with the same register numbers, only
        // when Pgxp.CpuTracking is set; the Lwc2/Swc2 ones run unconditionally.
        previous = c.SP;
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, previous);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        mem.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        mem.WriteU32(c.SP + 44u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        mem.WriteU32(c.SP + 48u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48u, c.T8);
        mem.WriteU32(c.SP + 52u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52u, c.T9);
        mem.WriteU32(c.SP + 56u, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56u, c.GP);
        mem.WriteU32(c.SP + 60u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60u, c.FP);

        // V1 holds the scratch base for the whole method. SP goes to scratch+0 and RA to
        // scratch+96 because SP is about to become a loop counter and RA is overwritten before
        // each call; the epilogue takes both back from here.
        c.V1 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.V1, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1, c.SP);
        mem.WriteU32(c.V1 + 96u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 96u, c.RA);
        // FP keeps the second argument: its +8 word is the packet write pointer, and the area from
        // its +32 word on is the table packets are linked into.
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        // The first argument is parked at scratch+132 and read back before the second pass as the
        // starting table phase.
        mem.WriteU32(c.V1 + 132u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 132u, c.A0);
        // Ring base = third argument + 320, kept at scratch+108; a slot is base + (offset & 511),
        // giving eight 64-byte slots.
        c.T8 = c.A2 + 320u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 6, (short)320, c.T8, c.A2);
        mem.WriteU32(c.V1 + 108u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 108u, c.T8);
        // IR0 is loaded from the third argument's +160 word before any transform runs.
        value = mem.ReadU32(c.A2 + 160u);
        Gte.Write(8, value);
        PgxpCpu.Lwc2(8, c.A2 + 160u, value);
        c.T2 = mem.ReadU32(c.A2 + 164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2 + 164u, c.T2);
        c.T3 = mem.ReadU32(c.A2 + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A2 + 168u, c.T3);
        c.T7 = mem.ReadU32(c.A2 + 172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A2 + 172u, c.T7);
        // The third argument's +316 word is the address of an eight-entry table of 16-byte entries
        // that the second pass indexes by phase (kept at scratch+112); its +312 word is the
        // starting ring offset, held in GP.
        c.T8 = mem.ReadU32(c.A2 + 316u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 316u, c.T8);
        c.GP = mem.ReadU32(c.A2 + 312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.A2 + 312u, c.GP);
        mem.WriteU32(c.V1 + 112u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 112u, c.T8);
        // The third argument's +12 word points at an origin whose +20, +24 and +28 words, shifted
        // left 8, become T4, S3 and S4. Every point subtracts T4 from its x word, S4 from its
        // second word and S3 from the S5 value that builds its y.
        c.T8 = mem.ReadU32(c.A2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 12u, c.T8);
        // S7 is the packet write pointer; it advances 52 bytes per packet and is stored back to
        // the same word at the end.
        c.S7 = mem.ReadU32(c.FP + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.FP + 8u, c.S7);
        c.T4 = mem.ReadU32(c.T8 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 20u, c.T4);
        c.S3 = mem.ReadU32(c.T8 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T8 + 24u, c.S3);
        c.S4 = mem.ReadU32(c.T8 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.T8 + 28u, c.S4);
        previous = c.T4;
        c.T4 = c.T4 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 8, c.T4, previous);
        previous = c.S3;
        c.S3 = c.S3 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 8, c.S3, previous);
        previous = c.S4;
        c.S4 = c.S4 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 8, c.S4, previous);
        // The translation vector is zeroed, so RTPT/RTPS project the origin-relative coordinates
        // exactly as loaded.
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(7, 0u);
        c.A3 = mem.ReadU32(c.V1 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 108u, c.A3);
        Gte.WriteControl(6, 0u);
        left = c.A3;
        right = c.GP;
        c.A3 = left + right;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 28, c.A3, left, right);
        // SP now counts row offsets 280, 240, … 0, eight passes; the row for offset SP occupies
        // scratch + SP + 136 through +175, so rows fill from the highest address downward.
        c.SP = 280u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);

        while (true)
        {
            Interrupts.Poll(c, m);
            // Length estimate from the slot's +24/+28 pair: with a = max(|x|,|y|) and b =
            // min(|x|,|y|), the result is (a + (b >> 2)) >> 2, capped at 4096. Example: x = 3000,
            // y = -8000 gives a = 8000, b = 3000, (8000 + 750) >> 2 = 2187.
            c.A0 = mem.ReadU32(c.A3 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 24u, c.A0);
            c.A1 = mem.ReadU32(c.A3 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 28u, c.A1);
            // The slot address is parked at scratch+128 because func_8005D898 runs four times
            // below, and A3 is read back from here after each call.
            mem.WriteU32(c.V1 + 128u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 128u, c.A3);
            if ((int)c.A0 < 0)
            {
                previous = c.A0;
                c.A0 = 0u - previous;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, previous);
            }
            swap = (int)c.A1 < 0;
            // A2 = scratch + SP is this row's base; it is recomputed after later calls rather than
            // trusted across them.
            c.A2 = c.SP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 29, 3, c.A2, c.SP, c.V1);
            if (swap)
            {
                previous = c.A1;
                c.A1 = 0u - previous;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, previous);
            }
            // The sign of |x| − |y| decides the order: the larger magnitude ends in A0, the
            // smaller in A1, and T9 is the temporary copy used for the swap.
            c.T9 = c.A0 - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 5, c.T9, c.A0, c.A1);
            swap = (int)c.T9 < 0;
            c.T9 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 4, c.T9);
            if (swap)
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.A1 = c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 25, c.A1);
            }
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, previous);
            left = c.A0;
            right = c.A1;
            c.A0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, left, right);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, previous);
            // Anything at or above 4096 becomes exactly 4096, so the stored value never exceeds
            // the IR0 range the second pass feeds it into.
            c.A1 = c.A0 - 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)(-4096), c.A1, c.A0);
            if ((int)c.A1 >= 0)
            {
                c.A0 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // Row word +168 holds this first estimate; the second pass subtracts a growing offset
            // from it to drive shading.
            mem.WriteU32(c.A2 + 168u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 168u, c.A0);

            // Same estimate for the slot's +56/+60 pair, stored as row word +172.
            c.A0 = mem.ReadU32(c.A3 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 56u, c.A0);
            c.A1 = mem.ReadU32(c.A3 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 60u, c.A1);
            if ((int)c.A0 < 0)
            {
                previous = c.A0;
                c.A0 = 0u - previous;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, previous);
            }
            if ((int)c.A1 < 0)
            {
                previous = c.A1;
                c.A1 = 0u - previous;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, previous);
            }
            c.T9 = c.A0 - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 5, c.T9, c.A0, c.A1);
            swap = (int)c.T9 < 0;
            c.T9 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 4, c.T9);
            if (swap)
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.A1 = c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 25, c.A1);
            }
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, previous);
            left = c.A0;
            right = c.A1;
            c.A0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, left, right);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, previous);
            c.A1 = c.A0 - 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)(-4096), c.A1, c.A0);
            if ((int)c.A1 >= 0)
            {
                c.A0 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            mem.WriteU32(c.A2 + 172u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 172u, c.A0);

            // First point: words +0 and +4 minus the origin, arithmetic-shifted right 10, go to
            // VXY0 and VZ0. Example: 0x50000 − 0x10000 = 0x40000, and 0x40000 >> 10 = 256. The
            // upper half of VXY0 is replaced after the call.
            c.T8 = mem.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3, c.T8);
            c.T9 = mem.ReadU32(c.A3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 4u, c.T9);
            c.A0 = c.T8 - c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 12, c.A0, c.T8, c.T4);
            c.A1 = c.T9 - c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 20, c.A1, c.T9, c.S4);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, previous);
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 10, c.A1, previous);
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            Gte.Write(1, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 5, c.A1);
            // RA is set to the address right after the call, as a jump-and-link would leave it,
            // before func_8005D898 runs.
            c.RA = 0x8005D4E0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005D898(c, m);
            // Y comes from S5 as the callee left it: ((S5 − S3) >> 11) << 17 fills the upper
            // halfword, while & 0xFFFF keeps x. Example: S5 − S3 = 20480 gives 10 << 17, so y =
            // 20.
            c.A0 = Gte.Read(0);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 0, c.A0);
            left = c.S5;
            right = c.S3;
            c.S5 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 19, c.S5, left, right);
            previous = c.S5;
            c.S5 = (uint)((int)c.S5 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 11, c.S5, previous);
            previous = c.S5;
            c.S5 = c.S5 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 17, c.S5, previous);
            previous = c.A0;
            c.A0 = c.A0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, previous);
            left = c.A0;
            right = c.S5;
            c.A0 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 21, c.A0, left, right);
            // A3 is read back from scratch+128 because the call may have changed it.
            c.A3 = mem.ReadU32(c.V1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 128u, c.A3);
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);

            // Second point, slot words +16/+20, goes to VXY1/VZ1 with the same scaling and y
            // construction.
            c.T8 = mem.ReadU32(c.A3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 16u, c.T8);
            c.T9 = mem.ReadU32(c.A3 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 20u, c.T9);
            c.A0 = c.T8 - c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 12, c.A0, c.T8, c.T4);
            c.A1 = c.T9 - c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 20, c.A1, c.T9, c.S4);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, previous);
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 10, c.A1, previous);
            Gte.Write(2, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 4, c.A0);
            Gte.Write(3, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 5, c.A1);
            c.RA = 0x8005D524u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005D898(c, m);
            c.A0 = Gte.Read(2);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 2, c.A0);
            left = c.S5;
            right = c.S3;
            c.S5 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 19, c.S5, left, right);
            previous = c.S5;
            c.S5 = (uint)((int)c.S5 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 11, c.S5, previous);
            previous = c.S5;
            c.S5 = c.S5 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 17, c.S5, previous);
            previous = c.A0;
            c.A0 = c.A0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, previous);
            left = c.A0;
            right = c.S5;
            c.A0 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 21, c.A0, left, right);
            c.A3 = mem.ReadU32(c.V1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 128u, c.A3);
            Gte.Write(2, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 4, c.A0);

            // Third point, slot words +32/+36, goes to VXY2/VZ2.
            c.T8 = mem.ReadU32(c.A3 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 32u, c.T8);
            c.T9 = mem.ReadU32(c.A3 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 36u, c.T9);
            c.A0 = c.T8 - c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 12, c.A0, c.T8, c.T4);
            c.A1 = c.T9 - c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 20, c.A1, c.T9, c.S4);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, previous);
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 10, c.A1, previous);
            Gte.Write(4, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 4, c.A0);
            Gte.Write(5, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 5, c.A1);
            c.RA = 0x8005D568u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005D898(c, m);
            c.A0 = Gte.Read(4);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 4, c.A0);
            left = c.S5;
            right = c.S3;
            c.S5 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 19, c.S5, left, right);
            previous = c.S5;
            c.S5 = (uint)((int)c.S5 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 11, c.S5, previous);
            previous = c.S5;
            c.S5 = c.S5 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 17, c.S5, previous);
            previous = c.A0;
            c.A0 = c.A0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, previous);
            left = c.A0;
            right = c.S5;
            c.A0 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 21, c.A0, left, right);
            c.A3 = mem.ReadU32(c.V1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 128u, c.A3);
            Gte.Write(4, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 4, c.A0);

            // The fourth point's words are read first, but RTPT runs before VXY0 is overwritten,
            // so it transforms the three points already loaded. The fourth point is handled by
            // RTPS afterwards.
            c.T8 = mem.ReadU32(c.A3 + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 48u, c.T8);
            c.T9 = mem.ReadU32(c.A3 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 52u, c.T9);
            Gte.Rtpt(12, false);
            c.A0 = c.T8 - c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 12, c.A0, c.T8, c.T4);
            c.A1 = c.T9 - c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 20, c.A1, c.T9, c.S4);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, previous);
            previous = c.A1;
            c.A1 = (uint)((int)c.A1 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 10, c.A1, previous);
            // Triple results go into the row interleaved: SXY0, SZ1, SXY1, SZ2, SXY2, SZ3 at +136
            // through +156.
            c.A2 = c.SP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 29, 3, c.A2, c.SP, c.V1);
            value = Gte.Read(12);
            mem.WriteU32(c.A2 + 136u, value);
            PgxpCpu.Swc2(12, c.A2 + 136u, value);
            value = Gte.Read(17);
            mem.WriteU32(c.A2 + 140u, value);
            PgxpCpu.Swc2(17, c.A2 + 140u, value);
            value = Gte.Read(13);
            mem.WriteU32(c.A2 + 144u, value);
            PgxpCpu.Swc2(13, c.A2 + 144u, value);
            value = Gte.Read(18);
            mem.WriteU32(c.A2 + 148u, value);
            PgxpCpu.Swc2(18, c.A2 + 148u, value);
            value = Gte.Read(14);
            mem.WriteU32(c.A2 + 152u, value);
            PgxpCpu.Swc2(14, c.A2 + 152u, value);
            value = Gte.Read(19);
            mem.WriteU32(c.A2 + 156u, value);
            PgxpCpu.Swc2(19, c.A2 + 156u, value);
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            Gte.Write(1, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 5, c.A1);
            c.RA = 0x8005D5CCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005D898(c, m);
            c.A0 = Gte.Read(0);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 0, c.A0);
            left = c.S5;
            right = c.S3;
            c.S5 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 19, c.S5, left, right);
            previous = c.S5;
            c.S5 = (uint)((int)c.S5 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 11, c.S5, previous);
            previous = c.S5;
            c.S5 = c.S5 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 17, c.S5, previous);
            previous = c.A0;
            c.A0 = c.A0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, previous);
            left = c.A0;
            right = c.S5;
            c.A0 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 21, c.A0, left, right);
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            c.A2 = c.SP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 29, 3, c.A2, c.SP, c.V1);
            // RTPS transforms only V0, so its screen position and depth land in SXY2 and SZ3 and
            // are stored as row words +160 and +164.
            Gte.Rtps(12, false);
            value = Gte.Read(14);
            mem.WriteU32(c.A2 + 160u, value);
            PgxpCpu.Swc2(14, c.A2 + 160u, value);
            value = Gte.Read(19);
            mem.WriteU32(c.A2 + 164u, value);
            PgxpCpu.Swc2(19, c.A2 + 164u, value);

            // Steps the ring offset one slot back, wrapping within 512: 0 becomes 448, then 384,
            // and so on. A3 is reset to the ring base so the add at the loop end gives the new
            // slot.
            previous = c.GP;
            c.GP = c.GP - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, (short)(-64), c.GP, previous);
            c.A3 = mem.ReadU32(c.V1 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 108u, c.A3);
            previous = c.GP;
            c.GP = c.GP & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(28, 28, (ushort)511, c.GP, previous);
            previous = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, previous);
            // The loop ends after the row at SP = 0, since 0 − 40 is negative.
            if ((int)c.SP < 0)
            {
                break;
            }
            left = c.A3;
            right = c.GP;
            c.A3 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 28, c.A3, left, right);
        }

        left = c.A3;
        right = c.GP;
        c.A3 = left + right;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 28, c.A3, left, right);
        // S2, the table phase, starts at minus the first argument and rises by 1 per strip; & 7
        // picks an entry. Example: first argument 3 gives S2 = −3, and −3 & 7 = 5, so the entry
        // offset is 80.
        c.S2 = mem.ReadU32(c.V1 + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V1 + 132u, c.S2);
        // SP restarts at 240 for seven strips (240 … 0). Each pairs row SP (words +136..+175) with
        // row SP+40 (words +176..+215), so eight rows yield seven strips.
        c.SP = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);
        previous = c.S2;
        c.S2 = 0u - previous;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 18, c.S2, 0u, previous);
        c.A3 = c.SP + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 29, 3, c.A3, c.SP, c.V1);
        // S1 is subtracted from the row lengths before they become IR0; it starts at 0 and rises
        // by 512 per strip.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // With RGBC zero and all three far-color channels at 0x800, DPCS yields a grey that moves
        // from black toward the far color as IR0 grows.
        Gte.Write(6, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 0, 0u);
        c.T8 = 0x800u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
        Gte.WriteControl(21, c.T8);
        Gte.WriteControl(22, c.T8);
        Gte.WriteControl(23, c.T8);

        while (true)
        {
            Interrupts.Poll(c, m);
            // Entry (S2 & 7) * 16 of the table at scratch+112 supplies two words and two
            // halfwords. These are copied unchanged into packet words +12, +24, +36 and +48.
            c.T8 = mem.ReadU32(c.V1 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 112u, c.T8);
            c.T9 = c.S2 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 18, (ushort)7, c.T9, c.S2);
            previous = c.T9;
            c.T9 = c.T9 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 4, c.T9, previous);
            left = c.T8;
            right = c.T9;
            c.T8 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, left, right);
            c.T4 = mem.ReadU32(c.T8 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 4u, c.T4);
            c.T5 = mem.ReadU32(c.T8 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T8 + 8u, c.T5);
            c.T6 = mem.ReadU16(c.T8 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.T8 + 12u, c.T6);
            c.T7 = mem.ReadU16(c.T8 + 14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.T8 + 14u, c.T7);
            // IR0 = max(0, next row's +168 length − S1). The RGB2 result of this DPCS is read into
            // T9 and becomes the packet's +16 color word.
            c.A2 = mem.ReadU32(c.A3 + 208u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 208u, c.A2);
            c.T8 = mem.ReadU32(c.A3 + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 180u, c.T8);
            left = c.A2;
            right = c.S1;
            c.A2 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, left, right);
            c.T9 = mem.ReadU32(c.A3 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 140u, c.T9);
            if ((int)c.A2 < 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            Gte.Write(8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
            c.A0 = mem.ReadU32(c.A3 + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 188u, c.A0);
            c.A1 = mem.ReadU32(c.A3 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 148u, c.A1);
            Gte.Dpcs(12, false);
            // Sort index: the SZ1 and SZ2 words of this row and the next are summed, shifted right
            // 5, subtracted from 1904 and multiplied by 4. A negative result becomes 0, and
            // anything above 8188 becomes 8188, so the slot is FP + 0..8188. Example: a sum of
            // 40000 gives 1250, then 654, then 2616.
            c.V0 = c.T8 + c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, c.T8, c.T9);
            left = c.V0;
            right = c.A0;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, left, right);
            left = c.V0;
            right = c.A1;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, left, right);
            previous = c.V0;
            c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, previous);
            c.T8 = 1904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            left = c.T8;
            right = c.V0;
            c.V0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, left, right);
            previous = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, previous);
            // The test reads the value before the shift, so the clamp follows the sign of 1904
            // minus the depth term.
            if ((int)previous < 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.T8 = c.V0 - 8188u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short)(-8188), c.T8, c.V0);
            left = c.V0;
            right = c.FP;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, left, right);
            // T8 was formed before FP was added, so this compares the offset alone against 8188.
            if ((int)c.T8 > 0)
            {
                c.V0 = c.FP + 8188u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, c.FP);
            }
            c.T9 = Gte.Read(22);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 22, c.T9);
            // Second shading value: IR0 = max(0, this row's +168 length − S1 − 512). Its DPCS
            // result goes straight from RGB2 into packet word +40.
            c.A2 = mem.ReadU32(c.A3 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 168u, c.A2);
            // T0 and T1 are the next row's SXY0 and SXY1, and T2 and T3 (read below) are this
            // row's SXY0 and SXY1, giving the packet's four screen positions.
            c.T0 = mem.ReadU32(c.A3 + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 176u, c.T0);
            left = c.A2;
            right = c.S1;
            c.A2 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, left, right);
            previous = c.A2;
            c.A2 = c.A2 - 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-512), c.A2, previous);
            c.T1 = mem.ReadU32(c.A3 + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A3 + 184u, c.T1);
            if ((int)c.A2 < 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            Gte.Write(8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
            c.T2 = mem.ReadU32(c.A3 + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3 + 136u, c.T2);
            c.T3 = mem.ReadU32(c.A3 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A3 + 144u, c.T3);
            Gte.Dpcs(12, false);
            c.T8 = 0x3E000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            // Packet words: +4 header 0x3E000000 with a zero color part, +8 next SXY0, +16 first
            // DPCS color, +20 next SXY1, +28 zero color, +32 this SXY0, +40 second DPCS color and
            // +44 this SXY1. The entry values fill +12, +24, +36 and +48.
            mem.WriteU32(c.S7 + 4u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4u, c.T8);
            mem.WriteU32(c.S7 + 8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S7 + 8u, c.T0);
            mem.WriteU32(c.S7 + 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S7 + 12u, c.T4);
            mem.WriteU32(c.S7 + 16u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 16u, c.T9);
            mem.WriteU32(c.S7 + 20u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S7 + 20u, c.T1);
            mem.WriteU32(c.S7 + 24u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 24u, c.T5);
            mem.WriteU32(c.S7 + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 28u, 0u);
            mem.WriteU32(c.S7 + 32u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S7 + 32u, c.T2);
            mem.WriteU32(c.S7 + 36u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 36u, c.T6);
            value = Gte.Read(22);
            mem.WriteU32(c.S7 + 40u, value);
            PgxpCpu.Swc2(22, c.S7 + 40u, value);
            mem.WriteU32(c.S7 + 44u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S7 + 44u, c.T3);
            mem.WriteU32(c.S7 + 48u, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 48u, c.T7);
            // Links the packet at the head of the list at V0+32. The packet's first word takes the
            // old head with 0x0C in its top byte, counting the twelve words after it. The head
            // becomes the packet address with its top byte cleared by << 8 then >> 8, so
            // 0x801F0040 becomes 0x001F0040.
            c.T8 = mem.ReadU32(c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32u, c.T8);
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            c.T9 = 0x0C000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            left = c.T8;
            right = c.T9;
            c.T8 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, left, right);
            mem.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            previous = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, previous);
            mem.WriteU32(c.V0 + 32u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32u, c.A1);
            previous = c.S7;
            c.S7 = c.S7 + 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)52, c.S7, previous);

            // Second packet of the strip uses entry ((S2 + 4) & 7) * 16. So with S2 = −3 it uses
            // offset 16.
            c.T8 = mem.ReadU32(c.V1 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 112u, c.T8);
            c.T9 = c.S2 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 18, (short)4, c.T9, c.S2);
            previous = c.T9;
            c.T9 = c.T9 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)7, c.T9, previous);
            previous = c.T9;
            c.T9 = c.T9 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 4, c.T9, previous);
            left = c.T8;
            right = c.T9;
            c.T8 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, left, right);
            c.T4 = mem.ReadU32(c.T8 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 4u, c.T4);
            c.T5 = mem.ReadU32(c.T8 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T8 + 8u, c.T5);
            c.T6 = mem.ReadU16(c.T8 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.T8 + 12u, c.T6);
            c.T7 = mem.ReadU16(c.T8 + 14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.T8 + 14u, c.T7);
            // Lengths for this packet come from row words +172 (this row's and the next's, +212),
            // and the sort sum uses the SZ3 and +164 depth words of both rows.
            c.A2 = mem.ReadU32(c.A3 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 212u, c.A2);
            c.T8 = mem.ReadU32(c.A3 + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 196u, c.T8);
            left = c.A2;
            right = c.S1;
            c.A2 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, left, right);
            c.T9 = mem.ReadU32(c.A3 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 156u, c.T9);
            if ((int)c.A2 < 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            Gte.Write(8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
            c.A0 = mem.ReadU32(c.A3 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 204u, c.A0);
            c.A1 = mem.ReadU32(c.A3 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 164u, c.A1);
            Gte.Dpcs(12, false);
            c.V0 = c.T8 + c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, c.T8, c.T9);
            left = c.V0;
            right = c.A0;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, left, right);
            left = c.V0;
            right = c.A1;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, left, right);
            previous = c.V0;
            c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, previous);
            c.T8 = 1904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            left = c.T8;
            right = c.V0;
            c.V0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, left, right);
            previous = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, previous);
            if ((int)previous < 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.T8 = c.V0 - 8188u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short)(-8188), c.T8, c.V0);
            left = c.V0;
            right = c.FP;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, left, right);
            if ((int)c.T8 > 0)
            {
                c.V0 = c.FP + 8188u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, c.FP);
            }
            c.T9 = Gte.Read(22);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 22, c.T9);
            // Vertices here are the SXY2 and +160 positions of the next row (T0, T1) and of this
            // row (T2, T3), so the two packets of a strip share an edge.
            c.A2 = mem.ReadU32(c.A3 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 172u, c.A2);
            c.T0 = mem.ReadU32(c.A3 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 192u, c.T0);
            left = c.A2;
            right = c.S1;
            c.A2 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, left, right);
            previous = c.A2;
            c.A2 = c.A2 - 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-512), c.A2, previous);
            c.T1 = mem.ReadU32(c.A3 + 200u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A3 + 200u, c.T1);
            if ((int)c.A2 < 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            Gte.Write(8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
            c.T2 = mem.ReadU32(c.A3 + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3 + 152u, c.T2);
            c.T3 = mem.ReadU32(c.A3 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A3 + 160u, c.T3);
            Gte.Dpcs(12, false);
            c.T8 = 0x3E000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            mem.WriteU32(c.S7 + 4u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4u, c.T8);
            mem.WriteU32(c.S7 + 8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S7 + 8u, c.T0);
            mem.WriteU32(c.S7 + 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S7 + 12u, c.T4);
            mem.WriteU32(c.S7 + 16u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 16u, c.T9);
            mem.WriteU32(c.S7 + 20u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S7 + 20u, c.T1);
            mem.WriteU32(c.S7 + 24u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 24u, c.T5);
            mem.WriteU32(c.S7 + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 28u, 0u);
            mem.WriteU32(c.S7 + 32u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S7 + 32u, c.T2);
            mem.WriteU32(c.S7 + 36u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S7 + 36u, c.T6);
            value = Gte.Read(22);
            mem.WriteU32(c.S7 + 40u, value);
            PgxpCpu.Swc2(22, c.S7 + 40u, value);
            mem.WriteU32(c.S7 + 44u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S7 + 44u, c.T3);
            mem.WriteU32(c.S7 + 48u, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.S7 + 48u, c.T7);
            c.T8 = mem.ReadU32(c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32u, c.T8);
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            c.T9 = 0x0C000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            left = c.T8;
            right = c.T9;
            c.T8 = left | right;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, left, right);
            mem.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            previous = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, previous);
            mem.WriteU32(c.V0 + 32u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32u, c.A1);
            previous = c.S7;
            c.S7 = c.S7 + 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)52, c.S7, previous);

            // After the seven strips, 14 packets, that is 728 bytes, have been written past the
            // starting pointer.
            previous = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, previous);
            previous = c.S1;
            c.S1 = c.S1 + 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)512, c.S1, previous);
            previous = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, previous);
            if ((int)c.SP < 0)
            {
                break;
            }
            c.A3 = c.SP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 29, 3, c.A3, c.SP, c.V1);
        }

        c.A3 = c.SP + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 29, 3, c.A3, c.SP, c.V1);
        // RA and SP come back from scratch words 96 and 0 before the SP-relative reloads, which
        // need the real stack pointer.
        c.RA = mem.ReadU32(c.V1 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 96u, c.RA);
        c.SP = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1, c.SP);
        // The advanced packet pointer is written to the second argument's +8 word while FP still
        // holds that argument, before FP is restored below.
        mem.WriteU32(c.FP + 8u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.FP + 8u, c.S7);
        // Restores the saved registers from the offsets used in the prologue, then closes the
        // 64-byte frame.
        c.FP = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 60u, c.FP);
        c.GP = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 56u, c.GP);
        c.T9 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 52u, c.T9);
        c.T8 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 48u, c.T8);
        c.S7 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        previous = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, previous);
    }
}
