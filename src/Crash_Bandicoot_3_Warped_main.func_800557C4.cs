using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Steps the volume fade of one sequence entry. a0 selects an entry in the pointer table at
        /// 0x8006D7F0 and a1 selects a 176-byte record within it. The record is reached through s0.
        /// The routine counts down the word at +160, moves the volume in steps, clamps it at 127,
        /// and clears bit 0x10 of the word at +152 once the fade is over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800557C4(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            uint __pgxpBeforeSP__ = c.SP;
            // The 72-byte frame holds two halfword outputs of _SsVmGetSeqVol at sp+16 and sp+18,
            // and the saved s0–s5 and ra at sp+40..64. The epilogue must restore them from the
            // same offsets.
            c.SP -= 72u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)-72), c.SP, __pgxpBeforeSP__); } // addiu sp, sp, -0x48
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7u, 4u, c.A3); } // ori a3, a0, 0
            uint __pgxpBeforeOperand0__ = c.A3;
            // Shifting left 16 and then arithmetic right 14 sign-extends the low halfword of a0
            // and multiplies it by 4, giving a byte offset into a table of 32-bit pointers. For
            // example, a0 = 3 gives 12.
            c.V0 = c.A3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 7u, 16u, c.V0, __pgxpBeforeOperand0__); } // sll v0, a3, 16
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3u, c.V1); } // lui v1, 0x8007
            uint __pgxpBeforeOperand1__ = c.V1;
            // 0x80070000 - 0x2810 = 0x8006D7F0, which is the base of that pointer table. The tail
            // rebuilds the same address from at with a -0x2810 offset.
            c.V1 = c.V1 - 0x2810u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3u, 3u, unchecked((short)-10256), c.V1, __pgxpBeforeOperand1__); } // addiu v1, v1, -0x2810
            uint __pgxpBeforeOperand2__ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2u, 2u, 14u, c.V0, __pgxpBeforeOperand2__); } // sra v0, v0, 14
            ps.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19u, c.SP + 52u, c.S3); } // sw s3, 0x34(sp)
            uint __pgxpBeforeOperand3__ = c.V0;
            uint __pgxpBeforeOperand4__ = c.V1;
            c.S3 = __pgxpBeforeOperand3__ + __pgxpBeforeOperand4__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(19u, 2u, 3u, c.S3, __pgxpBeforeOperand3__, __pgxpBeforeOperand4__); } // addu s3, v0, v1
            uint __pgxpBeforeOperand5__ = c.A1;
            c.V1 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3u, 5u, 16u, c.V1, __pgxpBeforeOperand5__); } // sll v1, a1, 16
            uint __pgxpBeforeOperand6__ = c.V1;
            // The left and right shifts by 16 sign-extend the low halfword of a1, so only 16 bits
            // of the index count.
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3u, 3u, 16u, c.V1, __pgxpBeforeOperand6__); } // sra v1, v1, 16
            uint __pgxpBeforeOperand7__ = c.V1;
            // The next four steps compute 3v, then 12v, then 11v. The shift by 4 then makes s2 =
            // 176 × index, the record stride. For example, a1 = 2 gives 352.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 3u, 1u, c.V0, __pgxpBeforeOperand7__); } // sll v0, v1, 1
            uint __pgxpBeforeOperand8__ = c.V0;
            uint __pgxpBeforeOperand9__ = c.V1;
            c.V0 = __pgxpBeforeOperand8__ + __pgxpBeforeOperand9__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, __pgxpBeforeOperand8__, __pgxpBeforeOperand9__); } // addu v0, v0, v1
            uint __pgxpBeforeOperand10__ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 2u, c.V0, __pgxpBeforeOperand10__); } // sll v0, v0, 2
            uint __pgxpBeforeOperand11__ = c.V0;
            uint __pgxpBeforeOperand12__ = c.V1;
            c.V0 = __pgxpBeforeOperand11__ - __pgxpBeforeOperand12__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 3u, c.V0, __pgxpBeforeOperand11__, __pgxpBeforeOperand12__); } // subu v0, v0, v1
            ps.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18u, c.SP + 48u, c.S2); } // sw s2, 0x30(sp)
            uint __pgxpBeforeOperand13__ = c.V0;
            c.S2 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(18u, 2u, 4u, c.S2, __pgxpBeforeOperand13__); } // sll s2, v0, 4
            ps.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31u, c.SP + 64u, c.RA); } // sw ra, 0x40(sp)
            ps.WriteU32(c.SP + 60u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21u, c.SP + 60u, c.S5); } // sw s5, 0x3c(sp)
            ps.WriteU32(c.SP + 56u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20u, c.SP + 56u, c.S4); } // sw s4, 0x38(sp)
            ps.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17u, c.SP + 44u, c.S1); } // sw s1, 0x2c(sp)
            ps.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16u, c.SP + 40u, c.S0); } // sw s0, 0x28(sp)
            c.V1 = ps.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.S3, c.V1); } // lw v1, 0x0(s3)
            // a0 and a1 are copied into s5 and s4 because the argument registers are overwritten
            // by the calls below. Every later ID or address is rebuilt from s4 and s5.
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21u, 7u, c.S5); } // ori s5, a3, 0
            uint __pgxpBeforeOperand14__ = c.V1;
            uint __pgxpBeforeOperand15__ = c.S2;
            // s0 = table entry + 176 × index. This is the record that holds the fade fields at
            // +72, +74, +76, +152, +156 and +160.
            c.S0 = __pgxpBeforeOperand14__ + __pgxpBeforeOperand15__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16u, 3u, 18u, c.S0, __pgxpBeforeOperand14__, __pgxpBeforeOperand15__); } // addu s0, v1, s2
            c.V0 = ps.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.S0 + 160u, c.V0); } // lw v0, 0xa0(s0)
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20u, 5u, c.S4); } // ori s4, a1, 0
            uint __pgxpBeforeOperand16__ = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2u, 2u, unchecked((short)-1), c.V0, __pgxpBeforeOperand16__); } // addiu v0, v0, -0x1
            // The decremented counter is stored on both branches. Only a result below zero,
            // meaning the counter was already 0 or negative, takes the early exit. That exit
            // clears the flag and refreshes the volume without stepping it.
            if ((int)c.V0 >= 0) {
                ps.WriteU32(c.S0 + 160u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2u, c.S0 + 160u, c.V0); } // sw v0, 0xa0(s0)
            } else {
                ps.WriteU32(c.S0 + 160u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2u, c.S0 + 160u, c.V0); } // sw v0, 0xa0(s0)
                c.V0 = ps.ReadU32(c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.S3, c.V0); } // lw v0, 0x0(s3)
                uint __pgxpBeforeOperand17__ = c.S2;
                uint __pgxpBeforeOperand18__ = c.V0;
                // The record address is recomputed from the table rather than reused from s0. The
                // result ends up the same and feeds the flag clear at L_80055A90.
                c.V0 = __pgxpBeforeOperand17__ + __pgxpBeforeOperand18__;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 18u, 2u, c.V0, __pgxpBeforeOperand17__, __pgxpBeforeOperand18__); } // addu v0, s2, v0
                goto L_80055A90; // b $80055a90
            }
            // The signed halfword at +76 picks the mode. A positive value is a tick divisor, with
            // adjustment happening only on ticks where the counter divides evenly. Zero does
            // nothing. A negative value is a per-tick step added to +74.
            c.A2 = (uint)(short)ps.ReadU16(c.S0 + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6u, c.S0 + 76u, c.A2); } // lh a2, 0x4c(s0)
            if ((int)c.A2 <= 0) {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3u, 6u, c.V1); } // ori v1, a2, 0
            } else {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3u, 6u, c.V1); } // ori v1, a2, 0
                uint __pgxpBeforeDiv0__ = c.V0;
                uint __pgxpBeforeDiv1__ = c.A2;
                // This division runs only when a2 > 0. Because of that, the zero-divisor and
                // 0x80000000 / -1 break checks below can never trigger here.
                if (__pgxpBeforeDiv1__ != 0) { // div v0, a2
                    if (__pgxpBeforeDiv0__ == 0x80000000u && __pgxpBeforeDiv1__ == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)__pgxpBeforeDiv0__ / (int)__pgxpBeforeDiv1__);
                        c.HI = (uint)((int)__pgxpBeforeDiv0__ % (int)__pgxpBeforeDiv1__);
                    }
                }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(2u, 6u, c.HI, c.LO, __pgxpBeforeDiv0__, __pgxpBeforeDiv1__, true); } // div v0, a2
                if (c.A2 == 0) { Bios.Break(c, m); } // break 0x1c00 0x0
                c.At = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(1u, c.At); } // ori at, zero, 0xffff
                if (c.A2 != c.At) {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1u, c.At); } // lui at, 0x8000
                } else {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1u, c.At); } // lui at, 0x8000
                    if (c.V0 == c.At) { Bios.Break(c, m); } // break 0x1c00 0x0
                }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2u, c.V0, c.HI); } // mfhi v0
                // A nonzero remainder skips the adjustment for this tick. For example, with +76 =
                // 4, only counter values 0, 4, 8 and so on step the volume.
                if (c.V0 != 0) {
                    uint __pgxpBeforeOperand25__ = c.S4;
                    c.A0 = c.S4 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand25__); } // sll a0, s4, 8
                    goto L_80055AA4; // bne v0, zero, $80055aa4
                }
                uint __pgxpBeforeOperand26__ = c.S4;
                c.A0 = c.S4 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand26__); } // sll a0, s4, 8
                c.V0 = ps.ReadU16(c.S0 + 74u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.S0 + 74u, c.V0); } // lh v0, 0x4a(s0)
                uint __pgxpBeforeOperand27__ = c.V0;
                // +74 is a signed halfword remaining-steps count. Testing bit 15 after the shift
                // by 16 checks whether the decrement took it below zero. If it did, the volume is
                // forced to 127/127 and the flag is cleared.
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2u, 2u, unchecked((short)-1), c.V0, __pgxpBeforeOperand27__); } // addiu v0, v0, -0x1
                ps.WriteU16(c.S0 + 74u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2u, c.S0 + 74u, c.V0); } // sh v0, 0x4a(s0)
                uint __pgxpBeforeOperand28__ = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 16u, c.V0, __pgxpBeforeOperand28__); } // sll v0, v0, 16
                if ((int)c.V0 < 0) {
                    uint __pgxpBeforeOperand29__ = c.A1;
                    c.V0 = c.A1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 8u, c.V0, __pgxpBeforeOperand29__); } // sll v0, a1, 8
                    goto L_80055A00; // bltz v0, $80055a00
                }
                uint __pgxpBeforeOperand30__ = c.A1;
                c.V0 = c.A1 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 8u, c.V0, __pgxpBeforeOperand30__); } // sll v0, a1, 8
                uint __pgxpBeforeOperand31__ = c.A3;
                uint __pgxpBeforeOperand32__ = c.V0;
                // The sequence ID is rebuilt as (a1 << 8) | a0 and sign-extended to 16 bits. s1
                // keeps it so that both _SsVmGetSeqVol and func_80059C54 receive the same ID.
                c.V0 = __pgxpBeforeOperand31__ | __pgxpBeforeOperand32__;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2u, 7u, 2u, c.V0, __pgxpBeforeOperand31__, __pgxpBeforeOperand32__); } // or v0, a3, v0
                uint __pgxpBeforeOperand33__ = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 16u, c.V0, __pgxpBeforeOperand33__); } // sll v0, v0, 16
                uint __pgxpBeforeOperand34__ = c.V0;
                c.S1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(17u, 2u, 16u, c.S1, __pgxpBeforeOperand34__); } // sra s1, v0, 16
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
                uint __pgxpBeforeOperand35__ = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5u, 29u, unchecked((short)16), c.A1, __pgxpBeforeOperand35__); } // addiu a1, sp, 0x10
                uint __pgxpBeforeOperand36__ = c.SP;
                c.A2 = c.SP + 18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6u, 29u, unchecked((short)18), c.A2, __pgxpBeforeOperand36__); } // addiu a2, sp, 0x12
                c.RA = 0x800558C4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal _SsVmGetSeqVol
                _SsVmGetSeqVol(c, m);
                c.A1 = ps.ReadU16(c.SP + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5u, c.SP + 16u, c.A1); } // lh a1, 0x10(sp)
                c.V1 = (uint)(short)ps.ReadU16(c.S0 + 74u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3u, c.S0 + 74u, c.V1); } // lh v1, 0x4a(s0)
                uint __pgxpBeforeOperand37__ = c.A1;
                c.V0 = c.A1 & 0xFFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2u, 5u, (ushort)65535, c.V0, __pgxpBeforeOperand37__); } // andi v0, a1, 0xffff
                uint __pgxpBeforeOperand38__ = c.V0;
                c.A0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4u, 2u, unchecked((short)1), c.A0, __pgxpBeforeOperand38__); } // addiu a0, v0, 0x1
                uint __pgxpBeforeOperand39__ = c.V0;
                uint __pgxpBeforeOperand40__ = c.V1;
                // This compares left + (+74) against left + 1, so it holds only when +74 < 1. In
                // that case the volume is left unchanged and control goes to the end-of-fade
                // check.
                c.V0 = __pgxpBeforeOperand39__ + __pgxpBeforeOperand40__;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, __pgxpBeforeOperand39__, __pgxpBeforeOperand40__); } // addu v0, v0, v1
                uint __pgxpBeforeOperand41__ = c.V0;
                uint __pgxpBeforeOperand42__ = c.A0;
                c.V0 = (uint)((int)__pgxpBeforeOperand41__ < (int)__pgxpBeforeOperand42__ ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2u, 2u, 4u, c.V0, __pgxpBeforeOperand41__, __pgxpBeforeOperand42__); } // slt v0, v0, a0
                if (c.V0 != 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
                    goto L_80055A3C; // bne v0, zero, $80055a3c
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
                uint __pgxpBeforeOperand43__ = c.A1;
                // Both channels are raised by 1 and masked to 16 bits, so 0xFFFF wraps to 0. a3 =
                // 1 is passed to func_80059C54 on every volume set in this routine.
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5u, 5u, unchecked((short)1), c.A1, __pgxpBeforeOperand43__); } // addiu a1, a1, 0x1
                uint __pgxpBeforeOperand44__ = c.A1;
                c.A1 = c.A1 & 0xFFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5u, 5u, (ushort)65535, c.A1, __pgxpBeforeOperand44__); } // andi a1, a1, 0xffff
                c.A2 = ps.ReadU16(c.SP + 18u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6u, c.SP + 18u, c.A2); } // lh a2, 0x12(sp)
                c.A3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7u, c.A3); } // ori a3, zero, 0x1
                uint __pgxpBeforeOperand45__ = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6u, 6u, unchecked((short)1), c.A2, __pgxpBeforeOperand45__); } // addiu a2, a2, 0x1
                goto L_800559F4; // b $800559f4
            }
            // With +76 equal to 0, no step is applied and the code goes straight to refreshing the
            // record's volume.
            if ((int)c.A2 >= 0) {
                uint __pgxpBeforeOperand46__ = c.S4;
                c.A0 = c.S4 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand46__); } // sll a0, s4, 8
                goto L_80055AA4; // bgez a2, $80055aa4
            }
            uint __pgxpBeforeOperand47__ = c.S4;
            c.A0 = c.S4 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand47__); } // sll a0, s4, 8
            c.V0 = ps.ReadU16(c.S0 + 74u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.S0 + 74u, c.V0); } // lh v0, 0x4a(s0)
            uint __pgxpBeforeOperand48__ = c.V0;
            uint __pgxpBeforeOperand49__ = c.V1;
            // With a negative +76, adding it to +74 lowers that halfword by the step size. For
            // example, +74 = 10 and +76 = -3 gives 7. A result below zero forces 127/127 and
            // clears the flag.
            c.V0 = __pgxpBeforeOperand48__ + __pgxpBeforeOperand49__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, __pgxpBeforeOperand48__, __pgxpBeforeOperand49__); } // addu v0, v0, v1
            ps.WriteU16(c.S0 + 74u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2u, c.S0 + 74u, c.V0); } // sh v0, 0x4a(s0)
            uint __pgxpBeforeOperand50__ = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 16u, c.V0, __pgxpBeforeOperand50__); } // sll v0, v0, 16
            if ((int)c.V0 < 0) {
                uint __pgxpBeforeOperand51__ = c.A1;
                c.V0 = c.A1 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 8u, c.V0, __pgxpBeforeOperand51__); } // sll v0, a1, 8
                goto L_80055A00; // bltz v0, $80055a00
            }
            uint __pgxpBeforeOperand52__ = c.A1;
            c.V0 = c.A1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 8u, c.V0, __pgxpBeforeOperand52__); } // sll v0, a1, 8
            uint __pgxpBeforeOperand53__ = c.A3;
            uint __pgxpBeforeOperand54__ = c.V0;
            c.V0 = __pgxpBeforeOperand53__ | __pgxpBeforeOperand54__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2u, 7u, 2u, c.V0, __pgxpBeforeOperand53__, __pgxpBeforeOperand54__); } // or v0, a3, v0
            uint __pgxpBeforeOperand55__ = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 16u, c.V0, __pgxpBeforeOperand55__); } // sll v0, v0, 16
            uint __pgxpBeforeOperand56__ = c.V0;
            c.S1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17u, 2u, 16u, c.S1, __pgxpBeforeOperand56__); } // sra s1, v0, 16
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
            uint __pgxpBeforeOperand57__ = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5u, 29u, unchecked((short)16), c.A1, __pgxpBeforeOperand57__); } // addiu a1, sp, 0x10
            uint __pgxpBeforeOperand58__ = c.SP;
            c.A2 = c.SP + 18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6u, 29u, unchecked((short)18), c.A2, __pgxpBeforeOperand58__); } // addiu a2, sp, 0x12
            c.RA = 0x8005593Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal _SsVmGetSeqVol
            _SsVmGetSeqVol(c, m);
            c.V0 = ps.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.SP + 16u, c.V0); } // lh v0, 0x10(sp)
            c.V1 = (uint)(short)ps.ReadU16(c.S0 + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3u, c.S0 + 76u, c.V1); } // lh v1, 0x4c(s0)
            uint __pgxpBeforeOperand59__ = c.V0;
            uint __pgxpBeforeOperand60__ = c.V1;
            // Subtracting the negative step previews the raised level. For example, left 120 with
            // step -3 gives 123, which is below 127, so no clamp is needed.
            c.V0 = __pgxpBeforeOperand59__ - __pgxpBeforeOperand60__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 3u, c.V0, __pgxpBeforeOperand59__, __pgxpBeforeOperand60__); } // subu v0, v0, v1
            uint __pgxpBeforeOperand61__ = c.V0;
            c.V0 = (uint)((int)c.V0 < 127 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2u, 2u, unchecked((short)127), c.V0, __pgxpBeforeOperand61__); } // slti v0, v0, 0x7f
            // Only when both the left and the right preview reach 127 is the volume clamped to
            // 127/127 and the flag cleared. If either stays below 127, the code continues to the
            // proportional check.
            if (c.V0 == 0) {
                c.V0 = ps.ReadU16(c.SP + 18u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.SP + 18u, c.V0); } // lh v0, 0x12(sp)
                uint __pgxpBeforeOperand62__ = c.V0;
                uint __pgxpBeforeOperand63__ = c.V1;
                c.V0 = __pgxpBeforeOperand62__ - __pgxpBeforeOperand63__;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 3u, c.V0, __pgxpBeforeOperand62__, __pgxpBeforeOperand63__); } // subu v0, v0, v1
                uint __pgxpBeforeOperand64__ = c.V0;
                c.V0 = (uint)((int)c.V0 < 127 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2u, 2u, unchecked((short)127), c.V0, __pgxpBeforeOperand64__); } // slti v0, v0, 0x7f
                if (c.V0 != 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4u, 17u, c.A0); } // ori a0, s1, 0
                    c.A1 = 127u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5u, c.A1); } // ori a1, zero, 0x7f
                    c.A2 = 127u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6u, c.A2); } // ori a2, zero, 0x7f
                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7u, c.A3); } // ori a3, zero, 0x1
                    c.RA = 0x80055980u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal $80059c54
                    func_80059C54(c, m);
                    c.V0 = ps.ReadU32(c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.S3, c.V0); } // lw v0, 0x0(s3)
                    uint __pgxpBeforeOperand65__ = c.S2;
                    uint __pgxpBeforeOperand66__ = c.V0;
                    c.V0 = __pgxpBeforeOperand65__ + __pgxpBeforeOperand66__;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 18u, 2u, c.V0, __pgxpBeforeOperand65__, __pgxpBeforeOperand66__); } // addu v0, s2, v0
                    c.V1 = ps.ReadU32(c.V0 + 152u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.V0 + 152u, c.V1); } // lw v1, 0x98(v0)
                    // 0xFFFFFFEF clears only bit 0x10 of the word at +152 and keeps every other
                    // bit.
                    c.A0 = 0xFFFFFFEFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4u, c.A0); } // ori a0, zero, 0xffef
                    uint __pgxpBeforeOperand67__ = c.V1;
                    uint __pgxpBeforeOperand68__ = c.A0;
                    c.V1 = __pgxpBeforeOperand67__ & __pgxpBeforeOperand68__;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3u, 3u, 4u, c.V1, __pgxpBeforeOperand67__, __pgxpBeforeOperand68__); } // and v1, v1, a0
                    ps.WriteU32(c.V0 + 152u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3u, c.V0 + 152u, c.V1); } // sw v1, 0x98(v0)
                }
            }
            c.V1 = ps.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.S0 + 156u, c.V1); } // lw v1, 0x9c(s0)
            c.V0 = ps.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.S0 + 160u, c.V0); } // lw v0, 0xa0(s0)
            c.A0 = (uint)(short)ps.ReadU16(c.S0 + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4u, c.S0 + 76u, c.A0); } // lh a0, 0x4c(s0)
            uint __pgxpBeforeOperand69__ = c.V1;
            uint __pgxpBeforeOperand70__ = c.V0;
            // This computes (+156 - +160) × (-(+76)) as a signed 64-bit product, of which only the
            // low word is used. For example, 10 elapsed ticks with step -3 gives 30.
            c.V1 = __pgxpBeforeOperand69__ - __pgxpBeforeOperand70__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3u, 3u, 2u, c.V1, __pgxpBeforeOperand69__, __pgxpBeforeOperand70__); } // subu v1, v1, v0
            uint __pgxpBeforeOperand71__ = 0u;
            uint __pgxpBeforeOperand72__ = c.A0;
            c.V0 = __pgxpBeforeOperand71__ - __pgxpBeforeOperand72__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 0u, 4u, c.V0, __pgxpBeforeOperand71__, __pgxpBeforeOperand72__); } // subu v0, zero, a0
            uint __pgxpBeforeMult0__ = c.V1;
            uint __pgxpBeforeMult1__ = c.V0;
            long __pgxpMultResult__ = (long)(int)__pgxpBeforeMult0__ * (long)(int)__pgxpBeforeMult1__;
            c.LO = (uint)__pgxpMultResult__;
            c.HI = (uint)(__pgxpMultResult__ >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3u, 2u, c.HI, c.LO, __pgxpBeforeMult0__, __pgxpBeforeMult1__, true); } // mult v1, v0
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.S0 + 72u, c.V0); } // lh v0, 0x48(s0)
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8u, c.T0, c.LO); } // mflo t0
            uint __pgxpBeforeOperand121__ = c.T0;
            uint __pgxpBeforeOperand122__ = c.V0;
            c.V0 = (uint)((int)__pgxpBeforeOperand121__ < (int)__pgxpBeforeOperand122__ ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2u, 8u, 2u, c.V0, __pgxpBeforeOperand121__, __pgxpBeforeOperand122__); } // slt v0, t0, v0
            // If that product is not below the signed halfword at +72, the volume is not stepped
            // this tick. Otherwise both channels are raised by |step|.
            if (c.V0 == 0) {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3u, 4u, c.V1); } // ori v1, a0, 0
                goto L_80055A3C; // beq v0, zero, $80055a3c
            }
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3u, 4u, c.V1); } // ori v1, a0, 0
            uint __pgxpBeforeOperand124__ = c.S4;
            c.A0 = c.S4 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand124__); } // sll a0, s4, 8
            uint __pgxpBeforeOperand125__ = c.S5;
            uint __pgxpBeforeOperand126__ = c.A0;
            c.A0 = __pgxpBeforeOperand125__ | __pgxpBeforeOperand126__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4u, 21u, 4u, c.A0, __pgxpBeforeOperand125__, __pgxpBeforeOperand126__); } // or a0, s5, a0
            uint __pgxpBeforeOperand127__ = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 4u, 16u, c.A0, __pgxpBeforeOperand127__); } // sll a0, a0, 16
            uint __pgxpBeforeOperand128__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 16u, c.A0, __pgxpBeforeOperand128__); } // sra a0, a0, 16
            c.A3 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7u, c.A3); } // ori a3, zero, 0x1
            c.A1 = ps.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5u, c.SP + 16u, c.A1); } // lh a1, 0x10(sp)
            c.A2 = ps.ReadU16(c.SP + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6u, c.SP + 18u, c.A2); } // lh a2, 0x12(sp)
            uint __pgxpBeforeOperand133__ = c.A1;
            uint __pgxpBeforeOperand134__ = c.V1;
            // a1 and a2 become left - step and right - step, masked to 16 bits. The shared tail at
            // L_800559F4 masks a2 and makes the call.
            c.A1 = __pgxpBeforeOperand133__ - __pgxpBeforeOperand134__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5u, 5u, 3u, c.A1, __pgxpBeforeOperand133__, __pgxpBeforeOperand134__); } // subu a1, a1, v1
            uint __pgxpBeforeOperand135__ = c.A1;
            c.A1 = c.A1 & 0xFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5u, 5u, (ushort)65535, c.A1, __pgxpBeforeOperand135__); } // andi a1, a1, 0xffff
            uint __pgxpBeforeOperand136__ = c.A2;
            uint __pgxpBeforeOperand137__ = c.V1;
            c.A2 = __pgxpBeforeOperand136__ - __pgxpBeforeOperand137__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6u, 6u, 3u, c.A2, __pgxpBeforeOperand136__, __pgxpBeforeOperand137__); } // subu a2, a2, v1
            // This is the shared call site. Both the positive-mode +1 step and the negative-mode
            // |step| raise arrive here with a0 = ID and a3 = 1.
            L_800559F4:
            uint __pgxpBeforeOperand138__ = c.A2;
            c.A2 = c.A2 & 0xFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6u, 6u, (ushort)65535, c.A2, __pgxpBeforeOperand138__); } // andi a2, a2, 0xffff
            c.RA = 0x800559F8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal $80059c54
            func_80059C54(c, m);
            goto L_80055A3C; // b $80055a3c
            // This is the clamp path. It is reached when +74 goes negative in either mode. It sets
            // both channels to 127 and clears bit 0x10 in the record.
            L_80055A00:
            uint __pgxpBeforeOperand139__ = c.A1;
            c.A0 = c.A1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 5u, 8u, c.A0, __pgxpBeforeOperand139__); } // sll a0, a1, 8
            uint __pgxpBeforeOperand140__ = c.A3;
            uint __pgxpBeforeOperand141__ = c.A0;
            c.A0 = __pgxpBeforeOperand140__ | __pgxpBeforeOperand141__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4u, 7u, 4u, c.A0, __pgxpBeforeOperand140__, __pgxpBeforeOperand141__); } // or a0, a3, a0
            uint __pgxpBeforeOperand142__ = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 4u, 16u, c.A0, __pgxpBeforeOperand142__); } // sll a0, a0, 16
            uint __pgxpBeforeOperand143__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 16u, c.A0, __pgxpBeforeOperand143__); } // sra a0, a0, 16
            c.A1 = 127u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5u, c.A1); } // ori a1, zero, 0x7f
            c.A2 = 127u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6u, c.A2); } // ori a2, zero, 0x7f
            c.A3 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7u, c.A3); } // ori a3, zero, 0x1
            c.RA = 0x80055A20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal $80059c54
            func_80059C54(c, m);
            c.V1 = ps.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.S3, c.V1); } // lw v1, 0x0(s3)
            uint __pgxpBeforeOperand144__ = c.S2;
            uint __pgxpBeforeOperand145__ = c.V1;
            c.V1 = __pgxpBeforeOperand144__ + __pgxpBeforeOperand145__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3u, 18u, 3u, c.V1, __pgxpBeforeOperand144__, __pgxpBeforeOperand145__); } // addu v1, s2, v1
            c.V0 = ps.ReadU32(c.V1 + 152u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.V1 + 152u, c.V0); } // lw v0, 0x98(v1)
            c.A0 = 0xFFFFFFEFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4u, c.A0); } // ori a0, zero, 0xffef
            uint __pgxpBeforeOperand146__ = c.V0;
            uint __pgxpBeforeOperand147__ = c.A0;
            c.V0 = __pgxpBeforeOperand146__ & __pgxpBeforeOperand147__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2u, 2u, 4u, c.V0, __pgxpBeforeOperand146__, __pgxpBeforeOperand147__); } // and v0, v0, a0
            ps.WriteU32(c.V1 + 152u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2u, c.V1 + 152u, c.V0); } // sw v0, 0x98(v1)
            // End-of-fade check. A counter of exactly 0 clears the flag. Otherwise, if +74 is
            // still positive, the flag stays set. If +74 is at or below zero, the flag is cleared.
            L_80055A3C:
            c.V0 = ps.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.S0 + 160u, c.V0); } // lw v0, 0xa0(s0)
            if (c.V0 == 0) {
                uint __pgxpBeforeOperand148__ = c.S5;
                c.A0 = c.S5 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 21u, 16u, c.A0, __pgxpBeforeOperand148__); } // sll a0, s5, 16
            } else {
                uint __pgxpBeforeOperand149__ = c.S5;
                c.A0 = c.S5 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 21u, 16u, c.A0, __pgxpBeforeOperand149__); } // sll a0, s5, 16
                c.V0 = (uint)(short)ps.ReadU16(c.S0 + 74u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2u, c.S0 + 74u, c.V0); } // lh v0, 0x4a(s0)
                if ((int)c.V0 > 0) {
                    uint __pgxpBeforeOperand150__ = c.S4;
                    c.A0 = c.S4 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand150__); } // sll a0, s4, 8
                    goto L_80055AA4; // bgtz v0, $80055aa4
                }
                uint __pgxpBeforeOperand151__ = c.S4;
                c.A0 = c.S4 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand151__); } // sll a0, s4, 8
                uint __pgxpBeforeOperand152__ = c.S5;
                c.A0 = c.S5 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 21u, 16u, c.A0, __pgxpBeforeOperand152__); } // sll a0, s5, 16
            }
            uint __pgxpBeforeOperand153__ = c.A0;
            // This rebuilds the table offset from s5 using the same shift-by-16 and shift-by-14
            // trick as the entry code. The argument registers no longer hold a0 and a1 at this
            // point.
            c.A0 = (uint)((int)c.A0 >> 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 14u, c.A0, __pgxpBeforeOperand153__); } // sra a0, a0, 14
            uint __pgxpBeforeOperand154__ = c.S4;
            c.V1 = c.S4 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3u, 20u, 16u, c.V1, __pgxpBeforeOperand154__); } // sll v1, s4, 16
            uint __pgxpBeforeOperand155__ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3u, 3u, 16u, c.V1, __pgxpBeforeOperand155__); } // sra v1, v1, 16
            uint __pgxpBeforeOperand156__ = c.V1;
            // The ×176 record offset is repeated from s4, mirroring the entry computation.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 3u, 1u, c.V0, __pgxpBeforeOperand156__); } // sll v0, v1, 1
            uint __pgxpBeforeOperand157__ = c.V0;
            uint __pgxpBeforeOperand158__ = c.V1;
            c.V0 = __pgxpBeforeOperand157__ + __pgxpBeforeOperand158__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, __pgxpBeforeOperand157__, __pgxpBeforeOperand158__); } // addu v0, v0, v1
            uint __pgxpBeforeOperand159__ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 2u, c.V0, __pgxpBeforeOperand159__); } // sll v0, v0, 2
            uint __pgxpBeforeOperand160__ = c.V0;
            uint __pgxpBeforeOperand161__ = c.V1;
            c.V0 = __pgxpBeforeOperand160__ - __pgxpBeforeOperand161__;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 3u, c.V0, __pgxpBeforeOperand160__, __pgxpBeforeOperand161__); } // subu v0, v0, v1
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1u, c.At); } // lui at, 0x8007
            uint __pgxpBeforeOperand162__ = c.At;
            uint __pgxpBeforeOperand163__ = c.A0;
            c.At = __pgxpBeforeOperand162__ + __pgxpBeforeOperand163__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1u, 1u, 4u, c.At, __pgxpBeforeOperand162__, __pgxpBeforeOperand163__); } // addu at, at, a0
            c.V1 = ps.ReadU32(c.At - 10256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.At - 10256u, c.V1); } // lw v1, -0x2810(at)
            uint __pgxpBeforeOperand164__ = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 4u, c.V0, __pgxpBeforeOperand164__); } // sll v0, v0, 4
            uint __pgxpBeforeOperand165__ = c.V0;
            uint __pgxpBeforeOperand166__ = c.V1;
            c.V0 = __pgxpBeforeOperand165__ + __pgxpBeforeOperand166__;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, __pgxpBeforeOperand165__, __pgxpBeforeOperand166__); } // addu v0, v0, v1
            L_80055A90:
            c.V1 = ps.ReadU32(c.V0 + 152u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.V0 + 152u, c.V1); } // lw v1, 0x98(v0)
            c.A0 = 0xFFFFFFEFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4u, c.A0); } // ori a0, zero, 0xffef
            uint __pgxpBeforeOperand167__ = c.V1;
            uint __pgxpBeforeOperand168__ = c.A0;
            c.V1 = __pgxpBeforeOperand167__ & __pgxpBeforeOperand168__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3u, 3u, 4u, c.V1, __pgxpBeforeOperand167__, __pgxpBeforeOperand168__); } // and v1, v1, a0
            ps.WriteU32(c.V0 + 152u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3u, c.V0 + 152u, c.V1); } // sw v1, 0x98(v0)
            uint __pgxpBeforeOperand169__ = c.S4;
            c.A0 = c.S4 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 20u, 8u, c.A0, __pgxpBeforeOperand169__); } // sll a0, s4, 8
            // All exits converge here. The record's stored volume halfwords at +92 and +94 are
            // refreshed from the current sequence volume, so they match whatever was just set.
            L_80055AA4:
            uint __pgxpBeforeOperand170__ = c.S5;
            uint __pgxpBeforeOperand171__ = c.A0;
            // The ID is again (a1 << 8) | a0, sign-extended to 16 bits. a0 arrives with s4 << 8
            // already placed on every path that reaches this label.
            c.A0 = __pgxpBeforeOperand170__ | __pgxpBeforeOperand171__;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4u, 21u, 4u, c.A0, __pgxpBeforeOperand170__, __pgxpBeforeOperand171__); } // or a0, s5, a0
            uint __pgxpBeforeOperand172__ = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 4u, 16u, c.A0, __pgxpBeforeOperand172__); } // sll a0, a0, 16
            uint __pgxpBeforeOperand173__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 16u, c.A0, __pgxpBeforeOperand173__); } // sra a0, a0, 16
            uint __pgxpBeforeOperand174__ = c.S0;
            c.A1 = c.S0 + 92u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5u, 16u, unchecked((short)92), c.A1, __pgxpBeforeOperand174__); } // addiu a1, s0, 0x5c
            uint __pgxpBeforeOperand175__ = c.S0;
            c.A2 = c.S0 + 94u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6u, 16u, unchecked((short)94), c.A2, __pgxpBeforeOperand175__); } // addiu a2, s0, 0x5e
            c.RA = 0x80055ABCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); } // jal _SsVmGetSeqVol
            _SsVmGetSeqVol(c, m);
            // These restore the callee-saved registers and ra from the slots written in the
            // prologue. The frame is then released by the same 72 bytes it was grown by.
            c.RA = ps.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31u, c.SP + 64u, c.RA); } // lw ra, 0x40(sp)
            c.S5 = ps.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21u, c.SP + 60u, c.S5); } // lw s5, 0x3c(sp)
            c.S4 = ps.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20u, c.SP + 56u, c.S4); } // lw s4, 0x38(sp)
            c.S3 = ps.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19u, c.SP + 52u, c.S3); } // lw s3, 0x34(sp)
            c.S2 = ps.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18u, c.SP + 48u, c.S2); } // lw s2, 0x30(sp)
            c.S1 = ps.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17u, c.SP + 44u, c.S1); } // lw s1, 0x2c(sp)
            c.S0 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16u, c.SP + 40u, c.S0); } // lw s0, 0x28(sp)
            uint __pgxpBeforeOperand176__ = c.SP;
            c.SP += 72u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)72), c.SP, __pgxpBeforeOperand176__); } // addiu sp, sp, 0x48
        }
    }
}
