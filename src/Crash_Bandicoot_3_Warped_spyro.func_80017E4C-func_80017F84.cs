using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Builds a text line on the stack, measures it, passes it to func_80017754, then walks the
        /// entries below the word at 0x8006F720 in 88-byte steps and writes a fade byte into each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017E4C(CpuContext c, IMemory m)
        {
            // Memory is cast to PSMemory for the typed reads and writes; any other IMemory makes
            // this cast throw.
            var mem = (PSMemory)m;
            // 80017E4C: lui $v0, 0x8007
            c.V0 = 0x80070000;
            // Every Pgxp.CpuTracking block mirrors the plain register or memory operation just
            // before it, so the two must change together.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 80017E50: lw $v0, 0x3328($v0)
            c.V0 = mem.ReadU32(c.V0 + 13096);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13096, c.V0); }
            // 80017E54: addiu $sp, $sp, -0x60
            { uint _s = c.SP; c.SP = c.SP + (unchecked((uint)(-96)));
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, _s); } }
            // 80017E58: sw $ra, 0x5C($sp)
            mem.WriteU32(c.SP + 92, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 92, c.RA); }
            // 80017E5C: sw $s0, 0x58($sp)
            mem.WriteU32(c.SP + 88, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 88, c.S0); }
            // 80017E60: lw $v0, 0x0($v0)
            c.V0 = mem.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
            // 80017E64: lw $v0, 0x38($v0)
            c.V0 = mem.ReadU32(c.V0 + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 56, c.V0); }
            // 80017E68: lui $a2, 0x8007
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            // 80017E6C: lw $a2, -0xC80($a2)
            c.A2 = mem.ReadU32(c.A2 + (unchecked((uint)(-3200))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + (unchecked((uint)(-3200))), c.A2); }
            // 80017E70: sll $v0, $v0, 2
            { uint _s = c.V0; c.V0 = c.V0 << 2;
              if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (byte)2, c.V0, _s); } }
            // 80017E74: lui $at, 0x8007
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // 80017E78: addu $at, $at, $v0
            { uint __s = c.At; uint __t = c.V0; c.At = c.At + c.V0;
              if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, __s, __t); } }
            // 80017E7C: lw $a3, -0x6AAC($at)
            c.A3 = mem.ReadU32(c.At + (unchecked((uint)(-27308))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.At + (unchecked((uint)(-27308))), c.A3); }
            // 80017E80: lui $a1, 0x8007
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // 80017E84: addiu $a1, $a1, -0x9C4
            { uint _s = c.A1; c.A1 = c.A1 + (unchecked((uint)(-2500)));
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-2500)), c.A1, _s); } }
            // 80017E88: addiu $a0, $sp, 0x18
            { uint _s = c.SP; c.A0 = c.SP + 24;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)24, c.A0, _s); } }
            // 80017E8C: jal 0x8002232C
            c.RA = 0x80017E94;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, m);
            // The caller's return address must survive sprintf; if RA has changed, control has
            // been redirected and the rest of the routine must not run.
            if (c.RA != 0x80017E94) { return; }
            // 80017E90: addiu $a0, $sp, 0x18
            { uint _s = c.SP; c.A0 = c.SP + 24;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)24, c.A0, _s); } }
            // 80017E94: jal 0x8002233C
            c.RA = 0x80017E9C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            strlen(c, m);
            // 80017E98: addiu $a0, $sp, 0x18
            { uint _s = c.SP; c.A0 = c.SP + 24;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)24, c.A0, _s); } }
            // 80017E9C: addiu $a1, $sp, 0x38
            { uint _s = c.SP; c.A1 = c.SP + 56;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)56, c.A1, _s); } }
            // 80017EA0: addiu $a2, $sp, 0x48
            { uint _s = c.SP; c.A2 = c.SP + 72;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)72, c.A2, _s); } }
            // 80017EA4: li $a3, 0x12
            c.A3 = 0x12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // 80017EA8: addiu $v0, $v0, -0x1
            { uint _s = c.V0; c.V0 = c.V0 + (unchecked((uint)(-1)));
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _s); } }
            // 80017EAC: sll $v0, $v0, 3
            { uint _s = c.V0; c.V0 = c.V0 << 3;
              if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (byte)3, c.V0, _s); } }
            // 80017EB0: li $v1, 0xFE
            c.V1 = 0xFE;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // 80017EB4: subu $v1, $v1, $v0
            { uint __s = c.V1; uint __t = c.V0; c.V1 = c.V1 - c.V0;
              if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __s, __t); } }
            // 80017EB8: lui $s0, 0x8007
            c.S0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            // 80017EBC: lw $s0, -0x8E0($s0)
            c.S0 = mem.ReadU32(c.S0 + (unchecked((uint)(-2272))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 + (unchecked((uint)(-2272))), c.S0); }
            // 80017EC0: li $v0, 0xC8
            c.V0 = 0xC8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017EC4: sw $v0, 0x3C($sp)
            mem.WriteU32((c.SP + 60), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 60, c.V0); }
            // 80017EC8: li $v0, 0x1100
            c.V0 = 0x1100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017ECC: sw $v0, 0x40($sp)
            mem.WriteU32((c.SP + 64), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 64, c.V0); }
            // 80017ED0: li $v0, 0x10
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017ED4: sw $v0, 0x48($sp)
            mem.WriteU32((c.SP + 72), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 72, c.V0); }
            // 80017ED8: li $v0, 0x1
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017EDC: sw $v0, 0x4C($sp)
            mem.WriteU32((c.SP + 76), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 76, c.V0); }
            // 80017EE0: li $v0, 0x1400
            c.V0 = 0x1400;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017EE4: sw $v0, 0x50($sp)
            mem.WriteU32((c.SP + 80), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 80, c.V0); }
            // 80017EE8: li $v0, 0xB
            c.V0 = 0xB;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 80017EEC: sw $v1, 0x38($sp)
            mem.WriteU32((c.SP + 56), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 56, c.V1); }
            // 80017EF0: sw $v0, 0x10($sp)
            mem.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            // 80017EF4: jal 0x80017754
            c.RA = 0x80017EFC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80017754(c, m);
            // 80017EF8: lui $v0, 0x8007
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 80017EFC: lw $v0, -0x8E0($v0)
            c.V0 = mem.ReadU32(c.V0 + (unchecked((uint)(-2272))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (unchecked((uint)(-2272))), c.V0); }
            // 80017F00: addiu $s0, $s0, -0x58
            { uint _s = c.S0; c.S0 = c.S0 + (unchecked((uint)(-88)));
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-88)), c.S0, _s); } }
            // 80017F04: slt $v0, $s0, $v0
            { uint __s = c.S0; uint __t = c.V0; c.V0 = ((int)__s < (int)__t) ? 1u : 0u;
              if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, __s, __t); } }
            // If the first entry below already lies under the current end (a signed compare), no
            // entry is faded.
            if (c.V0 != 0)
            {
                // 80017F08: move $v1, $zero
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            }
            else
            {
                // 80017F0C: move $v1, $zero
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                // 80017F10: lui $a1, 0x8007
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                // 80017F14: addiu $a1, $a1, 0x32E8
                { uint _s = c.A1; c.A1 = c.A1 + 13032;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)13032, c.A1, _s); } }
                // 80017F18: lui $a0, 0x8006
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // 80017F1C: addiu $a0, $a0, 0x6B08
                { uint _s = c.A0; c.A0 = c.A0 + 27400;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)27400, c.A0, _s); } }
                // Each pass adds 12 to the offset V1, so entry n uses phase 12*n.
                while (true)
                {
                    // Polling interrupts inside the loop lets pending emulated interrupts run
                    // during a long walk.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // 80017F20: lw $v0, 0x0($a1)
                    c.V0 = mem.ReadU32(c.A1 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
                    // 80017F24: sll $v0, $v0, 1
                    { uint _s = c.V0; c.V0 = c.V0 << 1;
                      if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (byte)1, c.V0, _s); } }
                    // 80017F28: addu $v0, $v0, $v1
                    { uint __s = c.V0; uint __t = c.V1; c.V0 = c.V0 + c.V1;
                      if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __s, __t); } }
                    // 80017F2C: andi $v0, $v0, 0xFF
                    { uint _s = c.V0; c.V0 = c.V0 & 255;
                      if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)255, c.V0, _s); } }
                    // 80017F30: sll $v0, $v0, 1
                    { uint _s = c.V0; c.V0 = c.V0 << 1;
                      if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (byte)1, c.V0, _s); } }
                    // 80017F34: addu $v0, $v0, $a0
                    { uint __s = c.V0; uint __t = c.A0; c.V0 = c.V0 + c.A0;
                      if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __s, __t); } }
                    // 80017F38: lh $v0, 0x0($v0)
                    c.V0 = mem.ReadU16(c.V0 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0, c.V0); }
                    // 80017F3C: srl $v0, $v0, 7
                    { uint _s = c.V0; c.V0 = c.V0 >> 7;
                      if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, (byte)7, c.V0, _s); } }
                    // 80017F40: sb $v0, 0x46($s0)
                    mem.WriteU8(c.S0 + 70, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 70, c.V0); }
                    // 80017F44: lui $v0, 0x8007
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // 80017F48: lw $v0, -0x8E0($v0)
                    c.V0 = mem.ReadU32(c.V0 + (unchecked((uint)(-2272))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (unchecked((uint)(-2272))), c.V0); }
                    // 80017F4C: addiu $s0, $s0, -0x58
                    { uint _s = c.S0; c.S0 = c.S0 + (unchecked((uint)(-88)));
                      if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-88)), c.S0, _s); } }
                    // 80017F50: slt $v0, $s0, $v0
                    { uint __s = c.S0; uint __t = c.V0; c.V0 = ((int)__s < (int)__t) ? 1u : 0u;
                      if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, __s, __t); } }
                    if (c.V0 != 0) break;
                    // 80017F54: addiu $v1, $v1, 0xC
                    { uint _s = c.V1; c.V1 = c.V1 + 12;
                      if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)12, c.V1, _s); } }
                }
                // 80017F58: addiu $v1, $v1, 0xC
                { uint _s = c.V1; c.V1 = c.V1 + 12;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)12, c.V1, _s); } }
            }
            // 80017F5C: lw $ra, 0x5C($sp)
            c.RA = mem.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 92, c.RA); }
            // 80017F60: lw $s0, 0x58($sp)
            c.S0 = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 88, c.S0); }
            // 80017F64: addiu $sp, $sp, 0x60
            { uint _s = c.SP; c.SP = c.SP + 96;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)96, c.SP, _s); } }
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017F7C(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Collects a null-terminated pointer list at 0x8006BFDC: it skips to the existing zero
        /// terminator, appends every record address from the word at 0x8006F720 up to the one at
        /// 0x8006F70C in 88-byte steps, then writes a new zero terminator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017F84(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 80017F84: lui $a0, 0x8007
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // 80017F88: addiu $a0, $a0, -0x4024
            { uint _s = c.A0; c.A0 = c.A0 + (unchecked((uint)(-16420)));
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-16420)), c.A0, _s); } }
            // 80017F8C: lw $v0, 0x0($a0)
            c.V0 = mem.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
            // 80017F90: beqz $v0, 0x80017FB0
            if (c.V0 != 0)
            {
                // 80017F94: addiu $a0, $a0, 0x4
                { uint _s = c.A0; c.A0 = c.A0 + 4;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _s); } }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // 80017F98: lw $v0, 0x0($a0)
                    c.V0 = mem.ReadU32(c.A0 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
                    // 80017F9C: beqz $v0, 0x80017FAC
                    if (c.V0 == 0) break;
                    // 80017FA0: addiu $a0, $a0, 0x4
                    { uint _s = c.A0; c.A0 = c.A0 + 4;
                      if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _s); } }
                }
                // 80017FA4: addiu $a0, $a0, 0x4
                { uint _s = c.A0; c.A0 = c.A0 + 4;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _s); } }
                // 80017FA8: addiu $a0, $a0, -0x4
                { uint _s = c.A0; c.A0 = c.A0 + (unchecked((uint)(-4)));
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-4)), c.A0, _s); } }
            }
            // 80017FAC: lui $v1, 0x8007
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // 80017FB0: lw $v1, -0x8E0($v1)
            c.V1 = mem.ReadU32(c.V1 + (unchecked((uint)(-2272))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (unchecked((uint)(-2272))), c.V1); }
            // 80017FB4: lui $v0, 0x8007
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 80017FB8: lw $v0, -0x8F4($v0)
            c.V0 = mem.ReadU32(c.V0 + (unchecked((uint)(-2292))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (unchecked((uint)(-2292))), c.V0); }
            // 80017FBC: beq $v1, $v0, 0x80017FEC
            if (c.V1 != c.V0)
            {
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // 80017FC0: lui $v0, 0x8007
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // 80017FC4: lw $v0, -0x8E0($v0)
                    c.V0 = mem.ReadU32(c.V0 + (unchecked((uint)(-2272))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (unchecked((uint)(-2272))), c.V0); }
                    // 80017FC8: sw $v0, 0x0($a0)
                    mem.WriteU32(c.A0 + 0, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0, c.V0); }
                    // 80017FCC: lui $v0, 0x8007
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // 80017FD0: lw $v0, -0x8E0($v0)
                    c.V0 = mem.ReadU32(c.V0 + (unchecked((uint)(-2272))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (unchecked((uint)(-2272))), c.V0); }
                    // 80017FD4: lui $v1, 0x8007
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    // 80017FD8: lw $v1, -0x8F4($v1)
                    c.V1 = mem.ReadU32(c.V1 + (unchecked((uint)(-2292))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (unchecked((uint)(-2292))), c.V1); }
                    // 80017FDC: addiu $v0, $v0, 0x58
                    { uint _s = c.V0; c.V0 = c.V0 + 88;
                      if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)88, c.V0, _s); } }
                    // lui $at, 0x8007
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    // 80017FE0: sw $v0, -0x8E0($at)
                    mem.WriteU32(c.At + (unchecked((uint)(-2272))), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + (unchecked((uint)(-2272))), c.V0); }
                    // 80017FE4: bne $v0, $v1, 0x80017FC0
                    if (c.V0 == c.V1) break;
                    // 80017FE8: addiu $a0, $a0, 0x4
                    { uint _s = c.A0; c.A0 = c.A0 + 4;
                      if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _s); } }
                }
                // 80017FEC: addiu $a0, $a0, 0x4
                { uint _s = c.A0; c.A0 = c.A0 + 4;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _s); } }
            }
            // 80017FF4: sw $zero, 0x0($a0)
            mem.WriteU32(c.A0 + 0, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 0, 0); }
            return;
        }
    }
}
