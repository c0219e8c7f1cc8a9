/*
 * Resets up to 24 records of 28 bytes each, starting at 0x80070000 + 8664, and then calls
 * func_80053A00 with A0 = 0 and A1 = 4. A record is reset only when its status halfword has any of
 * bits 0x83 set and its bit in the caller's A0 is clear. For each record it resets, the code sets
 * bit i in the word at 0x80070000 + 9444. When the record's type bits (status & 0x1C) are 8 or 4
 * and its address word is nonzero, it writes 127 at that address plus 84 or plus 672. It then sets
 * the status to 64, zeroes the words at record offsets 0 and 24, and sets the byte at offset 13 to
 * 255. The CPU registers live in CpuContext, and register and memory steps are also reported to
 * PgxpCpu when Pgxp.CpuTracking is set.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Reads only A0 as input; the other argument and temporary registers are overwritten as
    /// scratch, and all results are left in memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053D34(CpuContext c, IMemory m)
    {
        // A direct cast, so an IMemory that is not a PSMemory throws InvalidCastException before
        // any state changes.
        var pm = (PSMemory)m;
        // Opens a 24-byte stack frame; RA is saved at SP+16 because the later call to
        // func_80053A00 overwrites RA.
        uint t_101 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t_101);
        pm.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // 0xFF0000 | 0xFFFF builds 0x00FFFFFF.
        c.V0 = 16711680u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t_103 = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t_103);
        // XOR inverts the low 24 bits of A0 so that a set bit marks a record to process; for
        // example, A0 = 0x00FFFFFA becomes 5, which selects records 0 and 2.
        uint t_104 = c.A0; uint t_105 = c.V0; c.A0 = t_104 ^ t_105; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, t_104, t_105);
        // A2 is the record index i, running from 0 to 23.
        c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // T1 addresses the word at 0x80070000 + 9444, which collects one bit per reset record.
        c.T1 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint t_106 = c.T1; c.T1 = c.T1 + unchecked((uint)(short)9444); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)9444, c.T1, t_106);
        // T3 = 1 is shifted to form 1 << i, T2 = 8 is the type compared below, T0 = 127 is the
        // byte written through a record's address, and A3 is the byte offset 28*i.
        c.T3 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        c.T2 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T0 = 127u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        while (true) {
            // Polls once per iteration so pending interrupts are serviced during the loop.
            Interrupts.Poll(c, m);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_107 = c.At; uint t_108 = c.A3; c.At = t_107 + t_108; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 7, c.At, t_107, t_108);
            // Status halfword of record i, at offset 14 within a record that begins at base + 8664
            // + 28*i.
            c.V0 = pm.ReadU16(c.At + unchecked((uint)(ushort)8678)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + unchecked((uint)(ushort)8678), c.V0);
            uint t_109 = c.V0; c.V0 = c.V0 & 131u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)131, c.V0, t_109);
            // Records with none of bits 0x83 set are skipped; the shift in both arms runs either
            // way, and the branch only decides the next step.
            if (c.V0 == 0) { { uint t_110 = c.A2; uint t_111 = c.A0; c.V0 = (uint)((int)t_111 >> (int)(t_110 & 0x1Fu)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, (int)t_110 & 0x1F, c.V0, t_111);  } }
            else { { uint t_112 = c.A2; uint t_113 = c.A0; c.V0 = (uint)((int)t_113 >> (int)(t_112 & 0x1Fu)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, (int)t_112 & 0x1F, c.V0, t_113);  }
            // Shift then &1 isolates bit i of the inverted mask; because i < 24, the sign fill of
            // the arithmetic shift never reaches the tested bit.
            uint t_114 = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, t_114);
            // A clear bit sends control straight to the loop step; otherwise 1 << i is ORed into
            // the word at T1.
            if (c.V0 == 0) { { uint t_115 = c.A2; uint t_116 = c.T3; c.V1 = t_116 << (int)(t_115 & 0x1Fu); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, (int)t_115 & 0x1F, c.V1, t_116);  } }
            else { { uint t_117 = c.A2; uint t_118 = c.T3; c.V1 = t_118 << (int)(t_117 & 0x1Fu); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, (int)t_117 & 0x1F, c.V1, t_118);  }
            c.V0 = pm.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
            uint t_119 = c.V0; uint t_120 = c.V1; c.V0 = t_119 | t_120; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t_119, t_120);
            { uint t_121 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_121);  }
            pm.WriteU32(c.T1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
            uint t_122 = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t_122);
            uint t_123 = c.V0; uint t_124 = c.V1; c.V0 = t_123 - t_124; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_123, t_124);
            // (i*8 - i)*4 gives 28*i; for example, i = 3 gives 84, the same offset held in A3.
            uint t_125 = c.V0; c.A1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, t_125);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_126 = c.At; uint t_127 = c.A1; c.At = t_126 + t_127; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, t_126, t_127);
            c.V0 = pm.ReadU16(c.At + unchecked((uint)(ushort)8678)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + unchecked((uint)(ushort)8678), c.V0);
            // Bits 0x1C of the status form the type value, always a multiple of 4 from 0 to 28.
            uint t_128 = c.V0; c.V1 = c.V0 & 28u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)28, c.V1, t_128);
            if (c.V1 == c.T2) {
                { uint t_129 = c.V1; c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)9, c.V0, t_129);  }
                c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint t_135 = c.At; uint t_136 = c.A1; c.At = t_135 + t_136; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, t_135, t_136);
                // The word at record offset 0 is used as an address; when it is zero, the byte
                // write is skipped and control goes to the reset stores.
                c.V0 = pm.ReadU32(c.At + unchecked((uint)(ushort)8664)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + unchecked((uint)(ushort)8664), c.V0);
                if (c.V0 == 0) { { uint t_137 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_137);  } }
                else { { uint t_138 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_138);  }
                // Type 8 writes 127 at that address plus 84.
                pm.WriteU8(c.V0 + unchecked((uint)(ushort)84), unchecked((byte)c.T0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + unchecked((uint)(ushort)84), c.T0);
                uint t_139 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_139);
                }
            }
            else { { uint t_130 = c.V1; c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)9, c.V0, t_130);  }
            if (c.V0 == 0) {
                c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint t_158 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_158);
            }
            else {
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 still holds the type bits here, so only type 4 continues; type 0 goes to the
            // reset.
            if (c.V1 != c.V0) {
                uint t_159 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_159);
            }
            else {
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_131 = c.At; uint t_132 = c.A1; c.At = t_131 + t_132; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, t_131, t_132);
            c.V0 = pm.ReadU32(c.At + unchecked((uint)(ushort)8664)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + unchecked((uint)(ushort)8664), c.V0);
            if (c.V0 == 0) { { uint t_133 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_133);  } }
            else { { uint t_134 = c.A2; c.V1 = c.A2 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)127, c.V1, t_134);  }
            // Type 4 writes 127 at the record's address plus 672.
            pm.WriteU8(c.V0 + unchecked((uint)(ushort)672), unchecked((byte)c.T0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + unchecked((uint)(ushort)672), c.T0);
            }
            }
            }
            }
            // Rebuilds 28*i from i & 127 for the reset stores that follow.
            uint t_140 = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t_140);
            uint t_141 = c.V0; uint t_142 = c.V1; c.V0 = t_141 - t_142; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_141, t_142);
            uint t_143 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_143);
            c.V1 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_144 = c.At; uint t_145 = c.V0; c.At = t_144 + t_145; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t_144, t_145);
            // Status becomes 64, and 64 & 0x83 is 0, so a later call skips this record at the
            // first test.
            pm.WriteU16(c.At + unchecked((uint)(ushort)8678), unchecked((ushort)c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + unchecked((uint)(ushort)8678), c.V1);
            c.V1 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_146 = c.At; uint t_147 = c.V0; c.At = t_146 + t_147; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t_146, t_147);
            // Clears the address word so that no later type write goes through it.
            pm.WriteU32(c.At + unchecked((uint)(ushort)8664), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + unchecked((uint)(ushort)8664), 0u);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_148 = c.At; uint t_149 = c.V0; c.At = t_148 + t_149; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t_148, t_149);
            pm.WriteU32(c.At + unchecked((uint)(ushort)8688), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + unchecked((uint)(ushort)8688), 0u);
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint t_150 = c.At; uint t_151 = c.V0; c.At = t_150 + t_151; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t_150, t_151);
            // Byte at record offset 13 is set to 255, the value loaded into V1 above.
            pm.WriteU8(c.At + unchecked((uint)(ushort)8677), unchecked((byte)c.V1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((uint)(ushort)8677), c.V1);
            }
            }
            uint t_152 = c.A2; c.A2 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, t_152);
            // The loop runs for i = 0 through 23 and leaves when i reaches 24, before A3 advances.
            uint t_153 = c.A2; c.V0 = (uint)((int)c.A2 < 24 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)24, c.V0, t_153);
            if (c.V0 == 0) break;
            uint t_154 = c.A3; c.A3 = c.A3 + 28u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)28, c.A3, t_154);
        }
        uint t_155 = c.A3; c.A3 = c.A3 + 28u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)28, c.A3, t_155);
        c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Zeroes the word at 0x80070000 + 9440, which sits just below the mask word at +9444.
        pm.WriteU32(c.At + unchecked((uint)(ushort)9440), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + unchecked((uint)(ushort)9440), 0u);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Loads RA with a fixed return address before the call, as a MIPS jump-and-link would.
        c.RA = 2147827328u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80053A00(c, m);
        // Restores RA from SP+16 and releases the 24-byte frame, undoing the prologue in reverse
        // order.
        c.RA = pm.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint t_157 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t_157);
        return;
    }
}
