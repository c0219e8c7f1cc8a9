/*
 * Three entry points set a sound volume through one shared routine, func_8005308C. The two thin
 * wrappers, func_800531B4 and func_800531E8, sign-extend their arguments to 16 bits and shuffle
 * them into the core routine's argument registers. The core routine asks _SsVmGetSeqVol for two
 * halfword limits through stack slots and lowers the requested volume to one of them when that
 * limit is smaller. It then passes the result to _SsSndSetVolData and edits a flags word in a
 * 176-byte record found through a pointer table. Every emulated instruction is mirrored into PGXP
 * precision tracking when Pgxp.CpuTracking is on, and all register state moves through the shared
 * CpuContext.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes A0 and A1 as two 16-bit identifiers, A2 as a requested volume and A3 as a pass-through
    /// value, and returns nothing useful in V0. It uses a 48-byte frame: saved S0–S4 and RA at
    /// offsets 24–44, and two halfword output slots at 16 and 18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005308C(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory is not a PSMemory, yet callees still
        // receive the original IMemory.
        var pm = (PSMemory)m;

        // The SP value from before the decrement is kept only so the PGXP record of the frame
        // allocation can see the old SP.
        var sp = c.SP;
        
        c.SP = unchecked(c.SP - 48);
        // In every PGXP call, the t-prefixed locals keep a source value from before the emulated
        // instruction overwrote its own register.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, sp);
        
        // addiu        $v0, $a0, 0x0
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        
        // addiu        $v1, $a1, 0x0
        c.V1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        
        // sw           $s0, 0x18($sp)
        pm.WriteU32(unchecked(c.SP + 24), c.S0);
          // Each saved register is stored before it is reused below, so its caller's value
          // survives; moving a store below the matching reassignment would save the wrong value.
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 16, unchecked(c.SP + 24), c.S0);
        
        // addiu        $s0, $a2, 0x0
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        
        // sw           $s4, 0x28($sp)
        pm.WriteU32(unchecked(c.SP + 40), c.S4);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 20, unchecked(c.SP + 40), c.S4);
        
        // addiu        $s4, $a3, 0x0
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        
        // sw           $s2, 0x20($sp)
        pm.WriteU32(unchecked(c.SP + 32), c.S2);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 18, unchecked(c.SP + 32), c.S2);
        
        // addiu        $s2, $s0, 0x0
        c.S2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
        
        // sll          $a0, $v1, 8
        var t62 = c.V1;
        // The next three steps combine A1<<8 with A0 and sign-extend the low 16 bits; for A0=2 and
        // A1=3 this gives 0x0302 = 770 as the first _SsVmGetSeqVol argument.
        c.A0 = unchecked(c.V1 << 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 8, c.A0, t62);
        
        // or           $a0, $v0, $a0
        var t63 = c.V0;
        var t64 = c.A0;
        c.A0 = unchecked(t63 | t64);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 4, c.A0, t63, t64);
        
        // sll          $a0, $a0, 16
        var t65 = c.A0;
        // Shifting left 16 and then arithmetic-right 16 sign-extends a halfword, so 0x0000FFFF
        // becomes 0xFFFF0000 and then 0xFFFFFFFF (-1). The same pattern recurs throughout this
        // file.
        c.A0 = unchecked(c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t65);
        
        // sra          $a0, $a0, 16
        var t66 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t66);
        
        // addiu        $a1, $sp, 0x10
        var t67 = c.SP;
        // A1 and A2 point at the stack slots at SP+16 and SP+18, where _SsVmGetSeqVol writes its
        // two halfword results.
        c.A1 = unchecked(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, t67);
        
        // addiu        $a2, $sp, 0x12
        var t68 = c.SP;
        c.A2 = unchecked(c.SP + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)18), c.A2, t68);
        
        // sw           $s1, 0x1C($sp)
        pm.WriteU32(unchecked(c.SP + 28), c.S1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 17, unchecked(c.SP + 28), c.S1);
        
        // addiu        $s1, $v0, 0x0
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        
        // sw           $s3, 0x24($sp)
        pm.WriteU32(unchecked(c.SP + 36), c.S3);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 19, unchecked(c.SP + 36), c.S3);
        
        // sw           $ra, 0x2C($sp)
        pm.WriteU32(unchecked(c.SP + 44), c.RA);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, unchecked(c.SP + 44), c.RA);
        
        // addiu        $s3, $v1, 0x0
        c.S3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        
        // jal          _SsVmGetSeqVol
          c.RA = 0x800530E0;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsVmGetSeqVol(c, m);
        
        // sll          $s0, $s0, 16
        var t79 = c.S0;
        // S0 was loaded with the requested volume (the original A2) before the call; it is
        // sign-extended here for the signed comparisons that follow.
        c.S0 = unchecked(c.S0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, t79);
        
        // lh           $v1, 0x10($sp)
        c.V1 = pm.ReadU16(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.SP + 16), c.V1);
        
        // sra          $s0, $s0, 16
        var t80 = c.S0;
        c.S0 = unchecked((uint)((int)c.S0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, t80);
        
        // slt          $v0, $v1, $s0
        var t81 = c.V1;
        var t82 = c.S0;
        // Signed compare of the first returned halfword against the requested volume.
        c.V0 = (int)t81 < (int)t82 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, t81, t82);
        
        // Picks the volume kept in S2, which starts as the request. If the first limit is below
        // the request, S2 takes it. Otherwise, if the second limit is below, S2 takes that.
        // Otherwise S2 is left as is. Example with a request of 100: a first limit of 80 gives 80,
        // limits 120 and 90 give 90, and limits 120 and 110 keep 100.
        var setS2 = true;
        if (c.V0 == 0)
        {
            // lh           $v1, 0x12($sp)
            c.V1 = pm.ReadU16(unchecked(c.SP + 18));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.SP + 18), c.V1);
            
            // slt          $v0, $v1, $s0
            var t83 = c.V1;
            var t84 = c.S0;
            c.V0 = (int)t83 < (int)t84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, t83, t84);
            
            if (c.V0 == 0) setS2 = false;
            
            // sll          $s0, $s1, 16
            var t85 = c.S1;
            // Both paths end with S0 = S1<<16, so after the merge S0 holds the original first
            // argument, ready for sign-extension.
            c.S0 = unchecked(c.S1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 16, c.S0, t85);
        }
        
        if (setS2)
        {
            // addiu        $s2, $v1, 0x0
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            
            // sll          $s0, $s1, 16
            var t86 = c.S1;
            c.S0 = unchecked(c.S1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 16, c.S0, t86);
        }
        
        // sra          $s0, $s0, 16
        var t87 = c.S0;
        // S0 now becomes the sign-extended first argument, which is used both as the
        // _SsSndSetVolData argument and as the pointer-table index below.
        c.S0 = unchecked((uint)((int)c.S0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, t87);
        
        // addiu        $a0, $s0, 0x0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
        // sll          $s1, $s3, 16
        var t88 = c.S3;
        // S1 becomes the sign-extended original second argument, used as a call argument and then
        // as the record index.
        c.S1 = unchecked(c.S3 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 19, 16, c.S1, t88);
        
        // sra          $s1, $s1, 16
        var t89 = c.S1;
        c.S1 = unchecked((uint)((int)c.S1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, t89);
        
        // addiu        $a1, $s1, 0x0
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        
        // sll          $a2, $s2, 16
        var t90 = c.S2;
        // The chosen volume in S2 is sign-extended into A2, and the untouched original A3 (kept in
        // S4) goes into A3.
        c.A2 = unchecked(c.S2 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, t90);
        
        // sra          $a2, $a2, 16
        var t91 = c.A2;
        c.A2 = unchecked((uint)((int)c.A2 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t91);
        
        // addiu        $a3, $s4, 0x0
        c.A3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
        
        // jal          _SsSndSetVolData
          c.RA = 0x80053138;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The code after this call relies on S0 and S1, saved registers, still holding the two
        // indices.
        _SsSndSetVolData(c, m);
        
        // lui          $v0, 0x8007
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        
        // addiu        $v0, $v0, -0x2810
        var t92 = c.V0;
        c.V0 = unchecked(c.V0 - 10256);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-10256)), c.V0, t92);
        
        // sll          $s0, $s0, 2
        var t93 = c.S0;
        // Pointer slot address = base + 4 × first index; for index 2 this is 0x8006D7F8.
        c.S0 = unchecked(c.S0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, t93);
        
        // addu         $s0, $s0, $v0
        var t94 = c.S0;
        var t95 = c.V0;
        c.S0 = unchecked(t94 + t95);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t94, t95);
        
        // sll          $v1, $s1, 1
        var t96 = c.S1;
        // These shifts compute 176 × second index without a multiply: ((s×2 + s)×4 − s)×16. For
        // s=3: 9, 36, 33, then 528 (0x210).
        c.V1 = unchecked(c.S1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, t96);
        
        // addu         $v1, $v1, $s1
        var t97 = c.V1;
        var t98 = c.S1;
        c.V1 = unchecked(t97 + t98);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t97, t98);
        
        // sll          $v1, $v1, 2
        var t99 = c.V1;
        c.V1 = unchecked(c.V1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t99);
        
        // subu         $v1, $v1, $s1
        var t100 = c.V1;
        var t101 = c.S1;
        c.V1 = unchecked(t100 - t101);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, t100, t101);
        
        // lw           $a0, 0x0($s0)
        c.A0 = pm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        
        // sll          $v1, $v1, 4
        var t102 = c.V1;
        c.V1 = unchecked(c.V1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t102);
        
        // addu         $a0, $v1, $a0
        var t103 = c.V1;
        var t104 = c.A0;
        c.A0 = unchecked(t103 + t104);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t103, t104);
        
        // lw           $v0, 0x98($a0)
        c.V0 = pm.ReadU32(unchecked(c.A0 + 152));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 152), c.V0);
        
        // ori          $v0, $v0, 0x20
        var t105 = c.V0;
        c.V0 = c.V0 | 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x20, c.V0, t105);
        
        // sw           $v0, 0x98($a0)
        pm.WriteU32(unchecked(c.A0 + 152), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A0 + 152), c.V0);
        
        // lw           $v0, 0x0($s0)
        c.V0 = pm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        
        // addu         $v1, $v1, $v0
        var t106 = c.V1;
        var t107 = c.V0;
        c.V1 = unchecked(t106 + t107);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t106, t107);
        
        // lw           $v0, 0x98($v1)
        c.V0 = pm.ReadU32(unchecked(c.V1 + 152));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V1 + 152), c.V0);
        
        // addiu        $a0, $zero, -0x11
        c.A0 = 0xFFFFFFEF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        
        // and          $v0, $v0, $a0
        var t108 = c.V0;
        var t109 = c.A0;
        c.V0 = unchecked(t108 & t109);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t108, t109);
        
        // sw           $v0, 0x98($v1)
        pm.WriteU32(unchecked(c.V1 + 152), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.V1 + 152), c.V0);
        
        // lw           $ra, 0x2C($sp)
        c.RA = pm.ReadU32(unchecked(c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 44), c.RA);
        
        // lw           $s4, 0x28($sp)
        c.S4 = pm.ReadU32(unchecked(c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 40), c.S4);
        
        // lw           $s3, 0x24($sp)
        c.S3 = pm.ReadU32(unchecked(c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 36), c.S3);
        
        // lw           $s2, 0x20($sp)
        c.S2 = pm.ReadU32(unchecked(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 32), c.S2);
        
        // lw           $s1, 0x1C($sp)
        c.S1 = pm.ReadU32(unchecked(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 28), c.S1);
        
        // lw           $s0, 0x18($sp)
        c.S0 = pm.ReadU32(unchecked(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 24), c.S0);
        
        // addiu        $sp, $sp, 0x30
        var t110 = c.SP;
        // Releasing exactly 48 bytes brings SP back to its value on entry.
        c.SP = unchecked(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, t110);
    }

    /// <summary>
    /// Calls func_8005308C with the sign-extended A0 as the first index, 0 as the second index, the
    /// sign-extended A1 as the volume, and the original A2 as the pass-through A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800531B4(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        var sp = c.SP;
        
        // The 24-byte frame holds only RA, at SP+16.
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        
        // sw           $ra, 0x10($sp)
        pm.WriteU32(unchecked(c.SP + 16), c.RA);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, unchecked(c.SP + 16), c.RA);
        
        // addiu        $a3, $a2, 0x0
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        
        // sll          $a0, $a0, 16
        var t69 = c.A0;
        c.A0 = unchecked(c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t69);
        
        // sll          $a2, $a1, 16
        var t70 = c.A1;
        c.A2 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 5, 16, c.A2, t70);
        
        // sra          $a0, $a0, 16
        var t71 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t71);
        
        // addiu        $a1, $zero, 0x0
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        
        // sra          $a2, $a2, 16
        var t72 = c.A2;
        c.A2 = unchecked((uint)((int)c.A2 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t72);
        
        // jal          0x8005308C
          c.RA = 0x800531D8;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The core routine saves and restores its own saved registers, so only RA needs keeping
        // here.
        func_8005308C(c, m);
        
        // lw           $ra, 0x10($sp)
        c.RA = pm.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
        
        // addiu        $sp, $sp, 0x18
        var t111 = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t111);
    }

    /// <summary>
    /// Sign-extends A0, A1 and A2 to 16 bits and passes them, with A3 unchanged, straight to
    /// func_8005308C as first index, second index and volume.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800531E8(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        var sp = c.SP;
        
        // The frame is the same 24-byte layout as the other wrapper, with RA at SP+16.
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        
        // sw           $ra, 0x10($sp)
        pm.WriteU32(unchecked(c.SP + 16), c.RA);
          if (Pgxp.CpuTracking) PgxpCpu.Sw( 31, unchecked(c.SP + 16), c.RA);
        
        // sll          $a0, $a0, 16
        var t73 = c.A0;
        c.A0 = unchecked(c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t73);
        
        // sll          $a1, $a1, 16
        var t74 = c.A1;
        c.A1 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t74);
        
        // sll          $a2, $a2, 16
        var t75 = c.A2;
        c.A2 = unchecked(c.A2 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t75);
        
        // sra          $a0, $a0, 16
        var t76 = c.A0;
        // The three arithmetic shifts finish the sign-extension, so an input of 0x1FFFF becomes
        // -1.
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t76);
        
        // sra          $a1, $a1, 16
        var t77 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t77);
        
        // sra          $a2, $a2, 16
        var t78 = c.A2;
        c.A2 = unchecked((uint)((int)c.A2 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t78);
        
        // jal          0x8005308C
          c.RA = 0x8005320C;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005308C(c, m);
        
        // lw           $ra, 0x10($sp)
        c.RA = pm.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
        
        // addiu        $sp, $sp, 0x18
        var t112 = c.SP;
        // Restoring SP by 24 matches the allocation on entry.
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t112);
    }
}
