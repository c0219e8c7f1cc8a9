/*
 * Emulated MIPS routines that work on a record passed in A0, with register state held in
 * CpuContext and results returned in V0. func_80013050 works out a disc position, a count and a
 * destination address from the record and from a global block at 0x80061030. It then retries a
 * seek-and-read sequence through the Cd* routines until CdRead reports success. func_800131B0 sets
 * the record's fields at +4, +28 and +36, storing the record's own address at +36; func_80013158
 * follows that pointer to the word at +20 and tests A1 against it and against the word at +28.
 * When Pgxp.CpuTracking is on, every register or memory operation is mirrored to PgxpCpu with
 * register numbers and the earlier source values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes the record in A0 and a count in A1; A0 is copied to A2 because A0 is reused for
        /// call arguments. The position (S0), buffer address (S1) and count (S2) must survive the
        /// calls in the retry loop, so these registers and RA are saved in a 48-byte frame and
        /// restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013050(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            uint t28 = (uint)c.SP;
            c.SP = (uint)(c.SP - 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, t28); }
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            // Saved registers occupy SP+32 to SP+44, which leaves SP+16 free as the scratch area
            // that CdIntToPos fills and CdControlF reads.
            pm.WriteU32((uint)(c.SP + 44), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 44), c.RA); }
            pm.WriteU32((uint)(c.SP + 40), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 40), c.S2); }
            pm.WriteU32((uint)(c.SP + 36), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 36), c.S1); }
            pm.WriteU32((uint)(c.SP + 32), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 32), c.S0); }
            // The signed halfword at +10 picks the branch: zero builds the position from a linear
            // offset, while nonzero uses a table lookup and also skips a prefix of the read.
            c.V0 = (uint)(short)pm.ReadU16((uint)(c.A2 + 10));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A2 + 10), c.V0); }
            c.A3 = pm.ReadU32((uint)(c.A2 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.A2 + 20), c.A3); }
            if (c.V0 == 0)
            {
                uint t18 = c.A1;
                // Both V1 and S2 get A1*32; for example A1 = 3 gives 96.
                c.V1 = (uint)(c.A1 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 5, c.V1, t18); }
                uint t19 = c.A1;
                c.S2 = (uint)(c.A1 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 5, 5, c.S2, t19); }
                // 0x80060000 + 4144 = 0x80061030, the base of a global block whose words at +24
                // and +32 feed the position.
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint t21 = c.V0;
                c.V0 = (uint)(c.V0 + 4144);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4144, c.V0, t21); }
                c.A0 = pm.ReadU32((uint)(c.V0 + 24));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.V0 + 24), c.A0); }
                c.V1 = pm.ReadU32((uint)(c.V0 + 32));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.V0 + 32), c.V1); }
                c.V0 = pm.ReadU32((uint)(c.A0 + 1048));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.A0 + 1048), c.V0); }
                c.S1 = pm.ReadU32((uint)(c.A2));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.A2), c.S1); }
                uint v1e = c.V1;
                uint v0e = c.V0;
                // V1 becomes the word at global+32 plus the word 1048 bytes into the structure
                // that global+24 points to; the offset built next in V0 is added after the branch.
                c.V1 = (uint)(v1e + v0e);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1e, v0e); }
                uint t22 = c.A3;
                // Offset = (word20 >> 1) * 32 with a signed shift; for example word20 = 7 gives 3
                // and then 96.
                c.V0 = (uint)((int)c.A3 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 1, c.V0, t22); }
                uint t23 = c.V0;
                c.V0 = (uint)(c.V0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, t23); }
            }
            else
            {
                uint t26 = c.A1;
                c.V1 = (uint)(c.A1 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 5, c.V1, t26); }
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // The signed halfword at +8 is subtracted from the count and, multiplied by 2048
                // through the shift by 11, added to the buffer address. For example A1 = 2 and
                // half8 = 5 give count 59 and buffer +10240.
                c.V0 = (uint)(short)pm.ReadU16((uint)(c.A2 + 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A2 + 8), c.V0); }
                uint t2 = c.A0;
                c.A0 = (uint)(c.A0 + 4144);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4144, c.A0, t2); }
                uint v1_to_align = c.V1;
                uint v0_align = c.V0;
                c.S2 = (uint)(v1_to_align - v0_align);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 3, 2, c.S2, v1_to_align, v0_align); }
                c.V1 = pm.ReadU32((uint)(c.A2));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.A2), c.V1); }
                uint t16 = c.V0;
                c.V0 = (uint)(c.V0 << 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 11, c.V0, t16); }
                uint v1b = c.V1;
                uint v0b = c.V0;
                c.S1 = (uint)(v1b + v0b);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, v1b, v0b); }
                uint t20 = c.A3;
                // (word20 >> 1) * 4 indexes a table of words that starts 1056 bytes into the
                // structure pointed to by global+24.
                c.V0 = (uint)((int)c.A3 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 1, c.V0, t20); }
                c.V1 = pm.ReadU32((uint)(c.A0 + 24));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.A0 + 24), c.V1); }
                uint t29 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t29); }
                uint v1c = c.V1;
                uint v0c = c.V0;
                c.V1 = (uint)(v1c + v0c);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1c, v0c); }
                c.V0 = pm.ReadU32((uint)(c.V1 + 1056));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V1 + 1056), c.V0); }
                c.V1 = pm.ReadU32((uint)(c.A0 + 32));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.A0 + 32), c.V1); }
                uint t30 = c.V0;
                // The table entry's logical shift right by 6 becomes the offset added to the word
                // at global+32.
                c.V0 = (uint)(c.V0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, t30); }
            }
            uint v1d = c.V1;
            uint v0d = c.V0;
            // Both branches leave the base in V1 and the offset in V0, and they are joined here
            // into the position in S0.
            c.S0 = (uint)(v1d + v0d);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, v1d, v0d); }

            // The only exit is the break after CdRead returns nonzero; any other outcome starts a
            // new pass from position conversion, and Interrupts.Poll runs at the top of every
            // pass.
            while (true)
            {
                Interrupts.Poll(c, pm);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                uint t15 = c.SP;
                c.A1 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, t15); }
                // Before each call, RA is loaded with the guest address that follows that call
                // site.
                c.RA = 0x800130ECu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CdIntToPos_main(c, pm);
                // CdControlF receives command code 2 with the converted position at SP+16 as its
                // parameter, and a zero result starts a new pass.
                c.A0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                uint t14 = c.SP;
                c.A1 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, t14); }
                c.RA = 0x800130F8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CdControlF_main(c, pm);
                if (c.V0 == 0)
                {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                else
                {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.RA = 0x80013108u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The result of CdSync(1, 0) is kept in V1. A nonzero result is compared with
                    // 5 directly, while zero leads to a second call, CdSync(0, 0), whose result is
                    // compared with 5 instead.
                    CdSync_main(c, pm);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    if (c.V1 != 0)
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                        c.A1 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                        c.RA = 0x80013120u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CdSync_main(c, pm);
                        c.V1 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    // A status equal to 5 starts a new pass, and any other status goes on to the
                    // read.
                    if (c.V0 == c.V1)
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                        // The call is CdRead(count S2, buffer S1, mode 128).
                        c.A2 = 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.RA = 0x80013138u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CdRead_main(c, pm);
                        if (c.V0 != 0) break;
                        c.V0 = 0xFFFFFF01u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
            }

            // V0 is set to 0xFFFFFF01 after the break, so this is the value the caller receives.
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The restores mirror the prologue's offsets, and SP is put back by the same 48 bytes.
            c.RA = pm.ReadU32((uint)(c.SP + 44));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 44), c.RA); }
            c.S2 = pm.ReadU32((uint)(c.SP + 40));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 40), c.S2); }
            c.S1 = pm.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 36), c.S1); }
            c.S0 = pm.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 32), c.S0); }
            uint t11 = c.SP;
            c.SP = (uint)(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, t11); }
        }

        /// <summary>
        /// Sets V0 to 1 when A1 = -1, or when half = A1 &gt;&gt; 1 meets lim - word28 &lt; half
        /// &lt;= lim, where lim = word20 &gt;&gt; 1 and word20 is read through the pointer at +36;
        /// otherwise sets V0 to 0. After func_800131B0 (word28 = 1) with word20 = 12, lim is 6: A1
        /// = 12 or 13 gives 1, A1 = 10 gives 0, and A1 = 14 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013158(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The -1 case is checked before the shift; shifting -1 still gives -1, and that path
            // returns 1 without reading the record.
            if (c.A1 != c.V0)
            {
                uint t3 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 1, c.A1, t3); }
            }
            else
            {
                uint t2 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 1, c.A1, t2); }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            c.V0 = pm.ReadU32((uint)(c.A0 + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.A0 + 36), c.V0); }
            // The pointer at +36 is followed first, then the word at +20 of the structure it
            // points to.
            c.V0 = pm.ReadU32((uint)(c.V0 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V0 + 20), c.V0); }
            uint t29 = c.V0;
            c.A2 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 1, c.A2, t29); }
            uint t30 = c.A2;
            uint t25 = c.A1;
            // A signed half above lim returns 0 straight away.
            c.V0 = (uint)(((int)t30 < (int)t25) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 5, c.V0, t30, t25); }
            if (c.V0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            c.V1 = pm.ReadU32((uint)(c.A0 + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.A0 + 28), c.V1); }
            uint t31 = c.A2;
            uint t26 = c.V1;
            // The lower bound is lim - word28; for example lim 6 and word28 1 give 5.
            c.V1 = (uint)(t31 - t26);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 6, 3, c.V1, t31, t26); }
            uint t3b = c.V1;
            uint t3c = c.A1;
            c.V1 = (uint)(((int)t3b < (int)t3c) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 5, c.V1, t3b, t3c); }
            if (c.V1 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                // V0 is set to 1 and then overwritten, so it ends at 0 when half is not above the
                // lower bound.
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
        }

        /// <summary>
        /// Fills in the record in A0: halfword 2 at +4, word 1 at +28, and the record's own address
        /// at +36, so that func_80013158's lookup through +36 lands on this record's word at +20.
        /// V0 is left as 0xFFFFFFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800131B0(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            pm.WriteU16((uint)(c.A0 + 4), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.A0 + 4), c.V0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            pm.WriteU32((uint)(c.A0 + 28), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.A0 + 28), c.V0); }
            c.V0 = 0xFFFFFFF0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            pm.WriteU32((uint)(c.A0 + 36), c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)(c.A0 + 36), c.A0); }
        }
    }
}
