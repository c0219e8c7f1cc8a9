using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // Function func_80018364 (0x80018364 - 0x80018490)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018364(CpuContext c, IMemory m) {
        // Packs one 40-byte four-corner packet at the current buffer pointer, queues it and moves
        // the pointer past it. a0 points to four halfwords: x at 0, y at 2, width at 4, height at
        // 6. a1 points to two texture words. a2 is an optional colour of three words; zero means
        // the default 128,128,128.
        var Mem = (PSMemory)m;
        uint temp_v0, temp_v1;
        uint old_sp;

        // 80018364	27bdffe8	   addiu $sp, $sp, -0x18
        old_sp = c.SP;
        // Reserves 24 bytes of stack. s0 and ra go at +16 and +20 and are restored just before
        // return.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
        // 8001836C	afb00010	    sw $s0, 0x10($sp)            O32: [$s0 = r16] DW: [$16 = r16]
        Mem.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // 80018370	3c108000	   lui $s0, %hi(gDeltaframe)            # $s0, 0x8007
        c.S0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // 80018374	8e108010	    lw $s0, -0x83c($s0)         O32: [$s0 = gDeltaframe] DW: [$16 = gDeltaframe]
        c.S0 = Mem.ReadU32((uint)(c.S0 - 2108));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2108, c.S0);
        // 80018378	3c0209a0	   lui $v0, 0x900
        c.V0 = 150994944;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 8001837C	afbf0014	    sw $ra, 0x14($sp)
        Mem.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // 80018380	ae020000	    sw $v0, 0x0($s0)
        Mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        // 80018384	2402002c	   addiu $v0, $zero, 0x2c        # $2 = 0x2C
        c.V0 = 44;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 80018388	14400006	   bnez $a2
        if (c.A2 != 0) { // bnez
            // 80018390	a2020007	    sb $v0, 0x7($s0)             O32: [$v0 = ???] DW: [$2 = ???]
            Mem.WriteU8((uint)(c.S0 + 7), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
            // 8001839C	8c820000	    lw $v0, 0x0($a2)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
            c.V0 = Mem.ReadU32((uint)(c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            // 800183A0	a2020004	    sb $v0, 0x4($s0)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
            Mem.WriteU8((uint)(c.S0 + 4), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
            // 800183A4	8c820004	    lw $v0, 0x4($a2)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
            c.V0 = Mem.ReadU32((uint)(c.A2 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
            // 800183A8	a2020005	    sb $v0, 0x5($s0)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
            Mem.WriteU8((uint)(c.S0 + 5), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            // 800183AC	8c820008	    lw $v0, 0x8($a2)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
            c.V0 = Mem.ReadU32((uint)(c.A2 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
        } else {
            // 8001838C	a2020007	    sb $v0, 0x7($s0)             O32: [$v0 = ???] DW: [$2 = ???]
            Mem.WriteU8((uint)(c.S0 + 7), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
            // 80018394	24020080	   addiu $v0, $zero, 0x80        # $2 = 128
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 80018398	a2020004	    sb $v0, 0x4($s0)             O32: [$v0 = ???] DW: [$2 = ???]
            Mem.WriteU8((uint)(c.S0 + 4), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
            Mem.WriteU8((uint)(c.S0 + 5), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
        }
        // 800183B0	a2020006	    sb $v0, 0x6($s0)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        Mem.WriteU8((uint)(c.S0 + 6), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
        // 800183B4	94820000	    lhu $v0, 0x0($a0)            O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        c.V0 = Mem.ReadU16((uint)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        // 800183B8	a6020008	    sh $v0, 0x8($s0)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        Mem.WriteU16((uint)(c.S0 + 8), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 8, c.V0);
        // 800183BC	94820002	    lhu $v0, 0x2($a0)            O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        c.V0 = Mem.ReadU16((uint)(c.A0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        // 800183C0	a602000a	    sh $v0, 0xa($s0)             O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        Mem.WriteU16((uint)(c.S0 + 10), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 10, c.V0);
        // 800183C4	94820000	    lhu $v0, 0x0($a0)            O32: [$v0 = gCharacterScript] DW: [$2 = gCharacterScript]
        c.V0 = Mem.ReadU16((uint)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        // 800183C8	94830004	    lhu $v1, 0x4($a0)            O32: [$v1 = gCharacterScript] DW: [$3 = gCharacterScript]
        c.V1 = Mem.ReadU16((uint)(c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4, c.V1);
        // 800183CC	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 800183D0	a6020010	    sh $v0, 0x10($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 16), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16, c.V0);
        // 800183D4	94820002	    lhu $v0, 0x2($a0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU16((uint)(c.A0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        // 800183D8	a6020012	    sh $v0, 0x12($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 18), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
        // 800183DC	94820000	    lhu $v0, 0x0($a0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU16((uint)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        // 800183E0	a6020018	    sh $v0, 0x18($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 24), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
        // 800183E4	94820002	    lhu $v0, 0x2($a0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU16((uint)(c.A0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        // 800183E8	94830006	    lhu $v1, 0x6($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU16((uint)(c.A0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6, c.V1);
        // 800183EC	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 800183F0	a602001a	    sh $v0, 0x1a($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 26), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26, c.V0);
        // 800183F4	94820000	    lhu $v0, 0x0($a0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU16((uint)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        // 800183F8	94830004	    lhu $v1, 0x4($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU16((uint)(c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4, c.V1);
        // 800183FC	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 80018400	a6020020	    sh $v0, 0x20($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 32), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32, c.V0);
        // 80018404	94820002	    lhu $v0, 0x2($a0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU16((uint)(c.A0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2, c.V0);
        // 80018408	94830006	    lhu $v1, 0x6($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU16((uint)(c.A0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6, c.V1);
        // 8001840C	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 80018410	a6020022	    sh $v0, 0x22($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU16((uint)(c.S0 + 34), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 34, c.V0);
        // 80018414	8c820000	    lw $v0, 0x0($a1)             O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU32((uint)(c.A1));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // 80018418	ae02000c	    sw $v0, 0xc($s0)             O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU32((uint)(c.S0 + 12), (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
        // 8001841C	8c820004	    lw $v0, 0x4($a1)             O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU32((uint)(c.A1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        // 80018420	ae020014	    sw $v0, 0x14($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU32((uint)(c.S0 + 20), (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        // 80018424	920200ac	   lbu $v0, 0xc($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU8((uint)(c.S0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80018428	908300bc	   lbu $v1, 0x4($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU8((uint)(c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 8001842C	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 80018430	a2020014	    sb $v0, 0x14($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU8((uint)(c.S0 + 20), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 20, c.V0);
        // 80018434	920200ac	   lbu $v0, 0xc($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU8((uint)(c.S0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80018438	920300bf	   lbu $v1, 0x14($s0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU8((uint)(c.S0 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 8001843C	a202001c	    sb $v0, 0x1c($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU8((uint)(c.S0 + 28), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
        // 80018440	920200ad	   lbu $v0, 0xd($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU8((uint)(c.S0 + 13));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80018444	a2030024	    sb $v1, 0x24($s0)            O32: [$v1 = ???] DW: [$3 = ???]
        Mem.WriteU8((uint)(c.S0 + 36), (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 36, c.V1);
        // 80018448	908300c0	   lbu $v1, 0x6($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU8((uint)(c.A0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 8001844C	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 80018450	a2020015	    sb $v0, 0x1d($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU8((uint)(c.S0 + 29), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.V0);
        // 80018454	920200ad	   lbu $v0, 0xd($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        c.V0 = Mem.ReadU8((uint)(c.S0 + 13));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 80018458	908300c0	   lbu $v1, 0x6($a0)            O32: [$v1 = ???] DW: [$3 = ???]
        c.V1 = Mem.ReadU8((uint)(c.A0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 8001845C	02002021	    addu $a0, $s0, $zero         O32: [$a0 = ???] DW: [$4 = ???]
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // 80018460	00431021	    addu $v0, $v0, $v1           O32: [$v0 = ???] DW: [$2 = ???]
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        // 80018464	a2020025	    sb $v0, 0x25($s0)            O32: [$v0 = ???] DW: [$2 = ???]
        Mem.WriteU8((uint)(c.S0 + 37), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 37, c.V0);
        // Sets the return address to the instruction after the call, matching the original call
        // site before the queueing routine runs with a0 set to the packet start.
        c.RA = 2147583144;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // 8001846C	0c006076	  jal func_80015ED8
        func_80015ED8(c, m);
        // 80018470	2610000e	    addiu $v0, $s0, 0x28
        uint old_s0 = c.S0;
        // The new pointer comes from s0, the value read at entry, plus 40. Anything the called
        // routine stored to the global pointer is replaced here.
        c.V0 = c.S0 + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 40, c.V0, old_s0);
        // 80018474	3c018010	   lui $at, 0x8007
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 8001847C	ac30c3a8	    sw $v0, -0x83c($at)
        Mem.WriteU32((uint)(c.At - 2108), (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2108, c.V0);
        // 80018480	8fbf0014	    lw $ra, 0x14($sp)            O32: [$ra = ???] DW: [$31 = ???]
        c.RA = Mem.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        // 80018484	8fb00010	    lw $s0, 0x10($sp)            O32: [$s0 = ???] DW: [$16 = ???]
        c.S0 = Mem.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // 80018488	03e00008	     jr $ra
        // 8001848C	27bd0018	   addiu $sp, $sp, 0x18
        old_sp = c.SP;
        // Releases the 24-byte frame. sp must match its value on entry for the caller.
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old_sp);
        return;
    }
}
