using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Holds one routine that rebuilds a position from a packed delta stream and writes x, y and z
    /// as three words to the record whose address arrives in A1.
    /// </summary>
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {


/// <summary><c>void
/// func_80050144(CpuContext*, MipsMemory*)</c> from <c>Crash_Bandicoot_3_Warped.spyro</c> at <c>0x80050144</c></summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80050144(CpuContext c, IMemory m)
{
    // The routine reads guest memory through PSMemory, so the memory passed in must be that type
    // or the cast throws.
    PSMemory p = (PSMemory)m;
    // These scratch values keep a register's old contents so the Pgxp tracker can be given both
    // the old and the new value.
    uint t;
    uint t_1;
    uint t_2;

    /* 80050144: move  $t8, $a0                   */ c.T8=c.A0; if(Pgxp.CpuTracking) PgxpCpu.Addi(24, 4, 0, c.T8, c.A0);
    /* 80050148: move  $t9, $a1                   */ c.T9=c.A1; if(Pgxp.CpuTracking) PgxpCpu.Addi(25, 5, 0, c.T9, c.A1);
    /* 8005014c: move  $at, $a2                   */ c.At=c.A2; if(Pgxp.CpuTracking) PgxpCpu.Addi(1, 6, 0, c.At, c.A2);
    /* 80050150: move  $v0, $a3                   */ c.V0=c.A3; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 0, c.V0, c.A3);
    /* 80050154: lui   $t7, 0x8007                */ c.T7=32775u<<16; if(Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
    /* 80050158: addiu $t7, $t7, 0x4cc0           */ t=c.T7; c.T7=c.T7+19648u; if(Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)19648), c.T7, t);
    /* 8005015c: lui   $t6, 0x8007                */ c.T6=32775u<<16; if(Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
    /* 80050160: addiu $t6, $t6, 0x2620           */ t_1=c.T6; c.T6=c.T6+9760u; if(Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)9760), c.T6, t_1);
    /* 80050164: lw    $t6, 0x0($t6)              */ c.T6=p.ReadU32(c.T6); if(Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
    /* 80050168: sll   $at, $at, 2                */ t_2=c.At; c.At=c.At<<2; if(Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, t_2);
    /* 8005016c: addu  $at, $at, $t6              */ t=c.At; c.At=c.At+c.T6; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 14, c.At, t, c.T6);
    /* 80050170: lw    $at, 0x38($at)             */ c.At=p.ReadU32(c.At+56u); if(Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At+56u, c.At);
    /* 80050174: sll   $v0, $v0, 2                */ t=c.V0; c.V0=c.V0<<2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
    /* 80050178: addu  $v0, $v0, $at              */ t=c.V0; c.V0=c.V0+c.At; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 1, c.V0, t, c.At);
    /* 8005017c: lw    $v0, 0x24($v0)             */ c.V0=p.ReadU32(c.V0+36u); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+36u, c.V0);
    /* 80050180: srl   $a3, $v0, 21               */ t=c.V0; c.A3=c.V0>>21; if(Pgxp.CpuTracking) PgxpCpu.Srl(7, 2, 21, c.A3, t);
    /* 80050184: andi  $a3, $a3, 0x1              */ t=c.A3; c.A3=c.A3&1u; if(Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, unchecked((ushort)1), c.A3, t);
    /* 80050188: sll   $v0, $v0, 11               */ t=c.V0; c.V0=c.V0<<11; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, t);
    /* 8005018c: srl   $v0, $v0, 10               */ t=c.V0; c.V0=c.V0>>10; if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 10, c.V0, t);
    /* 80050190: lw    $a0, 0x10($at)             */ c.A0=p.ReadU32(c.At+16u); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At+16u, c.A0);
    /* 80050194: lw    $a1, 0x8($v0)              */ c.A1=p.ReadU32(c.V0+8u); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0+8u, c.A1);
    /* 80050198: addiu $a2, $v0, 0x18             */ t=c.V0; c.A2=c.V0+24u; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)24), c.A2, t);
    /* 8005019c: srl   $a1, $a1, 20               */ t=c.A1; c.A1=c.A1>>20; if(Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 20, c.A1, t);
    /* 800501a0: addu  $a1, $a1, $a2              */ t=c.A1; c.A1=c.A1+c.A2; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, t, c.A2);
    /* 800501a4: addiu $at, $zero, 0x0            */ c.At=(uint)((int)0+0); if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
    /* 800501a8: addiu $v0, $zero, 0x0            */ c.V0=(uint)((int)0+0); if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    /* 800501ac: addiu $v1, $zero, 0x0            */ c.V1=(uint)((int)0+0); if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    /* 800501b0: lui   $t6, 0x8006                */ c.T6=32774u<<16; if(Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
    /* 800501b4: addiu $t6, $t6, 0x74a4           */ t_2=c.T6; c.T6=c.T6+29860u; if(Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)29860), c.T6, t_2);
    // A0 is copied into T8 as the entry count. T8 is decremented before it is tested, so it must
    // be at least 1 on entry; at zero it wraps and the loop keeps reading far past the streams. A3
    // chooses the form of the next entry: zero selects a byte entry, nonzero a halfword entry. The
    // first choice comes from bit 21 of the word loaded at offset 0x24.
    while (true)
    {
        // Polling once per entry lets pending interrupts run during a long stream. Register state
        // is carried across the call, so nothing may be cached in locals around it.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        /* 800501bc: bgtz  $a3, 0x80050218            */
        bool wordDelta = (int)c.A3 > 0;
        /* 800501c0: addiu $t8, $t8, -1               */ t=c.T8; c.T8=c.T8-1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)(short)-1), c.T8, t);
        // A byte entry reads one byte and one word. The low bit of the byte sets A3 for the next
        // entry. Bits 1 to 7 index a table of words: byte 0x07 gives (0x07<<1)&0x1FC = 0x0C, the
        // fourth word. That table word is added to the stream word, and the sum is split into a
        // signed 11-bit x from bits 21 to 31, a signed 11-bit y from bits 10 to 20, and bits 0 to
        // 9 as a signed z doubled. For example, a sum of 0x00200000 adds 1 to x only.
        if (!wordDelta)
        {
            /* 800501c4: lbu   $t0, 0x0($a1)              */ c.T0=p.ReadU8(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            /* 800501c8: lw    $t1, 0x0($a0)              */ c.T1=p.ReadU32(c.A0); if(Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
            /* 800501cc: addiu $a1, $a1, 0x1              */ t=c.A1; c.A1=c.A1+1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, t);
            /* 800501d0: addiu $a0, $a0, 0x4              */ t=c.A0; c.A0=c.A0+4u; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t);
            /* 800501d4: andi  $a3, $t0, 0x1              */ t_1=c.T0; c.A3=c.T0&1u; if(Pgxp.CpuTracking) PgxpCpu.Andi(7, 8, unchecked((ushort)1), c.A3, t_1);
            /* 800501d8: sll   $t0, $t0, 1                */ t=c.T0; c.T0=c.T0<<1; if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 1, c.T0, t);
            /* 800501dc: andi  $t0, $t0, 0x1fc            */ t=c.T0; c.T0=c.T0&508u; if(Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, unchecked((ushort)508), c.T0, t);
            /* 800501e0: addu  $t0, $t0, $t6              */ t_2=c.T0; c.T0=c.T0+c.T6; if(Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 14, c.T0, t_2, c.T6);
            /* 800501e4: lw    $t0, 0x0($t0)              */ c.T0=p.ReadU32(c.T0); if(Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
            /* 800501e8: addu  $t0, $t0, $t1              */ t=c.T0; c.T0=c.T0+c.T1; if(Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 9, c.T0, t, c.T1);
            /* 800501ec: sra   $t1, $t0, 21               */ t=c.T0; c.T1=(uint)((int)c.T0>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(9, 8, 21, c.T1, t);
            /* 800501f0: addu  $at, $at, $t1              */ t=c.At; c.At=c.At+c.T1; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 9, c.At, t, c.T1);
            /* 800501f4: sll   $t1, $t0, 11               */ t=c.T0; c.T1=c.T0<<11; if(Pgxp.CpuTracking) PgxpCpu.Sll(9, 8, 11, c.T1, t);
            /* 800501f8: sra   $t1, $t1, 21               */ t=c.T1; c.T1=(uint)((int)c.T1>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 21, c.T1, t);
            /* 800501fc: addu  $v0, $v0, $t1              */ t=c.V0; c.V0=c.V0+c.T1; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, t, c.T1);
            /* 80050200: sll   $t1, $t0, 22               */ t=c.T0; c.T1=c.T0<<22; if(Pgxp.CpuTracking) PgxpCpu.Sll(9, 8, 22, c.T1, t);
            /* 80050204: sra   $t1, $t1, 21               */ t=c.T1; c.T1=(uint)((int)c.T1>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 21, c.T1, t);
            /* 80050208: bnez  $t8, 0x800501bc            */
            /* 8005020c: addu  $v1, $v1, $t1              */ t=c.V1; c.V1=c.V1+c.T1; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, t, c.T1);
            // The decrement happened at the top of the pass, so this test sees the count after the
            // current entry.
            if (c.T8 != 0) { continue; }
            // Leaving here skips the halfword code and goes straight to writing the record.
            break;
        }
        /* 80050218: lh    $t0, 0x0($a2)              */ c.T0=(uint)(short)p.ReadU16(c.A2); if(Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A2, c.T0);
        /* 8005021c: addiu $a2, $a2, 0x2              */ t=c.A2; c.A2=c.A2+2u; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, t);
        /* 80050220: bgez  $t0, 0x800502d8            */
        bool shortDelta = (int)c.T0 >= 0;
        /* 80050224: andi  $a3, $t0, 0x4000           */ t=c.T0; c.A3=c.T0&16384u; if(Pgxp.CpuTracking) PgxpCpu.Andi(7, 8, unchecked((ushort)16384), c.A3, t);
        // A non-negative halfword is a short entry. It adds three small signed fields taken from
        // the halfword, then one word split exactly as in the byte entry. Bit 14 of the halfword,
        // already copied into A3, chooses the form of the next entry.
        if (shortDelta)
        {
            /* 800502d8: lw    $t1, 0x0($a0)              */ c.T1=p.ReadU32(c.A0); if(Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
            /* 800502dc: addiu $a0, $a0, 0x4              */ t=c.A0; c.A0=c.A0+4u; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t);
            /* 800502e0: sll   $t2, $t0, 18               */ t=c.T0; c.T2=c.T0<<18; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 18, c.T2, t);
            /* 800502e4: sra   $t2, $t2, 25               */ t=c.T2; c.T2=(uint)((int)c.T2>>25); if(Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 25, c.T2, t);
            /* 800502e8: addu  $at, $at, $t2              */ t=c.At; c.At=c.At+c.T2; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 10, c.At, t, c.T2);
            /* 800502ec: sll   $t2, $t0, 23               */ t=c.T0; c.T2=c.T0<<23; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 23, c.T2, t);
            /* 800502f0: sra   $t2, $t2, 25               */ t=c.T2; c.T2=(uint)((int)c.T2>>25); if(Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 25, c.T2, t);
            /* 800502f4: addu  $v0, $v0, $t2              */ t=c.V0; c.V0=c.V0+c.T2; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, t, c.T2);
            /* 800502f8: sll   $t2, $t0, 28               */ t=c.T0; c.T2=c.T0<<28; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 28, c.T2, t);
            /* 800502fc: sra   $t2, $t2, 25               */ t=c.T2; c.T2=(uint)((int)c.T2>>25); if(Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 25, c.T2, t);
            /* 80050300: addu  $v1, $v1, $t2              */ t=c.V1; c.V1=c.V1+c.T2; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, t, c.T2);
            /* 80050304: sra   $t0, $t1, 21               */ t=c.T1; c.T0=(uint)((int)c.T1>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(8, 9, 21, c.T0, t);
            /* 80050308: addu  $at, $at, $t0              */ t=c.At; c.At=c.At+c.T0; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 8, c.At, t, c.T0);
            /* 8005030c: sll   $t0, $t1, 11               */ t=c.T1; c.T0=c.T1<<11; if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 11, c.T0, t);
            /* 80050310: sra   $t0, $t0, 21               */ t=c.T0; c.T0=(uint)((int)c.T0>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 21, c.T0, t);
            /* 80050314: addu  $v0, $v0, $t0              */ t=c.V0; c.V0=c.V0+c.T0; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t, c.T0);
            /* 80050318: sll   $t0, $t1, 22               */ t=c.T1; c.T0=c.T1<<22; if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 22, c.T0, t);
            /* 8005031c: sra   $t0, $t0, 21               */ t=c.T0; c.T0=(uint)((int)c.T0>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 21, c.T0, t);
            /* 80050320: bnez  $t8, 0x800501bc            */
            /* 80050324: addu  $v1, $v1, $t0              */ t=c.V1; c.V1=c.V1+c.T0; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t, c.T0);
            // Continuing returns to the top of the loop, where A3 decides the form of the next
            // entry.
            if (c.T8 != 0) { continue; }
            // The last entry was a short entry, so the totals are written as they stand.
            break;
        }
        /* 80050284: lh    $t1, 0x0($a2)              */ c.T1=(uint)(short)p.ReadU16(c.A2); if(Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A2, c.T1);
        /* 80050288: addiu $a2, $a2, 0x2              */ t=c.A2; c.A2=c.A2+2u; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, t);
        /* 8005028c: addiu $a0, $a0, 0x4              */ t=c.A0; c.A0=c.A0+4u; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t);
        /* 80050290: sll   $t2, $t0, 18               */ t_1=c.T0; c.T2=c.T0<<18; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 18, c.T2, t_1);
        /* 80050294: sra   $at, $t2, 21               */ t=c.T2; c.At=(uint)((int)c.T2>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(1, 10, 21, c.At, t);
        /* 80050298: sll   $t2, $t0, 28               */ t_1=c.T0; c.T2=c.T0<<28; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 28, c.T2, t_1);
        /* 8005029c: sll   $t0, $t1, 12               */ t_2=c.T1; c.T0=c.T1<<12; if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 12, c.T0, t_2);
        /* 800502a0: or    $t0, $t0, $t2              */ t=c.T0; t_1=c.T2; c.T0=t|t_1; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 10, c.T0, t, t_1);
        /* 800502a4: sra   $v0, $t0, 21               */ t=c.T0; c.V0=(uint)((int)c.T0>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 21, c.V0, t);
        /* 800502a8: sll   $t2, $t1, 22               */ t=c.T1; c.T2=c.T1<<22; if(Pgxp.CpuTracking) PgxpCpu.Sll(10, 9, 22, c.T2, t);
        /* 800502ac: beqz  $t8, 0x800502b8            */
        /* 800502b0: sra   $v1, $t2, 21               */ t=c.T2; c.V1=(uint)((int)c.T2>>21); if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 21, c.V1, t);
        // A negative halfword is an absolute entry. It assigns x, y and z instead of adding to
        // them, using fields from this halfword and a second one, so every earlier delta is
        // discarded. No word is read, but A0 still advances by 4 so that each later entry stays
        // matched with its own word. The branch leaves when the count is spent. Otherwise the next
        // pass runs with A3 set from bit 14 of the first halfword.
        if (c.T8 == 0) { break; }
    }
    /* 800502b8: sw    $at, 0x0($t9)              */ p.WriteU32(c.T9, c.At); if(Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T9, c.At);
    /* 800502bc: sw    $v0, 0x4($t9)              */ p.WriteU32(c.T9+4, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T9+4, c.V0);
    /* 800502c0: jr    $ra                        */
    /* 800502c4: sw    $v1, 0x8($t9)              */ p.WriteU32(c.T9+8, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T9+8, c.V1);
}

    }
}
