/*
 * Clamps two signed 16-bit fields of the record at A0 to ranges bounded by globals. It then writes
 * a fixed sequence of command words and pulls the resulting data into the buffer at A1, returning
 * 0 in V0 on success and -1 on failure. The command and status words are reached through pointers
 * held at 0x80070000-5792 and 0x80070000-5788. Each wait on a status bit spins with interrupt
 * polling and calls func_8005E264, giving up with -1 when it returns nonzero. Leftover words
 * beyond whole 16-word blocks are read here one at a time; for the whole blocks, the buffer
 * position and block count are written through pointers at -5784, -5780 and -5776. Register steps
 * are mirrored to PgxpCpu using MIPS register numbers when Pgxp.CpuTracking is on, and every exit
 * runs RestoreFrame to undo the 72-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // base: 0x8005D610
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D610(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The old SP is kept only so PGXP can record the frame adjustment; the 72-byte frame holds
        // S0–S4 and RA at offsets 48–68, which RestoreFrame reads back.
        var before_SP = c.SP;
        c.SP -= 72;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -72, c.SP, before_SP); }
        mem.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 52, c.S1); }
        // S1 and S2 are callee-saved copies of the record pointer and the destination buffer, so
        // both survive the calls below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 56, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        mem.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 68, c.RA); }
        mem.WriteU32(c.SP + 64, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 64, c.S4); }
        mem.WriteU32(c.SP + 60, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 60, c.S3); }
        mem.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 48, c.S0); }
        // RA is loaded with the address following the call, as a MIPS jal would leave it; no
        // register result of func_8005E230 is read afterwards.
        c.RA = 0x8005D638;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005E230(c, m);
        // The field at +4 is sign-extended, so raw values 0x8000 and above count as negative and
        // are clamped to 0.
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 4, c.A1); }
        if ((int)(c.A1) < 0) {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        } else {
            // Non-negative values are capped by the signed halfword at 0x80070000-5996: with a
            // limit of 640, a field of 700 stores 640 and a field of 300 stores 300.
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 5996);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 5996, c.V0); }
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            { uint lhs = c.V0; uint rhs = c.A1; c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs); }}
            if (c.V0 != 0) {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            }
        }
        // The field at +6 is read before the clamped +4 value is written back, and it is clamped
        // the same way against the halfword at 0x80070000-5994.
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 6, c.A1); }
        mem.WriteU16(c.S1 + 4, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S1 + 4, c.V1); }
        if ((int)(c.A1) < 0) {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            // Negative +6 becomes 0; V0 carries the clamped value shifted into the top half, so
            // the later arithmetic shift sign-extends it.
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            uint before_A0;
            before_A0 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, before_A0); }
        } else {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 5994);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 5994, c.V0); }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            { uint lhs = c.V0; uint rhs = c.A1; c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs); }}
            // Both branches end with A0 holding the clamped +6 value and V0 holding it shifted
            // left by 16; when the limit is smaller, A0 is replaced by the limit before the shift.
            if (c.V0 == 0) {
                uint before_A01;
                before_A01 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, before_A01); }
            } else {
                uint before_A02;
                before_A02 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, before_A02); }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                uint before_A03;
                before_A03 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, before_A03); }
            }
        }
        // Re-reading +4 picks up the clamped value just stored, so the product below uses both
        // clamped fields.
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 4, c.V1); }
        uint before_V03;
        before_V03 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, before_V03); }
        {
            // Signed 64-bit multiply of which only LO is used; this is exact while both factors
            // lie in 0..32767, since the product then stays below 2^31.
            var lhs = c.V1;
            var rhs = c.V0;
            var right = ((long)(int)lhs * (long)(int)rhs);
            c.LO = (uint)right;
            c.HI = (uint)(right >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true); }
        }
        // The clamped +6 value is written back after the multiply, so on every path past this
        // point both fields hold their clamped values.
        mem.WriteU16(c.S1 + 6, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S1 + 6, c.A0); }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
        uint before_A2;
        before_A2 = c.A2;
        // These steps compute (product + 1) / 2, truncated toward zero, as a count of 32-bit
        // words; adding the sign bit before the arithmetic shift corrects negative values. A
        // product of 9 gives 10 >> 1 = 5 and a product of 8 gives 9 >> 1 = 4.
        c.V1 = (uint)(c.A2 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, (short)1, c.V1, before_A2); }
        uint before_V1;
        before_V1 = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, before_V1); }
        {
            var lhs = c.V1;
            var rhs = c.V0;
            c.V1 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        }
        uint before_V11;
        before_V11 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 1, c.A0, before_V11); }
        // A word count of zero or less means nothing to transfer, so the function returns -1
        // before touching any pointed-to word.
        if ((int)(c.A0) > 0) {
            uint before_V12;
            before_V12 = c.V1;
            // V1 >> 5 equals the word count >> 4, the number of whole 16-word blocks.
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 5, c.S0, before_V12); }
        } else {
            uint before_V13;
            before_V13 = c.V1;
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 5, c.S0, before_V13); }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            RestoreFrame();
            return;
        }
        // S4 keeps the block count and S0 becomes the leftover words, count - 16 * blocks. A count
        // of 40 gives S4 = 2 and S0 = 8; a count of 5 gives S4 = 0 and S0 = 5.
        c.V1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
        uint before_V14;
        before_V14 = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, before_V14); }
        {
            var lhs = c.A0;
            var rhs = c.V0;
            c.S0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 4, 2, c.S0, lhs, rhs); }
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The global at 0x80070000-5788 holds a pointer, and the word it points to is tested for
        // bit 0x4000000 before any command is written.
        c.V0 = mem.ReadU32(c.V0 - 5788);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788, c.V0); }
        c.S4 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 3, c.S4); }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        c.V1 = 0x4000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        {
            var lhs = c.V0;
            var rhs = c.V1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
        }
        // When the bit is clear, the code spins until it sets; S3 holds the mask so it survives
        // the call to func_8005E264.
        if (c.V0 == 0) {
            c.S3 = 0x4000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            do {
                // Each spin polls interrupts, then asks func_8005E264 whether to give up; a
                // nonzero result aborts with -1, leaving the record's clamped fields already
                // written.
                Interrupts.Poll(c, m);
                c.RA = 0x8005D718;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8005E264(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    RestoreFrame();
                    return;
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Both the pointer and the word it targets are re-read on every iteration, so a
                // change to either is seen at the next check.
                c.V0 = mem.ReadU32(c.V0 - 5788);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788, c.V0); }
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                {
                    var lhs = c.V0;
                    var rhs = c.S3;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs); }
                }
            } while (c.V0 == 0);
        }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 5788);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5788, c.V1); }
        c.V0 = 0x4000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 0x4000000 is written to the same word that was just polled.
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 5792);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5792, c.V1); }
        c.V0 = 0x1000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Four words go, in order, to the target of the pointer at 0x80070000-5792: 0x1000000,
        // 0xC0000000, the record's first word and its second word. The second word packs the
        // clamped +4 and +6 halfwords, which is why both were written back first.
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 5792);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5792, c.V1); }
        c.V0 = 0xC0000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 5792);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5792, c.V1); }
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 5792);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5792, c.V1); }
        c.V0 = mem.ReadU32(c.S1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4, c.V0); }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 5788);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788, c.V0); }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        // Data is read only after bit 0x8000000 of the polled word sets, using the same interrupt
        // polling and func_8005E264 abort as the first wait.
        c.V1 = 0x8000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        {
            var lhs = c.V0;
            var rhs = c.V1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
        }
        if (c.V0 == 0) {
            // S1 is reused as the mask here because the record pointer is no longer needed.
            c.S1 = 0x8000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            do {
                Interrupts.Poll(c, m);
                c.RA = 0x8005D7C4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8005E264(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    RestoreFrame();
                    return;
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 5788);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788, c.V0); }
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                {
                    var lhs = c.V0;
                    var rhs = c.S1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs); }
                }
            } while (c.V0 == 0);
        }
        // S0 is pre-decremented and compared with -1, so a leftover of zero skips the loop;
        // otherwise exactly S0 words are read. With S0 = 3 the counter goes 2, 1, 0, -1 and three
        // words are stored.
        uint before_S03;
        before_S03 = c.S0;
        c.S0 = (uint)(c.S0 - 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)-1, c.S0, before_S03); }
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.S0 != c.V0) {
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Each word is fetched from the target of the pointer at 0x80070000-5792, the same
                // word the commands were written to, and is stored at S2.
                c.V0 = mem.ReadU32(c.V0 - 5792);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5792, c.V0); }
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint before_S0;
                before_S0 = c.S0;
                c.S0 = (uint)(c.S0 - 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)-1, c.S0, before_S0); }
                mem.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                // The break skips the in-loop advance, so the increment after the loop leaves S2
                // pointing just past the last stored word.
                if (c.S0 == c.V1) {
                    break;
                }
                uint before_S21;
                before_S21 = c.S2;
                c.S2 = (uint)(c.S2 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)4, c.S2, before_S21); }
            }
            uint before_S2;
            before_S2 = c.S2;
            c.S2 = (uint)(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)4, c.S2, before_S2); }
        }
        // With no whole blocks, nothing more is written and the function returns 0.
        if (c.S4 == 0) {
            c.V1 = 0x4000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        } else {
            c.V1 = 0x4000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 5788);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5788, c.V0); }
            uint before_V3;
            before_V3 = c.V1;
            // For whole blocks, 0x4000003 is written to the polled word, and then S2, the buffer
            // position after the leftover words, goes to the target of the pointer at -5784.
            c.V1 = c.V1 | 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)3, c.V1, before_V3); }
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 5784);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5784, c.V0); }
            c.A0 = 0x1000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            mem.WriteU32(c.V0, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.V0, c.S2); }
            uint before_S4;
            before_S4 = c.S4;
            // The target of the pointer at -5780 gets blocks << 16 | 0x10; for example, 2 blocks
            // give 0x00020010, pairing the block count with the 16-word block size used in the
            // split above.
            c.V0 = c.S4 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 16, c.V0, before_S4); }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mem.ReadU32(c.V1 - 5780);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 5780, c.V1); }
            uint before_V02;
            before_V02 = c.V0;
            c.V0 = c.V0 | 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)16, c.V0, before_V02); }
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 5776);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5776, c.V0); }
            uint before_A04;
            before_A04 = c.A0;
            // Finally 0x1000200 goes to the target of the pointer at -5776, and the function
            // returns 0 without waiting on any status bit afterwards.
            c.A0 = c.A0 | 0x200;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)512, c.A0, before_A04); }
            mem.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0, c.A0); }
        }
        // V0 = 0 signals success; -1 signals either an empty word count or an abort by
        // func_8005E264.
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        RestoreFrame();

        // Restores RA and S0–S4 from the frame and releases its 72 bytes. Every exit path calls
        // this before returning, because the local function itself cannot return from
        // func_8005D610.
        void RestoreFrame() {
            c.RA = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 68, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 64, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 60, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 56, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 52, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 48, c.S0); }
            uint before_SP2;
            before_SP2 = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)72, c.SP, before_SP2); }
        }
    }
}
