/*
 * Routines that search and reset fixed tables of 0x2C-byte records near 0x80060000 and run a
 * start-up sequence, all on an emulated CPU context. Arguments arrive in c.A0–c.A3 and results
 * leave in c.V0, with memory reached through IMemory cast to PSMemory. The search routine and the
 * start-up routine use the same 0x2C stride and the same word at +0x18 of each record. The
 * start-up routine calls the byte reader and stores values derived from its result. Each register
 * or memory change is also reported to the PGXP tracker when CpuTracking is on, and every loop
 * calls Interrupts.Poll once per pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Scans ten records starting at 0x80060BB8 and returns in c.V0 the address of the first
        /// record whose signed halfword at +6 equals 5 and whose word at +0x18 equals c.A0. If no
        /// record matches, it returns 0. For example, the first record is checked at 0x80060BBE and
        /// 0x80060BD0, and the second at 0x80060BEA and 0x80060BFC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015414(CpuContext c, IMemory m) {
            // The cast requires that the IMemory passed in is a PSMemory; any other implementation
            // throws here.
            var ps = (PSMemory)m;
            // ADDRESS: 0x80015414
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // Each Pgxp call in this file only mirrors the register or memory effect of the
            // statement before it, so gating it on CpuTracking leaves the emulated results the
            // same either way.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // addiu     $a1, $v0, 0xbb8
            { uint _s = c.V0; c.A1 = c.V0 + 0xBB8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, unchecked((short)0xBB8), c.A1, _s); }
            // addiu     $a2, $zero, 0x9
            c.A2 = 9u;
            // c.A2 is a countdown from 9 that stops after reaching -1, which gives exactly ten
            // passes and ten records.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // addiu     $a3, $zero, 0x5
            c.A3 = 5u;
            // c.A3 holds the halfword value a record must have at +6 to be considered at all.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            // addiu     $v1, $a1, 0x18
            { uint _s = c.A1; c.V1 = c.A1 + 0x18u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 5, unchecked((short)0x18), c.V1, _s); }
            // c.A1 points at the current record and c.V1 stays 0x18 ahead of it, because both
            // advance by 0x2C on every non-returning pass.
            while (true) {
                // Interrupts are polled once per record, so pending interrupt work can run and
                // change memory between record reads.
                Interrupts.Poll(c, m);
                // lh        $v0, -0x12($v1)
                c.V0 = (uint)(short)ps.ReadU16(c.V1 - 0x12u);
                // Reading at c.V1 - 0x12 is the same as reading at record + 6. The halfword is
                // sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF and does not match 5.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 - 0x12u, c.V0);
                // The word at +0x18 is read only for records that pass the type check, so records
                // whose +6 value is not 5 are never compared with c.A0.
                if (c.V0 == c.A3) {
                    // lw        $v0, 0($v1)
                    c.V0 = ps.ReadU32(c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
                    // When the type matches but the key does not, only the c.V1 cursor advances
                    // here; c.A1 advances at the bottom of the loop.
                    if (c.V0 != c.A0) {
                        { uint _s = c.V1; c.V1 = c.V1 + 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x2C), c.V1, _s); }
                    }
                    else {
                        // addiu     $v1, $v1, 0x2C
                        { uint _s = c.V1; c.V1 = c.V1 + 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x2C), c.V1, _s); }
                        // move      $v0, $a1
                        c.V0 = c.A1;
                        // The returned address is the start of the matching record (c.A1), not the
                        // +0x18 field that c.V1 pointed to.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 5, c.V0);
                        // jr        $ra
                        // nop
    
                        return;
                    }
                }
                else {
                    // addiu     $v1, $v1, 0x2C
                    { uint _s = c.V1; c.V1 = c.V1 + 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x2C), c.V1, _s); }
                }
                // addiu     $a2, $a2, -0x1
                { uint _s = c.A2; c.A2 = c.A2 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)0xFFFF), c.A2, _s); }
                // The signed test ends the loop after the tenth record, once the count 0 has been
                // decremented to -1.
                if ((int)c.A2 < 0) break; // bltz a2
                // addiu     $a1, $a1, 0x2C
                { uint _s = c.A1; c.A1 = c.A1 + 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)0x2C), c.A1, _s); }
            }
            // addiu     $a1, $a1, 0x2C
            { uint _s = c.A1; c.A1 = c.A1 + 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)0x2C), c.A1, _s); }
            // move      $v0, $zero
            c.V0 = 0u;
            // Not found is reported as 0. At this point c.A1 has been moved to 0x80060D70, one
            // stride past the last record.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            // jr        $ra
            // nop
    
            return;
        }
    
        /// <summary>
        /// Computes c.A1 * 0x2C using shifts and a subtract, adds it to the base in c.A0, and
        /// clears the signed halfword at +0x30 of that record. For example, c.A1 = 2 gives 2*3 = 6,
        /// then 24, then 22, then 88, so the field cleared is at c.A0 + 88 + 0x30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015468(CpuContext c, IMemory m) {
            // On return, c.A0 is left pointing at the selected record and c.V0 holds the old
            // halfword, sign-extended.
            var ps = (PSMemory)m;
            // ADDRESS: 0x80015468
            // sll       $v0, $a1, 1
            { uint _s = c.A1; c.V0 = c.A1 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 1, c.V0, _s); }
            // addu      $v0, $v0, $a1
            { uint _a = c.V0, _b = c.A1; c.V0 = _a + _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, _a, _b); }
            // sll       $v0, $v0, 2
            { uint _s = c.V0; c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
            // subu      $v0, $v0, $a1
            { uint _a = c.V0, _b = c.A1; c.V0 = _a - _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, _a, _b); }
            // sll       $v0, $v0, 2
            { uint _s = c.V0; c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
            // addu      $a0, $a0, $v0
            { uint _a = c.A0, _b = c.V0; c.A0 = _a + _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _a, _b); }
            // lh        $v0, 0x30($a0)
            c.V0 = (uint)(short)ps.ReadU16(c.A0 + 0x30u);
            // No bounds check is made on c.A1. The uint arithmetic wraps, so a large index
            // produces a wrapped address.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 0x30u, c.V0);
            // The store only happens when the field is nonzero. The final value at +0x30 is 0 in
            // every case.
            if (c.V0 != 0u) {
                // sh        $zero, 0x30($a0)
                ps.WriteU16(c.A0 + 0x30u, 0);
                // The PGXP tracker is told that register 0 (the constant zero) was stored,
                // matching the literal 0 written to memory.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A0 + 0x30u, 0);
            }
            // jr        $ra
            // nop
    
            return;
        }
    
        /// <summary>
        /// Returns in c.V0 the single byte at 0x8005F408 (0x80060000 - 0xBF8), zero-extended to
        /// 0..255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001549C(CpuContext c, IMemory m) {
            // The cast requires a PSMemory instance, as in the other routines here.
            var ps = (PSMemory)m;
            // ADDRESS: 0x8001549C
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // The upper half 0x8006 is loaded first so that the negative offset on the next read
            // reaches below 0x80060000.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // lbu       $v0, -0xbf8($v0)
            c.V0 = ps.ReadU8(c.V0 - 0xBF8u);
            // A byte load is not tracked by value, so PGXP drops its tracking for register 2
            // instead of recording a load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            // jr        $ra
            // nop
    
            return;
        }
    
        /// <summary>
        /// Runs a fixed start-up sequence. It clears memory, fills two tables with one constant,
        /// makes a chain of calls (some only when the word at 0x800608A4 is nonzero), and finally
        /// stores values derived from the byte returned by func_8001549C. It uses a 0x18-byte stack
        /// frame only to keep c.RA, which every call overwrites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800154AC(CpuContext c, IMemory m) {
            // The cast requires a PSMemory instance.
            var ps = (PSMemory)m;
            // ADDRESS: 0x800154AC
            // addiu     $sp, $sp, -0x18
            { uint _s = c.SP; c.SP = c.SP - 0x18u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _s); }
            // sw        $ra, 0x10($sp)
            ps.WriteU32(c.SP + 0x10u, c.RA);
            // c.RA is saved at SP+0x10 because each call below assigns a new return address to
            // c.RA. The saved value is reloaded near the end.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
            // addiu     $v1, $zero, 0x3ff
            c.V1 = 1023u;
            // The countdown 1023 stops after reaching -1, so the loop clears 1024 bytes.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // lui       $v0, (0x1F800000 >> 16)
            c.V0 = 528482304u;
            // The pointer starts at the top byte 0x1F8003FF and moves downward.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // or        $v0, $v0, $v1
            { uint _a = c.V0, _b = c.V1; c.V0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b); }
            // The loop zeroes bytes 0x1F8003FF down to 0x1F800000, one per pass.
            while (true) {
                Interrupts.Poll(c, m);
                // sb        $zero, 0($v0)
                ps.WriteU8(c.V0, 0);
                // The byte store is reported as a memory invalidation, not as a tracked store.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, 0u);
                // addiu     $v1, $v1, -0x1
                { uint _s = c.V1; c.V1 = c.V1 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xFFFF), c.V1, _s); }
                // The loop exits after the store at 0x1F800000, before the pointer would move
                // below it.
                if ((int)c.V1 < 0) break; // bltz v1
                // addiu     $v0, $v0, -0x1
                { uint _s = c.V0; c.V0 = c.V0 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, _s); }
            }
            // addiu     $v0, $v0, -0x1
            { uint _s = c.V0; c.V0 = c.V0 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, _s); }
            // move      $a0, $zero
            c.A0 = 0u;
            // c.A0 = 0 is the only argument set up for func_8004BFBC.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            // jal       0x8004BFBC
            c.RA = 0x800154D8;
            // Each c.RA constant is the return address of the call that follows, written in the
            // same way as a jal.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8004BFBC(c, m);
            c.RA = 0x800154E0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // InitGeom_main is called right after func_8004BFBC with no new arguments set, so it
            // receives whatever registers func_8004BFBC left behind.
            InitGeom_main(c, m);
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // The word at 0x800608A4 acts as a switch here and is read again later.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // lw        $v0, 0x8a4($v0)
            c.V0 = ps.ReadU32(c.V0 + 0x8A4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x8A4u, c.V0);
            // Only when that word is nonzero are ResetCallback_main, CdInit_main and
            // CdSetDebug_main called, in that order.
            if (c.V0 != 0u) {
                c.RA = 0x800154FC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                ResetCallback_main(c, m);
                c.RA = 0x80015504;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CdInit_main(c, m);
                // addiu     $a0, $zero, 0x1
                c.A0 = 1u;
                // CdSetDebug_main receives 1 in c.A0.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 0x8001550C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CdSetDebug_main(c, m);
            }
            // jal       0x800160D8
            c.RA = 0x80015514;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_800160D8 and func_80032144 run unconditionally after the optional block.
            func_800160D8(c, m);
            // jal       0x80032144
            c.RA = 0x8001551C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80032144(c, m);
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // sw        $zero, 0x1054($v0)
            ps.WriteU32(c.V0 + 0x1054u, 0);
            // The word at 0x80061054 is cleared after those two calls, so anything they write
            // there is overwritten.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 0x1054u, 0);
            // lui       $a0, (0x63960000 >> 16)
            c.A0 = 1670774784u;
            // The fill value 0x6396347F is built from lui and ori and is used for both table fills
            // below.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x347f
            { uint _a = c.A0, _b = 13439u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 13439, c.A0, _a); }
            // addiu     $v1, $zero, 0x3
            c.V1 = 3u;
            // A countdown from 3 gives four word stores.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // The pointer starts at 0x80060B9C (0x80060B90 + 0xC) and moves down 4 bytes per pass,
            // so the words at 0x80060B9C, B98, B94 and B90 are filled.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // addiu     $v0, $v0, 0xb90
            { uint _s = c.V0; c.V0 = c.V0 + 0xB90u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xB90), c.V0, _s); }
            // addiu     $v0, $v0, 0xc
            { uint _s = c.V0; c.V0 = c.V0 + 0xCu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xC), c.V0, _s); }
            while (true) {
                Interrupts.Poll(c, m);
                // sw        $a0, 0($v0)
                ps.WriteU32(c.V0, c.A0);
                // Each pass stores the fill value into the current word before the count is
                // checked, so the last store lands at 0x80060B90.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0, c.A0);
                // addiu     $v1, $v1, -0x1
                { uint _s = c.V1; c.V1 = c.V1 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xFFFF), c.V1, _s); }
                if ((int)c.V1 < 0) break; // bltz v1
                // addiu     $v0, $v0, -0x4
                { uint _s = c.V0; c.V0 = c.V0 - 0x4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFC), c.V0, _s); }
            }
            // addiu     $v0, $v0, -0x4
            { uint _s = c.V0; c.V0 = c.V0 - 0x4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFC), c.V0, _s); }
            // lui       $a0, (0x63960000 >> 16)
            c.A0 = 1670774784u;
            // The same constant is rebuilt because c.A0 is not changed by the loop, but it is set
            // again before the second fill.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x347f
            { uint _a = c.A0, _b = 13439u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 13439, c.A0, _a); }
            // addiu     $v1, $zero, 0xf
            c.V1 = 15u;
            // A countdown from 15 gives sixteen records.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // The start is 0x80061004 (0x80060D70 + 0x294 = 15 * 0x2C), which is the last of
            // sixteen records beginning at 0x80060D70.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // addiu     $v0, $v0, 0xd70
            { uint _s = c.V0; c.V0 = c.V0 + 0xD70u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xD70), c.V0, _s); }
            // addiu     $v0, $v0, 0x294
            { uint _s = c.V0; c.V0 = c.V0 + 0x294u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x294), c.V0, _s); }
            // Each pass writes the fill value into the word at +0x18 of one record, walking down
            // by 0x2C: 0x8006101C first, then 0x80060D88 last.
            while (true) {
                Interrupts.Poll(c, m);
                // sw        $a0, 0x18($v0)
                ps.WriteU32(c.V0 + 0x18u, c.A0);
                // The +0x18 word is the same field that func_80015414 compares with its c.A0 key,
                // here in the sixteen records that follow its ten-record table.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 0x18u, c.A0);
                // addiu     $v1, $v1, -0x1
                { uint _s = c.V1; c.V1 = c.V1 - 0x1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xFFFF), c.V1, _s); }
                if ((int)c.V1 < 0) break; // bltz v1
                // addiu     $v0, $v0, -0x2c
                { uint _s = c.V0; c.V0 = c.V0 - 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFD4), c.V0, _s); }
            }
            // addiu     $v0, $v0, -0x2c
            { uint _s = c.V0; c.V0 = c.V0 - 0x2Cu; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFD4), c.V0, _s); }
            // jal       0x80017AE8
            c.RA = 0x8001557C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80017AE8(c, m);
            // addiu     $a0, $zero, 0x2
            c.A0 = 2u;
            // func_800156E0 receives 2 in c.A0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            // jal       0x800156E0
            c.RA = 0x80015584;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800156E0(c, m);
            // lui       $a0, (0x80010000 >> 16)
            c.A0 = 2147549184u;
            // c.A0 becomes 0x80017AD0 (0x80010000 + 0x7AD0), the address passed to
            // VSyncCallback_main.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // addiu     $a0, $a0, 0x7ad0
            { uint _s = c.A0; c.A0 = c.A0 + 0x7AD0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)0x7AD0), c.A0, _s); }
            c.RA = 0x80015590;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            VSyncCallback_main(c, m);
            c.RA = 0x80015598;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Every call from StopRCnt up to StartRCnt runs between EnterCriticalSection_main and
            // ExitCriticalSection_main. Moving one of them outside that pair changes the
            // conditions it runs under.
            EnterCriticalSection_main(c, m);
            // lui       $a0, (0xf2000002 >> 16)
            c.A0 = 4060086272u;
            // The value 0xF2000002 is passed in c.A0 to StopRCnt, func_80048BE8, SetRCnt and
            // StartRCnt.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x2
            { uint _a = c.A0, _b = 2u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 2, c.A0, _a); }
            c.RA = 0x800155A4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            StopRCnt(c, m);
            // lui       $a0, (0xf2000002 >> 16)
            c.A0 = 4060086272u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x2
            { uint _a = c.A0, _b = 2u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 2, c.A0, _a); }
            // addiu     $a1, $zero, 0x2
            c.A1 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // addiu     $a2, $zero, 0x1000
            c.A2 = 4096u;
            // func_80048BE8 receives 0xF2000002, 2, 0x1000 and 0x8003AE70 in c.A0 to c.A3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // lui       $a3, (0x80040000 >> 16)
            c.A3 = 2147745792u;
            // 0x80040000 - 0x5190 gives 0x8003AE70. The PGXP immediate 0xAE70 is the same step
            // written as a signed 16-bit add.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
            // addiu     $a3, $a3, -0x5190
            { uint _s = c.A3; c.A3 = c.A3 - 0x5190u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, unchecked((short)0xAE70), c.A3, _s); }
            // jal       0x80048BE8
            c.RA = 0x800155C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80048BE8(c, m);
            // move      $a0, $v0
            c.A0 = c.V0;
            // The result of func_80048BE8 is kept at GP+0x214 and also passed as c.A0 to
            // func_80048C18.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            // sw        $a0, 0x214($gp)
            ps.WriteU32(c.GP + 0x214u, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.GP + 0x214u, c.A0);
            // jal       0x80048C18
            c.RA = 0x800155D0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80048C18(c, m);
            // lui       $a0, (0xf2000002 >> 16)
            c.A0 = 4060086272u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x2
            { uint _a = c.A0, _b = 2u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 2, c.A0, _a); }
            // addiu     $a1, $zero, 0x1010
            c.A1 = 4112u;
            // SetRCnt receives 0xF2000002, 0x1010 and 0x1000 in c.A0 to c.A2.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // addiu     $a2, $zero, 0x1000
            c.A2 = 4096u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.RA = 0x800155E4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SetRCnt(c, m);
            // lui       $a0, (0xf2000002 >> 16)
            c.A0 = 4060086272u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // ori       $a0, $a0, 0x2
            { uint _a = c.A0, _b = 2u; c.A0 = _a | _b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 2, c.A0, _a); }
            c.RA = 0x800155F0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            StartRCnt(c, m);
            c.RA = 0x800155F8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_main(c, m);
            // lui       $v0, (0x80060000 >> 16)
            c.V0 = 0x80060000u;
            // The word at 0x800608A4 is read again instead of reused, so changes made by the calls
            // in between decide whether func_800322D0 runs.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // lw        $v0, 0x8a4($v0)
            c.V0 = ps.ReadU32(c.V0 + 0x8A4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x8A4u, c.V0);
            if (c.V0 != 0u) {
                // jal       0x800322D0
                c.RA = 0x80015614;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_800322D0(c, m);
            }
            // jal       0x8001549C
            c.RA = 0x8001561C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_8001549C leaves its zero-extended byte in c.V0, and the code below uses it.
            func_8001549C(c, m);
            // lui       $v1, (0x80070000 >> 16)
            c.V1 = 2147942400u;
            // c.V1 = 0x80068E98 (0x80070000 - 0x7168) serves as the base for the next two stores.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // addiu     $v1, $v1, -0x7168
            { uint _s = c.V1; c.V1 = c.V1 - 0x7168u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x8E98), c.V1, _s); }
            // sw        $v0, 0x36c($v1)
            ps.WriteU32(c.V1 + 0x36Cu, c.V0);
            // The raw byte is stored at 0x80069204 before c.V0 is replaced by the comparison
            // result.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 0x36Cu, c.V0);
            // slti      $v0, $v0, 0x3
            { uint _s = c.V0; c.V0 = ((int)c.V0 < 3 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 3, c.V0, _s); }
            // The byte is 0..255, so the signed test means byte < 3. For example, 2 selects 0x1000
            // and 3 selects 0x1016.
            if (c.V0 != 0u) {
                // addiu     $v0, $zero, 0x1000
                c.V0 = 4096u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else {
                // addiu     $v0, $zero, 0x1000
                c.V0 = 4096u;
                // In this branch the 0x1000 is replaced at once by 0x1016, so only 0x1016 is
                // stored.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // addiu     $v0, $zero, 0x1016
                c.V0 = 4118u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // sw        $v0, 0x21c($v1)
            ps.WriteU32(c.V1 + 0x21Cu, c.V0);
            // The chosen value is written to 0x800690B4.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 0x21Cu, c.V0);
            // lui       $v1, (0x80070000 >> 16)
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // lw        $ra, 0x10($sp)
            c.RA = ps.ReadU32(c.SP + 0x10u);
            // c.RA is restored from the frame before the last stores. No call follows, so it keeps
            // the caller's return address.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
            // addiu     $v0, $zero, -0x1
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // sw        $v0, -0x6e04($v1)
            ps.WriteU32(c.V1 - 0x6E04u, c.V0);
            // -1 (0xFFFFFFFF) is stored at 0x800691FC (0x80070000 - 0x6E04).
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 0x6E04u, c.V0);
            // After that store, c.V0 is left as 4294967041 (0xFFFFFF01), so a caller reading c.V0
            // sees this value rather than -1.
            c.V0 = 4294967041u;
            // Setting the constant reports it to PGXP as a known value for register 2.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // addiu     $sp, $sp, 0x18
            { uint _s = c.SP; c.SP = c.SP + 0x18u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, _s); }
            // jr        $ra
            // nop
    
            return;
        }
    }
}
