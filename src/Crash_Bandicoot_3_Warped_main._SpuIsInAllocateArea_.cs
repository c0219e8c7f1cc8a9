/*
 * Shifts the value in A0 left by a count read from a global word, then walks a table of 8-byte
 * entries whose address is read from a second global. V0 returns 1 when the shifted value lies
 * below an entry's start or inside that entry's span, and returns 0 when the table address is zero
 * or a terminator entry is reached. Poll runs once per entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void _SpuIsInAllocateArea_(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0=((0x80060000u));
    if (CpuTracking) Lui(2,c.V0);
    // Only the low five bits of this word are used, as the shift count.
    c.V0 = mem.ReadU32(c.V0-0x011C);
    if (CpuTracking) Lw(2,(c.V0-0x011C),c.V0);
    c.V1=((0x80060000u));
    if (CpuTracking) Lui(3,c.V1);
    // This word is the table's base address; zero means there is no table.
    c.V1 = mem.ReadU32(c.V1-0xDC);
    if (CpuTracking) Lw(3,(c.V1-0xDC),c.V1);
    if(c.V1 != 0)
    {
      uint b18_1 = c.V0;
      uint b19_1 = c.A0;
      c.A0 = b19_1 << (int)(b18_1&31);
    if (CpuTracking) Sll(4,4,(int)(b18_1&31),c.A0,b19_1);

    }
    else
    {
      uint b20_1 = c.V0;
      uint b21_1 = c.A0;
      c.A0 = b21_1 << (int)(b20_1&31);
    if (CpuTracking) Sll(4,4,(int)(b20_1&31),c.A0,b21_1);

      // Even with no table, A0 has already been shifted before 0 is returned.
      c.V0=((0x00000000u));
    if (CpuTracking) Move(2,0,c.V0);
    return;

    }
    // These masks select bit 31, bit 30 and the low 28 bits, which hold an entry's start.
    c.T0=((0x80000000u));
    if (CpuTracking) Lui(8,c.T0);
    c.A3=((0x40000000u));
    if (CpuTracking) Lui(7,c.A3);
    c.A2=((0x0FFF0000u));
    if (CpuTracking) Lui(6,c.A2);
    uint b0_1 = c.A2;
    c.A2 = c.A2 | 0xFFFF;
    if (CpuTracking) Ori(6,6,65535,(c.A2),b0_1);
    c.A1 = c.V1;
    if (CpuTracking) Move(5,3,c.A1);
    while (true) {

    Poll(c, m);
    c.V1 = mem.ReadU32(c.A1);
    if (CpuTracking) Lw(3,(c.A1),c.V1);
    uint b1_3 = c.V1;
    uint b2_8 = c.T0;
    c.V0 = b1_3 & b2_8;
    if (CpuTracking) Bitwise(2,3,8,(c.V0),b1_3,b2_8);
    // Entries with bit 31 set are skipped; the V0 computed here is discarded.
    if(c.V0 != 0)
    {
      uint b3_5 = c.V1;
      uint b4_7 = c.A3;
      c.V0 = b3_5 & b4_7;
    if (CpuTracking) Bitwise(2,3,7,(c.V0),b3_5,b4_7);

    }
    else
    {
      uint b5_7 = c.V1;
      uint b6_7 = c.A3;
      c.V0 = b5_7 & b6_7;
    if (CpuTracking) Bitwise(2,3,7,(c.V0),b5_7,b6_7);
    // Bit 30 without bit 31 marks the end; the break leads to returning 0.
    if(c.V0 != 0)
    {
      uint b7_6 = c.V1;
      uint b8_6 = c.A2;
      c.V1 = b7_6 & b8_6;
    if (CpuTracking) Bitwise(3,3,6,(c.V1),b7_6,b8_6);
    break;

    }
    else
    {
      uint b9_6 = c.V1;
      uint b10_6 = c.A2;
      c.V1 = b9_6 & b10_6;
    if (CpuTracking) Bitwise(3,3,6,(c.V1),b9_6,b10_6);

      uint b11_4 = c.V1;
      uint b12_4 = c.A0;
      c.V0 = (b11_4 < b12_4 ? 1u : 0u);
    if (CpuTracking) Sltu(2,3,4,(c.V0),b11_4,b12_4);
    // A start at or above A0 returns 1. For example, start 0x1000 with A0 0x0800 returns without
    // reading the size.
    if(c.V0 == 0)
    {
      c.V0=((0x00000001u));
    if (CpuTracking) Const(2,c.V0);
    return;

    }
    else
    {
      c.V0=((0x00000001u));
    if (CpuTracking) Const(2,c.V0);

      // The second word is the size. With start 0x1000, size 0x200 and A0 0x1100, the end is
      // 0x1200, so 1 is returned; with A0 0x1200 the walk goes on.
      c.V0 = mem.ReadU32(c.A1+0x4);
    if (CpuTracking) Lw(2,(c.A1+0x4),c.V0);

      uint b13_4 = c.V1;
      uint b14_3 = c.V0;
      c.V0 = b13_4 + b14_3;
    if (CpuTracking) Add(2,3,2,(c.V0),b13_4,b14_3);

      uint b15_2 = c.A0;
      uint b16_2 = c.V0;
      c.V0 = (b15_2 < b16_2 ? 1u : 0u);
    if (CpuTracking) Sltu(2,4,2,(c.V0),b15_2,b16_2);
    if(c.V0 != 0)
    {
      c.V0=((0x00000001u));
    if (CpuTracking) Const(2,c.V0);
    return;

    }
    else
    {
      c.V0=((0x00000001u));
    if (CpuTracking) Const(2,c.V0);
    }
    }
    }
    }
      uint b17_2 = c.A1;
      // Step to the next 8-byte entry.
      c.A1 = c.A1 + 0x8;
    if (CpuTracking) Addi(5,5,(short)8,(c.A1),b17_2);

    }

    c.V0=((0x00000000u));
    if (CpuTracking) Move(2,0,c.V0);
    return;

}

}
