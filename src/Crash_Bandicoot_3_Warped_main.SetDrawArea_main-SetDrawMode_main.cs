/*
 * Fills three-word packets in guest memory for recompiled MIPS routines: each routine writes the
 * value 2 into byte 3 of the packet addressed by A0, then one word at offset 4 and one at offset
 * 8. Those words are either built inline from a fixed 0xE1000000 base with low flag bits, or
 * returned in V0 by helper routines called with arguments unpacked from a halfword block or from
 * the caller's registers and stack. Routines that call helpers follow the MIPS convention on the
 * emulated stack: they lower SP, save S0, S1 and RA, and reload them before raising SP again.
 * Every guest operation is mirrored to the PGXP CPU tracker when CpuTracking is on, passing MIPS
 * register numbers (29 SP, 31 RA, 16 S0, 17 S1, 4 to 7 A0 to A3, 2 V0, 3 V1).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Expects A0 to hold the packet address and A1 the address of four consecutive 16-bit values,
    /// called h0 to h3 here by their order. Word +4 gets the result of func_8004D8EC(h0, h1), with
    /// both values sign-extended. Word +8 gets the result of func_8004D984(h0+h2-1, h1+h3-1), with
    /// each sum wrapped to a signed 16-bit value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawArea_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint ___SP_before = c.SP;
        // The frame is 0x20 bytes, with S0 at +0x10, S1 at +0x14 and RA at +0x18. The packet and
        // block pointers move into S1 and S0 because saved registers survive both helper calls
        // under the MIPS convention. A0 and A1 are reused as arguments.
        c.SP -= 0x20;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, ___SP_before);
        mem.WriteU32(c.SP + 0x14, c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 0x10, c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x18, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        mem.WriteU8(c.S1 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x3, c.V0);
        // The first two halfwords are sign-extended for the first helper.
        c.A0 = (uint)((short)mem.ReadU16(c.S0));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0, c.A0);
        c.A1 = (uint)((short)mem.ReadU16(c.S0 + 0x2));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 2, c.A1);
        // RA gets the guest address that follows the call, as a jump-and-link would set it.
        // Control actually comes back by the C# return, and RA is reloaded from the frame at the
        // end.
        c.RA = 0x8004d330; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8004D8EC(c, m);
        mem.WriteU32(c.S1 + 0x4, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4, c.V0);
        // The halfwords are read again from the block, because A0, A1 and V0 were used by the
        // helper. Here they are zero-extended, but the shift pair below makes that irrelevant.
        c.A0 = mem.ReadU16(c.S0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0, c.A0);
        c.V0 = mem.ReadU16(c.S0 + 0x4);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        c.A1 = mem.ReadU16(c.S0 + 0x2);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 2, c.A1);
        uint __rs = c.A0, __rt_0 = c.V0; c.A0 = c.A0 + c.V0; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, __rs, __rt_0);
        uint __rs_1 = c.A0; c.A0 = c.A0 - 0x1; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -1, c.A0, __rs_1);
        // Shifting left 16 and then arithmetically right 16 keeps the low 16 bits as a signed
        // value. For example, h0=0 and h2=320 give 319, while h0=0x7FFF and h2=2 give 0x8000,
        // which becomes -32768 (0xFFFF8000).
        uint __rt = c.A0; c.A0 = c.A0 << 0x10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, __rt);
        c.V0 = mem.ReadU16(c.S0 + 0x6);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        uint __rt_1 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, __rt_1);

        // The same end computation runs for the second pair: h1=16 and h3=240 give 255.
        uint __rs_2 = c.A1, __rt_2 = c.V0; c.A1 = c.A1 + c.V0; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, __rs_2, __rt_2);
        uint __rs_3 = c.A1; c.A1 = c.A1 - 0x1; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -1, c.A1, __rs_3);
        uint __rt_4 = c.A1; c.A1 = c.A1 << 0x10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __rt_4);
        uint __rt_5 = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __rt_5);

        c.RA = 0x8004d368; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8004D984(c, m);
        // The second helper's result becomes the packet's third word, so its order relative to
        // word +4 is fixed by the two calls.
        mem.WriteU32(c.S1 + 0x8, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 8, c.V0);
        // Registers are reloaded from the same slots they were saved to, and the frame is released
        // only after every reload.
        c.RA = mem.ReadU32(c.SP + 0x18); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint ___SP_before_1 = c.SP; c.SP += 0x20; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, ___SP_before_1);
    }
    /// <summary>
    /// Expects A0 to hold the packet and A1 the address of two 16-bit values. Both values are
    /// passed sign-extended to func_8004DA1C, its result goes to word +4, and word +8 is zero. The
    /// frame is 0x18 bytes, with S0 at +0x10 and RA at +0x14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawOffset_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint ___SP_before = c.SP;
        c.SP -= 0x18;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___SP_before);
        mem.WriteU32(c.SP + 0x10, c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The packet pointer is kept in S0 so it is still available after the helper returns.
        c.S0 = c.A0;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x14, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
        mem.WriteU8(c.S0 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
        c.A0 = (uint)((short)mem.ReadU16(c.A1));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A1, c.A0);
        // A1 is both the source address and the destination, so the read uses the old A1 before it
        // is replaced.
        c.A1 = (uint)((short)mem.ReadU16(c.A1 + 0x2));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 2, c.A1);
        c.RA = 0x8004d3a8; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8004DA1C(c, m);
        mem.WriteU32(c.S0 + 0x4, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        // The second word is always zero here rather than computed.
        mem.WriteU32(c.S0 + 0x8, 0x0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 8, 0x0);
        c.RA = mem.ReadU32(c.SP + 0x14); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x10); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint ___SP_before_1 = c.SP; c.SP += 0x18; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___SP_before_1);
    }
    /// <summary>
    /// Leaf routine with no stack frame. Word +4 is 0xE1000000, ORed with 2 when A1 is nonzero and
    /// with 1 when A2 is nonzero, and word +8 is zero. For example, A1=5 and A2=7 give 0xE1000003,
    /// while A1=0 and A2=9 give 0xE1000001.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPriority_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x3, c.V0);
        // Both branches load the same base, so only the added bit 1 depends on A1.
        if (c.A1 == 0) {
            c.V1 = 0xe1000000; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        else {
            c.V1 = 0xe1000000; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            uint __rs_1 = c.V1; c.V1 = c.V1 | 0x2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 2, c.V1, __rs_1);
        }
        // This is an unsigned compare with zero on the left: 0 < A2 gives 1 for any nonzero A2, so
        // any value other than zero sets bit 0.
        uint __rt_0 = 0x0; uint __rt_1 = c.A2; c.V0 = __rt_0 < __rt_1 ? 1u : 0u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 0, 6, c.V0, __rt_0, __rt_1);
        uint __rs_2 = c.V1, __rt_2 = c.V0; c.V0 = __rs_2 | __rt_2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 3, 2, c.V0, __rs_2, __rt_2);
        mem.WriteU32(c.A0 + 0x4, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 0x8, 0x0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 8, 0x0);
    }
    /// <summary>
    /// Leaf routine with no stack frame. Word +4 is 0xE1000000, or 0xE1000001 when A1 is nonzero,
    /// and word +8 is zero. The byte at +3 is written in both branches, so it is set whatever A1
    /// holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawStp(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        if (c.A1 == 0) {
            mem.WriteU8(c.A0 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x3, c.V0);
            c.V0 = 0xe1000000; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        else {
            mem.WriteU8(c.A0 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x3, c.V0);
            c.V0 = 0xe1000000; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint __rs_2 = c.V0; c.V0 = c.V0 | 0x1; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 1, c.V0, __rs_2);
        }
        mem.WriteU32(c.A0 + 0x4, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 0x8, 0x0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 8, 0x0);
    }
    /// <summary>
    /// A0 holds the packet. A1, A2 and the low 16 bits of A3 become the A0, A1 and A2 arguments of
    /// func_8004D8CC. A fifth argument, taken from the caller's stack, is passed to func_8004DA38.
    /// The two V0 results go to words +4 and +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawMode_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint ___SP_before = c.SP;
        // The frame is 0x20 bytes, with S0 at +0x10, S1 at +0x14 and RA at +0x18.
        c.SP -= 0x20;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, ___SP_before);
        mem.WriteU32(c.SP + 0x10, c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        // The arguments shift down one register because the packet pointer has already been saved
        // in S0.
        c.A0 = c.A1;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
        c.V0 = 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.A1 = c.A2;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1);
        mem.WriteU32(c.SP + 0x14, c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // After SP drops by 0x20, the caller's SP+0x10, the first stack-argument slot under the
        // MIPS o32 convention, sits at SP+0x30. It is read before any call and kept in S1 so it
        // survives the first helper.
        c.S1 = mem.ReadU32(c.SP + 0x30); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 48, c.S1);
        // Only the low 16 bits of A3 are passed: for example, A3 = 0x12345 passes 0x2345.
        uint __rs_3 = c.A3; c.A2 = c.A3 & 0xffff; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 7, 65535, c.A2, __rs_3);
        mem.WriteU32(c.SP + 0x18, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        mem.WriteU8(c.S0 + 0x3, (byte)c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
        c.RA = 0x8004d440; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8004D8CC(c, m);
        mem.WriteU32(c.S0 + 0x4, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        // The stacked fifth argument is the only input to the second helper.
        c.A0 = c.S1;  if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8004d44c; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8004DA38(c, m);
        mem.WriteU32(c.S0 + 0x8, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
        // Saved registers are restored before SP is raised, since their slots lie inside the
        // frame.
        c.RA = mem.ReadU32(c.SP + 0x18); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint ___SP_before_1 = c.SP; c.SP += 0x20; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, ___SP_before_1);
    }
}
