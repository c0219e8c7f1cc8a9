/*
 * Saves the incoming $s2 to a fixed global word at 0x8006F7C4. It then reloads $ra, $fp, $sp, $gp
 * and $s7 through $s0 from a twelve-word block at 0x80074040, replacing all of those registers at
 * once. When PGXP tracking is on, each access is mirrored with its MIPS register index and
 * effective address, so the shadow state follows the same values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004D400(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object is a PSMemory; any other IMemory makes it throw
            // InvalidCastException before any register changes.
            var ps = (PSMemory)m;
            // 8004D400: lui $a0, 0x8007
            c.A0 = unchecked((uint)(((ushort)0x8007) << 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // 8004D404: addiu $a0, $a0, -0x83C
            { var _pre = c.A0; c.A0 = c.A0 + unchecked((uint)((short)-0x83C)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-0x83C), c.A0, _pre); } }
            // 8004D408: sw $s2, 0x0($a0)
            ps.WriteU32((uint)(((int)c.A0) + (short)0x0), (uint)(c.S2));
            // Index 18 is $s2. This store must come before $s2 is reloaded from offset 0x8 below,
            // or the saved word would be the restored value instead of the caller's.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((uint)(18), c.A0 + unchecked((uint)((short)0x0)), c.S2); }
            // 8004D40C: lui $at, 0x8007
            c.At = unchecked((uint)(((ushort)0x8007) << 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // 8004D410: addiu $at, $at, 0x4040
            { var _pre = c.At; c.At = c.At + unchecked((uint)((short)0x4040)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)0x4040), c.At, _pre); } }
            // 8004D414: lw $ra, 0x2C($at)
            c.RA = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x2C)));
            // $at is never a load target, so it stays 0x80074040 (0x80070000 + 0x4040) for every
            // load. $ra therefore comes from 0x8007406C, and the offsets then step down by 4 to
            // 0x0.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(31), c.At + unchecked((uint)((short)0x2C)), c.RA); }
            // 8004D418: lw $fp, 0x28($at)
            c.FP = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x28)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(30), c.At + unchecked((uint)((short)0x28)), c.FP); }
            // 8004D41C: lw $sp, 0x24($at)
            c.SP = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x24)));
            // Replacing $sp partway through does not disturb the remaining loads, since they all
            // address through $at and the routine itself touches no stack.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(29), c.At + unchecked((uint)((short)0x24)), c.SP); }
            // 8004D420: lw $gp, 0x20($at)
            c.GP = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x20)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(28), c.At + unchecked((uint)((short)0x20)), c.GP); }
            // 8004D424: lw $s7, 0x1C($at)
            c.S7 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x1C)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(23), c.At + unchecked((uint)((short)0x1C)), c.S7); }
            // 8004D428: lw $s6, 0x18($at)
            c.S6 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x18)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(22), c.At + unchecked((uint)((short)0x18)), c.S6); }
            // 8004D42C: lw $s5, 0x14($at)
            c.S5 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x14)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(21), c.At + unchecked((uint)((short)0x14)), c.S5); }
            // 8004D430: lw $s4, 0x10($at)
            c.S4 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x10)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(20), c.At + unchecked((uint)((short)0x10)), c.S4); }
            // 8004D434: lw $s3, 0xC($at)
            c.S3 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0xC)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(19), c.At + unchecked((uint)((short)0xC)), c.S3); }
            // 8004D438: lw $s2, 0x8($at)
            c.S2 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x8)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(18), c.At + unchecked((uint)((short)0x8)), c.S2); }
            // 8004D43C: lw $s1, 0x4($at)
            c.S1 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x4)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(17), c.At + unchecked((uint)((short)0x4)), c.S1); }
            // 8004D440: lw $s0, 0x0($at)
            c.S0 = (uint)(ps.ReadU32((uint)(((int)c.At) + (short)0x0)));
            // The last load fills $s0 from 0x80074040 itself. The routine then returns without
            // branching to the restored $ra.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((uint)(16), c.At + unchecked((uint)((short)0x0)), c.S0); }
        }
    }
}
