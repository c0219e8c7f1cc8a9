using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800355A4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // 0x800355A4: addiu         $sp, $sp, -0x20
            uint spSnapshot = c.SP;
            // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24; the same offsets are
            // read back at the end.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, spSnapshot);
            // 0x800355A8: sw            $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // 0x800355AC: or            $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // 0x800355B0: sw            $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // 0x800355B4: or            $s1, $a1, $zero
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // 0x800355B8: beq           $s0, $zero, L_800355DC
            if ((int)c.S0 == 0) {
                // 0x800355BC: sw            $ra, 0x18($sp)
                mem.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                // 0x800355DC: or            $a1, $zero, $zero
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // 0x800355E0: lui           $v0, 0x800b
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x800355E4: lw            $v0, 0x247c($v0)
                c.V0 = mem.ReadU32(c.V0 + 9340u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                // 0x800355E8: ori           $a2, $zero, 0x10
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // 0x800355EC: lbu           $a0, 0x26($v0)
                c.A0 = mem.ReadU8(c.V0 + 38u);
                // The byte load gives no tracked precision value, so the register's tracking is
                // dropped.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // 0x800355F0: or            $a3, $zero, $zero
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else {
                // 0x800355BC: sw            $ra, 0x18($sp)
                mem.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                // 0x800355C0: or            $a1, $s0, $zero
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // 0x800355C4: lui           $v0, 0x800b
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x800355C8: lw            $v0, 0x247c($v0)
                c.V0 = mem.ReadU32(c.V0 + 9340u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                // 0x800355CC: ori           $a2, $zero, 0x8
                c.A2 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // 0x800355D0: lbu           $a0, 0x26($v0)
                c.A0 = mem.ReadU8(c.V0 + 38u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // 0x800355D4: b             L_800355F4
                // 0x800355D8: addiu         $a3, $s0, 0x54
                uint aSnapA3 = c.S0;
                c.A3 = c.S0 + 84u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, (short)84, c.A3, aSnapA3);
            }
            // 0x800355F4: jal           0x80052C84
            c.RA = 2147702268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80052C84(c, m);
            // 0x800355FC: or            $a0, $s0, $zero
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x80035600: jal           0x800502CC
            c.RA = 2147702280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // 0x80035604: or            $a1, $s1, $zero
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            func_800502CC(c, m);
            // 0x80035608: lw            $ra, 0x18($sp)
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // 0x8003560C: lw            $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // 0x80035610: lw            $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // 0x80035614: jr            $ra
            // 0x80035618: addiu         $sp, $sp, 0x20
            uint spSnapshotEnd = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spSnapshotEnd);
            return;
        }
    }
}
