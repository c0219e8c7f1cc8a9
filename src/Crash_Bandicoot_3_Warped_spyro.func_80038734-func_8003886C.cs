/*
 * Three routines share a set of globals: a group count at 0x8006F7C8, a table of per-group list
 * pointers at 0x8006F810, and a base pointer at 0x8006F840 to an array of 88-byte records. A
 * group's list is a run of halfwords whose low 15 bits are record indices, ending with the entry
 * that has bit 15 set. func_80038734 and func_800387D4 walk such a list and act only on records
 * whose byte at 0x48 is below 128: the first calls func_8004F774 for each one, the second stores a
 * byte into offset 0x49. func_8003886C goes the other way, turning a record's address back into
 * its index and setting that index's bit in a bitmap at 0x80073B20. Each routine takes its
 * arguments from the CpuContext registers, works on memory through PSMemory, and reports register
 * changes to the PGXP tracker when tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable CS0219
#pragma warning disable CS0164
#pragma warning disable CS0162
#pragma warning disable CS0649

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Walks the list of group A0 and calls func_8004F774 with A0 pointing at each listed
        /// record whose byte at 0x48 is below 128. The range check against the count at 0x8006F7C8
        /// is signed. A group at or above the count does nothing except push and pop the stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038734(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if the IMemory passed in is not a
            // PSMemory.
            PSMemory M = (PSMemory)m;
            
            // 0x80038734: lui        $v0, 0x8007
            c.V0 = 2147942400;
            // 2147942400 is 0x80070000. The loads below reach 0x8006F7C8 (group count), 0x8006F810
            // (list pointer table) and 0x8006F840 (record base) by negative offsets from it.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
            // 0x80038738: lw         $v0, -0x838($v0)
            c.V0 = M.ReadU32(c.V0 - 2104);
            // V0 holds the group count only long enough for the range check, then it is
            // overwritten.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2104, c.V0);
            // The old SP is kept so the tracker receives the source operand of the addiu.
            uint temp_sp = c.SP;
            
            // 0x8003873C: addiu      $sp, $sp, -0x18
            c.SP = c.SP - 24;
            // The 24-byte frame holds RA at +20 and S0 at +16. Both are reloaded from these slots
            // at the end, so SP must be the same after the loop as it is here.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
            
            // 0x80038740: sw         $ra, 0x14($sp)
            M.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Both operands are captured before slt overwrites V0, so the tracker sees the values
            // that were compared.
            uint temp_a0 = c.A0;
            uint temp_v0 = c.V0;
            
            // 0x80038744: slt        $v0, $a0, $v0
            c.V0 = ((int)(temp_a0) < (int)(temp_v0)) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, temp_a0, temp_v0);
            // Both arms store S0, because that store sat in the branch delay slot and ran on
            // either path. The out-of-range arm then only unwinds the frame.
            if (c.V0 == 0U) {
                // 0x8003874C: sw         $s0, 0x10($sp)
                M.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            } else {
                // 0x80038748: sw         $s0, 0x10($sp)
                M.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                
                // 0x80038750: lui        $v1, 0x8007
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                
                // 0x80038754: lw         $v1, -0x7f0($v1)
                c.V1 = M.ReadU32(c.V1 - 2032);
                // Each group has one 4-byte list pointer in the table. For group 3, the pointer is
                // read from the table address + 12.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2032, c.V1);
                uint temp_a0_2 = c.A0;
                
                // 0x80038758: sll        $v0, $a0, 2
                c.V0 = temp_a0_2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, temp_a0_2);
                uint temp_v0_2 = c.V0;
                uint temp_v1 = c.V1;
                
                // 0x8003875C: addu       $v0, $v0, $v1
                c.V0 = temp_v0_2 + temp_v1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_2, temp_v1);
                
                // 0x80038760: lw         $s0, 0x0($v0)
                c.S0 = M.ReadU32(c.V0);
                // S0 is the list cursor and advances 2 bytes per entry. Keeping it in S0 lets it
                // survive the call to func_8004F774, which the MIPS calling convention requires to
                // preserve S0.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
                // Each pass handles one entry. The entry with bit 15 set is processed in full
                // before the loop exits, so every list covers at least one record.
                while (true) {
                    // Interrupts are polled once per entry, before any of that entry's work.
                    Interrupts.Poll(c, m);
                    // 0x80038764: lhu        $v1, 0x0($s0)
                    c.V1 = M.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    
                    // 0x8003876C: andi       $v1, $v1, 0x7fff
                    uint temp_v1_2 = c.V1;
                    // Clearing bit 15 removes the end marker, so the last entry indexes the same
                    // way as the others. For example, 0x8003 gives index 3.
                    c.V1 = c.V1 & 32767;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 32767, c.V1, temp_v1_2);
                    uint temp_v1_3 = c.V1;
                    
                    // 0x80038770: sll        $v0, $v1, 1
                    c.V0 = temp_v1_3 << 1;
                    // This shift-and-add chain multiplies the index by 88 without a multiply
                    // instruction. The steps produce 3i, then 12i, then 11i, then 88i after the
                    // later shift by 3. For index 5 that is 15, 60, 55, 440.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_3);
                    uint temp_v0_3 = c.V0;
                    uint temp_v1_4 = c.V1;
                    
                    // 0x80038774: addu       $v0, $v0, $v1
                    c.V0 = temp_v0_3 + temp_v1_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1_4);
                    uint temp_v0_4 = c.V0;
                    
                    // 0x8003877C: sll        $v0, $v0, 2
                    c.V0 = temp_v0_4 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_4);
                    uint temp_v0_5 = c.V0;
                    uint temp_v1_5 = c.V1;
                    
                    // 0x80038780: subu       $v0, $v0, $v1
                    c.V0 = temp_v0_5 - temp_v1_5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_5, temp_v1_5);
                    
                    // 0x80038784: lui        $v1, 0x8007
                    c.V1 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    // 0x80038788: lw         $v1, -0x7c0($v1)
                    c.V1 = M.ReadU32(c.V1 - 1984);
                    // The record base is reloaded from 0x8006F840 on every pass, so a new base
                    // stored there during func_8004F774 takes effect for the next entry.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984, c.V1);
                    uint temp_v0_6 = c.V0;
                    
                    // 0x8003878C: sll        $v0, $v0, 3
                    c.V0 = temp_v0_6 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_6);
                    uint temp_v0_7 = c.V0;
                    uint temp_v1_6 = c.V1;
                    
                    // 0x80038790: addu       $a0, $v0, $v1
                    c.A0 = temp_v0_7 + temp_v1_6;
                    // A0 becomes the address of the selected record. It is both the base for the
                    // flag test and the argument passed to func_8004F774.
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_7, temp_v1_6);
                    
                    // 0x80038794: lbu        $v0, 0x48($a0)
                    c.V0 = M.ReadU8(c.A0 + 72);
                    // For this byte load, the tracker only invalidates V0 and does not copy a
                    // tracked value.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint temp_v0_8 = c.V0;
                    
                    // 0x80038798: sltiu      $v0, $v0, 0x80
                    c.V0 = (uint)(temp_v0_8 < 128U ? 1 : 0);
                    // The unsigned compare with 128 passes only when bit 7 of byte 0x48 is clear,
                    // that is, values 0 to 127.
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, temp_v0_8);
                    if (c.V0 != 0U) {
                        // jal        0x8004F774
                        c.RA = 0x800387B0;
                        // RA is set to the address a real jal would leave, just past its delay
                        // slot, before the callee runs.
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8004F774(c, m);
                    }
                    // lh         $v0, 0x0($s0)
                    c.V0 = (uint)(short)M.ReadU16(c.S0);
                    // The entry is reread as a signed halfword after the call. The end test
                    // therefore uses bit 15 of the current memory contents, not the masked copy
                    // taken before the call.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                    // A negative value means bit 15 is set, so this entry was the last one.
                    if (((int)c.V0 < 0)) {
                        break;
                    }
                    uint temp_s0 = c.S0;
                    
                    // addiu      $s0, $s0, 0x2
                    c.S0 = c.S0 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, temp_s0);
                }
                // addiu      $s0, $s0, 0x2
                uint temp_s0_2 = c.S0;
                // This increment matches the delay slot of the exit branch. S0 is restored from
                // the frame right after, so the advanced value is never used.
                c.S0 = c.S0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, temp_s0_2);
            }
            // lw         $ra, 0x14($sp)
            c.RA = M.ReadU32(c.SP + 20);
            // S0 and RA come back from the frame, so the caller gets its own S0 back wherever the
            // walk stopped.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            
            // lw         $s0, 0x10($sp)
            c.S0 = M.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint temp_sp_2 = c.SP;
            
            // addiu      $sp, $sp, 0x18
            c.SP = c.SP + 24;
            // Releasing the 24-byte frame returns SP to its value on entry.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
        }
        
        /// <summary>
        /// Stores the low byte of A1 into offset 0x49 of records, using the group number in byte
        /// 0x43 of the record at A0. If that group is not below the count at 0x8006F7C8, only the
        /// passed record is written. Otherwise, every record in the group's list whose byte 0x48 is
        /// below 128 is written, and the passed record changes only if it is one of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800387D4(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            
            // 0x800387D4: lbu        $a2, 0x43($a0)
            c.A2 = M.ReadU8(c.A0 + 67);
            // The group byte is zero-extended, so the signed compare sees 0 to 255. A count of 0
            // or less sends every record down the single-record path.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            
            // 0x800387D8: lui        $v0, 0x8007
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
            // 0x800387DC: lw         $v0, -0x838($v0)
            c.V0 = M.ReadU32(c.V0 - 2104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2104, c.V0);
            uint temp_a2 = c.A2;
            uint temp_v0 = c.V0;
            
            // 0x800387E0: slt        $v0, $a2, $v0
            c.V0 = ((int)(temp_a2) < (int)(temp_v0)) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, temp_a2, temp_v0);
            // Both arms compute A2*4, the table offset, because this shift sat in the branch delay
            // slot. Only the in-range arm uses the result.
            if (c.V0 != 0U) {
                uint temp_a2_2 = c.A2;
                
                // sll        $v0, $a2, 2
                c.V0 = temp_a2_2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, temp_a2_2);
            } else {
                // Out-of-range group: the byte goes into the passed record's own offset 0x49, and
                // the function returns without reading any list.
                uint temp_a2_3 = c.A2;
                
                // sll        $v0, $a2, 2
                c.V0 = temp_a2_3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, temp_a2_3);
                
                // sb         $a1, 0x49($a0)
                M.WriteU8(c.A0 + 73, (byte)c.A1);
                // Only the low 8 bits of A1 are stored. For example, A1 = 0x1FF writes 0xFF.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 73, c.A1);
                return;
            }
            
            // lui        $v1, 0x8007
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            
            // lw         $v1, -0x7f0($v1)
            c.V1 = M.ReadU32(c.V1 - 2032);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2032, c.V1);
            uint temp_v0_2 = c.V0;
            uint temp_v1 = c.V1;
            
            // addu       $v0, $v0, $v1
            c.V0 = temp_v0_2 + temp_v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_2, temp_v1);
            
            // lw         $a0, 0x0($v0)
            c.A0 = M.ReadU32(c.V0);
            // From here A0 is the list cursor, so the passed record pointer is no longer
            // available. No stack frame is needed because nothing is called.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
            // The walk matches func_80038734: index = halfword & 0x7FFF, record = base + 88*index,
            // and the loop stops after the entry with bit 15 set.
            while (true) {
                Interrupts.Poll(c, m);
                // lhu        $v1, 0x0($a0)
                c.V1 = M.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
                
                // andi       $v1, $v1, 0x7fff
                uint temp_v1_2 = c.V1;
                c.V1 = c.V1 & 32767;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 32767, c.V1, temp_v1_2);
                uint temp_v1_3 = c.V1;
                
                // sll        $v0, $v1, 1
                c.V0 = temp_v1_3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_3);
                uint temp_v0_3 = c.V0;
                uint temp_v1_4 = c.V1;
                
                // addu       $v0, $v0, $v1
                c.V0 = temp_v0_3 + temp_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1_4);
                uint temp_v0_4 = c.V0;
                
                // sll        $v0, $v0, 2
                c.V0 = temp_v0_4 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_4);
                uint temp_v0_5 = c.V0;
                uint temp_v1_5 = c.V1;
                
                // subu       $v0, $v0, $v1
                c.V0 = temp_v0_5 - temp_v1_5;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_5, temp_v1_5);
                
                // lui        $v1, 0x8007
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                
                // lw         $v1, -0x7c0($v1)
                c.V1 = M.ReadU32(c.V1 - 1984);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984, c.V1);
                uint temp_v0_6 = c.V0;
                
                // sll        $v0, $v0, 3
                c.V0 = temp_v0_6 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_6);
                uint temp_v0_7 = c.V0;
                uint temp_v1_6 = c.V1;
                
                // addu       $v1, $v0, $v1
                c.V1 = temp_v0_7 + temp_v1_6;
                // The record address goes into V1 because A0 is still holding the list cursor.
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, temp_v0_7, temp_v1_6);
                
                // lbu        $v0, 0x48($v1)
                c.V0 = M.ReadU8(c.V1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint temp_v0_8 = c.V0;
                
                // sltiu      $v0, $v0, 0x80
                c.V0 = (uint)(temp_v0_8 < 128U ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, temp_v0_8);
                // Only records whose byte 0x48 is 0 to 127 receive the new byte. Other records
                // keep their current byte at 0x49.
                if (c.V0 != 0U) {
                    // sb         $a1, 0x49($v1)
                    M.WriteU8(c.V1 + 73, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 73, c.A1);
                }
                // lh         $v0, 0x0($a0)
                c.V0 = (uint)(short)M.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                // As in the first walk, the final entry is written before the loop exits.
                if (((int)c.V0 < 0)) {
                    break;
                }
                uint temp_a0 = c.A0;
                
                // addiu      $a0, $a0, 0x2
                c.A0 = c.A0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, temp_a0);
            }
            uint temp_a0_2 = c.A0;
            
            // addiu      $a0, $a0, 0x2
            c.A0 = c.A0 + 2;
            // This increment matches the exit branch's delay slot and leaves A0 two bytes past the
            // final entry. Nothing after this point reads A0.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, temp_a0_2);
        }
        
        /// <summary>
        /// Takes a record address in A0 and sets that record's bit in the bitmap at 0x80073B20,
        /// which has one bit per record index. Addresses below the base at 0x8006F840, or at or
        /// above the limit at 0x8006F8A8, change no memory. Both bound checks are unsigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003886C(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            
            // 0x8003886C: lui        $v1, 0x8007
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            
            // 0x80038870: lw         $v1, -0x7c0($v1)
            c.V1 = M.ReadU32(c.V1 - 1984);
            // V1 keeps the record base, which is later subtracted to form the byte offset.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984, c.V1);
            uint temp_a0 = c.A0;
            uint temp_v1 = c.V1;
            
            // 0x80038874: sltu       $v0, $a0, $v1
            c.V0 = (uint)(temp_a0 < temp_v1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 3, c.V0, temp_a0, temp_v1);
            if (c.V0 == 0U) {
                // 0x80038878: lui        $v0, 0x8007
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                
                // 0x8003887C: lw         $v0, -0x758($v0)
                c.V0 = M.ReadU32(c.V0 - 1880);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1880, c.V0);
                uint temp_a0_2 = c.A0;
                uint temp_v0 = c.V0;
                
                // 0x80038880: sltu       $v0, $a0, $v0
                c.V0 = (uint)(temp_a0_2 < temp_v0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, temp_a0_2, temp_v0);
                // An address at or past the limit only has the delay-slot subtraction applied to
                // A0 and returns without writing.
                if (c.V0 == 0U) {
                    // subu       $a0, $a0, $v1
                    uint temp_a0_3 = c.A0;
                    uint temp_v1_2 = c.V1;
                    c.A0 = temp_a0_3 - temp_v1_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, temp_a0_3, temp_v1_2);
                } else {
                    uint temp_a0_4 = c.A0;
                    uint temp_v1_3 = c.V1;
                    
                    // 0x80038888: subu       $a0, $a0, $v1
                    c.A0 = temp_a0_4 - temp_v1_3;
                    // A0 is now the byte offset from the record base. The index calculation below
                    // is exact only when this offset is a multiple of 88.
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, temp_a0_4, temp_v1_3);
                    uint temp_a0_5 = c.A0;
                    
                    // 0x8003888C: sll        $v0, $a0, 5
                    c.V0 = temp_a0_5 << 5;
                    // The chain below multiplies the offset by 3,123,612,579 through the steps 31,
                    // 993 and 8937 times the offset. It then forms 8937*32767*4+1 times the offset
                    // and negates it mod 2^32. That multiplier times 11 is 1 mod 2^32, so an
                    // offset of 88k yields exactly 8k.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, temp_a0_5);
                    uint temp_v0_2 = c.V0;
                    uint temp_a0_6 = c.A0;
                    
                    // 0x80038890: subu       $v0, $v0, $a0
                    c.V0 = temp_v0_2 - temp_a0_6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0_2, temp_a0_6);
                    uint temp_v0_3 = c.V0;
                    
                    // 0x80038894: sll        $v0, $v0, 5
                    c.V0 = temp_v0_3 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_3);
                    uint temp_v0_4 = c.V0;
                    uint temp_a0_7 = c.A0;
                    
                    // 0x80038898: addu       $v0, $v0, $a0
                    c.V0 = temp_v0_4 + temp_a0_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_4, temp_a0_7);
                    uint temp_v0_5 = c.V0;
                    
                    // 0x8003889C: sll        $v1, $v0, 3
                    c.V1 = temp_v0_5 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, temp_v0_5);
                    
                    // 0x800388A0: addu       $v0, $v0, $v1
                    uint temp_v0_6 = c.V0;
                    uint temp_v1_4 = c.V1;
                    c.V0 = temp_v0_6 + temp_v1_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_6, temp_v1_4);
                    uint temp_v0_7 = c.V0;
                    
                    // 0x800388A4: sll        $v1, $v0, 15
                    c.V1 = temp_v0_7 << 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 15, c.V1, temp_v0_7);
                    uint temp_v1_5 = c.V1;
                    uint temp_v0_8 = c.V0;
                    
                    // 0x800388A8: subu       $v1, $v1, $v0
                    c.V1 = temp_v1_5 - temp_v0_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_5, temp_v0_8);
                    uint temp_v1_6 = c.V1;
                    
                    // 0x800388AC: sll        $v1, $v1, 2
                    c.V1 = temp_v1_6 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_6);
                    uint temp_a0_8 = c.A0;
                    
                    // 0x800388B0: addu       $v1, $v1, $a0
                    uint temp_v1_7 = c.V1;
                    c.V1 = temp_v1_7 + temp_a0_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_7, temp_a0_8);
                    uint temp_v1_8 = c.V1;
                    
                    // 0x800388B4: negu       $v1, $v1
                    c.V1 = 0U - temp_v1_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, temp_v1_8);
                    uint temp_v1_9 = c.V1;
                    
                    // 0x800388B8: sra        $a1, $v1, 3
                    c.A1 = (uint)((int)(temp_v1_9) >> 3);
                    // Shifting 8k right by 3 gives the record index k. The mask below keeps its
                    // low 5 bits as the bit position within a 32-bit word.
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 3, c.A1, temp_v1_9);
                    uint temp_v1_10 = c.V1;
                    
                    // 0x800388BC: sra        $v1, $v1, 8
                    c.V1 = (uint)((int)(temp_v1_10) >> 8);
                    // Shifting 8k right by 8 gives k/32, which is the bitmap word number.
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, temp_v1_10);
                    uint temp_a1 = c.A1;
                    
                    // 0x800388C0: andi       $a1, $a1, 0x1f
                    c.A1 = c.A1 & 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 31, c.A1, temp_a1);
                    
                    // 0x800388C4: lui        $v0, 0x8007
                    c.V0 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    // 0x800388C8: addiu      $v0, $v0, 0x3b20
                    uint temp_v0_9 = c.V0;
                    c.V0 = c.V0 + 15136;
                    // 0x80070000 + 0x3B20 = 0x80073B20, the start of the bitmap. Word n is at +4n.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15136, c.V0, temp_v0_9);
                    uint temp_v1_11 = c.V1;
                    
                    // 0x800388CC: sll        $v1, $v1, 2
                    c.V1 = temp_v1_11 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_11);
                    uint temp_v1_12 = c.V1;
                    uint temp_v0_10 = c.V0;
                    
                    // 0x800388D0: addu       $v1, $v1, $v0
                    c.V1 = temp_v1_12 + temp_v0_10;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_12, temp_v0_10);
                    
                    // 0x800388D4: addiu      $v0, $zero, 0x1
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    // 0x800388D8: lw         $a0, 0x0($v1)
                    c.A0 = M.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                    uint temp_a1_2 = c.A1;
                    uint temp_v0_11 = c.V0;
                    
                    // 0x800388DC: sllv       $v0, $v0, $a1
                    c.V0 = temp_v0_11 << ((int)temp_a1_2 & 31);
                    // Worked case: base + 3256 is offset 88*37, so k = 37. That selects word 1 at
                    // 0x80073B24 and bit 5, so the mask is 0x20.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)temp_a1_2 & 31, c.V0, temp_v0_11);
                    uint temp_a0_9 = c.A0;
                    uint temp_v0_12 = c.V0;
                    
                    // 0x800388E0: or         $a0, $a0, $v0
                    c.A0 = temp_a0_9 | temp_v0_12;
                    // ORing keeps every bit already set, so marking the same record twice leaves
                    // the word unchanged.
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, temp_a0_9, temp_v0_12);
                    
                    // 0x800388E4: sw         $a0, 0x0($v1)
                    M.WriteU32(c.V1, c.A0);
                    // On exit, V0 holds the single-bit mask that was applied.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                }
            }
        }
    }
}
