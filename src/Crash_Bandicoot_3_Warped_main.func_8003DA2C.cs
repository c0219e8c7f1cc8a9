/*
 * Walks a word stream at S2 that describes runs of polygons. It calls the routine addressed by S7
 * to produce each vertex, transforms the vertices on the PlayStation GTE and passes each triangle
 * that passes its tests to func_800403AC. Setup saves RA and two code addresses into the work area
 * at V1, then runs several helpers; S7 holds 0x8003F0FC when func_8003F5D8 is called. Each run
 * starts with three callback calls and one RTPT; after that, each word read at L_8003E138 ends the
 * run, reloads T6/T7 from a table, or adds one vertex with RTPS. A three-record window at V1+0x70,
 * 0x8C and 0xA8 tracks the latest vertices, and the function leaves through func_8003CE60 once T9
 * is zero at the loop head.
 */
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003DA2C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws unless the memory object is a PSMemory, so this routine only works
            // on that backing store. Each guarded PgxpCpu call after a register operation records
            // the same step by MIPS register number (24 is T8, 25 is T9, 31 is RA) so precision
            // tracking stays in step with the values.
            var pm = (RecompOne.Runtime.Memory.PSMemory)m;
            // RA is parked at V1+0x68 before the calls below overwrite it. This routine never
            // reads it back before its tail call to func_8003CE60.
            pm.WriteU32(c.V1 + 0x68, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.V1 + 0x68), c.RA);
            // T8 is rebuilt from an upper half 0x80040000 plus 2504 (0x9C8), giving 0x800409C8,
            // which is kept in the work area at V1+0x134.
            c.T8 = 2147745792;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
            uint __xp0 = c.T8;
            c.T8 = c.T8 + unchecked((uint)((int)2504));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)((int)2504)), c.T8, __xp0);
            pm.WriteU32(c.V1 + 0x134, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0x134), c.T8);
            // Same build with 2112 (0x840) gives 0x80040840 at V1+0x130; that word is loaded into
            // V0 just before each func_800403AC call further down.
            c.T8 = 2147745792;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
            uint __xp1 = c.T8;
            c.T8 = c.T8 + unchecked((uint)((int)2112));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)((int)2112)), c.T8, __xp1);
            pm.WriteU32(c.V1 + 0x130, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0x130), c.T8);
            // The word at SP+0x28 reaches the following helpers in T8, since arguments here travel
            // in registers shared through the context.
            c.T8 = pm.ReadU32(c.SP + 0x28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)(c.SP + 0x28), c.T8);
            // RA is set to the address just past each call site (0x8003DA50 here) so the callee
            // sees the return address it would have on hardware, even though the C# call returns
            // on its own.
            c.RA = 2147736144;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8003F6AC(c, m);
            c.RA = 2147736152;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80040BCC(c, m);
            // The A0 left by the helpers is stored at V1+0x124. Every per-vertex value at 0x80,
            // 0x9C and 0xB8 is this word minus the vertex's signed upper halfword.
            pm.WriteU32(c.V1 + 0x124, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)(c.V1 + 0x124), c.A0);
            c.S3 = pm.ReadU32(c.SP + 0x2C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)(c.SP + 0x2C), c.S3);
            // T9 from GP+0xA8 is the first value the loop head tests, unless one of the helpers
            // below replaces it.
            c.T9 = pm.ReadU32(c.GP + 0xA8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)(c.GP + 0xA8), c.T9);
            c.RA = 2147736168;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8003F770(c, m);
            c.RA = 2147736176;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8003F7B4(c, m);
            c.RA = 2147736184;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8003F72C(c, m);
            // S7 is built in two steps, upper half 0x80030000 and low bits 0xF0FC in the call's
            // delay slot, giving 0x8003F0FC before func_8003F5D8 starts.
            c.S7 = 2147680256;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(23, c.S7);
            uint __xp2 = c.S7;
            c.S7 = c.S7 | 0xF0FC;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(23, 23, unchecked((ushort)((int)0xF0FC)), c.S7, __xp2);
            c.RA = 2147736192;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8003F5D8(c, m);
            // Head of each run. T9 is zero only when the last word read was 0xFFFFFFFF (T9 = word
            // + 1), or through the entry value, and zero leaves the routine.
            L_8003DBA4:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            if (c.T9 == 0x0u) goto L_8003EA8C;
            // S7 is saved because the func_800403AC path reuses S7 and reloads it from V1+0x18. T0
            // is saved because the next reads overwrite it, and it is restored before the first
            // triangle test.
            pm.WriteU32(c.V1 + 0x18, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)(c.V1 + 0x18), c.S7);
            pm.WriteU32(c.V1 + 0x10C, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (uint)(c.V1 + 0x10C), c.T0);
            // Indirect call through the address in S7. The routine leaves a vertex in T9 (packed,
            // upper half signed) and T8, plus an extra word in A0, and the code here reads all
            // three.
            c.RA = 2147736728;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S7);
            // Record 1 is V1+0x70 and 0x74 for the two vertex words, with the derived value at
            // 0x80. Records 2 and 3 sit 0x1C and 0x38 further on, with the same layout.
            pm.WriteU32(c.V1 + 0x70, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0x70), c.T9);
            pm.WriteU32(c.V1 + 0x74, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0x74), c.T8);
            // Derived value = [V1+0x124] − (T9 >> 16, arithmetic). For example, T9 = 0x0010FFF0
            // gives 16, so 100 becomes 84; T9 = 0xFFF00000 gives −16, so 100 becomes 116.
            c.T8 = pm.ReadU32(c.V1 + 0x124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)(c.V1 + 0x124), c.T8);
            uint __xp3 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 16, c.T9, __xp3);
            uint __xp4 = c.T8;
            uint __xp5 = c.T9;
            c.T9 = __xp4 - __xp5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 24, 25, c.T9, __xp4, __xp5);
            pm.WriteU32(c.V1 + 0x80, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0x80), c.T9);
            // The next two stream words go in T0 for the second and third callback calls. Each
            // callback's A0 is kept in T5, T6, then T7 as a window parallel to the three records.
            c.T0 = pm.ReadU32(c.S2 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.S2 + 0x0), c.T0);
            c.T5 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 4, c.T5);
            c.RA = 2147736764;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S7);
            pm.WriteU32(c.V1 + 0x8C, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0x8C), c.T9);
            pm.WriteU32(c.V1 + 0x90, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0x90), c.T8);
            c.T8 = pm.ReadU32(c.V1 + 0x124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)(c.V1 + 0x124), c.T8);
            uint __xp6 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 16, c.T9, __xp6);
            uint __xp7 = c.T8;
            uint __xp8 = c.T9;
            c.T9 = __xp7 - __xp8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 24, 25, c.T9, __xp7, __xp8);
            pm.WriteU32(c.V1 + 0x9C, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0x9C), c.T9);
            c.T0 = pm.ReadU32(c.S2 + 0x4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.S2 + 0x4), c.T0);
            c.T6 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(14, 4, c.T6);
            c.RA = 2147736800;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S7);
            // Records 1 and 2 and the third vertex still in T9/T8 fill GTE data registers 0–5
            // (VXY0, VZ0 through VXY2, VZ2). They must all be loaded before RTPT reads them.
            uint __cp0_0 = pm.ReadU32(c.V1 + 0x70);
            RecompOne.Runtime.Gte.Write(0, __cp0_0);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, (uint)(c.V1 + 0x70), __cp0_0);
            uint __cp0_1 = pm.ReadU32(c.V1 + 0x74);
            RecompOne.Runtime.Gte.Write(1, __cp0_1);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, (uint)(c.V1 + 0x74), __cp0_1);
            uint __cp0_2 = pm.ReadU32(c.V1 + 0x8C);
            RecompOne.Runtime.Gte.Write(2, __cp0_2);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(2, (uint)(c.V1 + 0x8C), __cp0_2);
            uint __cp0_3 = pm.ReadU32(c.V1 + 0x90);
            RecompOne.Runtime.Gte.Write(3, __cp0_3);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(3, (uint)(c.V1 + 0x90), __cp0_3);
            RecompOne.Runtime.Gte.Write(4, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(4, 25, c.T9);
            RecompOne.Runtime.Gte.Write(5, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(5, 24, c.T8);
            c.T7 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(15, 4, c.T7);
            // T0 gets back the word saved at the head of the run; its bits steer the first
            // triangle test at L_8003DDB4.
            c.T0 = pm.ReadU32(c.V1 + 0x10C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.V1 + 0x10C), c.T0);
            // RTPT transforms all three vertices at once. Screen positions land in GTE registers
            // 12–14 and depths in the SZ registers, which the tests and AVSZ3 below read.
            RecompOne.Runtime.Gte.Rtpt(12, false);
            pm.WriteU32(c.V1 + 0xA8, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0xA8), c.T9);
            pm.WriteU32(c.V1 + 0xAC, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0xAC), c.T8);
            c.T8 = pm.ReadU32(c.V1 + 0x124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)(c.V1 + 0x124), c.T8);
            uint __xp9 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 16, c.T9, __xp9);
            uint __xp10 = c.T8;
            uint __xp11 = c.T9;
            c.T9 = __xp10 - __xp11;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 24, 25, c.T9, __xp10, __xp11);
            // Record 3 is stored here and again after each RTPS, so the records always mirror the
            // vertices the GTE last transformed.
            pm.WriteU32(c.V1 + 0xB8, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0xB8), c.T9);
            // S2 moves past the two words consumed by the second and third callback calls. From
            // here on, each word is read at L_8003E138 and S2 steps by 4.
            uint __xp12 = c.S2;
            c.S2 = c.S2 + unchecked((uint)((int)8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)((int)8)), c.S2, __xp12);
            // Per-triangle step. The low 9 bits of T0 pick a 12-byte entry off S1. When bit 8 is
            // set, the entry index first goes through a lookup chain at S0.
            L_8003DDB4:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint __xp13 = c.T0;
            // Shifting left by 23 keeps only bits 0–8 of T0. The result is zero when all nine are
            // clear, and its sign is bit 8.
            c.A0 = (uint)((int)c.T0 << 23);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 8, 23, c.A0, __xp13);
            if (c.A0 == 0x0u) goto L_8003DDE0;
            uint __xp14 = c.T0;
            c.A2 = c.T0 & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 8, unchecked((ushort)((int)0xFF)), c.A2, __xp14);
            // With bit 8 clear, A2 holds the low byte and goes straight to the ×12 step. The A0
            // computed in the next line is overwritten there before use.
            if ((int)c.A0 <= 0) goto L_8003DDEC;
            uint __xp15 = c.A2;
            c.A0 = c.A2 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 6, 2, c.A0, __xp15);
            goto L_8003DE78;
            // All nine bits clear means A2 is 0, so the offset is S1 itself and the multiply is
            // skipped.
            L_8003DDE0:
            uint __xp16 = c.T0;
            c.A2 = c.T0 & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 8, unchecked((ushort)((int)0xFF)), c.A2, __xp16);
            goto L_8003DE84;
            // One link of the lookup chain. The word at S0 + 4·A2 gives the shift (bits 26–30),
            // the mask (bits 12–18) and a base, and the next index is (word + ((([V1+0x1C] >>
            // shift) + (word >> 19)) & mask)) & 0x7FF.
            L_8003DDEC:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint __xp17 = c.A2;
            c.A0 = c.A2 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 6, 2, c.A0, __xp17);
            uint __xp18 = c.A0;
            uint __xp19 = c.S0;
            c.A0 = __xp18 + __xp19;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, __xp18, __xp19);
            c.A2 = pm.ReadU32(c.A0 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (uint)(c.A0 + 0x0), c.A2);
            c.A0 = pm.ReadU32(c.V1 + 0x1C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.V1 + 0x1C), c.A0);
            uint __xp20 = c.A2;
            // Worked example: word 0x08003010 with [V1+0x1C] = 0x1D. The shift is 2, so 0x1D
            // becomes 7; adding word >> 19 = 0x100 gives 0x107; the mask is 3, so 0x107 & 3 = 3;
            // and (0x08003013) & 0x7FF gives index 19.
            c.A1 = c.A2 >> 26;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 6, 26, c.A1, __xp20);
            uint __xp21 = c.A1;
            c.A1 = c.A1 & 0x1Fu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, unchecked((ushort)((int)0x1F)), c.A1, __xp21);
            uint __xp22 = c.A1;
            uint __xp23 = c.A0;
            c.A0 = __xp23 >> ((int)__xp22 & 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, (int)__xp22 & 31, c.A0, __xp23);
            uint __xp24 = c.A2;
            c.A1 = c.A2 >> 19;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 6, 19, c.A1, __xp24);
            uint __xp25 = c.A0;
            uint __xp26 = c.A1;
            c.A0 = __xp25 + __xp26;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 5, c.A0, __xp25, __xp26);
            uint __xp27 = c.A2;
            c.A1 = c.A2 >> 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 6, 12, c.A1, __xp27);
            uint __xp28 = c.A1;
            c.A1 = c.A1 & 0x7Fu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, unchecked((ushort)((int)0x7F)), c.A1, __xp28);
            uint __xp29 = c.A0;
            uint __xp30 = c.A1;
            c.A0 = __xp29 & __xp30;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 5, c.A0, __xp29, __xp30);
            uint __xp31 = c.A2;
            // Shifting left by 20 moves bit 11 of the fetched word into the sign. The test uses
            // the word before the addition, so the sum cannot change the choice.
            c.A1 = c.A2 << 20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 6, 20, c.A1, __xp31);
            uint __xp32 = c.A2;
            uint __xp33 = c.A0;
            c.A2 = __xp32 + __xp33;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 4, c.A2, __xp32, __xp33);
            // Bit 11 clear ends the chain and the index goes to ×12. Bit 11 set masks the index
            // and fetches another link, so the chain only stops at a word with bit 11 clear.
            if ((int)c.A1 >= 0) goto L_8003DE60;
            uint __xp34 = c.A2;
            c.A2 = c.A2 & 0x7FFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, unchecked((ushort)((int)0x7FF)), c.A2, __xp34);
            goto L_8003DDEC;
            L_8003DE60:
            uint __xp35 = c.A2;
            c.A2 = c.A2 & 0x7FFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, unchecked((ushort)((int)0x7FF)), c.A2, __xp35);
            // A2 × 12 is done as (A2 + 2·A2) × 4; for the example index 19 that is 57 × 4 = 228.
            L_8003DE78:
            uint __xp36 = c.A2;
            c.A0 = c.A2 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 6, 1, c.A0, __xp36);
            uint __xp37 = c.A2;
            uint __xp38 = c.A0;
            c.A2 = __xp37 + __xp38;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 4, c.A2, __xp37, __xp38);
            uint __xp39 = c.A2;
            c.A2 = c.A2 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 2, c.A2, __xp39);
            // A2 = S1 + byte offset. This routine does not read A2 again; it is still in the
            // register when func_800403AC or the callback runs.
            L_8003DE84:
            uint __xp40 = c.A2;
            uint __xp41 = c.S1;
            c.A2 = __xp40 + __xp41;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 17, c.A2, __xp40, __xp41);
            // T8 = 0x00D90200. Each screen position has this subtracted before the sign tests
            // below.
            c.T8 = 14221312;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
            uint __xp42 = c.T8;
            c.T8 = c.T8 | 0x200;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(24, 24, unchecked((ushort)((int)0x200)), c.T8, __xp42);
            uint __xp43 = c.T0;
            // Shifting T0 left by 3 and by 2 moves bits 28 and 29 into the sign for the two tests
            // that follow.
            c.T9 = c.T0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 8, 3, c.T9, __xp43);
            uint __xp44 = c.T0;
            c.A0 = c.T0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 8, 2, c.A0, __xp44);
            // Bit 28 clear skips the NCLIP winding test and goes straight to the screen checks; A3
            // gets [V1+0xE8] on both paths.
            if ((int)c.T9 < 0) goto L_8003DF38;
            c.A3 = pm.ReadU32(c.V1 + 0xE8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)(c.V1 + 0xE8), c.A3);
            goto L_8003E038;
            L_8003DF38:
            c.A3 = pm.ReadU32(c.V1 + 0xE8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)(c.V1 + 0xE8), c.A3);
            // NCLIP leaves the signed winding of the three screen points in MAC0 (register 24). A0
            // = [V1+0xE8] ^ (T0 << 2), so that word's sign and bit 29 of T0 can each flip the
            // expected direction.
            RecompOne.Runtime.Gte.Nclip();
            c.T9 = RecompOne.Runtime.Gte.Read(24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(25, 24, c.T9);
            uint __xp45 = c.A3;
            uint __xp46 = c.A0;
            c.A0 = __xp45 ^ __xp46;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 7, 4, c.A0, __xp45, __xp46);
            // Zero winding drops the triangle; the XOR that follows only sets T9, and that value
            // is replaced when the loop reads the next word.
            if (c.T9 != 0x0u) goto L_8003DFF0;
            uint __xp47 = c.T9;
            uint __xp48 = c.A0;
            c.T9 = __xp47 ^ __xp48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(25, 25, 4, c.T9, __xp47, __xp48);
            goto L_8003E138;
            L_8003DFF0:
            uint __xp49 = c.T9;
            uint __xp50 = c.A0;
            c.T9 = __xp49 ^ __xp50;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(25, 25, 4, c.T9, __xp49, __xp50);
            // The triangle goes on only when MAC0 ^ A0 is positive, meaning a clear sign bit and a
            // nonzero result; otherwise it is dropped.
            if ((int)c.T9 > 0) goto L_8003E038;
            c.T9 = RecompOne.Runtime.Gte.Read(12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(25, 12, c.T9);
            goto L_8003E138;
            // A3 = SXY0 & SXY1 & SXY2. Its bit 31 or bit 15 is set only when that bit is set in
            // all three screen positions.
            L_8003E038:
            c.T9 = RecompOne.Runtime.Gte.Read(12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(25, 12, c.T9);
            c.A0 = RecompOne.Runtime.Gte.Read(13);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(4, 13, c.A0);
            c.A1 = RecompOne.Runtime.Gte.Read(14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 14, c.A1);
            uint __xp51 = c.T9;
            uint __xp52 = c.A0;
            c.A3 = __xp51 & __xp52;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(7, 25, 4, c.A3, __xp51, __xp52);
            uint __xp53 = c.A3;
            uint __xp54 = c.A1;
            c.A3 = __xp53 & __xp54;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(7, 7, 5, c.A3, __xp53, __xp54);
            // AVSZ3 averages the three depths into OTZ and MAC0 while the CPU does the sign
            // arithmetic. MAC0 is what gets stored at V1+0x120.
            RecompOne.Runtime.Gte.Avsz3();
            uint __xp55 = c.T9;
            uint __xp56 = c.T8;
            c.T9 = __xp55 - __xp56;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 25, 24, c.T9, __xp55, __xp56);
            // After subtracting 0x00D90200 from each position, ~(d0 | d1 | d2) sets a bit only
            // where all three differences have it clear. ORing in A3 adds the cases where all
            // three positions had it set.
            uint __xp57 = c.A0;
            uint __xp58 = c.T8;
            c.A0 = __xp57 - __xp58;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 24, c.A0, __xp57, __xp58);
            uint __xp59 = c.A1;
            uint __xp60 = c.T8;
            c.A1 = __xp59 - __xp60;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 24, c.A1, __xp59, __xp60);
            uint __xp61 = c.T9;
            uint __xp62 = c.A0;
            c.T8 = __xp61 | __xp62;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(24, 25, 4, c.T8, __xp61, __xp62);
            uint __xp63 = c.T8;
            uint __xp64 = c.A1;
            c.T8 = ~(__xp63 | __xp64);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(24, 24, 5, c.T8, __xp63, __xp64);
            uint __xp65 = c.T8;
            uint __xp66 = c.A3;
            c.T8 = __xp65 | __xp66;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(24, 24, 7, c.T8, __xp65, __xp66);
            // Bit 31 set (the upper-half test) drops the triangle. The shift still runs so both
            // branches leave T8 in the same form.
            if ((int)c.T8 >= 0) goto L_8003E0F0;
            uint __xp67 = c.T8;
            c.T8 = c.T8 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 24, 16, c.T8, __xp67);
            goto L_8003E138;
            L_8003E0F0:
            uint __xp68 = c.T8;
            c.T8 = c.T8 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 24, 16, c.T8, __xp68);
            // After the shift, bit 15 (the lower-half test) is in the sign. If it is set, MAC0 is
            // still saved to V1+0x120 but func_800403AC is skipped.
            if ((int)c.T8 >= 0) goto L_8003E114;
            uint __xp69 = RecompOne.Runtime.Gte.Read(24);
            pm.WriteU32(c.V1 + 0x120, __xp69);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(24, (uint)(c.V1 + 0x120), __xp69);
            goto L_8003E138;
            L_8003E114:
            uint __xp70 = RecompOne.Runtime.Gte.Read(24);
            pm.WriteU32(c.V1 + 0x120, __xp70);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(24, (uint)(c.V1 + 0x120), __xp70);
            // The triangle passed every test. func_800403AC is entered with S7 from V1+0x14 and V0
            // = [V1+0x130], the 0x80040840 stored during setup.
            c.S7 = pm.ReadU32(c.V1 + 0x14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)(c.V1 + 0x14), c.S7);
            c.V0 = pm.ReadU32(c.V1 + 0x130);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V1 + 0x130), c.V0);
            c.RA = 2147737084;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800403AC(c, m);
            // The S7 returned by func_800403AC is written back to V1+0x14. S7 then gets back the
            // callback address saved at the head of the run, which the vertex step needs.
            pm.WriteU32(c.V1 + 0x14, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)(c.V1 + 0x14), c.S7);
            c.S7 = pm.ReadU32(c.V1 + 0x18);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)(c.V1 + 0x18), c.S7);
            // Reads the next stream word and advances S2 by 4. A negative word starts a new run at
            // L_8003DBA4 with T9 = word + 1, and 0xFFFFFFFF ends the routine.
            L_8003E138:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = pm.ReadU32(c.S2 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.S2 + 0x0), c.T0);
            uint __xp71 = c.S2;
            c.S2 = c.S2 + unchecked((uint)((int)4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)((int)4)), c.S2, __xp71);
            if ((int)c.T0 >= 0) goto L_8003E1A0;
            uint __xp72 = c.T0;
            c.T9 = c.T0 + unchecked((uint)((int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 8, unchecked((short)((int)1)), c.T9, __xp72);
            goto L_8003DBA4;
            L_8003E1A0:
            uint __xp73 = c.T0;
            c.T9 = c.T0 + unchecked((uint)((int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 8, unchecked((short)((int)1)), c.T9, __xp73);
            uint __xp74 = c.T0;
            c.T9 = c.T0 >> 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(25, 8, 16, c.T9, __xp74);
            // An upper halfword of zero marks a table word, not a vertex. It reloads T6 and T7
            // without touching the GTE or the records.
            if (c.T9 != 0x0u) goto L_8003E230;
            uint __xp75 = c.T0;
            c.A0 = c.T0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 8, 1, c.A0, __xp75);
            uint __xp76 = c.T0;
            c.T9 = c.T0 << 31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 8, 31, c.T9, __xp76);
            uint __xp77 = c.T0;
            c.T8 = c.T0 >> 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(24, 8, 7, c.T8, __xp77);
            // Bit 0 picks the table for T6 (V1+0x140 if set, S6 if clear) and bits 9–15 pick the
            // word. For example, 0x0A0D has bit 0 set and (0xA0D >> 7) & 0x1FC = 0x14, so T6 =
            // [V1+0x154].
            if ((int)c.T9 < 0) goto L_8003E350;
            uint __xp78 = c.T8;
            c.T8 = c.T8 & 0x1FCu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(24, 24, unchecked((ushort)((int)0x1FC)), c.T8, __xp78);
            uint __xp79 = c.T8;
            uint __xp80 = c.S6;
            c.T8 = __xp79 + __xp80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 22, c.T8, __xp79, __xp80);
            c.T6 = pm.ReadU32(c.T8 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(14, (uint)(c.T8 + 0x0), c.T6);
            goto L_8003E37C;
            L_8003E350:
            uint __xp81 = c.T8;
            c.T8 = c.T8 & 0x1FCu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(24, 24, unchecked((ushort)((int)0x1FC)), c.T8, __xp81);
            uint __xp82 = c.T8;
            uint __xp83 = c.V1;
            c.T8 = __xp82 + __xp83;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 3, c.T8, __xp82, __xp83);
            c.T6 = pm.ReadU32(c.T8 + 0x140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(14, (uint)(c.T8 + 0x140), c.T6);
            L_8003E37C:
            uint __xp84 = c.T0;
            // Bit 1 picks the table for T7 the same way, with index T0 & 0x1FC. For 0x0A0D, bit 1
            // is clear and the index is 0x0C, so T7 = [S6+0x0C].
            c.T9 = c.T0 << 30;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 8, 30, c.T9, __xp84);
            if ((int)c.T9 < 0) goto L_8003E3DC;
            uint __xp85 = c.T0;
            c.T8 = c.T0 & 0x1FCu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(24, 8, unchecked((ushort)((int)0x1FC)), c.T8, __xp85);
            uint __xp86 = c.T8;
            uint __xp87 = c.S6;
            c.T8 = __xp86 + __xp87;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 22, c.T8, __xp86, __xp87);
            c.T7 = pm.ReadU32(c.T8 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, (uint)(c.T8 + 0x0), c.T7);
            goto L_8003E408;
            L_8003E3DC:
            uint __xp88 = c.T0;
            c.T8 = c.T0 & 0x1FCu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(24, 8, unchecked((ushort)((int)0x1FC)), c.T8, __xp88);
            uint __xp89 = c.T8;
            uint __xp90 = c.V1;
            c.T8 = __xp89 + __xp90;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 3, c.T8, __xp89, __xp90);
            c.T7 = pm.ReadU32(c.T8 + 0x140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, (uint)(c.T8 + 0x140), c.T7);
            L_8003E408:
            c.T5 = c.T6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 14, c.T5);
            goto L_8003E138;
            // A vertex word. Bit 30 chooses between keeping the run's first vertex (set) and
            // sliding the window by one (clear).
            L_8003E230:
            uint __xp91 = c.T0;
            c.A0 = c.T0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 8, 1, c.A0, __xp91);
            if ((int)c.A0 >= 0) goto L_8003E4F4;
            // Copying SXY0 into SXY1 and SZ1 into SZ2 means the push done by RTPS puts the old
            // first vertex back in slot 0 and its depth back into SZ1. Record 1 and T5 are
            // likewise left as they are, so the next triangle shares that vertex.
            c.A0 = RecompOne.Runtime.Gte.Read(12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(4, 12, c.A0);
            c.A1 = RecompOne.Runtime.Gte.Read(17);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 17, c.A1);
            RecompOne.Runtime.Gte.Write(13, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(13, 4, c.A0);
            RecompOne.Runtime.Gte.Write(18, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(18, 5, c.A1);
            c.T6 = c.T5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(14, 13, c.T6);
            goto L_8003E5A4;
            // Sliding path: record 2 moves into record 1 here, and record 3 moves into record 2
            // just below. The GTE FIFO does the same shift on its own when RTPS runs.
            L_8003E4F4:
            c.A0 = pm.ReadU32(c.V1 + 0x8C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.V1 + 0x8C), c.A0);
            c.A1 = pm.ReadU32(c.V1 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.V1 + 0x90), c.A1);
            pm.WriteU32(c.V1 + 0x70, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)(c.V1 + 0x70), c.A0);
            c.A0 = pm.ReadU32(c.V1 + 0x9C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.V1 + 0x9C), c.A0);
            pm.WriteU32(c.V1 + 0x74, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)(c.V1 + 0x74), c.A1);
            pm.WriteU32(c.V1 + 0x80, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)(c.V1 + 0x80), c.A0);
            // Both paths join here. Record 3 moves to record 2, freeing record 3 for the new
            // vertex.
            L_8003E5A4:
            c.A0 = pm.ReadU32(c.V1 + 0xA8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.V1 + 0xA8), c.A0);
            c.A1 = pm.ReadU32(c.V1 + 0xAC);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.V1 + 0xAC), c.A1);
            pm.WriteU32(c.V1 + 0x8C, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)(c.V1 + 0x8C), c.A0);
            c.A0 = pm.ReadU32(c.V1 + 0xB8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.V1 + 0xB8), c.A0);
            pm.WriteU32(c.V1 + 0x90, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)(c.V1 + 0x90), c.A1);
            pm.WriteU32(c.V1 + 0x9C, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)(c.V1 + 0x9C), c.A0);
            // T5 takes T6, then T6 takes T7 and T7 takes the new callback's A0. On the bit-30
            // path, T6 was set from T5 first, so T5 stays unchanged.
            c.T5 = c.T6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 14, c.T5);
            c.RA = 2147737284;
            // The callback reads the vertex word in T0 and returns the new vertex in T9/T8, which
            // RTPS transforms as vertex 0.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S7);
            RecompOne.Runtime.Gte.Write(0, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 25, c.T9);
            RecompOne.Runtime.Gte.Write(1, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 24, c.T8);
            c.T6 = c.T7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(14, 15, c.T6);
            c.T7 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(15, 4, c.T7);
            // RTPS pushes one result into the screen and depth FIFOs, so registers 12–14 and
            // SZ1–SZ3 hold the three vertices of the next triangle.
            RecompOne.Runtime.Gte.Rtps(12, false);
            pm.WriteU32(c.V1 + 0xA8, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0xA8), c.T9);
            pm.WriteU32(c.V1 + 0xAC, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)(c.V1 + 0xAC), c.T8);
            c.T8 = pm.ReadU32(c.V1 + 0x124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)(c.V1 + 0x124), c.T8);
            uint __xp92 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 16, c.T9, __xp92);
            uint __xp93 = c.T8;
            uint __xp94 = c.T9;
            c.T9 = __xp93 - __xp94;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 24, 25, c.T9, __xp93, __xp94);
            pm.WriteU32(c.V1 + 0xB8, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)(c.V1 + 0xB8), c.T9);
            // Each added vertex goes back through the full triangle test at L_8003DDB4 with the
            // current word in T0.
            goto L_8003DDB4;
            L_8003EA8C:
            pm.WriteU32(c.V1 + 0x18, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)(c.V1 + 0x18), c.S7);
            func_8003CE60(c, m);
            return;
        }
    }
}
