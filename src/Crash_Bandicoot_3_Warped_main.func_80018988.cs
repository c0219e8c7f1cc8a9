using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018988(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            PSMemory ram = (PSMemory)m;
            // Holds a register's value from before an arithmetic step, so the tracker is told both
            // the old operand and the new result.
            uint prev;
            // 0x80018988: lh        $v0, 0x0($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0x0)));
            // Register numbers given to the tracker are MIPS indices: 2 is $v0, 3 is $v1 and 0 is
            // $zero.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0x0), (uint)(c.V0));

            // 0x8001898C: sh        $v0, 0x0($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x0), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x0), (uint)(c.V0));

            // 0x80018990: lh        $v0, 0x2($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0x2)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0x2), (uint)(c.V0));

            // 0x80018994: sh        $v0, 0x2($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x2), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x2), (uint)(c.V0));

            // 0x80018998: lh        $v0, 0x4($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0x4)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0x4), (uint)(c.V0));

            // 0x8001899C: sh        $v0, 0x4($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x4), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x4), (uint)(c.V0));

            // 0x800189A0: lh        $v1, 0x6($a1)
            c.V1 = ((uint)(int)(short)ram.ReadU16((uint)((int)(c.A1) + 0x6)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)(c.A1) + 0x6), (uint)(c.V1));

            // 0x800189A4: sll       $v0, $v1, 2
            c.V0 = unchecked((uint)((int)(c.V1) << (0x2 & 0x1F)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, (uint)(c.V0), (uint)(c.V1));

            // 0x800189A8: addu      $v0, $v0, $v1
            prev = c.V0;
            c.V0 = unchecked((uint)((int)(c.V0) + (int)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), prev, (uint)(c.V1));

            // 0x800189AC: subu      $v0, $zero, $v0
            prev = c.V0;
            // Negates after multiplying and before dividing, so the result is floor(-5x / 8). For
            // x = 3: 15, then -15, then -2. For x = -8: -40, then 40, then 5.
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x800189B0: sra       $v0, $v0, 3
            prev = c.V0;
            // The arithmetic shift divides by 8, rounding toward negative infinity rather than
            // toward zero. For x = 1 this gives -1, not 0.
            c.V0 = (uint)((int)(c.V0) >> (0x3 & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, (uint)(c.V0), prev);

            // 0x800189B4: sh        $v0, 0x6($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x6), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x6), (uint)(c.V0));

            // 0x800189B8: lh        $v1, 0x8($a1)
            c.V1 = ((uint)(int)(short)ram.ReadU16((uint)((int)(c.A1) + 0x8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)(c.A1) + 0x8), (uint)(c.V1));

            // 0x800189BC: sll       $v0, $v1, 2
            c.V0 = unchecked((uint)((int)(c.V1) << (0x2 & 0x1F)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, (uint)(c.V0), (uint)(c.V1));

            // 0x800189C0: addu      $v0, $v0, $v1
            prev = c.V0;
            c.V0 = unchecked((uint)((int)(c.V0) + (int)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), prev, (uint)(c.V1));

            // 0x800189C4: subu      $v0, $zero, $v0
            prev = c.V0;
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x800189C8: sra       $v0, $v0, 3
            prev = c.V0;
            c.V0 = (uint)((int)(c.V0) >> (0x3 & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, (uint)(c.V0), prev);

            // 0x800189CC: sh        $v0, 0x8($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x8), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x8), (uint)(c.V0));

            // 0x800189D0: lh        $v1, 0xA($a1)
            c.V1 = ((uint)(int)(short)ram.ReadU16((uint)((int)(c.A1) + 0xA)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)(c.A1) + 0xA), (uint)(c.V1));

            // 0x800189D4: sll       $v0, $v1, 2
            c.V0 = unchecked((uint)((int)(c.V1) << (0x2 & 0x1F)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, (uint)(c.V0), (uint)(c.V1));

            // 0x800189D8: addu      $v0, $v0, $v1
            prev = c.V0;
            c.V0 = unchecked((uint)((int)(c.V0) + (int)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), prev, (uint)(c.V1));

            // 0x800189DC: subu      $v0, $zero, $v0
            prev = c.V0;
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x800189E0: sra       $v0, $v0, 3
            prev = c.V0;
            c.V0 = (uint)((int)(c.V0) >> (0x3 & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, (uint)(c.V0), prev);

            // 0x800189E4: sh        $v0, 0xA($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0xA), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0xA), (uint)(c.V0));

            // 0x800189E8: lh        $v0, 0xC($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0xC)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0xC), (uint)(c.V0));

            // 0x800189EC: subu      $v0, $zero, $v0
            prev = c.V0;
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x800189F0: sh        $v0, 0xC($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0xC), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0xC), (uint)(c.V0));

            // 0x800189F4: lh        $v0, 0xE($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0xE)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0xE), (uint)(c.V0));

            // 0x800189F8: subu      $v0, $zero, $v0
            prev = c.V0;
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x800189FC: sh        $v0, 0xE($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0xE), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0xE), (uint)(c.V0));

            // 0x80018A00: lh        $v0, 0x10($a1)
            c.V0 = ((uint)ram.ReadU16((uint)((int)(c.A1) + 0x10)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A1) + 0x10), (uint)(c.V0));

            // 0x80018A04: subu      $v0, $zero, $v0
            prev = c.V0;
            c.V0 = unchecked((uint)((int)0x0 - (int)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0u, prev);

            // 0x80018A08: sh        $v0, 0x10($a0)
            ram.WriteU16((uint)((int)(c.A0) + 0x10), 
              ((ushort)((uint)(c.V0))));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A0) + 0x10), (uint)(c.V0));

            // 0x80018A0C: lw        $v0, 0x14($a1)
            c.V0 = ram.ReadU32((uint)((int)(c.A1) + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.A1) + 0x14), (uint)(c.V0));

            // 0x80018A10: sw        $v0, 0x14($a0)
            ram.WriteU32((uint)((int)(c.A0) + 0x14), 
              c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A0) + 0x14), (uint)(c.V0));

            // 0x80018A14: lw        $v0, 0x18($a1)
            c.V0 = ram.ReadU32((uint)((int)(c.A1) + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.A1) + 0x18), (uint)(c.V0));

            // 0x80018A18: sw        $v0, 0x18($a0)
            ram.WriteU32((uint)((int)(c.A0) + 0x18), 
              c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A0) + 0x18), (uint)(c.V0));

            // 0x80018A1C: lw        $v0, 0x1C($a1)
            c.V0 = ram.ReadU32((uint)((int)(c.A1) + 0x1C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.A1) + 0x1C), (uint)(c.V0));

            // 0x80018A20: sw        $v0, 0x1C($a0)
            ram.WriteU32((uint)((int)(c.A0) + 0x1C), 
              c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A0) + 0x1C), (uint)(c.V0));

            // 0x80018A24: jr        $ra
            // 0x80018A28: nop
            return;
        }

    }
}
