using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
/// <summary>
/// Each method mirrors one console routine. CPU registers live in CpuContext and the stack frame
/// lives in emulated memory, so every step acts on those and not on C# locals.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearOTag_main(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // LUI $v0, 0x8006
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // LB $v0, -0x0BF6($v0)
        c.V0 = ps.ReadU8(c.V0 - 0xBF6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // ADDI $sp, $sp, -0x20
        uint addis000 = c.SP;
        // A 0x20-byte frame holds S0 at +0x10, S1 at +0x14 and RA at +0x18. These are restored in
        // reverse before SP is given back, and SP is returned last.
        c.SP = c.SP - 0x20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-0x20)), c.SP, addis000); }
        // SW $s0, 0x10($sp)
        ps.WriteU32((c.SP + 0x10u), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 0x10u), c.S0); }
        // OR $s0, $a0, $zero
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // SW $s1, 0x14($sp)
        ps.WriteU32((c.SP + 0x14u), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 0x14u), c.S1); }
        // OR $s1, $a1, $zero
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        // SLTIU $v0, $v0, 0x2
        uint sltis000 = c.V0;
        // The byte read is unsigned, so only 0 and 1 skip the call. Both branches still save RA,
        // because RA must be stored before any call overwrites it.
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)(2)), c.V0, sltis000); }
        // BNE $v0, $zero
        if (c.V0 != 0) {
            // SW $ra, 0x18($sp)
            ps.WriteU32((c.SP + 0x18u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 0x18u), c.RA); }
        } else {
            // SW $ra, 0x18($sp)
            ps.WriteU32((c.SP + 0x18u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 0x18u), c.RA); }
            // LUI $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // LW $v0, -0x0BFC($v0)
            c.V0 = ps.ReadU32(c.V0 - 0xBFCu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 0xBFCu), c.V0); }
            // LUI $a0, 0x8001
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // ADDI $a0, $a0, 0x0E24
            uint addis001 = c.A0;
            c.A0 = c.A0 + 0x0E24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x0E24)), c.A0, addis001); }
            // OR $a1, $s0, $zero
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // OR $a2, $s1, $zero
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            // RA is set to the address after the call, so the callee returns where the console
            // code would resume.
            c.RA = 0x8004CA68u;
            Dispatcher.Call(c, m, c.V0);
        }
        // ADDI $s1, $s1, -0x1
        uint addis001_1 = c.S1;
        // The first decrement means a count of n runs the loop n - 1 times. With a count of 1, S1
        // reaches zero, the loop is skipped and S0 stays on the only entry, which then gets the
        // end marker.
        c.S1 = c.S1 - 0x1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, addis001_1); }
        // BEQ $s1, $zero
        if (c.S1 == 0) {
            // LUI $a1, 0x00FF
            c.A1 = 0x00FF0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        } else {
            // LUI $a1, 0x00FF
            c.A1 = 0x00FF0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // ORI $a1, $a1, 0xFFFF
            uint oris000 = c.A1;
            c.A1 = c.A1 | 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, unchecked((ushort)(65535)), c.A1, oris000); }
            // LUI $a2, 0xFF00
            c.A2 = 0xFF000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            // Each pass links entry S0 to the entry 4 bytes above it. For example, an entry at
            // 0x80100000 becomes 0x00100004, with a top byte of 0 and the low 24 bits pointing to
            // the next entry.
            while (true) {
                // The loop can run many times, so pending interrupts are serviced on each pass, as
                // they would be on hardware.
                Interrupts.Poll(c, m);
                // ADDI $s1, $s1, -0x1
                uint addis002 = c.S1;
                c.S1 = c.S1 - 0x1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, addis002); }
                // ADDI $a0, $s0, 0x4
                uint or0 = c.S0;
                c.A0 = c.S0 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)(4)), c.A0, or0); }
                // SB $zero, 0x3($s0)
                ps.WriteU8((c.S0 + 0x3u), 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S0 + 0x3u), 0); }
                // LW $v0, 0x0($s0)
                c.V0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                // AND $v1, $a0, $a1
                uint and0 = c.A0;
                uint and1 = c.A1;
                c.V1 = and0 & and1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 5, c.V1, and0, and1); }
                // AND $v0, $v0, $a2
                uint and2 = c.V0;
                uint and3 = c.A2;
                c.V0 = and2 & and3;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, and2, and3); }
                // OR $v0, $v0, $v1
                uint or1 = c.V0;
                uint or2 = c.V1;
                c.V0 = or1 | or2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, or1, or2); }
                // SW $v0, 0x0($s0)  [DELAY]
                ps.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                // BEQ $s1, $zero
                if (c.S1 == 0) {
                    // The exit comes before S0 advances, so the code after the loop does the final
                    // move. This leaves S0 on the last entry of the table.
                    break;
                }
                // OR $s0, $a0, $zero
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            }
            // OR $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        }
        // LUI $a2, 0x00FF
        c.A2 = 0x00FF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        // ORI $a2, $a2, 0xFFFF
        uint oris001 = c.A2;
        c.A2 = c.A2 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, unchecked((ushort)(65535)), c.A2, oris001); }
        // OR $v0, $s0, $zero
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        // LUI $a1, 0x8006
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // ADDI $a1, $a1, -0x0B38
        uint addis003 = c.A1;
        c.A1 = c.A1 - 0xB38u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-0xB38)), c.A1, addis003); }
        // LUI $v1, 0x8006
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // ADDI $v1, $v1, -0x0B4C
        uint addis004 = c.V1;
        c.V1 = c.V1 - 0xB4Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-0xB4C)), c.V1, addis004); }
        // AND $v1, $v1, $a2
        uint lw0 = c.V1;
        uint and4 = c.A2;
        c.V1 = lw0 & and4;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, lw0, and4); }
        // LUI $a0, 0x0400
        c.A0 = 0x04000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // OR $v1, $v1, $a0
        uint or3 = c.V1;
        uint or4 = c.A0;
        c.V1 = or3 | or4;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, or3, or4); }
        // SW $v1, 0x0($a1)
        ps.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
        // AND $a1, $a1, $a2
        uint and6 = c.A1;
        uint and7 = c.A2;
        c.A1 = and6 & and7;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 6, c.A1, and6, and7); }
        // SW $a1, 0x0($v0)
        ps.WriteU32(c.V0, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0, c.A1); }
        // LW $ra, 0x18($sp)
        c.RA = ps.ReadU32((c.SP + 0x18u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 0x18u), c.RA); }
        // LW $s1, 0x14($sp)
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 0x14u), c.S1); }
        // LW $s0, 0x10($sp)
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 0x10u), c.S0); }
        // JR $ra
        // indirect return via $ra
        // ADDI $sp, $sp, 0x20  [DELAY]
        uint addis005 = c.SP;
        // SP goes back up by the same 0x20 that was taken at entry. This step stands where the
        // console's jump delay slot was.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, addis005); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearOTagR_main(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // LUI $v0, 0x8006
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // LB $v0, -0x0BF6($v0)
        c.V0 = ps.ReadU8(c.V0 - 0xBF6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // ADDI $sp, $sp, -0x20
        uint addis006 = c.SP;
        c.SP = c.SP - 0x20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-0x20)), c.SP, addis006); }
        // SW $s0, 0x10($sp)
        ps.WriteU32((c.SP + 0x10u), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 0x10u), c.S0); }
        // OR $s0, $a0, $zero
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // SW $s1, 0x14($sp)
        ps.WriteU32((c.SP + 0x14u), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 0x14u), c.S1); }
        // OR $s1, $a1, $zero
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        // SLTIU $v0, $v0, 0x2
        uint sltis001 = c.V0;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)(2)), c.V0, sltis001); }
        // BNE $v0, $zero
        if (c.V0 != 0) {
            // SW $ra, 0x18($sp)
            ps.WriteU32((c.SP + 0x18u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 0x18u), c.RA); }
        } else {
            // SW $ra, 0x18($sp)
            ps.WriteU32((c.SP + 0x18u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 0x18u), c.RA); }
            // LUI $a0, 0x8001
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // ADDI $a0, $a0, 0x0E3C
            uint addis007 = c.A0;
            c.A0 = c.A0 + 0x0E3Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x0E3C)), c.A0, addis007); }
            // OR $a1, $s0, $zero
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // LUI $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // LW $v0, -0x0BFC($v0)
            c.V0 = ps.ReadU32(c.V0 - 0xBFCu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 0xBFCu), c.V0); }
            // OR $a2, $s1, $zero
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            // RA is set to the address after the call, so the callee returns where the console
            // code would resume.
            c.RA = 0x8004CB34u;
            Dispatcher.Call(c, m, c.V0);
        }
        // LUI $v0, 0x8006
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // LW $v0, -0x0C00($v0)
        c.V0 = ps.ReadU32(c.V0 - 0xC00u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 0xC00u), c.V0); }
        // OR $a0, $s0, $zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // LW $v0, 0x2C($v0)
        c.V0 = ps.ReadU32((c.V0 + 0x2Cu));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 0x2Cu), c.V0); }
        // OR $a1, $s1, $zero
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        // Both calls go through Dispatcher with an address read from emulated memory, so the
        // target is whatever the game stored there at run time.
        c.RA = 0x8004CB50u;
        Dispatcher.Call(c, m, c.V0);
        // LUI $a2, 0x00FF
        c.A2 = 0x00FF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        // ORI $a2, $a2, 0xFFFF
        uint oris002 = c.A2;
        c.A2 = c.A2 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, unchecked((ushort)(65535)), c.A2, oris002); }
        // OR $v0, $s0, $zero
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        // LUI $a1, 0x8006
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // ADDI $a1, $a1, -0x0B38
        uint addis008 = c.A1;
        c.A1 = c.A1 - 0xB38u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-0xB38)), c.A1, addis008); }
        // LUI $v1, 0x8006
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // ADDI $v1, $v1, -0x0B4C
        uint addis009 = c.V1;
        c.V1 = c.V1 - 0xB4Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-0xB4C)), c.V1, addis009); }
        // AND $v1, $v1, $a2
        uint lw = c.V1;
        uint and = c.A2;
        c.V1 = lw & and;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, lw, and); }
        // LUI $a0, 0x0400
        c.A0 = 0x04000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // OR $v1, $v1, $a0
        uint or0 = c.V1;
        uint or1 = c.A0;
        c.V1 = or0 | or1;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, or0, or1); }
        // SW $v1, 0x0($a1)
        ps.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
        // AND $a1, $a1, $a2
        uint and1 = c.A1;
        uint and2 = c.A2;
        c.A1 = and1 & and2;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 6, c.A1, and1, and2); }
        // SW $a1, 0x0($v0)
        ps.WriteU32(c.V0, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0, c.A1); }
        // LW $ra, 0x18($sp)
        c.RA = ps.ReadU32((c.SP + 0x18u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 0x18u), c.RA); }
        // LW $s1, 0x14($sp)
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 0x14u), c.S1); }
        // LW $s0, 0x10($sp)
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 0x10u), c.S0); }
        // JR $ra
        // indirect return via $ra
        // ADDI $sp, $sp, 0x20  [DELAY]
        uint addis010 = c.SP;
        // SP goes back up by the same 0x20 that was taken at entry.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, addis010); }
    }

    /// <summary>
    /// These three hand the call to LibGpu, which reads its arguments from the CPU registers in c.
    /// NoInlining keeps each method a separate call target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawPrim_main(CpuContext c, IMemory m) => LibGpu.DrawPrim(c, m);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOTag_main(CpuContext c, IMemory m) => LibGpu.DrawOTag(c, m);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PutDrawEnv_main(CpuContext c, IMemory m) => LibGpu.PutDrawEnv(c, m);
}
}
