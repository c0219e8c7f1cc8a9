/*
 * Carries out five routines on the emulated CPU state, reading and writing the registers in
 * CpuContext and emulated memory through PSMemory. Three of them do a read-modify-write on a
 * 32-bit word reached through a pointer stored just below 0x80060000: they clear a bit field and
 * then set a fixed pattern in it. One runs a 60-pass multiply loop on the emulated stack while
 * polling interrupts. SpuSetReverb turns bit 7 of a halfword on or off, records the resulting
 * state in a word and returns that word in V0. Most register or memory steps are followed by a
 * matching PgxpCpu call when Pgxp.CpuTracking is on, passing MIPS register numbers and the values
 * before and after the step, so the tracker keeps pace with the emulated CPU.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Uses A0 as a flag. The word behind the pointer at 0x80060000 - 308 has bits 16 to 18
    /// cleared, then gets 0x50000 when A0 is 0 and 0x30000 otherwise. For example, 0x12345678 first
    /// becomes 0x12305678, then 0x12355678 when A0 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetPCR_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // 0x80060000 minus 308 is the address of a pointer; the word that pointer leads to is what
        // gets changed, not this address.
        c.A1 = 2147876864;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 308);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5, c.A1 - 308, c.A1);
        c.V1 = 4294443008;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A1, c.V0);
        // The old V1 is kept only so the PGXP call can be given the value before the OR; the later
        // reg temporaries serve the same purpose.
        uint reg3__ = c.V1;
        // 0xFFF80000 | 0xFFFF = 0xFFF8FFFF, a mask that zeroes bits 16 to 18 and nothing else.
        c.V1 |= 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 65535, c.V1, reg3__);
        uint reg2__ = c.V0;
        uint reg3___ = c.V1;
        c.V0 = reg2__ & reg3___;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, reg2__, reg3___);
        // Both branches first store the cleared word, then reload the pointer and the word before
        // setting the new bits, so memory briefly holds the word with the field at zero. The
        // branches differ only in the pattern chosen by A0.
        if (c.A0 == 0)
        {
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A1, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 308);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 308, c.V0);
            c.V1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V0, c.V1);
            c.A0 = 327680;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A1, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 308);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 308, c.V0);
            c.V1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V0, c.V1);
            c.A0 = 196608;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
        }
        // ORs the chosen pattern into the freshly reloaded word and stores it back through the
        // same pointer.
        uint reg3_ = c.V1;
        uint reg4_ = c.A0;
        c.V1 = reg3_ | reg4_;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 4, c.V1, reg3_, reg4_);
        mem.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.V0, c.V1);
    }

    /// <summary>
    /// Applies the same read-modify-write to the word behind the pointer at 0x80060000 - 304. The
    /// mask 0xF100FFFF clears bits 16 to 23 and 25 to 27, then 0x20000000 is ORed in. For example,
    /// 0x0ABCDEF0 becomes 0x0000DEF0, then 0x2000DEF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005049C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 304);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 - 304, c.A0);
        c.V1 = 4043243520;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0, c.V0);
        uint reg3__ = c.V1;
        c.V1 |= 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 65535, c.V1, reg3__);
        uint reg2__ = c.V0;
        uint reg3___ = c.V1;
        c.V0 = reg2__ & reg3___;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, reg2__, reg3___);
        // Sets bit 29. Bits 24 and 28 to 31 pass through the mask unchanged.
        c.V1 = 536870912;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        uint reg2___ = c.V0;
        uint reg3____ = c.V1;
        c.V0 = reg2___ | reg3____;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, reg2___, reg3____);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Differs from func_8005049C only in the OR pattern 0x22000000, which sets bits 29 and 25;
    /// 0x0ABCDEF0 ends as 0x2200DEF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800504C4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 304);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 - 304, c.A0);
        c.V1 = 4043243520;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0, c.V0);
        uint reg3__ = c.V1;
        c.V1 |= 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 65535, c.V1, reg3__);
        uint reg2__ = c.V0;
        uint reg3___ = c.V1;
        c.V0 = reg2__ & reg3___;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, reg2__, reg3___);
        c.V1 = 570425344;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        uint reg2___ = c.V0;
        uint reg3____ = c.V1;
        c.V0 = reg2___ | reg3____;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, reg2___, reg3____);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Reserves 8 bytes of emulated stack, with a counter at SP and a value at SP+4 that starts at
    /// 13. It then runs 60 passes, each polling interrupts and multiplying the value by 13. Counter
    /// and value live in emulated memory rather than C# locals, so every access goes through mem
    /// the way the routine's loads and stores do. The frame is released on exit, and nothing is
    /// written outside it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fw1ts_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_SP = c.SP;
        c.SP -= 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -8, c.SP, temp_SP);
        c.V0 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 4, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 4, c.V0);
        mem.WriteU32(c.SP, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.SP, 0);
        while (true)
        {
            c.V0 = mem.ReadU32(c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP, c.V0);
            uint reg2__1 = c.V0;
            // Signed compare: the loop runs for counts 0 through 59 and exits once the counter
            // reaches 60.
            c.V0 = ((int)c.V0) < 60 ? 1U : 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, 60, c.V0, reg2__1);
            if (c.V0 == 0)
                break;
            // Interrupts are serviced once per pass, so pending events can run during the loop.
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.SP + 4, c.V1);
            // (v << 1) + v gives 3v, shifting left by 2 gives 12v, and adding v gives 13v. With v
            // = 13 the first pass stores 169. The product wraps modulo 2^32.
            uint reg3__ = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 1, c.V0, reg3__);
            uint reg2__ = c.V0;
            uint reg3___ = c.V1;
            c.V0 = reg2__ + reg3___;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, reg2__, reg3___);
            uint reg2___ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, reg2___);
            uint reg2____ = c.V0;
            uint reg3____ = c.V1;
            c.V0 = reg2____ + reg3____;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, reg2____, reg3____);
            mem.WriteU32(c.SP + 4, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 4, c.V0);
            c.V0 = mem.ReadU32(c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP, c.V0);
            uint reg2_____ = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 1, c.V0, reg2_____);
            mem.WriteU32(c.SP, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP, c.V0);
        }
        // Restores SP to its entry value; otherwise every later stack access by the caller would
        // be shifted by 8.
        uint temp_SP_1 = c.SP;
        c.SP += 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 8, c.SP, temp_SP_1);
    }

    /// <summary>
    /// Takes a mode in A0. Mode 0 clears bit 7 of the halfword at offset 426 and records 0 in the
    /// word at 0x80060000 - 192. Mode 1 sets the bit and records 1, unless the area check below
    /// refuses. Any other mode changes neither. V0 returns the recorded word on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetReverb(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_SP = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -24, c.SP, temp_SP);
        // S0 is callee-saved, so the caller's value goes into the frame before S0 is reused to
        // hold the mode.
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        if (c.S0 == 0)
        {
            // RA is saved on every path because the call to _SpuIsInAllocateArea_ overwrites it;
            // the epilogue reloads it unconditionally.
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 324);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 - 324, c.V1);
            // The base pointer is read from 0x80060000 - 324, and the halfword sits 426 bytes into
            // the block it points to.
            c.V0 = mem.ReadU16(c.V1 + 426);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1 + 426, c.V0);
            c.At = 2147876864;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 192, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At - 192, 0);
            uint reg2__ = c.V0;
            // 0xFF7F clears bit 7 only; for example, 0x00C3 becomes 0x0043.
            c.V0 = c.V0 & 65407;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65407, c.V0, reg2__);
            mem.WriteU16(c.V1 + 426, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 426, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // Modes other than 0 and 1 skip all changes and fall through to the epilogue.
            if (c.S0 == c.V0)
            {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 188);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 188, c.V0);
                // When the word at 0x80060000 - 188 equals 1, the check is skipped and areaInUse
                // stays false, so the bit is set without asking.
                bool areaInUse = false;
                if (c.V0 != c.S0)
                {
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 184);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.A0 - 184, c.A0);
                    // RA receives the return address the emulated call would use, and A0 carries
                    // the word from 0x80060000 - 184 as the argument.
                    c.RA = 2147812800;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    _SpuIsInAllocateArea_(c, m);
                    areaInUse = c.V0 != 0;
                }
                // On a refusal, the effect is the same as mode 0: the recorded state becomes 0 and
                // bit 7 is cleared.
                if (areaInUse)
                {
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 324);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 - 324, c.V1);
                    c.V0 = mem.ReadU16(c.V1 + 426);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 192, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.At - 192, 0);
                    uint reg2 = c.V0;
                    c.V0 = c.V0 & 65407;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 65407, c.V0, reg2);
                }
                else
                {
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 324);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 - 324, c.V1);
                    c.V0 = mem.ReadU16(c.V1 + 426);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    // S0 is 1 here, so the recorded state becomes 1.
                    mem.WriteU32(c.At - 192, c.S0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(16, c.At - 192, c.S0);
                    uint reg2_1 = c.V0;
                    // Sets bit 7; for example, 0x0043 | 128 gives 0x00C3.
                    c.V0 = c.V0 | 128;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 128, c.V0, reg2_1);
                }
                // One shared store writes the halfword back for both outcomes, using the V1 base
                // loaded in either branch.
                mem.WriteU16(c.V1 + 426, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.V1 + 426, c.V0);
            }
        }
        // Returns the recorded state. For modes other than 0 and 1, this is whatever value was
        // stored there before the call.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 192);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 192, c.V0);
        // Reloads RA and S0 from the frame before releasing it, undoing the saves made at entry.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint temp_SP_1 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, temp_SP_1);
    }
}
