/*
 * Runs one step of a state machine kept in emulated memory, then counts that the step ran. It
 * reads a state index, looks up a target word in a table, and jumps to the local block that
 * matches it. Most blocks call a helper, then derive a level from shared words and store it,
 * clamped, into the word at 2147942400 + 19736. An unknown target is passed to Dispatcher.Call
 * instead. Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so
 * the tracking state follows the same path as the values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes all inputs from the registers in c and the words in m, and leaves its results in
        /// memory. It opens a 32-byte stack frame and keeps RA at SP + 24 while it calls other
        /// routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80045A84(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this PSMemory view; the cast throws
            // InvalidCastException if m is some other IMemory.
            var mem = (PSMemory)m;
            // 2147942400 is the base for nearly every global used here, each one reached as this
            // base plus a fixed offset.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The state index sits at base + 19768; it selects the table entry below.
            c.V1 = mem.ReadU32(c.V1 + 19768u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19768u, c.V1);
            { uint _tmp = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, _tmp); }
            { uint _tmp = c.V1; c.V0 = (uint)(c.V1 < 45u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)45, c.V0, _tmp); }
            // The compare is unsigned, so a negative index counts as huge and fails too. Any index
            // of 45 or more skips the table and goes straight to the counter update at the end.
            if (c.V0 == 0u)
            {
                    // RA is saved on both branches, so the reload at SP + 24 in the shared tail
                    // always finds it, even when the table is skipped.
                    mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            else
            {
                    mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                    { uint _tmp = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _tmp); }
                    // The table entry is at 2147549184 + 4800 + 4 × index; for example, index 3
                    // reads the word at 2147553996.
                    c.At = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    { uint _t1 = c.At; uint _t2 = c.V0; c.At = _t1 + _t2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _t1, _t2); }
                    c.V0 = mem.ReadU32(c.At + 4800u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 4800u, c.V0);
                    // The loaded word is a code address, and each case maps one known address to
                    // its local block.
                    switch (c.V0)
                    {
                        case 2147769016u: goto L_80045A9C;
                        case 2147769032u: goto L_80045AD8;
                        case 2147769216u: goto L_80045B70;
                        case 2147769380u: goto L_80045C10;
                        case 2147769448u: goto L_80045C4C;
                        case 2147769528u: goto L_80045CA0;
                        case 2147769544u: goto L_80045CCC;
                        case 2147769628u: goto L_80045D2C;
                        case 2147769648u: goto L_80045D64;
                        case 2147769664u: goto L_80045DB0;
                        case 2147769712u: goto L_80045D80;
                    }
                    // A table word with no local block is run through the dispatcher. The method
                    // then returns at once, so the counter update in the tail does not run on this
                    // path.
                    Dispatcher.Call(c, m, c.V0);
                    return;
// Calls func_8003AB70 and does nothing more before the tail.
L_80045A9C:
                    c.RA = 2147769024u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AB70(c, m);
                    goto L_80045D80;
// Each block sets RA to a fixed value before its call, so the callee sees that return address.
L_80045AD8:
                    c.RA = 2147769040u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    // The word at base + 19928 decides between deriving the level from it and the
                    // fallback in the else branch.
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 19928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19928u, c.V1);
                    if (c.V1 != 0u)
                    {
                            // When the word at base + 19828 is nonzero the level is 4; otherwise
                            // it is the 19928 word shifted right by 7, keeping the sign.
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 + 19828u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19828u, c.V0);
                            if (c.V0 != 0u)
                            {
                                    c.V0 = 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                    c.V0 = 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    { uint _tmp = c.V1; c.V0 = (uint)((int)c.V1 >> 7); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 7, c.V0, _tmp); }
                            }
                            // Stores the raw level first; the two checks below then clamp the
                            // stored word in place to the range 1 to 16.
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At + 19736u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19736u, c.V0);
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            { uint _t1 = c.V1; c.V1 = c.V1 + 19736u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)19736, c.V1, _t1); }
                            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // Any level of zero or less is overwritten with 1 before the upper
                            // check. For example, a 19928 word of 640 gives 5 and is kept as is.
                            if ((int)c.V0 > 0)
                            {
                                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, _tmp); }
                            }
                            else
                            {
                                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, _tmp); }
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                                    c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, _tmp); }
                            }
                            // A level of 17 or more becomes 16; for example, 2560 >> 7 = 20 is
                            // stored as 16.
                            if (c.V0 != 0u)
                            {
                                    c.V0 = 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                    c.V0 = 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                            }
                    }
                    else
                    {
                            // With the 19928 word at zero, the level is fixed at 4, and bit 16 of
                            // the word at base - 1756 decides whether the word at base + 12536 is
                            // touched.
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 1756u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1756u, c.V0);
                            c.V1 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At + 19736u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19736u, c.V1);
                            { uint _tmp = c.V0; c.V0 = c.V0 & 16u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, _tmp); }
                            if (c.V0 != 0u)
                            {
                                    c.A0 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    { uint _t1 = c.A0; c.A0 = c.A0 + 12536u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12536, c.A0, _t1); }
                                    c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                    // A word that is already negative is left alone. Otherwise it
                                    // is set to 2147483648, which is negative as a signed word, so
                                    // a later pass leaves it unchanged.
                                    if ((int)c.V0 < 0)
                                    {
                                            c.V1 = 2147483648u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    }
                                    else
                                    {
                                            c.V1 = 2147483648u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            mem.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                    }
                            }
                    }
                    goto L_80045D80;
// Calls func_8003AC4C, then chooses a level of 4, 2 or 0 from the byte at base + 19679. The choice
// depends on whether the word at base + 19772 is zero.
L_80045B70:
                    c.RA = 2147769224u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19732u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19732u, c.V0);
                    // A nonzero word at base + 19732 leaves the level as it is.
                    if (c.V0 != 0u)
                    goto L_80045D80;
                    
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19772u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19772u, c.V0);
                    if (c.V0 == 0u)
                    {
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // Byte loads are not recorded by PGXP, so the tracking entry for the
                            // register is invalidated instead.
                            c.V1 = mem.ReadU8(c.V1 + 19679u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            { uint _tmp = c.V1; c.V0 = (uint)(c.V1 < 3u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3, c.V0, _tmp); }
                            // With the 19772 word at zero, bytes 0 to 2 give 4, 3 to 5 give 2, and
                            // 6 or more give 0.
                            if (c.V0 == 0u)
                            {
                                    c.V0 = 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            else
                            {
                                    c.V0 = 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.At = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    mem.WriteU32(c.At + 19736u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19736u, c.V0);
                                    goto L_80045D80;
                            }
                            { uint _tmp = c.V1; c.V0 = (uint)(c.V1 < 6u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)6, c.V0, _tmp); }
                            if (c.V0 != 0u)
                            {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    goto L_80045B30;
                            }
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L_80045B4C;
                    }
                    // With the 19772 word nonzero, bytes 0 to 7 give 2 and 8 or more give 0. For
                    // example, a byte of 5 gives 2 here but 2 on the other path as well, while a
                    // byte of 1 gives 4 only on the other path.
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.V0 + 19679u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { uint _tmp = c.V0; c.V0 = (uint)(c.V0 < 8u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)8, c.V0, _tmp); }
                    if (c.V0 == 0u)
                    {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L_80045B4C;
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// This store is shared by both paths that pick level 2; V0 already holds 2 on arrival.
L_80045B30:
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 19736u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19736u, c.V0);
                    goto L_80045D80;
// Here the level is written as zero.
L_80045B4C:
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 19736u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19736u, 0u);
                    goto L_80045D80;
// Sets the word at base + 19928 to 2560, but only when bit 0 of the 19772 word is set and the
// 19784 word is nonzero. The level blocks all read 19928: 2560 yields 16 in the first block, 4 in
// the next and 7 in the one after.
L_80045C10:
                    c.RA = 2147769388u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19772u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19772u, c.V0);
                    { uint _tmp = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, _tmp); }
                    if (c.V0 == 0u)
                    goto L_80045D80;
                    
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19784u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19784u, c.V0);
                    if (c.V0 == 0u)
                    {
                            c.V0 = 2560u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 2560u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At + 19928u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19928u, c.V0);
                    }
                    goto L_80045D80;
// Level = (19928 word >> 11) + 3, clamped to 4 to 12. For example, 0 gives 3, which is stored as
// 4, and 20480 gives 13, which is stored as 12.
L_80045C4C:
                    c.RA = 2147769456u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19928u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint _t1 = c.V1; c.V1 = c.V1 + 19736u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)19736, c.V1, _t1); }
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, _tmp); }
                    { uint _tmp = c.V0; c.V0 = c.V0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, _tmp); }
                    mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, _tmp); }
                    if (c.V0 == 0u)
                    {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                    // The word is read back because the lower clamp may have just replaced it.
                    c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)13, c.V0, _tmp); }
                    if (c.V0 != 0u)
                    {
                            c.V0 = 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                    goto L_80045D80;
// Calls func_8003AFAC with no further state changes.
L_80045CA0:
                    c.RA = 2147769536u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AFAC(c, m);
                    goto L_80045D80;
// Level = ((19928 word − 1600) >> 9) + 6, clamped to 6 to 16. The shift keeps the sign, so 0 gives
// −1600 >> 9 = −4, then 2, which is stored as 6; 2560 gives 960 >> 9 = 1, then 7.
L_80045CCC:
                    c.RA = 2147769552u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19928u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint _t1 = c.V1; c.V1 = c.V1 + 19736u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)19736, c.V1, _t1); }
                    { uint _tmp = c.V0; c.V0 = c.V0 - 1600u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1600, c.V0, _tmp); }
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, _tmp); }
                    { uint _tmp = c.V0; c.V0 = c.V0 + 6u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)6, c.V0, _tmp); }
                    mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6, c.V0, _tmp); }
                    if (c.V0 == 0u)
                    {
                            c.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                    // The word is reloaded after the lower clamp so the upper check sees the
                    // stored value.
                    c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, _tmp); }
                    if (c.V0 != 0u)
                    {
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                    goto L_80045D80;
// When the word at base + 19804 is zero, this block falls into the next one and makes the same
// helper call. When it is nonzero, it goes straight to the tail, and no helper is called.
L_80045D2C:
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 19804u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19804u, c.V0);
                    if (c.V0 != 0u)
                    goto L_80045D80;
                    
L_80045D64:
                    c.RA = 2147769656u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AC4C(c, m);
                    goto L_80045D80;
// Calls func_8003AFAC, then raises the word at base + 19980 by 12, capped at 192; for example, 185
// becomes 197 and is stored as 192.
L_80045DB0:
                    c.RA = 2147769672u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003AFAC(c, m);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint _t1 = c.V1; c.V1 = c.V1 + 19980u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)19980, c.V1, _t1); }
                    c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = c.V0 + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12, c.V0, _tmp); }
                    mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    { uint _tmp = c.V0; c.V0 = (uint)((int)c.V0 < 193 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)193, c.V0, _tmp); }
                    if (c.V0 != 0u)
                    {
                            c.V0 = 192u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                            c.V0 = 192u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
            }
// Every path except the dispatcher one ends here: the word at base + 19776 goes up by 1 on each
// call, so it counts how many steps have run.
L_80045D80:
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint _t1 = c.V1; c.V1 = c.V1 + 19776u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)19776, c.V1, _t1); }
            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            { uint _tmp = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _tmp); }
            // RA is restored from the frame and the 32 bytes are released after the counter is
            // stored.
            c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            { uint _tmp = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _tmp); }
        }
    }
}
