using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

/// <summary>Recompiled MIPS functions from <c>crash_bandicoot_3_warped.774.BE.main.main.00420210</c>.</summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800454D4(CpuContext c, IMemory m)
    {
        // The memory interface is cast once to the concrete PSMemory type because every load and
        // store below uses its typed ReadU8, ReadU32 and WriteU32 helpers.
        var psm = (PSMemory)m;
        // 0x800454D8: subu        $a2, $s1, $t0
        c.A2 = unchecked(c.S1 - c.T0);
        // Every Pgxp block shadows the instruction just above it for precision tracking. The
        // numbers are MIPS register indices (6 = a2, 17 = s1, 8 = t0, 24 = t8, and so on). Each
        // block must follow its own instruction, so it sees the result and the pre-update source
        // value.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(6, 17, 8, c.A2, c.S1, c.T0);
        }
        // 0x800454E0: subu        $a3, $s0, $t1
        c.A3 = unchecked(c.S0 - c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(7, 16, 9, c.A3, c.S0, c.T1);
        }
        // 0x800454E4: sll         $a2, $a2, 8
        {
            // The source value is saved before the in-place shift so that the tracker receives the
            // operand that existed before a2 was overwritten.
            uint a = c.A2;
            c.A2 = unchecked(c.A2 << 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 6, 8, c.A2, a);
            }
        }
        // 0x800454EC: sll         $a3, $a3, 7
        {
            uint a = c.A3;
            c.A3 = unchecked(c.A3 << 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(7, 7, 7, c.A3, a);
            }
        }
        // 0x800454F4: addu        $a2, $a2, $t5
        {
            uint a = c.A2;
            c.A2 = unchecked(c.A2 + c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(6, 6, 13, c.A2, a, c.T5);
            }
        }
        // 0x800454F8: addu        $a3, $a3, $t6
        {
            uint a = c.A3;
            c.A3 = unchecked(c.A3 + c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(7, 7, 14, c.A3, a, c.T6);
            }
        }
        // 0x800454FC: ctc2        $a3, $1
        Gte.Write(1, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 7, c.A3); }
        // 0x80045500: sll         $t8, $s0, 7
        c.T8 = unchecked(c.S0 << 7);
        // The byte address is (s0 << 7 | s1) + t7, a row stride of 128 bytes. The OR equals an add
        // only while s1 < 128. For example, s0 = 2 and s1 = 5 give t7 + 0x105.
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.S0; PgxpCpu.Sll(24, 16, 7, c.T8, a);
            }
        }
        // 0x80045504: or          $t8, $t8, $s1
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 17, c.T8, a, c.S1);
            }
        }
        // 0x80045508: addu        $t8, $t8, $t7
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 + c.T7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(24, 24, 15, c.T8, a, c.T7);
            }
        }
        // 0x8004550C: lbu         $v0, 0x0($t8)
        c.V0 = psm.ReadU8(unchecked(c.T8));
        // A byte loaded from memory has no tracked origin, so the shadow value for v0 is dropped
        // rather than left stale.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // 0x80045510: andi        $t8, $s1, 0x1F
        c.T8 = c.S1 & 0x1Fu;
        // This builds a 32-by-32 word index, ((s0 & 0x1F) << 5 | (s1 & 0x1F)) * 4. For example, s0
        // = 3 and s1 = 5 give (0x60 | 5) * 4 = 0x194, which is then added to both t2 and t3.
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.S1; PgxpCpu.Andi(24, 17, 0x1F, c.T8, a);
            }
        }
        // 0x80045514: sll         $t9, $s0, 4
        c.T9 = unchecked(c.S0 << 4);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.S0; PgxpCpu.Sll(25, 16, 4, c.T9, a);
            }
        }
        // 0x80045518: andi        $t9, $t9, 0x3E0
        {
            uint a = c.T9;
            c.T9 = c.T9 & 0x3E0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 25, 0x3E0, c.T9, a);
            }
        }
        // 0x8004551C: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045520: sll         $t8, $t8, 2
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 2, c.T8, a);
            }
        }
        // 0x80045524: addu        $a0, $t8, $t2
        c.A0 = unchecked(c.T8 + c.T2);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.T8; PgxpCpu.Add(4, 24, 10, c.A0, a, c.T2);
            }
        }
        // 0x80045528: addu        $a1, $t8, $t3
        c.A1 = unchecked(c.T8 + c.T3);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.T8; PgxpCpu.Add(5, 24, 11, c.A1, a, c.T3);
            }
        }
        // 0x8004552C: lw          $t9, 0x6C($v1)
        c.T9 = psm.ReadU32(unchecked((uint)(c.V1 + 108)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 108, c.T9); }
        // 0x80045530: lw          $a0, 0x0($a0)
        c.A0 = psm.ReadU32(unchecked(c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0, c.A0); }
        // 0x80045534: lw          $a1, 0x0($a1)
        c.A1 = psm.ReadU32(unchecked(c.A1));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
        // 0x80045538: sra         $a0, $a0, 24
        {
            uint a = c.A0;
            // An arithmetic shift keeps only the sign-extended top byte of each loaded word, so a0
            // and a1 fall in the range -128 to 127.
            c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 24, c.A0, a);
            }
        }
        // 0x8004553C: sra         $a1, $a1, 24
        {
            uint a = c.A1;
            c.A1 = (uint)((int)c.A1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 24, c.A1, a);
            }
        }
        // 0x80045540: subu        $t8, $a1, $a0
        c.T8 = unchecked(c.A1 - c.A0);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Sub(24, 5, 4, c.T8, a, c.A0);
            }
        }
        // 0x80045544: mult        $t9, $t8
        var __m0 = (long)(int)c.T9 * (long)(int)c.T8;
        c.LO = unchecked((uint)__m0);
        c.HI = unchecked((uint)(__m0 >> 32));
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.T9, b = c.T8; PgxpCpu.Mult(25, 24, c.HI, c.LO, a, b, true);
            }
        }
        // 0x80045548: sll         $a0, $a0, 3
        {
            uint a = c.A0;
            c.A0 = unchecked(c.A0 << 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 3, c.A0, a);
            }
        }
        // 0x8004554C: mflo        $a1
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
        // 0x80045550: addu        $a0, $a0, $a1
        {
            uint a = c.A0;
            c.A0 = unchecked(c.A0 + c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 5, c.A0, a, c.A1);
            }
        }
        // 0x80045554: andi        $v0, $v0, 0x1F
        {
            uint a = c.V0;
            c.V0 = c.V0 & 0x1Fu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 0x1F, c.V0, a);
            }
        }
        // 0x80045558: mult        $v0, $a0
        var __m1 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = unchecked((uint)__m1);
        c.HI = unchecked((uint)(__m1 >> 32));
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.V0; PgxpCpu.Mult(2, 4, c.HI, c.LO, a, c.A0, true);
            }
        }
        // 0x8004555C: mflo        $t8
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(24, c.T8, c.LO); }
        // 0x80045560: sra         $t8, $t8, 7
        {
            uint a = c.T8;
            c.T8 = (uint)((int)c.T8 >> 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(24, 24, 7, c.T8, a);
            }
        }
        // 0x80045564: addu        $t8, $t8, $at
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 + c.At);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(24, 24, 1, c.T8, a, c.At);
            }
        }
        // 0x80045568: sll         $t8, $t8, 17
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 17);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 17, c.T8, a);
            }
        }
        // 0x8004556C: andi        $a0, $a2, 0xFFFF
        c.A0 = c.A2 & 0xFFFFu;
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A2; PgxpCpu.Andi(4, 6, 0xFFFF, c.A0, a);
            }
        }
        // 0x80045570: or          $a0, $a0, $t8
        {
            uint a = c.A0;
            c.A0 = unchecked(c.A0 | c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(4, 4, 24, c.A0, a, c.T8);
            }
        }
        // 0x80045574: bltz        $a3, .L80045590
        if ((int)c.A3 >= 0)
        {
            // 0x80045578: ctc2        $a0, $0
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 4, c.A0); }
        }
        else
        {
            // 0x80045578: ctc2        $a0, $0
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 4, c.A0); }
            // 0x8004557C: negu        $a3, $a3
            {
                uint b = c.A3, rs = 0u; c.A3 = unchecked(rs - b);
                if (Pgxp.CpuTracking) unsafe
                {
                    uint a = c.A3; PgxpCpu.Sub(7, 0, 7, c.A3, rs, b);
                }
            }
        }
        // 0x80045580: bltz        $a2, .L800455A0
        if ((int)c.A2 >= 0)
        {
            // 0x80045584: move        $t8, $a2
            c.T8 = c.A2;
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A2; PgxpCpu.Move(24, 6, c.T8);
                }
            }
        }
        else
        {
            // 0x80045584: move        $t8, $a2
            c.T8 = c.A2;
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A2; PgxpCpu.Move(24, 6, c.T8);
                }
            }
            // 0x80045588: negu        $t8, $a2
            {
                uint b = c.A2, rs = 0u; c.T8 = unchecked(rs - b);
                if (Pgxp.CpuTracking) unsafe
                {
                    uint a = c.A2; PgxpCpu.Sub(24, 0, 6, c.T8, rs, b);
                }
            }
        }
        // 0x800455A4: rtps        
        Gte.Rtps(12, false);
        // 0x800455A8: subu        $a0, $t8, $a3
        c.A0 = unchecked(c.T8 - c.A3);
        // The rtps above starts a perspective projection of the vertex loaded earlier. The integer
        // work that follows does not depend on its result.
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.T8; PgxpCpu.Sub(4, 24, 7, c.A0, a, c.A3);
            }
        }
        // 0x800455AC: bltz        $a0, .L800455C0
        if ((int)c.A0 >= 0)
        {
            // 0x800455B0: sra         $a0, $a3, 2
            c.A0 = (uint)((int)c.A3 >> 2);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A3; PgxpCpu.Sra(4, 7, 2, c.A0, a);
                }
            }
        }
        else
        {
            // 0x800455B0: sra         $a0, $a3, 2
            c.A0 = (uint)((int)c.A3 >> 2);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A3; PgxpCpu.Sra(4, 7, 2, c.A0, a);
                }
            }
            // 0x800455B4: sra         $a0, $t8, 2
            c.A0 = (uint)((int)c.T8 >> 2);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.T8; PgxpCpu.Sra(4, 24, 2, c.A0, a);
                }
            }
            // 0x800455BC: move        $t8, $a3
            c.T8 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(24, 7, c.T8);
            }
        }
        // 0x800455C8: addu        $t8, $t8, $a0
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 + c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(24, 24, 4, c.T8, a, c.A0);
            }
        }
        // 0x800455CC: addiu       $t8, $t8, -0x1000
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 - 0x1000u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(24, 24, (short)-0x1000, c.T8, a);
            }
        }
        // 0x800455D0: cfc2        $a1, $31
        c.A1 = Gte.ReadControl(31);
        // The coprocessor flag register is read right after rtps. Shifting it left 13 moves flag
        // bit 18 into the sign bit, so the sign test checks that single bit.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        // 0x800455D4: addiu       $a0, $s3, -0x1
        c.A0 = unchecked(c.S3 - 1u);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.S3; PgxpCpu.Addi(4, 19, (short)-1, c.A0, a);
            }
        }
        // 0x800455D8: sll         $a1, $a1, 13
        {
            uint a = c.A1;
            c.A1 = unchecked(c.A1 << 13);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 13, c.A1, a);
            }
        }
        // 0x800455DC: bgez        $a1, .L800456FC
        if ((int)c.A1 < 0)
        {
            // 0x800455E0: lui         $a2, 0x28
            c.A2 = 0x280000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            return;
        }
        else
        {
            // 0x800455E0: lui         $a2, 0x28
            c.A2 = 0x280000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        }
        // 0x800455E4: bnez        $a0, .L80045608
        if (c.A0 == 0u)
        {
            // 0x800455E8: ori         $a2, $a2, 0x8080
            {
                uint a = c.A2;
                c.A2 = unchecked(c.A2 | 0x8080u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(6, 6, 0x8080, c.A2, a);
                }
            }
        }
        else
        {
            // 0x800455E8: ori         $a2, $a2, 0x8080
            {
                uint a = c.A2;
                c.A2 = unchecked(c.A2 | 0x8080u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(6, 6, 0x8080, c.A2, a);
                }
            }
            // 0x800455EC: lui         $a2, 0x28
            c.A2 = 0x280000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            // 0x800455F0: ori         $a2, $a2, 0x2880
            {
                uint a = c.A2;
                c.A2 = unchecked(c.A2 | 0x2880u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(6, 6, 0x2880, c.A2, a);
                }
            }
        }
        // 0x800455F4: bltz        $t8, .L80045654
        if ((int)c.T8 >= 0)
        {
            // 0x800455F8: lw          $a0, 0x64($v1)
            c.A0 = psm.ReadU32(unchecked((uint)(c.V1 + 100)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 100, c.A0); }
            // 0x8004563C: addiu       $a3, $t8, -0x2000
            c.A3 = unchecked(c.T8 - 0x2000u);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.T8; PgxpCpu.Addi(7, 24, (short)-0x2000, c.A3, a);
                }
            }
            // 0x80045640: bgez        $a3, .L80045654
            if ((int)c.A3 >= 0)
            {
                // 0x80045644: sra         $t8, $t8, 1
                {
                    uint a = c.T8;
                    c.T8 = (uint)((int)c.T8 >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(24, 24, 1, c.T8, a);
                    }
                }
                return;
            }
            else
            {
                // 0x80045644: sra         $t8, $t8, 1
                {
                    uint a = c.T8;
                    c.T8 = (uint)((int)c.T8 >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(24, 24, 1, c.T8, a);
                    }
                }
                // 0x80045648: ctc2        $t8, $8
                Gte.Write(8, c.T8);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 24, c.T8); }
                // 0x8004564C: ctc2        $a2, $6
                Gte.Write(6, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 6, c.A2); }
                // 0x80045650: li          $a3, 0x2000
                c.A3 = 0x2000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            // 0x8004566C: subu        $a3, $a3, $t8
            {
                uint a = c.A3;
                c.A3 = unchecked(c.A3 - c.T8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(7, 7, 24, c.A3, a, c.T8);
                }
            }
            // 0x80045670: dpcs
            Gte.Dpcs(12, false);
            // 0x80045674: li          $t9, 0x5460
            c.T9 = 0x5460u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
            // 0x8004567C: mult        $t9, $a3
            var __m2 = (long)(int)c.T9 * (long)(int)c.A3;
            c.LO = unchecked((uint)__m2);
            c.HI = unchecked((uint)(__m2 >> 32));
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.T9; PgxpCpu.Mult(25, 7, c.HI, c.LO, a, c.A3, true);
                }
            }
            // 0x80045680: lw          $t8, 0x104($a0)
            c.T8 = psm.ReadU32(unchecked((uint)(c.A0 + 260)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.A0 + 260, c.T8); }
            // 0x80045684: lw          $t9, 0x108($a0)
            c.T9 = psm.ReadU32(unchecked((uint)(c.A0 + 264)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.A0 + 264, c.T9); }
            // 0x80045688: lw          $a0, 0x10C($a0)
            c.A0 = psm.ReadU32(unchecked((uint)(c.A0 + 268)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 268, c.A0); }
            // 0x8004568C: mflo        $a3
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
            // 0x80045690: cfc2        $a2, $22
            c.A2 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 22, c.A2); }
            // 0x80045694: sra         $a3, $a3, 13
            {
                uint a = c.A3;
                c.A3 = (uint)((int)c.A3 >> 13);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(7, 7, 13, c.A3, a);
                }
            }
        }
        else
        {
            // 0x800455F8: lw          $a0, 0x64($v1)
            c.A0 = psm.ReadU32(unchecked((uint)(c.V1 + 100)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 100, c.A0); }
            // 0x800455FC: lw          $a1, 0x68($v1)
            c.A1 = psm.ReadU32(unchecked((uint)(c.V1 + 104)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 104, c.A1); }
            // 0x80045600: addu        $t8, $s0, $s1
            c.T8 = unchecked(c.S0 + c.S1);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.S0; PgxpCpu.Add(24, 16, 17, c.T8, a, c.S1);
                }
            }
            // 0x80045614: addu        $t8, $t8, $a1
            {
                uint a = c.T8;
                c.T8 = unchecked(c.T8 + c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(24, 24, 5, c.T8, a, c.A1);
                }
            }
            // 0x80045618: andi        $t8, $t8, 0xF
            {
                uint a = c.T8;
                c.T8 = c.T8 & 0xFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(24, 24, 0xF, c.T8, a);
                }
            }
            // 0x8004561C: sll         $t8, $t8, 4
            {
                uint a = c.T8;
                c.T8 = unchecked(c.T8 << 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(24, 24, 4, c.T8, a);
                }
            }
            // 0x80045620: addu        $a0, $a0, $t8
            {
                uint a = c.A0;
                c.A0 = unchecked(c.A0 + c.T8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 24, c.A0, a, c.T8);
                }
            }
            // 0x80045624: lw          $t8, 0x4($a0)
            c.T8 = psm.ReadU32(unchecked(c.A0 + 4u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.A0 + 4, c.T8); }
            // 0x80045628: lw          $t9, 0x8($a0)
            c.T9 = psm.ReadU32(unchecked(c.A0 + 8u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.A0 + 8, c.T9); }
            // 0x8004562C: lw          $a0, 0xC($a0)
            c.A0 = psm.ReadU32(unchecked(c.A0 + 12u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 12, c.A0); }
            // 0x80045630: li          $a3, 0x5460
            c.A3 = 0x5460u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        }
        // 0x80045698: lui         $a1, 0x2E00
        c.A1 = 0x2E000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // 0x8004569C: or          $a1, $a1, $a2
        {
            uint a = c.A1;
            c.A1 = unchecked(c.A1 | c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(5, 5, 6, c.A1, a, c.A2);
            }
        }
        // 0x800456A0: sw          $a1, 0x4($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 4)), c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S7 + 4, c.A1); }
        // 0x800456A4: sw          $t8, 0xC($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 12)), c.T8);
        // The texture words go to offsets 12, 20 and 28, which interleave with the vertex words
        // written later at 8, 16, 24 and 32. Offset 36 receives only the upper half of the third
        // word.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 12, c.T8); }
        // 0x800456A8: sw          $t9, 0x14($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 20)), c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7 + 20, c.T9); }
        // 0x800456AC: sw          $a0, 0x1C($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 28)), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 28, c.A0); }
        // 0x800456B0: srl         $a0, $a0, 16
        {
            uint a = c.A0;
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(4, 4, 16, c.A0, a);
            }
        }
        // 0x800456B4: sw          $a0, 0x24($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 36)), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 36, c.A0); }
        // 0x800456B8: cfc2        $a0, $19
        c.A0 = Gte.Read(19);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 19, c.A0); }
        // 0x800456BC: cfc2        $a1, $14
        c.A1 = Gte.Read(14);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 14, c.A1); }
        // 0x800456C0: addiu       $t8, $a0, -0x90
        c.T8 = unchecked(c.A0 - 0x90u);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Addi(24, 4, (short)-0x90, c.T8, a);
            }
        }
        // 0x800456C4: blez        $t8, .L800456EC
        if ((int)c.T8 <= 0)
        {
            // 0x800456C8: div         $a3, $a0
            { uint num = c.A3, den = c.A0; if (den != 0) { if (num == 0x80000000u && den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)num / (int)den); c.HI = (uint)((int)num % (int)den); } } }
            if (Pgxp.CpuTracking) { PgxpCpu.Div(7, 4, c.HI, c.LO, c.A3, c.A0, true); }
            return;
        }
        else
        {
            // 0x800456C8: div         $a3, $a0
            { uint num = c.A3, den = c.A0; if (den != 0) { if (num == 0x80000000u && den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)num / (int)den); c.HI = (uint)((int)num % (int)den); } } }
            if (Pgxp.CpuTracking) { PgxpCpu.Div(7, 4, c.HI, c.LO, c.A3, c.A0, true); }
        }
        // 0x800456CC: srl         $v0, $a0, 3
        c.V0 = c.A0 >> 3;
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Srl(2, 4, 3, c.V0, a);
            }
        }
        // 0x800456D0: li          $t8, 0x794
        c.T8 = 0x794u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
        // 0x800456D4: subu        $v0, $t8, $v0
        {
            uint b = c.V0;
            c.V0 = unchecked(c.T8 - c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 24, 2, c.V0, c.T8, b);
            }
        }
        // 0x800456D8: bltz        $v0, .L800456E4
        if ((int)c.V0 >= 0)
        {
            // 0x800456DC: sll         $v0, $v0, 2
            {
                uint a = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, a);
                }
            }
        }
        else
        {
            // 0x800456DC: sll         $v0, $v0, 2
            {
                uint a = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, a);
                }
            }
            // 0x800456E0: move        $v0, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // 0x800456E4: addiu       $a2, $v0, -0x1FFC
        c.A2 = unchecked(c.V0 - 0x1FFCu);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.V0; PgxpCpu.Addi(6, 2, (short)-0x1FFC, c.A2, a);
            }
        }
        // 0x800456E8: bgtz        $a2, .L80045708
        if ((int)c.A2 <= 0)
        {
            // 0x800456EC: addu        $v0, $v0, $fp
            {
                uint a = c.V0;
                c.V0 = unchecked(c.V0 + c.FP);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 30, c.V0, a, c.FP);
                }
            }
        }
        else
        {
            // 0x800456EC: addu        $v0, $v0, $fp
            {
                uint a = c.V0;
                c.V0 = unchecked(c.V0 + c.FP);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 30, c.V0, a, c.FP);
                }
            }
            // 0x800456F0: addiu       $v0, $fp, 0x1FFC
            c.V0 = unchecked(c.FP + 0x1FFCu);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.FP; PgxpCpu.Addi(2, 30, (short)0x1FFC, c.V0, a);
                }
            }
        }
        // 0x800456F0: mflo        $a3
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
        // 0x800456F4: srl         $a0, $a1, 16
        c.A0 = c.A1 >> 16;
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Srl(4, 5, 16, c.A0, a);
            }
        }
        // 0x800456F8: andi        $a1, $a1, 0xFFFF
        {
            uint a = c.A1;
            c.A1 = c.A1 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, a);
            }
        }
        // li          $a2, 0xA0
        c.A2 = 0xA0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // 0x800456FC: mult        $a3, $a2
        var __m3 = (long)(int)c.A3 * (long)(int)c.A2;
        c.LO = unchecked((uint)__m3);
        c.HI = unchecked((uint)(__m3 >> 32));
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A3; PgxpCpu.Mult(7, 6, c.HI, c.LO, a, c.A2, true);
            }
        }
        // 0x80045704: subu        $t9, $a1, $a3
        c.T9 = unchecked(c.A1 - c.A3);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Sub(25, 5, 7, c.T9, a, c.A3);
            }
        }
        // 0x80045708: addiu       $a2, $t9, -0x200
        c.A2 = unchecked(c.T9 - 0x200u);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.T9; PgxpCpu.Addi(6, 25, (short)-0x200, c.A2, a);
            }
        }
        // 0x8004570C: bgez        $a2, .L800457E0
        if ((int)c.A2 >= 0)
        {
            // 0x80045710: addu        $a2, $a1, $a3
            c.A2 = unchecked(c.A1 + c.A3);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A1; PgxpCpu.Add(6, 5, 7, c.A2, a, c.A3);
                }
            }
            return;
        }
        else
        {
            // 0x80045710: addu        $a2, $a1, $a3
            c.A2 = unchecked(c.A1 + c.A3);
            if (Pgxp.CpuTracking)
            {
                unsafe
                {
                    uint a = c.A1; PgxpCpu.Add(6, 5, 7, c.A2, a, c.A3);
                }
            }
        }
        // 0x80045714: bltzl       $a2, .L80045998 +0x4
        if ((int)c.A2 < 0)
        {
            return;
        }
        // 0x80045718: mflo        $a2
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
        // 0x8004571C: sra         $a2, $a2, 8
        {
            uint a = c.A2;
            c.A2 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 6, 8, c.A2, a);
            }
        }
        // 0x80045720: subu        $t8, $a0, $a2
        c.T8 = unchecked(c.A0 - c.A2);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Sub(24, 4, 6, c.T8, a, c.A2);
            }
        }
        // 0x80045724: sll         $t8, $t8, 16
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 16, c.T8, a);
            }
        }
        // 0x80045728: andi        $t9, $t9, 0xFFFF
        {
            uint a = c.T9;
            c.T9 = c.T9 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 25, 0xFFFF, c.T9, a);
            }
        }
        // 0x8004572C: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045730: sw          $t8, 0x8($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 8)), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 8, c.T8); }
        // 0x80045734: subu        $t8, $a0, $a2
        c.T8 = unchecked(c.A0 - c.A2);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Sub(24, 4, 6, c.T8, a, c.A2);
            }
        }
        // 0x80045738: addu        $t9, $a1, $a3
        c.T9 = unchecked(c.A1 + c.A3);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Add(25, 5, 7, c.T9, a, c.A3);
            }
        }
        // 0x8004573C: sll         $t8, $t8, 16
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 16, c.T8, a);
            }
        }
        // 0x80045740: andi        $t9, $t9, 0xFFFF
        {
            uint a = c.T9;
            c.T9 = c.T9 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 25, 0xFFFF, c.T9, a);
            }
        }
        // 0x80045744: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045748: sw          $t8, 0x10($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 16)), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 16, c.T8); }
        // 0x8004574C: addu        $t8, $a0, $a2
        c.T8 = unchecked(c.A0 + c.A2);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Add(24, 4, 6, c.T8, a, c.A2);
            }
        }
        // 0x80045750: subu        $t9, $a1, $a3
        c.T9 = unchecked(c.A1 - c.A3);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Sub(25, 5, 7, c.T9, a, c.A3);
            }
        }
        // 0x80045754: sll         $t8, $t8, 16
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 16, c.T8, a);
            }
        }
        // 0x80045758: andi        $t9, $t9, 0xFFFF
        {
            uint a = c.T9;
            c.T9 = c.T9 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 25, 0xFFFF, c.T9, a);
            }
        }
        // 0x8004575C: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045760: sw          $t8, 0x18($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 24)), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 24, c.T8); }
        // 0x80045764: addu        $t8, $a0, $a2
        c.T8 = unchecked(c.A0 + c.A2);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A0; PgxpCpu.Add(24, 4, 6, c.T8, a, c.A2);
            }
        }
        // 0x80045768: addu        $t9, $a1, $a3
        c.T9 = unchecked(c.A1 + c.A3);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.A1; PgxpCpu.Add(25, 5, 7, c.T9, a, c.A3);
            }
        }
        // 0x8004576C: sll         $t8, $t8, 16
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 16, c.T8, a);
            }
        }
        // 0x80045770: andi        $t9, $t9, 0xFFFF
        {
            uint a = c.T9;
            c.T9 = c.T9 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 25, 0xFFFF, c.T9, a);
            }
        }
        // 0x80045774: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045778: sw          $t8, 0x20($s7)
        psm.WriteU32(unchecked((uint)(c.S7 + 32)), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 32, c.T8); }
        // 0x8004577C: cfc2        $a0, $22
        c.A0 = Gte.Read(22);
        // This re-reads the colour register. a0 is not used again before the routine ends.
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 22, c.A0); }
        // 0x80045780: lw          $t8, 0x20($v0)
        c.T8 = psm.ReadU32(unchecked(c.V0 + 32u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32, c.T8); }
        // 0x80045784: nop
        // 0x80045788: sll         $a1, $s7, 8
        c.A1 = unchecked(c.S7 << 8);
        if (Pgxp.CpuTracking)
        {
            unsafe
            {
                uint a = c.S7; PgxpCpu.Sll(5, 23, 8, c.A1, a);
            }
        }
        // 0x8004578C: lui         $t9, 0x900
        c.T9 = 0x9000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        // 0x80045790: or          $t8, $t8, $t9
        {
            uint a = c.T8;
            c.T8 = unchecked(c.T8 | c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, a, c.T9);
            }
        }
        // 0x80045794: sw          $t8, 0x0($s7)
        psm.WriteU32(unchecked((uint)(c.S7)), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
        // 0x80045798: srl         $a1, $a1, 8
        {
            uint a = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, a);
            }
        }
        // 0x8004579C: sw          $a1, 0x20($v0)
        psm.WriteU32(unchecked((uint)(c.V0 + 32)), c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32, c.A1); }
        // 0x800457A0: nop
        // 0x800457A4: addiu       $s7, $s7, 0x28
        {
            // s7 advances by 40 bytes, the header word plus nine data words, so the next packet
            // starts just after this one. The early returns leave s7 unchanged.
            uint a = c.S7;
            c.S7 = unchecked(c.S7 + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, (short)40, c.S7, a);
            }
        }
        // 0x800457D8: jr          $ra
        // 0x800457DC: nop
        return;
    }
}
