using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Runs one step of a state machine whose state word is at 0x80084D14. Values 0 to 10 select an
    /// entry in the jump table at 0x80010EE8. Any larger value goes straight to the epilogue. Most
    /// paths end at L_8003A50C, which restores RA, S0 and SP from the 0x18-byte frame built below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A2FC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // 0x8003A2FC: lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        // Each Pgxp block mirrors the instruction just executed, using MIPS register numbers (3 =
        // V1, 29 = SP, 31 = RA). It must run after the register or memory write, because it is
        // passed the new value.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // 0x8003A300: lw          $v1, 0x4D14($v1)
        c.V1 = ram.ReadU32(c.V1 + 0x00004D14u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + 0x00004D14u, c.V1);
        }
        // 0x8003A304: addiu       $sp, $sp, -0x18
        uint prev = c.SP;
        // The frame is 0x18 bytes. RA is saved at SP+0x14 and S0 at SP+0x10, and the epilogue
        // restores them from the same offsets.
        c.SP = unchecked((uint)(c.SP - 0x18u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, prev);
        }
        // 0x8003A308: sw          $ra, 0x14($sp)
        ram.WriteU32(c.SP + 0x00000014u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x00000014u, c.RA);
        }
        // 0x8003A30C: sltiu       $v0, $v1, 0xB
        uint @val0 = c.V1;
        // The compare is unsigned, so any state of 11 or more, including values with the top bit
        // set, clears V0 and skips the jump table.
        c.V0 = (uint)((c.V1 < 0xBu) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 3, (ushort)0xB, c.V0, @val0);
        }
        // 0x8003A310: beql        $v0, $zero, lab_8003A50C
        if (c.V0 == 0u)
        {
            // 0x8003A314: sw          $s0, 0x10($sp)
            ram.WriteU32(c.SP + 0x00000010u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0);
            }
            goto L_8003A50C;
        }
        // 0x8003A314: sw          $s0, 0x10($sp)
        ram.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0);
        }
        // 0x8003A318: sll         $v0, $v1,  2
        uint @val1 = c.V1;
        // Each jump table entry is 4 bytes. For example, state 3 reads the word at 0x80010EE8 + 12
        // = 0x80010EF4.
        c.V0 = unchecked(c.V1 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 2, c.V0, @val1);
        }
        // 0x8003A31C: lui         $at, 0x8001
        c.At = 0x80010000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // 0x8003A320: addu        $at, $at, $v0
        uint @val2 = c.At;
        uint @val3 = c.V0;
        c.At = unchecked((uint)(@val2 + @val3));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 2, c.At, @val2, @val3);
        }
        // 0x8003A324: lw          $v0, 0xEE8($at)
        c.V0 = ram.ReadU32(c.At + 0x00000EE8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.At + 0x00000EE8u, c.V0);
        }
        // jr          $v0
        switch (c.V0)
        {
            case 0x8003A334u:
                goto L_8003A334;
            case 0x8003A368u:
                goto L_8003A368;
            case 0x8003A398u:
                goto L_8003A398;
            case 0x8003A3C8u:
                goto L_8003A3C8;
            case 0x8003A3E4u:
                goto L_8003A3E4;
            case 0x8003A4A4u:
                goto L_8003A4A4;
            case 0x8003A50Cu:
                goto L_8003A50C;
            default:
                // A table word that matches no known label is handed to the runtime dispatcher.
                // This method then returns at once, so the epilogue does not run on this path.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
        }

        L_8003A334:
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lw          $v1, 0x4D38($v1)
        c.V1 = ram.ReadU32(c.V1 + 0x00004D38u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + 0x00004D38u, c.V1);
        }
        // lui         $v0, 0x8008
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw          $v0, 0x4D1C($v0)
        c.V0 = ram.ReadU32(c.V0 + 0x00004D1Cu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 0x00004D1Cu, c.V0);
        }
        // bne         $v1, $v0, lab_8003A434
        if (c.V1 != c.V0)
        {
            goto L_8003A434;
        }
        // lui         $a0, 0x8008
        c.A0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // lw          $a0, 0x4D18($a0)
        c.A0 = ram.ReadU32(c.A0 + 0x00004D18u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 + 0x00004D18u, c.A0);
        }
        // jal         0x80039C8C
        c.RA = 0x8003A360u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // This path leaves the state word unchanged, unlike the other calls to func_80039C8C,
        // which are followed by a reset to 0.
        func_80039C8C(c, m);
        goto L_8003A50C;

        L_8003A368:
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // addiu       $v1, $v1, 0x4CE4
        uint @val4 = c.V1;
        c.V1 = unchecked((uint)(c.V1 + 0x00004CE4u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, (short)0x4CE4, c.V1, @val4);
        }
        // lbu         $v0, 0($v1)
        c.V0 = ram.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            // A byte load does not carry precision data, so tracking for the destination register
            // is invalidated instead of recorded.
            PgxpCpu.Invalidate(2);
        }
        // addiu       $v0, $v0, 0x2
        uint @val5 = c.V0;
        // This adds 2 to the byte counter at 0x80084CE4. The byte store wraps it, so 255 + 2 is
        // stored as 1, and the mask below makes V0 match the stored byte. A counter below 16
        // leaves the state untouched. For example, 14 + 2 = 16 is not below 16, so func_80039C8C
        // is called with A0 = 0 and the state is reset.
        c.V0 = unchecked((uint)(c.V0 + 0x2u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)0x2, c.V0, @val5);
        }
        // sb          $v0, 0($v1)
        ram.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        // andi        $v0, $v0, 0xFF
        uint @val6 = c.V0;
        c.V0 = (c.V0 & 0xFFu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, @val6);
        }
        // sltiu       $v0, $v0, 0x10
        uint @val7 = c.V0;
        c.V0 = (uint)((c.V0 < 0x10u) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, (ushort)0x10, c.V0, @val7);
        }
        // bne         $v0, $zero, lab_8003A50C
        if (c.V0 != 0u)
        {
            // move        $a0, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            goto L_8003A50C;
        }
        // move        $a0, $zero
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        goto L_8003A3CC;

        L_8003A398:
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // addiu       $v1, $v1, 0x4CE4
        uint @val8 = c.V1;
        c.V1 = unchecked((uint)(c.V1 + 0x00004CE4u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, (short)0x4CE4, c.V1, @val8);
        }
        // lbu         $v0, 0($v1)
        c.V0 = ram.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // addiu       $v0, $v0, 0x4
        uint @val9 = c.V0;
        // This is the same rule as the state above, except the counter steps by 4. For example, 12
        // + 4 = 16 triggers the call.
        c.V0 = unchecked((uint)(c.V0 + 0x4u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)0x4, c.V0, @val9);
        }
        // sb          $v0, 0($v1)
        ram.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        // andi        $v0, $v0, 0xFF
        uint @val10 = c.V0;
        c.V0 = (c.V0 & 0xFFu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, @val10);
        }
        // sltiu       $v0, $v0, 0x10
        uint @val11 = c.V0;
        c.V0 = (uint)((c.V0 < 0x10u) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, (ushort)0x10, c.V0, @val11);
        }
        // bne         $v0, $zero, lab_8003A50C
        if (c.V0 != 0u)
        {
            // move        $a0, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            goto L_8003A50C;
        }
        // move        $a0, $zero
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        goto L_8003A3CC;

        L_8003A3C8:
        // ori         $a0, $zero, 0x2
        c.A0 = 0x2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }

        // Shared call site. A0 is 0 or 2 here, depending on which state reached it.
        L_8003A3CC:
        // jal         0x80039C8C
        c.RA = 0x8003A3D4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80039C8C(c, m);

        // This join point is reached after func_80039C8C, when func_80039D20 succeeds, and after
        // func_80052C84. Every one of those paths polls interrupts and then clears the state word.
        L_8003A3D4:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // lui         $at, 0x8008
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sw          $zero, 0x4D14($at)
        ram.WriteU32(c.At + 0x00004D14u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.At + 0x00004D14u, 0u);
        }
        goto L_8003A50C;

        L_8003A3E4:
        // lui         $v0, 0x8008
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw          $v0, 0x4D1C($v0)
        c.V0 = ram.ReadU32(c.V0 + 0x00004D1Cu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 0x00004D1Cu, c.V0);
        }
        // lui         $a0, 0x8007
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // addiu       $a0, $a0, 0x5B14
        uint @val12 = c.A0;
        c.A0 = unchecked((uint)(c.A0 + 0x00005B14u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)0x5B14, c.A0, @val12);
        }
        // sll         $v1, $v0,  1
        uint @val13 = c.V0;
        // This computes index * 45 from the word at 0x80084D1C. 3v is shifted left by 4 to give
        // 48v, and 3v is subtracted, leaving 45v. For example, index 2 gives 90. The base
        // 0x80075B14 and the word at 0x80084D38 are then added to pick the byte.
        c.V1 = unchecked(c.V0 << 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 2, 1, c.V1, @val13);
        }
        // addu        $v1, $v1, $v0
        uint @val14 = c.V1;
        uint @val15 = c.V0;
        c.V1 = unchecked((uint)(@val14 + @val15));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, @val14, @val15);
        }
        // sll         $v0, $v1,  4
        uint @val16 = c.V1;
        c.V0 = unchecked(c.V1 << 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 4, c.V0, @val16);
        }
        // subu        $v0, $v0, $v1
        uint @val17 = c.V0;
        uint @val18 = c.V1;
        c.V0 = unchecked((uint)(@val17 - @val18));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, @val17, @val18);
        }
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lw          $v1, 0x4D38($v1)
        c.V1 = ram.ReadU32(c.V1 + 0x00004D38u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + 0x00004D38u, c.V1);
        }
        // addu        $v0, $v0, $a0
        uint @val19 = c.V0;
        uint @val20 = c.A0;
        c.V0 = unchecked((uint)(@val19 + @val20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, @val19, @val20);
        }
        // addu        $v0, $v0, $v1
        uint @val21 = c.V0;
        uint @val22 = c.V1;
        c.V0 = unchecked((uint)(@val21 + @val22));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, @val21, @val22);
        }
        // lbu         $v1, 0($v0)
        c.V1 = ram.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // ori         $v0, $zero, 0x3
        c.V0 = 0x3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // beq         $v1, $v0, lab_8003A444
        if (c.V1 == c.V0)
        {
            // ori         $v0, $zero, 0xA
            c.V0 = 0xAu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_8003A444;
        }
        // ori         $v0, $zero, 0xA
        c.V0 = 0xAu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // beq         $v1, $v0, lab_8003A444
        if (c.V1 == c.V0)
        {
            // ori         $v0, $zero, 0x4
            c.V0 = 0x4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_8003A444;
        }
        // ori         $v0, $zero, 0x4
        c.V0 = 0x4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // beq         $v1, $v0, lab_8003A444
        if (c.V1 == c.V0)
        {
            goto L_8003A444;
        }

        L_8003A434:
        // jal         0x80039E4C
        c.RA = 0x8003A43Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80039E4C(c, m);
        // func_80039E4C may change RA. The epilogue runs only if RA still holds the return address
        // set here. Otherwise the method returns without restoring the frame.
        if (c.RA == 0x8003A43Cu)
        {
            goto L_8003A50C;
        }
        return;

        L_8003A444:
        // lui         $s0, 0x8008
        c.S0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        // addiu       $s0, $s0, 0x4CD8
        uint @val23 = c.S0;
        c.S0 = unchecked((uint)(c.S0 + 0x00004CD8u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, (short)0x4CD8, c.S0, @val23);
        }
        // lbu         $v0, 0($s0)
        c.V0 = ram.ReadU8(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // sll         $v0, $v0,  2
        uint @val24 = c.V0;
        // The byte at 0x80084CD8 selects a 4-byte-stride entry. Its byte at 0x80076333 + 4 * index
        // becomes A0 for func_80039D20. For example, index 5 reads 0x80076347.
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, @val24);
        }
        // lui         $at, 0x8007
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // addu        $at, $at, $v0
        uint @val25 = c.At;
        uint @val26 = c.V0;
        c.At = unchecked((uint)(@val25 + @val26));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 2, c.At, @val25, @val26);
        }
        // lbu         $a0, 0x6333($at)
        c.A0 = ram.ReadU8(c.At + 0x00006333u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        // jal         0x80039D20
        c.RA = 0x8003A46Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80039D20(c, m);
        // beq         $v0, $zero, lab_8003A50C
        if (c.V0 == 0u)
        {
            // ori         $v0, $zero, 0x1A
            c.V0 = 0x1Au;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_8003A50C;
        }
        // ori         $v0, $zero, 0x1A
        c.V0 = 0x1Au;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // lbu         $v1, 0($s0)
        c.V1 = ram.ReadU8(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // bne         $v1, $v0, lab_8003A3D4
        if (c.V1 != c.V0)
        {
            // addiu       $a1, $s0, -0x18
            uint @val27 = c.S0;
            c.A1 = unchecked((uint)(c.S0 - 0x18u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 16, unchecked((short)0xFFE8), c.A1, @val27);
            }
            goto L_8003A3D4;
        }
        // addiu       $a1, $s0, -0x18
        uint @val28 = c.S0;
        c.A1 = unchecked((uint)(c.S0 - 0x18u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 16, unchecked((short)0xFFE8), c.A1, @val28);
        }
        // lui         $v0, 0x8008
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw          $v0, 0x247C($v0)
        c.V0 = ram.ReadU32(c.V0 + 0x0000247Cu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 0x0000247Cu, c.V0);
        }
        // ori         $a2, $zero, 0x10
        c.A2 = 0x10u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // lbu         $a0, 0x1B($v0)
        c.A0 = ram.ReadU8(c.V0 + 0x0000001Bu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        // move        $a3, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }
        // jal         0x80052C84
        c.RA = 0x8003A49Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80052C84(c, m);
        goto L_8003A3D4;

        L_8003A4A4:
        // lui         $a0, 0x8008
        c.A0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // addiu       $a0, $a0, 0x4CE4
        uint @val29 = c.A0;
        c.A0 = unchecked((uint)(c.A0 + 0x00004CE4u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)0x4CE4, c.A0, @val29);
        }
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lw          $v1, 0x4D18($v1)
        c.V1 = ram.ReadU32(c.V1 + 0x00004D18u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + 0x00004D18u, c.V1);
        }
        // lbu         $v0, 0($a0)
        c.V0 = ram.ReadU8(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // addu        $v0, $v0, $v1
        uint @val30 = c.V0;
        uint @val31 = c.V1;
        // The full 32-bit word at 0x80084D18 is added to the counter byte, but only the low 8 bits
        // are stored and compared. For example, 10 + 7 = 17 passes the threshold, while 250 + 10
        // stores 4 and does not.
        c.V0 = unchecked((uint)(@val30 + @val31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, @val30, @val31);
        }
        // sb          $v0, 0($a0)
        ram.WriteU8(c.A0, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0, c.V0);
        }
        // andi        $v0, $v0, 0xFF
        uint @val32 = c.V0;
        c.V0 = (c.V0 & 0xFFu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, @val32);
        }
        // sltiu       $v0, $v0, 0x10
        uint @val33 = c.V0;
        c.V0 = (uint)((c.V0 < 0x10u) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, (ushort)0x10, c.V0, @val33);
        }
        // bne         $v0, $zero, lab_8003A50C
        if (c.V0 != 0u)
        {
            // ori         $v0, $zero, 0x3
            c.V0 = 0x3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_8003A50C;
        }
        // ori         $v0, $zero, 0x3
        c.V0 = 0x3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // sb          $zero, 0($a0)
        ram.WriteU8(c.A0, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0, 0u);
        }
        // lui         $v1, 0x8008
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lbu         $v1, 0x4CDF($v1)
        c.V1 = ram.ReadU8(c.V1 + 0x00004CDFu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // lui         $at, 0x8008
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sw          $v0, 0x4D14($at)
        ram.WriteU32(c.At + 0x00004D14u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.At + 0x00004D14u, c.V0);
        }
        // lui         $v0, 0x8008
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lbu         $v0, 0x4CD9($v0)
        c.V0 = ram.ReadU8(c.V0 + 0x00004CD9u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // addiu       $a0, $v1, 0x1
        uint @val34 = c.V1;
        c.A0 = unchecked((uint)(c.V1 + 0x1u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 3, (short)0x1, c.A0, @val34);
        }
        // lui         $at, 0x8008
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sb          $v0, 0x4CD8($at)
        ram.WriteU8(c.At + 0x00004CD8u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At + 0x00004CD8u, c.V0);
        }
        // lui         $at, 0x8008
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sb          $v1, 0x4CDE($at)
        ram.WriteU8(c.At + 0x00004CDEu, (byte)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At + 0x00004CDEu, c.V1);
        }
        // lui         $at, 0x8008
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        // sb          $a0, 0x4CDF($at)
        ram.WriteU8(c.At + 0x00004CDFu, (byte)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At + 0x00004CDFu, c.A0);
        }

        L_8003A50C:
        // lw          $ra, 0x14($sp)
        c.RA = ram.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x00000014u, c.RA);
        }
        // lw          $s0, 0x10($sp)
        c.S0 = ram.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0);
        }
        // addiu       $sp, $sp, 0x18
        uint @val35 = c.SP;
        c.SP = unchecked((uint)(c.SP + 0x18u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)0x18, c.SP, @val35);
        }
    }
}
