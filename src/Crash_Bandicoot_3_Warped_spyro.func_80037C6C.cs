using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Spawns or reuses an object for the entity in A0 (kept in S3). A1 (kept in S1) selects the
    /// placement mode, A2 (kept in S7) is an optional position pointer, and A3 (kept in S6) is a
    /// second position source. Returns the object pointer in V0, or 0 when the entity's 0x3A flag
    /// was already set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037C6C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        {
            // Opens a 96-byte frame. S0 to S7 and RA are saved at SP+56 through SP+88 and restored
            // in the same slots before the frame is popped. Any callee that takes S0 to S7 as
            // inputs must see these values, so the saves have to come before the argument moves.
            uint before = c.SP;
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, before);
        }
        ps.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        // The arguments are copied into callee-saved registers because the calls below (rand, the
        // dispatched handler, func_80016CFC and others) may overwrite A0 to A3.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ps.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        ps.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 84u, c.S7);
        c.S7 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
        ps.WriteU32(c.SP + 88u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        ps.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        ps.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        ps.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        ps.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        ps.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        // lbu $v0, 0x53($s3)
        {
            uint addr = c.S3 + 0x53u;
            c.V0 = ps.ReadU8(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }
        // nop
        // andi $s0, $v0, 0x7F
        {
            // The low 7 bits of byte 0x53 are the preset kind. Values 0 and 127 fall to the random
            // pick, and 1 to 126 keep the preset kind.
            uint r = c.V0; c.S0 = c.V0 & 0x7Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, 0x7F, c.S0, r);
        }
        // addiu $v0, $s0, -1
        {
            // The subtract-one and unsigned compare test 1 <= kind <= 126 in a single step. Kind 0
            // wraps to 0xFFFFFFFF, which fails "< 126". Kind 127 gives 126, which also fails.
            uint r = c.S0; c.V0 = (uint)((int)c.S0 + (-1));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -1, c.V0, r);
        }
        // sltiu $v0, $v0, 0x7E
        {
            uint r = c.V0; c.V0 = (c.V0 < 0x7Eu) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x7E, c.V0, r);
        }
        // beq $v0, $zero, L_80037CDC
        {
            bool taken = c.V0 == 0;
            // addu $s6, $zero, $a3
            c.S6 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
            if (taken) goto L_80037CDC;
        }
        // lbu $v1, 0x3A($s3)
        {
            uint addr = c.S3 + 0x3Au;
            c.V1 = ps.ReadU8(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        }
        // nop
        // andi $v0, $v1, 0x80
        {
            // Bit 7 of byte 0x3A marks that a preset-kind entity was already handled. If it is
            // set, the routine returns 0 without spawning.
            uint r = c.V1; c.V0 = c.V1 & 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x80, c.V0, r);
        }
        // bne $v0, $zero, L_80038158
        {
            bool taken = c.V0 != 0;
            // addu $v0, $zero, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            if (taken) goto L_80038158;
        }
        // or $v0, $v1, 0x80
        {
            // Sets bit 7 so the next call for this entity takes the early exit. The preset kind in
            // S0 is then used as is.
            uint r = c.V1; c.V0 = c.V1 | 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 0x80, c.V0, r);
        }
        // j L_80037D34
        // sb $v0, 0x3A($s3)
        {
            uint addr = c.S3 + 0x3Au;
            ps.WriteU8(addr, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V0);
        }
        goto L_80037D34;
    L_80037CDC:
        // jal rand
        // addiu $s0, $zero, 0x0F
        c.S0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // Return addresses are written as the console's absolute addresses. The dispatcher and the
        // callees may depend on them, so they must match the call site.
        c.RA = 2147712228u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // andi $v0, $v0, 0xFFF
        {
            // Maps rand onto 0..24: ((r & 0xFFF) * 25) >> 10. The shift-and-add steps build 25*r
            // as (2r + r)*8 + r. For example, r = 0xFFF (4095) gives 102375 >> 10 = 99, because
            // 4095*25 = 102375. Without the preceding mask, r = 4095 is the largest input, so the
            // roll lies in 0..99. The comparisons below read it as a percentage.
            uint r = c.V0; c.V0 = c.V0 & 0xFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFF, c.V0, r);
        }
        // sll $v1, $v0, 1
        {
            uint r = c.V0; c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r);
        }
        // addu $v1, $v1, $v0
        {
            uint op0 = c.V1, op1 = c.V0; c.V1 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op0, op1);
        }
        // sll $v1, $v1, 3
        {
            uint r = c.V1; c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, r);
        }
        // addu $v1, $v1, $v0
        {
            uint op0 = c.V1, op1 = c.V0; c.V1 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op0, op1);
        }
        // srl $v1, $v1, 0xA
        {
            uint r = c.V1; c.V1 = c.V1 >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 10, c.V1, r);
        }
        // slti $v0, $v1, 2
        {
            // A roll below 2 (about 2%) picks kind 14.
            uint r = c.V1; c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, r);
        }
        // beq $v0, $zero, L_80037D10
        if (c.V0 == 0)
        {
            goto L_80037D10;
        }
        // nop
        // j L_80037D34
        // addiu $s0, $zero, 0x0E
        c.S0 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        goto L_80037D34;
    L_80037D10:
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x4E24($v0)
        {
            // The word at 0x80014E24 is treated as a signed count. Kind 16 is only considered
            // while it is below 3. Otherwise kind 15 stays.
            uint addr = c.V0 + 0x4E24u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // nop
        // slti $v0, $v0, 3
        {
            uint r = c.V0; c.V0 = ((int)c.V0 < 3) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 3, c.V0, r);
        }
        // beq $v0, $zero, L_80037D34
        {
            bool taken = c.V0 == 0;
            // slti $v0, $v1, 0xC
            {
                // The "< 12" test is computed in the delay slot before the count branch is taken,
                // so V0 holds it at the next branch. A roll of 2..11 picks kind 16, and 12..99
                // keeps 15. Because V0 is also set to 16 there, the jump to L_80037D38 compares
                // against 16 with no reload.
                uint r = c.V1; c.V0 = ((int)c.V1 < 12) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 12, c.V0, r);
            }
            if (taken) goto L_80037D34;
        }
        // beq $v0, $zero, L_80037D38
        {
            bool taken = c.V0 == 0;
            // addiu $v0, $zero, 0x10
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037D38;
        }
        // addiu $s0, $zero, 0x10
        c.S0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    L_80037D34:
        // addiu $v0, $zero, 0x10
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_80037D38:
        // bne $s0, $v0, L_80037DCC
        {
            // Kind 16 is handled specially. It either reuses the object cached at 0x8000F8B0 or
            // creates it once.
            bool taken = c.S0 != c.V0;
            // addiu $v0, $zero, 0x0E
            c.V0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037DCC;
        }
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x750($v0)
        {
            uint addr = c.V0 - 0x750u;
            // If a cached object exists (nonzero), it is reused. A new object is made through the
            // handler with type 16, and the cache is left unchanged.
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // nop
        // bne $v0, $zero, L_80037D70
        {
            bool taken = c.V0 != 0;
            // addiu $a0, $zero, 0x10
            c.A0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (taken) goto L_80037D70;
        }
        // lui $s0, 0x8001
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // addiu $s0, $s0, 0x4E24
        {
            uint r = c.S0; c.S0 = (uint)((int)c.S0 + 0x4E24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x4E24, c.S0, r);
        }
        // lw $v0, 0x0($s0)
        {
            uint addr = c.S0 + 0x0u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // nop
        // bgez $v0, L_80037D8C
        {
            // A negative count at 0x80014E24 takes the same reuse path with type 16. A count of
            // zero or more creates type 120 and then records it.
            bool taken = (int)c.V0 >= 0;
            // addiu $a0, $zero, 0x78
            c.A0 = 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (taken) goto L_80037D8C;
        }
        // addiu $a0, $zero, 0x10
        c.A0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    L_80037D70:
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x71C($v0)
        {
            uint addr = c.V0 - 0x71Cu;
            // The word at 0x8000F8E4 is a function pointer, called through the dispatcher with A0
            // = type and A1 = entity. It returns the new object in V0, and its first word points
            // to a data block that is kept in S5 on later paths.
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a1, $zero, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // jalr $ra, $v0
        c.RA = 2147712388u;
        Dispatcher.Call(c, m, c.V0);
        // j L_80038010
        // addu $s2, $zero, $v0
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        goto L_80038010;
    L_80037D8C:
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x71C($v0)
        {
            uint addr = c.V0 - 0x71Cu;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a1, $zero, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // jalr $ra, $v0
        c.RA = 2147712416u;
        // Creates the type-120 object, initialises it with func_80035504(obj, 0, 0), sets the
        // count at 0x80014E24 to 1, caches the object at 0x8000F8B0, and returns it. Because the
        // count is then 1, later calls go to the cache-miss branch only if the count is changed
        // elsewhere.
        Dispatcher.Call(c, m, c.V0);
        // addu $s2, $zero, $v0
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        // addu $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // addu $a1, $zero, $zero
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // jal func_80035504
        // addu $a2, $zero, $zero
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147712436u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80035504(c, m);
        // addiu $v0, $zero, 0x01
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x0($s0)
        {
            uint addr = c.S0 + 0x0u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        }
        // lui $at, 0x8001
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $s2, -0x750($at)
        {
            uint addr = c.At - 0x750u;
            ps.WriteU32(addr, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, addr, c.S2);
        }
        // j L_80038158
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        goto L_80038158;
    L_80037DCC:
        // bne $s0, $v0, L_80037DF8
        {
            // Kind 14 creates its object and skips placement. It only marks the data block at
            // L_80038150.
            bool taken = c.S0 != c.V0;
            // addu $a0, $zero, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            if (taken) goto L_80037DF8;
        }
        // addiu $a0, $zero, 0x0E
        c.A0 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x71C($v0)
        {
            uint addr = c.V0 - 0x71Cu;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a1, $zero, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // jalr $ra, $v0
        c.RA = 2147712492u;
        Dispatcher.Call(c, m, c.V0);
        // lw $s5, 0x0($v0)
        {
            uint addr = c.V0 + 0x0u;
            c.S5 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, addr, c.S5);
        }
        // j L_80038150
        // addu $s2, $zero, $v0
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        goto L_80038150;
    L_80037DF8:
        // lui $v0, 0x8001
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x71C($v0)
        {
            uint addr = c.V0 - 0x71Cu;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a1, $zero, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // jalr $ra, $v0
        c.RA = 2147712524u;
        Dispatcher.Call(c, m, c.V0);
        // addu $s2, $zero, $v0
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        // lw $s5, 0x0($s2)
        {
            uint addr = c.S2 + 0x0u;
            c.S5 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, addr, c.S5);
        }
        // bne $s1, $zero, L_80037E28
        {
            // Placement mode 0 copies the entity position (entity+0xC) into the scratch vector at
            // SP+0x28, then uses a speed of 140.
            bool taken = c.S1 != 0;
            // addiu $v0, $zero, 0x06
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037E28;
        }
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
        // j L_80037E84
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        goto L_80037E84;
    L_80037E28:
        // bne $s1, $v0, L_80037E6C
        {
            // Mode 6 copies the entity position and then jitters X and Z by -256..+255 each, using
            // (rand & 0x1FF) - 256. For example, rand & 0x1FF = 0 gives -256 and 511 gives +255.
            // It uses speed 300.
            bool taken = c.S1 != c.V0;
            // addiu $v0, $zero, 0x01
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037E6C;
        }
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147712572u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // jal rand
        // addiu $s4, $zero, 0x12C
        c.S4 = 300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.RA = 2147712580u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // lw $v1, 0x28($sp)
        {
            uint addr = c.SP + 0x28u;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // andi $v0, $v0, 0x1FF
        {
            uint r = c.V0; c.V0 = c.V0 & 0x1FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1FF, c.V0, r);
        }
        // addiu $v1, $v1, -0x100
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-256));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -256, c.V1, r);
        }
        // addu $v1, $v1, $v0
        {
            uint op0 = c.V1, op1 = c.V0; c.V1 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op0, op1);
        }
        // jal rand
        // sw $v1, 0x28($sp)
        {
            uint addr = c.SP + 0x28u;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
        }
        c.RA = 2147712604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // lw $v1, 0x2C($sp)
        {
            uint addr = c.SP + 0x2Cu;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // andi $v0, $v0, 0x1FF
        {
            uint r = c.V0; c.V0 = c.V0 & 0x1FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1FF, c.V0, r);
        }
        // j L_80037FDC
        // addiu $v1, $v1, -0x100
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-256));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -256, c.V1, r);
        }
        goto L_80037FDC;
    L_80037E6C:
        // beq $s1, $v0, L_80037FA4
        {
            // Mode 1 jumps to the wide-jitter path: X and Z move by -512..+511 from the entity
            // position.
            bool taken = c.S1 == c.V0;
            // addiu $v0, $zero, 0x02
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037FA4;
        }
        // bne $s1, $v0, L_80037E94
        {
            bool taken = c.S1 != c.V0;
            // addiu $v0, $s1, -3
            {
                // V0 = mode - 3, so that modes 3 and 4 can be picked out by one unsigned "< 2"
                // test below. Mode 2 instead copies the position from the A3 pointer.
                uint r = c.S1; c.V0 = (uint)((int)c.S1 + (-3));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -3, c.V0, r);
            }
            if (taken) goto L_80037E94;
        }
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
        // addu $a1, $zero, $s6
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    L_80037E84:
        // jal func_80016CFC
        // addiu $s4, $zero, 0x8C
        c.S4 = 140u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.RA = 2147712652u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // j L_80038018
        goto L_80038018;
        // nop
    L_80037E94:
        // sltiu $v0, $v0, 2
        {
            // Modes 3 and 4 go on to the snap check. Every other mode, including 5, goes to
            // L_80037FE8.
            uint r = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, r);
        }
        // beq $v0, $zero, L_80037FE8
        {
            bool taken = c.V0 == 0;
            // addiu $v0, $zero, 0x04
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037FE8;
        }
        // beq $s1, $v0, L_80037F3C
        {
            // Mode 4 always snaps the object onto the entity. Mode 3 snaps only when the value at
            // 0x80014D38 is 11, 24, 20 or 44 and the distance checks below pass. Otherwise it uses
            // the wide-jitter placement.
            bool taken = c.S1 == c.V0;
            // addiu $v0, $zero, 0x0B
            c.V0 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037F3C;
        }
        // lui $v1, 0x8001
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, 0x4D38($v1)
        {
            uint addr = c.V1 + 0x4D38u;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // nop
        // beq $v1, $v0, L_80037ED4
        {
            bool taken = c.V1 == c.V0;
            // addiu $v0, $zero, 0x18
            c.V0 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037ED4;
        }
        // beq $v1, $v0, L_80037ED4
        {
            bool taken = c.V1 == c.V0;
            // addiu $v0, $zero, 0x14
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037ED4;
        }
        // beq $v1, $v0, L_80037ED4
        {
            bool taken = c.V1 == c.V0;
            // addiu $v0, $zero, 0x2C
            c.V0 = 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) goto L_80037ED4;
        }
        // bne $v1, $v0, L_80037FA8
        {
            bool taken = c.V1 != c.V0;
            // addiu $a0, $sp, 0x28
            {
                uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
            }
            if (taken) goto L_80037FA8;
        }
    L_80037ED4:
        // addiu $v0, $zero, 0x04
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // beq $s1, $v0, L_80037F40
        {
            bool taken = c.S1 == c.V0;
            // addiu $s0, $s2, 0x0C
            {
                uint r = c.S2; c.S0 = (uint)((int)c.S2 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 12, c.S0, r);
            }
            if (taken) goto L_80037F40;
        }
        // lui $a1, 0x8001
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // addiu $a1, $a1, 0x4CC0
        {
            uint r = c.A1; c.A1 = (uint)((int)c.A1 + 0x4CC0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x4CC0, c.A1, r);
        }
        // jal func_80016F8C
        // addiu $a0, $s2, 0x0C
        {
            // func_80016F8C is given the object's position and the vector at 0x80014CC0. Its
            // result must be below 2048 for the snap to continue.
            uint r = c.S2; c.A0 = (uint)((int)c.S2 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, r);
        }
        c.RA = 2147712752u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016F8C(c, m);
        // slti $v0, $v0, 0x800
        {
            uint r = c.V0; c.V0 = ((int)c.V0 < 2048) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2048, c.V0, r);
        }
        // beq $v0, $zero, L_80037FA8
        {
            bool taken = c.V0 == 0;
            // addiu $a0, $sp, 0x28
            {
                uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
            }
            if (taken) goto L_80037FA8;
        }
        // lh $v1, 0x38($s2)
        {
            // The vertical test is the object's Y (0x14) minus the signed half-word at 0x38,
            // compared with the word at 0x80014CC8. The snap continues only when that difference
            // is within 1023 in either direction.
            uint addr = c.S2 + 0x38u;
            c.V1 = (uint)(short)ps.ReadU16(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, addr, c.V1);
        }
        // lw $v0, 0x14($s2)
        {
            uint addr = c.S2 + 0x14u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // lui $a0, 0x8001
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw $a0, 0x4CC8($a0)
        {
            uint addr = c.A0 + 0x4CC8u;
            c.A0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, addr, c.A0);
        }
        // subu $v1, $v0, $v1
        {
            uint op0 = c.V0, op1 = c.V1; c.V1 = (op0 - op1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, op0, op1);
        }
        // subu $v0, $v1, $a0
        {
            uint op0 = c.V1, op1 = c.A0; c.V0 = (op0 - op1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, op0, op1);
        }
        // blez $v0, L_80037F2C
        {
            bool taken = (int)c.V0 <= 0;
            // slti $v0, $v0, 0x400
            {
                uint r = c.V0; c.V0 = ((int)c.V0 < 1024) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1024, c.V0, r);
            }
            if (taken) goto L_80037F2C;
        }
        // bne $v0, $zero, L_80037F40
        {
            bool taken = c.V0 != 0;
            // addiu $s0, $s2, 0x0C
            {
                uint r = c.S2; c.S0 = (uint)((int)c.S2 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 12, c.S0, r);
            }
            if (taken) goto L_80037F40;
        }
        // j L_80037FA8
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
        goto L_80037FA8;
    L_80037F2C:
        // subu $v0, $a0, $v1
        {
            uint op0 = c.A0, op1 = c.V1; c.V0 = (op0 - op1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, op0, op1);
        }
        // slti $v0, $v0, 0x400
        {
            uint r = c.V0; c.V0 = ((int)c.V0 < 1024) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1024, c.V0, r);
        }
        // beq $v0, $zero, L_80037FA8
        {
            bool taken = c.V0 == 0;
            // addiu $a0, $sp, 0x28
            {
                uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
            }
            if (taken) goto L_80037FA8;
        }
    L_80037F3C:
        // addiu $s0, $s2, 0x0C
        {
            // Snap placement: the object is put at the entity position raised by 256 in Y. That
            // position is copied into the data block, three random even values 0..14 (rand & 0xE)
            // are stored at bytes 0x11 to 0x13, and the object fields 0x49 = 3 and 0x52 = 0xFF are
            // set. The routine then returns without the launch arc.
            uint r = c.S2; c.S0 = (uint)((int)c.S2 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 12, c.S0, r);
        }
    L_80037F40:
        // addu $a0, $s0, $zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147712844u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // addu $a0, $s5, $zero
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        // lw $v0, 0x14($s2)
        {
            uint addr = c.S2 + 0x14u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a1, $s0, $zero
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // addiu $v0, $v0, 0x100
        {
            uint r = c.V0; c.V0 = (uint)((int)c.V0 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, r);
        }
        // jal func_80016CFC
        // sw $v0, 0x14($s2)
        {
            uint addr = c.S2 + 0x14u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        }
        c.RA = 2147712868u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // jal rand
        c.RA = 2147712876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // andi $v0, $v0, 0x0E
        {
            uint r = c.V0; c.V0 = c.V0 & 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xE, c.V0, r);
        }
        // jal rand
        // sb $v0, 0x11($s5)
        {
            uint addr = c.S5 + 0x11u;
            ps.WriteU8(addr, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V0);
        }
        c.RA = 2147712888u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // andi $v0, $v0, 0x0E
        {
            uint r = c.V0; c.V0 = c.V0 & 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xE, c.V0, r);
        }
        // jal rand
        // sb $v0, 0x12($s5)
        {
            uint addr = c.S5 + 0x12u;
            ps.WriteU8(addr, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V0);
        }
        c.RA = 2147712900u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // andi $v1, $v0, 0x0E
        {
            uint r = c.V0; c.V1 = c.V0 & 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xE, c.V1, r);
        }
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        // sb $v1, 0x13($s5)
        {
            uint addr = c.S5 + 0x13u;
            ps.WriteU8(addr, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V1);
        }
        // addiu $v1, $zero, 0x03
        c.V1 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // sb $v1, 0x49($v0)
        {
            uint addr = c.V0 + 0x49u;
            ps.WriteU8(addr, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V1);
        }
        // addiu $v1, $zero, 0xFF
        c.V1 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // j L_80038158
        // sb $v1, 0x52($v0)
        {
            uint addr = c.V0 + 0x52u;
            ps.WriteU8(addr, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V1);
        }
        goto L_80038158;
    L_80037FA4:
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
    L_80037FA8:
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147712944u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // jal rand
        // addiu $s4, $zero, 0x8C
        c.S4 = 140u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.RA = 2147712952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // lw $v1, 0x28($sp)
        {
            uint addr = c.SP + 0x28u;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // andi $v0, $v0, 0x3FF
        {
            uint r = c.V0; c.V0 = c.V0 & 0x3FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3FF, c.V0, r);
        }
        // addiu $v1, $v1, -0x200
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-512));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -512, c.V1, r);
        }
        // addu $v1, $v1, $v0
        {
            uint op0 = c.V1, op1 = c.V0; c.V1 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op0, op1);
        }
        // jal rand
        // sw $v1, 0x28($sp)
        {
            uint addr = c.SP + 0x28u;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
        }
        c.RA = 2147712976u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rand(c, m);
        // lw $v1, 0x2C($sp)
        {
            uint addr = c.SP + 0x2Cu;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // andi $v0, $v0, 0x3FF
        {
            uint r = c.V0; c.V0 = c.V0 & 0x3FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3FF, c.V0, r);
        }
        // addiu $v1, $v1, -0x200
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-512));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -512, c.V1, r);
        }
    L_80037FDC:
        // addu $v1, $v1, $v0
        {
            uint op0 = c.V1, op1 = c.V0; c.V1 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op0, op1);
        }
        // j L_80038018
        // sw $v1, 0x2C($sp)
        {
            uint addr = c.SP + 0x2Cu;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
        }
        goto L_80038018;
    L_80037FE8:
        // addiu $v0, $zero, 0x05
        c.V0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne $s1, $v0, L_80038018
        {
            // Mode 5 places the object at the entity position with Y + 256, then calls
            // func_80016CEC on the data block, and returns. Other unknown modes fall through to
            // the launch step with the scratch position as already set.
            bool taken = c.S1 != c.V0;
            // addiu $a0, $s2, 0x0C
            {
                uint r = c.S2; c.A0 = (uint)((int)c.S2 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, r);
            }
            if (taken) goto L_80038018;
        }
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147713020u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // lw $v0, 0x14($s2)
        {
            uint addr = c.S2 + 0x14u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addu $a0, $s5, $zero
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        // addiu $v0, $v0, 0x100
        {
            uint r = c.V0; c.V0 = (uint)((int)c.V0 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, r);
        }
        // jal func_80016CEC
        // sw $v0, 0x14($s2)
        {
            uint addr = c.S2 + 0x14u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        }
        c.RA = 2147713040u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CEC(c, m);
    L_80038010:
        // j L_80038158
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        goto L_80038158;
    L_80038018:
        // beq $s7, $zero, L_80038030
        {
            // The target goes into SP+0x18. With no A2 pointer, it is the entity position with Y
            // raised by 256.
            bool taken = c.S7 == 0;
            // addiu $a0, $sp, 0x18
            {
                uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, r);
            }
            if (taken) goto L_80038030;
        }
        // jal func_80016CFC
        // addu $a1, $zero, $s7
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.RA = 2147713064u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // j L_8003804C
        // addiu $s1, $sp, 0x28
        {
            uint r = c.SP; c.S1 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 40, c.S1, r);
        }
        goto L_8003804C;
    L_80038030:
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147713080u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // lw $v0, 0x20($sp)
        {
            uint addr = c.SP + 0x20u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // nop
        // addiu $v0, $v0, 0x100
        {
            uint r = c.V0; c.V0 = (uint)((int)c.V0 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, r);
        }
        // sw $v0, 0x20($sp)
        {
            uint addr = c.SP + 0x20u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        }
        // addiu $s1, $sp, 0x28
        {
            uint r = c.SP; c.S1 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 40, c.S1, r);
        }
    L_8003804C:
        // addu $a0, $s1, $zero
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // lw $v0, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // addiu $a1, $zero, 0x800
        c.A1 = 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // addiu $v0, $v0, 0x400
        {
            // Z in the scratch vector is raised by 1024 only while func_8004A7E4(scratch, 2048)
            // runs, then lowered again. Removing either half would shift the stored position.
            uint r = c.V0; c.V0 = (uint)((int)c.V0 + 0x400);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1024, c.V0, r);
        }
        // jal func_8004A7E4
        // sw $v0, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        }
        c.RA = 2147713124u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004A7E4(c, m);
        // lui $a0, 0x8001
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // addiu $a0, $a0, 0x35D0
        {
            uint r = c.A0; c.A0 = (uint)((int)c.A0 + 0x35D0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 13776, c.A0, r);
        }
        // addu $a1, $zero, $zero
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // lw $v1, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            c.V1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        // addu $s0, $zero, $v0
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // addiu $v1, $v1, -0x400
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-1024));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1024, c.V1, r);
        }
        // jal func_800167F8
        // sw $v1, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
        }
        c.RA = 2147713156u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        // lui $a0, 0x8001
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw $a0, 0x35D8($a0)
        {
            uint addr = c.A0 + 0x35D8u;
            c.A0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, addr, c.A0);
        }
        // jal func_80015FA8
        // addu $a1, $zero, $v0
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.RA = 2147713172u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015FA8(c, m);
        // sll $v0, $v0, 0x18
        {
            // Sign-extends the low byte that func_80015FA8 returns. For example, 0xE8 becomes -24.
            uint r = c.V0; c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, r);
        }
        // beq $s0, $zero, L_800380CC
        {
            bool taken = c.S0 == 0;
            // sra $v0, $v0, 0x18
            {
                uint r = c.V0; c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, r);
            }
            // If func_8004A7E4 returned 0, or the byte is 24 or more, or func_8004B5D4 returns
            // nonzero, the start position is reset to the entity position. S1 starts at 0 in all
            // three cases.
            if (taken) goto L_800380CC;
        }
        // slti $v0, $v0, 0x18
        {
            uint r = c.V0; c.V0 = ((int)c.V0 < 24) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 24, c.V0, r);
        }
        // beq $v0, $zero, L_800380CC
        {
            bool taken = c.V0 == 0;
            // addu $a0, $s1, $zero
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            if (taken) goto L_800380CC;
        }
        // addiu $a1, $zero, 0xC8
        c.A1 = 200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // addu $a2, $zero, $zero
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // addu $a3, $zero, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // sw $zero, 0x10($sp)
        {
            uint addr = c.SP + 0x10u;
            ps.WriteU32(addr, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0u);
        }
        // jal func_8004B5D4
        // sw $zero, 0x14($sp)
        {
            uint addr = c.SP + 0x14u;
            ps.WriteU32(addr, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0u);
        }
        c.RA = 2147713220u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004B5D4(c, m);
        // beq $v0, $zero, L_800380DC
        {
            bool taken = c.V0 == 0;
            // addu $s1, $zero, $zero
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            if (taken) goto L_800380DC;
        }
    L_800380CC:
        // addiu $a0, $sp, 0x28
        {
            uint r = c.SP; c.A0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, r);
        }
        // jal func_80016CFC
        // addiu $a1, $s3, 0x0C
        {
            uint r = c.S3; c.A1 = (uint)((int)c.S3 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, r);
        }
        c.RA = 2147713240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // addu $s1, $zero, $zero
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
    L_800380DC:
        // lw $a0, 0x20($sp)
        {
            uint addr = c.SP + 0x20u;
            c.A0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, addr, c.A0);
        }
        // blez $s4, L_800380F8
        {
            // Counts the steps of an arc. The step starts at S4 (140 or 300) and shrinks by 10
            // each iteration, and S1 counts the iterations. The loop runs until the accumulated
            // height passes the scratch Z. For example, with S4 = 140 the step sizes are 140, 130,
            // and so on. A nonpositive S4 skips the loop with S1 = 0.
            bool taken = (int)c.S4 <= 0;
            // addu $v1, $s4, $zero
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            if (taken) goto L_800380F8;
        }
    L_800380E8:
        Interrupts.Poll(c, m);
        // addu $a0, $a0, $v1
        {
            uint op0 = c.A0, op1 = c.V1; c.A0 = (op0 + op1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, op0, op1);
        }
    L_800380EC:
        Interrupts.Poll(c, m);
        // addiu $v1, $v1, -0xA
        {
            uint r = c.V1; c.V1 = (uint)((int)c.V1 + (-10));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -10, c.V1, r);
        }
        // bgtz $v1, L_800380E8
        {
            bool taken = (int)c.V1 > 0;
            // addiu $s1, $s1, 0x1
            {
                uint r = c.S1; c.S1 = (uint)((int)c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r);
            }
            if (taken) goto L_800380E8;
        }
    L_800380F8:
        // lw $v0, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            c.V0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
        }
        // nop
        // slt $v0, $v0, $a0
        {
            uint op0 = c.V0, op1 = c.A0; c.V0 = ((int)op0 < (int)op1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, op0, op1);
        }
        // bne $v0, $zero, L_800380EC
        {
            bool taken = c.V0 != 0;
            // addu $a0, $a0, $v1
            {
                uint op0 = c.A0, op1 = c.V1; c.A0 = (op0 + op1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, op0, op1);
            }
            if (taken) goto L_800380EC;
        }
        // addiu $a0, $s2, 0x0C
        {
            uint r = c.S2; c.A0 = (uint)((int)c.S2 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, r);
        }
        // jal func_80016CFC
        // addiu $a1, $sp, 0x18
        {
            uint r = c.SP; c.A1 = (uint)((int)c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, r);
        }
        c.RA = 2147713304u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // addiu $s0, $sp, 0x28
        {
            uint r = c.SP; c.S0 = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, r);
        }
        // addu $a0, $s0, $zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // addu $a1, $s0, $zero
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jal func_80016D88
        // addiu $a2, $sp, 0x18
        {
            uint r = c.SP; c.A2 = (uint)((int)c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, r);
        }
        c.RA = 2147713324u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The direction from the scratch start to the target is built with func_80016D88 and
        // scaled by the step count S1 through func_80016DF4, then copied into the data block. S4
        // is stored at SP+0x30 before the copy so that it goes out with the vector.
        func_80016D88(c, m);
        // addu $a0, $s0, $zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // addu $a1, $s0, $zero
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jal func_80016DF4
        // addu $a2, $s1, $zero
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.RA = 2147713340u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016DF4(c, m);
        // addu $a0, $s5, $zero
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        // addu $a1, $s0, $zero
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jal func_80016CFC
        // sw $s4, 0x30($sp)
        {
            uint addr = c.SP + 0x30u;
            ps.WriteU32(addr, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, addr, c.S4);
        }
        c.RA = 2147713356u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
    L_80038150:
        // addiu $v1, $zero, 0x01
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // sb $v1, 0x0E($s5)
        {
            // Marks the data block's byte 0x0E as 1 for every path that reaches here (kind 14 and
            // the arc placement).
            uint addr = c.S5 + 0xEu;
            ps.WriteU8(addr, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, c.V1);
        }
    L_80038158:
        // lw $ra, 0x58($sp)
        {
            // Restores in the reverse of the save order. SP is popped last, because every reload
            // addresses the frame through SP.
            uint addr = c.SP + 0x58u;
            c.RA = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, addr, c.RA);
        }
        // lw $s7, 0x54($sp)
        {
            uint addr = c.SP + 0x54u;
            c.S7 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, addr, c.S7);
        }
        // lw $s6, 0x50($sp)
        {
            uint addr = c.SP + 0x50u;
            c.S6 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, addr, c.S6);
        }
        // lw $s5, 0x4C($sp)
        {
            uint addr = c.SP + 0x4Cu;
            c.S5 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, addr, c.S5);
        }
        // lw $s4, 0x48($sp)
        {
            uint addr = c.SP + 0x48u;
            c.S4 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, addr, c.S4);
        }
        // lw $s3, 0x44($sp)
        {
            uint addr = c.SP + 0x44u;
            c.S3 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, addr, c.S3);
        }
        // lw $s2, 0x40($sp)
        {
            uint addr = c.SP + 0x40u;
            c.S2 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, addr, c.S2);
        }
        // lw $s1, 0x3C($sp)
        {
            uint addr = c.SP + 0x3Cu;
            c.S1 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, addr, c.S1);
        }
        // lw $s0, 0x38($sp)
        {
            uint addr = c.SP + 0x38u;
            c.S0 = ps.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, addr, c.S0);
        }
        {
            uint before = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, before);
        }
    }
}
