/*
 * Eases two one-byte values at offsets 70 and 69 of the structure in A0 toward two targets, then
 * updates the three words at offset 12 by a vector built from A2. func_80016D88 fills a three-word
 * buffer at SP+24 from A1 and offset 12, and two func_800160B0 calls reduce it to the targets.
 * Each byte moves the short way round a 256-step circle, by at most A3 for offset 70 and the fifth
 * argument for offset 69. When the sixth argument is nonzero, two checks can set a flag that V0
 * returns as 0 or 1. Each register or memory step is mirrored into the PGXP tracker while CPU
 * tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments come in A0-A3 and in the caller's stack slots SP+16 and SP+20, which read as
    /// SP+128 and SP+132 once the 112-byte frame below is open.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80038B7C(CpuContext c, IMemory m) {var mm = (PSMemory)m;
        uint prev;
        // The frame keeps outgoing stack arguments at 16-20, a three-word buffer at 24, a second
        // buffer at 40, and the saved registers at 72-104.
        prev = c.SP; c.SP = c.SP - 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, prev);
        mm.WriteU32(c.SP + 80U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80U, c.S2);
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mm.WriteU32(c.SP + 92U, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 92U, c.S5);
        // S5 is the result flag; it stays 0 unless one of the checks on the sixth argument
        // succeeds.
        c.S5 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        mm.WriteU32(c.SP + 88U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88U, c.S4);
        // The fifth argument is the largest change allowed to the byte at offset 69.
        c.S4 = mm.ReadU32(c.SP + 128U); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128U, c.S4);
        c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, c.SP);
        mm.WriteU32(c.SP + 100U, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 100U, c.S7);
        c.S7 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
        mm.WriteU32(c.SP + 84U, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84U, c.S3);
        // S3 points at offset 12 of the structure and is the pointer passed to most of the calls
        // below.
        c.S3 = c.S2 + unchecked((uint)12); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, 12, c.S3, c.S2);
        mm.WriteU32(c.SP + 96U, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 96U, c.S6);
        // The sixth argument; zero skips both checks and the result stays 0.
        c.S6 = mm.ReadU32(c.SP + 132U); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 132U, c.S6);
        c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        mm.WriteU32(c.SP + 72U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72U, c.S0);
        c.S0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
        mm.WriteU32(c.SP + 104U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 104U, c.RA);
        mm.WriteU32(c.SP + 76U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76U, c.S1);
        // Before each call RA is set to the address just past that call, so the register state a
        // callee sees or saves matches the call site.
        c.RA = 2147716044U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with the buffer at SP+24, the caller's A1 unchanged, and offset 12; its three
        // words are read back right after.
        func_80016D88(c, m);
        c.A0 = mm.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24U, c.A0);
        c.A1 = mm.ReadU32(c.SP + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 28U, c.A1);
        c.A2 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147716060U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first two words with 0 give S1, the target for the byte at offset 70.
        func_800160B0(c, m);
        c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, c.SP);
        c.A1 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147716076U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The buffer with 0 gives a value that func_800160B0 pairs with the third word, giving A3,
        // the target for offset 69.
        func_800167F8(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = mm.ReadU32(c.SP + 32U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32U, c.A1);
        c.A2 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147716092U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        // Byte loads only invalidate the tracked register, since the tracker keeps no value for
        // them.
        c.V1 = mm.ReadU8(c.S2 + unchecked((uint)70)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
        // Masking to 8 bits and then subtracting 256 when the result is 128 or more gives a signed
        // difference from -128 to 127. For example, target 10 and current 250 give 10-250 masked
        // to 16, so the byte moves up 16 across the wrap.
        c.V0 = c.S1 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 3, c.V0, c.S1, c.V1);
        c.S1 = c.V0 & 255U; if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 255, c.S1, c.V0);
        c.V0 = (uint)(c.S1 < unchecked((uint)128) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 128, c.V0, c.S1);
        // Both branches compute the negated limit; only the else branch also subtracts 256.
        if (c.V0 != 0) {
            c.A0 = 0U - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 16, c.A0, 0U, c.S0);
        } else {
            c.A0 = 0U - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 16, c.A0, 0U, c.S0);
            prev = c.S1; c.S1 = c.S1 - unchecked((uint)256); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -256, c.S1, prev);
        }
        // Clamps the difference to -S0..S0 by two signed compares. With S0 = 8, a difference of 16
        // becomes 8 and -20 becomes -8.
        c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 4, c.V0, c.S1, c.A0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, c.S0, c.S1);
        } else {
            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, c.S0, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, c.S0, c.S1);
        }
        if (c.V0 != 0) {
            c.S1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
        }
        // The same wrap-and-clamp is repeated for offset 69, using the fifth argument as the
        // limit.
        c.V0 = mm.ReadU8(c.S2 + unchecked((uint)69)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.V0; c.V0 = c.A3 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, c.A3, prev);
        c.A3 = c.V0 & 255U; if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, 255, c.A3, c.V0);
        c.V0 = (uint)(c.A3 < unchecked((uint)128) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 128, c.V0, c.A3);
        if (c.V0 != 0) {
            c.A0 = 0U - c.S4; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 20, c.A0, 0U, c.S4);
        } else {
            c.A0 = 0U - c.S4; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 20, c.A0, 0U, c.S4);
            prev = c.A3; c.A3 = c.A3 - unchecked((uint)256); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -256, c.A3, prev);
        }
        c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, c.A3, c.A0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.S4 < (int)c.A3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 7, c.V0, c.S4, c.A3);
        } else {
            c.V0 = (uint)((int)c.S4 < (int)c.A3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 7, c.V0, c.S4, c.A3);
            c.A3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            c.V0 = (uint)((int)c.S4 < (int)c.A3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 7, c.V0, c.S4, c.A3);
        }
        // A difference above the limit is cut to the limit.
        if (c.V0 == 0) {
            c.A0 = c.S2 + unchecked((uint)68); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
        } else {
            c.A0 = c.S2 + unchecked((uint)68); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
            c.A3 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
        }
        // S0 is no longer needed as a limit and now holds the second buffer at SP+40.
        c.S0 = c.SP + 40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, c.SP);
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = mm.ReadU8(c.S2 + unchecked((uint)69)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The clamped differences are added and only the low byte is stored, so 250 plus 8 stores
        // 2.
        prev = c.V1; c.V1 = c.V1 + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, prev, c.S1);
        mm.WriteU8(c.S2 + 70U, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 70U, c.V1);
        prev = c.V0; c.V0 = c.V0 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3);
        mm.WriteU8(c.S2 + 69U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 69U, c.V0);
        c.RA = 2147716256U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Receives offset 68, whose word holds both updated bytes, the buffer at SP+40 and 0. A3
        // still carries the clamped step for offset 69.
        func_80016328(c, m);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, c.SP);
        c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        // The SP+24 buffer is rebuilt as (caller's A2, 0, 0) before it is passed on.
        mm.WriteU32(c.SP + 24U, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 24U, c.S7);
        mm.WriteU32(c.SP + 28U, (uint)0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
        mm.WriteU32(c.SP + 32U, (uint)0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
        c.RA = 2147716284U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The SP+40 buffer and the rebuilt SP+24 buffer, the latter as both the second and third
        // arguments.
        func_80016644(c, m);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, c.SP);
        c.RA = 2147716300U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Offset 12 is passed as both first and second arguments, with the SP+24 buffer as third.
        func_80016D54(c, m);
        if (c.S6 == 0) {
            c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        } else {
            c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A2 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            c.RA = 2147716320U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First check; a nonzero V0 leads to the func_80016CFC call and sets the flag.
            func_80049044(c, m);
            if (c.V0 == 0) {
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            } else {
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                // A1 is loaded with a fixed address assembled from its upper and lower halves.
                c.A1 = unchecked((uint)2147942400); if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1; c.A1 = c.A1 + unchecked((uint)11816); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)11816), c.A1, prev);
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.RA = 2147716344U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CFC(c, m);
                c.S5 = (uint)1; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = (uint)1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A3 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // The fifth and sixth arguments go in the outgoing stack slots: the structure pointer
            // and 1.
            mm.WriteU32(c.SP + 16U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16U, c.S2);
            mm.WriteU32(c.SP + 20U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20U, c.V0);
            c.RA = 2147716380U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004B5D4(c, m);
            // Second check; either check returning nonzero makes the function return 1.
            if (c.V0 != 0) {
                c.S5 = (uint)1; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            }
        }
        // These three calls get the structure pointer whatever the checks returned; the first also
        // gets 2 in A1.
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = (uint)2; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147716404U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004FBF0(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2147716412U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80035328(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2147716420U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800505DC(c, m);
        // The flag goes to V0 before the saved registers are restored.
        c.V0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
        // The registers are restored from the same slots they were saved to, and SP is restored
        // last because each load is addressed from it.
        c.RA = mm.ReadU32(c.SP + 104U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 104U, c.RA);
        c.S7 = mm.ReadU32(c.SP + 100U); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 100U, c.S7);
        c.S6 = mm.ReadU32(c.SP + 96U); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 96U, c.S6);
        c.S5 = mm.ReadU32(c.SP + 92U); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92U, c.S5);
        c.S4 = mm.ReadU32(c.SP + 88U); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88U, c.S4);
        c.S3 = mm.ReadU32(c.SP + 84U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84U, c.S3);
        c.S2 = mm.ReadU32(c.SP + 80U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80U, c.S2);
        c.S1 = mm.ReadU32(c.SP + 76U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76U, c.S1);
        c.S0 = mm.ReadU32(c.SP + 72U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72U, c.S0);
        prev = c.SP; c.SP = c.SP + unchecked((uint)112); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, prev);
    }
}
