using System.Runtime.CompilerServices;
using Context = RecompOne.Runtime.Context;
using Memory = RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A704(Context.CpuContext c, Memory.IMemory m)
        {
            // Every guest load and store in this routine goes through the PlayStation memory view,
            // so the interface argument must be that type or the cast throws.
            var ps = (Memory.PSMemory)m;

            {
                // Opens a 48-byte frame. Offsets 16 to 25 hold CD position and parameter buffers
                // for the drive calls, and 32 to 40 hold saved S0, S1 and RA. Lines 755 to 757
                // must undo exactly this amount.
                var t = c.SP;
                c.SP = c.SP - (48);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)-48, c.SP, t); // addiu $sp, $sp, -0x30
            }

            // Arguments for CdSync: A0 = 1 and A1 = 0x80070000 + 0x3924 = 0x80073924. The drive
            // status it returns in V0 is copied into S0 and used later to test for status 2 and
            // status 5.
            c.A0 = (1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x1
            c.A1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1); // lui $a1, 0x8008
            {
                var old_val = c.A1;
                c.A1 = (uint)((int)c.A1 + (short)(14628));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, (short)14628, c.A1, old_val); // addiu $a1, $a1, 0x3924
            }

            ps.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 40, c.RA); // sw $ra, 0x28($sp)
            ps.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 36, c.S1); // sw $s1, 0x24($sp)
            ps.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 32, c.S0); // sw $s0, 0x20($sp)
            // RA is loaded with the guest return address before every call, as a real jal would
            // do. Callees and the check at line 717 compare against this value, so it must match
            // the address in the trailing comment.
            c.RA = (2147657508);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A724
            Crash_Bandicoot_3_Warped_spyro.CdSync_spyro(c, m);
            c.V1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
            // Reads the pending command word at 0x8007392C. Zero means no command is in flight,
            // and only then does execution reach line 155. Values 8 and 9 wait for drive status 2,
            // 27 marks a finished seek, and any other value goes straight to L1.
            c.V1 = ps.ReadU32(c.V1 + (14636));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + (14636), c.V1); // lw $v1, 0x392C($v1)
            // Both arms copy the CdSync result into S0. The branch only decides whether the
            // pending-command checks below run.
            if (c.V1 == (0))
            {
                c.S0 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 2, c.S0); // move $s0, $v0
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 2, c.S0); // move $s0, $v0
                {
                    var old_val = c.V1;
                    c.V0 = (uint)((c.V1 < (8))?1:0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)8, c.V0, old_val); // sltiu $v0, $v1, 0x8
                }

                // Values below 8 jump to L1. The sltiu 10 result is only kept for Pgxp tracking
                // and is not used on that path.
                if (c.V0 != (0))
                {
                    {
                        var old_val = c.V1;
                        c.V0 = (uint)((c.V1 < (10))?1:0);
                        if (!Pgxp.Pgxp.CpuTracking) goto L1;
                        Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)10, c.V0, old_val); // sltiu $v0, $v1, 0xA
                        goto L1;
                    }
                }
                else
                {
                    {
                        var old_val = c.V1;
                        c.V0 = (uint)((c.V1 < (10))?1:0);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)10, c.V0, old_val); // sltiu $v0, $v1, 0xA
                    }

                    // The pending value is 8 or 9. It is cleared only once flag bit 0x200 is clear
                    // and the drive reported status 2. The flags word is then replaced with 0x40,
                    // which drops every other bit.
                    if (c.V0 != (0))
                    {
                        c.V0 = (27);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x1B
                    }
                    else
                    {
                        c.V0 = (27);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x1B
                        // A pending value of 27 is treated as done at once. The flags word becomes
                        // 0x10, which the test at line 191 then sees.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (16);
                            if (!Pgxp.Pgxp.CpuTracking) goto L0;
                            Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x10
                            goto L0;
                        }
                        else
                        {
                            c.V0 = (16);
                            if (!Pgxp.Pgxp.CpuTracking) goto L1;
                            Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x10
                            goto L1;
                        }
                    }

                    c.V0 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                    c.V0 = ps.ReadU32(c.V0 + (14108));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14108), c.V0); // lw $v0, 0x371C($v0)
                    {
                        var old_val = c.V0;
                        c.V0 = c.V0 & (512);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, (ushort)512, c.V0, old_val); // andi $v0, $v0, 0x200
                    }

                    if (c.V0 != (0))
                    {
                        c.V0 = (2);
                        if (!Pgxp.Pgxp.CpuTracking) goto L1;
                        Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x2
                        goto L1;
                    }
                    else
                    {
                        c.V0 = (2);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x2
                        if (c.S0 != c.V0)
                        {
                            c.V0 = (64);
                            if (!Pgxp.Pgxp.CpuTracking) goto L1;
                            Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x40
                            goto L1;
                        }
                        else
                        {
                            c.V0 = (64);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x40
                        }
                    }

                    // Shared exit for a finished pending command. It replaces the whole flags word
                    // at 0x8007371C and clears the pending word at 0x8007392C, so the next frame
                    // starts with no command in flight.
                    L0:
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (14108), c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At + 14108, c.V0); // sw $v0, 0x371C($at)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (14636), 0);
                    if (!Pgxp.Pgxp.CpuTracking) goto L1;
                    Pgxp.PgxpCpu.Sw(0, c.At + 14636, 0); // sw $zero, 0x392C($at)
                    goto L1;
                }
            }

            c.A1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1); // lui $a1, 0x8008
            // A nonzero word at 0x80073930 is a one-shot request. func_80053A00 gets the current
            // track index from 0x80073718, and the request is cleared afterwards so it fires only
            // once.
            c.A1 = ps.ReadU32(c.A1 + (14640));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.A1 + (14640), c.A1); // lw $a1, 0x3930($a1)
            if (c.A1 != (0))
            {
                c.A0 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8008
                c.A0 = ps.ReadU32(c.A0 + (14104));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.A0 + (14104), c.A0); // lw $a0, 0x3718($a0)
                c.RA = (2147657656);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A7B8
                Crash_Bandicoot_3_Warped_spyro.func_80053A00(c, m);
                c.At = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                ps.WriteU32(c.At + (14640), 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.At + 14640, 0); // sw $zero, 0x3930($at)
            }

            L1:
            c.S1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(17, c.S1); // lui $s1, 0x8008
            {
                var old_val = c.S1;
                c.S1 = (uint)((int)c.S1 + (short)(14108));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, (short)14108, c.S1, old_val); // addiu $s1, $s1, 0x371C
            }

            c.V0 = ps.ReadU32(c.S1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1, c.V0); // lw $v0, 0x0($s1)
            {
                var old_val = c.V0;
                c.V0 = c.V0 & (16);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, (ushort)16, c.V0, old_val); // andi $v0, $v0, 0x10
            }

            // Track handling runs from line 281 when flag bit 0x10 is clear, or when it is set and
            // the drive status is 2. A set bit with status 5 re-seeks to the start of the track.
            // Any other status skips all CD work and goes to L2.
            if (c.V0 == (0))
            {
                c.V0 = (2);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x2
            }
            else
            {
                c.V0 = (2);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x2
                if (c.S0 == c.V0)
                {
                    c.V0 = (5);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x5
                }
                else
                {
                    c.V0 = (5);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x5
                    if (c.S0 != c.V0)
                    {
                        goto L2;
                    }

                    // Track table at 0x80073720 uses 8-byte entries: the start sector is at +0 and
                    // the end sector at +4. The index is shifted left 3, so track 3 starts at
                    // 0x80073738.
                    c.V0 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                    c.V0 = ps.ReadU32(c.V0 + (14104));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14104), c.V0); // lw $v0, 0x3718($v0)
                    {
                        var old_val = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, old_val); // sll $v0, $v0, 3
                    }

                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    uint posTable = c.At;
                    uint posIndex = c.V0;
                    c.At = (uint)((uint)posTable + (uint)posIndex);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, posTable, posIndex); // addu $at, $at, $v0
                    c.A0 = ps.ReadU32(c.At + (14112));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.At + (14112), c.A0); // lw $a0, 0x3720($at)
                    uint oldSpPos = c.SP;
                    c.A1 = (uint)((int)c.SP + (short)(16));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, oldSpPos); // addiu $a1, $sp, 0x10
                    c.RA = (2147657744);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A810
                    // The start sector becomes a BCD position in the sp+16 buffer, then command 27
                    // is sent with that buffer. Setting the pending word to 27 lets lines 90 to 95
                    // acknowledge it on a later frame.
                    Crash_Bandicoot_3_Warped_spyro.CdIntToPos_spyro(c, m);
                    c.A0 = (27);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x1B
                    uint oldSpCmd = c.SP;
                    c.A1 = (uint)((int)c.SP + (short)(16));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, oldSpCmd); // addiu $a1, $sp, 0x10
                    c.A2 = (0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                    c.RA = (2147657760);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A820
                    Crash_Bandicoot_3_Warped_spyro.CdControl_spyro(c, m);
                    c.V0 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                    c.V0 = ps.ReadU32(c.V0 + (14104));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14104), c.V0); // lw $v0, 0x3718($v0)
                    c.V1 = (27);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1); // li $v1, 0x1B
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (14636), c.V1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.At + 14636, c.V1); // sw $v1, 0x392C($at)
                    {
                        var old_val = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, old_val); // sll $v0, $v0, 3
                    }

                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    uint endTable = c.At;
                    uint endIndex = c.V0;
                    c.At = (uint)((uint)endTable + (uint)endIndex);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, endTable, endIndex); // addu $at, $at, $v0
                    c.V0 = ps.ReadU32(c.At + (14112));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.At + (14112), c.V0); // lw $v0, 0x3720($at)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    // The stored current position is reset to the track start. The end check at
                    // line 301 then compares the new track against its own start rather than the
                    // old position.
                    ps.WriteU32(c.At + (14624), c.V0);
                    if (!Pgxp.Pgxp.CpuTracking) goto L2;
                    Pgxp.PgxpCpu.Sw(2, c.At + 14624, c.V0); // sw $v0, 0x3920($at)
                    goto L2;
                }
            }

            c.V0 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
            c.V0 = ps.ReadU32(c.V0 + (14104));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14104), c.V0); // lw $v0, 0x3718($v0)
            c.V1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
            c.V1 = ps.ReadU32(c.V1 + (14624));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + (14624), c.V1); // lw $v1, 0x3920($v1)
            {
                var old_val = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, old_val); // sll $v0, $v0, 3
            }

            c.At = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
            uint limitTable = c.At;
            uint limitIndex = c.V0;
            c.At = (uint)((uint)limitTable + (uint)limitIndex);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, limitTable, limitIndex); // addu $at, $at, $v0
            // Reads the end sector of the current track (entry +4) and compares it unsigned
            // against the current position at 0x80073920. The true branch, meaning end < position,
            // handles a track that has played past its end.
            c.V0 = ps.ReadU32(c.At + (14116));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.At + (14116), c.V0); // lw $v0, 0x3724($at)
            {
                var lhs = c.V0;
                var rhs = c.V1;
                c.V0 = (uint)((lhs < rhs)?1:0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); // sltu $v0, $v0, $v1
            }

            if (c.V0 != (0))
            {
                c.V1 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
                // Random reselection happens only when the deadline at 0x80073934 is below the
                // counter at 0x8006F8E0 (0x80070000 − 0x720). Otherwise the same track restarts
                // from its start.
                c.V1 = ps.ReadU32(c.V1 - (1824));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 - 1824, c.V1); // lw $v1, -0x720($v1)
                c.V0 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                c.V0 = ps.ReadU32(c.V0 + (14644));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14644), c.V0); // lw $v0, 0x3934($v0)
                {
                    var lhs = c.V0;
                    var rhs = c.V1;
                    c.V0 = (uint)((lhs < rhs)?1:0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); // sltu $v0, $v0, $v1
                }

                if (c.V0 != (0))
                {
                    c.RA = (2147657900);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A8AC
                    Crash_Bandicoot_3_Warped_spyro.rand(c, m);
                    // Divides by 3 without a divide instruction. HI from the signed product with
                    // 0x55555556, minus the sign of the rand value, gives the quotient. For
                    // example, with rand = 7: HI = 2, sign = 0, quotient = 2, remainder 7 − 6 = 1.
                    // For non-negative rand the remainder is 0 to 2.
                    c.V1 = (1431633920);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x5555
                    uint oriOld = c.V1;
                    c.V1 = c.V1 | (21846);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(3, 3, (ushort)21846, c.V1, oriOld); // ori $v1, $v1, 0x5556
                    {
                        var lhs = c.V0;
                        var rhs = c.V1;
                        long result = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)result;
                        c.HI = (uint)(result >> 32);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); // mult $v0, $v1
                    }

                    c.V1 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
                    // The row index from 0x8006F96C is multiplied by 12 (x·2 + x, then ·4) for
                    // 3-word rows starting at 0x80068F4C. Row 2 with remainder 1 reads 0x80068F4C
                    // + 24 + 4.
                    c.V1 = ps.ReadU32(c.V1 - (1684));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 - 1684, c.V1); // lw $v1, -0x694($v1)
                    c.A0 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8008
                    uint baseHi = c.A0;
                    c.A0 = (uint)((int)c.A0 + (short)(-28852));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, (short)-28852, c.A0, baseHi); // addiu $a0, $a0, -0x70B4
                    uint rowIn = c.V1;
                    c.A1 = (c.V1 << 1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(5, 3, 1, c.A1, rowIn); // sll $a1, $v1, 1
                    uint rowTimes2 = c.A1;
                    uint rowOnce = c.V1;
                    c.A1 = (uint)((uint)rowTimes2 + (uint)rowOnce);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(5, 5, 3, c.A1, rowTimes2, rowOnce); // addu $a1, $a1, $v1
                    uint rowTimes3 = c.A1;
                    c.A1 = (c.A1 << 2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(5, 5, 2, c.A1, rowTimes3); // sll $a1, $a1, 2
                    uint rowOffset = c.A1;
                    uint rowTable = c.A0;
                    c.A1 = (uint)((uint)rowOffset + (uint)rowTable);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(5, 5, 4, c.A1, rowOffset, rowTable); // addu $a1, $a1, $a0
                    c.A0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(4, 2, 31, c.A0, c.V0); // sra $a0, $v0, 31
                    c.A3 = (uint)c.HI;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI); // mfhi $a3
                    uint quotHi = c.A3;
                    uint randSign = c.A0;
                    c.A0 = (uint)((uint)quotHi - (uint)randSign);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(4, 7, 4, c.A0, quotHi, randSign); // subu $a0, $a3, $a0
                    uint quotient = c.A0;
                    c.V1 = (c.A0 << 1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, quotient); // sll $v1, $a0, 1
                    uint quotTimes2 = c.V1;
                    uint quotOnce = c.A0;
                    c.V1 = (uint)((uint)quotTimes2 + (uint)quotOnce);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, quotTimes2, quotOnce); // addu $v1, $v1, $a0
                    uint randValue = c.V0;
                    uint quotTimes3 = c.V1;
                    c.V0 = (uint)((uint)randValue - (uint)quotTimes3);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, randValue, quotTimes3); // subu $v0, $v0, $v1
                    uint remainder = c.V0;
                    c.V0 = (c.V0 << 2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, remainder); // sll $v0, $v0, 2
                    uint colOffset = c.V0;
                    uint rowAddr = c.A1;
                    c.V0 = (uint)((uint)colOffset + (uint)rowAddr);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, colOffset, rowAddr); // addu $v0, $v0, $a1
                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0, c.V0); // lw $v0, 0x0($v0)
                    c.V1 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
                    c.V1 = ps.ReadU32(c.V1 - (1824));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 - 1824, c.V1); // lw $v1, -0x720($v1)
                    uint entryIndex = c.V0;
                    c.V0 = (c.V0 << 2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, entryIndex); // sll $v0, $v0, 2
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    uint entryTable = c.At;
                    uint entryOffset = c.V0;
                    c.At = (uint)((uint)entryTable + (uint)entryOffset);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, entryTable, entryOffset); // addu $at, $at, $v0
                    // The chosen row entry is itself an index into a word table at 0x80068E8C
                    // (0x80070000 − 0x7174). The word read there becomes the new track index
                    // stored at 0x80073718.
                    c.V0 = ps.ReadU32(c.At - (29044));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.At - 29044, c.V0); // lw $v0, -0x7174($at)
                    uint oldTimer = c.V1;
                    // The next random pick is held off until the counter passes its current value
                    // plus 28800. The deadline is stored before the track index.
                    c.V1 = (uint)((int)c.V1 + (short)(28800));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)28800, c.V1, oldTimer); // addiu $v1, $v1, 0x7080
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (14644), c.V1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.At + 14644, c.V1); // sw $v1, 0x3934($at)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (14104), c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At + 14104, c.V0); // sw $v0, 0x3718($at)
                }

                // Reached both after a random pick and when the same track is replayed. The start
                // sector is loaded from the track table and becomes the current position.
                c.V0 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                c.V0 = ps.ReadU32(c.V0 + (14104));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14104), c.V0); // lw $v0, 0x3718($v0)
                uint trackIndex = c.V0;
                c.V0 = (c.V0 << 3);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, trackIndex); // sll $v0, $v0, 3
                c.At = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                uint startTable = c.At;
                uint startOffset = c.V0;
                c.At = (uint)((uint)startTable + (uint)startOffset);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, startTable, startOffset); // addu $at, $at, $v0
                c.A0 = ps.ReadU32(c.At + (14112));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.At + (14112), c.A0); // lw $a0, 0x3720($at)
                c.At = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                ps.WriteU32(c.At + (14624), c.A0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.At + 14624, c.A0); // sw $a0, 0x3920($at)
                uint posSp = c.SP;
                c.A1 = (uint)((int)c.SP + (short)(16));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, posSp); // addiu $a1, $sp, 0x10
                c.RA = (2147658068);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A954
                Crash_Bandicoot_3_Warped_spyro.CdIntToPos_spyro(c, m);
                // Command 13 takes a 2-byte parameter at sp+24: a 1, then the low 3 bits of the
                // track index. For example, track 10 gives the bytes 1, 2. These bytes must be
                // written before CdControlB reads them.
                c.A0 = (13);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0xD
                uint paramSp = c.SP;
                c.A1 = (uint)((int)c.SP + (short)(24));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, (short)24, c.A1, paramSp); // addiu $a1, $sp, 0x18
                c.A2 = (0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                c.V0 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8008
                c.V0 = ps.ReadU32(c.V0 + (14104));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + (14104), c.V0); // lw $v0, 0x3718($v0)
                c.V1 = (1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1); // li $v1, 0x1
                ps.WriteU8(c.SP + (24), (byte)c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 24, c.V1); // sb $v1, 0x18($sp)
                {
                    var old_val = c.V0;
                    c.V0 = c.V0 & (7);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old_val); // andi $v0, $v0, 0x7
                }

                ps.WriteU8(c.SP + (25), (byte)c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 25, c.V0); // sb $v0, 0x19($sp)
                c.RA = (2147658108);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A97C
                Crash_Bandicoot_3_Warped_spyro.CdControlB_spyro(c, m);
                // After CdControlB returns, command 27 is sent with the sp+16 position filled at
                // line 449. Unlike line 247, this path does not set the pending word.
                c.A0 = (27);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x1B
                uint cmdSp = c.SP;
                c.A1 = (uint)((int)c.SP + (short)(16));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, cmdSp); // addiu $a1, $sp, 0x10
                c.A2 = (0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                c.RA = (2147658124);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A98C
                Crash_Bandicoot_3_Warped_spyro.CdControl_spyro(c, m);
            }
            else
            {
                c.RA = (2147658140);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A99C
                // While the track is still within its end, the current position is refreshed only
                // when the last command was 17. It comes from the buffer at 0x80073929, and only
                // positive results are stored, so 0 or a failed conversion keeps the old value.
                Crash_Bandicoot_3_Warped_spyro.CdLastCom_spyro(c, m);
                c.V1 = (17);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1); // li $v1, 0x11
                if (c.V0 != c.V1)
                {
                    c.A0 = (17);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x11
                }
                else
                {
                    c.A0 = (17);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x11
                    uint oldS1 = c.S1;
                    c.A0 = (uint)((int)c.S1 + (short)(525));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 17, (short)525, c.A0, oldS1); // addiu $a0, $s1, 0x20D
                    c.RA = (2147658160);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A9B0
                    Crash_Bandicoot_3_Warped_spyro.CdPosToInt_spyro(c, m);
                    {
                        var position = c.V0;
                        if ((int)position <= 0)
                        {
                            c.A0 = (17);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x11
                        }
                        else
                        {
                            c.A0 = (17);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0); // li $a0, 0x11
                            c.At = (2147942400);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                            ps.WriteU32(c.At + (14624), c.V0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At + 14624, c.V0); // sw $v0, 0x3920($at)
                        }
                    }
                }

                // Command 17 is issued every frame on this path, whether or not the position was
                // updated. The A0 value of 17 is set in every branch above for this call.
                c.A1 = (0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1); // move $a1, $zero
                c.RA = (2147658184);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002A9C8
                Crash_Bandicoot_3_Warped_spyro.CdControlF_spyro(c, m);
            }

            L2:
            c.A1 = (2147942400);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1); // lui $a1, 0x8008
            uint regionBase = c.A1;
            c.A1 = (uint)((int)c.A1 + (short)(9344));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, (short)9344, c.A1, regionBase); // addiu $a1, $a1, 0x2480
            c.A0 = ps.ReadU32(c.A1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.A1, c.A0); // lw $a0, 0x0($a1)
            if ((int)c.A0 >= 0)
            {
                c.V1 = (uint)(int)(short)ps.ReadU16(c.A1 - 704);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, c.A1 - 704, c.V1); // lh $v1, -0x2C0($a1)
                c.V0 = ps.ReadU32(c.A1 + (88));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 88, c.V0); // lw $v0, 0x58($a1)
                // A non-negative step fades upward. While current + step is still below the
                // target, only the level is stored (L5). Otherwise the level snaps to the target,
                // the step is cleared and the target is reset to −1.
                if ((int)c.V0 >= 0)
                {
                    uint sumLeft = c.V1;
                    uint sumRight = c.V0;
                    c.V1 = (uint)((uint)sumLeft + (uint)sumRight);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, sumLeft, sumRight); // addu $v1, $v1, $v0
                }
                else
                {
                    // A negative step fades downward. While the target is below current + step,
                    // the level is stored (L5). Reaching or passing the target ends the fade.
                    uint adjLeft = c.V1;
                    uint adjRight = c.V0;
                    c.V1 = (uint)((uint)adjLeft + (uint)adjRight);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, adjLeft, adjRight); // addu $v1, $v1, $v0
                    var slotPos = c.A0;
                    var slotLimit = c.V1;
                    c.V0 = (uint)((((int)slotPos < (int)slotLimit))?1:0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, slotPos, slotLimit); // slt $v0, $a0, $v1
                    if (c.V0 != (0))
                    {
                        goto L5;
                    }

                    // A fade that ends at target 0 also resolves a pending CD command. Values 8 or
                    // 9 are sent again as a command and the flags become 0x100. A value of 27 sets
                    // the flags to 0x10. Other values only end the fade.
                    if (c.A0 == (0))
                    {
                        c.A0 = (2147942400);
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8008
                        c.A0 = ps.ReadU32(c.A0 + (14636));
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.A0 + (14636), c.A0); // lw $a0, 0x392C($a0)
                        {
                            var old_val = c.A0;
                            c.V0 = (uint)((old_val < (8))?1:0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 4, (ushort)8, c.V0, old_val); // sltiu $v0, $a0, 0x8
                        }

                        if (c.V0 != (0))
                        {
                            var old_val = c.A0;
                            c.V0 = (uint)((old_val < (10))?1:0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 4, (ushort)10, c.V0, old_val); // sltiu $v0, $a0, 0xA
                        }
                        else
                        {
                            {
                                var old_val = c.A0;
                                c.V0 = (uint)((old_val < (10))?1:0);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 4, (ushort)10, c.V0, old_val); // sltiu $v0, $a0, 0xA
                            }

                            if (c.V0 != (0))
                            {
                                c.V0 = (27);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x1B
                            }
                            else
                            {
                                c.V0 = (27);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x1B
                                if (c.A0 == c.V0)
                                {
                                    c.V0 = (16);
                                    if (!Pgxp.Pgxp.CpuTracking) goto L3;
                                    Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x10
                                    goto L3;
                                }
                                else
                                {
                                    c.V0 = (16);
                                    if (!Pgxp.Pgxp.CpuTracking) goto L4;
                                    Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x10
                                    goto L4;
                                }
                            }

                            {
                                var old_val = c.A0;
                                // The pending value is masked to one byte because that is the
                                // CdControl command width. No parameter buffer and no result
                                // buffer are passed.
                                c.A0 = c.A0 & (255);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(4, 4, (ushort)255, c.A0, old_val); // andi $a0, $a0, 0xFF
                            }

                            c.A1 = (0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1); // move $a1, $zero
                            c.A2 = (0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                            c.RA = (2147658312);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002AA48
                            Crash_Bandicoot_3_Warped_spyro.CdControl_spyro(c, m);
                            c.V0 = (256);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x100

                            L3:
                            c.At = (2147942400);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                            ps.WriteU32(c.At + (14108), c.V0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At + 14108, c.V0); // sw $v0, 0x371C($at)
                        }
                    }

                    L4:
                    c.V1 = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
                    c.V1 = ps.ReadU32(c.V1 + (9344));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + 9344, c.V1); // lw $v1, 0x2480($v1)
                    c.V0 = uint.MaxValue;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, -0x1
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (9432), 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.At + 9432, 0); // sw $zero, 0x24D8($at)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU32(c.At + (9344), c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At + 9344, c.V0); // sw $v0, 0x2480($at)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU16(c.At + (8640), (ushort)c.V1);
                    if (!Pgxp.Pgxp.CpuTracking) goto L6;
                    Pgxp.PgxpCpu.Sh(3, c.At + 8640, c.V1); // sh $v1, 0x21C0($at)
                    goto L6;
                }

                var cursor = c.V1;
                var target = c.A0;
                c.V0 = (uint)((((int)cursor < (int)target))?1:0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, cursor, target); // slt $v0, $v1, $a0
                if (c.V0 != (0))
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, -0x1
                }
                else
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, -0x1
                    // The step must be zeroed before the target is set to −1. Otherwise a later
                    // frame could keep applying the old step without a target to stop at.
                    ps.WriteU32(c.A1 + (88), 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 88, 0); // sw $zero, 0x58($a1)
                    ps.WriteU16(c.A1 - 704, (ushort)c.A0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(4, c.A1 - 704, c.A0); // sh $a0, -0x2C0($a1)
                    c.At = (2147942400);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                    ps.WriteU16(c.At + (8642), (ushort)c.A0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(4, c.At + 8642, c.A0); // sh $a0, 0x21C2($at)
                    ps.WriteU32(c.A1, c.V0);
                    if (!Pgxp.Pgxp.CpuTracking) goto L7;
                    Pgxp.PgxpCpu.Sw(2, c.A1, c.V0); // sw $v0, 0x0($a1)
                    goto L7;
                }

                L5:
                ps.WriteU16(c.A1 - 704, (ushort)c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, c.A1 - 704, c.V1); // sh $v1, -0x2C0($a1)
                L6:
                c.At = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At); // lui $at, 0x8008
                ps.WriteU16(c.At + (8642), (ushort)c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, c.At + 8642, c.V1); // sh $v1, 0x21C2($at)
                // Every path that changed the level ends here. It writes 0xC0 to 0x800721B0 and
                // then calls func_80058E18.
                L7:
                c.A0 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8008
                uint oldA0 = c.A0;
                c.A0 = (uint)((int)c.A0 + (short)(8624));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, (short)8624, c.A0, oldA0); // addiu $a0, $a0, 0x21B0
                c.V0 = (192);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0xC0
                ps.WriteU32(c.A0, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0, c.V0); // sw $v0, 0x0($a0)
                c.RA = (2147658436);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); // li $ra, 0x8002AAC4
                func_80058E18(c, m);
                // If the callee changed RA, the guest did a non-local exit. Returning here skips
                // the epilogue, leaving the frame and saved registers to whatever took control.
                if (c.RA != 2147658436) return;
            }
            else
            {
                // No fade is active. A set bit 0x200 in the flags word is replaced by 0x100, and
                // all other flag bits are discarded with it.
                c.V1 = (2147942400);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8008
                uint flagsBase = c.V1;
                c.V1 = (uint)((int)c.V1 + (short)(14108));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)14108, c.V1, flagsBase); // addiu $v1, $v1, 0x371C
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1, c.V0); // lw $v0, 0x0($v1)
                {
                    var old_val = c.V0;
                    c.V0 = c.V0 & (512);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, (ushort)512, c.V0, old_val); // andi $v0, $v0, 0x200
                }

                if (c.V0 == (0))
                {
                    c.V0 = (256);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x100
                }
                else
                {
                    c.V0 = (256);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0); // li $v0, 0x100
                    ps.WriteU32(c.V1, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.V1, c.V0); // sw $v0, 0x0($v1)
                }
            }

            // The epilogue restores the registers saved at lines 35 to 40 from the same offsets,
            // then releases the 48-byte frame.
            c.RA = ps.ReadU32(c.SP + 40);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 40, c.RA); // lw $ra, 0x28($sp)
            c.S1 = ps.ReadU32(c.SP + 36);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 36, c.S1); // lw $s1, 0x24($sp)
            c.S0 = ps.ReadU32(c.SP + 32);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 32, c.S0); // lw $s0, 0x20($sp)
            {
                var t = c.SP;
                c.SP = c.SP + (48);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, t); // addiu $sp, $sp, 0x30
            }
        }
    }

}
