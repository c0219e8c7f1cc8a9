/*
 * Scales two signed 16-bit depth values and stores them in a fixed block in guest memory, then
 * calls SpuSetReverbModeParam with that block. A second routine calls SpuSetReverb with a zero
 * argument. Both work on the emulated CPU registers in CpuContext and on guest memory, and keep
 * the guest stack and RA as the machine code would. Each register step is followed by a matching
 * Pgxp call when CpuTracking is on, so that precision tracking follows the same operations.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Takes the two depth values in A0 and A1. Writes 6 to the word at 0x80067880 and the two
    /// scaled results as halfwords at 0x80067888 and 0x8006788A. Then calls SpuSetReverbModeParam
    /// with A0 still holding 0x80067880.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsUtSetReverbDepth(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        unsafe {
            // Builds the 32-bit multiplier in V0 from two halves. Both channels below are
            // multiplied by it.
            c.V0 = (0x8102u << 16);
            // Each of these blocks passes register numbers, such as 2 for V0, and the old and new
            // values to the Pgxp tracker. They do not change c.
            if (CpuTracking) {
                Lui(2, c.V0);
            }
            uint old_V0 = c.V0;
            c.V0 = (c.V0 | 0x409);
            if (CpuTracking) {
                Ori(2, 2, (0x409), c.V0, old_V0);
            }
            uint old_A0 = c.A0;
            // Shifting left and then arithmetically right by 16 keeps only the low 16 bits of A0
            // as a signed value, so 0x0001FFFF becomes -1.
            c.A0 = (c.A0 << 16);
            if (CpuTracking) {
                Sll(4, 4, 16, c.A0, old_A0);
            }
            uint old_A0_1 = c.A0;
            c.A0 = (uint)(((int)(c.A0)) >> 16);
            if (CpuTracking) {
                Sra(4, 4, 16, c.A0, old_A0_1);
            }
            uint old_A0_2 = c.A0;
            // (x << 15) - x gives x * 32767 without a multiply instruction.
            c.V1 = (c.A0 << 15);
            if (CpuTracking) {
                Sll(3, 4, 15, c.V1, old_A0_2);
            }
            uint old_v1 = c.V1;
            uint old_A0_3 = c.A0;
            c.V1 = (old_v1 - old_A0_3);
            if (CpuTracking) {
                Sub(3, 3, 4, c.V1, old_v1, old_A0_3);
            }
            uint old_v1_1 = c.V1;
            uint old_V0_1 = c.V0;
            // Signed 64-bit product. Only HI, the high 32 bits, is used later.
            ulong mult_u64 = (ulong)((long)(int)old_v1_1 * (long)(int)old_V0_1);
            c.LO = (uint)(mult_u64);
            c.HI = (uint)(mult_u64 >> 32);
            if (CpuTracking) {
                Mult(3, 2, c.HI, c.LO, old_v1_1, old_V0_1, true);
            }
            uint old_A1 = c.A1;
            c.A1 = (c.A1 << 16);
            if (CpuTracking) {
                Sll(5, 5, 16, c.A1, old_A1);
            }
            uint old_A1_1 = c.A1;
            c.A1 = (uint)(((int)(c.A1)) >> 16);
            if (CpuTracking) {
                Sra(5, 5, 16, c.A1, old_A1_1);
            }
            // HI must be copied to T0 here, because the second Mult at 82 overwrites HI and LO.
            c.T0 = c.HI;
            if (CpuTracking) {
                Mfhi(8, c.T0, c.HI);
            }
            uint old_A1_2 = c.A1;
            c.A2 = (c.A1 << 15);
            if (CpuTracking) {
                Sll(6, 5, 15, c.A2, old_A1_2);
            }
            uint old_A2 = c.A2;
            uint old_A1_3 = c.A1;
            c.A2 = (old_A2 - old_A1_3);
            if (CpuTracking) {
                Sub(6, 6, 5, c.A2, old_A2, old_A1_3);
            }
            uint old_A2_1 = c.A2;
            uint old_V0_2 = c.V0;
            ulong mult_u64_1 = (ulong)((long)(int)old_A2_1 * (long)(int)old_V0_2);
            c.LO = (uint)(mult_u64_1);
            c.HI = (uint)(mult_u64_1 >> 32);
            if (CpuTracking) {
                Mult(6, 2, c.HI, c.LO, old_A2_1, old_V0_2, true);
            }
            uint old_sp = c.SP;
            // Reserves a 24-byte guest stack frame and saves RA at SP+16, because the call below
            // replaces RA.
            c.SP = c.SP - 24;
            if (CpuTracking) {
                Addi(29, 29, -24, c.SP, old_sp);
            }
            c.A0 = (0x8007u << 16);
            if (CpuTracking) {
                Lui(4, c.A0);
            }
            uint old_A0_4 = c.A0;
            // 0x80070000 - 6272 = 0x80067880, the block base. A0 keeps this value until
            // SpuSetReverbModeParam is called.
            c.A0 = c.A0 - 6272;
            if (CpuTracking) {
                Addi(4, 4, -6272, c.A0, old_A0_4);
            }
            mem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) {
                Sw(31, c.SP + 16, c.RA);
            }
            c.V0 = 6;
            if (CpuTracking) {
                Const(2, c.V0);
            }
            mem.WriteU32(c.A0, c.V0);
            if (CpuTracking) {
                Sw(2, c.A0, c.V0);
            }
            uint old_t0 = c.T0;
            uint old_v1_2 = c.V1;
            // Adds x * 32767 back to the high product word, then shifts right by 6.
            c.V0 = (old_t0 + old_v1_2);
            if (CpuTracking) {
                Add(2, 8, 3, c.V0, old_t0, old_v1_2);
            }
            uint old_V0_3 = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 6);
            if (CpuTracking) {
                Sra(2, 2, 6, c.V0, old_V0_3);
            }
            uint old_v1_3 = c.V1;
            // V1 becomes -1 if the product was negative and 0 otherwise. Subtracting it adds 1 to
            // negative results. For x = 1: HI = -16255, -16255 + 32767 = 16512, 16512 >> 6 = 258,
            // and the sign word is 0, so 258 is stored.
            c.V1 = (uint)(((int)(c.V1)) >> 31);
            if (CpuTracking) {
                Sra(3, 3, 31, c.V1, old_v1_3);
            }
            uint old_V0_4 = c.V0;
            uint old_v1_4 = c.V1;
            c.V0 = (old_V0_4 - old_v1_4);
            if (CpuTracking) {
                Sub(2, 2, 3, c.V0, old_V0_4, old_v1_4);
            }
            c.At = (0x8007u << 16);
            if (CpuTracking) {
                Lui(1, c.At);
            }
            // Stores only the low 16 bits, at block + 8.
            mem.WriteU16(c.At - 6264, (ushort)c.V0);
            if (CpuTracking) {
                Sh(2, c.At - 6264, c.V0);
            }
            // Second channel, the same steps applied to A1, with its result stored at block + 10.
            c.A1 = c.HI;
            if (CpuTracking) {
                Mfhi(5, c.A1, c.HI);
            }
            uint old_a1 = c.A1;
            uint old_a2 = c.A2;
            c.V0 = (old_a1 + old_a2);
            if (CpuTracking) {
                Add(2, 5, 6, c.V0, old_a1, old_a2);
            }
            uint old_V0_5 = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 6);
            if (CpuTracking) {
                Sra(2, 2, 6, c.V0, old_V0_5);
            }
            uint old_a2_1 = c.A2;
            c.A2 = (uint)(((int)(c.A2)) >> 31);
            if (CpuTracking) {
                Sra(6, 6, 31, c.A2, old_a2_1);
            }
            uint old_V0_6 = c.V0;
            uint old_a2_2 = c.A2;
            c.V0 = (old_V0_6 - old_a2_2);
            if (CpuTracking) {
                Sub(2, 2, 6, c.V0, old_V0_6, old_a2_2);
            }
            c.At = (0x8007u << 16);
            if (CpuTracking) {
                Lui(1, c.At);
            }
            mem.WriteU16(c.At - 6262, (ushort)c.V0);
            if (CpuTracking) {
                Sh(2, c.At - 6262, c.V0);
            }
            // Sets the guest return address before the call, as the guest call instruction would.
            c.RA = 0x80057458;
            if (CpuTracking) {
                Const(31, c.RA);
            }
            SpuSetReverbModeParam(c, m);
            // Restores the caller's RA and releases the frame.
            c.RA = mem.ReadU32(c.SP + 16);
            if (CpuTracking) {
                Lw(31, c.SP + 16, c.RA);
            }
            uint old_sp_1 = c.SP;
            c.SP = c.SP + (24);
            if (CpuTracking) {
                Addi(29, 29, 24, c.SP, old_sp_1);
            }
        }
    }

    /// <summary>
    /// Calls SpuSetReverb with A0 = 0, keeping RA saved on a 24-byte guest stack frame around the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057468(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        unsafe {
            uint old_sp = c.SP;
            c.SP = c.SP - 24;
            if (CpuTracking) {
                Addi(29, 29, -24, c.SP, old_sp);
            }
            mem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) {
                Sw(31, c.SP + 16, c.RA);
            }
            c.A0 = 0;
            if (CpuTracking) {
                Move(4, 0, c.A0);
            }
            // Guest return address for the call below.
            c.RA = 0x80057478;
            if (CpuTracking) {
                Const(31, c.RA);
            }
            SpuSetReverb(c, m);
            // Restores RA from SP+16 and pops the frame, leaving SP as it was on entry.
            c.RA = mem.ReadU32(c.SP + 16);
            if (CpuTracking) {
                Lw(31, c.SP + 16, c.RA);
            }
            uint old_sp_1 = c.SP;
            c.SP = c.SP + (24);
            if (CpuTracking) {
                Addi(29, 29, 24, c.SP, old_sp_1);
            }
        }
    }
}
