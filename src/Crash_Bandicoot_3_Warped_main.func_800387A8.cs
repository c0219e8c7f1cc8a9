using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>Function: func_800387A8<br/>VRAM: 0x800387A8</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800387A8(CpuContext c, IMemory m)
        {
            // Resolves two 12-bit operand codes packed in A1 (bits 12-23 and bits 0-11) to value
            // slots, pops two words off the object's stack whose top pointer is at S0+188, and
            // passes them with both slots to func_8006F21C. A0 is the object base.
            PSMemory mem = (PSMemory)m;
            uint prev = c.SP;
            c.SP -= 32; // addiu $sp, $sp, -0x20
            if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, prev);
            mem.WriteU32(c.SP + 16, c.S0); // sw          $s0, 0x10($sp)
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; // addu $s0, $a0, $zero
            if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 24, c.S2); // sw          $s2, 0x18($sp)
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A1; // addu $s2, $a1, $zero
            if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            prev = c.S2;
            // The first operand lives in bits 12-23 of A1. For A1 = 0x00E05003 the first code is
            // 0xE05 and the second is 0x003.
            c.A0 = c.S2 >> 12; // srl         $a0, $s2, 12
            if (CpuTracking) PgxpCpu.Srl(4, 18, 12, c.A0, prev);
            prev = c.A0;
            c.A2 = c.A0 & 4095; // andi        $a2, $a0, 0xfff
            if (CpuTracking) PgxpCpu.Andi(6, 4, 4095, c.A2, prev);
            c.A1 = c.A2; // addu $a1, $a2, $zero
            if (CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            prev = c.A0;
            // Codes whose bits 9-11 are all set (0xE00-0xFFF) are resolved locally. Every other
            // code goes through func_80035410 with the object in A0 and the code in A1.
            c.V1 = c.A0 & 3584; // andi        $v1, $a0, 0xe00
            if (CpuTracking) PgxpCpu.Andi(3, 4, 3584, c.V1, prev);
            c.V0 = 3584; // ori         $v0, $zero, 0xe00
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA and S1 are saved here rather than in the prologue. Both stores still land before
            // the first call, so the caller's values are preserved.
            mem.WriteU32(c.SP + 28, c.RA); // sw          $ra, 0x1C($sp)
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1); // sw          $s1, 0x14($sp)
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S0; // addu $a0, $s0, $zero
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147715096;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80035410(c, m); // jal         0x80035410
                c.S1 = c.V0; // addu $s1, $v0, $zero
                if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            }
            else
            {
                c.V0 = 3615; // ori         $v0, $zero, 0xe1f
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                // Code 0xE1F is the one local code that does not name a register slot. It pops the
                // object's stack instead.
                if (c.A2 != c.V0)
                {
                    prev = c.A0;
                    // A register slot is at S0 + 64 + 4 * (code & 0x1FF). For code 0xE05 that is
                    // S0 + 84. Since 0xE1F is handled elsewhere, the index here is at most 0x1E
                    // (offset 184), which stays below the stack pointer field at 188.
                    c.V0 = c.A0 & 511; // andi        $v0, $a0, 0x1ff
                    if (CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 2; // sll         $v0, $v0, 2
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 64; // addiu       $v0, $v0, 0x40
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, prev);
                    c.S1 = c.S0 + c.V0; // addu $s1, $s0, $v0
                    if (CpuTracking) PgxpCpu.Add(17, 16, 2, c.S1, c.S0, c.V0);
                }
                else
                {
                    prev = c.A0;
                    // This mask result is overwritten by the next load and has no effect.
                    c.V0 = c.A0 & 511; // andi        $v0, $a0, 0x1ff
                    if (CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, prev);
                    // Pop: the pointer at S0+188 moves down one word, and the slot is the word now
                    // at its new value. The pointer is written back before the second operand is
                    // decoded, so a second 0xE1F code pops the word below this one.
                    c.V0 = mem.ReadU32(c.S0 + 188); // lw          $v0, 0xBC($s0)
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 4; // addiu       $v0, $v0, -4
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, prev);
                    c.S1 = c.V0; // addu $s1, $v0, $zero
                    if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    mem.WriteU32(c.S0 + 188, c.S1); // sw          $s1, 0xBC($s0)
                    if (CpuTracking) PgxpCpu.Sw(17, c.S0 + 188, c.S1);
                }
            }
            prev = c.S2;
            // The second operand is resolved by the same rules from bits 0-11 of A1. Its slot
            // address ends up in A2 instead of S1.
            c.A0 = c.S2 & 4095; // andi        $a0, $s2, 0xfff
            if (CpuTracking) PgxpCpu.Andi(4, 18, 4095, c.A0, prev);
            prev = c.S2;
            c.V1 = c.S2 & 3584; // andi        $v1, $s2, 0xe00
            if (CpuTracking) PgxpCpu.Andi(3, 18, 3584, c.V1, prev);
            c.V0 = 3584; // ori         $v0, $zero, 0xe00
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = c.A0; // addu $a1, $a0, $zero
            if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S0; // addu $a0, $s0, $zero
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147715180;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80035410(c, m); // jal         0x80035410
                c.A2 = c.V0; // addu $a2, $v0, $zero
                if (CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }
            else
            {
                c.V0 = 3615; // ori         $v0, $zero, 0xe1f
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0)
                {
                    prev = c.S2;
                    c.V0 = c.S2 & 511; // andi        $v0, $s2, 0x1ff
                    if (CpuTracking) PgxpCpu.Andi(2, 18, 511, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 2; // sll         $v0, $v0, 2
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 64; // addiu       $v0, $v0, 0x40
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, prev);
                    c.A2 = c.S0 + c.V0; // addu $a2, $s0, $v0
                    if (CpuTracking) PgxpCpu.Add(6, 16, 2, c.A2, c.S0, c.V0);
                }
                else
                {
                    prev = c.S2;
                    c.V0 = c.S2 & 511; // andi        $v0, $s2, 0x1ff
                    if (CpuTracking) PgxpCpu.Andi(2, 18, 511, c.V0, prev);
                    c.V0 = mem.ReadU32(c.S0 + 188); // lw          $v0, 0xBC($s0)
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 4; // addiu       $v0, $v0, -4
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, prev);
                    c.A2 = c.V0; // addu $a2, $v0, $zero
                    if (CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    mem.WriteU32(c.S0 + 188, c.A2); // sw          $a2, 0xBC($s0)
                    if (CpuTracking) PgxpCpu.Sw(6, c.S0 + 188, c.A2);
                }
            }
            // Two more words are always popped here, after any pops made by the operand codes. V1
            // keeps the pointer value from before both pops, so the reads at V1-4 and V1-8 are the
            // former top and the one beneath it.
            c.V1 = mem.ReadU32(c.S0 + 188); // lw          $v1, 0xBC($s0)
            if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 188, c.V1);
            c.V0 = c.V1 - 4; // addiu       $v0, $v1, -4
            if (CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, c.V1);
            mem.WriteU32(c.S0 + 188, c.V0); // sw          $v0, 0xBC($s0)
            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 188, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 12); // lw          $v0, 0xC($s0)
            if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            // The top word is read before the pointer is stored back, and it is used only as a
            // shifted index.
            c.A1 = mem.ReadU32(c.V1 - 4); // lw          $a1, -4($v1)
            if (CpuTracking) PgxpCpu.Lw(5, c.V1 - 4, c.A1);
            c.T0 = mem.ReadU32(c.V0 + 36); // lw          $t0, 0x24($v0)
            if (CpuTracking) PgxpCpu.Lw(8, c.V0 + 36, c.T0);
            c.V0 = c.V1 - 8; // addiu       $v0, $v1, -8
            if (CpuTracking) PgxpCpu.Addi(2, 3, -8, c.V0, c.V1);
            prev = c.A1;
            // (top >> 8) * 4 converts bits 8-31 of the popped word into a byte offset from the
            // table pointer at offset 36 of the structure referenced by S0+12. For top =
            // 0x00000300 the offset is 12.
            c.A1 = c.A1 >> 8; // srl         $a1, $a1, 8
            if (CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            prev = c.A1;
            c.A1 = c.A1 << 2; // sll         $a1, $a1, 2
            if (CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
            mem.WriteU32(c.S0 + 188, c.V0); // sw          $v0, 0xBC($s0)
            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 188, c.V0);
            c.A0 = mem.ReadU32(c.V1 - 8); // lw          $a0, -8($v1)
            if (CpuTracking) PgxpCpu.Lw(4, c.V1 - 8, c.A0);
            // The slot addresses are dereferenced only after all pops are done, so A2 and A3 carry
            // the slot contents. The popped pointer values themselves are not passed.
            uint address = c.A2;
            c.A2 = mem.ReadU32(address); // lw          $a2, 0($a2)
            if (CpuTracking) PgxpCpu.Lw(6, address, c.A2);
            c.A3 = mem.ReadU32(c.S1); // lw          $a3, 0($s1)
            if (CpuTracking) PgxpCpu.Lw(7, c.S1, c.A3);
            prev = c.A1;
            // At the call, A0 holds the second popped word, A1 the table entry address, A2 the
            // value of the second operand, and A3 the value of the first operand.
            c.A1 = c.T0 + prev; // addu $a1, $t0, $a1
            if (CpuTracking) PgxpCpu.Add(5, 8, 5, c.A1, c.T0, prev);
            c.RA = 2147715248;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_warpscus.func_8006F21C(c, m); // jal         0x8006F21C
            // The callee may clobber S0-S2. They are restored from the frame, along with RA.
            c.RA = mem.ReadU32(c.SP + 28); // lw          $ra, 0x1C($sp)
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24); // lw          $s2, 0x18($sp)
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20); // lw          $s1, 0x14($sp)
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16); // lw          $s0, 0x10($sp)
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            prev = c.SP;
            c.SP += 32; // addiu       $sp, $sp, 0x20
            if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prev);
        }
    }
}
