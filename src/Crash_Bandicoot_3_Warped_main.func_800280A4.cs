using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800280A4(CpuContext c, IMemory m) {
        // The double cast through object lets the interface be turned into the concrete memory
        // type even though no direct conversion is declared; it fails at run time if m is any
        // other implementation.
        PSMemory _as = (PSMemory)(object)m;
        // lui         $v0, 0x8008
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lw          $v0, -0x394C($v0)
        c.V0 = _as.ReadU32(c.V0 - 14708u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 14708u, c.V0); }
        // addiu       $sp, $sp, -0x38
        uint oldSp = c.SP;
        // The frame is 56 bytes. RA, S1 and S0 are saved at 48, 44 and 40. Offsets 16 to 35 hold
        // five extra argument words for func_80032710, above the 16-byte argument home area.
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-56), c.SP, oldSp); }
        // sw          $ra, 0x30($sp)
        _as.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
        // sw          $s1, 0x2C($sp)
        _as.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
        // nor         $v0, $zero, $v0
        uint norValue = c.V0;
        // A nor with zero is a bitwise NOT. S1 keeps only the bits of A0 that are clear in the
        // loaded word. For example, a word of 0x1 and A0 of 0x3 give S1 = 0x2. If every requested
        // bit is already set, S1 is 0 and the whole walk is skipped.
        c.V0 = ~(0u | norValue);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, norValue); }
        // and         $s1, $a0, $v0
        c.S1 = c.A0 & c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 4, 2, c.S1, c.A0, c.V0); }
        // beqz        $s1, loc_8002814C
        // sw          $s0, 0x28($sp)
        _as.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        // The S0 save above comes from the branch delay slot, so it runs on both paths. Without
        // it, the epilogue would restore a stale S0 when S1 is zero.
        if (c.S1 != 0u) {
            // li          $a1, 0x27F
            c.A1 = 639u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // move        $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // lui         $s0, 0x8008
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            // addiu       $s0, $s0, 0x5C90
            uint baseS0 = c.S0;
            c.S0 = c.S0 + 23696u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(0 + 23696), c.S0, baseS0); }
            // lw          $a0, 0xD4($s0)
            c.A0 = _as.ReadU32(c.S0 + 212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 212u, c.A0); }
            // li          $a3, 0x2
            c.A3 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // jal         sub_80032EDC
            c.RA = 2147647716u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // This call has no RA check after it, unlike the calls to func_80032710 and
            // func_800281F8.
            func_80032EDC(c, m);
            // li          $a1, 0x1A8
            c.A1 = 424u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // addiu       $v0, $v0, -0x1
            uint countV0 = c.V0;
            // The value returned in V0, minus one, is shifted into the high byte of A2. A return
            // of 3 gives A2 = 0x200.
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, countV0); }
            // sll         $a2, $v0, 8
            c.A2 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 8, c.A2, c.V0); }
            // move        $a3, $zero
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // lw          $a0, 0xD4($s0)
            c.A0 = _as.ReadU32(c.S0 + 212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 212u, c.A0); }
            // li          $v0, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // sw          $zero, 0x10($sp)
            _as.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
            // sw          $v0, 0x14($sp)
            _as.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
            // sw          $zero, 0x18($sp)
            _as.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            // sw          $zero, 0x1C($sp)
            _as.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            // sw          $zero, 0x20($sp)
            _as.WriteU32(c.SP + 32u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }
            // jal         sub_80032710
            c.RA = 2147647764u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032710(c, m);
            // A callee that leaves RA different from the return address set just before the call
            // is unwinding past this frame, so we return at once without restoring registers or
            // the stack. The same rule applies after each later call that checks RA.
            if (c.RA != 2147647764u) { return; }
            // move        $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // beqz        $s0, loc_80028178
            // li          $a1, 0x1A8
            c.A1 = 424u;
            // This is the delay-slot instruction of the beqz, so A1 is set whether or not the list
            // is empty.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            if (c.S0 != 0u) {
                // lb          $v0, 0x3($s0)
                c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                // Byte loads are not precision-tracked, so V0's tracked value is dropped rather
                // than left stale.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // beqz        $v0, loc_8002817C
                if (c.V0 != 0u) {
                    // move        $a2, $zero
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    do {
                        // Interrupts are polled on every entry, so a long list cannot starve them.
                        Interrupts.Poll(c, m);
                        // lw          $v0, 0x4($s0)
                        c.V0 = _as.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4u, c.V0); }
                        // bne         $v0, $s1, loc_8002815C
                        // move        $a0, $s0
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        // The whole word at offset 4 must equal S1 exactly. An entry that shares
                        // only some of the bits is skipped.
                        if (c.V0 == c.S1) {
                            // li          $a1, 0x2
                            c.A1 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            // jal         sub_800280A4 + 340
                            c.RA = 2147647816u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // The handler receives the entry address in A0. A1 is 2 for entries in
                            // the first list and 1 for entries in the second.
                            func_800281F8(c, m);
                            if (c.RA != 2147647816u) { return; }
                        }
                        // lb          $v0, 0x3($s0)
                        c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // add         $s0, $s0, $v0
                        uint entryS0 = c.S0;
                        // Unsigned addition wraps, so a step of -8 (0xFFFFFFF8) moves S0 back by 8
                        // bytes.
                        c.S0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, entryS0, c.V0); }
                        // lb          $v0, 0x3($s0)
                        c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // bnez        $v0, loc_80028130
                    } while (c.V0 != 0u);
                    // li          $a1, 0x1A8
                    c.A1 = 424u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
            }
            // move        $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // lui         $v0, 0x8008
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // move        $a3, $a2
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            // lw          $a0, 0x5D24($v0)
            c.A0 = _as.ReadU32(c.V0 + 23908u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 23908u, c.A0); }
            // li          $v0, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // sw          $zero, 0x10($sp)
            _as.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
            // sw          $v0, 0x14($sp)
            _as.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
            // sw          $zero, 0x18($sp)
            _as.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            // sw          $zero, 0x1C($sp)
            _as.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            // sw          $zero, 0x20($sp)
            _as.WriteU32(c.SP + 32u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }
            // jal         sub_80032710
            c.RA = 2147647892u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032710(c, m);
            if (c.RA != 2147647892u) { return; }
            // move        $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // beqz        $s0, loc_8002814C
            if (c.S0 != 0u) {
                // lb          $v0, 0x3($s0)
                c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // beqz        $v0, loc_8002814C
                if (c.V0 != 0u) {
                    do {
                        Interrupts.Poll(c, m);
                        // lw          $v0, 0x4($s0)
                        c.V0 = _as.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4u, c.V0); }
                        // bne         $v0, $s1, loc_80028170
                        // move        $a0, $s0
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        if (c.V0 == c.S1) {
                            // li          $a1, 0x1
                            c.A1 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            // jal         sub_800280A4 + 340
                            c.RA = 2147647944u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_800281F8(c, m);
                            if (c.RA != 2147647944u) { return; }
                        }
                        // lb          $v0, 0x3($s0)
                        c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // add         $s0, $s0, $v0
                        uint entryS0 = c.S0;
                        c.S0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, entryS0, c.V0); }
                        // lb          $v0, 0x3($s0)
                        c.V0 = (uint)(sbyte)_as.ReadU8(c.S0 + 3u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // bnez        $v0, loc_8002811C
                    } while (c.V0 != 0u);
                }
            }
        }
        // lw          $ra, 0x30($sp)
        c.RA = _as.ReadU32(c.SP + 48u);
        // Saved registers are reloaded before SP is released, because the frame is addressed
        // through SP.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        // lw          $s1, 0x2C($sp)
        c.S1 = _as.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        // lw          $s0, 0x28($sp)
        c.S0 = _as.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        // addiu       $sp, $sp, 0x38
        uint frameSp = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, frameSp); }
        // jr          $ra
    }
}
