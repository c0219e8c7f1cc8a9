/*
 * Steps a one-byte counter in a 176-byte record and, using the limit byte beside it, either
 * rewinds the record's position words or ends its run. The record is found through a pointer table
 * at a fixed address, indexed by the low 16 bits of A0, plus 176 times the low 16 bits of A1. If
 * the limit is zero or the new count is below it, position words are reloaded from offset 12 or 4,
 * chosen by bit 1024 of the flag word at offset 152. At the limit, that flag word is rewritten,
 * _SsSndNextSep may run, and func_8005A284 is called.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSeqGetEof(CpuContext c, IMemory m)
    {
        // IMemory is cast to PSMemory for direct reads and writes, so the caller must pass a
        // PSMemory or the cast throws.
        var mem = (PSMemory)m;
        // A 32-byte stack frame is reserved, and the stack is restored at the end. Slots 16–28
        // hold S0, S1, S2 and RA, which the called functions may overwrite.
        c.SP = (uint)((int)c.SP + -32);
        // Each Pgxp call mirrors the step just before it into the shadow register tracker, using
        // MIPS register numbers such as 29 for SP and 31 for RA. The guard means the tracker costs
        // nothing when tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        // Shifting left 16 and then arithmetic-right 14 sign-extends the low half of A0 and
        // multiplies it by 4, the size of one table entry. For example, A0 = 3 gives 12, and A0 =
        // 0xFFFF gives -4.
        c.V0 = (uint)((int)c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, c.A0);
        // V1 ends as the pointer table's base, built from an upper constant plus a negative
        // offset.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var t_8005a14c_s1 = c.V1;
        c.V1 = (uint)((int)c.V1 + -10256);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -10256, c.V1, t_8005a14c_s1);
        var t_8005a150_s0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, t_8005a150_s0);
        var t_8005a154_s0 = c.V0;
        var t_8005a154_s1_1 = c.V1;
        // A3 is the address of the table slot for A0. The word stored there is the base of this
        // group's records.
        c.A3 = t_8005a154_s0 + t_8005a154_s1_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, t_8005a154_s0, t_8005a154_s1_1);
        // Shift-left 16 then arithmetic-right 16 sign-extends the low half of A1. The steps that
        // follow multiply it without a multiply instruction.
        c.V1 = (uint)((int)c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, c.A1);
        var t_8005a15c_s0 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, t_8005a15c_s0);
        var t_8005a160_s0 = c.V1;
        // V0 = 2*V1 + V1 = 3*V1, then 12*V1, then 12*V1 - V1 = 11*V1.
        c.V0 = (uint)((int)c.V1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t_8005a160_s0);
        var t_8005a164_s0 = c.V0;
        var t_8005a164_s1 = c.V1;
        c.V0 = t_8005a164_s0 + t_8005a164_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_8005a164_s0, t_8005a164_s1);
        var t_8005a168_s0 = c.V0;
        c.V0 = (uint)((int)c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_8005a168_s0);
        var t_8005a16c_s0 = c.V0;
        var t_8005a16c_s1 = c.V1;
        c.V0 = t_8005a16c_s0 - t_8005a16c_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_8005a16c_s0, t_8005a16c_s1);
        var t_8005a170_s0 = c.V0;
        // A2 = 11*V1 << 4 = 176*V1, the byte offset of record A1. For example, A1 = 2 gives 352.
        c.A2 = (uint)((int)c.V0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 4, c.A2, t_8005a170_s0);
        // S2, RA, S1 and S0 are saved before S1 and S2 are reused. S1 and S2 keep A1 and A0, which
        // are still needed after the calls below overwrite A0 and A1.
        mem.WriteU32(c.SP + 24u, (uint)c.S2);
        var t_8005a178_s0 = c.SP + 24u;
        var t_8005a178_s1_1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, t_8005a178_s0, t_8005a178_s1_1);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 28u, (uint)c.RA);
        var t_8005a180_s0 = c.SP + 28u;
        var t_8005a180_s1 = c.RA;
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, t_8005a180_s0, t_8005a180_s1);
        mem.WriteU32(c.SP + 20u, (uint)c.S1);
        var t_8005a184_s0 = c.SP + 20u;
        var t_8005a184_s1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, t_8005a184_s0, t_8005a184_s1);
        mem.WriteU32(c.SP + 16u, (uint)c.S0);
        var t_8005a188_s0 = c.SP + 16u;
        var t_8005a188_s1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, t_8005a188_s0, t_8005a188_s1);
        // The record base is read through the slot found for A0. S0 = base + A2 is then the record
        // address that all later field accesses use.
        c.V1 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        var t_8005a194_s0 = c.V1;
        var t_8005a194_s1 = c.A2;
        c.S0 = t_8005a194_s0 + t_8005a194_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 6, c.S0, t_8005a194_s0, t_8005a194_s1);
        // Byte 33 is the running count and byte 32 is its limit. Both are zero-extended.
        c.V0 = mem.ReadU8(c.S0 + 33u);
        // After a byte load the register's precision data is unknown, so it is invalidated instead
        // of tracked.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.S0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var t_8005a1a0_s0 = c.V0;
        // The count is incremented before it is stored, so every path writes the new value back to
        // byte 33.
        c.V0 = (uint)((int)c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t_8005a1a0_s0);
        // A nonzero limit turns on the count-versus-limit test. A zero limit always takes the
        // rewind-only path below.
        if (c.V1 != 0)
        {
            // Only the low byte is stored, so a count of 255 wraps to 0. The comparison that
            // follows uses the same masked value.
            mem.WriteU8(c.S0 + 33u, (byte)c.V0);
            var t_8005a1b0_s0 = c.S0 + 33u;
            var t_8005a1b0_s1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a1b0_s0, t_8005a1b0_s1);
            var t_8005a20c_s0_1 = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, t_8005a20c_s0_1);
            var t_8005a210_s0 = c.V0;
            var t_8005a210_s1 = c.V1;
            // Unsigned compare of the new count with the limit, both 0–255. With limit 3, an old
            // count of 1 gives 2 < 3 and rewinds, while an old count of 2 gives 3 and reaches the
            // limit.
            c.V0 = (uint)(t_8005a210_s0 < t_8005a210_s1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t_8005a210_s0, t_8005a210_s1);
            // The count has reached or passed the limit, so the record's run is finished.
            if (c.V0 == 0)
            {
                // The flag word at record offset 152 is changed in five read-modify-write steps:
                // clear bit 0 (mask ~1), clear bit 3 (~8), clear bit 1 (~2), set 512, then set 4.
                // Before each step the base is re-read through A3 and A2 is added again.
                c.A0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                var t_8005a248_s0 = c.A2;
                var t_8005a248_s1_1 = c.V1;
                c.V1 = t_8005a248_s0 + t_8005a248_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t_8005a248_s0, t_8005a248_s1_1);
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var t_8005a250_s0 = c.V0;
                var t_8005a250_s1_1 = c.A0;
                c.V0 = t_8005a250_s0 & t_8005a250_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t_8005a250_s0, t_8005a250_s1_1);
                mem.WriteU32(c.V1 + 152u, (uint)c.V0);
                var t_8005a258_s0 = c.V1 + 152u;
                var t_8005a258_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a258_s0, t_8005a258_s1);
                c.V1 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                var t_8005a25c_s0 = c.A2;
                var t_8005a25c_s1_1 = c.V1;
                c.V1 = t_8005a25c_s0 + t_8005a25c_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t_8005a25c_s0, t_8005a25c_s1_1);
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var t_8005a264_s0 = c.V0;
                // ~8 clears bit 3 of the flag word.
                c.A0 = 4294967287u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var t_8005a264_s1 = c.A0;
                c.V0 = t_8005a264_s0 & t_8005a264_s1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t_8005a264_s0, t_8005a264_s1);
                mem.WriteU32(c.V1 + 152u, (uint)c.V0);
                var t_8005a26c_s0 = c.V1 + 152u;
                var t_8005a26c_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a26c_s0, t_8005a26c_s1);
                c.V1 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                var t_8005a270_s0 = c.A2;
                var t_8005a270_s1_1 = c.V1;
                c.V1 = t_8005a270_s0 + t_8005a270_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t_8005a270_s0, t_8005a270_s1_1);
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var t_8005a278_s0 = c.V0;
                // ~2 clears bit 1 of the flag word.
                c.A0 = 4294967293u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var t_8005a278_s1 = c.A0;
                c.V0 = t_8005a278_s0 & t_8005a278_s1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t_8005a278_s0, t_8005a278_s1);
                mem.WriteU32(c.V1 + 152u, (uint)c.V0);
                var t_8005a280_s0 = c.V1 + 152u;
                var t_8005a280_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a280_s0, t_8005a280_s1);
                c.V1 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                var t_8005a284_s0 = c.A2;
                var t_8005a284_s1_1 = c.V1;
                c.V1 = t_8005a284_s0 + t_8005a284_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t_8005a284_s0, t_8005a284_s1_1);
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var t_8005a28c_s0 = c.V0;
                // The two OR steps set bit 9 (512) and then bit 2 (4), each with a separate store.
                c.V0 = c.V0 | 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)512, c.V0, t_8005a28c_s0);
                mem.WriteU32(c.V1 + 152u, (uint)c.V0);
                var t_8005a294_s0 = c.V1 + 152u;
                var t_8005a294_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a294_s0, t_8005a294_s1);
                c.V1 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                var t_8005a298_s0 = c.A2;
                var t_8005a298_s1_1 = c.V1;
                c.V1 = t_8005a298_s0 + t_8005a298_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t_8005a298_s0, t_8005a298_s1_1);
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var t_8005a2a0_s0 = c.V0;
                c.V0 = c.V0 | 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)4, c.V0, t_8005a2a0_s0);
                mem.WriteU32(c.V1 + 152u, (uint)c.V0);
                var t_8005a2a8_s0 = c.V1 + 152u;
                var t_8005a2a8_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a2a8_s0, t_8005a2a8_s1);
                // Byte 20 of the record is cleared before the position word is reloaded.
                mem.WriteU8(c.S0 + 20u, (byte)0);
                var t_8005a2ac_s0 = c.S0 + 20u;
                var t_8005a2ac_s1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a2ac_s0, t_8005a2ac_s1);
                c.V0 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                var t_8005a2b0_s0 = c.A2;
                var t_8005a2b0_s1_1 = c.V0;
                c.V0 = t_8005a2b0_s0 + t_8005a2b0_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t_8005a2b0_s0, t_8005a2b0_s1_1);
                c.V0 = mem.ReadU32(c.V0 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                var t_8005a2b8_s0 = c.V0;
                // Bit 10 (1024) of the flag word selects where the reload comes from: word 12 if
                // set, word 4 if clear.
                c.V0 = c.V0 & 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, t_8005a2b8_s0);
                if (c.V0 != 0)
                {
                    // On this path only word 8 is reloaded. Word 0 is left as it is, unlike the
                    // rewind paths.
                    c.V0 = mem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                    mem.WriteU32(c.S0 + 8u, (uint)c.V0);
                    var t_8005a2cc_s0 = c.S0 + 8u;
                    var t_8005a2cc_s1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a2cc_s0, t_8005a2cc_s1);
                }
                else
                {
                    c.V0 = mem.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    mem.WriteU32(c.S0 + 8u, (uint)c.V0);
                    var t_8005a2cc_s0 = c.S0 + 8u;
                    var t_8005a2cc_s1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a2cc_s0, t_8005a2cc_s1);
                }
                // A value of 255 in byte 34 skips the _SsSndNextSep call. Any other value is
                // passed to it in A0, with byte 35 in A1.
                c.V1 = mem.ReadU8(c.S0 + 34u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.A0 = mem.ReadU8(c.S0 + 34u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.A1 = mem.ReadU8(c.S0 + 35u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // Byte 20 is cleared again just before the call.
                    mem.WriteU8(c.S0 + 20u, (byte)0);
                    var t_8005a328_s0 = c.S0 + 20u;
                    var t_8005a328_s1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a328_s0, t_8005a328_s1);
                    // RA is set to the fixed return address the calling convention expects. The
                    // caller's RA is already saved at SP+28.
                    c.RA = 2147836500u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _SsSndNextSep(c, m);
                    var t_8005a334_s0 = c.S1;
                    // The callee's argument is rebuilt from the saved indices as (short)(A0 | A1
                    // << 8). For example, A0 = 3 and A1 = 1 give 259, and A1 = 0x80 gives a
                    // negative value from sign extension.
                    c.A0 = (uint)((int)c.S1 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 8, c.A0, t_8005a334_s0);
                    var t_8005a338_s0 = c.S2;
                    var t_8005a338_s1_1 = c.A0;
                    c.A0 = t_8005a338_s0 | t_8005a338_s1_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 18, 4, c.A0, t_8005a338_s0, t_8005a338_s1_1);
                    var t_8005a33c_s0 = c.A0;
                    c.A0 = (uint)((int)c.A0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t_8005a33c_s0);
                    var t_8005a340_s0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t_8005a340_s0);
                    c.RA = 2147836520u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // When byte 34 is not 255, func_8005A284 is called here and again just below
                    // with the same argument.
                    func_8005A284(c, m);
                }
                // This call runs on every limit-reached path. It uses S1 and S2, which this
                // function saved, rather than A0 and A1, which the calls overwrite.
                var t_8005a354_s0 = c.S1;
                c.A0 = (uint)((int)c.S1 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 8, c.A0, t_8005a354_s0);
                var t_8005a358_s0 = c.S2;
                var t_8005a358_s1 = c.A0;
                c.A0 = t_8005a358_s0 | t_8005a358_s1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 18, 4, c.A0, t_8005a358_s0, t_8005a358_s1);
                var t_8005a35c_s0 = c.A0;
                c.A0 = (uint)((int)c.A0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t_8005a35c_s0);
                var t_8005a360_s0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t_8005a360_s0);
                c.RA = 2147836540u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005A284(c, m);
                // The halfword at offset 84 is sign-extended into word 144. For example, 0xFFFF is
                // stored as 0xFFFFFFFF.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                mem.WriteU32(c.S0 + 144u, (uint)c.V0);
                var t_8005a378_s0 = c.S0 + 144u;
                var t_8005a378_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a378_s0, t_8005a378_s1);
            }
            else
            {
                c.A0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Count below the limit: word 136, byte 28 and word 144 are cleared before the
                // position is rewound.
                mem.WriteU32(c.S0 + 136u, (uint)0);
                var t_8005a244_s0 = c.S0 + 136u;
                var t_8005a244_s1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t_8005a244_s0, t_8005a244_s1);
                mem.WriteU8(c.S0 + 28u, (byte)0);
                var t_8005a248_s0 = c.S0 + 28u;
                var t_8005a248_s1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a248_s0, t_8005a248_s1);
                mem.WriteU32(c.S0 + 144u, (uint)0);
                var t_8005a24c_s0 = c.S0 + 144u;
                var t_8005a24c_s1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t_8005a24c_s0, t_8005a24c_s1);
                c.V0 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                var t_8005a250_s0 = c.A2;
                var t_8005a250_s1_1 = c.V0;
                c.V0 = t_8005a250_s0 + t_8005a250_s1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t_8005a250_s0, t_8005a250_s1_1);
                c.V0 = mem.ReadU32(c.V0 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                var t_8005a258_s0 = c.V0;
                c.V0 = c.V0 & 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, t_8005a258_s0);
                // The same bit 1024 test picks word 12 or word 4 as the rewind source.
                if (c.V0 != 0)
                {
                    // The source word is loaded twice, once into V0 for word 0 and once into V1
                    // for word 8, so both position words get the same value.
                    c.V0 = mem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                    mem.WriteU32(c.S0 + 0u, (uint)c.V0);
                    var t_8005a274_s0 = c.S0 + 0u;
                    var t_8005a274_s1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a274_s0, t_8005a274_s1);
                }
                else
                {
                    c.V0 = mem.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                    mem.WriteU32(c.S0 + 0u, (uint)c.V0);
                    var t_8005a274_s0 = c.S0 + 0u;
                    var t_8005a274_s1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a274_s0, t_8005a274_s1);
                }
                // Word 8 is written after either branch, from the V1 that the branch loaded.
                mem.WriteU32(c.S0 + 8u, (uint)c.V1);
                var t_8005a288_s0 = c.S0 + 8u;
                var t_8005a288_s1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, t_8005a288_s0, t_8005a288_s1);
            }
        }
        else
        {
            // The limit is zero, so there is no limit test. The wrapped count is stored and the
            // record is rewound.
            mem.WriteU8(c.S0 + 33u, (byte)c.V0);
            var t_8005a1b0_s0 = c.S0 + 33u;
            var t_8005a1b0_s1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a1b0_s0, t_8005a1b0_s1);
            // Word 136, byte 28 and word 144 are cleared as on the below-limit path.
            mem.WriteU32(c.S0 + 136u, (uint)0);
            var t_8005a1b8_s0 = c.S0 + 136u;
            var t_8005a1b8_s1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t_8005a1b8_s0, t_8005a1b8_s1);
            mem.WriteU8(c.S0 + 28u, (byte)0);
            var t_8005a1bc_s0 = c.S0 + 28u;
            var t_8005a1bc_s1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(t_8005a1bc_s0, t_8005a1bc_s1);
            mem.WriteU32(c.S0 + 144u, (uint)0);
            var t_8005a1c0_s0 = c.S0 + 144u;
            var t_8005a1c0_s1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t_8005a1c0_s0, t_8005a1c0_s1);
            c.V0 = mem.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            var t_8005a1c4_s0 = c.A2;
            var t_8005a1c4_s1_1 = c.V0;
            c.V0 = t_8005a1c4_s0 + t_8005a1c4_s1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t_8005a1c4_s0, t_8005a1c4_s1_1);
            c.V0 = mem.ReadU32(c.V0 + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
            var t_8005a1cc_s0 = c.V0;
            c.V0 = c.V0 & 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, t_8005a1cc_s0);
            // Bit 1024 of the flag word again selects word 12 or word 4. On this path only word 0
            // is rewound and word 8 is left unchanged.
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                mem.WriteU32(c.S0 + 0u, (uint)c.V0);
                var t_8005a1e0_s0 = c.S0 + 0u;
                var t_8005a1e0_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a1e0_s0, t_8005a1e0_s1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                mem.WriteU32(c.S0 + 0u, (uint)c.V0);
                var t_8005a1e0_s0 = c.S0 + 0u;
                var t_8005a1e0_s1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t_8005a1e0_s0, t_8005a1e0_s1);
            }
        }
        // RA and S0–S2 are restored from the frame. No return value is set, so V0 holds whatever
        // the last step left in it.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var t_8005a3a4_s0 = c.SP;
        // Releasing the 32-byte frame returns SP to its value on entry.
        c.SP = (uint)((int)c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t_8005a3a4_s0);
    }
}
