using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053A00(CpuContext c, IMemory m)
    {
        var am = (PSMemory)m;
        // Reserves a 56-byte frame. S0, S1, S2 and RA are saved at offsets 40, 44, 48 and 52 and
        // restored in the same slots at the end, so the offsets must stay matched. SP+16, SP+24
        // and SP+32 are scratch buffers used by the helpers below.
        var sp = c.SP; c.SP = c.SP - 56; // addiu SP, SP, 0xFFC8
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, sp);
        am.WriteU32(c.SP + 40, c.S0); // sw S0, 0x0028(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        c.S0 = c.A0; // move S0, A0
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        am.WriteU32(c.SP + 48, c.S2); // sw S2, 0x0030(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        c.S2 = 0x80090000; // lui S2, 0x8009
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        var s2 = c.S2; c.S2 = c.S2 + 0x371C; // addiu S2, S2, 0x371C
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)14108), c.S2, s2);
        am.WriteU32(c.SP + 52, c.RA); // sw RA, 0x0034(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
        am.WriteU32(c.SP + 44, c.S1); // sw S1, 0x002C(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        // The status word at 0x8009371C is read once into V1. Every later 0x80 and 0x40 test uses
        // this snapshot, not a fresh read, even after a helper has rewritten the word.
        c.V1 = am.ReadU32(c.S2 + 0x0); // lw V1, 0x0(S2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
        var v1 = c.V1; c.V0 = c.V1 & 0x80; // andi V0, V1, 0x00000080
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)128), c.V0, v1);
        // When status bit 0x80 is set, nothing is sent or stored. Only the requested mode is
        // copied into S1 before returning.
        if (c.V0 != 0) // bne V0, Z0
        {
            c.S1 = c.A1; // move S1, A1
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        }
        else
        {
            c.S1 = c.A1; // move S1, A1
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = 0x2; // ori V0, Z0, 0x0002
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 == c.V0) // beq S1, V0
            {
                // Mode 2 goes straight to the status update. The slti result is computed but not
                // tested on this path.
                var s1 = c.S1; c.V0 = ((int)c.S1 < 3) ? 1u : 0u; // slti V0, S1, 0x0003
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)3), c.V0, s1);
                UpdateCdStatus();
            }
            else
            {
                var s1a = c.S1; c.V0 = ((int)c.S1 < 3) ? 1u : 0u; // slti V0, S1, 0x0003
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)3), c.V0, s1a);
                // The slti splits requested modes into values below 3 (signed) and 3 or above.
                // Only 1, 2, 4 and 8 lead to any action. Values such as 0, 3, 5, 6, 7 or negatives
                // fall through with no writes.
                if (c.V0 == 0) // beq V0, Z0
                {
                    c.V0 = 0x1; // ori V0, Z0, 0x0001
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x4; // ori V0, Z0, 0x0004
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S1 == c.V0) // beq S1, V0
                    {
                        c.V0 = 0x8; // ori V0, Z0, 0x0008
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Mode 4 runs the same status update as mode 2. V0 is left at 8
                        // beforehand, but UpdateCdStatus overwrites V0 before using it.
                        UpdateCdStatus();
                    }
                    else
                    {
                        c.V0 = 0x8; // ori V0, Z0, 0x0008
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 == c.V0) // beq S1, V0
                        {
                            var v1b = c.V1; c.V0 = c.V1 & 0x40; // andi V0, V1, 0x00000040
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)64), c.V0, v1b);
                            // With status bit 0x40 clear, only the stored mode word is updated and
                            // no drive command is sent.
                            if (c.V0 == 0) // beqz V0
                            {
                                SetCdMode(0x8);
                            }
                            else
                            {
                                c.V0 = 0x80090000; // lui V0, 0x8009
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // The word at 0x8008F75C decides between only updating the stored
                                // mode (zero) and sending commands to the drive (nonzero).
                                c.V0 = am.ReadU32(c.V0 - 0x8A4); // lw V0, -0x8A4(V0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x8A4, c.V0);
                                if (c.V0 == 0) // beqz V0
                                {
                                    c.A0 = 0xE; // ori A0, Z0, 0x000E
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    SetCdMode(0x8);
                                }
                                else
                                {
                                    c.A0 = 0xE; // ori A0, Z0, 0x000E
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    // A0 = 0xE is the first command code passed to CdControlB
                                    // inside SendModeAndFilter.
                                    SendModeAndFilter(0x80053C28, 0x80053C5C);
                                    var sp2 = c.SP; c.S0 = c.SP + 24; // addiu S0, SP, 0x0018
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)24), c.S0, sp2);
                                    c.A0 = 0x80090000; // lui A0, 0x8009
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    // Mode 8 always reads from the single fixed word at 0x80093920
                                    // and converts it into the SP+24 position buffer.
                                    c.A0 = am.ReadU32(c.A0 + 0x3920); // lw A0, 0x3920(A0)
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 14624, c.A0);
                                    StartRead(0x80053C70, 0x80053C80);
                                }
                            }
                        }
                        else
                        {
                            var v1c = c.V1; c.V0 = c.V1 & 0x40; // andi V0, V1, 0x00000040
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)64), c.V0, v1c);
                        }
                    }
                }
                else
                {
                    c.V0 = 0x1; // ori V0, Z0, 0x0001
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S1 == c.V0) // beq S1, V0
                    {
                        var v1d = c.V1; c.V0 = c.V1 & 0x40; // andi V0, V1, 0x00000040
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)64), c.V0, v1d);
                        if (c.V0 == 0) // beqz V0
                        {
                            SetCdMode(0x1);
                        }
                        else
                        {
                            c.V0 = 0x80090000; // lui V0, 0x8009
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = am.ReadU32(c.V0 - 0x8A4); // lw V0, -0x8A4(V0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x8A4, c.V0);
                            if (c.V0 == 0) // beqz V0
                            {
                                c.A0 = 0xE; // ori A0, Z0, 0x000E
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                SetCdMode(0x1);
                            }
                            else
                            {
                                c.A0 = 0xE; // ori A0, Z0, 0x000E
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                SendModeAndFilter(0x80053AA4, 0x80053AD8);
                                // Mode 1 indexes a table at 0x80093720 with an 8-byte stride,
                                // using the caller's first argument still held in S0. For example,
                                // S0 = 3 gives offset 24, so the word is read from 0x80093738. The
                                // index must be taken before S0 is repointed to the buffer two
                                // steps later.
                                var s0 = c.S0; c.V0 = c.S0 << 3; // sll V0, S0, 3
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, s0);
                                var sp3 = c.SP; c.S0 = c.SP + 24; // addiu S0, SP, 0x0018
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)24), c.S0, sp3);
                                c.At = 0x80090000; // lui AT, 0x8009
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                var at = c.At; var v0 = c.V0; c.At = at + v0; // addu AT, AT, V0
                                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, at, v0);
                                c.A0 = am.ReadU32(c.At + 0x3720); // lw A0, 0x3720(AT)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 14112, c.A0);
                                StartRead(0x80053AF4, 0x80053B04);
                            }
                        }
                    }
                    else
                    {
                        var v1e = c.V1; c.V0 = c.V1 & 0x40; // andi V0, V1, 0x00000040
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)64), c.V0, v1e);
                    }
                }
            }
        }
        c.RA = am.ReadU32(c.SP + 52); // lw RA, 0x0034(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
        c.S2 = am.ReadU32(c.SP + 48); // lw S2, 0x0030(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = am.ReadU32(c.SP + 44); // lw S1, 0x002C(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = am.ReadU32(c.SP + 40); // lw S0, 0x0028(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        var sp4 = c.SP; c.SP = c.SP + 56; // addiu SP, SP, 0x0038
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, sp4);

        // Stores the requested mode into the word at 0x80093930. It skips the write when that word
        // and the word at 0x8009392C are both zero, or when the stored mode already equals the
        // request.
        void SetCdMode(uint mode)
        {
            c.A0 = 0x80090000; // lui A0, 0x8009
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var a0 = c.A0; c.A0 = c.A0 + 0x3930; // addiu A0, A0, 0x3930
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)14640), c.A0, a0);
            c.V1 = am.ReadU32(c.A0 + 0x0); // lw V1, 0x0(A0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            if (c.V1 != 0) // bnez V1
            {
                c.V0 = mode; // ori V0, Z0, mode
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = mode; // ori V0, Z0, mode
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80090000; // lui V0, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 + 0x392C); // lw V0, 0x392C(V0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14636, c.V0);
                if (c.V0 == 0) // beqz V0
                {
                    c.V0 = mode; // ori V0, Z0, mode
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = mode; // ori V0, Z0, mode
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The write is skipped when the value is unchanged, so an equal mode never touches
            // memory.
            if (c.V1 != c.V0) // beq V1, V0
            {
                am.WriteU32(c.A0 + 0x0, c.V0); // sw V0, 0x0(A0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            }
        }

        // Refreshes drive state from the status word at 0x8009371C (address kept in V1). Its bit
        // 0x10 selects between finishing a pending read and settling the stored mode.
        void UpdateCdStatus()
        {
            c.V1 = 0x80090000; // lui V1, 0x8009
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var v13 = c.V1; c.V1 = c.V1 + 0x371C; // addiu V1, V1, 0x371C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)14108), c.V1, v13);
            c.V0 = am.ReadU32(c.V1 + 0x0); // lw V0, 0x0(V1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            var v02 = c.V0; c.V0 = c.V0 & 0x10; // andi V0, V0, 0x00000010
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)16), c.V0, v02);
            if (c.V0 != 0) // bnez V0
            {
                c.V0 = 0x80090000; // lui V0, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Signed halfword at 0x800921C0. It is sign-extended, so negative values stay
                // negative through the negation and shift below.
                c.V0 = (uint)(short)am.ReadU16(c.V0 + 0x21C0); // lh V0, 0x21C0(V0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8640, c.V0);
                // A zero halfword only replaces the status with 0x40. Negating zero here has no
                // effect on any stored value.
                if (c.V0 == 0) // beqz V0
                {
                    uint zero = 0x0; var v14 = c.V0; c.V0 = zero - v14; // subu V0, Z0, V0
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero, v14);
                }
                else
                {
                    uint zero1 = 0x0; var v15 = c.V0; c.V0 = zero1 - v15; // subu V0, Z0, V0
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero1, v15);
                    // Arithmetic shift of the negated value, which rounds toward minus infinity. A
                    // halfword of 80 gives -80 >> 3 = -10. A halfword of 3 gives -3 >> 3 = -1, not
                    // 0.
                    var v16 = c.V0; c.V0 = (uint)((int)c.V0 >> 3); // sra V0, V0, 3
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, v16);
                    c.At = 0x80090000; // lui AT, 0x8009
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 0x24D8, c.V0); // sw V0, 0x24D8(AT)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 9432, c.V0);
                    c.V0 = 0x9; // ori V0, Z0, 0x0009
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80090000; // lui AT, 0x8009
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // Sets 0x8009392C to 9 and clears 0x80092480 before the status word changes to
                    // 0x200. Both writes happen on this path regardless of their earlier values.
                    am.WriteU32(c.At + 0x392C, c.V0); // sw V0, 0x392C(AT)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 14636, c.V0);
                    c.V0 = 0x200; // ori V0, Z0, 0x0200
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80090000; // lui AT, 0x8009
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 0x2480, 0x0); // sw Z0, 0x2480(AT)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 9344, 0x0);
                    am.WriteU32(c.V1 + 0x0, c.V0); // sw V0, 0x0(V1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    return;
                }
                c.V0 = 0x40; // ori V0, Z0, 0x0040
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                am.WriteU32(c.V1 + 0x0, c.V0); // sw V0, 0x0(V1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                return;
            }
            c.V1 = 0x80090000; // lui V1, 0x8009
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = am.ReadU32(c.V1 + 0x3930); // lw V1, 0x3930(V1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 14640, c.V1);
            // With status bit 0x10 clear, the stored mode at 0x80093930 is examined. If both it
            // and 0x8009392C are zero, nothing is written.
            if (c.V1 != 0) // bnez V1
            {
                c.V0 = 0x4; // ori V0, Z0, 0x0004
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x4; // ori V0, Z0, 0x0004
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80090000; // lui V0, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 + 0x392C); // lw V0, 0x392C(V0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14636, c.V0);
                if (c.V0 == 0) // beqz V0
                {
                    c.V0 = 0x4; // ori V0, Z0, 0x0004
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 0x4; // ori V0, Z0, 0x0004
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // A stored mode of 4 or 2 is left unchanged. Any other nonzero stored mode, or a zero
            // mode while 0x8009392C is nonzero, is forced to 2.
            if (c.V1 == c.V0) // beq V1, V0
            {
                c.V0 = 0x2; // ori V0, Z0, 0x0002
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 0x2; // ori V0, Z0, 0x0002
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) // beq V1, V0
            {
                return;
            }
            c.At = 0x80090000; // lui AT, 0x8009
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            am.WriteU32(c.At + 0x3930, c.V0); // sw V0, 0x3930(AT)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 14640, c.V0);
        }

        // Sends two drive commands through CdControlB. The first uses the command in A0 set by the
        // caller, with the one-byte parameter 0xC8 at SP+16. The second is command 0xD, with the
        // two parameter bytes at SP+32. The caller's index in S0 is read after the first call, so
        // that call must leave S0 intact.
        void SendModeAndFilter(uint firstReturn, uint secondReturn)
        {
            var sp5 = c.SP; c.A1 = c.SP + 16; // addiu A1, SP, 0x0010
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, sp5);
            c.A2 = 0x0; // move A2, Z0
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 0xC8; // ori V0, Z0, 0x00C8
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            am.WriteU8(c.SP + 16, (byte)c.V0); // sb V0, 0x0010(SP)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
            // The return addresses are passed explicitly because each call site in the caller has
            // its own pair of return points.
            c.RA = firstReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_spyro.CdControlB_spyro(c, m);
            c.V1 = c.S0; // move V1, S0
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            c.V0 = 0x1; // ori V0, Z0, 0x0001
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Adding 7 before the arithmetic shift makes the division by 8 truncate toward zero
            // for negative S0. The byte at SP+33 then gets S0 minus the truncated multiple of 8.
            // For example, S0 = 13 gives 5, and S0 = -13 gives -5, stored as byte 0xFB.
            if ((int)c.S0 >= 0) // bgez S0
            {
                am.WriteU8(c.SP + 32, (byte)c.V0); // sb V0, 0x0020(SP)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.V0);
            }
            else
            {
                am.WriteU8(c.SP + 32, (byte)c.V0); // sb V0, 0x0020(SP)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.V0);
                var s0b = c.S0; c.V1 = c.S0 + 0x7; // addiu V1, S0, 0x0007
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, unchecked((short)7), c.V1, s0b);
            }
            c.A0 = 0xD; // ori A0, Z0, 0x000D
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var sp6 = c.SP; c.A1 = c.SP + 32; // addiu A1, SP, 0x0020
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, sp6);
            c.A2 = 0x0; // move A2, Z0
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            var v11 = c.V1; c.V0 = (uint)((int)c.V1 >> 3); // sra V0, V1, 3
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, v11);
            var v03 = c.V0; c.V0 = c.V0 << 3; // sll V0, V0, 3
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, v03);
            var s0c = c.S0; var v04 = c.V0; c.V0 = s0c - v04; // subu V0, S0, V0
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, s0c, v04);
            am.WriteU8(c.SP + 33, (byte)c.V0); // sb V0, 0x0021(SP)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 33, c.V0);
            c.RA = secondReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_spyro.CdControlB_spyro(c, m);
        }

        // Converts the value in A0 into the position buffer that S0 points to (SP+24) with
        // CdIntToPos. It then issues command 0x1B through CdControlB with that buffer and a null
        // result pointer. V0 from that call picks the outcome.
        void StartRead(uint firstReturn, uint secondReturn)
        {
            c.A1 = c.S0; // move A1, S0
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = firstReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_spyro.CdIntToPos_spyro(c, m);
            c.A0 = 0x1B; // ori A0, Z0, 0x001B
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = c.S0; // move A1, S0
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 0x0; // move A2, Z0
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = secondReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_spyro.CdControlB_spyro(c, m);
            // A nonzero result clears both mode words (0x8009392C and 0x80093930), sets the status
            // word to 0x10, and records timing values. A zero result keeps the requested mode in
            // 0x80093930, so a later call can act on it.
            if (c.V0 != 0) // bnez V0
            {
                c.V0 = 0x80090000; // lui V0, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 + 0x24CC); // lw V0, 0x24CC(V0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9420, c.V0);
                c.A0 = 0x80090000; // lui A0, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = (uint)(short)am.ReadU16(c.A0 + 0x21C0); // lh A0, 0x21C0(A0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 8640, c.A0);
                c.V1 = 0x10; // ori V1, Z0, 0x0010
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 0x80090000; // lui AT, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                am.WriteU32(c.At + 0x392C, 0x0); // sw Z0, 0x392C(AT)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 14636, 0x0);
                c.At = 0x80090000; // lui AT, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                am.WriteU32(c.At + 0x3930, 0x0); // sw Z0, 0x3930(AT)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 14640, 0x0);
                // S2 still holds 0x8009371C from the prologue, so this writes the shared status
                // word. Nothing between the prologue and this point may reuse S2.
                am.WriteU32(c.S2 + 0x0, c.V1); // sw V1, 0x0(S2)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                c.At = 0x80090000; // lui AT, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Copies the word at 0x800924CC into 0x80092480. The difference from the halfword
                // at 0x800921C0, divided by 8 with an arithmetic shift, goes to 0x800924D8. For
                // example, 100 and 20 give (100 - 20) >> 3 = 10.
                am.WriteU32(c.At + 0x2480, c.V0); // sw V0, 0x2480(AT)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 9344, c.V0);
                var v05 = c.V0; var a0b = c.A0; c.V0 = v05 - a0b; // subu V0, V0, A0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, v05, a0b);
                var v06 = c.V0; c.V0 = (uint)((int)c.V0 >> 3); // sra V0, V0, 3
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, v06);
                c.At = 0x80090000; // lui AT, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                am.WriteU32(c.At + 0x24D8, c.V0); // sw V0, 0x24D8(AT)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 9432, c.V0);
            }
            else
            {
                c.At = 0x80090000; // lui AT, 0x8009
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                am.WriteU32(c.At + 0x3930, c.S1); // sw S1, 0x3930(AT)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 14640, c.S1);
            }
        }
    }
}
