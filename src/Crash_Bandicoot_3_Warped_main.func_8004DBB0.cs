/*
 * Clamps two signed 16-bit fields of the record at A0 (offsets 4 and 6) into ranges set by two
 * global halfword bounds. It then builds a block of 32-bit words in a fixed global buffer and
 * passes that buffer to func_8004E314. The block has one of two shapes. A six-word form is used
 * when the halfword at record+0 and the clamped halfword at record+4 both have their low six bits
 * clear. Otherwise it writes a nine-word block chained to a four-word second block, whose three
 * data words come from func_8004E35C. The second argument A1 supplies a low 24-bit value and a
 * sign bit in both forms, the record's first eight bytes are copied verbatim, and V0 is 0 on
 * return with SP, RA and S0–S2 restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static Recompiled.Crash_Bandicoot_3_Warped_main;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DBB0(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory; every read and write below
        // goes through it.
        var mem = (PSMemory)m;
        var tmp_SP = c.SP;
        // Adding 4294967264 wraps to subtracting 32, reserving a 32-byte frame; the four saves
        // below fill its top 16 bytes and the epilogue releases it.
        c.SP = (c.SP + 4294967264U);
        // Each guarded Pgxp line reports the operation just done to the tracker using MIPS
        // register numbers (29 is SP, 31 RA, 2 V0, 4 A0); these lines run only while tracking is
        // enabled.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(4294967264U)), c.SP, tmp_SP);
        // T0 keeps the record pointer because A0 is reused for the raw halfword below.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        // S0–S2 are saved because they must survive the func_8004E35C calls, and RA because it is
        // overwritten before each call.
        mem.WriteU32(c.SP + 28U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28U, c.RA);
        mem.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        mem.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        // V1 gets the sign-extended value for the comparisons, and A0 gets the zero-extended raw
        // value that is written back when in range; only the low 16 bits are stored, so the two
        // agree where it matters.
        c.V1 = (uint)(short)(mem.ReadU16(c.T0 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 4U, c.V1);
        c.A0 = mem.ReadU16(c.T0 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 4U, c.A0);
        // Negative values clamp to 0.
        if ((int)c.V1 < 0L) {
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            c.V0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
            // T1 copies the second argument in both arms so it survives A1 being reused as the
            // buffer pointer later.
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the first bound, a signed halfword at a fixed global location.
            c.V0 = (uint)(short)(mem.ReadU16(c.V0 + 4294964236U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4294964236U, c.V0);
            uint tmp_V0 = c.V0;
            c.V0 = c.V0 - 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967295U)), c.V0, tmp_V0);
            uint tmp_V0_2 = c.V0;
            uint tmp_V1 = c.V1;
            // Sets V0 when bound - 1 < value, that is, when value >= bound. With bound 320 and
            // value 400, 319 < 400, so the result becomes 319. With value 100 the test is 0, so
            // 100 is kept. A bound of 0 gives bound - 1 = 0xFFFFFFFF, so any non-negative value is
            // stored as 0xFFFF.
            c.V0 = ((int)tmp_V0_2 < (int)tmp_V1) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_V0_2, tmp_V1);
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The bound is re-read zero-extended; only its low 16 bits reach the stored result.
            c.V1 = mem.ReadU16(c.V1 + 4294964236U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 4294964236U, c.V1);
            if (c.V0 != 0U) {
                uint tmp_V1_2 = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(4294967295U)), c.V0, tmp_V1_2);
            } else {
                uint tmp_V1_3 = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(4294967295U)), c.V0, tmp_V1_3);
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            }
        }
        c.V1 = (uint)(short)(mem.ReadU16(c.T0 + 6U));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 6U, c.V1);
        c.A0 = mem.ReadU16(c.T0 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 6U, c.A0);
        if ((int)c.V1 < 0L) {
            // Both arms store the clamped value back to record+4, so the low-bits test further
            // down sees the clamped value.
            mem.WriteU16(c.T0 + 4U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 4U, c.V0);
            c.V1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        } else {
            mem.WriteU16(c.T0 + 4U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 4U, c.V0);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Applies the same clamp to record+6, against the next global halfword, with the
            // result left in V1.
            c.V0 = (uint)(short)(mem.ReadU16(c.V0 + 4294964238U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4294964238U, c.V0);
            uint tmp_V0_4 = c.V0;
            c.V0 = c.V0 - 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967295U)), c.V0, tmp_V0_4);
            uint tmp_V0_5 = c.V0;
            uint tmp_V1_4 = c.V1;
            c.V0 = ((int)tmp_V0_5 < (int)tmp_V1_4) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_V0_5, tmp_V1_4);
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU16(c.V1 + 4294964238U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 4294964238U, c.V1);
            if (c.V0 != 0U) {
                uint tmp_V1_5 = c.V1;
                c.V1 = c.V1 - 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4294967295U)), c.V1, tmp_V1_5);
            } else {
                uint tmp_V1_6 = c.V1;
                c.V1 = c.V1 - 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4294967295U)), c.V1, tmp_V1_6);
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            }
        }
        // Takes the low six bits of the halfword at record+0; a nonzero result forces the chained
        // form.
        c.V0 = mem.ReadU16(c.T0 + 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 0U, c.V0);
        uint tmp_V0_6 = c.V0;
        c.V0 = c.V0 & 63U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(63U)), c.V0, tmp_V0_6);
        bool simplePacket = false;
        if (c.V0 != 0U) {
            // record+6 is written back in both arms before the form is chosen.
            mem.WriteU16(c.T0 + 6U, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6U, c.V1);
        } else {
            mem.WriteU16(c.T0 + 6U, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6U, c.V1);
            // Reads the clamped record+4. For example, 128 & 63 = 0 selects the six-word form,
            // while 130 & 63 = 2 does not. The record+6 value is never tested.
            c.V0 = mem.ReadU16(c.T0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4U, c.V0);
            uint tmp_V0_7 = c.V0;
            c.V0 = c.V0 & 63U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(63U)), c.V0, tmp_V0_7);
            if (c.V0 == 0U) {
                simplePacket = true;
            }
            // Preloads the high half of the six-word form's header; it is only used when
            // simplePacket is set.
            c.V0 = 100597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        if (!simplePacket) {
            // A2 becomes 0x00FFFFFF, used below to keep the low 24 bits of an address and of T1.
            c.A2 = 16711680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint tmp_A2 = c.A2;
            c.A2 = c.A2 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)(65535U)), c.A2, tmp_A2);
            c.A0 = 3841916928U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp_A0 = c.A0;
            c.A0 = c.A0 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)(65535U)), c.A0, tmp_A0);
            c.A3 = 67043328U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            // A1 points to the fixed global buffer, and S0 points 40 bytes past it (offsets -11168
            // and -11128 from the same base), just after the nine words at A1+0..A1+32.
            c.A1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp_A1 = c.A1;
            c.A1 = c.A1 + 4294956128U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4294956128U)), c.A1, tmp_A1);
            c.S0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint tmp_S0 = c.S0;
            c.S0 = c.S0 + 4294956168U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(4294956168U)), c.S0, tmp_S0);
            uint tmp_S0_2 = c.S0;
            uint tmp_A2_2 = c.A2;
            // The header at A1+0 holds the low 24 bits of S0's address with top byte 8. That top
            // byte equals the eight words written after it at A1+4..A1+32, and the address chains
            // this block to the one at S0.
            c.V0 = tmp_S0_2 & tmp_A2_2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 6, c.V0, tmp_S0_2, tmp_A2_2);
            c.V1 = 134217728U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_V0_9 = c.V0;
            uint tmp_V1_8 = c.V1;
            c.V0 = tmp_V0_9 | tmp_V1_8;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_V0_9, tmp_V1_8);
            c.S1 = 3808428032U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.S2 = 3841982464U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            mem.WriteU32(c.A1 + 0U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0U, c.V0);
            c.V0 = 3858759680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp_T1 = c.T1;
            uint tmp_A2_4 = c.A2;
            c.A2 = tmp_T1 & tmp_A2_4;
            // A1+24 gets T1's low 24 bits with top byte 0x60.
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 9, 6, c.A2, tmp_T1, tmp_A2_4);
            c.V1 = 1610612736U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_A2_6 = c.A2;
            uint tmp_V1_11 = c.V1;
            c.A2 = tmp_A2_6 | tmp_V1_11;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 3, c.A2, tmp_A2_6, tmp_V1_11);
            mem.WriteU32(c.A1 + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 16U, c.V0);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads a global pointer and then the word it points to; only that word's low 11 bits
            // are kept (& 2047).
            c.V0 = mem.ReadU32(c.V0 + 4294964448U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294964448U, c.V0);
            c.V1 = 3774873600U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.A1 + 4U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A1 + 4U, c.S1);
            mem.WriteU32(c.A1 + 8U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 8U, c.A0);
            mem.WriteU32(c.A1 + 12U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1 + 12U, c.S2);
            c.A0 = mem.ReadU32(c.V0 + 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0U, c.A0);
            uint tmp_T1_2 = c.T1;
            // Moves T1's bit 31 to bit 10. For example, A1 = 0x80123456 gives 0x400 here, and
            // A1+24 becomes 0x60123456.
            c.V0 = c.T1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, tmp_T1_2);
            uint tmp_V0_11 = c.V0;
            c.V0 = c.V0 << 10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, tmp_V0_11);
            uint tmp_V0_12 = c.V0;
            uint tmp_V1_14 = c.V1;
            c.V0 = tmp_V0_12 | tmp_V1_14;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_V0_12, tmp_V1_14);
            mem.WriteU32(c.A1 + 24U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A1 + 24U, c.A2);
            uint tmp_A0_2 = c.A0;
            c.A0 = c.A0 & 2047U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)(2047U)), c.A0, tmp_A0_2);
            uint tmp_A0_3 = c.A0;
            uint tmp_V0_14 = c.V0;
            c.A0 = tmp_A0_3 | tmp_V0_14;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, tmp_A0_3, tmp_V0_14);
            mem.WriteU32(c.A1 + 20U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 20U, c.A0);
            // Copies the record's first two words verbatim: bytes 0–3, then the two clamped
            // halfwords at 4–7.
            c.V0 = mem.ReadU32(c.T0 + 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0U, c.V0);
            uint tmp_A3 = c.A3;
            c.A3 = c.A3 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)(65535U)), c.A3, tmp_A3);
            mem.WriteU32(c.A1 + 28U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 28U, c.V0);
            c.V0 = mem.ReadU32(c.T0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4U, c.V0);
            c.A0 = 3U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The second block's header has top byte 3, for the three words at S0+4..S0+12, and
            // 0xFFFFFF in its low 24 bits where the first header held S0's address.
            mem.WriteU32(c.S0 + 0U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 0U, c.A3);
            mem.WriteU32(c.A1 + 32U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 32U, c.V0);
            // RA is set to the emulated return address before each call. func_8004E35C is called
            // with A0 = 3, 4 and 5, and each V0 result is ORed with a top-byte constant: S1
            // (0xE3000000), then 0xE4000000, then S2 (0xE5000000).
            c.RA = 2147802392U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004E35C(c, m);
            c.A0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint tmp_V0_15 = c.V0;
            uint tmp_S1 = c.S1;
            c.V0 = tmp_V0_15 | tmp_S1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, tmp_V0_15, tmp_S1);
            mem.WriteU32(c.S0 + 4U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4U, c.V0);
            c.RA = 2147802408U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004E35C(c, m);
            c.A0 = 5U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = 3825205248U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_V0_17 = c.V0;
            uint tmp_V1_16 = c.V1;
            c.V0 = tmp_V0_17 | tmp_V1_16;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_V0_17, tmp_V1_16);
            mem.WriteU32(c.S0 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8U, c.V0);
            c.RA = 2147802428U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004E35C(c, m);
            uint tmp_V0_18 = c.V0;
            uint tmp_S2 = c.S2;
            c.V0 = tmp_V0_18 | tmp_S2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, tmp_V0_18, tmp_S2);
            mem.WriteU32(c.S0 + 12U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12U, c.V0);
        } else {
            // The six-word form's header is 0x05FFFFFF. Its top byte 5 matches the five words at
            // A2+4..A2+20, and its low 24 bits are all set, so nothing is chained.
            uint tmp_V0_20 = c.V0;
            c.V0 = c.V0 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(65535U)), c.V0, tmp_V0_20);
            c.V1 = 16711680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_V1_18 = c.V1;
            c.V1 = c.V1 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(65535U)), c.V1, tmp_V1_18);
            c.A2 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint tmp_A2_8 = c.A2;
            c.A2 = c.A2 + 4294956128U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(4294956128U)), c.A2, tmp_A2_8);
            mem.WriteU32(c.A2 + 0U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 0U, c.V0);
            c.V0 = 3858759680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp_T1_3 = c.T1;
            uint tmp_V1_20 = c.V1;
            // A2+12 gets T1's low 24 bits with top byte 2.
            c.V1 = tmp_T1_3 & tmp_V1_20;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 3, c.V1, tmp_T1_3, tmp_V1_20);
            c.A1 = 33554432U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            mem.WriteU32(c.A2 + 4U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 4294964448U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294964448U, c.V0);
            uint tmp_V1_22 = c.V1;
            uint tmp_A1 = c.A1;
            c.V1 = tmp_V1_22 | tmp_A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, tmp_V1_22, tmp_A1);
            // Uses the same global-word and sign-bit combination as the chained form, stored at
            // A2+8 instead of A1+20.
            c.A0 = mem.ReadU32(c.V0 + 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0U, c.A0);
            uint tmp_T1_5 = c.T1;
            c.V0 = c.T1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, tmp_T1_5);
            uint tmp_V0_23 = c.V0;
            c.V0 = c.V0 << 10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, tmp_V0_23);
            mem.WriteU32(c.A2 + 12U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 12U, c.V1);
            c.V1 = 3774873600U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_V0_24 = c.V0;
            uint tmp_V1_24 = c.V1;
            c.V0 = tmp_V0_24 | tmp_V1_24;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_V0_24, tmp_V1_24);
            uint tmp_A0_7 = c.A0;
            c.A0 = c.A0 & 2047U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)(2047U)), c.A0, tmp_A0_7);
            uint tmp_A0_9 = c.A0;
            uint tmp_V0_26 = c.V0;
            c.A0 = tmp_A0_9 | tmp_V0_26;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, tmp_A0_9, tmp_V0_26);
            mem.WriteU32(c.A2 + 8U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 8U, c.A0);
            // Record bytes 0–7 go to A2+16..A2+23.
            c.V0 = mem.ReadU32(c.T0 + 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0U, c.V0);
            mem.WriteU32(c.A2 + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 16U, c.V0);
            c.V0 = mem.ReadU32(c.T0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4U, c.V0);
            mem.WriteU32(c.A2 + 20U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 20U, c.V0);
        }
        // Both forms start at the same buffer address, which is passed in A0 to func_8004E314.
        c.A0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmp_A0_10 = c.A0;
        c.A0 = c.A0 + 4294956128U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(4294956128U)), c.A0, tmp_A0_10);
        c.RA = 2147802564U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004E314(c, m);
        // The return value is 0 on every path; the saved registers are then reloaded and the
        // 32-byte frame released.
        c.V0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.RA = mem.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28U, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint tmp_SP_2 = c.SP;
        c.SP = c.SP + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32U)), c.SP, tmp_SP_2);
    }
}
