/*
 * Builds one screen-space triangle record at S7 from the GTE's current state. It runs NCLIP and
 * stores the three projected positions, then transforms a vector made from T5's low three bytes.
 * It adds a depth-based brightness term from a byte table and packs a clamped colour under a
 * command byte. The sign of A1, formed from the NCLIP result and bits of the word at V1+0xE8 and
 * of T0, chooses halved brightness and alternate constants in several places. Two bits of the word
 * at A2-8 choose the command byte and mode bits. Most CPU steps are mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on, and the function ends by calling func_80040B98.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E8C8(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException before any work is done.
            PSMemory mem = (PSMemory)m;
            // NCLIP must run first: its result is read back from GTE register 24 below, and its
            // sign feeds every A1 test that follows.
            Gte.Nclip();
            c.V0 = mem.ReadU32(c.V1 + 0x120);
            // Each PgxpCpu call repeats the preceding operation with register numbers (2 is V0, 24
            // is T8, 30 is FP and so on), and it runs only while CPU tracking is on; the Swc2
            // calls below are the exception and run unconditionally.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 288u, c.V0);
            c.T8 = mem.ReadU32(c.V1 + 0xF0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240u, c.T8);
            uint tmp_by = c.V0;
            c.V0 = c.V0 >> 0x11;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 17, c.V0, tmp_by);
            uint tmp_do = c.T8;
            uint tmp_if = c.V0;
            // V0 becomes the signed difference T8 - (word at V1+0x120 >> 17); for example
            // 0x00A00000 >> 17 = 80, so with 500 at V1+0xF0 the difference is 420.
            c.V0 = (uint)((int)c.T8 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, tmp_do, tmp_if);
            // A negative difference is clamped to zero. The shift runs on both paths, but the else
            // branch then overwrites its result with 0. In the example, 420 becomes 1680.
            if ((int)c.V0 >= 0)
            {
                uint tmp_is = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_is);
            }
            else
            {
                uint tmp_in = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_in);
                c.V0 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            uint tmp_on = c.V0;
            // T8 = V0 - 8188 compares the scaled value against a cap: 1680 passes, while a
            // difference of 3000 scales to 12000 and is replaced.
            c.T8 = (uint)((int)c.V0 + 0xFFFFE004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short)(-8188), c.T8, tmp_on);
            // Either way V0 ends as FP + min(V0, 8188); the capped path recomputes it as FP +
            // 0x1FFC, so FP = 100 gives 1780 for 1680 and 8288 for 12000.
            if ((int)c.T8 <= 0)
            {
                uint tmp_or = c.V0;
                uint tmp_add = c.FP;
                c.V0 = (uint)((int)tmp_or + (int)tmp_add);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, tmp_or, tmp_add);
            }
            else
            {
                uint tmp_and = c.V0;
                uint tmp_1 = c.FP;
                c.V0 = (uint)((int)tmp_and + (int)tmp_1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, tmp_and, tmp_1);
                uint tmp_2 = c.FP;
                c.V0 = c.FP + 0x1FFC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, tmp_2);
            }
            // The word at V1+0xE8 is used twice: its top bit enters the A1 sign, and its low 16
            // bits are later subtracted from the brightness term.
            c.A3 = mem.ReadU32(c.V1 + 0xE8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
            uint tmp_3 = c.T0;
            c.A0 = c.T0 << 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 2, c.A0, tmp_3);
            // After the two XORs, A1's sign is MAC0's sign flipped by bit 31 of the V1+0xE8 word
            // and by bit 29 of T0, which T0<<2 moves to bit 31. Later code tests only A1's sign
            // bit.
            c.A1 = Gte.Read(0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 24, c.A1);
            uint tmp_4 = c.A3;
            uint tmp_5 = c.A0;
            c.A0 = tmp_4 ^ tmp_5;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 7, 4, c.A0, tmp_4, tmp_5);
            uint tmp_6 = c.A1;
            uint tmp_7 = c.A0;
            c.A1 = tmp_6 ^ tmp_7;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 4, c.A1, tmp_6, tmp_7);
            // The three projected positions in GTE registers 12, 13 and 14 are stored at S7+8,
            // +0x10 and +0x18 on both paths; the negative-A1 path also lowers V0 by 40.
            if ((int)c.A1 >= 0)
            {
                uint tmp_8 = Gte.Read(0xC);
                mem.WriteU32(c.S7 + 0x8, tmp_8);
                PgxpCpu.Swc2(12, c.S7 + 8u, tmp_8);
            }
            else
            {
                uint tmp_9 = Gte.Read(0xC);
                mem.WriteU32(c.S7 + 0x8, tmp_9);
                PgxpCpu.Swc2(12, c.S7 + 8u, tmp_9);
                uint tmp_10 = c.V0;
                c.V0 = c.V0 - 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-40), c.V0, tmp_10);
            }
            uint tmp_11 = Gte.Read(0xD);
            mem.WriteU32(c.S7 + 0x10, tmp_11);
            PgxpCpu.Swc2(13, c.S7 + 16u, tmp_11);
            uint tmp_12 = Gte.Read(0xE);
            mem.WriteU32(c.S7 + 0x18, tmp_12);
            PgxpCpu.Swc2(14, c.S7 + 24u, tmp_12);
            uint tmp_13 = c.T5;
            // Each of T5's low three bytes is sign-extended and scaled by 32: the byte is shifted
            // to the top, then shifted right by 19 arithmetically. Byte 0x7F gives 4064 and 0x80
            // gives -4096. The bytes fill GTE registers 9, 10 and 11 from lowest to highest.
            c.T8 = c.T5 << 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 13, 24, c.T8, tmp_13);
            uint tmp_14 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 0x13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 19, c.T8, tmp_14);
            Gte.Write(0x9, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 24, c.T8);
            uint tmp_15 = c.T5;
            c.T8 = c.T5 >> 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 13, 8, c.T8, tmp_15);
            uint tmp_16 = c.T8;
            c.T8 = c.T8 << 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 24, c.T8, tmp_16);
            uint tmp_17 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 0x13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 19, c.T8, tmp_17);
            Gte.Write(0xA, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 24, c.T8);
            uint tmp_18 = c.T5;
            c.T8 = c.T5 >> 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 13, 16, c.T8, tmp_18);
            uint tmp_19 = c.T8;
            c.T8 = c.T8 << 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 24, c.T8, tmp_19);
            uint tmp_20 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 0x13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 19, c.T8, tmp_20);
            Gte.Write(0xB, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 24, c.T8);
            // MVMVA transforms the vector just written to registers 9-11; only components 9 and 11
            // of its result are read back.
            Gte.MvmvaOp(12, false, 1, 3, 3);
            c.T8 = Gte.Read(9);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
            c.T9 = Gte.Read(11);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 11, c.T9);
            uint tmp_21 = c.T8;
            // T8 = (reg9 + 0x1000) * 7 + 0x2000, with the multiply done as x + 2x + 4x; for reg9 =
            // 0 that is 4096*7 + 8192 = 36864.
            c.T8 = c.T8 + 0x1000;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)4096, c.T8, tmp_21);
            uint tmp_22 = c.T8;
            c.A0 = c.T8 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 24, 1, c.A0, tmp_22);
            uint tmp_23 = c.T8;
            uint tmp_24 = c.A0;
            c.T8 = tmp_23 + tmp_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 4, c.T8, tmp_23, tmp_24);
            uint tmp_25 = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, tmp_25);
            uint tmp_26 = c.T8;
            uint tmp_27 = c.A0;
            c.T8 = tmp_26 + tmp_27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 4, c.T8, tmp_26, tmp_27);
            uint tmp_28 = c.T8;
            c.T8 = c.T8 + 0x2000;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)8192, c.T8, tmp_28);
            // Dividing by 16 turns 36864 into 2304; the negative-A1 path shifts once more, giving
            // 1152.
            if ((int)c.A1 >= 0)
            {
                uint tmp_29 = c.T8;
                c.T8 = c.T8 >> 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, tmp_29);
            }
            else
            {
                uint tmp_30 = c.T8;
                c.T8 = c.T8 >> 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, tmp_30);
                uint tmp_31 = c.T8;
                c.T8 = c.T8 >> 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 1, c.T8, tmp_31);
            }
            uint tmp_32 = c.A3;
            // The low 16 bits of the V1+0xE8 word are subtracted and a negative result becomes 0,
            // so GTE register 8 always receives a non-negative value for DPCS.
            c.A0 = c.A3 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 7, (ushort)65535, c.A0, tmp_32);
            uint tmp_33 = c.T8;
            uint tmp_34 = c.A0;
            c.T8 = tmp_33 - tmp_34;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 4, c.T8, tmp_33, tmp_34);
            // T9 = reg11 >> 3 (arithmetic) is computed on both paths; only the clamping of T8
            // differs.
            if ((int)c.T8 >= 0)
            {
                uint tmp_35 = c.T9;
                c.T9 = (uint)((int)c.T9 >> 0x3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 3, c.T9, tmp_35);
            }
            else
            {
                uint tmp_36 = c.T9;
                c.T9 = (uint)((int)c.T9 >> 0x3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 3, c.T9, tmp_36);
                c.T8 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            }
            Gte.Write(0x8, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, c.T8);
            // 0x80060000 + 0xFFFFD268 wraps to 0x8005D268, the base of the byte table read below.
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp_37 = c.A0;
            c.A0 = c.A0 + 0xFFFFD268;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-11672), c.A0, tmp_37);
            // DPCS uses the register 8 value written just above; its colour output is read from
            // register 22 after the table lookup.
            Gte.Dpcs(12, false);
            // The table index is |reg11 >> 3| - 384, capped at 127. A negative index skips the
            // lookup and leaves T8 at 0. For example, -450 gives index 66 and reads table[66],
            // while 600 gives 216, which the cap reduces to 127.
            if ((int)c.T9 < 0)
            {
                uint tmp_38 = 0x0;
                uint tmp_39 = c.T9;
                c.T9 = tmp_38 - tmp_39;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 0, 25, c.T9, tmp_38, tmp_39);
            }
            uint tmp_40 = c.T9;
            c.T9 = c.T9 - 384u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, (short)(-384), c.T9, tmp_40);
            if ((int)c.T9 < 0)
            {
                c.T8 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            }
            else
            {
                c.T8 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                uint tmp_41 = c.T9;
                // T8 = index - 128 only decides whether the cap applies; on both paths T8 is then
                // replaced by the loaded byte.
                c.T8 = c.T9 + 0xFFFFFF80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 25, (short)(-128), c.T8, tmp_41);
                if ((int)c.T8 < 0)
                {
                    uint tmp_42 = c.A0;
                    uint tmp_43 = c.T9;
                    c.T9 = tmp_42 + tmp_43;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 4, 25, c.T9, tmp_42, tmp_43);
                }
                else
                {
                    uint tmp_44 = c.A0;
                    uint tmp_45 = c.T9;
                    c.T9 = tmp_44 + tmp_45;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 4, 25, c.T9, tmp_44, tmp_45);
                    uint tmp_46 = c.A0;
                    c.T9 = c.A0 + 0x7F;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 4, (short)127, c.T9, tmp_46);
                }
                c.T8 = mem.ReadU8(c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
            }
            // The DPCS colour is split into its low byte (T9), middle byte (A0) and third byte
            // (A3). On the negative-A1 path the table byte is first divided by 8.
            c.T9 = Gte.Read(22);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 22, c.T9);
            if ((int)c.A1 >= 0)
            {
                uint tmp_47 = c.T9;
                c.A0 = c.T9 >> 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 25, 8, c.A0, tmp_47);
            }
            else
            {
                uint tmp_48 = c.T9;
                c.A0 = c.T9 >> 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 25, 8, c.A0, tmp_48);
                uint tmp_49 = c.T8;
                c.T8 = c.T8 >> 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 3, c.T8, tmp_49);
            }
            uint tmp_50 = c.T9;
            c.A3 = c.T9 >> 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 25, 16, c.A3, tmp_50);
            uint tmp_51 = c.T9;
            c.T9 = c.T9 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)255, c.T9, tmp_51);
            uint tmp_52 = c.A0;
            c.A0 = c.A0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, tmp_52);
            uint tmp_53 = c.A3;
            c.A3 = c.A3 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)255, c.A3, tmp_53);
            uint tmp_54 = c.T9;
            uint tmp_55 = c.T8;
            // The same table byte is added to all three channels, so they brighten equally before
            // clamping.
            c.T9 = tmp_54 + tmp_55;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, tmp_54, tmp_55);
            uint tmp_56 = c.A0;
            uint tmp_57 = c.T8;
            c.A0 = tmp_56 + tmp_57;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, tmp_56, tmp_57);
            uint tmp_58 = c.A3;
            uint tmp_59 = c.T8;
            c.A3 = tmp_58 + tmp_59;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 24, c.A3, tmp_58, tmp_59);
            uint tmp_60 = c.A3;
            // Any channel above 255 becomes 255 after it is shifted into place: the third byte
            // goes to bits 16-23, the middle byte to bits 8-15, and the low byte stays put. For
            // example, 250 + 10 = 260 is stored as 255.
            c.T8 = c.A3 - 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 7, (short)(-255), c.T8, tmp_60);
            if ((int)c.T8 <= 0)
            {
                uint tmp_61 = c.A3;
                c.A3 = c.A3 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, tmp_61);
            }
            else
            {
                uint tmp_62 = c.A3;
                c.A3 = c.A3 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, tmp_62);
                c.A3 = 0xFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            }
            uint tmp_63 = c.A0;
            c.T8 = c.A0 - 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 4, (short)(-255), c.T8, tmp_63);
            if ((int)c.T8 <= 0)
            {
                uint tmp_64 = c.A0;
                c.A0 = c.A0 << 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp_64);
            }
            else
            {
                uint tmp_65 = c.A0;
                c.A0 = c.A0 << 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp_65);
                uint tmp_66 = 0x0;
                c.A0 = 0xFF00;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)65280, c.A0, tmp_66);
            }
            uint tmp_67 = c.T9;
            c.T8 = c.T9 - 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 25, (short)(-255), c.T8, tmp_67);
            if ((int)c.T8 <= 0)
            {
                uint tmp_68 = c.A0;
                uint tmp_69 = c.A3;
                c.A0 = tmp_68 | tmp_69;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, tmp_68, tmp_69);
            }
            else
            {
                uint tmp_70 = c.A0;
                uint tmp_71 = c.A3;
                c.A0 = tmp_70 | tmp_71;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, tmp_70, tmp_71);
                c.T9 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            }
            uint tmp_72 = c.A0;
            uint tmp_73 = c.T9;
            // A0 now holds the packed 24-bit colour with a zero top byte, leaving room for the
            // command byte ORed in below.
            c.A0 = tmp_72 | tmp_73;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 25, c.A0, tmp_72, tmp_73);
            // Bits 21-22 of the word at A2-8 (mask 0x600000) select the command byte placed above
            // the colour, and the mode bits ORed into that word before it is stored at S7+0x14.
            c.A3 = mem.ReadU32(c.A2 + 0xFFFFFFF8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2 + 4294967288u, c.A3);
            c.T9 = 0x600000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint tmp_74 = c.T9;
            uint tmp_75 = c.A3;
            c.T8 = tmp_74 & tmp_75;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 7, c.T8, tmp_74, tmp_75);
            // With both bits clear, the command is 0x26000000 and the mode is 0x200000, or
            // 0x400000 when A1 is negative.
            if (c.T8 == 0)
            {
                uint tmp_76 = c.T0;
                c.T8 = c.T0 << 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 3, c.T8, tmp_76);
                c.T9 = 0x200000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                if ((int)c.A1 >= 0)
                {
                    c.T8 = 0x26000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                }
                else
                {
                    c.T8 = 0x26000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    c.T9 = 0x400000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                }
            }
            else
            {
                uint tmp_77 = c.T0;
                c.T8 = c.T0 << 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 3, c.T8, tmp_77);
                uint tmp_78 = c.T8;
                uint tmp_79 = c.A1;
                // Otherwise the command is 0x24000000 and T9 keeps 0x600000. The exception is when
                // bit 28 of T0 (moved to bit 31 by T0<<3) and A1's sign are both set: the function
                // then returns here, and S7+4 onward is not written.
                c.T8 = tmp_78 & tmp_79;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, tmp_78, tmp_79);
                if ((int)c.T8 >= 0)
                {
                    c.T8 = 0x24000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                }
                else
                {
                    c.T8 = 0x24000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    c.T9 = 0x200000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    return;
                }
            }
            uint tmp_80 = c.T8;
            uint tmp_81 = c.A0;
            // The words written from here give the record its layout: command with colour at +4,
            // then the positions at +8, +0x10 and +0x18. These alternate with the words from
            // A2-12, A2-8 (with the mode ORed in) and A2-4, stored at +0xC, +0x14 and +0x1C.
            c.T8 = tmp_80 | tmp_81;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, tmp_80, tmp_81);
            uint tmp_82 = c.T9;
            uint tmp_83 = c.A3;
            c.T9 = tmp_82 | tmp_83;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 7, c.T9, tmp_82, tmp_83);
            mem.WriteU32(c.S7 + 0x4, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4u, c.T8);
            c.T8 = mem.ReadU32(c.A2 + 0xFFFFFFF4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 4294967284u, c.T8);
            c.A0 = mem.ReadU32(c.A2 + 0xFFFFFFFC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 4294967292u, c.A0);
            mem.WriteU32(c.S7 + 0xC, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12u, c.T8);
            mem.WriteU32(c.S7 + 0x14, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 20u, c.T9);
            mem.WriteU32(c.S7 + 0x1C, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 28u, c.A0);
            // func_80040B98 receives T9 = 0x7000000 and A0 = 0x20 together with the rest of the
            // register state, including the V0 computed at the top.
            c.T9 = 0x7000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            c.A0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            func_80040B98(c, m);
        }
    }
}
