/*
 * Runs a callee and then reads a 32-bit index from 0x80074D38, uses it to fetch one byte from the
 * table at 0x80066300, and spreads that byte, the index and a few constants into fixed global
 * slots near 0x80074CD8. Registers and the stack live in the CpuContext, and every load and store
 * goes through IMemory. When Pgxp.CpuTracking is on, each step also reports the same operation to
 * PgxpCpu so its shadow register and memory state stays in step. Byte loads and byte stores
 * invalidate that shadow state rather than copying it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFB0(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x18
        {
            System.UInt32 __addend = c.SP;
            // Adding -24 as an unsigned value wraps, so this subtracts 24. For example, an SP of
            // 0x801FFF00 becomes 0x801FFEE8.
            c.SP = c.SP + unchecked((System.UInt32)((System.Int32)(-24)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)(-24)), c.SP, __addend);
        }
        // sw $ra, 0x10($sp)
        {
            // The saved RA sits at SP+16 because the call below overwrites RA. It is read back
            // from the same slot before returning.
            m.WriteU32(c.SP + unchecked((System.UInt32)((System.Int32)16)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.R31, c.SP + unchecked((System.UInt32)((System.Int32)16)), c.RA);
        }
        // jal $func_8003BBF0
        {
            c.RA = unchecked((System.UInt32)((System.Int32)0x8003CFC0));
            if (Pgxp.CpuTracking) PgxpCpu.Const(PgxpCpu.R31, c.RA);
            // Execution continues only if the callee comes back with RA still equal to 0x8003CFC0.
            // Otherwise the function exits at once, skipping the rest of the body and leaving the
            // 24-byte frame in place.
            Dispatcher.Call(c, m, unchecked((System.UInt32)((System.Int32)0x8003BBF0)));
            if (c.RA != 0x8003CFC0) return;
        }
        // lui $a0, 32775
        {
            c.A0 = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.R4, c.A0);
        }
        // lw $a0, 19768($a0)
        {
            // Reads the word at 0x80070000+19768 (0x80074D38). The rest of the function uses it as
            // a byte index.
            c.A0 = m.ReadU32(c.A0 + unchecked((System.UInt32)((System.Int32)19768)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.R4, c.A0 + unchecked((System.UInt32)((System.Int32)19768)), c.A0);
        }
        // lui $v0, 32774
        {
            c.V0 = unchecked((System.UInt32)((System.Int32)0x80060000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.R2, c.V0);
        }
        // addiu $v0, $v0, 25344
        {
            System.UInt32 __addend = c.V0;
            // Forms the table base 0x80060000+25344, which is 0x80066300.
            c.V0 = c.V0 + unchecked((System.UInt32)((System.Int32)25344));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.R2, PgxpCpu.R2, unchecked((System.Int16)25344), c.V0, __addend);
        }
        // addu $v0, $a0, $v0
        {
            System.UInt32 __addend1 = c.A0;
            System.UInt32 __addend2 = c.V0;
            // Gives the table entry's address. For example, an index of 5 gives 0x80066305. The
            // addition is unsigned, so a very large index wraps around.
            c.V0 = __addend1 + __addend2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.R2, PgxpCpu.R4, PgxpCpu.R2, c.V0, __addend1, __addend2);
        }
        // lbu $v1, 0($v0)
        {
            // Loads the byte zero-extended, so V1 holds a value from 0 to 255.
            c.V1 = m.ReadU8(c.V0 + unchecked((System.UInt32)(System.Int32)((System.Int16)0)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PgxpCpu.R3);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sb $zero, 19678($at)
        {
            // Clears the byte at 0x80074CDE.
            m.WriteU8(c.At + unchecked((System.UInt32)((System.Int32)19678)), unchecked((System.Byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((System.UInt32)((System.Int32)19678)), 0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sb $v1, 19672($at)
        {
            // Only the low 8 bits of V1 are stored, at 0x80074CD8.
            m.WriteU8(c.At + unchecked((System.UInt32)((System.Int32)19672)), unchecked((System.Byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((System.UInt32)((System.Int32)19672)), c.V1);
        }
        // lbu $v1, 0($v0)
        {
            // Re-reads the same table byte after the two stores above. If the table address
            // coincides with either of those stores, V1 picks up the new value, and that is the
            // value later written to 0x80074CD9.
            c.V1 = m.ReadU8(c.V0 + unchecked((System.UInt32)(System.Int32)((System.Int16)0)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PgxpCpu.R3);
        }
        // addiu $v0, $zero, 1
        {
            c.V0 = unchecked((System.UInt32)((System.Int32)0) + unchecked((System.UInt32)((System.Int32)1)));
            if (Pgxp.CpuTracking) PgxpCpu.Const(PgxpCpu.R2, c.V0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sb $v0, 19679($at)
        {
            // Stores the constant 1 into the byte at 0x80074CDF.
            m.WriteU8(c.At + unchecked((System.UInt32)((System.Int32)19679)), unchecked((System.Byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((System.UInt32)((System.Int32)19679)), c.V0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sb $zero, 19684($at)
        {
            // Clears the byte at 0x80074CE4.
            m.WriteU8(c.At + unchecked((System.UInt32)((System.Int32)19684)), unchecked((System.Byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((System.UInt32)((System.Int32)19684)), 0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sw $zero, 19732($at)
        {
            // Clears the full word at 0x80074D14.
            m.WriteU32(c.At + unchecked((System.UInt32)((System.Int32)19732)), unchecked((System.UInt32)((System.Int32)0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.R0, c.At + unchecked((System.UInt32)((System.Int32)19732)), 0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sw $a0, 19740($at)
        {
            // Copies the index read from 0x80074D38 into 0x80074D1C.
            m.WriteU32(c.At + unchecked((System.UInt32)((System.Int32)19740)), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.R4, c.At + unchecked((System.UInt32)((System.Int32)19740)), c.A0);
        }
        // lui $at, 32775
        {
            c.At = unchecked((System.UInt32)((System.Int32)0x80070000));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        // sb $v1, 19673($at)
        {
            // Writes the reloaded table byte to 0x80074CD9, next to the copy stored at 0x80074CD8.
            m.WriteU8(c.At + unchecked((System.UInt32)((System.Int32)19673)), unchecked((System.Byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + unchecked((System.UInt32)((System.Int32)19673)), c.V1);
        }
        // lw $ra, 0x10($sp)
        {
            // Restores the RA saved on entry, undoing the change made by the call.
            c.RA = m.ReadU32(c.SP + unchecked((System.UInt32)((System.Int32)16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.R31, c.SP + unchecked((System.UInt32)((System.Int32)16)), c.RA);
        }
        // addiu $sp, $sp, 0x18
        {
            System.UInt32 __addend = c.SP;
            // Pops the 24-byte frame, returning SP to its value on entry.
            c.SP = c.SP + unchecked((System.UInt32)((System.Int32)24));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)24), c.SP, __addend);
        }
    }
}
