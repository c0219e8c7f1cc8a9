/*
 * Five routines run against the emulated CPU state in CpuContext and the memory in PSMemory, and
 * each mirrors its register writes to PgxpCpu when Pgxp.CpuTracking is on. func_80040B10 builds a
 * block at S7 from GTE data registers and, on one branch, from three words read below A2. It then
 * links that block through the word at V0+32 and advances S7. func_80040B98 is that same
 * link-and-advance tail, entered on its own. func_80040BCC writes an adjusted three-word record
 * and leaves a derived value in A0, func_80040BBC stores one constant and then calls
 * func_8003F378, and func_80040C20 packs the V0 and A1 results of up to three func_800422A0 calls
 * into T0–T4 for func_80041FBC or func_80041F18 before it ends in func_8003E7D4.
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
        /// Builds one block at S7 in one of two layouts, chosen by whether A2 equals S1: a 28-byte
        /// layout with header byte 0x06, or a 40-byte layout with header byte 0x09. The caller must
        /// set S7, S1, A2 and V0, and the GTE must hold values in data registers 12–14 and 20–22.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040B10(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m;
            uint tmp;
            // T8 = 0x30000000. Only the A2 == S1 branch uses it, ORing it with GTE register 20 to
            // form the word at S7+4.
            c.T8 = 805306368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            // When A2 equals S1, the short layout is used: GTE registers 12–14 are stored at S7+8,
            // +16 and +24, and registers 21 and 22 go between them at +12 and +20.
            if (c.A2 != c.S1) goto L_80040B64;
            tmp = Gte.Read(12);
            psx.WriteU32(c.S7 + 8u, tmp);
            PgxpCpu.Swc2(12, c.S7 + 8u, tmp);
            tmp = Gte.Read(13);
            psx.WriteU32(c.S7 + 16u, tmp);
            PgxpCpu.Swc2(13, c.S7 + 16u, tmp);
            tmp = Gte.Read(14);
            psx.WriteU32(c.S7 + 24u, tmp);
            PgxpCpu.Swc2(14, c.S7 + 24u, tmp);
            c.T9 = Gte.Read(20);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 20, c.T9);
            // This is the block length in bytes, added to S7 in the tail: the header plus the six
            // words at offsets 4 through 24.
            c.A0 = 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            {
                uint a = c.T8; uint b = c.T9;
                c.T8 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b);
            }
            psx.WriteU32(c.S7 + 4u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4u, c.T8);
            tmp = Gte.Read(21);
            psx.WriteU32(c.S7 + 12u, tmp);
            PgxpCpu.Swc2(21, c.S7 + 12u, tmp);
            tmp = Gte.Read(22);
            psx.WriteU32(c.S7 + 20u, tmp);
            PgxpCpu.Swc2(22, c.S7 + 20u, tmp);
            // 0x06000000 supplies the top byte of the header at S7; its 6 matches the six words
            // written after the header.
            c.T9 = 100663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            goto L_80040BA8;
// In the long layout, the three words from just below A2 each follow one of the GTE register 12–14
// words, giving the pairs +8/+12, +20/+24 and +32/+36.
L_80040B64:
            c.T8 = psx.ReadU32(c.A2 - 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 - 12u, c.T8);
            c.T9 = psx.ReadU32(c.A2 - 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 - 8u, c.T9);
            c.A0 = psx.ReadU32(c.A2 - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 - 4u, c.A0);
            tmp = Gte.Read(12);
            psx.WriteU32(c.S7 + 8u, tmp);
            PgxpCpu.Swc2(12, c.S7 + 8u, tmp);
            tmp = Gte.Read(13);
            psx.WriteU32(c.S7 + 20u, tmp);
            PgxpCpu.Swc2(13, c.S7 + 20u, tmp);
            tmp = Gte.Read(14);
            psx.WriteU32(c.S7 + 32u, tmp);
            PgxpCpu.Swc2(14, c.S7 + 32u, tmp);
            psx.WriteU32(c.S7 + 12u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12u, c.T8);
            psx.WriteU32(c.S7 + 24u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24u, c.T9);
            psx.WriteU32(c.S7 + 36u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36u, c.A0);
            c.A0 = Gte.Read(20);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 20, c.A0);
            // 0x00600000 masks the word taken from A2-8; the full, unmasked word has already been
            // stored at S7+24.
            c.T8 = 6291456u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            {
                uint a = c.T8; uint b = c.T9;
                c.T9 = a & b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 25, c.T9, a, b);
            }
            // The two values are equal only when both mask bits are set. For example, 0x00600000
            // falls through and keeps 0x34000000. By contrast, 0x00200000 masks to 0x00200000,
            // branches, and ends with 0x36000000, because the second load replaces the first.
            if (c.T8 != c.T9) goto L_80040C08;
            c.T8 = 872415232u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            goto L_80040C08_after;
L_80040C08:
            c.T8 = 872415232u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            c.T8 = 905969664u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
L_80040C08_after:
            {
                // The chosen constant is ORed with GTE register 20 to form the word at S7+4.
                uint a = c.T8; uint b = c.A0;
                c.T8 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, a, b);
            }
            psx.WriteU32(c.S7 + 4u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4u, c.T8);
            tmp = Gte.Read(21);
            psx.WriteU32(c.S7 + 16u, tmp);
            PgxpCpu.Swc2(21, c.S7 + 16u, tmp);
            tmp = Gte.Read(22);
            psx.WriteU32(c.S7 + 28u, tmp);
            PgxpCpu.Swc2(22, c.S7 + 28u, tmp);
            // 40 bytes covers the header plus the nine words at offsets 4 through 36, which
            // matches the 0x09 placed in the header's top byte just after this.
            c.A0 = 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.T9 = 150994944u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
// In the shared tail, the header at S7 takes the old word at V0+32 with T9's top byte ORed in.
// Then V0+32 is pointed at S7 with its top byte cleared, so each new block becomes the head and
// holds the previous head.
L_80040BA8:
            c.T8 = psx.ReadU32(c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32u, c.T8);
            {
                uint a = c.S7;
                // Shifting left and then right by 8 clears the top byte; for example, S7 =
                // 0x80123456 gives A1 = 0x00123456.
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, a);
            }
            {
                uint a = c.T8; uint b = c.T9;
                c.T8 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b);
            }
            psx.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            {
                uint a = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a);
            }
            psx.WriteU32(c.V0 + 32u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32u, c.A1);
            {
                // S7 moves past the block just written, by 28 or 40 depending on the branch, so
                // that the next block is written after it.
                uint a = c.S7; uint b = c.A0;
                c.S7 = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(23, 23, 4, c.S7, a, b);
            }
        }

        /// <summary>
        /// Performs the same link-and-advance steps as the tail of func_80040B10. Before calling,
        /// the caller must put the header's top-byte value in T9 and the block length in A0, with
        /// S7 and V0 set as for that function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040B98(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m;
            c.T8 = psx.ReadU32(c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32u, c.T8);
            {
                uint a = c.S7;
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, a);
            }
            {
                uint a = c.T8; uint b = c.T9;
                c.T8 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b);
            }
            psx.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            {
                uint a = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a);
            }
            psx.WriteU32(c.V0 + 32u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32u, c.A1);
            {
                uint a = c.S7; uint b = c.A0;
                c.S7 = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(23, 23, 4, c.S7, a, b);
            }
        }

        /// <summary>
        /// Stores 0x800409C8 (0x80040000 plus 2504) at V1+308, then continues into func_8003F378
        /// with every register unchanged apart from T8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040BBC(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m;
            c.T8 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            {
                uint a = c.T8;
                c.T8 = c.T8 + 2504u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2504, c.T8, a);
            }
            psx.WriteU32(c.V1 + 308u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 308u, c.T8);
            func_8003F378(c, m);
        }

        /// <summary>
        /// Reads a three-word record through two pointer loads (the word at V1+96, then the word
        /// that points to) and writes an adjusted copy to the address held at SP+104. It also sets
        /// V1+296 to all ones. It leaves A0 from the GTE step, A1 = 2048, T8 = the word from V1+236
        /// and T9 = GTE control register 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040BCC(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m;
            c.A1 = psx.ReadU32(c.V1 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 96u, c.A1);
            c.A2 = psx.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 104u, c.A2);
            c.A1 = psx.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            c.T9 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            psx.WriteU32(c.V1 + 296u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 296u, c.T9);
            // Before storing, 1024 minus the first word and 2048 plus the second are computed, and
            // the third word is copied unchanged. For example, 100 and -50 become 924 and 1998.
            c.T8 = psx.ReadU32(c.A1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A1 + 12u, c.T8);
            c.T9 = psx.ReadU32(c.A1 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A1 + 16u, c.T9);
            c.A0 = psx.ReadU32(c.A1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 20u, c.A0);
            c.A1 = 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            {
                uint a = c.A1; uint b = c.T8;
                c.T8 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 24, c.T8, a, b);
            }
            c.A1 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            {
                uint a = c.A1; uint b = c.T9;
                c.T9 = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 5, 25, c.T9, a, b);
            }
            psx.WriteU32(c.A2, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A2, c.T8);
            psx.WriteU32(c.A2 + 4u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.A2 + 4u, c.T9);
            psx.WriteU32(c.A2 + 8u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 8u, c.A0);
            // The shift amount comes from the word at V1+236, and only its low five bits take
            // effect, as with a MIPS srav.
            c.T8 = psx.ReadU32(c.V1 + 236u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 236u, c.T8);
            // PGXP does not track reads of GTE control registers, so T9's tracked value is
            // invalidated rather than copied.
            c.T9 = Gte.ReadControl(7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
            c.A0 = 1065u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            {
                // 1065 is arithmetic-shifted, and then control register 7 is subtracted. For
                // example, a shift of 2 gives 266, so A0 = 266 minus that register.
                uint a = c.A0; int sa = (int)c.T8 & 31;
                c.A0 = (uint)((int)a >> sa);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, sa, c.A0, a);
            }
            {
                uint a = c.A0; uint b = c.T9;
                c.A0 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 25, c.A0, a, b);
            }
        }

        /// <summary>
        /// Saves S0–S3 and RA in a new 20-byte frame, copies A0–A3 into S0–S3, and reads three
        /// words from the record at A1. The third word always feeds a func_800422A0 call followed
        /// by func_80041FBC. The first and second words each feed func_800422A0 plus func_80041F18
        /// only when they are nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040C20(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m;
            {
                uint old = c.SP;
                c.SP = c.SP - 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -20, c.SP, old);
            }
            psx.WriteU32(c.SP + 0, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0, c.S0);
            psx.WriteU32(c.SP + 4, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 4, c.S1);
            psx.WriteU32(c.SP + 8, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 8, c.S2);
            psx.WriteU32(c.SP + 12, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 12, c.S3);
            psx.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            c.T5 = psx.ReadU32(c.S1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 0, c.T5);
            c.T6 = psx.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S1 + 4, c.T6);
            c.A0 = psx.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
            // T3 = 0 completes the T0–T4 set later passed to func_80041FBC. T5 and T6 are tested
            // again after several calls, so they must still hold the first two record words at
            // that point.
            c.T3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            // RA receives the address that follows the call, as a MIPS jal would leave it; the
            // later RA constants do the same for their own calls.
            c.RA = 2147748956u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800422A0(c, m);
            c.T4 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            {
                uint a = c.A1;
                // Packs the func_800422A0 results into halves: T0 = A1 in the high half over V0,
                // T1 = -A1 in the high half over zero, and T2 = V0. For example, V0 = 0x0800 and
                // A1 = 0x0300 give T0 = 0x03000800 and T1 = 0xFD000000.
                c.T8 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 5, 16, c.T8, a);
            }
            {
                uint a = c.T8; uint b = c.V0;
                c.T0 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 24, 2, c.T0, a, b);
            }
            {
                uint a = 0u; uint b = c.A1;
                c.T8 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, a, b);
            }
            {
                uint a = c.T8;
                c.T1 = c.T8 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 24, 16, c.T1, a);
            }
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
            c.RA = 2147748984u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041FBC(c, m);
            // A0 takes the first word before the test, so it is already the argument when the
            // nonzero path calls func_800422A0. A zero first word skips that whole step.
            c.A0 = c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
            if (c.T5 == 0u) goto branch;
            c.T0 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.RA = 2147749000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800422A0(c, m);
            // This layout sets T0 = 4096, T1 = 0, T2 = -A1 in the high half over V0, T3 = A1 in
            // the high half, and T4 = V0, and passes them to func_80041F18.
            c.T1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            {
                uint a = 0u; uint b = c.A1;
                c.T8 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, a, b);
            }
            {
                uint a = c.T8;
                c.T8 = c.T8 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, a);
            }
            {
                uint a = c.T8; uint b = c.V0;
                c.T2 = a | b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 24, 2, c.T2, a, b);
            }
            {
                uint a = c.A1;
                c.T3 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 5, 16, c.T3, a);
            }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
            c.RA = 2147749028u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041F18(c, m);
branch:
            if (c.T6 != 0u) goto branch1;
            c.A0 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
            func_8003E7D4(c, m);
            return;
branch1:
            c.A0 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
            c.T2 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.RA = 2147749044u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800422A0(c, m);
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            // This layout sets T0 = V0, T1 = A1 unshifted, T2 = 4096, T3 = -A1 kept to its low 16
            // bits, and T4 = V0. For example, A1 = 0x0300 gives T3 = 0xFD00.
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            {
                uint a = 0u; uint b = c.A1;
                c.T8 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, a, b);
            }
            {
                uint a = c.T8;
                c.T3 = c.T8 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, (ushort)65535, c.T3, a);
            }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
            c.RA = 2147749068u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041F18(c, m);
            // Both paths end by entering func_8003E7D4 while the 20-byte frame set up at the start
            // is still in place.
            func_8003E7D4(c, m);
        }
    }
}
