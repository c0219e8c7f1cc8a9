using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Each routine takes a 32-bit key in A0 and returns in V0 the address of the matching 8-byte table
/// entry. The entry's key is at offset 4. The table holds 256 bucket head pointers, and each
/// bucket's entries lie one after another.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B04(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;

        // 80014B04	3C038006 	lui $v1, $8006
        c.V1 = 0x80060000u;
        // Every register write is followed by a PgxpCpu call with the same register numbers and
        // values. Keep each call after its write so the tracker records the value just computed.
        if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
        // 80014B08	00041342 	srl $v0, $a0, 13
        c.V0 = c.A0 >> 0x0000000D;
        if (Pgxp.CpuTracking){PgxpCpu.Srl(2, 4, 13, c.V0, c.A0);}
        // 80014B0C	8C631038 	lw $v1, 4152($v1)
        c.V1 = rdram.ReadU32(c.V1 + 0x00001038);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 + 0x00001038, c.V1);}
        // 80014B10	304203FC 	andi $v0, $v0, 1020
        {
            uint t7 = c.V0;
            // Shift then mask gives ((key >> 15) & 0xFF) * 4, the byte offset of the bucket
            // pointer. For example, key 0x00128000 gives 0x128000 >> 13 = 0x94, and 0x94 & 0x3FC =
            // 0x94, which is pointer 37.
            c.V0 = c.V0 & 0x000003FC;
            if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 0x03FC, c.V0, t7);}
        }
        // 80014B14	00431021 	addu $v0, $v0, $v1
        {
            uint t7 = c.V0;
            uint t8 = c.V1;
            c.V0 = t7 + t8;
            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 3, c.V0, t7, t8);}
        }
        // 80014B18	8C430000 	lw $v1, 0($v0)
        c.V1 = rdram.ReadU32(c.V0);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V0, c.V1);}
        // 80014B1C	8C620004 	lw $v0, 4($v1)
        c.V0 = rdram.ReadU32(c.V1 + 0x00000004);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1 + 0x00000004, c.V0);}
        // The head entry is tested once before the loop. On a hit the loop is skipped and V0 is
        // the head entry's address.
        if (c.V0 != c.A0)
        {
            // 80014B24	24630008 	addiu $v1, $v1, 8
            {
                uint t7 = c.V1;
                c.V1 = c.V1 + 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
            }
            // This scan has no end check. It stops only when a matching key is read, so the key
            // must be present in the bucket's run of entries.
            while (true)
            {
                // Polling on every pass lets emulated interrupts run during a long scan.
                Interrupts.Poll(c, m);
                // 80014B2C	8C620004 	lw $v0, 4($v1)

                c.V0 = rdram.ReadU32(c.V1 + 0x00000004);
                if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1 + 0x00000004, c.V0);}
                if (c.V0 == c.A0)
                {
                    break;
                }
                // 80014B3C	24630008 	addiu $v1, $v1, 8
                {
                    uint t7 = c.V1;
                    c.V1 = c.V1 + 0x00000008;
                    if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
                }
            }
            // 80014B40	24630008 	addiu $v1, $v1, 8
            {
                // This add and the subtract below cancel out, so V1 still points at the matched
                // entry.
                uint t7 = c.V1;
                c.V1 = c.V1 + 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
            }
            // 80014B44	2463FFF8 	addiu $v1, $v1, -8
            {
                uint t7 = c.V1;
                c.V1 = c.V1 - 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, -8, c.V1, t7);}
            }
        }
        // 80014B48	00601021 	move $v0, $v1
        c.V0 = c.V1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(2, 3, c.V0);}
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B50(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;

        // 80014B50	3C028006 	lui $v0, $8006
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
        // 80014B54	24451030 	addiu $a1, $v0, 4144
        {
            uint t8 = c.V0;
            c.A1 = c.V0 + 0x00001030;
            // A1 is the table header. The bucket array pointer is at +8, the entry base at +12,
            // and a pointer to a count array at +24.
            if (Pgxp.CpuTracking){PgxpCpu.Addi(5, 2, 0x1030, c.A1, t8);}
        }
        // 80014B58	00041342 	srl $v0, $a0, 13
        c.V0 = c.A0 >> 0x0000000D;
        if (Pgxp.CpuTracking){PgxpCpu.Srl(2, 4, 13, c.V0, c.A0);}
        // 80014B5C	8CA30008 	lw $v1, 8($a1)
        c.V1 = rdram.ReadU32(c.A1 + 0x00000008);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.A1 + 0x00000008, c.V1);}
        // 80014B60	304203FC 	andi $v0, $v0, 1020
        {
            uint t5 = c.V0;
            c.V0 = c.V0 & 0x000003FC;
            if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 0x03FC, c.V0, t5);}
        }
        // 80014B64	00431021 	addu $v0, $v0, $v1
        {
            uint t5 = c.V0;
            uint t7 = c.V1;
            c.V0 = t5 + t7;
            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 3, c.V0, t5, t7);}
        }
        // 80014B68	8C430000 	lw $v1, 0($v0)
        c.V1 = rdram.ReadU32(c.V0);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V0, c.V1);}
        // 80014B6C	8C620004 	lw $v0, 4($v1)
        c.V0 = rdram.ReadU32(c.V1 + 0x00000004);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1 + 0x00000004, c.V0);}
        if (c.V0 != c.A0)
        {
            // 80014B74	8CA20018 	lw $v0, 24($a1)
            c.V0 = rdram.ReadU32(c.A1 + 0x00000018);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A1 + 0x00000018, c.V0);}
            // 80014B78	8CA6000C 	lw $a2, 12($a1)
            c.A2 = rdram.ReadU32(c.A1 + 0x0000000C);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.A1 + 0x0000000C, c.A2);}
            // 80014B7C	8C450404 	lw $a1, 1028($v0)
            c.A1 = rdram.ReadU32(c.V0 + 0x00000404);
            // The limit is read from the count array at byte 0x404 past its pointer. It is
            // compared as an entry index, not as a byte address.
            if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.V0 + 0x00000404, c.A1);}
            // 80014B80	24630008 	addiu $v1, $v1, 8
            {
                uint t7 = c.V1;
                c.V1 = c.V1 + 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // 80014B88	00661023 	subu $v0, $v1, $a2
                uint t8, t9, t0, t1;
                t8 = c.V1;
                t9 = c.A2;
                c.V0 = t8 - t9;
                if (Pgxp.CpuTracking){PgxpCpu.Sub(2, 3, 6, c.V0, t8, t9);}
                // 80014B90	000210C3 	sra $v0, $v0, 3
                t0 = c.V0;
                // This is the entry index counted from the base: (V1 - A2) / 8. For example, 0x40
                // bytes past the base is index 8.
                c.V0 = (uint)((int)c.V0 >> 0x00000003);
                if (Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 3, c.V0, t0);}
                // 80014B94	0045102A 	slt $v0, $v0, $a1
                t1 = c.V0;
                uint t2 = c.A1;
                // The comparison is signed, as in the original instruction. Once the index reaches
                // the limit, the routine returns -10.
                c.V0 = (int)t1 < (int)t2 ? 1u : 0;
                if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 5, c.V0, t1, t2);}
                // 80014B98	10400009 	beqz $v0, .L80014BC0
                if (c.V0 == 0u)
                {
                    // 80014B9C	2402FFF6 	addiu $v0, $zero, -10
                    c.V0 = 0xFFFFFFF6u;
                    if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                    return;
                }
                else
                {
                    // 80014B9C	2402FFF6 	addiu $v0, $zero, -10
                    c.V0 = 0xFFFFFFF6u;
                    if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                    // 80014BA0	8C620004 	lw $v0, 4($v1)

                    c.V0 = rdram.ReadU32(c.V1 + 0x00000004);
                    if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1 + 0x00000004, c.V0);}
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    {
                        uint t7 = c.V1;
                        c.V1 = c.V1 + 0x00000008;
                        if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
                    }
                }
            }
            // 80014BB0	24630008 	addiu $v1, $v1, 8
            {
                // As in the first routine, these two steps leave V1 at the matched entry.
                uint t7 = c.V1;
                c.V1 = c.V1 + 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, 0x0008, c.V1, t7);}
            }
            // 80014BB4	2463FFF8 	addiu $v1, $v1, -8
            {
                uint t7 = c.V1;
                c.V1 = c.V1 - 0x00000008;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, -8, c.V1, t7);}
            }
        }
        // 80014BBC	00601021 	move $v0, $v1
        c.V0 = c.V1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(2, 3, c.V0);}
    }
}
