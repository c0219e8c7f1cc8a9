/*
 * Generates pseudo-random packed point pairs and runs each pair through Gte.Rtpt. A pair that
 * passes the wrap and result-range checks is appended as a 20-byte record at the output pointer
 * and linked into a list slot, and a 12-byte closing record ends each call. SP is parked at a
 * fixed address so it can serve as the loop counter, FP holds the A1 base, and A2 supplies the
 * base pairs and record words. The output pointer is read from A1+8 and written back there, and
 * the slot at S4+32 ends pointing at the closing record.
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
        /// <summary>
        /// Inputs arrive in A0 (the iteration count minus one), A1 (a base whose word at +8 is the
        /// output pointer and whose words from +32 onward, indexed by four times a count, are list
        /// slots) and A2 (a parameter block read at +12 and +100 through +132). The results are the
        /// records written and the updated pointer at A1+8; V0 carries no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043050(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory memory = (PSMemory)m;
            uint origsp;
            origsp = c.SP;
            // Reserves a 64-byte frame: offsets 16 through 60 hold S0–S7, T8, T9, GP and FP in
            // that order, and the exit code reads them back from the same offsets.
            c.SP = (uint)((c.SP - 64));
            // The PgxpCpu calls guarded by Pgxp.CpuTracking repeat the preceding step on MIPS
            // register numbers (29 is SP, 30 is FP), and the orig* locals keep operand values from
            // before the write so the tracker receives the inputs.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, origsp);
            memory.WriteU32((uint)((c.SP + 16)), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            memory.WriteU32((uint)((c.SP + 20)), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            memory.WriteU32((uint)((c.SP + 24)), (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            memory.WriteU32((uint)((c.SP + 28)), (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            memory.WriteU32((uint)((c.SP + 32)), (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            memory.WriteU32((uint)((c.SP + 36)), (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            memory.WriteU32((uint)((c.SP + 40)), (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            memory.WriteU32((uint)((c.SP + 44)), (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
            memory.WriteU32((uint)((c.SP + 48)), (uint)(c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48, c.T8);
            memory.WriteU32((uint)((c.SP + 52)), (uint)(c.T9));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52, c.T9);
            memory.WriteU32((uint)((c.SP + 56)), (uint)(c.GP));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56, c.GP);
            memory.WriteU32((uint)((c.SP + 60)), (uint)(c.FP));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60, c.FP);
            // V1 = 0x1F800000. SP is stored at that address because SP is about to become the loop
            // counter; V1 is not written again, so the same address restores SP at exit.
            c.V1 = (uint)(528482304);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            memory.WriteU32((uint)(c.V1), (uint)(c.SP));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1, c.SP);
            // From here until the exit sequence, SP is a down-counter and FP is the A1 base, so
            // neither may be used as a stack or frame pointer in between.
            c.SP = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(29, 4, c.SP);
            c.FP = (uint)(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
            // Zeroes GTE control registers 5–7 and data registers 4 and 5, so the third vertex
            // Rtpt transforms is the origin; the loop writes only data registers 0–3.
            Gte.WriteControl(5, (int)(0));
            Gte.WriteControl(6, (int)(0));
            Gte.WriteControl(7, (int)(0));
            Gte.Write(4, (uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 0, 0);
            c.T8 = (uint)(256);
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            Gte.Write(5, (uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 0, 0);
            // S7 is the output write pointer: records are appended at it, and its final value is
            // stored back to FP+8 before return.
            c.S7 = (uint)(memory.ReadU32((uint)((c.FP + 8))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.FP + 8, c.S7);
            // A0 briefly holds a pointer from the parameter block, whose words +20, +24 and +28
            // are read below; block words +100 to +120 fill T0–T5, and +124 gives S5 for the
            // closing record.
            c.A0 = (uint)(memory.ReadU32((uint)((c.A2 + 12))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12, c.A0);
            c.T0 = (uint)(memory.ReadU32((uint)((c.A2 + 100))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + 100, c.T0);
            c.T1 = (uint)(memory.ReadU32((uint)((c.A2 + 104))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A2 + 104, c.T1);
            c.T2 = (uint)(memory.ReadU32((uint)((c.A2 + 108))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2 + 108, c.T2);
            c.T3 = (uint)(memory.ReadU32((uint)((c.A2 + 112))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A2 + 112, c.T3);
            c.T4 = (uint)(memory.ReadU32((uint)((c.A2 + 116))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A2 + 116, c.T4);
            c.T5 = (uint)(memory.ReadU32((uint)((c.A2 + 120))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A2 + 120, c.T5);
            c.S5 = (uint)(memory.ReadU32((uint)((c.A2 + 124))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A2 + 124, c.S5);
            c.S3 = (uint)(memory.ReadU32((uint)((c.A2 + 128))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A2 + 128, c.S3);
            c.T8 = (uint)(memory.ReadU32((uint)((c.A2 + 132))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 132, c.T8);
            // S1 = 0xFFFEFFFF, a mask that clears bit 16, the lowest bit of the upper halfword of
            // a packed pair.
            c.S1 = (uint)(4294836224);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint origS1;
            origS1 = c.S1;
            c.S1 = (uint)((c.S1 | 65535));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, (ushort)65535, c.S1, origS1);
            // S2 = 0x3FFF7FFF keeps the low 15 bits of the lower halfword and the low 14 bits of
            // the upper one, so generated sums wrap into a fixed range before the wrap check.
            c.S2 = (uint)(1073676288);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint origS2;
            origS2 = c.S2;
            c.S2 = (uint)((c.S2 | 32767));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)32767, c.S2, origS2);
            // S3 = 0x20004000: subtracting it from a packed pair lowers the lower field by 0x4000
            // and the upper by 0x2000 (by one more when the lower field borrows), centring ranges
            // 0..0x7FFF and 0..0x3FFF around zero.
            c.S3 = (uint)(536870912);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            uint origS32;
            origS32 = c.S3;
            c.S3 = (uint)((c.S3 | 16384));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)16384, c.S3, origS32);
            uint origT8;
            origT8 = c.T8;
            c.T8 = (uint)((c.T8 << 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 2, c.T8, origT8);
            uint origFP;
            uint origT82;
            origFP = c.FP;
            origT82 = c.T8;
            // S4 = FP + index*4, so the slot word S4+32 for index 5 is FP+52.
            c.S4 = (uint)((c.FP + c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 30, 24, c.S4, origFP, origT82);
            uint origT0;
            uint origS12;
            origT0 = c.T0;
            origS12 = c.S1;
            // T0 and T2 are packed base pairs; they are masked with S1 both before and after the
            // pair built below is subtracted.
            c.T0 = (uint)((c.T0 & c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 17, c.T0, origT0, origS12);
            uint origT2;
            uint origS13;
            origT2 = c.T2;
            origS13 = c.S1;
            c.T2 = (uint)((c.T2 & c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 17, c.T2, origT2, origS13);
            c.T8 = (uint)(memory.ReadU32((uint)((c.A0 + 20))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0 + 20, c.T8);
            c.T9 = (uint)(memory.ReadU32((uint)((c.A0 + 24))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0 + 24, c.T9);
            c.A0 = (uint)(memory.ReadU32((uint)((c.A0 + 28))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 28, c.A0);
            uint origT8a;
            origT8a = c.T8;
            // Packs the low halfword of word +20 with the low halfword of word +24 moved to the
            // upper half, e.g. 0x00010005 and 0x00000008 give 0x00080005; this pair is subtracted
            // from T0 and T2, while word +28 is subtracted whole from T1 and T3.
            c.T8 = (uint)((c.T8 & 65535));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)65535, c.T8, origT8a);
            uint origT9;
            origT9 = c.T9;
            c.T9 = (uint)((c.T9 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, origT9);
            uint origT83;
            uint origT9a;
            origT83 = c.T8;
            origT9a = c.T9;
            c.T8 = (uint)((c.T8 | c.T9));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, origT83, origT9a);
            uint origT84;
            uint origS14;
            origT84 = c.T8;
            origS14 = c.S1;
            c.T8 = (uint)((c.T8 & c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 17, c.T8, origT84, origS14);
            uint origT02;
            uint origT85;
            origT02 = c.T0;
            origT85 = c.T8;
            c.T0 = (uint)((c.T0 - c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 24, c.T0, origT02, origT85);
            uint origT1;
            uint originalA0;
            origT1 = c.T1;
            originalA0 = c.A0;
            c.T1 = (uint)((c.T1 - c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 4, c.T1, origT1, originalA0);
            uint origT22;
            uint origT86;
            origT22 = c.T2;
            origT86 = c.T8;
            c.T2 = (uint)((c.T2 - c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 24, c.T2, origT22, origT86);
            uint origT3;
            uint originalA02;
            origT3 = c.T3;
            originalA02 = c.A0;
            c.T3 = (uint)((c.T3 - c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 4, c.T3, origT3, originalA02);
            uint origT03;
            uint origS15;
            origT03 = c.T0;
            origS15 = c.S1;
            c.T0 = (uint)((c.T0 & c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 17, c.T0, origT03, origS15);
            uint origT23;
            uint origS16;
            origT23 = c.T2;
            origS16 = c.S1;
            c.T2 = (uint)((c.T2 & c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 17, c.T2, origT23, origS16);
            uint origT04;
            uint origT24;
            origT04 = c.T0;
            origT24 = c.T2;
            // T7 = T0-T2 and S0 = T1-T3 are reference differences: each candidate adds one random
            // value to both members of a pair, so its unmasked difference equals these, and the
            // wrap checks compare against them.
            c.T7 = (uint)((c.T0 - c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 8, 10, c.T7, origT04, origT24);
            uint origT12;
            uint origT32;
            origT12 = c.T1;
            origT32 = c.T3;
            c.S0 = (uint)((c.T1 - c.T3));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 9, 11, c.S0, origT12, origT32);
            // At = 0x30125400 and S6 = 0x493583FE seed the two state words of the byte mixer; they
            // are reset on every call rather than carried over from earlier calls.
            c.At = (uint)(806486016);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint originalAt;
            originalAt = c.At;
            c.At = (uint)((c.At | 21504));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, (ushort)21504, c.At, originalAt);
            c.S6 = (uint)(1228210176);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
            uint origS6;
            origS6 = c.S6;
            c.S6 = (uint)((c.S6 | 33790));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 22, (ushort)33790, c.S6, origS6);
            // Sets bits 0x52000000 in T4, the word stored at offset 4 of each record.
            c.T8 = (uint)(1375731712);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            uint origT44;
            uint origT87;
            origT44 = c.T4;
            origT87 = c.T8;
            c.T4 = (uint)((c.T4 | c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 24, c.T4, origT44, origT87);
            uint origSP;
            // Decrements SP before each pass and runs while it is non-negative as a signed value,
            // so A0 = 2 gives three passes (2, 1, 0) and a negative A0 gives none.
            while ((int)c.SP >= 0)
            {
                origSP = c.SP;
                c.SP = (uint)((c.SP - 1));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1, c.SP, origSP);
                Interrupts.Poll(c, m);
                uint origS62;
                origS62 = c.S6;
                // One mixing step: S6's low byte moves into At's top byte while both shift right
                // by 8. The low byte of (old At + shifted S6 + new At >> 8) becomes the result in
                // bits 24–31 and also refills S6's top byte. Three steps yield bytes in A3, T9 and
                // T8.
                c.V0 = (uint)((c.S6 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, origS62);
                uint origS63;
                origS63 = c.S6;
                c.S6 = (uint)((c.S6 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, origS63);
                uint origAt;
                uint originalS6;
                origAt = c.At;
                originalS6 = c.S6;
                c.A3 = (uint)((c.At + c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 22, c.A3, origAt, originalS6);
                uint origAt2;
                origAt2 = c.At;
                c.At = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, origAt2);
                uint origAt3;
                uint origV0;
                origAt3 = c.At;
                origV0 = c.V0;
                c.At = (uint)((c.At | c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, origAt3, origV0);
                uint origAt4;
                origAt4 = c.At;
                c.V0 = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, origAt4);
                uint origA3;
                uint origV02;
                origA3 = c.A3;
                origV02 = c.V0;
                c.A3 = (uint)((c.A3 + c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, origA3, origV02);
                uint origA32;
                origA32 = c.A3;
                c.A3 = (uint)((c.A3 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, origA32);
                uint origS64;
                uint origA33;
                origS64 = c.S6;
                origA33 = c.A3;
                c.S6 = (uint)((c.S6 | c.A3));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 7, c.S6, origS64, origA33);
                uint origS65;
                origS65 = c.S6;
                c.V0 = (uint)((c.S6 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, origS65);
                uint origS66;
                origS66 = c.S6;
                c.S6 = (uint)((c.S6 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, origS66);
                uint origAt5;
                uint originalS62;
                origAt5 = c.At;
                originalS62 = c.S6;
                c.T9 = (uint)((c.At + c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 1, 22, c.T9, origAt5, originalS62);
                uint origAt6;
                origAt6 = c.At;
                c.At = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, origAt6);
                uint origAt7;
                uint origV03;
                origAt7 = c.At;
                origV03 = c.V0;
                c.At = (uint)((c.At | c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, origAt7, origV03);
                uint origAt8;
                origAt8 = c.At;
                c.V0 = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, origAt8);
                uint origT92;
                uint origV04;
                origT92 = c.T9;
                origV04 = c.V0;
                c.T9 = (uint)((c.T9 + c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 2, c.T9, origT92, origV04);
                uint origT93;
                origT93 = c.T9;
                c.T9 = (uint)((c.T9 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 24, c.T9, origT93);
                uint origS67;
                uint origT94;
                origS67 = c.S6;
                origT94 = c.T9;
                c.S6 = (uint)((c.S6 | c.T9));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 25, c.S6, origS67, origT94);
                uint origS68;
                origS68 = c.S6;
                c.V0 = (uint)((c.S6 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 24, c.V0, origS68);
                uint origS69;
                origS69 = c.S6;
                c.S6 = (uint)((c.S6 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 8, c.S6, origS69);
                uint origAt9;
                uint originalS63;
                origAt9 = c.At;
                originalS63 = c.S6;
                c.T8 = (uint)((c.At + c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 1, 22, c.T8, origAt9, originalS63);
                uint origAt10;
                origAt10 = c.At;
                c.At = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, origAt10);
                uint origAt11;
                uint origV05;
                origAt11 = c.At;
                origV05 = c.V0;
                c.At = (uint)((c.At | c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, origAt11, origV05);
                uint origAt12;
                origAt12 = c.At;
                c.V0 = (uint)((c.At >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, origAt12);
                uint origT8b;
                uint origV06;
                origT8b = c.T8;
                origV06 = c.V0;
                c.T8 = (uint)((c.T8 + c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 2, c.T8, origT8b, origV06);
                uint origT8c;
                origT8c = c.T8;
                c.T8 = (uint)((c.T8 << 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 24, c.T8, origT8c);
                uint origS610;
                uint origT8d;
                origS610 = c.S6;
                origT8d = c.T8;
                c.S6 = (uint)((c.S6 | c.T8));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 24, c.S6, origS610, origT8d);
                uint origA34;
                origA34 = c.A3;
                // Packs the first two bytes into an offset, with b1 << 7 in the lower halfword
                // (0..32640) and b2 * 64 in the upper one (0..16320); e.g. b1 = 3, b2 = 2 gives
                // 0x00800180.
                c.A3 = (uint)((c.A3 >> 17));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 17, c.A3, origA34);
                uint origT95;
                origT95 = c.T9;
                c.T9 = (uint)((c.T9 >> 2));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 2, c.T9, origT95);
                uint origA35;
                uint origT96;
                origA35 = c.A3;
                origT96 = c.T9;
                c.A3 = (uint)((c.A3 | c.T9));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 25, c.A3, origA35, origT96);
                uint origA36;
                uint origT05;
                origA36 = c.A3;
                origT05 = c.T0;
                // The same offset is added to both base pairs, then each sum is masked with S2 so
                // it wraps into range.
                c.A2 = (uint)((c.A3 + c.T0));
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 8, c.A2, origA36, origT05);
                uint origA37;
                uint origT25;
                origA37 = c.A3;
                origT25 = c.T2;
                c.A3 = (uint)((c.A3 + c.T2));
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 10, c.A3, origA37, origT25);
                uint origA22;
                uint origS23;
                origA22 = c.A2;
                origS23 = c.S2;
                c.A2 = (uint)((c.A2 & c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 18, c.A2, origA22, origS23);
                uint origA38;
                uint origS24;
                origA38 = c.A3;
                origS24 = c.S2;
                c.A3 = (uint)((c.A3 & c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 18, c.A3, origA38, origS24);
                uint origA23;
                uint originalA3;
                origA23 = c.A2;
                originalA3 = c.A3;
                c.T9 = (uint)((c.A2 - c.A3));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 6, 7, c.T9, origA23, originalA3);
                // A2-A3 before masking equals T7, so the masked difference matches T7 only when
                // masking cut the same amount from both sums. Otherwise one point wrapped and the
                // other did not, and the candidate is dropped with S7 unchanged.
                if (c.T9 != c.T7)
                {
                    uint origA24;
                    uint origS3b;
                    origA24 = c.A2;
                    origS3b = c.S3;
                    c.A2 = (uint)((c.A2 - c.S3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 19, c.A2, origA24, origS3b);
                }
                else
                {
                    // Centres both pairs with S3, clears bit 16 with S1, and loads them as the XY
                    // words of vertices 0 and 1 (data registers 0 and 2).
                    uint origA25;
                    uint origS33;
                    origA25 = c.A2;
                    origS33 = c.S3;
                    c.A2 = (uint)((c.A2 - c.S3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 19, c.A2, origA25, origS33);
                    uint origA39;
                    uint origS34;
                    origA39 = c.A3;
                    origS34 = c.S3;
                    c.A3 = (uint)((c.A3 - c.S3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 19, c.A3, origA39, origS34);
                    uint origA26;
                    uint origS25;
                    origA26 = c.A2;
                    origS25 = c.S1;
                    c.A2 = (uint)((c.A2 & c.S1));
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 17, c.A2, origA26, origS25);
                    uint origA310;
                    uint origS26;
                    origA310 = c.A3;
                    origS26 = c.S1;
                    c.A3 = (uint)((c.A3 & c.S1));
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 17, c.A3, origA310, origS26);
                    Gte.Write(0, (uint)(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
                    Gte.Write(2, (uint)(c.A3));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 7, c.A3);
                    uint origT8e;
                    origT8e = c.T8;
                    // The third byte gives b3 << 7 (0..32640), which is added to the whole words
                    // T1 and T3 and masked to 15 bits; the masked difference must equal S0 by the
                    // same wrap rule.
                    c.T8 = (uint)((c.T8 >> 17));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 17, c.T8, origT8e);
                    uint origT8f;
                    uint originalT1;
                    origT8f = c.T8;
                    originalT1 = c.T1;
                    c.A0 = (uint)((c.T8 + c.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 24, 9, c.A0, origT8f, originalT1);
                    uint origT8g;
                    uint origT33;
                    origT8g = c.T8;
                    origT33 = c.T3;
                    c.A1 = (uint)((c.T8 + c.T3));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 24, 11, c.A1, origT8g, origT33);
                    uint origA0;
                    origA0 = c.A0;
                    c.A0 = (uint)((c.A0 & 32767));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)32767, c.A0, origA0);
                    uint origA1;
                    origA1 = c.A1;
                    c.A1 = (uint)((c.A1 & 32767));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)32767, c.A1, origA1);
                    uint originalA0b;
                    uint originalA1;
                    originalA0b = c.A0;
                    originalA1 = c.A1;
                    c.T8 = (uint)((c.A0 - c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 4, 5, c.T8, originalA0b, originalA1);
                    if (c.T8 != c.S0)
                    {
                        uint origA02;
                        origA02 = c.A0;
                        c.A0 = (uint)((c.A0 - 16384));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-16384, c.A0, origA02);
                    }
                    else
                    {
                        // Centres both values by 16384 (0..32767 becomes -16384..16383) and loads
                        // them as the Z words of vertices 0 and 1.
                        uint origA03;
                        origA03 = c.A0;
                        c.A0 = (uint)((c.A0 - 16384));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-16384, c.A0, origA03);
                        uint origA13;
                        origA13 = c.A1;
                        c.A1 = (uint)((c.A1 - 16384));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-16384, c.A1, origA13);
                        Gte.Write(1, (uint)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 4, c.A0);
                        Gte.Write(3, (uint)(c.A1));
                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 5, c.A1);
                        uint originalS7;
                        originalS7 = c.S7;
                        // A2 = S7 with its top 8 bits cleared, e.g. 0x80123456 gives 0x00123456;
                        // the slot receives this value if the record is accepted.
                        c.A2 = (uint)((c.S7 << 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 23, 8, c.A2, originalS7);
                        uint origA27;
                        origA27 = c.A2;
                        c.A2 = (uint)((c.A2 >> 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 8, c.A2, origA27);
                        // Transforms the three loaded vertices; the code below reads data
                        // registers 12 and 13 and bit 18 of control register 31.
                        Gte.Rtpt(12, false);
                        // Words 0 and 4 of the record are written before the checks. A rejected
                        // record's words are overwritten by the next candidate or by the closing
                        // record, because S7 advances only on acceptance. Word 0 is the current
                        // slot value ORed with 0x04000000.
                        c.T8 = (uint)(memory.ReadU32((uint)((c.S4 + 32))));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 32, c.T8);
                        memory.WriteU32((uint)((c.S7 + 4)), (uint)(c.T4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S7 + 4, c.T4);
                        c.T9 = (uint)(67108864);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                        uint origT8h;
                        uint origT9b;
                        origT8h = c.T8;
                        origT9b = c.T9;
                        c.T8 = (uint)((c.T8 | c.T9));
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, origT8h, origT9b);
                        memory.WriteU32((uint)((c.S7 + 0)), (uint)(c.T8));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 0, c.T8);
                        // A3 = 0x00D90200, with 217 in its upper halfword and 512 in its lower; it
                        // is subtracted from both result words for the range test.
                        c.A3 = (uint)(14221312);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        uint origA311;
                        origA311 = c.A3;
                        c.A3 = (uint)((c.A3 | 512));
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)512, c.A3, origA311);
                        // Shifting control register 31 left by 13 moves its bit 18 into the sign
                        // bit; if that bit is set, the record is dropped.
                        c.T8 = (uint)(Gte.ReadControl(31));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                        c.T9 = (uint)(Gte.Read(12));
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
                        c.A0 = (uint)(Gte.Read(13));
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
                        uint origT88;
                        origT88 = c.T8;
                        c.T8 = (uint)((c.T8 << 13));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 13, c.T8, origT88);
                        if ((int)c.T8 < 0)
                        {
                            uint originalT9;
                            uint originalA04;
                            originalT9 = c.T9;
                            originalA04 = c.A0;
                            // A1 keeps the bits set in both raw result words; its sign bit marks a
                            // pair whose upper fields are both negative.
                            c.A1 = (uint)((c.T9 & c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 25, 4, c.A1, originalT9, originalA04);
                        }
                        else
                        {
                            uint origT9c;
                            uint originalA03;
                            origT9c = c.T9;
                            originalA03 = c.A0;
                            c.A1 = (uint)((c.T9 & c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 25, 4, c.A1, origT9c, originalA03);
                            uint origT9d;
                            uint originalA33;
                            origT9d = c.T9;
                            originalA33 = c.A3;
                            c.T9 = (uint)((c.T9 - c.A3));
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 7, c.T9, origT9d, originalA33);
                            uint origA04;
                            uint originalA34;
                            origA04 = c.A0;
                            originalA34 = c.A3;
                            c.A0 = (uint)((c.A0 - c.A3));
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 7, c.A0, origA04, originalA34);
                            uint origT9e;
                            uint originalA05;
                            origT9e = c.T9;
                            originalA05 = c.A0;
                            // T8 = ~(T9'|A0') | (T9&A0), whose sign bit is set when both adjusted
                            // words are non-negative or both raw words are negative, and then the
                            // record is dropped. For example, upper fields 300 and 310 adjust to
                            // 83 and 93, both non-negative, so the pair is dropped.
                            c.T8 = (uint)(~(c.T9 | c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 4, c.T8, origT9e, originalA05);
                            uint origT89;
                            uint originalA14;
                            origT89 = c.T8;
                            originalA14 = c.A1;
                            c.T8 = (uint)((c.T8 | c.A1));
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, origT89, originalA14);
                            if ((int)c.T8 < 0)
                            {
                                uint origT810;
                                origT810 = c.T8;
                                c.T8 = (uint)((c.T8 << 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, origT810);
                            }
                            else
                            {
                                uint origT811;
                                origT811 = c.T8;
                                // Shifting by 16 applies the same test to bit 15, which checks the
                                // lower fields against 512.
                                c.T8 = (uint)((c.T8 << 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, origT811);
                                if ((int)c.T8 >= 0)
                                {
                                    // Completes the 20-byte record with T5 at +12 and result
                                    // registers 12 and 13 at +8 and +16. The slot then takes the
                                    // record's masked address, so each record's word 0 links to
                                    // the record stored before it.
                                    memory.WriteU32((uint)((c.S7 + 12)), (uint)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S7 + 12, c.T5);
                                    uint origValue = Gte.Read(12);
                                    memory.WriteU32((uint)((c.S7 + 8)), origValue);
                                    PgxpCpu.Swc2(12, c.S7 + 8, origValue);
                                    origValue = Gte.Read(13);
                                    memory.WriteU32((uint)((c.S7 + 16)), origValue);
                                    PgxpCpu.Swc2(13, c.S7 + 16, origValue);
                                    memory.WriteU32((uint)((c.S4 + 32)), (uint)(c.A2));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S4 + 32, c.A2);
                                    uint origS7;
                                    origS7 = c.S7;
                                    // Advancing S7 is what commits the record; before this step it
                                    // would be overwritten.
                                    c.S7 = (uint)((c.S7 + 20));
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 20, c.S7, origS7);
                                }
                            }
                        }
                    }
                }
            }
            origSP = c.SP;
            c.SP = (uint)((c.SP - 1));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1, c.SP, origSP);
            // Appends a 12-byte closing record with S5 at +4, zero at +8 and word 0 set to the
            // previous slot value ORed with 0x02000000, and links it into the slot like the
            // accepted records.
            c.T9 = (uint)(33554432);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            memory.WriteU32((uint)((c.S7 + 4)), (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S7 + 4, c.S5);
            memory.WriteU32((uint)((c.S7 + 8)), (uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 8, 0);
            c.T8 = (uint)(memory.ReadU32((uint)((c.S4 + 32))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 32, c.T8);
            uint origS72;
            origS72 = c.S7;
            c.A1 = (uint)((c.S7 << 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, origS72);
            uint origT812;
            uint originalT9b;
            origT812 = c.T8;
            originalT9b = c.T9;
            c.T8 = (uint)((c.T8 | c.T9));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, origT812, originalT9b);
            memory.WriteU32((uint)((c.S7 + 0)), (uint)(c.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 0, c.T8);
            uint origA12;
            origA12 = c.A1;
            c.A1 = (uint)((c.A1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, origA12);
            memory.WriteU32((uint)((c.S4 + 32)), (uint)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S4 + 32, c.A1);
            uint origS73;
            origS73 = c.S7;
            // S7 moves past the closing record and is stored to FP+8, so a later call appends
            // after it.
            c.S7 = (uint)((c.S7 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 12, c.S7, origS73);
            // SP is reloaded from the saved address before any frame reads. FP still holds A1
            // here, so the pointer write-back must come before FP is restored.
            c.SP = (uint)(memory.ReadU32((uint)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1, c.SP);
            memory.WriteU32((uint)((c.FP + 8)), (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.FP + 8, c.S7);
            c.FP = (uint)(memory.ReadU32((uint)((c.SP + 60))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 60, c.FP);
            c.GP = (uint)(memory.ReadU32((uint)((c.SP + 56))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 56, c.GP);
            c.T9 = (uint)(memory.ReadU32((uint)((c.SP + 52))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 52, c.T9);
            c.T8 = (uint)(memory.ReadU32((uint)((c.SP + 48))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 48, c.T8);
            c.S7 = (uint)(memory.ReadU32((uint)((c.SP + 44))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
            c.S6 = (uint)(memory.ReadU32((uint)((c.SP + 40))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = (uint)(memory.ReadU32((uint)((c.SP + 36))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = (uint)(memory.ReadU32((uint)((c.SP + 32))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = (uint)(memory.ReadU32((uint)((c.SP + 28))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = (uint)(memory.ReadU32((uint)((c.SP + 24))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = (uint)(memory.ReadU32((uint)((c.SP + 20))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = (uint)(memory.ReadU32((uint)((c.SP + 16))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Releases the 64-byte frame, returning SP to its value on entry.
            origSP = c.SP;
            c.SP = (uint)((c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, origSP);
        }
    }
}
