/*
 * Fills a caller-supplied table of 48-byte records from objects returned by func_800142B4, guided
 * by a bit mask from func_800142B4's sibling call func_80032DF8. A0 points at the table, whose
 * first word is a signed record count. The function first calls func_80032DF8 with two words read
 * from a fixed global block plus constant arguments, and keeps the low byte of the result as the
 * mask. It also stores that byte back into the global block. For each record index below the
 * count, it calls the lookup only when the matching mask bit is set, then writes a scaled position
 * triple, the looked-up pointer and several copied words into that record. S0–S5 and RA are saved
 * in an 80-byte frame on the emulated stack and restored before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018EBC(CpuContext c, IMemory m) {
            // Every load and store goes through this PSMemory view, while the untouched m is what
            // gets handed on to the called functions.
            var mem = (PSMemory)m;
            // The old SP is kept so the PGXP tracker can be given both the source and the result
            // of the frame allocation.
            var sp = c.SP;
            // Allocates the 80-byte frame. Offsets 16–24 carry stack arguments for the first call,
            // 32–40 hold scratch X, Y and Z values, and 48–72 hold the saved registers.
            c.SP = c.SP - 80;
            // Each Pgxp.CpuTracking block mirrors the operation just performed into the PGXP
            // tracker, keyed by MIPS register numbers (29 = SP, 31 = RA, 16–21 = S0–S5, 2–7 =
            // V0–A3). Any edit to an operation must be matched in the block that follows it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -80,
                             c.SP, sp);
            }
            // S4 is saved before it is overwritten, because it is callee-saved and is restored
            // from SP+64 at the end.
            mem.WriteU32(c.SP + 64, c.S4);
            // sw          $s4, 0x40($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20,
                           c.SP + 64, c.S4);
            }
            // S4 keeps the table pointer for the whole function, since A0 is reused for call
            // arguments.
            c.S4 = c.A0;
            // or          $s4, $a0, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 4,
                             c.S4);
            }
            // Second argument for func_80032DF8, passed as a fixed value.
            c.A1 = 639;
            // ori         $a1, $zero, 0x27F
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            // Upper half of the global block address. The addiu below adds 0x5C90, giving
            // 0x80085C90 in S0.
            c.V0 = 2147876864;
            // lui         $v0, 0x8008
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // S0 is saved before being pointed at the global block.
            mem.WriteU32(c.SP + 48, c.S0);
            // sw          $s0, 0x30($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16,
                           c.SP + 48, c.S0);
            }
            var lhuStore0x8 = c.V0;
            // S0 = 0x80080000 + 0x5C90 = 0x80085C90. This is the base for the loads at +212 and
            // +232 and for the mask store at +324. 23696 fits a signed 16-bit immediate, so the
            // short cast passed to PGXP keeps its value.
            c.S0 = c.V0 + 23696;
            // addiu       $s0, $v0, 0x5C90
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 2, unchecked((short)23696), c.S0, lhuStore0x8);
            }
            // RA must be saved because both jal sites below overwrite it.
            mem.WriteU32(c.SP + 72, c.RA);
            // sw          $ra, 0x48($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31,
                           c.SP + 72, c.RA);
            }
            mem.WriteU32(c.SP + 68, c.S5);
            // sw          $s5, 0x44($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21,
                           c.SP + 68, c.S5);
            }
            mem.WriteU32(c.SP + 60, c.S3);
            // sw          $s3, 0x3C($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19,
                           c.SP + 60, c.S3);
            }
            mem.WriteU32(c.SP + 56, c.S2);
            // sw          $s2, 0x38($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18,
                           c.SP + 56, c.S2);
            }
            mem.WriteU32(c.SP + 52, c.S1);
            // sw          $s1, 0x34($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17,
                           c.SP + 52, c.S1);
            }
            // The first argument is the word at base+212.
            c.A0 = mem.ReadU32(c.S0 + 212);
            // lw          $a0, 0xD4($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 212, c.A0);
            }
            // The third argument is all ones, which is −1 as a signed word.
            c.A2 = 4294967295;
            // addiu       $a2, $zero, -0x1
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // SP+16, SP+20 and SP+24 are where o32 callers place arguments beyond the fourth; here
            // they are 0, 2 and 0.
            mem.WriteU32(c.SP + 16, 0);
            // sw          $zero, 0x10($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0,
                           c.SP + 16, 0);
            }
            // The fourth argument is the word at base+232.
            c.A3 = mem.ReadU32(c.S0 + 232);
            // lw          $a3, 0xE8($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.S0 + 232, c.A3);
            }
            c.V0 = 2;
            // ori         $v0, $zero, 0x2
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.SP + 20, c.V0);
            // sw          $v0, 0x14($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2,
                           c.SP + 20, c.V0);
            }
            mem.WriteU32(c.SP + 24, 0);
            // sw          $zero, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0,
                           c.SP + 24, 0);
            }
            // RA is set to 0x80018F0C, the address just past this jal and its delay slot, matching
            // what the hardware jal would leave.
            c.RA = 2147585804;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Called with A0 = word at base+212, A1 = 639, A2 = −1, A3 = word at base+232, and the
            // three stack words. Only its V0 result is used afterwards.
            func_80032DF8(c, m);
            // jal         D_80032DF8
            c.S3 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 2,
                             c.S3);
            }
            // S3 holds the full result. Being callee-saved, it survives the func_800142B4 calls
            // inside the loop, where V0 is overwritten.
            var lwBase3C14 = c.S3;
            // Only the low byte is used as the mask. For example, a result of 0x1A5 gives 0xA5,
            // which has bits 0, 2, 5 and 7 set.
            c.V0 = c.S3 & 255;
            // andi        $v0, $s3, 0xFF
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 19, 255,
                             c.V0, lwBase3C14);
            }
            // The mask byte is published at base+324 before the table is walked.
            mem.WriteU32(c.S0 + 324, c.V0);
            // sw          $v0, 0x144($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2,
                           c.S0 + 324, c.V0);
            }
            // The record count is read from the table's first word.
            c.V0 = mem.ReadU32(c.S4);
            // lw          $v0, 0x0($s4)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S4, c.V0);
            }
            // The compare is signed, so a count of zero or a negative count skips the loop
            // entirely.
            if ((int)(c.V0) > 0)
            {
                // S1 is the record index and also the number of the mask bit tested for that
                // record.
                c.S1 = 0;
                // addu        $s1, $zero, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0,
                                 c.S1);
                }
                var addInt0x64 = c.S0;
                // S5 = base+96 (0x80085CF0). Its words at +4 and +8 are subtracted from Y and Z in
                // the relative-position path.
                c.S5 = c.S0 + 96;
                // addiu       $s5, $s0, 0x60
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(21, 16, unchecked((short)96), c.S5, addInt0x64);
                }
                // S0 walks the table in 48-byte steps, so S0 = S4 + 48*i. Because record i starts
                // 4 bytes later, S0+8 through S0+48 are record offsets 4 through 44.
                c.S0 = c.S4;
                // or          $s0, $s4, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 20,
                                 c.S0);
                }
                // S2 = 4 + 48*i is the byte offset of record i from S4. Record 0 starts just after
                // the count word.
                c.S2 = 4;
                // ori         $s2, $zero, 0x4
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                // Because count > 0, the loop runs at least once. It exits once S1 is no longer
                // below the count.
                while (true)
                {
                    // Gives the runtime a chance to deliver pending interrupts once per pass, so a
                    // long table does not hold them off for the whole walk.
                    Interrupts.Poll(c, m);
                    var lwBase3C40 = c.S3;
                    // The mask byte is re-derived from S3 on each pass because V0 is overwritten
                    // inside the body.
                    c.V0 = c.S3 & 255;
                    // andi        $v0, $s3, 0xFF
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 19, 255,
                                     c.V0, lwBase3C40);
                    }
                    var srlRt3C44 = c.S1;
                    var srlSa3C44 = c.V0;
                    // Arithmetic shift of a non-negative byte by S1 & 31. For example, mask 0xA5
                    // with S1 = 2 gives 0x29, whose low bit 1 selects record 2. For S1 ≥ 8 the
                    // result is always 0, so records from index 8 on are never filled.
                    c.V0 = (uint)((int)srlSa3C44 >> (int)(srlRt3C44 & 31));
                    // srav        $v0, $v0, $s1
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, unchecked((int)(srlRt3C44)) & 31,
                                    c.V0, srlSa3C44);
                    }
                    var addInt0x50 = c.V0;
                    c.V0 = c.V0 & 1;
                    // andi        $v0, $v0, 0x1
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 1,
                                     c.V0, addInt0x50);
                    }
                    // When the bit is clear, only A0 is set (to the record address) and the record
                    // is left untouched. The loop then advances exactly as for a filled record.
                    if (c.V0 == 0)
                    {
                        var addInt0x54 = c.S4;
                        var addInt0x18 = c.S2;
                        c.A0 = addInt0x54 + addInt0x18;
                        // addu        $a0, $s4, $s2
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 20, 18, c.A0, addInt0x54, addInt0x18);
                        }
                    }
                    else
                    {
                        var addInt0x54 = c.S4;
                        var addInt0x18 = c.S2;
                        // A0 = S4 + S2 is record i's address, passed as the first argument of
                        // func_800142B4.
                        c.A0 = addInt0x54 + addInt0x18;
                        // addu        $a0, $s4, $s2
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 20, 18, c.A0, addInt0x54, addInt0x18);
                        }
                        // A1 = 1 and A2 = 0 are passed to func_800142B4 as fixed values.
                        c.A1 = 1;
                        // ori         $a1, $zero, 0x1
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 0;
                        // or          $a2, $zero, $zero
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 0,
                                         c.A2);
                        }
                        // RA is set to 0x80018F54, the address just past this jal and its delay
                        // slot.
                        c.RA = 2147585876;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800142B4(c, m);
                        // jal         D_800142B4
                        c.A2 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 2,
                                         c.A2);
                        }
                        // The result returned in V0 (now A2) is used as an object pointer; its
                        // words at +16 through +40 feed the record. Its +16 word is itself a
                        // pointer: that object's +12 word selects the path, and its +0, +4 and +8
                        // words are the raw X, Y and Z.
                        c.A1 = mem.ReadU32(c.A2 + 16);
                        // lw          $a1, 0x10($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.A2 + 16, c.A1);
                        }
                        c.V1 = mem.ReadU32(c.A1 + 12);
                        // lw          $v1, 0xC($a1)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.A1 + 12, c.V1);
                        }
                        c.V0 = 1;
                        // ori         $v0, $zero, 0x1
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // If the +12 word is anything other than 1, positions are made relative to
                        // global words. If it is exactly 1, positions are only scaled.
                        if (c.V1 != c.V0)
                        {
                            var slotBase = c.S0;
                            // V1 = S0 + 8, which is record offset 4. Both paths leave V1 this way
                            // for the shared Z store after the join.
                            c.V1 = c.S0 + 8;
                            // addiu       $v1, $s0, 0x8
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 16, unchecked((short)8), c.V1, slotBase);
                            }
                            // X is offset by the word at 0x80085D30 (base+0xA0), not by S5+0. Y
                            // and Z use S5+4 and S5+8.
                            c.V0 = 2147876864;
                            // lui         $v0, 0x8008
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.A0 = mem.ReadU32(c.A1);
                            // lw          $a0, 0x0($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.A1, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 23792);
                            // lw          $v0, 0x5D30($v0)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V0 + 23792, c.V0);
                            }
                            var srlRt0xBC = c.A0;
                            // Computes X = (x >> 2) − (g >> 10). For example, x = 4096 and g =
                            // 0x40000 give 1024 − 256 = 768. Both shifts are signed, so negative
                            // inputs round toward minus infinity.
                            c.A0 = (uint)((int)c.A0 >> 2);
                            // sra         $a0, $a0, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(4, 4, 2,
                                            c.A0, srlRt0xBC);
                            }
                            var srlRt0xC4 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            // sra         $v0, $v0, 10
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 10,
                                            c.V0, srlRt0xC4);
                            }
                            var subOp0x30 = c.A0;
                            var subOp0x34 = c.V0;
                            c.A0 = subOp0x30 - subOp0x34;
                            // subu        $a0, $a0, $v0
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(4, 4, 2, c.A0, subOp0x30, subOp0x34);
                            }
                            // X, Y and Z are staged in the frame at SP+32, SP+36 and SP+40 and
                            // read back for the stores. Z stays in V0 until the shared store after
                            // the join.
                            mem.WriteU32(c.SP + 32, c.A0);
                            // sw          $a0, 0x20($sp)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(4,
                                           c.SP + 32, c.A0);
                            }
                            c.V1 = mem.ReadU32(c.A1 + 4);
                            // lw          $v1, 0x4($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A1 + 4, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.S5 + 4);
                            // lw          $v0, 0x4($s5)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S5 + 4, c.V0);
                            }
                            var srlRt0xCC = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 2);
                            // sra         $v1, $v1, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(3, 3, 2,
                                            c.V1, srlRt0xCC);
                            }
                            var srlRt0xD4 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            // sra         $v0, $v0, 10
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 10,
                                            c.V0, srlRt0xD4);
                            }
                            var subOp0x38 = c.V1;
                            var subOp0x3C = c.V0;
                            // Computes Y = (y >> 2) − (S5[4] >> 10), using the same scaling as X.
                            c.V1 = subOp0x38 - subOp0x3C;
                            // subu        $v1, $v1, $v0
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 2, c.V1, subOp0x38, subOp0x3C);
                            }
                            mem.WriteU32(c.SP + 36, c.V1);
                            // sw          $v1, 0x24($sp)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3,
                                           c.SP + 36, c.V1);
                            }
                            c.V1 = mem.ReadU32(c.A1 + 8);
                            // lw          $v1, 0x8($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.S5 + 8);
                            // lw          $v0, 0x8($s5)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S5 + 8, c.V0);
                            }
                            var srlRt0xDC = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 2);
                            // sra         $v1, $v1, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(3, 3, 2,
                                            c.V1, srlRt0xDC);
                            }
                            var srlRt0xE4 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            // sra         $v0, $v0, 10
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 10,
                                            c.V0, srlRt0xE4);
                            }
                            var subOp0x40 = c.V1;
                            var subOp0x44 = c.V0;
                            // Computes Z = (z >> 2) − (S5[8] >> 10).
                            c.V1 = subOp0x40 - subOp0x44;
                            // subu        $v1, $v1, $v0
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 2, c.V1, subOp0x40, subOp0x44);
                            }
                            mem.WriteU32(c.SP + 40, c.V1);
                            // sw          $v1, 0x28($sp)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3,
                                           c.SP + 40, c.V1);
                            }
                            // X goes to record offset 4.
                            mem.WriteU32(c.S0 + 8, c.A0);
                            // sw          $a0, 0x8($s0)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(4,
                                           c.S0 + 8, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.SP + 36);
                            // lw          $v0, 0x24($sp)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.SP + 36, c.V0);
                            }
                            var addInt0x48 = c.S0;
                            c.V1 = c.S0 + 8;
                            // addiu       $v1, $s0, 0x8
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 16, unchecked((short)8), c.V1, addInt0x48);
                            }
                            // V1 + 4 = S0 + 12, so Y goes to record offset 8.
                            mem.WriteU32(c.V1 + 4, c.V0);
                            // sw          $v0, 0x4($v1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2,
                                           c.V1 + 4, c.V0);
                            }
                            // Z is loaded into V0 here; the store after the join places it at
                            // record offset 12.
                            c.V0 = mem.ReadU32(c.SP + 40);
                            // lw          $v0, 0x28($sp)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.SP + 40, c.V0);
                            }
                        }
                        else
                        {
                            // When the +12 word equals 1, each raw coordinate is divided by 4 with
                            // a signed shift and no global offset. For example, −6 >> 2 = −2.
                            var slotBase = c.S0;
                            c.V1 = c.S0 + 8;
                            // addiu       $v1, $s0, 0x8
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 16, unchecked((short)8), c.V1, slotBase);
                            }
                            c.V0 = mem.ReadU32(c.A1);
                            // lw          $v0, 0x0($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.A1, c.V0);
                            }
                            var rawX = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            // sra         $v0, $v0, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 2,
                                            c.V0, rawX);
                            }
                            // The scaled X goes to record offset 4.
                            mem.WriteU32(c.S0 + 8, c.V0);
                            // sw          $v0, 0x8($s0)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2,
                                           c.S0 + 8, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.A1 + 4);
                            // lw          $v0, 0x4($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                            }
                            var rawY = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            // sra         $v0, $v0, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 2,
                                            c.V0, rawY);
                            }
                            // The scaled Y goes to V1 + 4 = S0 + 12, which is record offset 8.
                            mem.WriteU32(c.V1 + 4, c.V0);
                            // sw          $v0, 0x4($v1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2,
                                           c.V1 + 4, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.A1 + 8);
                            // lw          $v0, 0x8($a1)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.A1 + 8, c.V0);
                            }
                            var rawZ = c.V0;
                            // Z is left in V0, matching the other path, so that the shared store
                            // below handles both.
                            c.V0 = (uint)((int)c.V0 >> 2);
                            // sra         $v0, $v0, 2
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 2,
                                            c.V0, rawZ);
                            }
                        }
                        // Both paths reach here with V1 = S0 + 8 and Z in V0, so this store puts Z
                        // at record offset 12.
                        mem.WriteU32(c.V1 + 8, c.V0);
                        // sw          $v0, 0x8($v1)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.V1 + 8, c.V0);
                        }
                        // The object's +16 pointer itself is kept at record offset 16.
                        mem.WriteU32(c.S0 + 20, c.A1);
                        // sw          $a1, 0x14($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(5,
                                       c.S0 + 20, c.A1);
                        }
                        // The object's words at +20, +24, +28, +32, +36 and +40 go to record
                        // offsets 28, 20, 24, 40, 32 and 36 respectively, not in order.
                        c.V0 = mem.ReadU32(c.A2 + 20);
                        // lw          $v0, 0x14($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A2 + 20, c.V0);
                        }
                        mem.WriteU32(c.S0 + 32, c.V0);
                        // sw          $v0, 0x20($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 32, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.A2 + 24);
                        // lw          $v0, 0x18($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A2 + 24, c.V0);
                        }
                        mem.WriteU32(c.S0 + 24, c.V0);
                        // sw          $v0, 0x18($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 24, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.A2 + 28);
                        // lw          $v0, 0x1C($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A2 + 28, c.V0);
                        }
                        mem.WriteU32(c.S0 + 28, c.V0);
                        // sw          $v0, 0x1C($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 28, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.A2 + 32);
                        // lw          $v0, 0x20($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A2 + 32, c.V0);
                        }
                        mem.WriteU32(c.S0 + 44, c.V0);
                        // sw          $v0, 0x2C($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 44, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.A2 + 36);
                        // lw          $v0, 0x24($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A2 + 36, c.V0);
                        }
                        mem.WriteU32(c.S0 + 36, c.V0);
                        // sw          $v0, 0x24($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 36, c.V0);
                        }
                        c.V1 = mem.ReadU32(c.A2 + 40);
                        // lw          $v1, 0x28($a2)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.A2 + 40, c.V1);
                        }
                        var astore72 = c.A1;
                        // Record offset 44 receives A1 + 44, which is an address inside the +16
                        // object rather than a value loaded from it.
                        c.V0 = c.A1 + 44;
                        // addiu       $v0, $a1, 0x2C
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 5, unchecked((short)44), c.V0, astore72);
                        }
                        mem.WriteU32(c.S0 + 48, c.V0);
                        // sw          $v0, 0x30($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2,
                                       c.S0 + 48, c.V0);
                        }
                        // V1 was loaded before the offset-44 store but is written last. The two
                        // stores touch different words, so their order does not change the record.
                        mem.WriteU32(c.S0 + 40, c.V1);
                        // sw          $v1, 0x28($s0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3,
                                       c.S0 + 40, c.V1);
                        }
                    }
                    var addInt0x7C = c.S0;
                    // Steps to the next record; the 48-byte step must match the record size used
                    // for S2.
                    c.S0 = c.S0 + 48;
                    // addiu       $s0, $s0, 0x30
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, unchecked((short)48), c.S0, addInt0x7C);
                    }
                    // The count is re-read from memory on every pass, so if a called function
                    // changes it, the number of records visited changes too.
                    c.V0 = mem.ReadU32(c.S4);
                    // lw          $v0, 0x0($s4)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S4, c.V0);
                    }
                    var addInt0xA8 = c.S1;
                    c.S1 = c.S1 + 1;
                    // addiu       $s1, $s1, 0x1
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, addInt0xA8);
                    }
                    var slt0x70 = c.S1;
                    var slt0x74 = c.V0;
                    // Signed compare: the loop continues while S1 < count. For example, a count of
                    // 3 gives passes with S1 = 0, 1 and 2.
                    c.V0 = (uint)((int)slt0x70 < (int)slt0x74 ? 1 : 0);
                    // slt         $v0, $s1, $v0
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 17, 2, c.V0, slt0x70, slt0x74);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    var addInt0x84 = c.S2;
                    // Keeps S2 = 4 + 48*S1 ready for the next pass.
                    c.S2 = c.S2 + 48;
                    // addiu       $s2, $s2, 0x30
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 18, unchecked((short)48), c.S2, addInt0x84);
                    }
                }
                var addInt0x88 = c.S2;
                // S2 is advanced once more on exit, but this value is discarded when S2 is
                // restored from the frame below.
                c.S2 = c.S2 + 48;
                // addiu       $s2, $s2, 0x30
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, unchecked((short)48), c.S2, addInt0x88);
                }
            }
            else
            {
                // With no records, S1 is cleared, though it is restored from the frame right
                // afterwards.
                c.S1 = 0;
                // addu        $s1, $zero, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0,
                                 c.S1);
                }
            }
            // RA and S0–S5 are restored from the same frame slots the prologue used. V0 is not set
            // to a result here: it ends as 0 after the loop, or as the non-positive count if the
            // loop was skipped.
            c.RA = mem.ReadU32(c.SP + 72);
            // lw          $ra, 0x48($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 72, c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 68);
            // lw          $s5, 0x44($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 68, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 64);
            // lw          $s4, 0x40($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 64, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 60);
            // lw          $s3, 0x3C($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 60, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 56);
            // lw          $s2, 0x38($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 52);
            // lw          $s1, 0x34($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 48);
            // lw          $s0, 0x30($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            var prevSp = c.SP;
            // Frees the 80-byte frame, returning SP to its value on entry.
            c.SP = c.SP + 80;
            // addiu       $sp, $sp, 0x50
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, prevSp);
            }
            // Control returns to the recompiled caller directly; the RA value restored above is
            // not used for the jump.
            return;
        }
    }
}
