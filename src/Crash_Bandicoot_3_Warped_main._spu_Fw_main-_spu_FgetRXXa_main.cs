/*
 * Moves 16-bit values between a halfword table and caller values, scaling them by a shared shift
 * count. It also has two wrappers that hand a transfer either to _spu_t_main in a fixed three-call
 * sequence or to func_8004FC94. Every method works on the emulated MIPS registers in the
 * CpuContext and on globals stored just below 0x80060000. At -324 sits the table base pointer and
 * at -284 the shift count; there is a halfword at -300, flag words at -296 and -288, and a divisor
 * and mask at -280 and -276. Arguments arrive in A0 to A2 and results leave in V0, and when
 * Pgxp.CpuTracking is on each step is also reported to PgxpCpu with MIPS register numbers. The
 * shifting setter paths shift right before storing, and _spu_FgetRXXa_main shifts left after
 * loading, so the two undo each other for the same count.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// When the flag word at 0x80060000-296 is nonzero, passes A0 and A1 unchanged to
    /// func_8004FC94. Otherwise it makes three _spu_t_main calls in order: A0 = 2 with the halfword
    /// at -300 shifted left by the count at -284, then A0 = 1, then A0 = 3 with A1 and A2 set to
    /// the original A0 and A1. Either way it returns its second argument in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fw_main(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 296);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 296, c.V0);
        uint tmp_0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp_0);
        // S1 and S0 are callee-saved, so their old values go into the 32-byte frame (S0 at +16, S1
        // at +20, RA at +24) before they hold the arguments across the calls.
        psm.WriteU32((uint)((int)(c.SP) + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        psm.WriteU32((uint)((int)(c.SP) + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        psm.WriteU32((uint)((int)(c.SP) + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // The flag was loaded before the frame was built, and nothing in between writes V0, so
        // this tests the flag.
        if (c.V0 != 0)
            goto label_0;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU16(c.V0 - 300);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 300, c.V0);
        c.A1 = 0x80060000; // lui $a1, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = psm.ReadU32(c.A1 - 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 284, c.A1);
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint tmp_6 = c.A1;
        uint tmp_7 = c.V0;
        // Only the low five bits of the count are used, as with MIPS sllv; a halfword of 0x200
        // with a count of 3 gives A1 = 0x1000.
        c.A1 = tmp_7 << (int)((tmp_6 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)tmp_6 & 31, c.A1, tmp_7);
        // RA is set to the MIPS return address before each call, so a callee that saves and
        // restores RA sees the value a real jal would have produced.
        c.RA = 0x80050278;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        // Only A0 is reloaded here, so A1 carries whatever the previous _spu_t_main call left in
        // it.
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80050280;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // The arguments kept in S1 and S0 move to A1 and A2 because A0 now holds 3.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 0x80050290;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        // V0 returns the original second argument, which S0 kept across the calls.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        goto label_1;
    label_0:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x800502A4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004FC94(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
    label_1:
        c.RA = psm.ReadU32((uint)((int)(c.SP) + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = psm.ReadU32((uint)((int)(c.SP) + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32((uint)((int)(c.SP) + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_13 = c.SP;
        c.SP = (uint)c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp_13);
    }

    /// <summary>
    /// Runs the same three-call sequence as the flag-clear path of _spu_Fw_main, but with no flag
    /// check and with A0 = 0 instead of 1 for the middle call. It returns the second argument in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fr_main(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        uint tmp_0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp_0);
        psm.WriteU32((uint)((int)(c.SP) + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        psm.WriteU32((uint)((int)(c.SP) + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU16(c.V0 - 300);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 300, c.V0);
        c.A1 = 0x80060000; // lui $a1, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = psm.ReadU32(c.A1 - 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 284, c.A1);
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // RA only has to be stored before the first call overwrites it, so saving it after the
        // globals are read is fine.
        psm.WriteU32((uint)((int)(c.SP) + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        uint tmp_12 = c.A1;
        uint tmp_13 = c.V0;
        c.A1 = tmp_13 << (int)((tmp_12 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)tmp_12 & 31, c.A1, tmp_13);
        c.RA = 0x800502F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        c.A0 = 0;
        // Copying register 0 gives the constant zero, and PGXP records it as a move from $zero.
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800502F8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 0x80050308;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_t_main(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = psm.ReadU32((uint)((int)(c.SP) + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = psm.ReadU32((uint)((int)(c.SP) + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32((uint)((int)(c.SP) + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_20 = c.SP;
        c.SP = (uint)c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp_20);
    }

    /// <summary>
    /// Stores a 16-bit entry at the table base (word at -324) plus A0*2. With A2 zero the low half
    /// of A1 is stored as is; otherwise A1 is first shifted right by the count at -284. For
    /// example, A0 = 3, A1 = 0x1000, count 3 and A2 = 1 store 0x200 at base+6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXX_main(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        if (c.A2 != 0)
            goto label_0;
        uint tmp_0 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, tmp_0);
        c.V1 = 0x80060000; // lui $v1, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 324, c.V1);
        uint tmp_7 = c.V0;
        uint tmp_8 = c.V1;
        c.V0 = (uint)((int)(tmp_7) + (int)(tmp_8));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_7, tmp_8);
        // The cast keeps only the low 16 bits, so any bits of A1 above 0xFFFF are dropped.
        psm.WriteU16(c.V0, (ushort)(ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0, c.A1);
        goto label_1;
    label_0:
        uint tmp_2 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, tmp_2);
        c.A0 = 0x80060000; // lui $a0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 324, c.A0);
        c.V1 = 0x80060000; // lui $v1, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 284, c.V1);
        uint tmp_10 = c.V0;
        uint tmp_11 = c.A0;
        c.V0 = (uint)((int)(tmp_10) + (int)(tmp_11));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp_10, tmp_11);
        uint tmp_12 = c.V1;
        uint tmp_13 = c.A1;
        // srl is a logical shift, so zeros fill the high bits before the value is cut to 16 bits.
        c.V1 = tmp_13 >> (int)((tmp_12 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, (int)tmp_12 & 31, c.V1, tmp_13);
        psm.WriteU16(c.V0, (ushort)(ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
    label_1:
        return;
    }

    /// <summary>
    /// Takes an index in A0 and a value in A1; when the flag at -288 is set, it rounds the value
    /// up, then scales it down by the count at -284. An A0 of -2 returns the rounded value without
    /// storing. An A0 of -1 returns the scaled value masked to 16 bits. Any other A0 stores the
    /// scaled value at table entry A0 and returns the rounded value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXXa_main(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 288, c.V0);
        uint tmp_2;
        uint tmp_7;
        uint tmp_8;
        if (c.V0 != 0)
            goto label_0;
        // The index moves to A2 on both paths because A0 is reused for the divisor when rounding
        // is on.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        goto label_2;
    label_0:
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.A0 = 0x80060000; // lui $a0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 280);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 280, c.A0);
        tmp_2 = c.A1;
        uint tmp_3 = c.A0;
        if (tmp_3 != 0)
        {
            // A zero divisor skips the division and leaves LO and HI as they were, and the check
            // below then calls Bios.Break.
            c.LO = tmp_2 / (uint)tmp_3;
            c.HI = tmp_2 % (uint)tmp_3;
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(5, 4, c.HI, c.LO, tmp_2, tmp_3, false);
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        // A value that is already a multiple of the divisor is kept. Otherwise adding the divisor
        // and clearing the bits set in the word at -276 rounds it up: with divisor 8 and mask 7,
        // A1 = 13 becomes (13 + 8) & ~7 = 16.
        if (c.V0 == 0)
            goto label_2;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 276);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 276, c.V0);
        tmp_7 = c.A1;
        tmp_8 = c.A0;
        c.A1 = (uint)((int)(tmp_7) + (int)(tmp_8));
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, tmp_7, tmp_8);
        uint tmp_9 = 0;
        uint tmp_10 = c.V0;
        // A nor with zero is a plain bitwise NOT of the mask.
        c.V0 = ~(tmp_9 | tmp_10);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, tmp_9, tmp_10);
        uint tmp_11 = c.A1;
        uint tmp_12 = c.V0;
        c.A1 = tmp_11 & tmp_12;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, tmp_11, tmp_12);
    label_2:
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284, c.V0);
        uint tmp_18 = c.A1;
        uint tmp_19 = c.V0;
        // A3 is the value scaled down by the shared count; the -1 and store paths use it, while
        // the -2 path returns A1 instead.
        c.A3 = tmp_18 >> (int)((tmp_19 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 5, (int)tmp_19 & 31, c.A3, tmp_18);
        // 4294967294U and 4294967295U are -2 and -1 as 32-bit values, compared against the saved
        // index.
        c.V0 = 4294967294U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
        if (c.A2 == c.V0)
            goto label_3;
        c.V0 = 4294967295U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A2 == c.V0)
            goto label_4;
        // V0 gets the rounded value here, and the store path after label_1 never writes V0, so
        // this is the return value.
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        goto label_1;
    label_4:
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        uint tmp_29 = c.V1;
        // andi keeps only the low 16 bits of the scaled value.
        c.V0 = (uint)(tmp_29 & (uint)0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFFF, c.V0, tmp_29);
        goto label_5;
    label_3:
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        goto label_5;
    label_1:
        c.A0 = 0x80060000; // lui $a0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 324, c.A0);
        uint tmp_36 = c.A2;
        c.V1 = c.A2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, tmp_36);
        uint tmp_37 = c.V1;
        uint tmp_38 = c.A0;
        c.V1 = (uint)((int)(tmp_37) + (int)(tmp_38));
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, tmp_37, tmp_38);
        // The index times two gives the byte offset of the 16-bit entry from the table base.
        psm.WriteU16(c.V1, (ushort)(ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1, c.A3);
    label_5:
        return;
    }

    /// <summary>
    /// Reads the 16-bit entry at the table base plus A0*2 and returns it in V0, shifted left by the
    /// count at -284 unless A1 is -1. With an entry of 0x200 and a count of 3, A1 = 0 returns
    /// 0x1000, while A1 = -1 returns 0x200.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FgetRXXa_main(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
        uint tmp_1 = c.A0;
        c.A0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, tmp_1);
        uint tmp_3 = c.A0;
        uint tmp_4 = c.V0;
        c.A0 = (uint)((int)(tmp_3) + (int)(tmp_4));
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp_3, tmp_4);
        // V0 holds -1 only for the comparison below, and both branches then overwrite it.
        c.V0 = 4294967295U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = psm.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
        if (c.A1 == c.V0)
            goto label_0;
        c.V0 = 0x80060000; // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284, c.V0);
        uint tmp_10 = c.V0;
        uint tmp_11 = c.A0;
        c.V0 = tmp_11 << (int)((tmp_10 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, (int)tmp_10 & 31, c.V0, tmp_11);
        goto label_1;
    label_0:
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    label_1:
        return;
    }

}
