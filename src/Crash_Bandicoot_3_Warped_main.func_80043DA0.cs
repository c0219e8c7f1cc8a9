/*
 * Builds drawing packets from three words picked out of a table, GTE registers 12, 13 and 14, and
 * the S0–S5 registers, then links them at the head of a list slot chosen from GTE register 24. A
 * word at V1+880 gives the table base, and S7 is the write cursor, advanced past each packet. If
 * the low byte of S3&S4&S5 and the word at V1+908 is 0x80, one 52-byte packet is written.
 * Otherwise, if S0|S1|S2 and the word at V1+904 are not all zero, a 52-byte, a 36-byte and a
 * 12-byte packet are written. In any other case nothing is written.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043DA0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // _t and _at hold the source operands before the destination register is overwritten, so
        // each PgxpCpu call gets both the result and the original inputs.
        uint _t = 0;
        uint _at = 0;
        // Crash_Bandicoot_3_Warped_main: func_80043DA0
        _t = c.T6; _at = c.T0;
        // T8 and T9 become a table offset: bits 2–4 of T6+T0+4 and bits 8–10 of T7+T2-256 (shifted
        // down to bits 5–7), ORed and multiplied by 4. This gives one of 64 entries, 16 bytes
        // apart. Example: T6+T0=0x10 and T7+T2=0x300 give 0x14|0x40=0x54, and 0x54<<2=336.
        c.T8 = _t + _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 14, 8, c.T8, _t, _at); }
        _t = c.T7; _at = c.T2;
        c.T9 = _t + _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(25, 15, 10, c.T9, _t, _at); }
        _t = c.T8;
        c.T8 = c.T8 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, 4, c.T8, _t); }
        _t = c.T9;
        c.T9 = c.T9 - 256;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, -256, c.T9, _t); }
        _t = c.T8;
        c.T8 = c.T8 & 28;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 24, 28, c.T8, _t); }
        _t = c.T9;
        c.T9 = c.T9 & 1792;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 25, 1792, c.T9, _t); }
        _t = c.T9;
        c.T9 = c.T9 >> 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 25, 3, c.T9, _t); }
        _t = c.T8; _at = c.T9;
        c.T8 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, _t, _at); }
        // The table base is the word at V1+880; the entry read starts 1028 bytes past base plus
        // offset.
        c.A0 = mem.ReadU32(c.V1 + 880);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 880, c.A0); }
        _t = c.T8;
        c.T8 = c.T8 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 2, c.T8, _t); }
        _t = c.A0; _at = c.T8;
        c.A0 = _t + _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 24, c.A0, _t, _at); }
        // Only the first three words of the entry are read. The third load replaces A0, so A0 from
        // here on holds that word, not the entry address.
        c.T8 = mem.ReadU32(c.A0 + 1028);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.A0 + 1028, c.T8); }
        c.T9 = mem.ReadU32(c.A0 + 1032);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.A0 + 1032, c.T9); }
        c.A0 = mem.ReadU32(c.A0 + 1036);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 1036, c.A0); }
        // Logical shift of GTE register 24 by 15, subtracted from A1, gives a slot number that is
        // then scaled by 4 into a byte offset.
        c.V0 = Gte.Read(24);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 24, c.V0); }
        c.A3 = mem.ReadU32(c.V1 + 900);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1 + 900, c.A3); }
        _t = c.V0;
        c.V0 = c.V0 >> 15;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 15, c.V0, _t); }
        _t = c.A1; _at = c.V0;
        c.V0 = _t - _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, _t, _at); }
        // A negative difference is forced to 0, so the lowest slot is used.
        if ((int)c.V0 >= 0) {
            _t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
        } else {
            _t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        _t = c.V0;
        c.A1 = c.V0 - 8188;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -8188, c.A1, _t); }
        // Offsets above 8188 are capped at FP+8188, so V0 is FP plus 0..8188. Example: A1=100 and
        // a shifted register value of 10 give 90*4=360, so V0=FP+360. A difference of 3000 gives
        // 12000, which is capped.
        if ((int)c.A1 <= 0) {
            _t = c.V0; _at = c.FP;
            c.V0 = _t + _at;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, _t, _at); }
        } else {
            _t = c.V0; _at = c.FP;
            c.V0 = _t + _at;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, _t, _at); }
            _t = c.FP;
            c.V0 = c.FP + 8188;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 30, 8188, c.V0, _t); }
        }
        // The +128 and <<24 keep only the low byte of the AND, and that byte is zero only when the
        // AND's low byte is 0x80. Example: low bytes 0xC0, 0x80, 0xFF and 0x80 AND to 0x80, and
        // 0x80+0x80=0x100 shifts to 0.
        c.A1 = mem.ReadU32(c.V1 + 908);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 908, c.A1); }
        _t = c.S3; _at = c.S4;
        c.A2 = _t & _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 19, 20, c.A2, _t, _at); }
        _t = c.A2; _at = c.S5;
        c.A2 = _t & _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 21, c.A2, _t, _at); }
        _t = c.A2; _at = c.A1;
        c.A2 = _t & _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 5, c.A2, _t, _at); }
        _t = c.A2;
        c.A2 = c.A2 + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 128, c.A2, _t); }
        _t = c.A2;
        c.A2 = c.A2 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 24, c.A2, _t); }
        // A nonzero result falls through to the second test; the A2 set here is overwritten there.
        if (c.A2 != 0) {
            c.A2 = 1006632960;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        } else {
            c.A2 = 1006632960;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            _t = c.A2; _at = c.S0;
            c.S0 = _t | _at;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 6, 16, c.S0, _t, _at); }
            // The 52-byte packet is a header word followed by 12 words. These are S0, the word at
            // V1+900, T8, S1, GTE 12, T9, S2, GTE 13, A0, the word at V1+904, GTE 14 and A0's
            // upper half.
            mem.WriteU32(c.S7 + 4, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S7 + 4, c.S0); }
            mem.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S7 + 8, c.A3); }
            mem.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 12, c.T8); }
            mem.WriteU32(c.S7 + 16, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S7 + 16, c.S1); }
            _t = Gte.Read(12);
            mem.WriteU32(c.S7 + 20, _t);
            // Swc2 is reported to PgxpCpu whether or not CpuTracking is set.
            PgxpCpu.Swc2(12, c.S7 + 20, _t);
            mem.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7 + 24, c.T9); }
            mem.WriteU32(c.S7 + 28, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S7 + 28, c.S2); }
            _t = Gte.Read(13);
            mem.WriteU32(c.S7 + 32, _t);
            PgxpCpu.Swc2(13, c.S7 + 32, _t);
            c.A2 = mem.ReadU32(c.V1 + 904);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 904, c.A2); }
            mem.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 36, c.A0); }
            mem.WriteU32(c.S7 + 40, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S7 + 40, c.A2); }
            _t = Gte.Read(14);
            mem.WriteU32(c.S7 + 44, _t);
            PgxpCpu.Swc2(14, c.S7 + 44, _t);
            _t = c.A0;
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 16, c.A0, _t); }
            mem.WriteU32(c.S7 + 48, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 48, c.A0); }
            // Linking: the slot word at V0+32 goes into the packet header with 12 (the count of
            // words after the header) in the top byte. The slot then receives the low 24 bits of
            // the packet address.
            c.T8 = mem.ReadU32(c.V0 + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32, c.T8); }
            _t = c.S7;
            // Shifting left and then right by 8 clears the top byte of S7, leaving a 24-bit link
            // value.
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, _t); }
            c.T9 = 201326592;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
            _t = c.T8; _at = c.T9;
            c.T8 = _t | _at;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, _t, _at); }
            mem.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
            _t = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, _t); }
            mem.WriteU32(c.V0 + 32, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32, c.A1); }
            _t = c.S7;
            // S7 moves past the packet so the caller's next write does not overlap it.
            c.S7 = c.S7 + 52;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 52, c.S7, _t); }
            return;
        }
        // If S0, S1, S2 and the word at V1+904 are all zero, the function returns with no writes
        // and S7 unchanged.
        c.A1 = mem.ReadU32(c.V1 + 904);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 904, c.A1); }
        _t = c.S0; _at = c.S1;
        c.A2 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 16, 17, c.A2, _t, _at); }
        _t = c.A2; _at = c.S2;
        c.A2 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 18, c.A2, _t, _at); }
        _t = c.A2; _at = c.A1;
        c.A2 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 5, c.A2, _t, _at); }
        if (c.A2 == 0) {
            c.A2 = 1040187392;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            return;
        }
        c.A2 = 1040187392;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        _t = c.S0; _at = c.A2;
        c.S0 = _t | _at;
        // S0 and S3 keep the values ORed in, so the caller sees them changed after return.
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 6, c.S0, _t, _at); }
        c.A1 = 4194304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        _t = c.T9; _at = c.A1;
        // Bit 22 of T9 is flipped before T9 is stored as the sixth word.
        c.T9 = _t ^ _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 5, c.T9, _t, _at); }
        mem.WriteU32(c.S7 + 4, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S7 + 4, c.S0); }
        mem.WriteU32(c.S7 + 8, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S7 + 8, c.A3); }
        mem.WriteU32(c.S7 + 12, c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 12, c.T8); }
        mem.WriteU32(c.S7 + 16, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S7 + 16, c.S1); }
        _t = Gte.Read(12);
        mem.WriteU32(c.S7 + 20, _t);
        PgxpCpu.Swc2(12, c.S7 + 20, _t);
        mem.WriteU32(c.S7 + 24, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7 + 24, c.T9); }
        mem.WriteU32(c.S7 + 28, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S7 + 28, c.S2); }
        _t = Gte.Read(13);
        mem.WriteU32(c.S7 + 32, _t);
        PgxpCpu.Swc2(13, c.S7 + 32, _t);
        c.A2 = mem.ReadU32(c.V1 + 904);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 904, c.A2); }
        mem.WriteU32(c.S7 + 36, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 36, c.A0); }
        mem.WriteU32(c.S7 + 40, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S7 + 40, c.A2); }
        _t = Gte.Read(14);
        mem.WriteU32(c.S7 + 44, _t);
        PgxpCpu.Swc2(14, c.S7 + 44, _t);
        _t = c.A0;
        c.A0 = c.A0 >> 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 16, c.A0, _t); }
        mem.WriteU32(c.S7 + 48, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 48, c.A0); }
        c.T8 = mem.ReadU32(c.V0 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32, c.T8); }
        _t = c.S7;
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, _t); }
        c.T9 = 201326592;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        _t = c.T8; _at = c.T9;
        c.T8 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, _t, _at); }
        mem.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
        _t = c.A1;
        c.A1 = c.A1 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, _t); }
        mem.WriteU32(c.V0 + 32, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32, c.A1); }
        _t = c.S7;
        c.S7 = c.S7 + 52;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 52, c.S7, _t); }
        // The second packet has 8 words after its header. These are S3, the word at V1+900, S4,
        // GTE 12, S5, GTE 13, the word at V1+908 and GTE 14, and the header top byte is 8.
        c.A2 = 973078528;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        _t = c.S3; _at = c.A2;
        c.S3 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(19, 19, 6, c.S3, _t, _at); }
        mem.WriteU32(c.S7 + 4, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S7 + 4, c.S3); }
        mem.WriteU32(c.S7 + 8, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S7 + 8, c.A3); }
        mem.WriteU32(c.S7 + 12, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.S7 + 12, c.S4); }
        _t = Gte.Read(12);
        mem.WriteU32(c.S7 + 16, _t);
        PgxpCpu.Swc2(12, c.S7 + 16, _t);
        mem.WriteU32(c.S7 + 20, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S7 + 20, c.S5); }
        c.A2 = mem.ReadU32(c.V1 + 908);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 908, c.A2); }
        _t = Gte.Read(13);
        mem.WriteU32(c.S7 + 24, _t);
        PgxpCpu.Swc2(13, c.S7 + 24, _t);
        mem.WriteU32(c.S7 + 28, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S7 + 28, c.A2); }
        _t = Gte.Read(14);
        mem.WriteU32(c.S7 + 32, _t);
        PgxpCpu.Swc2(14, c.S7 + 32, _t);
        // The slot now holds the first packet's address, so this header chains the second packet
        // to the first.
        c.T8 = mem.ReadU32(c.V0 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32, c.T8); }
        _t = c.S7;
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, _t); }
        c.T9 = 134217728;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        _t = c.T8; _at = c.T9;
        c.T8 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, _t, _at); }
        mem.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
        _t = c.A1;
        c.A1 = c.A1 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, _t); }
        mem.WriteU32(c.V0 + 32, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32, c.A1); }
        _t = c.S7;
        // The second packet's address is taken before S7 advances, so the third packet can link to
        // it.
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, _t); }
        _t = c.S7;
        c.S7 = c.S7 + 36;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 36, c.S7, _t); }
        _t = c.A1;
        c.A1 = c.A1 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, _t); }
        c.T9 = 3774873600;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        _t = c.T9;
        c.T9 = c.T9 | 2624;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(25, 25, 2624, c.T9, _t); }
        // The third packet holds only two fixed words, so its header top byte is 2.
        mem.WriteU32(c.S7 + 4, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7 + 4, c.T9); }
        mem.WriteU32(c.S7 + 8, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S7 + 8, 0); }
        c.T9 = 33554432;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        _t = c.T9; _at = c.A1;
        c.T9 = _t | _at;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 5, c.T9, _t, _at); }
        // This header links directly to the second packet rather than to the slot's old value.
        // Writing the third packet's address into the slot gives the chain: slot, third, second,
        // first, then what the slot held before.
        mem.WriteU32(c.S7, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7, c.T9); }
        _t = c.S7;
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, _t); }
        _t = c.A1;
        c.A1 = c.A1 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, _t); }
        mem.WriteU32(c.V0 + 32, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32, c.A1); }
        _t = c.S7;
        // S7 ends 100 bytes past its start on this path: 52+36+12.
        c.S7 = c.S7 + 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 12, c.S7, _t); }
    }
}
