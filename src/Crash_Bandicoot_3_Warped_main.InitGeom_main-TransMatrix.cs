/*
 * Emulates MIPS routines in C# against a CPU register context, emulated RAM and the static Gte
 * coprocessor model. When Pgxp.CpuTracking is set, each register operation is mirrored into
 * PgxpCpu using MIPS register numbers (8 is T0, 31 is RA). InitGeom_main enables coprocessor 2 in
 * SR and loads fixed GTE control constants. MulMatrix_main multiplies two 3x3 matrices of 16-bit
 * entries through the GTE and writes the product over the first. TransMatrix copies a three-word
 * vector into the same matrix struct, after its 20-byte rotation block. Matrix pointers arrive in
 * A0/A1, and A0 is returned in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitGeom_main(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // RA is stashed in the fixed word 0x8005F6A8 (0x80060000 − 0x958) rather than on a stack,
        // because the call below overwrites RA; it is read back from the same address afterwards.
        c.At = 0x80060000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32((c.At - 0x958u), c.RA); 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.At - 0x958u), c.RA);
        // RA is set to the guest return address before _patch_gte_main is invoked.
        c.RA = 0x8004F38C; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _patch_gte_main(c, m);
        c.RA = 0x80060000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        c.RA = ram.ReadU32((c.RA - 0x958u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.RA - 0x958u), c.RA);
        // ORing 0x40000000 sets SR bit 30, the MIPS coprocessor-2 usable bit, and keeps every
        // other SR bit as it was.
        c.V0 = c.SR; 
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x40000000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint a = c.V0, b = c.V1; c.V0 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, a, b); } 
        c.SR = c.V0;
        c.T0 = 0x155; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // These writes fill GTE control registers 29, 30, 26, 27, 28, 24 and 25. In the documented
        // GTE layout these are the Z-average scale factors, the projection distance H (0x3E8 =
        // 1000), the depth-cue coefficients and the screen offsets, which are zeroed here.
        Gte.WriteControl(29, c.T0);
        c.T0 = 0x100; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        Gte.WriteControl(30, c.T0);
        c.T0 = 0x3E8; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        Gte.WriteControl(26, c.T0);
        c.T0 = 0xFFFFEF9E; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        Gte.WriteControl(27, c.T0);
        c.T0 = 0x01400000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        Gte.WriteControl(28, c.T0);
        Gte.WriteControl(24, 0); 
        Gte.WriteControl(25, 0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MulMatrix_main(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // The five words at A0 (nine row-major 16-bit entries plus two pad bytes) go into control
        // registers 0-4, the GTE rotation matrix, so each multiply below uses the A0 matrix.
        c.T0 = ram.ReadU32(c.A0); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
        c.T1 = ram.ReadU32((c.A0 + 4u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.A0 + 4u), c.T1);
        c.T2 = ram.ReadU32((c.A0 + 8u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.A0 + 8u), c.T2);
        c.T3 = ram.ReadU32((c.A0 + 12u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.A0 + 12u), c.T3);
        c.T4 = ram.ReadU32((c.A0 + 16u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.A0 + 16u), c.T4);
        Gte.WriteControl(0, c.T0);
        Gte.WriteControl(1, c.T1);
        Gte.WriteControl(2, c.T2);
        Gte.WriteControl(3, c.T3);
        Gte.WriteControl(4, c.T4);
        // Column 0 of the A1 matrix is gathered: the entry at byte 0 goes in the low half, the
        // high half of the word at 4 (byte 6) goes above it, and the low half of the word at 12
        // becomes Z. For example, halfwords 3 and 5 pack to 0x00050003.
        c.T0 = ram.ReadU16(c.A1); 
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A1, c.T0);
        c.T1 = ram.ReadU32((c.A1 + 4u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.A1 + 4u), c.T1);
        c.T2 = ram.ReadU32((c.A1 + 12u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.A1 + 12u), c.T2);
        c.At = 0xFFFF0000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { uint a = c.T1, b = c.At; c.T1 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 1, c.T1, a, b); } 
        { uint a = c.T0, b = c.T1; c.T0 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 9, c.T0, a, b); } 
        Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
        Gte.Write(1, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 10, c.T2);
        // Multiplies the loaded rotation matrix by vector 0; the result column is read back from
        // data registers 9-11.
        Gte.MvmvaOp(
            12,
            false,
            0,
            0,
            3
        );
        // Column 1 takes byte 2, the low half of the word at 8 shifted up, and the sign-extended
        // halfword at 14 as Z.
        c.T0 = ram.ReadU16((c.A1 + 2u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, (c.A1 + 2u), c.T0);
        c.T1 = ram.ReadU32((c.A1 + 8u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.A1 + 8u), c.T1);
        c.T2 = (uint)((short)ram.ReadU16((c.A1 + 14u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(10, (c.A1 + 14u), c.T2);
        { uint va = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, va); } 
        { uint a = c.T0, b = c.T1; c.T0 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 9, c.T0, a, b); } 
        // These reads collect the previous multiply's column before vector 0 is overwritten and
        // the next multiply starts; T3-T5 receive result column 0.
        c.T3 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 9, c.T3);
        c.T4 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 10, c.T4);
        c.T5 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 11, c.T5);
        Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
        Gte.Write(1, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 10, c.T2);
        Gte.MvmvaOp(
            12,
            false,
            0,
            0,
            3
        );
        // Column 2 takes byte 4, byte 10 (the high half of the word at 8) and the low half of the
        // word at 16.
        c.T0 = ram.ReadU16((c.A1 + 4u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, (c.A1 + 4u), c.T0);
        c.T1 = ram.ReadU32((c.A1 + 8u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.A1 + 8u), c.T1);
        c.T2 = ram.ReadU32((c.A1 + 16u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.A1 + 16u), c.T2);
        c.At = 0xFFFF0000; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { uint a = c.T1, b = c.At; c.T1 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 1, c.T1, a, b); } 
        { uint a = c.T0, b = c.T1; c.T0 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 9, c.T0, a, b); } 
        // T6-T8 receive result column 1 before the third multiply begins.
        c.T6 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 9, c.T6);
        c.T7 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 10, c.T7);
        c.T8 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 11, c.T8);
        Gte.Write(0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 8, c.T0);
        Gte.Write(1, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 10, c.T2);
        Gte.MvmvaOp(
            12,
            false,
            0,
            0,
            3
        );
        { uint t = c.T3; c.T3 = c.T3 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 11, 0xFFFF, c.T3, t); } 
        { uint t = c.T6; c.T6 = c.T6 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 16, c.T6, t); } 
        { uint a = c.T6, b = c.T3; c.T6 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 11, c.T6, a, b); } 
        // Results are repacked row-major, two entries per word. Word 0 is r01 over r00; for
        // example, r00=0x1000 and r01=0x0800 give 0x08001000. Writes to A0 start only after every
        // read from A1, so A0 and A1 may point at the same matrix.
        ram.WriteU32(c.A0, c.T6); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A0, c.T6);
        { uint t = c.T5; c.T5 = c.T5 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 0xFFFF, c.T5, t); } 
        { uint t = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t); } 
        { uint a = c.T8, b = c.T5; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 13, c.T8, a, b); } 
        // Word 3 holds row 2's first two entries, r21 over r20.
        ram.WriteU32((c.A0 + 12u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (c.A0 + 12u), c.T8);
        // Column 2 is read only after the third multiply. Word 1 gets r02 low with r10 high, and
        // word 2 gets r11 low with r12 high.
        c.T0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 9, c.T0);
        c.T1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 10, c.T1);
        { uint t = c.T0; c.T0 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 0xFFFF, c.T0, t); } 
        { uint t = c.T4; c.T4 = c.T4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, t); } 
        { uint a = c.T0, b = c.T4; c.T0 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 12, c.T0, a, b); } 
        ram.WriteU32((c.A0 + 4u), c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.A0 + 4u), c.T0);
        { uint t = c.T7; c.T7 = c.T7 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 0xFFFF, c.T7, t); } 
        { uint t = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, t); } 
        { uint a = c.T1, b = c.T7; c.T1 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 15, c.T1, a, b); } 
        ram.WriteU32((c.A0 + 8u), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.A0 + 8u), c.T1);
        { uint __t = Gte.Read(11); ram.WriteU32((c.A0 + 16u), __t); PgxpCpu.Swc2(11, (c.A0 + 16u), __t); }
        // The product replaces the A0 matrix, and bytes 20 and beyond are left untouched.
        c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    }
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void TransMatrix(CpuContext c, IMemory m) {
		var ram = (PSMemory)m;
		// Copies the three words at A1 to offsets 20, 24 and 28 of the struct at A0, just past the
		// 20-byte block MulMatrix_main uses; the rotation entries stay unchanged and the words
		// move as raw bits.
		c.T0 = ram.ReadU32(c.A1); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
		c.T1 = ram.ReadU32((c.A1 + 4u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.A1 + 4u), c.T1);
	    c.T2 = ram.ReadU32((c.A1 + 8u)); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.A1 + 8u), c.T2);
		ram.WriteU32((c.A0 + 20u), c.T0); 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.A0 + 20u), c.T0);
		ram.WriteU32((c.A0 + 24u), c.T1); 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.A0 + 24u), c.T1);
		ram.WriteU32((c.A0 + 28u), c.T2); 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.A0 + 28u), c.T2);
		// Returns the A0 pointer in V0, as MulMatrix_main does.
		c.V0 = c.A0; 
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
	 }
}
