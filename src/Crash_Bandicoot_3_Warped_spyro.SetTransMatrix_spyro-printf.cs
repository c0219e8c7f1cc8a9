/*
 * Routines that act on a CPU register file (CpuContext) and memory, taking arguments in A0–A3 and
 * returning results in V0 under MIPS register conventions. Three setters load values into GTE
 * control registers, and _patch_gte_spyro copies a fixed block of words to an address it gets
 * through a dispatched call. The rest are C library helpers: memcpy, strcpy, strlen, rand/srand
 * and printf. rand and srand share one seed word at 0x80070000 - 0x538, and _patch_gte_spyro keeps
 * its return address in the word at 0x80070000 - 0x998. Whenever Pgxp.CpuTracking is on, each
 * register or memory step is mirrored to PgxpCpu using standard MIPS register numbers (2 = V0, 4 =
 * A0, 29 = SP, 31 = RA), so the tracker's shadow state stays in step with the real values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /* sym identifier func: SetTransMatrix_spyro */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetTransMatrix_spyro(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for its word accessors, so an IMemory of any
        // other class throws InvalidCastException here.
        PSMemory pm = (PSMemory)m;
        
        // The three words at offsets 0x14, 0x18 and 0x1C of the structure at A0 are loaded into
        // T0–T2 before any GTE write, and the structure itself is only read.
        c.T0 = pm.ReadU32(c.A0 + 0x00000014u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.A0 + 0x00000014u, c.T0);
        }
        c.T1 = pm.ReadU32(c.A0 + 0x00000018u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.A0 + 0x00000018u, c.T1);
        }
        c.T2 = pm.ReadU32(c.A0 + 0x0000001Cu);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.A0 + 0x0000001Cu, c.T2);
        }
        // The loaded words go unchanged to GTE control registers 5, 6 and 7, in that order.
        RecompOne.Runtime.Gte.WriteControl(5, c.T0);
        RecompOne.Runtime.Gte.WriteControl(6, c.T1);
        RecompOne.Runtime.Gte.WriteControl(7, c.T2);
    }

    /* sym identifier func: SetGeomOffset_spyro */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetGeomOffset_spyro(CpuContext c, IMemory m)
    {
        uint prevA0 = c.A0;
        // Shifting left by 16 moves the argument into the upper halfword and drops its top 16
        // bits: A0 = 160 becomes 0x00A00000, and A0 = 0x12345 becomes 0x23450000.
        c.A0 = c.A0 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, prevA0);
        }
        uint prevA1 = c.A1;
        c.A1 = c.A1 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, prevA1);
        }
        // The shifted A0 and A1 go to GTE control registers 24 and 25, and both registers still
        // hold the shifted values when the caller resumes.
        RecompOne.Runtime.Gte.WriteControl(24, c.A0);
        RecompOne.Runtime.Gte.WriteControl(25, c.A1);
    }

    /* sym identifier func: SetGeomScreen_spyro */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetGeomScreen_spyro(CpuContext c, IMemory m)
    {
        // A0 is written to GTE control register 26 as given, with no shift or range check.
        RecompOne.Runtime.Gte.WriteControl(26, c.A0);
    }

    /* sym identifier func: _patch_gte_spyro */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _patch_gte_spyro(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        // The word at 0x80070000 - 0x998 = 0x8006F668 holds this routine's return address across
        // the calls below and is read back at the end; no stack frame is used.
        c.At = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        pm.WriteU32(c.At - 0x00000998u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.At - 0x00000998u, c.RA);
        }
        // RA is set to the return point before each call, so any callee that saves or compares RA
        // sees a consistent value.
        c.RA = 0x8005E7F8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        EnterCriticalSection_spyro(c, m);
        // The dispatched call targets address 176 held in T2, with 86 left in T1 for the callee to
        // read.
        c.T2 = 176u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
        }
        c.T1 = 86u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
        }
        c.RA = 0x8005E804u;
        // Dispatcher.Call runs the routine at the address in T2, and the V0 it leaves is used as a
        // pointer by the next load.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        c.T2 = 0x80060000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        }
        c.T1 = 0x80060000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
        }
        // The word at offset 0x18 of the structure pointed to by V0 becomes the destination
        // address of the copy.
        c.V0 = pm.ReadU32(c.V0 + 0x00000018u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x00000018u, c.V0);
        }
        uint prevT2 = c.T2;
        // T2 = 0x80060000 - 0x17B0 = 0x8005E850 is the first source word and T1 = 0x80060000 -
        // 0x1778 = 0x8005E888 is the end bound, so the range is 0x38 bytes, or 14 words.
        c.T2 -= 0x000017B0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, (short)(-6064), c.T2, prevT2);
        }
        uint prevT1 = c.T1;
        c.T1 -= 0x00001778u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, (short)(-6008), c.T1, prevT1);
        }
        // Each pass reads a word, advances both pointers and exits when the source equals T1, so
        // the last word read is stored after the loop. Because the test is equality, the range
        // must be a multiple of 4 bytes: of the 14 words, 13 are stored inside the loop and the
        // 14th after it.
        while (true)
        {
            /* Poll interrupts at function entry / loop header */
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = pm.ReadU32(c.T2 + 0x00000000u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T2, c.V1);
            }
            uint prevSource = c.T2;
            c.T2 += 0x00000004u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, (short)4, c.T2, prevSource);
            }
            uint prevTarget = c.V0;
            c.V0 += 0x00000004u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4, c.V0, prevTarget);
            }
            if (c.T2 == c.T1)
            {
                break;
            }
            // V0 has already moved on, so the word just read goes to V0 - 4.
            pm.WriteU32(c.V0 - 0x00000004u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 - 0x00000004u, c.V1);
            }
        }
        // Stores the final word, whose write the loop exit skipped.
        pm.WriteU32(c.V0 - 0x00000004u, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 - 0x00000004u, c.V1);
        }
        c.RA = 0x8005E834u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // func_8005E888 makes the second dispatched call only after all 14 words are in place.
        func_8005E888(c, m);
        c.RA = 0x8005E83Cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        ExitCriticalSection_spyro(c, m);
        c.RA = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(31, c.RA);
        }
        // RA is reloaded from the word at 0x8006F668 saved on entry, so the caller's return
        // address survives the three calls made in between.
        c.RA = pm.ReadU32(c.RA - 0x00000998u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.RA - 0x00000998u, c.RA);
        }
    }

    /* sym identifier func: func_8005E888 */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005E888(CpuContext c, IMemory m)
    {
        // Sets T2 to 160 and T1 to 68 and calls through the dispatcher at address 160; whatever
        // that routine leaves in V0 and other registers passes back to the caller.
        c.T2 = 160u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
        }
        c.T1 = 68u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /* sym identifier func: memcpy */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void memcpy(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        // A destination of 0 returns 0 at once, without reading the source or the count.
        if (c.A0 == 0x00000000u)
        {
            c.V0 = 0x00000000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            return;
        }
        // V0 is cleared here but is replaced by the destination at the end, so this path always
        // returns the original A0.
        c.V0 = 0x00000000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        // The count is tested as signed, so zero or any value with the top bit set copies nothing,
        // and the destination is still returned.
        if ((int)c.A2 <= 0)
        {
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            }
        }
        else
        {
            // V1 keeps the starting destination as the return value while A0 advances.
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            }
            // Each pass copies one byte and decrements A2, ending when A2 reaches 0. For A2 = 3,
            // the bytes at A1, A1+1 and A1+2 go to A0..A0+2, leaving A0 and A1 each three past
            // their start.
            while (true)
            {
                /* Poll interrupts at function entry / loop header */
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = pm.ReadU8(c.A1 + 0x00000000u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    // A byte load clears the tracker's value for V0 instead of recording a precise
                    // one.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                uint prevSource = c.A1;
                c.A1 += 0x00000001u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, prevSource);
                }
                uint prevCount = c.A2;
                c.A2 -= 0x00000001u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)(-1), c.A2, prevCount);
                }
                pm.WriteU8(c.A0 + 0x00000000u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.V0);
                }
                // The destination advances only after the count test, so the increment after the
                // loop is what brings A0 to one past the last byte written.
                if ((int)c.A2 <= 0)
                {
                    break;
                }
                uint prevTarget = c.A0;
                c.A0 += 0x00000001u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, prevTarget);
                }
            }
            uint lastTarget = c.A0;
            c.A0 += 0x00000001u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, lastTarget);
            }
        }
        // Returns the original destination in V0, as C memcpy does.
        c.V0 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
        }
    }

    /* sym identifier func: rand */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void rand(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        // V1 gets the upper half 0x41C6 now and the lower half 0x4E6D from the OR below, forming
        // the multiplier 0x41C64E6D.
        c.V1 = 0x41C60000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // Loads the current seed from 0x80070000 - 0x538 = 0x8006FAC8, the same word srand writes.
        c.V0 = pm.ReadU32(c.V0 - 0x00000538u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x00000538u, c.V0);
        }
        uint prevV1 = c.V1;
        c.V1 |= 0x00004E6Du;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)20077, c.V1, prevV1);
        }
        uint multiplicand = c.V0;
        uint multiplier = c.V1;
        // The product is formed as a signed 64-bit value, but only LO is read, and the low 32 bits
        // of a product are the same signed or unsigned; HI is updated but not used here.
        long mult_s_0 = (long)(int)multiplicand * (long)(int)multiplier;
        c.LO = (uint)mult_s_0;
        c.HI = (uint)(mult_s_0 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, multiplicand, multiplier, true);
        }
        c.A0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
        }
        uint prevA0 = c.A0;
        // The new seed is seed * 0x41C64E6D + 12345 modulo 2^32, so a seed of 1 gives 0x41C67EA6.
        c.V0 = c.A0 + 0x00003039u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)12345, c.V0, prevA0);
        }
        c.At = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        // The new seed is stored before the result is derived, so each call advances the sequence
        // by exactly one step.
        pm.WriteU32(c.At - 0x00000538u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 0x00000538u, c.V0);
        }
        uint seed = c.V0;
        // The result is bits 16–30 of the new seed, always in 0..32767; for seed 1, the new seed
        // 0x41C67EA6 yields 0x41C6 = 16838.
        c.V0 = c.V0 >> 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 16, c.V0, seed);
        }
        uint shifted = c.V0;
        c.V0 &= 0x7FFFu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)32767, c.V0, shifted);
        }
    }

    /* sym identifier func: srand */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void srand(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        c.At = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        // Stores A0 as the seed word that rand reads; any value is accepted, including 0, and V0
        // is not set.
        pm.WriteU32(c.At - 0x00000538u, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.At - 0x00000538u, c.A0);
        }
    }

    /* sym identifier func: strcpy */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void strcpy(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        // A destination of 0 returns 0 without touching memory.
        if (c.A0 == 0x00000000u)
        {
            c.V0 = 0x00000000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            return;
        }
        c.V0 = 0x00000000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        // A source of 0 writes nothing and returns with V0 still 0, while V1 holds the
        // destination.
        if (c.A1 == 0x00000000u)
        {
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            }
            return;
        }
        c.V1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
        }
        c.V0 = pm.ReadU8(c.A1 + 0x00000000u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        uint prevSource = c.A1;
        c.A1 += 0x00000001u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, prevSource);
        }
        uint start = c.V1;
        // A0 becomes the write position for the second byte, while V1 keeps the destination start
        // to return.
        c.A0 = c.V1 + 0x00000001u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, (short)1, c.A0, start);
        }
        // Both branches store the first byte, and only a non-zero first byte enters the loop, so
        // an empty source writes just the terminator.
        if (c.V0 == 0x00000000u)
        {
            pm.WriteU8(c.V1 + 0x00000000u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
        }
        else
        {
            pm.WriteU8(c.V1 + 0x00000000u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            // Each pass copies one byte and stops after writing the terminator, so the zero is
            // always copied. For the source "ab", the bytes 'a', 'b' and 0 land at destination +0,
            // +1 and +2.
            while (true)
            {
                /* Poll interrupts at function entry / loop header */
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = pm.ReadU8(c.A1 + 0x00000000u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                uint prevReadPos = c.A1;
                c.A1 += 0x00000001u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, prevReadPos);
                }
                pm.WriteU8(c.A0 + 0x00000000u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.V0);
                }
                if (c.V0 == 0x00000000u)
                {
                    break;
                }
                // A0 advances only when the byte was not the terminator, and the increment after
                // the loop leaves it one past the terminator.
                uint prevWritePos = c.A0;
                c.A0 += 0x00000001u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, prevWritePos);
                }
            }
            uint lastWritePos = c.A0;
            c.A0 += 0x00000001u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, lastWritePos);
            }
        }
        // Returns the destination start in V0.
        c.V0 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
        }
    }

    /* sym identifier func: strlen */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void strlen(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        // V1 counts the bytes that come before the terminator.
        c.V1 = 0x00000000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
        }
        // A null pointer yields length 0 without any read.
        if (c.A0 == 0x00000000u)
        {
            c.V0 = 0x00000000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            return;
        }
        // Each pass reads one byte and advances A0, and only non-zero bytes increment the count,
        // so "abc" gives 3 and leaves A0 one past the terminator. Interrupts are polled only on
        // passes that continue.
        while (true)
        {
            c.V0 = pm.ReadU8(c.A0 + 0x00000000u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            uint prevA0 = c.A0;
            c.A0 += 0x00000001u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, prevA0);
            }
            if (c.V0 == 0x00000000u)
            {
                break;
            }
            /* Poll interrupts at function entry / loop header */
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint prevV1 = c.V1;
            c.V1 += 0x00000001u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, prevV1);
            }
        }
        c.V0 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
        }
    }

    /* sym identifier func: printf */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void printf(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        
        uint prevSp = c.SP;
        // Allocates a 24-byte frame; the argument words are then written above it at
        // SP+0x18..0x24, which are offsets 0..12 of the caller's frame.
        c.SP -= 0x00000018u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);
        }
        // The format pointer moves from A0 to A1, and A0 becomes 1 for the call to prnt.
        c.V0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
        }
        c.A0 = 0x00000001u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        }
        // A1, A2 and A3 go to SP+0x1C, 0x20 and 0x24, right after the format pointer at SP+0x18,
        // so the variadic arguments lie in memory as one contiguous array.
        pm.WriteU32(c.SP + 0x0000001Cu, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP + 0x0000001Cu, c.A1);
        }
        c.A1 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
        }
        pm.WriteU32(c.SP + 0x00000020u, c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.SP + 0x00000020u, c.A2);
        }
        uint frameSp = c.SP;
        // A2 points at the first variadic argument (SP+0x1C), giving prnt the start of that array.
        c.A2 = c.SP + 0x0000001Cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)28, c.A2, frameSp);
        }
        // RA is saved at SP+0x10 because the call below overwrites it.
        pm.WriteU32(c.SP + 0x00000010u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
        }
        pm.WriteU32(c.SP + 0x00000018u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x00000018u, c.V0);
        }
        pm.WriteU32(c.SP + 0x00000024u, c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.SP + 0x00000024u, c.A3);
        }
        c.RA = 0x8005E9ACu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        prnt(c, m);
        // If prnt returns with RA changed from the return point set before the call, printf
        // returns at once without restoring RA or releasing its frame.
        if (c.RA != 0x8005E9ACu)
        {
            return;
        }
        // On the normal path, restores RA and pops the 24-byte frame, leaving V0 as prnt set it.
        c.RA = pm.ReadU32(c.SP + 0x00000010u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
        }
        uint callSp = c.SP;
        c.SP += 0x00000018u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, callSp);
        }
    }
}
