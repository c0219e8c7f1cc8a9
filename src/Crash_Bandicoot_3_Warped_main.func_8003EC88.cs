/*
 * Walks a packed list of 32-bit words at S2 that describes connected triangles and projects each
 * triangle twice through the geometry coprocessor: once as given, and once with each vertex's Y
 * half reflected about the word at V1+312. Each projection that passes a facing test and a bounds
 * test goes to the routine whose address is in S3. The routine whose address is in S7 supplies
 * vertices, one call per vertex. V1 points at a scratch block that all three share: it holds the
 * saved projections, the selector at V1+240, the depth at V1+288 and the output pointer at V1+20.
 * A negative list word starts a new triangle, a -1 word ends the list, and a non-negative word
 * either adds one strip vertex or reloads T6 and T7 from a table.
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
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003EC88(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
    // The routine re-enters here for every negative list word, with T9 set to that word plus one.
    // Interrupts are polled at each loop head so that a long list does not hold them off.
    L_8003EC88:
        Interrupts.Poll(c, m);
        // T9 is zero on entry when the word just read was -1. In that case S7 is still saved at
        // V1+24, control passes to func_8003CE60, and this routine returns right after it.
        if (c.T9 != 0u) goto L_8003ED3C;
        { uint _pa = c.V1 + 24u; uint _pen = c.S7; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, _pa, _pen); }
        func_8003CE60(c, m);
        return;
    // Starting a new triangle. S7, the producer pointer, is kept at V1+24 because S3 calls reload
    // S7 from V1+20. The command word is parked at V1+268 because T0 carries each producer call's
    // input.
    L_8003ED3C:
        { uint _pa = c.V1 + 24u; uint _pen = c.S7; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, _pa, _pen); }
        { uint _pa = c.V1 + 268u; uint _pen = c.T0; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, _pa, _pen); }
        // Each producer call returns the vertex XY in T9, the Z in T8 and one more value in A0.
        // The three calls fill coprocessor vertex registers 0/1, 2/3 and 4/5 in turn.
        c.RA = 0x8003EC98;
        Dispatcher.Call(c, m, c.S7);
        { uint _v = c.T9; Gte.Write(0, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, _v); }
        { uint _v = c.T8; Gte.Write(1, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 24, _v); }
        // The first call saw the command word itself in T0. The second call gets the word at S2
        // and the third the word at S2+4, which is why S2 later advances by 8.
        c.T0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
        // The A0 value from each call is kept per vertex, in T5, T6 and T7 in call order.
        c.T5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
        c.RA = 0x8003ECAC;
        Dispatcher.Call(c, m, c.S7);
        { uint _v = c.T9; Gte.Write(2, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 25, _v); }
        { uint _v = c.T8; Gte.Write(3, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 24, _v); }
        c.T0 = mem.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 4u, c.T0);
        c.T6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 4, c.T6);
        c.RA = 0x8003ECC0;
        Dispatcher.Call(c, m, c.S7);
        { uint _v = c.T9; Gte.Write(4, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 25, _v); }
        { uint _v = c.T8; Gte.Write(5, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 24, _v); }
        c.T7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 4, c.T7);
        // This restores the command word, whose low bits and flag bits drive the index and the
        // tests that follow.
        c.T0 = mem.ReadU32(c.V1 + 268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 268u, c.T0);
        // Rtpt transforms all three vertices, putting screen XY in registers 12–14 and depths in
        // 17–19. These are saved as the unreflected copy at V1+112/116, V1+140/144 and V1+168/172,
        // a 28-byte stride per vertex.
        Gte.Rtpt(12, false);
        { uint _old = c.S2; c.S2 = c.S2 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(8)), c.S2, _old); }
        { var _v = Gte.Read(12); { uint _pa = c.V1 + 112u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(12, _pa, _v); } }
        { var _v = Gte.Read(17); { uint _pa = c.V1 + 116u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(17, _pa, _v); } }
        { var _v = Gte.Read(13); { uint _pa = c.V1 + 140u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(13, _pa, _v); } }
        { var _v = Gte.Read(18); { uint _pa = c.V1 + 144u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(18, _pa, _v); } }
        { var _v = Gte.Read(14); { uint _pa = c.V1 + 168u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(14, _pa, _v); } }
        { var _v = Gte.Read(19); { uint _pa = c.V1 + 172u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(19, _pa, _v); } }
        // Each vertex XY becomes (word at V1+312 − (XY & 0xFFFF0000)) | (XY & 0xFFFF). Example:
        // with 0x00800000 at V1+312, the XY 0x00300010 becomes 0x00500010.
        c.T8 = mem.ReadU32(c.V1 + 312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 312u, c.T8);
        c.T9 = Gte.Read(0);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 0, c.T9);
        c.A0 = Gte.Read(2);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 2, c.A0);
        c.A1 = Gte.Read(4);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 4, c.A1);
        // A3 holds the mask for the upper halfword and is reused for all three vertices.
        c.A3 = 4294901760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { uint _s = c.T9; c.A2 = (c.T9 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 25, unchecked((ushort)(65535u)), c.A2, _s); }
        { uint _x = c.T9, _y = c.A3; c.T9 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 7, c.T9, _x, _y); }
        { uint _x = c.T8, _y = c.T9; c.T9 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, _x, _y); }
        { uint _x = c.T9, _y = c.A2; c.T9 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 6, c.T9, _x, _y); }
        { uint _s = c.A0; c.A2 = (c.A0 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, unchecked((ushort)(65535u)), c.A2, _s); }
        { uint _x = c.A0, _y = c.A3; c.A0 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, _x, _y); }
        { uint _x = c.T8, _y = c.A0; c.A0 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 4, c.A0, _x, _y); }
        { uint _x = c.A0, _y = c.A2; c.A0 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, _x, _y); }
        { uint _s = c.A1; c.A2 = (c.A1 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 5, unchecked((ushort)(65535u)), c.A2, _s); }
        { uint _x = c.A1, _y = c.A3; c.A1 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 7, c.A1, _x, _y); }
        { uint _x = c.T8, _y = c.A1; c.A1 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 24, 5, c.A1, _x, _y); }
        { uint _x = c.A1, _y = c.A2; c.A1 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, _x, _y); }
        { uint _v = c.T9; Gte.Write(0, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, _v); }
        { uint _v = c.A0; Gte.Write(2, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 4, _v); }
        { uint _v = c.A1; Gte.Write(4, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 5, _v); }
        // The second transform leaves the reflected projection in the screen registers. That
        // projection is tested and drawn first, and the unreflected copy second.
        Gte.Rtpt(12, false);
    // Per-triangle work starts here, both for a new triangle and after each strip vertex added at
    // the bottom.
    L_8003EEF0:
        Interrupts.Poll(c, m);
        { uint _s = c.T0; c.A0 = (c.T0 << 23); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 23, c.A0, _s); }
        // T0 << 23 keeps bits 0–8 of the command. If all of them are zero, A2 ends up 0 and the
        // record address is S1 itself.
        if (c.A0 != 0u) goto L_8003EF90;
        { uint _s = c.T0; c.A2 = (c.T0 & 255u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 8, unchecked((ushort)(255u)), c.A2, _s); }
        goto L_8003EFA8;
    L_8003EF90:
        { uint _s = c.T0; c.A2 = (c.T0 & 255u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 8, unchecked((ushort)(255u)), c.A2, _s); }
        // If bit 8 is clear, the low byte is the record index directly. If bit 8 is set, the low
        // byte is an index into the word table at S0, resolved by the loop below.
        if ((int)c.A0 <= 0) goto L_8003EF9C;
        { uint _s = c.A2; c.A0 = (c.A2 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, _s); }
        goto L_8003EFF0;
    // The loop resolves a chain of table words. Each word at S0 + 4·index packs a shift in bits
    // 26–30, a mask in bits 12–18 and a base in bits 0–10. The word at V1+28 is shifted right by
    // that amount, the table word >> 19 is added, the sum is masked, and the result is added to
    // the table word. Example: entry 0x08003003 with 0x44 at V1+28 gives a shift of 2, so 0x11;
    // adding 0x100 gives 0x111; mask 3 leaves 1; the index becomes 3+1 = 4.
    L_8003EF9C:
        Interrupts.Poll(c, m);
        { uint _s = c.A2; c.A0 = (c.A2 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, _s); }
        { uint _x = c.A0, _y = c.S0; c.A0 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, _x, _y); }
        c.A2 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
        c.A0 = mem.ReadU32(c.V1 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 28u, c.A0);
        { uint _s = c.A2; c.A1 = (c.A2 >> 26); if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 26, c.A1, _s); }
        { uint _s = c.A1; c.A1 = (c.A1 & 31u); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)(31u)), c.A1, _s); }
        { uint _x = c.A0, _y = c.A1; c.A0 = (_x >> (int)((int)_y & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, (int)((int)_y & 31), c.A0, _x); }
        { uint _s = c.A2; c.A1 = (c.A2 >> 19); if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 19, c.A1, _s); }
        { uint _x = c.A0, _y = c.A1; c.A0 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, _x, _y); }
        { uint _s = c.A2; c.A1 = (c.A2 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 12, c.A1, _s); }
        { uint _s = c.A1; c.A1 = (c.A1 & 127u); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)(127u)), c.A1, _s); }
        { uint _x = c.A0, _y = c.A1; c.A0 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, _x, _y); }
        { uint _s = c.A2; c.A1 = (c.A2 << 20); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 20, c.A1, _s); }
        { uint _x = c.A2, _y = c.A0; c.A2 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, _x, _y); }
        // Bit 11 of the table word is the sign after << 20. When it is set, the 11-bit result is
        // itself another table index and the loop repeats.
        if ((int)c.A1 >= 0) goto L_8003EFE8;
        { uint _s = c.A2; c.A2 = (c.A2 & 2047u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)(2047u)), c.A2, _s); }
        goto L_8003EF9C;
    L_8003EFE8:
        { uint _s = c.A2; c.A2 = (c.A2 & 2047u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)(2047u)), c.A2, _s); }
    // This multiplies the index by 12 using shifts, (A2 + 2·A2)·4, so records at S1 are 12 bytes
    // apart. Index 4 gives 48.
    L_8003EFF0:
        { uint _s = c.A2; c.A0 = (c.A2 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 1, c.A0, _s); }
        { uint _x = c.A2, _y = c.A0; c.A2 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, _x, _y); }
        { uint _s = c.A2; c.A2 = (c.A2 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, _s); }
    // A2 becomes S1 + 12·index. It is not changed again before the S3 call, so the callback
    // receives it in A2.
    L_8003EFA8:
        c.T9 = (uint)(short)mem.ReadU16(c.V1 + 234u);
        // Flipping bit 15 of the halfword at V1+234 flips the sign of the word at V1+232 read just
        // below, which reverses the facing test for the reflected pass. The second pass flips it
        // back, so every triangle leaves that word as it found it.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 234u, c.T9);
        { uint _x = c.A2, _y = c.S1; c.A2 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, _x, _y); }
        { uint _s = c.T9; c.T9 = (c.T9 ^ 32768u); if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, unchecked((ushort)(32768u)), c.T9, _s); }
        { uint _pa = c.V1 + 234u; uint _pen = c.T9; mem.WriteU16(_pa, unchecked((ushort)_pen)); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, _pa, _pen); }
        // T8 packs the bounds used after Avsz3: 0xD9 in the high halfword and 0x200 in the low
        // halfword.
        c.T8 = 14221312u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { uint _s = c.T8; c.T8 = (c.T8 | 512u); if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, unchecked((ushort)(512u)), c.T8, _s); }
        { uint _s = c.T0; c.T9 = (c.T0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 3, c.T9, _s); }
        { uint _s = c.T0; c.A0 = (c.T0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 2, c.A0, _s); }
        // If bit 28 of the command (the sign of T0 << 3) is clear, the facing test is skipped and
        // the triangle goes on to the bounds test whichever way it faces.
        if ((int)c.T9 >= 0) goto L_8003F080;
        c.A3 = mem.ReadU32(c.V1 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
        // Nclip leaves a signed winding value in register 24. A zero value skips the pass.
        // Otherwise, that value XORed with the word at V1+232 and with T0 << 2 (bit 29 of the
        // command) must come out positive.
        Gte.Nclip();
        c.T9 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 24, c.T9);
        { uint _x = c.A3, _y = c.A0; c.A0 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 7, 4, c.A0, _x, _y); }
        if (c.T9 != 0u) goto L_8003F094;
        { uint _x = c.T9, _y = c.A0; c.T9 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _x, _y); }
        goto L_8003F4F8;
    L_8003F094:
        { uint _x = c.T9, _y = c.A0; c.T9 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _x, _y); }
        if ((int)c.T9 > 0) goto L_8003F0B8;
        c.T9 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
        goto L_8003F4F8;
    L_8003F080:
        c.A3 = mem.ReadU32(c.V1 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
    // For the bounds test, A3 is the AND of the three XY words, and T8 becomes ~(d0|d1|d2) | A3,
    // where each dn = XYn − T8.
    L_8003F0B8:
        c.T9 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
        c.A0 = Gte.Read(13);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
        c.A1 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
        { uint _x = c.T9, _y = c.A0; c.A3 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 25, 4, c.A3, _x, _y); }
        { uint _x = c.A3, _y = c.A1; c.A3 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 5, c.A3, _x, _y); }
        // Avsz3 averages the three depths into register 24, which is stored at V1+288 for the S3
        // call.
        Gte.Avsz3();
        { uint _x = c.T9, _y = c.T8; c.T9 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, c.T9, _x, _y); }
        { uint _x = c.A0, _y = c.T8; c.A0 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 24, c.A0, _x, _y); }
        { uint _x = c.A1, _y = c.T8; c.A1 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 24, c.A1, _x, _y); }
        { uint _x = c.T9, _y = c.A0; c.T8 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 4, c.T8, _x, _y); }
        { uint _x = c.T8, _y = c.A1; c.T8 = ~(_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, _x, _y); }
        { uint _x = c.T8, _y = c.A3; c.T8 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 7, c.T8, _x, _y); }
        // A negative T8 means bit 31 is set. That happens when all three Y halves are negative, or
        // all three reach 0xD9 (allowing for the borrow from the low half). The pass is then
        // skipped.
        if ((int)c.T8 < 0) goto L_8003F1D4;
        { uint _s = c.T8; c.T8 = (c.T8 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _s); }
        // After << 16, bit 15 becomes the sign and the same test applies to the X halves against
        // 0x200. Both this skip path and the draw path write register 24 to V1+288.
        if ((int)c.T8 >= 0) goto L_8003F20C;
        { uint _pa = c.V1 + 288u; uint _pen = Gte.Read(24); mem.WriteU32(_pa, _pen); PgxpCpu.Swc2(24, _pa, _pen); }
        goto L_8003F4F8;
    L_8003F1D4:
        { uint _s = c.T8; c.T8 = (c.T8 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _s); }
        goto L_8003F4F8;
    // For a passing triangle, the raw per-vertex values are saved at V1+120, V1+148 and V1+176
    // across the call. S3 receives copies in T5–T7, shifted right by the word at V1+296 and masked
    // by the word at V1+300.
    L_8003F20C:
        { uint _pa = c.V1 + 288u; uint _pen = Gte.Read(24); mem.WriteU32(_pa, _pen); PgxpCpu.Swc2(24, _pa, _pen); }
        { uint _pa = c.V1 + 120u; uint _pen = c.T5; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, _pa, _pen); }
        { uint _pa = c.V1 + 148u; uint _pen = c.T6; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, _pa, _pen); }
        { uint _pa = c.V1 + 176u; uint _pen = c.T7; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(15, _pa, _pen); }
        c.A0 = mem.ReadU32(c.V1 + 296u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 296u, c.A0);
        c.T8 = mem.ReadU32(c.V1 + 300u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 300u, c.T8);
        { uint _x = c.T5, _y = c.A0; c.T5 = (_x >> (int)((int)_y & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 13, (int)((int)_y & 31), c.T5, _x); }
        { uint _x = c.T6, _y = c.A0; c.T6 = (_x >> (int)((int)_y & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, (int)((int)_y & 31), c.T6, _x); }
        { uint _x = c.T7, _y = c.A0; c.T7 = (_x >> (int)((int)_y & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 15, (int)((int)_y & 31), c.T7, _x); }
        { uint _x = c.T5, _y = c.T8; c.T5 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 24, c.T5, _x, _y); }
        { uint _x = c.T6, _y = c.T8; c.T6 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, c.T6, _x, _y); }
        { uint _x = c.T7, _y = c.T8; c.T7 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 24, c.T7, _x, _y); }
        // S7 is loaded with the output pointer from V1+20 and written back after the call, so S3
        // can advance it. The selector at V1+240 takes the word from V1+248 for this reflected
        // pass.
        c.S7 = mem.ReadU32(c.V1 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
        c.T8 = mem.ReadU32(c.V1 + 248u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 248u, c.T8);
        { uint _v = c.T8; { uint _pa = c.V1 + 240u; mem.WriteU32(_pa, _v); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, _pa, _v); } }
        c.RA = 0x8003EE64;
        Dispatcher.Call(c, m, c.S3);
        { uint _pa = c.V1 + 20u; uint _pen = c.S7; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, _pa, _pen); }
        // The unshifted values are reloaded so that the next strip step starts from them, not from
        // the masked copies.
        c.T5 = mem.ReadU32(c.V1 + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 120u, c.T5);
        c.T6 = mem.ReadU32(c.V1 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 148u, c.T6);
        c.T7 = mem.ReadU32(c.V1 + 176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 176u, c.T7);
    // The reflected projection is kept at V1+132/136, V1+160/164 and V1+188/192 for the next strip
    // step. The unreflected projection goes back into the screen registers for the second pass.
    L_8003F4F8:
        { var _v = Gte.Read(12); { uint _pa = c.V1 + 132u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(12, _pa, _v); } }
        { var _v = Gte.Read(17); { uint _pa = c.V1 + 136u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(17, _pa, _v); } }
        { var _v = Gte.Read(13); { uint _pa = c.V1 + 160u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(13, _pa, _v); } }
        { var _v = Gte.Read(18); { uint _pa = c.V1 + 164u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(18, _pa, _v); } }
        { var _v = Gte.Read(14); { uint _pa = c.V1 + 188u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(14, _pa, _v); } }
        { var _v = Gte.Read(19); { uint _pa = c.V1 + 192u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(19, _pa, _v); } }
        { uint _v = mem.ReadU32(c.V1 + 112u); Gte.Write(12, _v); PgxpCpu.Lwc2(12, c.V1 + 112u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 116u); Gte.Write(17, _v); PgxpCpu.Lwc2(17, c.V1 + 116u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 140u); Gte.Write(13, _v); PgxpCpu.Lwc2(13, c.V1 + 140u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 144u); Gte.Write(18, _v); PgxpCpu.Lwc2(18, c.V1 + 144u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 168u); Gte.Write(14, _v); PgxpCpu.Lwc2(14, c.V1 + 168u, _v); }
        // Flipping bit 15 again returns the word at V1+232 to the sign it had before this
        // triangle, which puts the facing test back in its normal sense.
        c.T9 = (uint)(short)mem.ReadU16(c.V1 + 234u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 234u, c.T9);
        { uint _v = mem.ReadU32(c.V1 + 172u); Gte.Write(19, _v); PgxpCpu.Lwc2(19, c.V1 + 172u, _v); }
        { uint _s = c.T9; c.T9 = (c.T9 ^ 32768u); if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, unchecked((ushort)(32768u)), c.T9, _s); }
        { uint _pa = c.V1 + 234u; uint _pen = c.T9; mem.WriteU16(_pa, unchecked((ushort)_pen)); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, _pa, _pen); }
        c.T8 = 14221312u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { uint _s = c.T8; c.T8 = (c.T8 | 512u); if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, unchecked((ushort)(512u)), c.T8, _s); }
        { uint _s = c.T0; c.T9 = (c.T0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 3, c.T9, _s); }
        { uint _s = c.T0; c.A0 = (c.T0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 2, c.A0, _s); }
        // This repeats the facing, bounds and draw sequence of the first pass. Here T5–T7 go to S3
        // unshifted and are not saved around the call.
        if ((int)c.T9 >= 0) goto L_8003F714;
        c.A3 = mem.ReadU32(c.V1 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
        Gte.Nclip();
        c.T9 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 24, c.T9);
        { uint _x = c.A3, _y = c.A0; c.A0 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 7, 4, c.A0, _x, _y); }
        if (c.T9 != 0u) goto L_8003F718;
        { uint _x = c.T9, _y = c.A0; c.T9 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _x, _y); }
        goto L_8003F960;
    L_8003F718:
        { uint _x = c.T9, _y = c.A0; c.T9 = (_x ^ _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _x, _y); }
        if ((int)c.T9 > 0) goto L_8003F74C;
        c.T9 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
        goto L_8003F960;
    L_8003F714:
        c.A3 = mem.ReadU32(c.V1 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
    L_8003F74C:
        c.T9 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
        c.A0 = Gte.Read(13);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
        c.A1 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
        { uint _x = c.T9, _y = c.A0; c.A3 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 25, 4, c.A3, _x, _y); }
        { uint _x = c.A3, _y = c.A1; c.A3 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 5, c.A3, _x, _y); }
        Gte.Avsz3();
        { uint _x = c.T9, _y = c.T8; c.T9 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, c.T9, _x, _y); }
        { uint _x = c.A0, _y = c.T8; c.A0 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 24, c.A0, _x, _y); }
        { uint _x = c.A1, _y = c.T8; c.A1 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 24, c.A1, _x, _y); }
        { uint _x = c.T9, _y = c.A0; c.T8 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 4, c.T8, _x, _y); }
        { uint _x = c.T8, _y = c.A1; c.T8 = ~(_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, _x, _y); }
        { uint _x = c.T8, _y = c.A3; c.T8 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 7, c.T8, _x, _y); }
        if ((int)c.T8 < 0) goto L_8003F874;
        { uint _s = c.T8; c.T8 = (c.T8 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _s); }
        if ((int)c.T8 >= 0) goto L_8003F8AC;
        { uint _pa = c.V1 + 288u; uint _pen = Gte.Read(24); mem.WriteU32(_pa, _pen); PgxpCpu.Swc2(24, _pa, _pen); }
        goto L_8003F960;
    L_8003F874:
        { uint _s = c.T8; c.T8 = (c.T8 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _s); }
        goto L_8003F960;
    L_8003F8AC:
        { uint _pa = c.V1 + 288u; uint _pen = Gte.Read(24); mem.WriteU32(_pa, _pen); PgxpCpu.Swc2(24, _pa, _pen); }
        // Only the selector differs from the first pass: the word at V1+244 is copied to V1+240.
        c.S7 = mem.ReadU32(c.V1 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
        c.T8 = mem.ReadU32(c.V1 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 244u, c.T8);
        { uint _v = c.T8; { uint _pa = c.V1 + 240u; mem.WriteU32(_pa, _v); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, _pa, _v); } }
        c.RA = 0x8003EF30;
        Dispatcher.Call(c, m, c.S3);
        { uint _pa = c.V1 + 20u; uint _pen = c.S7; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, _pa, _pen); }
    // S7 is set back to the vertex producer before the next list word is handled.
    L_8003F960:
        c.S7 = mem.ReadU32(c.V1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 24u, c.S7);
    L_8003F970:
        Interrupts.Poll(c, m);
        // S2 advances by 4 for each word read.
        c.T0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
        { uint _old = c.S2; c.S2 = c.S2 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(4)), c.S2, _old); }
        // A negative word starts a new triangle at the top with T9 = word + 1. The word -1 gives
        // T9 = 0 and ends the list.
        if ((int)c.T0 >= 0) goto L_8003F9A4;
        { uint _s = c.T0; c.T9 = (c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, unchecked((short)(1)), c.T9, _s); }
        goto L_8003EC88;
    L_8003F9A4:
        { uint _s = c.T0; c.T9 = (c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, unchecked((short)(1)), c.T9, _s); }
        { uint _s = c.T0; c.T9 = (c.T0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 8, 16, c.T9, _s); }
        // If bits 16–31 are all zero, the word only reloads T6 and T7. Otherwise it adds a strip
        // vertex.
        if (c.T9 == 0u) goto L_8003FA20;
        { uint _s = c.T0; c.A0 = (c.T0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, _s); }
        goto L_8003FAF4;
    // For a table reload, bits 9–15 (via >> 7 & 508) give T6's byte offset and bits 2–8 give T7's.
    // Each offset goes into the table at S6 when its flag (bit 0 for T6, bit 1 for T7) is clear,
    // or into V1+320 when it is set. Example: 0x00000A08 reads T6 from S6+20 and T7 from S6+8.
    L_8003FA20:
        { uint _s = c.T0; c.A0 = (c.T0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, _s); }
        { uint _s = c.T0; c.T9 = (c.T0 << 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 31, c.T9, _s); }
        { uint _s = c.T0; c.T8 = (c.T0 >> 7); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 8, 7, c.T8, _s); }
        if ((int)c.T9 < 0) goto L_8003FA68;
        { uint _s = c.T8; c.T8 = (c.T8 & 508u); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, unchecked((ushort)(508u)), c.T8, _s); }
        { uint _x = c.T8, _y = c.S6; c.T8 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 22, c.T8, _x, _y); }
        c.T6 = mem.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T8, c.T6);
        goto L_8003FAAC;
    L_8003FA68:
        { uint _s = c.T8; c.T8 = (c.T8 & 508u); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, unchecked((ushort)(508u)), c.T8, _s); }
        { uint _x = c.T8, _y = c.V1; c.T8 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 3, c.T8, _x, _y); }
        c.T6 = mem.ReadU32(c.T8 + 320u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T8 + 320u, c.T6);
    L_8003FAAC:
        { uint _s = c.T0; c.T9 = (c.T0 << 30); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 30, c.T9, _s); }
        if ((int)c.T9 < 0) goto L_8003FAE8;
        { uint _s = c.T0; c.T8 = (c.T0 & 508u); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 8, unchecked((ushort)(508u)), c.T8, _s); }
        { uint _x = c.T8, _y = c.S6; c.T8 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 22, c.T8, _x, _y); }
        c.T7 = mem.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T8, c.T7);
        goto L_8003FB8C;
    L_8003FAE8:
        { uint _s = c.T0; c.T8 = (c.T0 & 508u); if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 8, unchecked((ushort)(508u)), c.T8, _s); }
        { uint _x = c.T8, _y = c.V1; c.T8 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 3, c.T8, _x, _y); }
        c.T7 = mem.ReadU32(c.T8 + 320u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T8 + 320u, c.T7);
    L_8003FB8C:
        c.T5 = c.T6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 14, c.T5);
        goto L_8003F970;
    // When bit 30 is set (the sign of T0 << 1), screen slot 0 is copied over slot 1 in both
    // projections, and T5 over T6. The next triangle then keeps the first vertex and drops the
    // middle one.
    L_8003FAF4:
        if ((int)c.A0 >= 0) goto L_8003FBEC;
        c.A0 = Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 12, c.A0);
        c.A1 = Gte.Read(17);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 17, c.A1);
        { var _v = c.A0; Gte.Write(13, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 4, _v); }
        { var _v = c.A1; Gte.Write(18, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(18, 5, _v); }
        c.T6 = c.T5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 13, c.T6);
        c.A0 = mem.ReadU32(c.V1 + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 132u, c.A0);
        c.A1 = mem.ReadU32(c.V1 + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 136u, c.A1);
        { uint _pa = c.V1 + 160u; uint _pen = c.A0; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, _pa, _pen); }
        { uint _pa = c.V1 + 164u; uint _pen = c.A1; mem.WriteU32(_pa, _pen); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, _pa, _pen); }
    L_8003FBEC:
        c.T5 = c.T6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 14, c.T5);
        c.RA = 0x8003EFD4;
        Dispatcher.Call(c, m, c.S7);
        { uint _v = c.T9; Gte.Write(0, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, _v); }
        { uint _v = c.T8; Gte.Write(1, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 24, _v); }
        c.T6 = c.T7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 15, c.T6);
        c.T7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 4, c.T7);
        // Rtps moves screen slots 1 and 2 down to 0 and 1 and writes the new vertex into slot 2.
        // The result is saved as the new unreflected triangle at V1+112 onward.
        Gte.Rtps(12, false);
        { var _v = Gte.Read(12); { uint _pa = c.V1 + 112u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(12, _pa, _v); } }
        { var _v = Gte.Read(17); { uint _pa = c.V1 + 116u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(17, _pa, _v); } }
        { var _v = Gte.Read(13); { uint _pa = c.V1 + 140u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(13, _pa, _v); } }
        { var _v = Gte.Read(18); { uint _pa = c.V1 + 144u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(18, _pa, _v); } }
        { var _v = Gte.Read(14); { uint _pa = c.V1 + 168u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(14, _pa, _v); } }
        { var _v = Gte.Read(19); { uint _pa = c.V1 + 172u; mem.WriteU32(_pa, _v); PgxpCpu.Swc2(19, _pa, _v); } }
        // Only the new vertex is reflected here. Slots 1 and 2 of the reflected triangle come from
        // the saved reflected copy, so the next Rtps shifts them down in the same way.
        c.T8 = mem.ReadU32(c.V1 + 312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 312u, c.T8);
        c.T9 = Gte.Read(0);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 0, c.T9);
        c.A3 = 4294901760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { uint _s = c.T9; c.A2 = (c.T9 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 25, unchecked((ushort)(65535u)), c.A2, _s); }
        { uint _x = c.T9, _y = c.A3; c.T9 = (_x & _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 7, c.T9, _x, _y); }
        { uint _x = c.T8, _y = c.T9; c.T9 = unchecked(_x - _y); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, _x, _y); }
        { uint _x = c.T9, _y = c.A2; c.T9 = (_x | _y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 6, c.T9, _x, _y); }
        { var _v = c.T9; Gte.Write(0, _v); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, _v); }
        { uint _v = mem.ReadU32(c.V1 + 160u); Gte.Write(13, _v); PgxpCpu.Lwc2(13, c.V1 + 160u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 164u); Gte.Write(18, _v); PgxpCpu.Lwc2(18, c.V1 + 164u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 188u); Gte.Write(14, _v); PgxpCpu.Lwc2(14, c.V1 + 188u, _v); }
        { uint _v = mem.ReadU32(c.V1 + 192u); Gte.Write(19, _v); PgxpCpu.Lwc2(19, c.V1 + 192u, _v); }
        Gte.Rtps(12, false);
        // Control returns to the per-triangle tests with this list word still in T0, so its index
        // bits and flags apply to the new triangle.
        goto L_8003EEF0;
    }
}
