using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        //0x8001F220
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _spu_note2pitch_spyro(CpuContext c, IMemory m)
        {
            // Arguments: A0 and A1 are the note and fine tune to convert, and A2 and A3 are the
            // base note and base fine tune. Each value is cut to 16 bits before use. The result is
            // returned in V0.
            var memory = (PSMemory)m;
            uint _tmp_sp = c.SP;
            // addiu $sp, $sp, NEG(0x10)
            c.SP = c.SP - (uint)(int)16;
            // Reserves a 16-byte frame. Only the word at SP+8 is used, to hold the running product
            // across the loop.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-16,c.SP,_tmp_sp);
            // andi $a0, $a0, 0xFFFF
            var _tmp_0 = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4,4,0xFFFF,c.A0,_tmp_0);
            // sll $a0, $a0, 7
            var _tmp_1 = c.A0;
            // Packs the note as note*128 + fine, so one semitone is 128 units and one octave is
            // 1536 units.
            c.A0 = c.A0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4,7,c.A0,_tmp_1);
            // andi $a1, $a1, 0xFFFF
            var _tmp_2 = c.A1;
            c.A1 = c.A1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5,5,0xFFFF,c.A1,_tmp_2);
            // addu $a0, $a0, $a1
            var _tmp_3 = c.A0;
            var _tmp_4 = c.A1;
            c.A0 = _tmp_3 + _tmp_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,5,c.A0,_tmp_3,_tmp_4);
            // andi $a2, $a2, 0xFFFF
            var _tmp_5 = c.A2;
            c.A2 = c.A2 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6,6,0xFFFF,c.A2,_tmp_5);
            // sll $a2, $a2, 7
            var _tmp_6 = c.A2;
            c.A2 = c.A2 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6,6,7,c.A2,_tmp_6);
            // andi $a3, $a3, 0xFFFF
            var _tmp_7 = c.A3;
            c.A3 = c.A3 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7,7,0xFFFF,c.A3,_tmp_7);
            // addu $a2, $a2, $a3
            var _tmp_8 = c.A2;
            var _tmp_9 = c.A3;
            c.A2 = _tmp_8 + _tmp_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6,6,7,c.A2,_tmp_8,_tmp_9);
            // subu $a2, $a2, $a0
            var _tmp_10 = c.A2;
            var _tmp_11 = c.A0;
            // Distance from the base: base minus note, in 1/128-semitone units. A negative value
            // means the note is above the base.
            c.A2 = _tmp_10 - _tmp_11;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6,6,4,c.A2,_tmp_10,_tmp_11);
            // bgez $a2, L_8001F250
            if ((int)(c.A2) >= 0) {
                // move $a1, $a2
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,6,c.A1);
            } else {
            // move $a1, $a2
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,6,c.A1);
            // subu $a1, $zero, $a2
            var _tmp_12 = 0u;
            var _tmp_13 = c.A2;
            // A1 holds the absolute distance, so the octave split below works on a non-negative
            // number.
            c.A1 = _tmp_12 - _tmp_13;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5,0,6,c.A1,_tmp_12,_tmp_13);
            }
            // lui $v0, 0x2AAA
            c.V0 = 715784192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            // ori $v0, $v0, 0xAAAB
            var _tmp_14 = c.V0;
            c.V0 = c.V0 | 0xAAAB;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,0xAAAB,c.V0,_tmp_14);
            // mult $a1, $v0
            var _tmp_15 = c.A1;
            var _tmp_16 = c.V0;
            // Multiplying by 0x2AAAAAAB and keeping HI gives about x/6. Shifting right by 8 then
            // gives x/1536, the number of whole octaves. For example, 3200 gives 2.
            long _prod_0 = (long)(int)_tmp_15 * (long)(int)_tmp_16;
            c.LO = (uint)_prod_0;
            c.HI = (uint)(_prod_0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5,2,c.HI,c.LO,_tmp_15,_tmp_16,true);
            // sra $v0, $a1, 31
            var _tmp_17 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2,5,31,c.V0,_tmp_17);
            // mfhi $t1
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9,c.T1,c.HI);
            // sra $v1, $t1, 8
            var _tmp_18 = c.T1;
            c.V1 = (uint)((int)c.T1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3,9,8,c.V1,_tmp_18);
            // subu $v1, $v1, $v0
            var _tmp_19 = c.V1;
            var _tmp_20 = c.V0;
            // Subtracting the sign word is the usual correction for signed division by multiply.
            // A1 is non-negative here, so the sign word is 0.
            c.V1 = _tmp_19 - _tmp_20;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3,3,2,c.V1,_tmp_19,_tmp_20);
            // move $a0, $v1
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,3,c.A0);
            // sll $v0, $a0, 1
            var _tmp_21 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,4,1,c.V0,_tmp_21);
            // addu $v0, $v0, $a0
            var _tmp_22 = c.V0;
            var _tmp_23 = c.A0;
            c.V0 = _tmp_22 + _tmp_23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,_tmp_22,_tmp_23);
            // sll $v0, $v0, 9
            var _tmp_24 = c.V0;
            // octaves*3*512 = octaves*1536, the part of the distance covered by whole octaves.
            c.V0 = c.V0 << 9;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,9,c.V0,_tmp_24);
            // bltz $a2, L_8001F2AC
            if ((int)(c.A2) < 0) {
                // subu $v1, $a1, $v0
                var _tmp_25 = c.A1;
                var _tmp_26 = c.V0;
                // This branch handles a distance below zero. V1 is the remainder within the
                // octave.
                c.V1 = _tmp_25 - _tmp_26;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3,5,2,c.V1,_tmp_25,_tmp_26);
                // beq $v1, $zero, L_8001F2C0
                if (c.V1 == 0) {
                    // lui $v0, 0x600
                    c.V0 = 1536;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                } else {
                // lui $v0, 0x600
                c.V0 = 1536;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                // addiu $a0, $a0, 0x1
                var _tmp_31 = c.A0;
                c.A0 = c.A0 + (uint)(int)1;
                // A nonzero remainder is rounded up to the next octave, and the remainder is
                // flipped to 1536 minus remainder. The steps below then always scale upward from a
                // lower base. For example, a remainder of 200 becomes one extra octave and 1336.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,1,c.A0,_tmp_31);
                // subu $v1, $v0, $v1
                var _tmp_32 = c.V0;
                var _tmp_33 = c.V1;
                c.V1 = _tmp_32 - _tmp_33;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3,2,3,c.V1,_tmp_32,_tmp_33);
                }
                // lui $v0, 0x1
                c.V0 = 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                // srav $v0, $v0, $a0
                var _tmp_34 = c.A0;
                var _tmp_35 = c.V0;
                // The base step 4096 is halved once per octave. The shift count is masked to 5
                // bits, so 13 or more octaves leave 0.
                c.V0 = (uint)((int)_tmp_35 >> (int)(_tmp_34 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,(int)(_tmp_34 & 31),c.V0,_tmp_35);
            } else {
            // subu $v1, $a1, $v0
            var _tmp_27 = c.A1;
            var _tmp_28 = c.V0;
            c.V1 = _tmp_27 - _tmp_28;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3,5,2,c.V1,_tmp_27,_tmp_28);
            // lui $v0, 0x1
            c.V0 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            // sllv $v0, $v0, $a0
            var _tmp_29 = c.A0;
            var _tmp_30 = c.V0;
            // When the distance is zero or above, the base step 4096 is doubled once per octave.
            // The shift count is masked to 5 bits.
            c.V0 = _tmp_30 << (int)(_tmp_29 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,(int)(_tmp_29 & 31),c.V0,_tmp_30);
            }
            // andi $a2, $v0, 0xFFFF
            var _tmp_36 = c.V0;
            // Only the low 16 bits of the scaled base are kept. A shift to 65536 or more wraps
            // here, so 4 octaves gives 0.
            c.A2 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6,2,0xFFFF,c.A2,_tmp_36);
            // li $a0, 0x103B
            c.A0 = 4155;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
            // mult $a2, $a0
            var _tmp_38 = c.A2;
            var _tmp_39 = c.A0;
            long _prod_1 = (long)(int)_tmp_38 * (long)(int)_tmp_39;
            c.LO = (uint)_prod_1;
            c.HI = (uint)(_prod_1 >> 32);
            // LO = base*4155, the value one step above the base. It is used if there are no whole
            // steps.
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6,4,c.HI,c.LO,_tmp_38,_tmp_39,true);
            // sll $a3, $a2, 12
            var _tmp_40 = c.A2;
            // A3 = base<<12, the value at zero steps, scaled by 4096.
            c.A3 = c.A2 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7,6,12,c.A3,_tmp_40);
            // move $a1, $zero
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,c.A1);
            // bgez $v1, L_8001F308
            if ((int)(c.V1) >= 0) {
                // move $v0, $v1
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
            } else {
            // move $v0, $v1
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
            // subu $v0, $zero, $v0
            var _tmp_41 = 0u;
            var _tmp_42 = c.V0;
            c.V0 = _tmp_41 - _tmp_42;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,_tmp_41,_tmp_42);
            }
            // srl $v1, $v0, 5
            var _tmp_43 = c.V0;
            // V1 is the number of whole 32-unit steps (quarter semitones) in the remainder. T0 is
            // the 0..31 fraction left over, used for interpolation. For example, 1336 gives 41
            // steps and 24 left over.
            c.V1 = c.V0 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3,2,5,c.V1,_tmp_43);
            // andi $t0, $v0, 0x1F
            var _tmp_44 = c.V0;
            c.T0 = c.V0 & 0x1F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8,2,0x1F,c.T0,_tmp_44);
            // mflo $t1
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9,c.T1,c.LO);
            // beq $v1, $zero, L_8001F37C
            if (c.V1 == 0) {
                // sw $t1, 0x8($sp)
                memory.WriteU32(c.SP + (uint)(int)8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP + (uint)(int)8,c.T1);
            } else {
            // sw $t1, 0x8($sp)
            memory.WriteU32(c.SP + (uint)(int)8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP + (uint)(int)8,c.T1);
            // mult $a2, $a0
            var _tmp_45 = c.A2;
            var _tmp_46 = c.A0;
            long _prod_2 = (long)(int)_tmp_45 * (long)(int)_tmp_46;
            c.LO = (uint)_prod_2;
            c.HI = (uint)(_prod_2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6,4,c.HI,c.LO,_tmp_45,_tmp_46,true);
            // Each pass raises the factor in A0 by one more step. It also keeps A3 = base*factor^k
            // and LO = base*factor^(k+1), so the two stay one step apart.
            while (true) {
                Interrupts.Poll(c,m);
                // sll $v0, $a0, 6
                var _tmp_47 = c.A0;
                c.V0 = c.A0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,4,6,c.V0,_tmp_47);
                // addu $v0, $v0, $a0
                var _tmp_48 = c.V0;
                var _tmp_49 = c.A0;
                c.V0 = _tmp_48 + _tmp_49;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,_tmp_48,_tmp_49);
                // sll $v0, $v0, 4
                var _tmp_50 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,4,c.V0,_tmp_50);
                // subu $v0, $v0, $a0
                var _tmp_51 = c.V0;
                var _tmp_52 = c.A0;
                c.V0 = _tmp_51 - _tmp_52;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,4,c.V0,_tmp_51,_tmp_52);
                // sll $v0, $v0, 2
                var _tmp_53 = c.V0;
                c.V0 = c.V0 << 2;
                // Computes 4156*A0 with shifts and adds: ((A0*65*16 - A0)*4). One more A0 is
                // subtracted on the next line, giving 4155*A0.
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0,_tmp_53);
                // mflo $a3
                c.A3 = c.LO;
                // A3 takes the product from before this pass's multiply, so it stays one step
                // behind LO.
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7,c.A3,c.LO);
                // subu $a0, $v0, $a0
                var _tmp_54 = c.V0;
                var _tmp_55 = c.A0;
                c.A0 = _tmp_54 - _tmp_55;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4,2,4,c.A0,_tmp_54,_tmp_55);
                // srl $a0, $a0, 12
                var _tmp_56 = c.A0;
                // The new factor is A0*4155 >> 12. It is truncated each pass, so long runs drift
                // slightly low.
                c.A0 = c.A0 >> 12;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4,4,12,c.A0,_tmp_56);
                // mult $a2, $a0
                var _tmp_57 = c.A2;
                var _tmp_58 = c.A0;
                long _prod_3 = (long)(int)_tmp_57 * (long)(int)_tmp_58;
                c.LO = (uint)_prod_3;
                c.HI = (uint)(_prod_3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6,4,c.HI,c.LO,_tmp_57,_tmp_58,true);
                // addiu $a1, $a1, 0x1
                var _tmp_59 = c.A1;
                c.A1 = c.A1 + (uint)(int)1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,1,c.A1,_tmp_59);
                // slt $v0, $a1, $v1
                var _tmp_60 = c.A1;
                var _tmp_61 = c.V1;
                // The loop runs until the counter reaches the step count V1. At least one pass
                // always happens on this path.
                c.V0 = ((int)_tmp_60 < (int)_tmp_61) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2,5,3,c.V0,_tmp_60,_tmp_61);
                // mflo $t1
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9,c.T1,c.LO);
                // bnez $v0, L_8001F340
                if (c.V0 == 0) {
                    break;
                }
                // sw $t1, 0x8($sp)
                memory.WriteU32(c.SP + (uint)(int)8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP + (uint)(int)8,c.T1);
            }
            // sw $t1, 0x8($sp)
            memory.WriteU32(c.SP + (uint)(int)8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP + (uint)(int)8,c.T1);
            }
            // lw $t1, 0x8($sp)
            c.T1 = memory.ReadU32(c.SP + (uint)(int)8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9,c.SP + (uint)(int)8,c.T1);
            // subu $v0, $t1, $a3
            var _tmp_62 = c.T1;
            var _tmp_63 = c.A3;
            c.V0 = _tmp_62 - _tmp_63;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,9,7,c.V0,_tmp_62,_tmp_63);
            // srl $v0, $v0, 5
            var _tmp_64 = c.V0;
            // The gap between the two neighbouring steps, divided by 32. The gap is split into 32
            // parts.
            c.V0 = c.V0 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,5,c.V0,_tmp_64);
            // mult $v0, $t0
            var _tmp_65 = c.V0;
            var _tmp_66 = c.T0;
            long _prod_4 = (long)(int)_tmp_65 * (long)(int)_tmp_66;
            c.LO = (uint)_prod_4;
            c.HI = (uint)(_prod_4 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,8,c.HI,c.LO,_tmp_65,_tmp_66,true);
            // mflo $t1
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9,c.T1,c.LO);
            // addu $v0, $a3, $t1
            var _tmp_67 = c.A3;
            var _tmp_68 = c.T1;
            // Linear interpolation: lower step + gap*fraction/32. For example, a fraction of 16
            // lands halfway between the two steps.
            c.V0 = _tmp_67 + _tmp_68;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2,7,9,c.V0,_tmp_67,_tmp_68);
            // srl $v1, $v0, 12
            var _tmp_69 = c.V0;
            // Removes the 4096 scale from the base<<12 products.
            c.V1 = c.V0 >> 12;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3,2,12,c.V1,_tmp_69);
            // sltiu $v0, $v1, 0x4000
            var _tmp_70 = c.V1;
            // The result is capped at 0x3FFF. Anything at 16384 or above returns 16383.
            c.V0 = (_tmp_70 < (uint)(int)16384) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,3,16384,c.V0,_tmp_70);
            // bnez $v0, L_8001F3C4
            if (c.V0 != 0) {
                // andi $v0, $v1, 0xFFFF
                var _tmp_71 = c.V1;
                c.V0 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,0xFFFF,c.V0,_tmp_71);
            } else {
            // andi $v0, $v1, 0xFFFF
            var _tmp_72 = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,0xFFFF,c.V0,_tmp_72);
            // li $v1, 0x3FFF
            c.V1 = 16383;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
            // andi $v0, $v1, 0xFFFF
            var _tmp_74 = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,0xFFFF,c.V0,_tmp_74);
            }
            // addiu $sp, $sp, 0x10
            var _tmp_75 = c.SP;
            // Releases the 16-byte frame before returning.
            c.SP = c.SP + (uint)(int)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,16,c.SP,_tmp_75);
            return;
        }
    }
}
