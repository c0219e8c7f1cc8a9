/*
 * Sets replay flag bits in a 176-byte record reached through a pointer table in guest memory,
 * emulating guest code step for step on the CpuContext registers and the PSMemory address space.
 * The two wrappers open a 24-byte stack frame, save RA, narrow their arguments to signed 16 bits,
 * load a constant into RA and call the worker, then restore RA and the frame. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with the register
 * numbers and the old and new values, so those calls must stay next to their step.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{

    /// <summary>
    /// Uses A0 to pick a table slot and A1 to pick a record, and works on the flag word at offset
    /// 152. If that word has any bit of 516 set, it returns with V0 = word &amp; 256. Otherwise, if
    /// bit 256 is set, it returns with V0 = 0xFFFFFFFD and writes nothing. Otherwise it clears bit
    /// 2, sets bit 8 and then bit 1, and leaves the final word in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSndSetReplayMode(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint   t1;
        // Shifting left 16 and then arithmetically right 14 sign-extends the low half of A0 and
        // multiplies it by 4, giving a word offset; A0 = 2 gives 8.
        t1 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(4, 4, 16, c.A0, t1);    /* $a0 */
        // The base is 0x80070000 - 0x2810 = 0x8006D7F0, so A0 = 2 selects the slot at 0x8006D7F8.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Lui(2, c.V0);    /* $v0 */
        uint t2 = c.V0;
        c.V0 = c.V0 - 0x2810u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Addi(2, 2, unchecked((short)0xD7F0), c.V0, t2);    /* $v0 */
        t1 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 14));
        if (Pgxp.CpuTracking)
          PgxpCpu.Sra(4, 4, 14, c.A0, t1);    /* $a0 */
        uint t3 = c.A0;
        uint t4 = c.V0;
        c.A0 = t3 + t4;
        if (Pgxp.CpuTracking)
          PgxpCpu.Add(4, 4, 2, c.A0, t3, t4);    /* $a0 */
        // Shifting A1 left 16 and then right 16 sign-extends its low 16 bits to a record index.
        t1 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(5, 5, 16, c.A1, t1);    /* $a1 */
        t1 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking)
          PgxpCpu.Sra(5, 5, 16, c.A1, t1);    /* $a1 */
        // These shifts and adds compute (2·A1 + A1)·4 − A1 = 11·A1 without a multiply.
        uint t5 = c.A1;
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(2, 5, 1, c.V0, t5);    /* $v0 */
        uint t6 = c.V0;
        uint t7 = c.A1;
        c.V0 = t6 + t7;
        if (Pgxp.CpuTracking)
          PgxpCpu.Add(2, 2, 5, c.V0, t6, t7);    /* $v0 */
        uint t8 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(2, 2, 2, c.V0, t8);    /* $v0 */
        uint t9 = c.V0;
        uint t10 = c.A1;
        c.V0 = t9 - t10;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sub(2, 2, 5, c.V0, t9, t10);    /* $v0 */
        c.V1 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(3, c.A0, c.V1);    /* $v1 */
        // 11·A1·16 = 176·A1, the byte offset of the record; A1 = 3 gives 528, so the flag word
        // sits at slot value + 528 + 152.
        uint t11 = c.V0;
        c.A2 = c.V0 << 4;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(6, 2, 4, c.A2, t11);    /* $a2 */
        uint t12 = c.V1;
        uint t13 = c.A2;
        c.V1 = t12 + t13;
        if (Pgxp.CpuTracking)
          PgxpCpu.Add(3, 3, 6, c.V1, t12, t13);    /* $v1 */
        c.A1 = ps.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(5, c.V1 + 152, c.A1);    /* $a1 */
        uint t14 = c.A1;
        // 516 is 512 + 4, so either of those bits ends the call with no write.
        c.V0 = c.A1 & 516u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Andi(2, 5, 516, c.V0, t14);    /* $v0 */
        // The AND into V0 is kept on this path so V0 leaves as word & 256, as it does in the
        // guest.
        if (c.V0 != 0u)
        {
            uint t15 = c.A1;
            c.V0 = c.A1 & 256u;
            if (Pgxp.CpuTracking)
              PgxpCpu.Andi(2, 5, 256, c.V0, t15);    /* $v0 */
            return;
        }

        uint t16 = c.A1;
        c.V0 = c.A1 & 256u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Andi(2, 5, 256, c.V0, t16);    /* $v0 */
        // Bit 256 also ends the call before any write, but V0 leaves as the mask constant instead.
        if (c.V0 != 0u)
        {
            c.V0 = 4294967293u;
            if (Pgxp.CpuTracking)
              PgxpCpu.Const(2, c.V0);    /* $v0 */
            return;
        }

        // 0xFFFFFFFD has only bit 2 clear, so the AND removes just that flag.
        c.V0 = 4294967293u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Const(2, c.V0);    /* $v0 */
        uint t17 = c.A1;
        uint t18 = c.V0;
        c.V0 = t17 & t18;
        if (Pgxp.CpuTracking)
          PgxpCpu.Bitwise(2, 5, 2, c.V0, t17, t18);    /* $v0 */
        ps.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Sw(2, c.V1 + 152, c.V0);    /* $v0 */
        // Each update reads the slot pointer and the flag word again instead of reusing the
        // earlier values, so it sees the word that was just written.
        c.V1 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(3, c.A0, c.V1);    /* $v1 */
        uint t19 = c.A2;
        uint t20 = c.V1;
        c.V1 = t19 + t20;
        if (Pgxp.CpuTracking)
          PgxpCpu.Add(3, 6, 3, c.V1, t19, t20);    /* $v1 */
        c.V0 = ps.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(2, c.V1 + 152, c.V0);    /* $v0 */
        uint t21 = c.V0;
        c.V0 = c.V0 | 8u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Ori(2, 2, 8, c.V0, t21);    /* $v0 */
        ps.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Sw(2, c.V1 + 152, c.V0);    /* $v0 */
        c.V1 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(3, c.A0, c.V1);    /* $v1 */
        uint t22 = c.A2;
        uint t23 = c.V1;
        c.V1 = t22 + t23;
        if (Pgxp.CpuTracking)
          PgxpCpu.Add(3, 6, 3, c.V1, t22, t23);    /* $v1 */
        c.V0 = ps.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(2, c.V1 + 152, c.V0);    /* $v0 */
        uint t24 = c.V0;
        c.V0 = c.V0 | 1u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Ori(2, 2, 1, c.V0, t24);    /* $v0 */
        ps.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking)
          PgxpCpu.Sw(2, c.V1 + 152, c.V0);    /* $v0 */
        return;
    }


    /// <summary>
    /// Calls the worker with the sign-extended low 16 bits of A0 and a fixed record index of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSeqReplay(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, sp);    /* $sp */
        // RA is saved at SP+16 because the constant loaded before the call overwrites it.
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
          PgxpCpu.Sw(31, c.SP + 16, c.RA);    /* $ra */
        uint t1;
        t1 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(4, 4, 16, c.A0, t1);    /* $a0 */
        t1 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking)
          PgxpCpu.Sra(4, 4, 16, c.A0, t1);    /* $a0 */
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Move(5, 0, c.A1);    /* $a1 */
        // Sets RA as the guest jump-and-link would, so the callee and any Pgxp tracking see the
        // same RA.
        c.RA = 2147832000u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Const(31, c.RA);    /* $ra */
        _SsSndSetReplayMode(c, m);
        // Restoring RA and then adding 24 back to SP returns both registers to their values on
        // entry.
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(31, c.SP + 16, c.RA);    /* $ra */
        uint sp1 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Addi(29, 29, (short)24, c.SP, sp1);    /* $sp */
        return;
    }


    /// <summary>
    /// Calls the worker after sign-extending the low 16 bits of both A0 and A1, so the caller
    /// chooses both the slot and the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSepReplay(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, sp);    /* $sp */
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
          PgxpCpu.Sw(31, c.SP + 16, c.RA);    /* $ra */
        // Both arguments are shifted left before either is shifted right, and the Pgxp calls keep
        // that order. Each value ends up the same as narrowing it on its own.
        uint t1;
        t1 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(4, 4, 16, c.A0, t1);    /* $a0 */
        t1 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
          PgxpCpu.Sll(5, 5, 16, c.A1, t1);    /* $a1 */
        t1 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking)
          PgxpCpu.Sra(4, 4, 16, c.A0, t1);    /* $a0 */
        t1 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking)
          PgxpCpu.Sra(5, 5, 16, c.A1, t1);    /* $a1 */
        // This RA constant differs from the one in SsSeqReplay, so each wrapper passes its own
        // return address.
        c.RA = 2147832044u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Const(31, c.RA);    /* $ra */
        _SsSndSetReplayMode(c, m);
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
          PgxpCpu.Lw(31, c.SP + 16, c.RA);    /* $ra */
        uint sp1 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
          PgxpCpu.Addi(29, 29, (short)24, c.SP, sp1);    /* $sp */
        return;
    }
}
