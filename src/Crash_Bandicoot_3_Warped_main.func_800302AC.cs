using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800302AC(CpuContext c, IMemory m)
  {
    PSMemory ps1mem = (PSMemory)m;
    uint src;
    uint lhs;
    uint rhs;
    // 0x800302AC: move $t0, $a1
    c.T0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
    // 0x800302B4: move $t1, $a0
    c.T1 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
    // Clear both shared words when the index is negative or A2 is nonzero. Only this branch can
    // read or bump the table. The row in A0 is never range-checked.
    if ((int)c.T0 >= 0 && c.A2 == 0)
    {
      // 0x800302BC: lui $v0, 0x8008
      c.V0 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // 0x800302F0: lui $a1, 0x8008
      c.A1 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
      // 0x800302F8: addiu $a1, $a1, -0x3d28
      src = c.A1;
      c.A1 = c.A1 - 0x3D28;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-0x3D28), c.A1, src);
      // 0x800302FC: sra $a0, $t0, 3
      src = c.T0;
      // Each table word packs eight 4-bit cells. Index >> 3 picks the word, and index - (index >>
      // 3) * 8 picks the cell within it.
      c.A0 = (uint)((int)c.T0 >> 3);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 3, c.A0, src);
      // 0x80030300: sll $v0, $a0, 2
      src = c.A0;
      c.V0 = c.A0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
      // 0x80030304: sll $v1, $t1, 3
      src = c.T1;
      // A row is 8 bytes, or two words holding 16 cells. With row 2 and index 11, the word offset
      // is 1*4 + 2*8 = 20 bytes, and the shift is 3*4 = 12 bits.
      c.V1 = c.T1 << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 3, c.V1, src);
      // 0x80030308: addu $v0, $v0, $v1
      lhs = c.V0;
      rhs = c.V1;
      c.V0 = lhs + rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
      // 0x8003030C: addu $a1, $v0, $a1
      lhs = c.V0;
      rhs = c.A1;
      c.A1 = lhs + rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, lhs, rhs);
      // 0x80030310: sll $a0, $a0, 3
      src = c.A0;
      c.A0 = c.A0 << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, src);
      // 0x80030314: subu $a0, $t0, $a0
      lhs = c.T0;
      rhs = c.A0;
      c.A0 = lhs - rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 4, c.A0, lhs, rhs);
      // 0x80030318: lw $v1, 0($a1)
      c.V1 = ps1mem.ReadU32((c.A1 + 0));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
      // 0x8003031C: sll $a0, $a0, 2
      src = c.A0;
      // The cell number times 4 gives its bit shift, from 0 to 28, so the & 31 in srlv never
      // truncates it.
      c.A0 = c.A0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, src);
      // 0x80030320: srlv $v0, $v1, $a0
      lhs = c.A0;
      rhs = c.V1;
      c.V0 = rhs >> ((int)lhs & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, (int)lhs & 31, c.V0, rhs);
      // 0x80030324: andi $v0, $v0, 0xf
      src = c.V0;
      c.V0 = c.V0 & 15;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, src);
      // 0x80030328: sltiu $v0, $v0, 0xf
      src = c.V0;
      c.V0 = (uint)(c.V0 < 15 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)15, c.V0, src);
      // A cell already at 15 is saturated and is left alone. This guard keeps the add below from
      // carrying into the next cell.
      if (c.V0 != 0)
      {
        // 0x8003033C: li $v0, 0x1
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A3 == 0 requests a bump. Any other A3 value only reads the cell.
        if (c.A3 == 0)
        {
          // 0x8003034C: sllv $v0, $v0, $a0
          lhs = c.A0;
          rhs = c.V0;
          // Adding 1 << shift raises just the selected nibble by one. The guard above ensures it
          // was at most 14, so it becomes at most 15.
          c.V0 = rhs << ((int)lhs & 31);
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)lhs & 31, c.V0, rhs);
          // 0x80030350: addu $v0, $v1, $v0
          lhs = c.V1;
          rhs = c.V0;
          c.V0 = lhs + rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
          // 0x80030354: sw $v0, 0($a1)
          ps1mem.WriteU32((c.A1 + 0), c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        }
      }
      // 0x8003036C: move $v1, $t0
      c.V1 = c.T0;
      // The cell is read again from memory after the optional write, so the published value
      // includes the bump.
      if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
      // 0x80030364: lui $v0, 0x8008
      c.V0 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // 0x80030370: addiu $a1, $v0, -0x7168
      src = c.V0;
      c.A1 = c.V0 - 0x7168;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-0x7168), c.A1, src);
      // 0x80030374: lui $v0, 0x8008
      c.V0 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // 0x8003037C: addiu $a2, $v0, -0x3d28
      src = c.V0;
      // Same table base as the first read. The address is rebuilt because A1 now points at the
      // shared state.
      c.A2 = c.V0 - 0x3D28;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-0x3D28), c.A2, src);
      if ((int)c.T0 < 0)
      {
        // 0x80030380: addiu $v1, $t0, 0x7
        src = c.T0;
        c.V1 = c.T0 + 0x7;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, (short)7, c.V1, src);
      }
      // 0x80030388: sra $v1, $v1, 3
      src = c.V1;
      c.V1 = (uint)((int)c.V1 >> 3);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, src);
      // 0x8003038C: sll $v0, $v1, 2
      src = c.V1;
      c.V0 = c.V1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
      // 0x80030390: sll $a0, $t1, 3
      src = c.T1;
      c.A0 = c.T1 << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 9, 3, c.A0, src);
      // 0x80030394: addu $v0, $v0, $a0
      lhs = c.V0;
      rhs = c.A0;
      c.V0 = lhs + rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
      // 0x80030398: addu $v0, $v0, $a2
      lhs = c.V0;
      rhs = c.A2;
      c.V0 = lhs + rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
      // 0x8003039C: sll $v1, $v1, 3
      src = c.V1;
      c.V1 = c.V1 << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, src);
      // 0x800303A0: subu $v1, $t0, $v1
      lhs = c.T0;
      rhs = c.V1;
      c.V1 = lhs - rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, lhs, rhs);
      // 0x800303A4: lw $v0, 0($v0)
      c.V0 = ps1mem.ReadU32((c.V0 + 0));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
      // 0x800303A8: sll $v1, $v1, 2
      src = c.V1;
      c.V1 = c.V1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
      // 0x800303AC: srlv $v0, $v0, $v1
      lhs = c.V1;
      rhs = c.V0;
      c.V0 = rhs >> ((int)lhs & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)lhs & 31, c.V0, rhs);
      // 0x800303B0: andi $v0, $v0, 0xf
      src = c.V0;
      c.V0 = c.V0 & 15;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, src);
      // 0x800303B4: sll $v0, $v0, 8
      src = c.V0;
      // The published value is the cell scaled by 256. For example, a cell of 3 becomes 768, and
      // the largest result is 15 << 8 = 3840.
      c.V0 = c.V0 << 8;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
      // 0x800303BC: sw $v0, 0x2a8($a1)
      ps1mem.WriteU32((c.A1 + 0x2A8), c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x2A8, c.V0);
      if ((int)c.V0 < 0)
      {
        // 0x800303B8: sw $zero, 0x2a8($a1)
        ps1mem.WriteU32((c.A1 + 0x2A8), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 0x2A8, 0);
      }
      // 0x800303C0: sw $t0, 0x2a4($a1)
      ps1mem.WriteU32((c.A1 + 0x2A4), c.T0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 0x2A4, c.T0);
      return;
    }
    // 0x800302CC: lui $v0, 0x8008
    c.V0 = 2147942400;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 0x800302DC: addiu $v0, $v0, -0x7168
    src = c.V0;
    c.V0 = c.V0 - 0x7168;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x7168), c.V0, src);
    // 0x800302E0: sw $zero, 0x2a8($v0)
    ps1mem.WriteU32((c.V0 + 0x2A8), 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x2A8, 0);
    // 0x800302E4: sw $zero, 0x2a4($v0)
    ps1mem.WriteU32((c.V0 + 0x2A4), 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x2A4, 0);
  }
}
