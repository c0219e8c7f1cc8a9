using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002AF70(CpuContext c, IMemory m)
        {
            // The memory passed in must be a PSMemory; the cast throws for any other IMemory.
            PSMemory ps = (PSMemory)m;
            uint _t;
            uint _p;
            // addiu         $sp, $sp, -0x70
            _t = c.SP; c.SP = c.SP - 112;
            // Every register or memory step is paired with a PgxpCpu call carrying the same
            // register numbers and values. Keep each pair together when editing, or the tracked
            // state drifts from the real registers.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, _t);
            // sw            $fp, 0x68($sp)
            ps.WriteU32(c.SP + 0x68, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x68, c.FP);
            // or            $fp, $a0, $zero
            c.FP = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
            // sw            $s7, 0x64($sp)
            ps.WriteU32(c.SP + 0x64, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x64, c.S7);
            // or            $s7, $a1, $zero
            c.S7 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
            // sw            $s5, 0x5c($sp)
            ps.WriteU32(c.SP + 0x5C, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x5C, c.S5);
            // or            $s5, $a3, $zero
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            // sw            $ra, 0x6c($sp)
            ps.WriteU32(c.SP + 0x6C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x6C, c.RA);
            // sw            $s6, 0x60($sp)
            ps.WriteU32(c.SP + 0x60, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x60, c.S6);
            // sw            $s4, 0x58($sp)
            ps.WriteU32(c.SP + 0x58, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x58, c.S4);
            // sw            $s3, 0x54($sp)
            ps.WriteU32(c.SP + 0x54, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x54, c.S3);
            // sw            $s2, 0x50($sp)
            ps.WriteU32(c.SP + 0x50, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x50, c.S2);
            // sw            $s1, 0x4c($sp)
            ps.WriteU32(c.SP + 0x4C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x4C, c.S1);
            // sw            $s0, 0x48($sp)
            ps.WriteU32(c.SP + 0x48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x48, c.S0);
            // sw            $zero, 0x1050($s7)
            ps.WriteU32(c.S7 + 0x1050, 0x00000000U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 0x1050, 0x00000000U);
            // lw            $a0, 0x0($s5)
            c.A0 = ps.ReadU32(c.S5 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x0, c.A0);
            // bltz          $a0, lbl_8002AFF0
            if ((int)c.A0 < 0)
            {
                // or            $s6, $a2, $zero
                c.S6 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
                // lui           $v1, 0x51eb
                c.V1 = 0x51EB0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // ori           $v1, $v1, 0x851f
                _p = c.V1;
                c.V1 = c.V1 | 0x0000851F;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 34079, c.V1, _p);
                // subu          $v0, $zero, $a0
                c.V0 = (uint)(unchecked((int)0x00000000U - (int)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, 0x00000000U, c.A0);
                // mult          $v0, $v1
                {
                    // The 64-bit product keeps the full result. Only the high word (HI) is used
                    // afterward, and shifting it right finishes the scaling.
                    long _l = (long)(int)c.V0*(long)(int)c.V1;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3, c.HI,c.LO, c.V0,c.V1, true);
                }
                // sra           $v0, $v0, 31
                _p = c.V0;
                // For a negated input, V0 is 0 unless the input was int.MinValue, whose negation
                // stays negative. Subtracting it later then changes nothing in the usual case.
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _p);
            }
            else
            {
                // or            $s6, $a2, $zero
                c.S6 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
                // lui           $v0, 0x51eb
                c.V0 = 0x51EB0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // ori           $v0, $v0, 0x851f
                _p = c.V0;
                c.V0 = c.V0 | 0x0000851F;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34079, c.V0, _p);
                // mult          $a0, $v0
                {
                    long _l = (long)(int)c.A0*(long)(int)c.V0;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4,2, c.HI,c.LO, c.A0,c.V0, true);
                }
                // sra           $v0, $a0, 31
                c.V0 = (uint)((int)c.A0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
            }
            // mfhi          $t2
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            // sra           $v1, $t2, 13
            c.V1 = (uint)((int)c.T2 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 13, c.V1, c.T2);
            // lw            $a0, 0x8($s5)
            c.A0 = ps.ReadU32(c.S5 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x8, c.A0);
            // bltz          $a0, lbl_8002B080
            if ((int)c.A0 < 0)
            {
                // subu          $a2, $v1, $v0
                c.A2 = (uint)(unchecked((int)c.V1 - (int)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
                // lui           $v1, 0x51eb
                c.V1 = 0x51EB0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // ori           $v1, $v1, 0x851f
                _p = c.V1;
                c.V1 = c.V1 | 0x0000851F;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 34079, c.V1, _p);
                // subu          $v0, $zero, $a0
                c.V0 = (uint)(unchecked((int)0x00000000U - (int)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, 0x00000000U, c.A0);
                // mult          $v0, $v1
                {
                    long _l = (long)(int)c.V0*(long)(int)c.V1;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3, c.HI,c.LO, c.V0,c.V1, true);
                }
                // sra           $v0, $v0, 31
                _p = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _p);
            }
            else
            {
                // subu          $a2, $v1, $v0
                c.A2 = (uint)(unchecked((int)c.V1 - (int)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
                // lui           $v0, 0x51eb
                c.V0 = 0x51EB0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // ori           $v0, $v0, 0x851f
                _p = c.V0;
                c.V0 = c.V0 | 0x0000851F;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34079, c.V0, _p);
                // mult          $a0, $v0
                {
                    long _l = (long)(int)c.A0*(long)(int)c.V0;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4,2, c.HI,c.LO, c.A0,c.V0, true);
                }
                // sra           $v0, $a0, 31
                c.V0 = (uint)((int)c.A0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
            }
            // mfhi          $t2
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            // sra           $v1, $t2, 13
            c.V1 = (uint)((int)c.T2 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 13, c.V1, c.T2);
            // lw            $a0, 0x4($s5)
            c.A0 = ps.ReadU32(c.S5 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x4, c.A0);
            // bltz          $a0, lbl_8002B110
            if ((int)c.A0 < 0)
            {
                // subu          $a1, $v1, $v0
                c.A1 = (uint)(unchecked((int)c.V1 - (int)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, c.V1, c.V0);
                // lui           $v1, 0x1b4e
                c.V1 = 0x1B4E0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // ori           $v1, $v1, 0x81b5
                _p = c.V1;
                c.V1 = c.V1 | 0x000081B5;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 33205, c.V1, _p);
                // subu          $v0, $zero, $a0
                c.V0 = (uint)(unchecked((int)0x00000000U - (int)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, 0x00000000U, c.A0);
                // mult          $v0, $v1
                {
                    long _l = (long)(int)c.V0*(long)(int)c.V1;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3, c.HI,c.LO, c.V0,c.V1, true);
                }
                // sra           $v0, $v0, 31
                _p = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _p);
            }
            else
            {
                // subu          $a1, $v1, $v0
                c.A1 = (uint)(unchecked((int)c.V1 - (int)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, c.V1, c.V0);
                // lui           $v0, 0x1b4e
                c.V0 = 0x1B4E0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // ori           $v0, $v0, 0x81b5
                _p = c.V0;
                c.V0 = c.V0 | 0x000081B5;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 33205, c.V0, _p);
                // mult          $a0, $v0
                {
                    long _l = (long)(int)c.A0*(long)(int)c.V0;
                    c.LO = (uint)_l;
                    c.HI = (uint)(_l >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4,2, c.HI,c.LO, c.A0,c.V0, true);
                }
                // sra           $v0, $a0, 31
                c.V0 = (uint)((int)c.A0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
            }
            // mfhi          $t2
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            // sra           $v1, $t2, 14
            c.V1 = (uint)((int)c.T2 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 14, c.V1, c.T2);
            // subu          $v1, $v1, $v0
            _p = c.V1;
            c.V1 = (uint)(unchecked((int)c.V1 - (int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _p, c.V0);
            // or            $s0, $a2, $zero
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // slt           $v0, $s0, $v1
            c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
            // beql          $v0, $zero, lbl_8002B194
            if (c.V0 == 0)
            {
                // slt           $v0, $s0, $a1
                c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 5, c.V0, c.S0, c.A1);
            }
            else
            {
                // slt           $v0, $s0, $a1
                c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 5, c.V0, c.S0, c.A1);
                // or            $s0, $v1, $zero
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                // slt           $v0, $s0, $a1
                c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 5, c.V0, c.S0, c.A1);
            }
            // bnel          $v0, $zero, lbl_8002B1B0
            if (c.V0 == 0)
            {
                // addiu         $s0, $s0, 0x1
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
            }
            else
            {
                // addiu         $s0, $s0, 0x1
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
                // or            $s0, $a1, $zero
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                // addiu         $s0, $s0, 0x1
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
            }
            // ori           $a1, $zero, 0x2
            c.A1 = 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // addiu         $v0, $sp, 0x40
            _t = c.SP; c.V0 = c.SP + (0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 64, c.V0, _t);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // sw            $zero, 0x0($v0)
                ps.WriteU32(c.V0, 0x00000000U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000U);
                // addiu         $a1, $a1, -0x1
                _t = c.A1; c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-1), c.A1, _t);
                // bltz          $a1, lbl_8002B1F4
                if ((int)c.A1 < 0)
                {
                    break;
                }
                // addiu         $v0, $v0, -0x4
                _t = c.V0; c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, _t);
            }
            // addiu         $v0, $v0, -0x4
            _t = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, _t);
            // blez          $s0, lbl_8002B2C0
            if ((int)c.S0 <= 0)
            {
                // ori           $s1, $zero, 0x1
                c.S1 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            else
            {
                // ori           $s1, $zero, 0x1
                c.S1 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                // addiu         $s4, $sp, 0x18
                _t = c.SP; c.S4 = c.SP + (0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 24, c.S4, _t);
                // addiu         $s3, $sp, 0x38
                _t = c.SP; c.S3 = c.SP + (0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 56, c.S3, _t);
                // addiu         $s2, $sp, 0x28
                _t = c.SP; c.S2 = c.SP + (0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 40, c.S2, _t);
                // or            $t0, $zero, $zero
                c.T0 = 0x00000000U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                // S1 runs from 1 to S0 inclusive, so the last step reaches the full position.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // or            $a1, $t0, $zero
                    c.A1 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                    // or            $a0, $s3, $zero
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    // or            $a3, $s4, $zero
                    c.A3 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                    // or            $a2, $s5, $zero
                    c.A2 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                    // sll           $v0, $s1, 8
                    c.V0 = c.S1 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 8, c.V0, c.S1);
                    // div           $zero, $v0, $s0
                    {
                        uint _den = c.S0;
                        uint _num = c.V0;
                        // A zero divisor leaves LO and HI unchanged. The checks that follow raise
                        // the break the same way the processor's trap sequence does.
                        if (_den != 0) {
                            // int.MinValue / -1 overflows in C#, so the hardware result is set
                            // directly here.
                            if (_num == 0x80000000u && _den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_num / (int)_den); c.HI = (uint)((int)_num % (int)_den); }
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Div(2,16, c.HI,c.LO, c.V0,c.S0, true);
                    }
                    // bne           $s0, $zero, lbl_8002B268
                    if (c.S0 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    // addiu         $at, $zero, -0x1
                    c.At = 0xFFFFFFFFU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    // bne           $s0, $at, lbl_8002B25C
                    if (c.S0 != c.At)
                    {
                        // lui           $at, 0x8000
                        c.At = 0x80000000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    }
                    else
                    {
                        // lui           $at, 0x8000
                        c.At = 0x80000000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // bne           $v0, $at, lbl_8002B268
                        if (c.V0 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    // mflo          $t1
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    // This runs for each of the three components, with A1 starting at 0. Each part
                    // is scaled as (pos[i] * T1) >> 8, and the difference from the previous value
                    // is stored as the delta. The new value then becomes the previous one.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // lw            $v0, 0x0($a2)
                        c.V0 = ps.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        // mult          $v0, $t1
                        {
                            long _l = (long)(int)c.V0*(long)(int)c.T1;
                            c.LO = (uint)_l;
                            c.HI = (uint)(_l >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,9, c.HI,c.LO, c.V0,c.T1, true);
                        }
                        // addiu         $a2, $a2, 0x4
                        _t = c.A2; c.A2 = c.A2 + (0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, _t);
                        // addiu         $a1, $a1, 0x1
                        _t = c.A1; c.A1 = c.A1 + (0x1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _t);
                        // lw            $v0, 0x0($a0)
                        c.V0 = ps.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        // mflo          $t2
                        c.T2 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                        // sra           $v1, $t2, 8
                        c.V1 = (uint)((int)c.T2 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 8, c.V1, c.T2);
                        // subu          $v0, $v1, $v0
                        _p = c.V0;
                        c.V0 = (uint)(unchecked((int)c.V1 - (int)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, _p);
                        // or            $t0, $t0, $v0
                        _p = c.T0;
                        // Any delta that is not zero makes T0 non-zero, and that is the condition
                        // for calling the helper.
                        c.T0 = c.T0 | c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 2, c.T0, _p, c.V0);
                        // sw            $v0, 0x0($a3)
                        ps.WriteU32(c.A3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                        // sw            $v1, 0x0($a0)
                        ps.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        // addiu         $a0, $a0, 0x4
                        _t = c.A0; c.A0 = c.A0 + (0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
                        // slti          $v0, $a1, 0x3
                        c.V0 = (int)c.A1 < 3 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 3, c.V0, c.A1);
                        // bnel          $v0, $zero, lbl_8002B268
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        // addiu         $a3, $a3, 0x4
                        _t = c.A3; c.A3 = c.A3 + (0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _t);
                    }
                    // addiu         $a3, $a3, 0x4
                    _t = c.A3; c.A3 = c.A3 + (0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _t);
                    // beql          $t0, $zero, lbl_8002B2B4
                    if (c.T0 == 0)
                    {
                        // or            $a2, $s6, $zero
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    }
                    else
                    {
                        // or            $a2, $s6, $zero
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                        // sw            $s2, 0x10($sp)
                        ps.WriteU32(c.SP + 0x10, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
                        // or            $a0, $fp, $zero
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                        // or            $a1, $s7, $zero
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                        // addiu         $a3, $sp, 0x18
                        _t = c.SP; c.A3 = c.SP + (0x18);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 24, c.A3, _t);
                        // jal           FUN_8002CEA8
                        c.RA = 0x8002B164;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002CEA8(c, m);
                        // or            $a1, $zero, $zero
                        c.A1 = 0x00000000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // or            $a0, $s6, $zero
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        // or            $v1, $s2, $zero
                        c.V1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
                        // This copies the three words the helper left at sp+0x28 into the third
                        // argument's buffer after every call.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // lw            $v0, 0x0($v1)
                            c.V0 = ps.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // addiu         $v1, $v1, 0x4
                            _t = c.V1; c.V1 = c.V1 + (0x4);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, _t);
                            // addiu         $a1, $a1, 0x1
                            _t = c.A1; c.A1 = c.A1 + (0x1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _t);
                            // sw            $v0, 0x0($a0)
                            ps.WriteU32(c.A0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                            // slti          $v0, $a1, 0x3
                            c.V0 = (int)c.A1 < 3 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 3, c.V0, c.A1);
                            // bnel          $v0, $zero, lbl_8002B2E8
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            // addiu         $a0, $a0, 0x4
                            _t = c.A0; c.A0 = c.A0 + (0x4);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
                        }
                        // addiu         $a0, $a0, 0x4
                        _t = c.A0; c.A0 = c.A0 + (0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
                    }
                    // addiu         $s1, $s1, 0x1
                    _t = c.S1; c.S1 = c.S1 + (0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _t);
                    // slt           $v0, $s0, $s1
                    c.V0 = ((int)c.S0 < (int)c.S1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, c.S0, c.S1);
                    // beq           $v0, $zero, lbl_8002B224
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    // or            $t0, $zero, $zero
                    c.T0 = 0x00000000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                }
                // or            $t0, $zero, $zero
                c.T0 = 0x00000000U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            }
            // lw            $ra, 0x6c($sp)
            c.RA = ps.ReadU32(c.SP + 0x6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x6C, c.RA);
            // lw            $fp, 0x68($sp)
            c.FP = ps.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x68, c.FP);
            // lw            $s7, 0x64($sp)
            c.S7 = ps.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x64, c.S7);
            // lw            $s6, 0x60($sp)
            c.S6 = ps.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x60, c.S6);
            // lw            $s5, 0x5c($sp)
            c.S5 = ps.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x5C, c.S5);
            // lw            $s4, 0x58($sp)
            c.S4 = ps.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x58, c.S4);
            // lw            $s3, 0x54($sp)
            c.S3 = ps.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x54, c.S3);
            // lw            $s2, 0x50($sp)
            c.S2 = ps.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x50, c.S2);
            // lw            $s1, 0x4c($sp)
            c.S1 = ps.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x4C, c.S1);
            // lw            $s0, 0x48($sp)
            c.S0 = ps.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x48, c.S0);
            // addiu         $sp, $sp, 0x70
            _t = c.SP; c.SP = c.SP + (112);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)112), c.SP, _t);
            return;
        }
    }
}
