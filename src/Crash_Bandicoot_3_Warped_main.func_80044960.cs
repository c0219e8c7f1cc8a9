/*
 * Builds one packet at S7 from values held in CpuContext registers and links it into a list chosen
 * by depth, or writes nothing when the chosen values are all zero. When T7 is nonzero, a byte read
 * from a table at T7 selects one of four three-value layouts or the four-value layout; when T7 is
 * zero, the four-value layout is used directly. Each layout draws on S2, S3, S4, the word at
 * V1+916, Gte registers 12 to 14 and the halfwords at V1+880..V1+890. A slot address is derived
 * from Gte register 24, A1 and FP, the packet is pushed onto the front of that slot's list, and S7
 * moves past the packet. The Pgxp calls replay each step with register indices so the tracker
 * follows values when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    // region func_80044960
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80044960(CpuContext c, IMemory m) {
        // Every load and store below goes through PSMemory, so a memory object of any other type
        // fails this cast before any register changes.
        var psm = (PSMemory)m;
        // T7 is the base address of a byte table. A zero base skips the lookup and falls through
        // to the four-value path below. T8 is still set to S0+T1 on that path, but the loads there
        // overwrite it.
        if (c.T7 == 0) {
            { var _a = c.S0; var _b = c.T1; c.T8 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 9, c.T8, _a, _b); }
        } else {
            { var _a = c.S0; var _b = c.T1; c.T8 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 9, c.T8, _a, _b); }
            { var _a = c.S1; var _b = c.T0; c.A0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 8, c.A0, _a, _b); }
            { var _prev = c.T8; c.T9 = unchecked(c.T8 << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 8, c.T9, _prev); }
            { var _prev = c.A0; c.T8 = c.A0 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 4, 8, c.T8, _prev); }
            { var _prev = c.T8; c.T8 = unchecked(c.T8 & 255); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)255, c.T8, _prev); }
            { var _prev = c.T9; c.T9 = unchecked(c.T9 & 65280); if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)65280, c.T9, _prev); }
            { var _prev = 0u; c.A2 = unchecked((ushort)65280); if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, (ushort)65280, c.A2, _prev); }
            // The two masked sums form a 16-bit table index: high byte from S0+T1 and low byte
            // from (S1+T0)>>8. Example: S0+T1=0x12 and S1+T0=0x3456 give 0x1200|0x34=0x1234. If
            // the high byte is 0xFF (S0+T1=0x1FF), the extra mask keeps only the low byte, so the
            // index is 0x34.
            if (c.A2 != c.T9) {
                { var _a = c.T8; var _b = c.T9; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _a, _b); }
            } else {
                { var _a = c.T8; var _b = c.T9; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _a, _b); }
                { var _prev = c.T8; c.T8 = unchecked(c.T8 & 255); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)255, c.T8, _prev); }
            }
            { var _a = c.T8; var _b = c.T7; c.T8 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 15, c.T8, _a, _b); }
            // T8 is now T7 plus the index, so this reads one byte of the table. That byte alone
            // decides which layout is built.
            c.T8 = psm.ReadU8(c.T8);
            // The loaded byte has no tracked origin, so the tracker's record for T8 is dropped
            // rather than left describing the earlier sum.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
            { var _prev = 0u; c.A0 = 192; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); }
            { var _prev = c.T8; c.T8 = unchecked(c.T8 & 224); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)224, c.T8, _prev); }
            { var _prev = c.T8; c.T9 = unchecked(c.T8 << 24); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 24, c.T9, _prev); }
            // Only the top three bits (mask 0xE0) are kept. Shifting them to bit 31 makes this
            // test true exactly when bit 7 of the byte is set, which selects the three-value
            // layouts. Bytes 0x00..0x7F go to the check after this block.
            if ((int)c.T9 < 0) {
                { var _a = c.A0; var _b = c.T8; c.T9 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 24, c.T9, _a, _b); }
                { var _prev = c.T9; c.T9 = unchecked(c.T9 << 25); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 25, c.T9, _prev); }
                // 192 minus the masked byte, shifted left 25 and then 1, sorts the four cases by
                // sign. 0xE0 gives -32, then 0xC0000000, then 0x80000000 (here). 0x80 gives 64,
                // then 0x80000000, then 0 (else below). 0xA0 gives 32, then 0x40000000, then
                // 0x80000000 (outer else, first branch). 0xC0 gives 0 in both steps (last branch).
                if ((int)c.T9 < 0) {
                    { var _prev = c.T9; c.T9 = unchecked(c.T9 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _prev); }
                    // Byte class 0xE0 uses S2, S3 and the word at V1+916 as its three values.
                    if ((int)c.T9 < 0) {
                        { var _a = c.S2; var _b = c.S3; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _a, _b); }
                        // The word at V1+916 is needed for the all-zero test. A2 is reused below,
                        // so this value does not survive to the packet stores.
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        { var _a = c.T8; var _b = c.A2; c.T9 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 6, c.T9, _a, _b); }
                        // The word at V1+880 is loaded before the zero test so both exits leave it
                        // in T8.
                        c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
                        // If the three values are all zero, no packet is written, S7 is unchanged,
                        // and the method returns after polling interrupts.
                        if (c.T9 == 0) {
                            // Loading T9 on the skip path leaves it holding the same sign-extended
                            // halfword the packet path starts with.
                            c.T9 = unchecked((uint)(short)psm.ReadU16((uint)unchecked(c.V1 + 886)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)unchecked(c.V1 + 886), c.T9);
                            Interrupts.Poll(c, m);
                            return;
                        }
                        // This branch's second data word is rebuilt from halfwords: V1+886 goes to
                        // the top half and V1+888 to the bottom. The left shift discards the sign
                        // extension from the first read, and the zero-extended second read keeps
                        // the OR from disturbing the top half.
                        c.T9 = unchecked((uint)(short)psm.ReadU16((uint)unchecked(c.V1 + 886)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)unchecked(c.V1 + 886), c.T9);
                        c.A0 = psm.ReadU16((uint)unchecked(c.V1 + 888));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)unchecked(c.V1 + 888), c.A0);
                        { var _prev = c.T9; c.T9 = unchecked(c.T9 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _prev); }
                        { var _a = c.T9; var _b = c.A0; c.T9 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _a, _b); }
                        // The third data word is only the halfword at V1+890, zero-extended, so
                        // its top 16 bits are written as zero.
                        c.A0 = psm.ReadU16((uint)unchecked(c.V1 + 890));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)unchecked(c.V1 + 890), c.A0);
                        // The slot offset is 4*(A1 - (Gte register 24 >> 15)), clamped to 0..8188
                        // and added to FP. Example: register value 0x00500000 gives 160; with
                        // A1=1000 that is 840, times 4 is 3360, so V0=FP+3360.
                        c.V0 = Gte.Read(24);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                        // The word at V1+912 goes into the packet's second word in this branch.
                        c.A3 = psm.ReadU32((uint)unchecked(c.V1 + 912));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)unchecked(c.V1 + 912), c.A3);
                        { var _prev = c.V0; c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _prev); }
                        { var _a = c.A1; var _b = c.V0; c.V0 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b); }
                        // A negative difference (A1 below the shifted register value) maps to
                        // offset 0, the first slot at FP. The shift still runs on that path, but
                        // the constant overwrites its result.
                        if ((int)c.V0 >= 0) {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                        } else {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                            { var _prev = 0u; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                        }
                        { var _prev = c.V0; c.A2 = unchecked(c.V0 - 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-8188), c.A2, _prev); }
                        // Offsets up to 8188 (2047 slots of 4 bytes) are used as they are. A
                        // larger one, such as A1 - shifted value = 2500 giving 10000, is replaced
                        // by 8188, so V0 never passes FP+8188.
                        if ((int)c.A2 <= 0) {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                        } else {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                            { var _prev = c.FP; c.V0 = unchecked(c.FP + 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, _prev); }
                        }
                        { var _prev = 0u; c.A2 = 905969664; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); }
                        { var _a = c.A2; var _b = c.S2; c.S2 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _a, _b); }
                        // S2 now carries 0x36 in its top byte, and that ORed value stays in the S2
                        // register after return. Word layout: +4 S2, +8 word at V1+912, +12 word
                        // at V1+880, +16 S3, +20 Gte 13, +24 the 886/888 pair, +28 word at V1+916,
                        // +32 Gte 14, +36 halfword 890.
                        psm.WriteU32((uint)unchecked(c.S7 + 4), c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)unchecked(c.S7 + 4), c.S2);
                        psm.WriteU32((uint)unchecked(c.S7 + 8), c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)unchecked(c.S7 + 8), c.A3);
                        psm.WriteU32((uint)unchecked(c.S7 + 12), c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)unchecked(c.S7 + 12), c.T8);
                        psm.WriteU32((uint)unchecked(c.S7 + 16), c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)unchecked(c.S7 + 16), c.S4);
                        { var _rd_tmp = Gte.Read(13); psm.WriteU32((uint)unchecked(c.S7 + 20), _rd_tmp); PgxpCpu.Swc2(13, (uint)unchecked(c.S7 + 20), _rd_tmp); }
                        // A2 was overwritten by the clamp test and the 0x36 constant, so the word
                        // at V1+916 is read again before it is stored as the third value.
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        psm.WriteU32((uint)unchecked(c.S7 + 24), c.T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)unchecked(c.S7 + 24), c.T9);
                        psm.WriteU32((uint)unchecked(c.S7 + 28), c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)unchecked(c.S7 + 28), c.A2);
                        { var _rd_tmp = Gte.Read(14); psm.WriteU32((uint)unchecked(c.S7 + 32), _rd_tmp); PgxpCpu.Swc2(14, (uint)unchecked(c.S7 + 32), _rd_tmp); }
                        // +36 is the ninth and last word after the header, which matches the 9
                        // later placed in the header's top byte.
                        psm.WriteU32((uint)unchecked(c.S7 + 36), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 36), c.A0);
                    } else {
                        { var _a = c.S2; var _b = c.S3; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _a, _b); }
                        { var _a = c.T8; var _b = c.S4; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _a, _b); }
                        // Byte class 0x80 uses the three registers S2, S3 and S4 and skips the
                        // packet when all three are zero.
                        if (c.T8 == 0) {
                            c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
                            Interrupts.Poll(c, m);
                            return;
                        }
                        // This layout takes the data as whole words at V1+880, V1+884 and V1+888,
                        // with no halfword repacking.
                        c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
                        c.T9 = psm.ReadU32((uint)unchecked(c.V1 + 884));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)unchecked(c.V1 + 884), c.T9);
                        c.A0 = psm.ReadU32((uint)unchecked(c.V1 + 888));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)unchecked(c.V1 + 888), c.A0);
                        // The slot offset is computed the same way as in the other branches:
                        // clamped 4*(A1 - register 24 >> 15) plus FP.
                        c.V0 = Gte.Read(24);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                        c.A3 = psm.ReadU32((uint)unchecked(c.V1 + 912));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)unchecked(c.V1 + 912), c.A3);
                        { var _prev = c.V0; c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _prev); }
                        { var _a = c.A1; var _b = c.V0; c.V0 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b); }
                        if ((int)c.V0 >= 0) {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                        } else {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                            { var _prev = 0u; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                        }
                        { var _prev = c.V0; c.A2 = unchecked(c.V0 - 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-8188), c.A2, _prev); }
                        if ((int)c.A2 <= 0) {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                        } else {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                            { var _prev = c.FP; c.V0 = unchecked(c.FP + 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, _prev); }
                        }
                        { var _prev = 0u; c.A2 = 905969664; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); }
                        { var _a = c.A2; var _b = c.S2; c.S2 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _a, _b); }
                        // Word layout: +4 S2 with top byte 0x36, +8 word at V1+912, +12 word at
                        // V1+880, +16 S3, +20 Gte 12, +24 word at V1+884, +28 S4, +32 Gte 13, +36
                        // the full word at V1+888.
                        psm.WriteU32((uint)unchecked(c.S7 + 4), c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)unchecked(c.S7 + 4), c.S2);
                        psm.WriteU32((uint)unchecked(c.S7 + 8), c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)unchecked(c.S7 + 8), c.A3);
                        psm.WriteU32((uint)unchecked(c.S7 + 12), c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)unchecked(c.S7 + 12), c.T8);
                        psm.WriteU32((uint)unchecked(c.S7 + 16), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)unchecked(c.S7 + 16), c.S3);
                        { var _rd_tmp = Gte.Read(12); psm.WriteU32((uint)unchecked(c.S7 + 20), _rd_tmp); PgxpCpu.Swc2(12, (uint)unchecked(c.S7 + 20), _rd_tmp); }
                        psm.WriteU32((uint)unchecked(c.S7 + 24), c.T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)unchecked(c.S7 + 24), c.T9);
                        psm.WriteU32((uint)unchecked(c.S7 + 28), c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)unchecked(c.S7 + 28), c.S4);
                        { var _rd_tmp = Gte.Read(13); psm.WriteU32((uint)unchecked(c.S7 + 32), _rd_tmp); PgxpCpu.Swc2(13, (uint)unchecked(c.S7 + 32), _rd_tmp); }
                        // Unlike the 0xE0 and 0xA0 layouts, this branch stores the full 32-bit
                        // word at V1+888, so both of its halfwords reach the packet.
                        psm.WriteU32((uint)unchecked(c.S7 + 36), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 36), c.A0);
                    }
                } else {
                    { var _prev = c.T9; c.T9 = unchecked(c.T9 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _prev); }
                    // Byte class 0xA0 uses S2, S3 and the word at V1+916. A2 is loaded first here
                    // because the zero test needs it.
                    if ((int)c.T9 < 0) {
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        { var _a = c.S2; var _b = c.S3; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _a, _b); }
                        { var _a = c.T8; var _b = c.A2; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _a, _b); }
                        // When all three values are zero, the method returns without writing to S7
                        // or to any slot.
                        if (c.T8 == 0) {
                            c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
                            Interrupts.Poll(c, m);
                            return;
                        }
                        // The data words are loaded whole, as in the 0x80 layout. The third one is
                        // narrowed to its upper half just before it is stored.
                        c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
                        c.T9 = psm.ReadU32((uint)unchecked(c.V1 + 884));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)unchecked(c.V1 + 884), c.T9);
                        c.A0 = psm.ReadU32((uint)unchecked(c.V1 + 888));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)unchecked(c.V1 + 888), c.A0);
                        // The slot offset is computed the same way as in the other branches; only
                        // the values written differ between layouts.
                        c.V0 = Gte.Read(24);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                        c.A3 = psm.ReadU32((uint)unchecked(c.V1 + 912));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)unchecked(c.V1 + 912), c.A3);
                        { var _prev = c.V0; c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _prev); }
                        { var _a = c.A1; var _b = c.V0; c.V0 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b); }
                        if ((int)c.V0 >= 0) {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                        } else {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                            { var _prev = 0u; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                        }
                        { var _prev = c.V0; c.A2 = unchecked(c.V0 - 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-8188), c.A2, _prev); }
                        if ((int)c.A2 <= 0) {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                        } else {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                            { var _prev = c.FP; c.V0 = unchecked(c.FP + 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, _prev); }
                        }
                        { var _prev = 0u; c.A2 = 905969664; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); }
                        { var _a = c.A2; var _b = c.S2; c.S2 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _a, _b); }
                        // Word layout: +4 S2 with top byte 0x36, +8 word at V1+912, +12 word at
                        // V1+880, +16 S3, +20 Gte 12, +24 word at V1+884, +28 word at V1+916, +32
                        // Gte 14, +36 upper half of the word at V1+888.
                        psm.WriteU32((uint)unchecked(c.S7 + 4), c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)unchecked(c.S7 + 4), c.S2);
                        psm.WriteU32((uint)unchecked(c.S7 + 8), c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)unchecked(c.S7 + 8), c.A3);
                        psm.WriteU32((uint)unchecked(c.S7 + 12), c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)unchecked(c.S7 + 12), c.T8);
                        psm.WriteU32((uint)unchecked(c.S7 + 16), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)unchecked(c.S7 + 16), c.S3);
                        { var _rd_tmp = Gte.Read(12); psm.WriteU32((uint)unchecked(c.S7 + 20), _rd_tmp); PgxpCpu.Swc2(12, (uint)unchecked(c.S7 + 20), _rd_tmp); }
                        // The word at V1+916 is read again because A2 was reused for the clamp
                        // test and the 0x36 constant.
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        psm.WriteU32((uint)unchecked(c.S7 + 24), c.T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)unchecked(c.S7 + 24), c.T9);
                        psm.WriteU32((uint)unchecked(c.S7 + 28), c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)unchecked(c.S7 + 28), c.A2);
                        { var _rd_tmp = Gte.Read(14); psm.WriteU32((uint)unchecked(c.S7 + 32), _rd_tmp); PgxpCpu.Swc2(14, (uint)unchecked(c.S7 + 32), _rd_tmp); }
                        { var _prev = c.A0; c.A0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _prev); }
                        // After the shift, only the upper 16 bits of the word at V1+888 are
                        // stored, with zeros above them.
                        psm.WriteU32((uint)unchecked(c.S7 + 36), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 36), c.A0);
                    } else {
                        // Byte class 0xC0 uses S3, S4 and the word at V1+916. It is the only
                        // three-value layout that does not use S2 or the word at V1+912.
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        { var _a = c.S3; var _b = c.S4; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 19, 20, c.T8, _a, _b); }
                        { var _a = c.T8; var _b = c.A2; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _a, _b); }
                        // When all three values are zero, nothing is written and interrupts are
                        // polled before returning.
                        if (c.T8 == 0) {
                            // The halfword at V1+882 is sign-extended into T8. The packet path
                            // shifts it into the top half.
                            c.T8 = unchecked((uint)(short)psm.ReadU16((uint)unchecked(c.V1 + 882)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)unchecked(c.V1 + 882), c.T8);
                            Interrupts.Poll(c, m);
                            return;
                        }
                        // The first data word is repacked: halfword 882 goes to the top and
                        // halfword 884 to the bottom, zero-extended so the OR keeps the top half
                        // intact.
                        c.T8 = unchecked((uint)(short)psm.ReadU16((uint)unchecked(c.V1 + 882)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)unchecked(c.V1 + 882), c.T8);
                        c.T9 = psm.ReadU16((uint)unchecked(c.V1 + 884));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)unchecked(c.V1 + 884), c.T9);
                        { var _prev = c.T8; c.T8 = unchecked(c.T8 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _prev); }
                        { var _a = c.T8; var _b = c.T9; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _a, _b); }
                        // The second data word pairs halfword 886 (top) with halfword 888 (bottom)
                        // in the same way. The third, read below, is halfword 890 alone.
                        c.T9 = unchecked((uint)(short)psm.ReadU16((uint)unchecked(c.V1 + 886)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)unchecked(c.V1 + 886), c.T9);
                        c.A0 = psm.ReadU16((uint)unchecked(c.V1 + 888));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)unchecked(c.V1 + 888), c.A0);
                        { var _prev = c.T9; c.T9 = unchecked(c.T9 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _prev); }
                        { var _a = c.T9; var _b = c.A0; c.T9 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _a, _b); }
                        // The slot offset is computed the same way as in the other branches.
                        // Register 24 is read before the halfword load that refills A0.
                        c.V0 = Gte.Read(24);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                        c.A0 = psm.ReadU16((uint)unchecked(c.V1 + 890));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)unchecked(c.V1 + 890), c.A0);
                        { var _prev = c.V0; c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _prev); }
                        { var _a = c.A1; var _b = c.V0; c.V0 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b); }
                        if ((int)c.V0 >= 0) {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                        } else {
                            { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                            { var _prev = 0u; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                        }
                        { var _prev = c.V0; c.A2 = unchecked(c.V0 - 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-8188), c.A2, _prev); }
                        if ((int)c.A2 <= 0) {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                        } else {
                            { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                            { var _prev = c.FP; c.V0 = unchecked(c.FP + 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, _prev); }
                        }
                        { var _prev = 0u; c.A2 = 905969664; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); }
                        { var _a = c.A2; var _b = c.S3; c.S2 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 19, c.S2, _a, _b); }
                        // S2 is overwritten with S3 and top byte 0x36, so the caller's S2 value is
                        // lost on this path. Word layout: +4 that value, +8 Gte 12, +12 the
                        // 882/884 pair, +16 S4, +20 Gte 13.
                        psm.WriteU32((uint)unchecked(c.S7 + 4), c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)unchecked(c.S7 + 4), c.S2);
                        { var _rd_tmp = Gte.Read(12); psm.WriteU32((uint)unchecked(c.S7 + 8), _rd_tmp); PgxpCpu.Swc2(12, (uint)unchecked(c.S7 + 8), _rd_tmp); }
                        // In this layout the second packet word is Gte register 12 rather than the
                        // word at V1+912.
                        psm.WriteU32((uint)unchecked(c.S7 + 12), c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)unchecked(c.S7 + 12), c.T8);
                        psm.WriteU32((uint)unchecked(c.S7 + 16), c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)unchecked(c.S7 + 16), c.S4);
                        { var _rd_tmp = Gte.Read(13); psm.WriteU32((uint)unchecked(c.S7 + 20), _rd_tmp); PgxpCpu.Swc2(13, (uint)unchecked(c.S7 + 20), _rd_tmp); }
                        // A2 is read again for the same reason as in the other branches: it was
                        // reused for the clamp test and the constant.
                        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                        // +24 the 886/888 pair, +28 word at V1+916, +32 Gte 14, +36 halfword 890.
                        psm.WriteU32((uint)unchecked(c.S7 + 24), c.T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)unchecked(c.S7 + 24), c.T9);
                        psm.WriteU32((uint)unchecked(c.S7 + 28), c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)unchecked(c.S7 + 28), c.A2);
                        { var _rd_tmp = Gte.Read(14); psm.WriteU32((uint)unchecked(c.S7 + 32), _rd_tmp); PgxpCpu.Swc2(14, (uint)unchecked(c.S7 + 32), _rd_tmp); }
                        psm.WriteU32((uint)unchecked(c.S7 + 36), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 36), c.A0);
                    }
                }
                // The old value at V0+32 is read before it is replaced. The four three-value
                // layouts reach this shared code, and this read must come before the store at
                // V0+32 below.
                c.T8 = psm.ReadU32((uint)unchecked(c.V0 + 32));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V0 + 32), c.T8);
                { var _prev = c.S7; c.A1 = unchecked(c.S7 << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _prev); }
                { var _prev = 0u; c.T9 = 150994944; if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9); }
                { var _a = c.T8; var _b = c.T9; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _a, _b); }
                // The header keeps the old slot link and gets 9 in its top byte (0x09000000), the
                // number of words written after it. The OR assumes that word's top byte is clear.
                psm.WriteU32(c.S7, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
                { var _prev = c.A1; c.A1 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _prev); }
                // The slot now holds S7's low 24 bits, since shifting left 8 and right 8 clears
                // the top byte. This puts the new packet at the front of the slot's list, ahead of
                // the packet it was linked to.
                psm.WriteU32((uint)unchecked(c.V0 + 32), c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)unchecked(c.V0 + 32), c.A1);
                { var _prev = c.S7; c.S7 = unchecked(c.S7 + 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)40, c.S7, _prev); }
                // S7 advances by 40 bytes, one header plus nine words. This exit does not poll
                // interrupts; only the exits that write nothing do.
                return;
            }
            { var _a = c.A0; var _b = c.T8; c.T9 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 24, c.T9, _a, _b); }
            { var _prev = c.T8; c.T8 = c.T8 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 5, c.T8, _prev); }
            // Bytes with bit 7 clear give 0..3 after the shift right by 5. Zero (bytes 0x00..0x1F)
            // writes nothing. Values 1..3 fall through to the four-value path.
            if (c.T8 == 0) {
                c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
                Interrupts.Poll(c, m);
                return;
            }
        }
        // The four-value path is reached either when T7 is zero or for table bytes 0x20..0x7F. It
        // uses S2, S3, S4 and the word at V1+916.
        c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
        { var _a = c.S2; var _b = c.S3; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _a, _b); }
        { var _a = c.T8; var _b = c.S4; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _a, _b); }
        { var _a = c.T8; var _b = c.A2; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _a, _b); }
        // If all four values are zero, no packet is written and S7 is unchanged. Interrupts are
        // polled and the method ends.
        if (c.T8 == 0) {
            c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
            Interrupts.Poll(c, m);
        } else {
            // The data words are loaded whole from V1+880, V1+884 and V1+888. The third is split
            // into its two halves when stored.
            c.T8 = psm.ReadU32((uint)unchecked(c.V1 + 880));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V1 + 880), c.T8);
            c.T9 = psm.ReadU32((uint)unchecked(c.V1 + 884));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)unchecked(c.V1 + 884), c.T9);
            c.A0 = psm.ReadU32((uint)unchecked(c.V1 + 888));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)unchecked(c.V1 + 888), c.A0);
            // The slot offset is computed with the same clamp as the three-value layouts, so V0
            // stays within FP..FP+8188.
            c.V0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = psm.ReadU32((uint)unchecked(c.V1 + 912));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)unchecked(c.V1 + 912), c.A3);
            { var _prev = c.V0; c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _prev); }
            { var _a = c.A1; var _b = c.V0; c.V0 = unchecked(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b); }
            if ((int)c.V0 >= 0) {
                { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
            } else {
                { var _prev = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
                { var _prev = 0u; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            }
            { var _prev = c.V0; c.A2 = unchecked(c.V0 - 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-8188), c.A2, _prev); }
            if ((int)c.A2 <= 0) {
                { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
            } else {
                { var _a = c.V0; var _b = c.FP; c.V0 = unchecked(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _a, _b); }
                { var _prev = c.FP; c.V0 = unchecked(c.FP + 8188); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, _prev); }
            }
            { var _prev = 0u; c.A2 = 1040187392; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); }
            { var _a = c.A2; var _b = c.S2; c.S2 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _a, _b); }
            // S2 gets top byte 0x3E here, and that value stays in the register. Word layout: +4
            // S2, +8 word at V1+912, +12 word at V1+880, +16 S3, +20 Gte 12, +24 word at V1+884,
            // +28 S4, +32 Gte 13.
            psm.WriteU32((uint)unchecked(c.S7 + 4), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)unchecked(c.S7 + 4), c.S2);
            psm.WriteU32((uint)unchecked(c.S7 + 8), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)unchecked(c.S7 + 8), c.A3);
            psm.WriteU32((uint)unchecked(c.S7 + 12), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)unchecked(c.S7 + 12), c.T8);
            psm.WriteU32((uint)unchecked(c.S7 + 16), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)unchecked(c.S7 + 16), c.S3);
            { var _rd_tmp = Gte.Read(12); psm.WriteU32((uint)unchecked(c.S7 + 20), _rd_tmp); PgxpCpu.Swc2(12, (uint)unchecked(c.S7 + 20), _rd_tmp); }
            psm.WriteU32((uint)unchecked(c.S7 + 24), c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)unchecked(c.S7 + 24), c.T9);
            psm.WriteU32((uint)unchecked(c.S7 + 28), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)unchecked(c.S7 + 28), c.S4);
            { var _rd_tmp = Gte.Read(13); psm.WriteU32((uint)unchecked(c.S7 + 32), _rd_tmp); PgxpCpu.Swc2(13, (uint)unchecked(c.S7 + 32), _rd_tmp); }
            // A2 was reused for the clamp test and the 0x3E constant, so the word at V1+916 is
            // read again before it is stored as the fourth value.
            c.A2 = psm.ReadU32((uint)unchecked(c.V1 + 916));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)unchecked(c.V1 + 916), c.A2);
            // +36 the full word at V1+888, +40 word at V1+916, +44 Gte 14.
            psm.WriteU32((uint)unchecked(c.S7 + 36), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 36), c.A0);
            psm.WriteU32((uint)unchecked(c.S7 + 40), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)unchecked(c.S7 + 40), c.A2);
            { var _rd_tmp = Gte.Read(14); psm.WriteU32((uint)unchecked(c.S7 + 44), _rd_tmp); PgxpCpu.Swc2(14, (uint)unchecked(c.S7 + 44), _rd_tmp); }
            { var _prev = c.A0; c.A0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _prev); }
            // +48 receives only the upper 16 bits of the word at V1+888, so those bits appear
            // twice: in the top half of +36 and alone in +48.
            psm.WriteU32((uint)unchecked(c.S7 + 48), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)unchecked(c.S7 + 48), c.A0);
            // The link step matches the three-value path except for the count. The old slot value
            // must be read before the slot is overwritten.
            c.T8 = psm.ReadU32((uint)unchecked(c.V0 + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)unchecked(c.V0 + 32), c.T8);
            { var _prev = c.S7; c.A1 = unchecked(c.S7 << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _prev); }
            { var _prev = 0u; c.T9 = 201326592; if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9); }
            { var _a = c.T8; var _b = c.T9; c.T8 = unchecked(_a | _b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _a, _b); }
            // The top byte is 12 (0x0C000000) because twelve words, +4 through +48, follow the
            // header.
            psm.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            { var _prev = c.A1; c.A1 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _prev); }
            // The slot now points at this packet by S7's low 24 bits, and S7 then advances by 52
            // bytes, one header plus twelve words.
            psm.WriteU32((uint)unchecked(c.V0 + 32), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)unchecked(c.V0 + 32), c.A1);
            { var _prev = c.S7; c.S7 = unchecked(c.S7 + 52); if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)52, c.S7, _prev); }
        }
    }
    // endregion
}
