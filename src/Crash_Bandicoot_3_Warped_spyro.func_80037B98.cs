/*
 * Calls func_80055A38 and, when its V0 result is not negative, treats that result as a slot number
 * in a table of 24-byte entries at 0x80073370. It then fills that slot's entry and passes it on.
 * The incoming A0 pointer is kept in S1, A1 in S3, the slot number in S2 and the entry address in
 * S0. All four, along with RA, are saved in a 40-byte stack frame and restored before returning.
 * When the slot is valid, the entry gets three 255 bytes, then the calls to func_8004FBF0,
 * func_80016644 and func_80016D54 run in that order, then a random byte and five constant bytes
 * are stored. V0 returns the slot number, or the negative value unchanged, and each step is
 * mirrored into the Pgxp tracker while CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037B98(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory. The callees still receive m
        // itself, so only this method's own loads and stores go through ram.
        RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
        // Holds SP from before the frame is opened, so the Pgxp tracker can be given both the old
        // and the new stack pointer.
        uint oldSP;
        
        // addiu $sp,$sp,-0x28
        oldSP = c.SP;
        // Opens a 40-byte frame with S0 to S3 and RA at offsets 16 to 32. The lowest 16 bytes stay
        // free, which matches the MIPS convention of argument space that callees may use.
        c.SP = c.SP - 40u;
        // Each Pgxp block replays the operation just before it, using the value it produced.
        // Skipping one while tracking is on would leave that register's tracked state out of step
        // with the real register.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(RecompOne.Runtime.Pgxp.PgxpReg.Sp, RecompOne.Runtime.Pgxp.PgxpReg.Sp, -40, c.SP, oldSP);
        }
        
        // sw $s1,0x14($sp)
        ram.WriteU32(c.SP + 20, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(RecompOne.Runtime.Pgxp.PgxpReg.S1, c.SP + 20, c.S1);
        }
        
        // or $s1,$a0,$zero
        c.S1 = c.A0;
        // A0 is copied into S1 because A0 is overwritten for every call below, and the later
        // offsets of 32 and 12 are computed from the incoming pointer.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.S1, RecompOne.Runtime.Pgxp.PgxpReg.A0, c.S1);
        }
        
        // sw $s3,0x1C($sp)
        ram.WriteU32(c.SP + 28, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(RecompOne.Runtime.Pgxp.PgxpReg.S3, c.SP + 28, c.S3);
        }
        
        // or $s3,$a1,$zero
        c.S3 = c.A1;
        // A1 is read again only as the second argument to func_80016644, so S3 holds it until
        // then.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.S3, RecompOne.Runtime.Pgxp.PgxpReg.A1, c.S3);
        }
        
        // sw $ra,0x20($sp)
        ram.WriteU32(c.SP + 32, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.SP + 32, c.RA);
        }
        
        // sw $s2,0x18($sp)
        ram.WriteU32(c.SP + 24, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(RecompOne.Runtime.Pgxp.PgxpReg.S2, c.SP + 24, c.S2);
        }
        
        // sw $s0,0x10($sp)
        ram.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(RecompOne.Runtime.Pgxp.PgxpReg.S0, c.SP + 16, c.S0);
        }
        
        // jal 0x80055A38
        c.RA = 2147711932u;
        // RA is set before each call the way jal sets it, so a callee that saves and restores RA
        // sees that value.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.RA);
        }
        // The V0 this call returns alone decides which branch runs. S2 keeps it across the later
        // calls and as this method's return value.
        func_80055A38(c, m);
        // or $s2,$v0,$zero
        c.S2 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.S2, RecompOne.Runtime.Pgxp.PgxpReg.V0, c.S2);
        }
        
        // bltz $s2,L_80037C3C
        if (((int)(c.S2) < 0)) {
            // or $a0,$s1,$zero
            c.A0 = c.S1;
            // This move sits in the branch delay slot, which MIPS runs whether or not the branch
            // is taken, so it appears in both arms. On this path A0 is not read again before
            // return.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A0, RecompOne.Runtime.Pgxp.PgxpReg.S1, c.A0);
            }
        } else {
            // or $a0,$s1,$zero
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A0, RecompOne.Runtime.Pgxp.PgxpReg.S1, c.A0);
            }
            
            // addiu $a1,$zero,0x0004
            c.A1 = 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.A1, c.A1);
            }
            
            // sll $s0,$s2,1
            var shiftSrc = c.S2;
            // Slot address is 0x80073370 plus slot times 24: shifting left by 1 and adding gives
            // slot*3, and shifting left by 3 gives slot*24. For example, slot 5 gives 30 and then
            // 120, so the entry starts at 0x800733E8.
            c.S0 = (uint)((int)(c.S2) << 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.S2, 1, c.S0, shiftSrc);
            }
            
            // addu $s0,$s0,$s2
            var addLeft = c.S0;
            var addRight = c.S2;
            // Both addu and this uint addition wrap modulo 2^32, so no overflow exception can
            // occur. Slot 0 leaves S0 at 0 and yields the table base itself.
            c.S0 = addLeft + addRight;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.S2, c.S0, addLeft, addRight);
            }
            
            // sll $s0,$s0,3
            var shiftSrc2 = c.S0;
            // Casting to int and back gives the same bits as an unsigned shift, and any bits
            // shifted past bit 31 are dropped.
            c.S0 = (uint)((int)(c.S0) << 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.S0, 3, c.S0, shiftSrc2);
            }
            
            // lui $v0,0x8010
            c.V0 = 2147942400u;
            // The value stored is 0x80070000. Adding 0x3370 next makes the table base 0x80073370.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(RecompOne.Runtime.Pgxp.PgxpReg.V0, c.V0);
            }
            
            // addiu $v0,$v0,0x3370
            var baseV0 = c.V0;
            // Adding 13168 to this int cannot overflow, because the upper half is fixed at 0x8007
            // and only the low half changes.
            c.V0 = (uint)((int)(c.V0) + (int)(13168));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(RecompOne.Runtime.Pgxp.PgxpReg.V0, RecompOne.Runtime.Pgxp.PgxpReg.V0, 13168, c.V0, baseV0);
            }
            
            // addu $s0,$s0,$v0
            var sumLeft = c.S0;
            var sumRight = c.V0;
            // S0 now holds the entry address and stays unchanged as the base for every store and
            // call argument below.
            c.S0 = sumLeft + sumRight;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.S0, RecompOne.Runtime.Pgxp.PgxpReg.V0, c.S0, sumLeft, sumRight);
            }
            
            // addiu $v0,$zero,0x00FF
            c.V0 = 255u;
            // The same 255 goes into entry bytes 0x10, 0x11 and 0x12, and the byte cast keeps only
            // the low 8 bits of V0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.V0, c.V0);
            }
            
            // sb $v0,0x10($s0)
            ram.WriteU8(c.S0 + 16, (byte)c.V0);
            // Byte stores clear the tracker's record for the written address through
            // InvalidateMem, rather than recording a source register as the Sw calls do.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
            }
            
            // sb $v0,0x11($s0)
            ram.WriteU8(c.S0 + 17, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 17, c.V0);
            }
            
            // sb $v0,0x12($s0)
            ram.WriteU8(c.S0 + 18, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 18, c.V0);
            }
            
            // jal 0x8004FBF0
            c.RA = 2147711992u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.RA);
            }
            // func_8004FBF0 receives the incoming pointer and 4. It runs after the three 255 bytes
            // are written but before any other entry field is set.
            func_8004FBF0(c, m);
            // addiu $a0,$s1,0x20
            var baseS1 = c.S1;
            // func_80016644 gets the incoming pointer plus 32 in A0, the incoming A1 in A1, and
            // the entry in A2. An incoming 0x80100000 gives A0 = 0x80100020.
            c.A0 = (uint)((int)(c.S1) + (int)(32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(RecompOne.Runtime.Pgxp.PgxpReg.A0, RecompOne.Runtime.Pgxp.PgxpReg.S1, 32, c.A0, baseS1);
            }
            
            // or $a1,$s3,$zero
            c.A1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A1, RecompOne.Runtime.Pgxp.PgxpReg.S3, c.A1);
            }
            
            // or $a2,$s0,$zero
            c.A2 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A2, RecompOne.Runtime.Pgxp.PgxpReg.S0, c.A2);
            }
            
            // jal 0x80016644
            c.RA = 2147712008u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.RA);
            }
            func_80016644(c, m);
            // or $a0,$s0,$zero
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A0, RecompOne.Runtime.Pgxp.PgxpReg.S0, c.A0);
            }
            
            // or $a1,$s0,$zero
            c.A1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.A1, RecompOne.Runtime.Pgxp.PgxpReg.S0, c.A1);
            }
            
            // addiu $a2,$s1,0xC
            var baseS1b = c.S1;
            // For func_80016D54, A0 and A1 both hold the entry address, and A2 is the incoming
            // pointer plus 12. For example, 0x80100000 gives 0x8010000C.
            c.A2 = (uint)((int)(c.S1) + (int)(12));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(RecompOne.Runtime.Pgxp.PgxpReg.A2, RecompOne.Runtime.Pgxp.PgxpReg.S1, 12, c.A2, baseS1b);
            }
            
            // jal 0x80016D54
            c.RA = 2147712024u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.RA);
            }
            func_80016D54(c, m);
            // jal 0x8001F9D8
            c.RA = 2147712032u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.RA);
            }
            // Only the low byte of rand's V0 is stored, at entry offset 0x0E. These stores use S0
            // after four calls, so they depend on those callees preserving S0 as the MIPS
            // saved-register convention requires.
            rand(c, m);
            // sb $v0,0xE($s0)
            ram.WriteU8(c.S0 + 14, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 14, c.V0);
            }
            
            // addiu $v0,$zero,0x0003
            c.V0 = 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.V0, c.V0);
            }
            
            // addiu $v1,$zero,0x0020
            c.V1 = 32u;
            // The remaining fields are constants: offsets 0x0C and 0x14 get 32, 0x0D gets 16, 0x0F
            // gets 3 and 0x15 gets 64. V1 holds the 32 used twice, while V0 is reloaded for each
            // of the others.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.V1, c.V1);
            }
            
            // sb $v0,0xF($s0)
            ram.WriteU8(c.S0 + 15, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 15, c.V0);
            }
            
            // addiu $v0,$zero,0x0010
            c.V0 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.V0, c.V0);
            }
            
            // sb $v0,0xD($s0)
            ram.WriteU8(c.S0 + 13, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 13, c.V0);
            }
            
            // addiu $v0,$zero,0x0040
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(RecompOne.Runtime.Pgxp.PgxpReg.V0, c.V0);
            }
            
            // sb $v1,0xC($s0)
            ram.WriteU8(c.S0 + 12, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 12, c.V1);
            }
            
            // sb $v1,0x14($s0)
            ram.WriteU8(c.S0 + 20, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 20, c.V1);
            }
            
            // sb $v0,0x15($s0)
            ram.WriteU8(c.S0 + 21, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 21, c.V0);
            }
        }
        // or $v0,$s2,$zero
        c.V0 = c.S2;
        // V0 is set before the reloads below because they restore the caller's S2 from the stack.
        // Copying afterwards would return the caller's value instead of the slot result.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(RecompOne.Runtime.Pgxp.PgxpReg.V0, RecompOne.Runtime.Pgxp.PgxpReg.S2, c.V0);
        }
        
        // lw $ra,0x20($sp)
        c.RA = ram.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(RecompOne.Runtime.Pgxp.PgxpReg.Ra, c.SP + 32, c.RA);
        }
        
        // lw $s3,0x1C($sp)
        c.S3 = ram.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(RecompOne.Runtime.Pgxp.PgxpReg.S3, c.SP + 28, c.S3);
        }
        
        // lw $s2,0x18($sp)
        c.S2 = ram.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(RecompOne.Runtime.Pgxp.PgxpReg.S2, c.SP + 24, c.S2);
        }
        
        // lw $s1,0x14($sp)
        c.S1 = ram.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(RecompOne.Runtime.Pgxp.PgxpReg.S1, c.SP + 20, c.S1);
        }
        
        // lw $s0,0x10($sp)
        c.S0 = ram.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(RecompOne.Runtime.Pgxp.PgxpReg.S0, c.SP + 16, c.S0);
        }
        
        // addiu $sp,$sp,0x28
        var old_sp_1 = c.SP;
        // Closes the frame, returning SP to its value on entry now that RA and S0 to S3 have been
        // reloaded from it.
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(RecompOne.Runtime.Pgxp.PgxpReg.Sp, RecompOne.Runtime.Pgxp.PgxpReg.Sp, 40, c.SP, old_sp_1);
        }
        
        // jr $ra
        return;
    }
}
