using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Generated from func_80046FF4 @ 0x80046FF4 (bank 0, ROM 0x00046FF4).
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046FF4(CpuContext c, IMemory m)
    {
        PSMemory lifted_memory_view = (PSMemory)m;
        // 80046FF4: lui $a1, 0x8007
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // 80046FF8: addi $a1, $a1, 0x4ce6
        {
            // A1 stays 0x80074CE6 for the whole routine and is the only address used for reading
            // and writing the wrapping index byte.
            uint __pgxp_in = c.A1;
            c.A1 = unchecked(c.A1 + 0x4CE6u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x4CE6), c.A1, __pgxp_in);
        }
        // 80046FFC: lbu $v0, 0x0($a1)
        c.V0 = lifted_memory_view.ReadU8((c.A1 + 0u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80047000: addu $v1, $v0, $a0
        {
            uint __pgxp_rs = c.V0;
            uint __pgxp_rt = c.A0;
            // A0 is the caller-supplied step, added to the stored index byte; the sum is kept at
            // 32 bits in V1 so the wrap path can subtract 16 from it, e.g. 14 + 5 = 19, stored as
            // 3.
            c.V1 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, __pgxp_rs, __pgxp_rt);
        }
        // 80047004: andi $v0, $v1, 0xff
        {
            uint __pgxp_in = c.V1;
            c.V0 = c.V1 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)0xFF), c.V0, __pgxp_in);
        }
        // 80047008: sltiu $v0, $v0, 0x10
        {
            uint __pgxp_in = c.V0;
            // The 0x10 immediate is masked to 16 bits and compared unsigned, so V0 becomes 1 only
            // for a wrapped byte index 0..15; 16..255 takes the wrap path.
            c.V0 = (c.V0 < (0x10u & 0xFFFF)) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x10), c.V0, __pgxp_in);
        }
        // 8004700C: bnez $v0
        if ((c.V0 != 0u))
        {
            // 80047010: sb $v1, 0x0($a1)
            lifted_memory_view.WriteU8((c.A1 + 0u), (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A1 + 0u), c.V1);
            return;
        }
        {
            // 80047010: sb $v1, 0x0($a1)
            lifted_memory_view.WriteU8((c.A1 + 0u), (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A1 + 0u), c.V1);
            // addiu $v0, $v1, -16
            {
                uint __pgxp_in = c.V1;
                // The wrap subtracts 16 once only, so a step that leaves the sum at 32 or more
                // still stores a byte of 16 or more; e.g. 14 + 20 = 34 stores 18.
                c.V0 = unchecked(c.V1 - 0x10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFF0), c.V0, __pgxp_in);
            }
            // sb $v0, 0x0($a1)
            lifted_memory_view.WriteU8((c.A1 + 0u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A1 + 0u), c.V0);
            // lui $v1, 0x8007
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lbu $v1, 0x4ce3($v1)
            c.V1 = lifted_memory_view.ReadU8((c.V1 + 0x4CE3u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // lui $a0, 0x8007
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lbu $a0, 0x4cdd($a0)
            c.A0 = lifted_memory_view.ReadU8((c.A0 + 0x4CDDu));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // addiu $v0, $v1, 0x1
            {
                uint __pgxp_in = c.V1;
                // V0 is the old byte at 0x80074CE3 plus one; the old value goes to 0x80074CE2 and
                // the incremented one to 0x80074CE3.
                c.V0 = unchecked(c.V1 + 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x1), c.V0, __pgxp_in);
            }
            // lui $at, 0x8007
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sb $a0, 0x4cdc($at)
            lifted_memory_view.WriteU8((c.At + 0x4CDCu), (byte)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CDCu), c.A0);
            // sll $a0, $a0, 2
            {
                uint __pgxp_rt = c.A0;
                c.A0 = unchecked(c.A0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __pgxp_rt);
            }
            // lui $at, 0x8007
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sb $v1, 0x4ce2($at)
            lifted_memory_view.WriteU8((c.At + 0x4CE2u), (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE2u), c.V1);
            // lui $at, 0x8007
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sb $v0, 0x4ce3($at)
            lifted_memory_view.WriteU8((c.At + 0x4CE3u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE3u), c.V0);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // addu $at, $at, $a0
            {
                uint __pgxp_rs = c.At;
                uint __pgxp_rt = c.A0;
                c.At = unchecked(c.At + c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, __pgxp_rs, __pgxp_rt);
            }
            // lbu $v1, 0x6331($at)
            c.V1 = lifted_memory_view.ReadU8((c.At + 0x6331u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // andi $v0, $v0, 0xff
            {
                uint __pgxp_in = c.V0;
                // The increment is masked to a byte so it matches the unsigned byte read back from
                // the table, e.g. 255 + 1 compares as 0.
                c.V0 = c.V0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xFF), c.V0, __pgxp_in);
            }
            // bne $v0, $v1
            if ((c.V0 == c.V1))
            {
                // lui $at, 0x8006
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // addu $at, $at, $a0
                {
                    uint __pgxp_rs = c.At;
                    uint __pgxp_rt = c.A0;
                    c.At = unchecked(c.At + c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, __pgxp_rs, __pgxp_rt);
                }
                // lbu $v0, 0x6330($at)
                c.V0 = lifted_memory_view.ReadU8((c.At + 0x6330u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // lui $at, 0x8007
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // sb $v0, 0x4ce3($at)
                lifted_memory_view.WriteU8((c.At + 0x4CE3u), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE3u), c.V0);
            }
        }
        // jr $ra
        return;
    }

    // Generated from func_80047084 @ 0x80047084 (bank 0, ROM 0x00047084).
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047084(CpuContext c, IMemory m)
    {
        PSMemory lifted_memory_view = (PSMemory)m;
        // 80047084: lui $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80047088: lw $v0, 0x4d2c($v0)
        c.V0 = lifted_memory_view.ReadU32((c.V0 + 0x4D2Cu));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D2Cu, c.V0);
        // 8004708C: addiu $sp, $sp, -24
        {
            uint __pgxp_in = c.SP;
            c.SP = unchecked(c.SP - 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __pgxp_in);
        }
        // 80047090: bnez $v0
        // 80047094: sw $ra, 0x10($sp)
        lifted_memory_view.WriteU32((c.SP + 0x10u), (uint)(c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x10u), c.RA);
        if ((c.V0 == 0u))
        {
            // lui $v1, 0x8007
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lw $v1, 0x4ea8($v1)
            c.V1 = lifted_memory_view.ReadU32((c.V1 + 0x4EA8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4EA8u, c.V1);
            // lui $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, 0x4d34($v0)
            c.V0 = lifted_memory_view.ReadU32((c.V0 + 0x4D34u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D34u, c.V0);
            // bne $v1, $v0
            if ((c.V1 == c.V0))
            {
                // bnez $v1
                if ((c.V1 == 0u))
                {
                    // lui $v0, 0x8007
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lbu $v0, 0x4cd8($v0)
                    c.V0 = lifted_memory_view.ReadU8((c.V0 + 0x4CD8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // lui $v1, 0x8007
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lbu $v1, 0x4cde($v1)
                    c.V1 = lifted_memory_view.ReadU8((c.V1 + 0x4CDEu));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // lui $a0, 0x8007
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // lbu $a0, 0x4cd9($a0)
                    c.A0 = lifted_memory_view.ReadU8((c.A0 + 0x4CD9u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    // lui $a1, 0x8007
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // lbu $a1, 0x4cdf($a1)
                    c.A1 = lifted_memory_view.ReadU8((c.A1 + 0x4CDFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // lui $a2, 0x8007
                    c.A2 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    // lbu $a2, 0x4ce4($a2)
                    c.A2 = lifted_memory_view.ReadU8((c.A2 + 0x4CE4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    // lui $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb $v0, 0x4cdc($at)
                    lifted_memory_view.WriteU8((c.At + 0x4CDCu), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CDCu), c.V0);
                    // lui $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb $v1, 0x4ce2($at)
                    lifted_memory_view.WriteU8((c.At + 0x4CE2u), (byte)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE2u), c.V1);
                    // lui $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb $a0, 0x4cdd($at)
                    lifted_memory_view.WriteU8((c.At + 0x4CDDu), (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CDDu), c.A0);
                    // lui $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb $a1, 0x4ce3($at)
                    lifted_memory_view.WriteU8((c.At + 0x4CE3u), (byte)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE3u), c.A1);
                    // lui $at, 0x8007
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb $a2, 0x4ce6($at)
                    lifted_memory_view.WriteU8((c.At + 0x4CE6u), (byte)(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.At + 0x4CE6u), c.A2);
                }
                else
                {
                    // lui $a0, 0x8007
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // lw $a0, 0x4d30($a0)
                    c.A0 = lifted_memory_view.ReadU32((c.A0 + 0x4D30u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4D30u, c.A0);
                    // jal func_80046FF4
                    c.RA = 0x80047124u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80046FF4(c, m);
                }
            }
        }
        // lw $ra, 0x10($sp)
        c.RA = lifted_memory_view.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        // addiu $sp, $sp, 24
        {
            uint __pgxp_in = c.SP;
            c.SP = unchecked(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, __pgxp_in);
        }
        // jr $ra
        return;
    }

    // Generated from func_80047134 @ 0x80047134.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047134(CpuContext c, IMemory m)
    {
        PSMemory lifted_memory_view = (PSMemory)m;
        // 80047134: lui $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80047138: lbu $v0, 0x4cd8($v0)
        c.V0 = lifted_memory_view.ReadU8((c.V0 + 0x4CD8u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 8004713C: lui $at, 0x8006
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80047140: addu $at, $at, $v0
        {
            uint __pgxp_rs = c.At;
            uint __pgxp_rt = c.V0;
            c.At = unchecked(c.At + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __pgxp_rs, __pgxp_rt);
        }
        // 80047144: lbu $v0, 0x63e8($at)
        c.V0 = lifted_memory_view.ReadU8((c.At + 0x63E8u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // bnez $v0
        if ((c.V0 == 0u))
        {
            // lui $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lbu $v0, 0x4cd9($v0)
            c.V0 = lifted_memory_view.ReadU8((c.V0 + 0x4CD9u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // addu $at, $at, $v0
            {
                uint __pgxp_rs = c.At;
                uint __pgxp_rt = c.V0;
                c.At = unchecked(c.At + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __pgxp_rs, __pgxp_rt);
            }
            // lbu $v0, 0x63e8($at)
            c.V0 = lifted_memory_view.ReadU8((c.At + 0x63E8u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // beqz $v0
            if ((c.V0 != 0u))
            {
                // lui $v0, 0x8007
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw $v0, 0x4eac($v0)
                c.V0 = lifted_memory_view.ReadU32((c.V0 + 0x4EACu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4EACu, c.V0);
                // addiu $v0, $v0, 0x1
                {
                    uint __pgxp_in = c.V0;
                    // The counter wraps from 0xFFFFFFFF to zero without any check.
                    c.V0 = unchecked(c.V0 + 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, __pgxp_in);
                }
                // lui $at, 0x8007
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // sw $v0, 0x4eac($at)
                lifted_memory_view.WriteU32((c.At + 0x4EACu), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4EACu, c.V0);
                // This early return skips the clear below, so a single call either bumps the
                // counter or clears 0x80074EA8, never both.
                return;
            }
        }
        // lui $at, 0x8007
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $zero, 0x4ea8($at)
        lifted_memory_view.WriteU32((c.At + 0x4EA8u), (uint)(0u));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4EA8u, 0u);
        // jr $ra
        return;
    }
}
