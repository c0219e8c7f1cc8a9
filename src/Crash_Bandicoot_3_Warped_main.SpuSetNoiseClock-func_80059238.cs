/*
 * Three routines update sound-voice state in guest memory through the CpuContext registers and a
 * PSMemory view, mirroring their register and memory steps to PgxpCpu when Pgxp.CpuTracking is
 * set. SpuSetNoiseClock clamps A0 into 0..63, packs it into bits 8–13 of a halfword reached
 * through a stored pointer, and returns the clamped value in V0. func_800591E0 and func_80059238
 * each turn a voice index into the address of a 54-byte record and zero fields there. The first
 * then calls SpuSetNoiseVoice with A0 = 0 and A1 = 0x00FFFFFF; the second sets the voice's bit in
 * one pair of 16-bit masks and clears the same bits in another pair. Arguments and results pass
 * only through registers, so callers must load A0 first.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetNoiseClock(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.V0 = c.A0;
        // The numeric arguments to PgxpCpu are MIPS register numbers: 0 is the zero register, 2 is
        // V0, 3 is V1, 4 is A0, 5 is A1 and 29 is SP.
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);

        // The test is signed, so a negative input clamps to 0; for example 0xFFFFFFFB (-5) gives
        // A1 = 0.
        if ((int)c.V0 < 0)
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

            uint t = c.A1;
            // This is also a signed compare: 40 passes and stays 40, while 100 fails and is
            // replaced by 63.
            c.V0 = (int)c.A1 < 0x40 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x40, c.V0, t);

            if (c.V0 == 0u)
            {
                c.A1 = 0x3Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
        }

        c.A0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 becomes the 32-bit pointer stored at 0x8005FEBC, and the field updated below sits 426
        // bytes past it.
        c.A0 = mem.ReadU32(c.A0 - 324u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 324u, c.A0);

        uint t1 = c.A1;
        // Keeps six bits so the value fits bits 8–13 once it is shifted left by 8.
        c.V0 = c.A1 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 0x3F, c.V0, t1);

        c.V1 = mem.ReadU16(c.A0 + 426u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 426u, c.V1);

        uint t2 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x8, c.V0, t2);

        uint t3 = c.V1;
        // 0xC0FF keeps bits 0–7 and 14–15 and clears the six-bit field; with the word at 0x1234
        // and a value of 63 this gives 0x0034 | 0x3F00 = 0x3F34.
        c.V1 = c.V1 & 0xC0FFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xC0FF, c.V1, t3);

        uint ta = c.V1;
        uint tb = c.V0;
        c.V1 = ta | tb;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ta, tb);

        // V0 carries the clamped value back to the caller as the result.
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);

        mem.WriteU16(c.A0 + 426u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 426u, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800591E0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint t = c.SP;
        // Opens a 24-byte frame so RA can be saved at SP+16, because the call to SpuSetNoiseVoice
        // overwrites RA.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);

        // Builds A1 = 0x00FF0000 | 0xFFFF = 0x00FFFFFF, the second argument for SpuSetNoiseVoice.
        c.A1 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint t1 = c.A1;
        c.A1 = c.A1 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, t1);

        uint t2 = c.A0;
        // Only the low byte of A0 is used as the voice index.
        c.A0 = c.A0 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFF, c.A0, t2);

        uint t3 = c.A0;
        // These shift and subtract steps compute index × 54: 8i − i = 7i, then 28i, then 27i, then
        // 54i. For i = 3 the steps give 21, 84, 81 and 162.
        c.V0 = c.A0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 0x3, c.V0, t3);

        uint ta = c.V0;
        uint tb = c.A0;
        c.V0 = ta - tb;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, ta, tb);

        uint tc = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x2, c.V0, tc);

        uint td = c.V0;
        uint te = c.A0;
        c.V0 = td - te;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, td, te);

        uint tf = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x1, c.V0, tf);

        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint th = c.At;
        uint ti = c.V0;
        c.At = th + ti;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, th, ti);

        // 0x80070000 − 8060 is 0x8006E084, so this zeroes a halfword in record i, and the byte
        // write below hits 0x8006E09D + 54i.
        mem.WriteU16(c.At - 8060u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8060u, 0);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tj = c.At;
        uint tk = c.V0;
        c.At = tj + tk;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tj, tk);

        mem.WriteU8(c.At - 8035u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 8035u, 0);

        // A0 = 0 together with the A1 built above are the arguments to SpuSetNoiseVoice.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

        c.RA = 0x80059228u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        SpuSetNoiseVoice(c, m);

        // RA and SP are restored only after the call, so the caller sees its own return address
        // and stack again.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);

        uint tl = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tl);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059238(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The voice index comes from the halfword at 0x8006E892, not from A0.
        c.A0 = mem.ReadU16(c.A0 - 5998u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 5998u, c.A0);

        uint t = c.A0;
        c.V1 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, t);

        uint t1 = c.V1;
        // An unsigned compare picks the mask half: indices 0–15 go to A2 and the low masks, and
        // indices of 16 and up go to A1 and the high masks.
        c.V0 = c.V1 < 0x10u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x10, c.V0, t1);

        if (c.V0 == 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            uint t4 = c.V1;
            // For index 20, V1 becomes 4 and A1 = 0x10 with A2 = 0; V1 is then reloaded to 20 for
            // record addressing.
            c.V1 = c.V1 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, t4);
            uint t5 = c.V1;
            uint t6 = c.V0;
            c.A1 = t6 << ((int)t5 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)t5 & 31, c.A1, t6);
            uint t7 = c.A0;
            c.V1 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, t7);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint t2 = c.V1;
            uint t3 = c.V0;
            // For index 5, A2 = 0x20 and A1 = 0. The shift amount is masked to 5 bits, as MIPS
            // variable shifts are.
            c.A2 = t3 << ((int)t2 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, (int)t2 & 31, c.A2, t3);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }

        uint t8 = c.V1;
        // Computes the same index × 54 record offset as func_800591E0.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 0x3, c.V0, t8);
        uint t9 = c.V0;
        uint ta = c.V1;
        c.V0 = t9 - ta;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t9, ta);
        uint tb = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x2, c.V0, tb);
        uint tc = c.V0;
        uint td = c.V1;
        c.V0 = tc - td;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tc, td);
        uint te = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x1, c.V0, te);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tf = c.At;
        uint tg = c.V0;
        c.At = tf + tg;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tf, tg);

        mem.WriteU8(c.At - 8035u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 8035u, 0);

        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Both halves of the mask at 0x8006E778 and 0x8006E77A are loaded here and written back
        // further down after the voice bit is merged in.
        c.V1 = mem.ReadU16(c.V1 - 6280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 6280u, c.V1);

        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU16(c.A0 - 6278u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 6278u, c.A0);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint th = c.At;
        uint ti = c.V0;
        c.At = th + ti;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, th, ti);

        mem.WriteU16(c.At - 8060u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8060u, 0);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tj = c.At;
        uint tk = c.V0;
        c.At = tj + tk;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tj, tk);

        // This also zeroes the halfword at 0x8006E080 + 54i, which func_800591E0 leaves alone.
        mem.WriteU16(c.At - 8064u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 8064u, 0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 8072u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8072u, c.V0);

        uint tl = c.V1;
        uint tm = c.A2;
        // Sets the voice's bit in the low mask (A2 is 0 for indices 16 and up), and the result is
        // stored at 0x8006E778.
        c.V1 = tl | tm;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, tl, tm);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 6280u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 6280u, c.V1);

        uint tn = 0u;
        uint to = c.V1;
        // A NOR with zero is a plain bitwise NOT, so 0x8006E078 keeps only the bits that are clear
        // in the updated mask. For example, a mask of 0x0021 and an old value of 0x00FF give
        // 0x00DE.
        c.V1 = ~(tn | to);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, tn, to);

        uint tp = c.V0;
        uint tq = c.V1;
        c.V0 = tp & tq;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tp, tq);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 8072u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 8072u, c.V0);

        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 8070u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8070u, c.V0);

        uint tr = c.A0;
        uint ts = c.A1;
        // Repeats the set-then-clear pair for the high halves at 0x8006E77A and 0x8006E07A using
        // A1.
        c.A0 = tr | ts;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, tr, ts);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 6278u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.At - 6278u, c.A0);

        uint tt = 0u;
        uint tu = c.A0;
        c.A0 = ~(tt | tu);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 0, 4, c.A0, tt, tu);

        uint tv = c.V0;
        uint tw = c.A0;
        c.V0 = tv & tw;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, tv, tw);

        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 8070u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 8070u, c.V0);
    }
}
