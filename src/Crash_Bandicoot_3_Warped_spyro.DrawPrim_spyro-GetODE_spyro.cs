/*
 * Wraps GPU library routines for code running on an emulated MIPS CPU. Each method takes its
 * arguments from the A0–A3 registers and emulated memory, and returns results in V0. Four methods
 * pass straight through to LibGpu. DrawOTagEnv_spyro patches a word inside its second argument and
 * calls through a function table reached via the word at 2147936392. It then saves 92 bytes of
 * that argument to a buffer at 2147936416, which GetDrawEnv_spyro copies back out. GetODE_spyro
 * uses the same table pointer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Hands the register context and memory unchanged to LibGpu.DrawPrim; no stack frame or
        /// register work happens here. The other one-line wrappers follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawPrim_spyro(CpuContext c, IMemory m) {
            LibGpu.DrawPrim(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_spyro(CpuContext c, IMemory m) {
            LibGpu.DrawOTag(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_spyro(CpuContext c, IMemory m) {
            LibGpu.PutDrawEnv(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTagEnv_spyro(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            PSMemory ps = (PSMemory)m;
            uint __gen_t1;
            // Reserves a 40-byte frame in emulated memory. Slots 16, 20, 24, 28 and 32 hold S0,
            // S1, S2, S3 and RA, and they are reloaded before SP is restored.
            uint __gen_t0 = c.SP;
            c.SP -= 40u;
            // Each Pgxp call mirrors the register write just above it, using MIPS register numbers
            // (29 is SP). It runs only while tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __gen_t0);
            ps.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // The first argument moves into S2 because A0 is reused for the calls below.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            ps.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // S3 ends as 2147942400 - 5998 = 2147936402. It stays live so that S3 + 14 can serve
            // later as the copy destination.
            c.S3 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            uint __gen_t3 = c.S3;
            c.S3 -= 5998u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(-5998)), c.S3, __gen_t3);
            ps.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            ps.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = ps.ReadU8(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __gen_t4 = c.V0;
            // V0 becomes 1 when the byte at S3 is 0 or 1. The extra call below then runs only for
            // values of 2 or more.
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, __gen_t4);
            if (c.V0 != 0u) {
                // Both arms copy the second argument into S1. In the else arm this has to happen
                // before A1 is overwritten.
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            } else {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                // Sets up the call's arguments: A0 = 2147549184 + 6184 = 2147555368, A1 = first
                // argument, A2 = second argument. The call target is the word read from 2147942400
                // - 6004.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                __gen_t1 = c.A0;
                c.A0 += 6184u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 6184, c.A0, __gen_t1);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 6004u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 2147860692u;
                Dispatcher.Call(c, m, c.V0);
            }
            uint __gen_t5 = c.S1;
            // S0 = second argument + 28. It is kept across calls, since it is the address of the
            // word patched below and an argument to two calls.
            c.S0 = c.S1 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 28, c.S0, __gen_t5);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147860708u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005CA80(c, m);
            // 16711680 | 65535 = 16777215, a mask for the low 24 bits.
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint __gen_t6 = c.A0;
            c.A0 |= 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, __gen_t6);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads the word only after func_8005CA80 has run, so any change that call made is
            // what gets patched.
            c.V0 = ps.ReadU32(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 28u, c.V0);
            uint __gen_t7 = c.S2;
            uint __gen_t8 = c.A0;
            c.A0 = __gen_t7 & __gen_t8;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 18, 4, c.A0, __gen_t7, __gen_t8);
            uint __gen_t9 = c.V0;
            uint __gen_t10 = c.V1;
            c.V0 = __gen_t9 & __gen_t10;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __gen_t9, __gen_t10);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 is the table pointer stored at 2147936392, the same word GetODE_spyro reads. Its
            // +24 word becomes A0 and its +8 word is the call target.
            c.V1 = ps.ReadU32(c.V1 - 6008u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6008u, c.V1);
            uint __gen_t11 = c.V0;
            uint __gen_t12 = c.A0;
            // Keeps the word's top byte and takes the low 24 bits from the first argument. For
            // example, stored 0xAB000000 with first argument 0x80123456 gives 0xAB123456.
            c.V0 = __gen_t11 | __gen_t12;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __gen_t11, __gen_t12);
            ps.WriteU32(c.S1 + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28u, c.V0);
            c.A0 = ps.ReadU32(c.V1 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 24u, c.A0);
            c.V0 = ps.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            // The call receives A0 from the table, A1 = the patched word's address, A2 = 64 and A3
            // = 0.
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147860776u;
            Dispatcher.Call(c, m, c.V0);
            uint __gen_t13 = c.S3;
            // Destination is 2147936402 + 14 = 2147936416, the address GetDrawEnv_spyro copies
            // from.
            c.A3 = c.S3 + 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 19, 14, c.A3, __gen_t13);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            uint __gen_t14 = c.A2;
            // T0 marks the end of the bulk copy, 80 bytes past the start of the second argument.
            c.T0 = c.A2 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 6, 80, c.T0, __gen_t14);
            // Each pass copies 16 bytes, so A2 reaches T0 after 5 passes. A3 advances only when
            // the loop continues, so after the break it still points at the last block written.
            while (true) {
                // Pending interrupts get a chance to be serviced on every pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                c.V1 = ps.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
                c.A0 = ps.ReadU32(c.A2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 8u, c.A0);
                c.A1 = ps.ReadU32(c.A2 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 12u, c.A1);
                ps.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                ps.WriteU32(c.A3 + 4u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4u, c.V1);
                ps.WriteU32(c.A3 + 8u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 8u, c.A0);
                ps.WriteU32(c.A3 + 12u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A3 + 12u, c.A1);
                uint __gen_t15 = c.A2;
                c.A2 = c.A2 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, __gen_t15);
                if (c.A2 == c.T0) {
                    break;
                }
                uint __gen_t16 = c.A3;
                c.A3 = c.A3 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, __gen_t16);
            }
            uint __gen_t17 = c.A3;
            // Moves A3 past the last 16-byte block to the tail position.
            c.A3 = c.A3 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, __gen_t17);
            // Copies the last 12 bytes (offsets 80–91). With the loop's 80 bytes this makes 92,
            // the count GetDrawEnv_spyro reads back.
            c.V0 = ps.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = ps.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
            c.A0 = ps.ReadU32(c.A2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 8u, c.A0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            ps.WriteU32(c.A3 + 4u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4u, c.V1);
            ps.WriteU32(c.A3 + 8u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 8u, c.A0);
            // Reloads the saved registers so the caller sees S0–S3 and RA unchanged.
            c.RA = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __gen_t2 = c.SP;
            c.SP += 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __gen_t2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrawEnv_spyro(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            uint __gen_t0 = c.SP;
            // A 24-byte frame that saves S0 at +16 and RA at +20.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __gen_t0);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the caller's pointer so it can be returned in V0 after memcpy, which may
            // change A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // A1 = 2147942400 - 5984 = 2147936416, the buffer DrawOTagEnv_spyro fills. With A2 =
            // 92 and the caller's pointer in A0, memcpy gets destination, source and count in that
            // order.
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __gen_t2 = c.A1;
            c.A1 -= 5984u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5984)), c.A1, __gen_t2);
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.A2 = 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147860920u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memcpy(c, m);
            // The result is the caller's own pointer.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __gen_t1 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __gen_t1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDispEnv_spyro(CpuContext c, IMemory m) {
            LibGpu.PutDispEnv(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDispEnv_spyro(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            uint __gen_t0 = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __gen_t0);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __gen_t2 = c.A1;
            // The source 2147936508 lies exactly 92 bytes past the draw buffer, so this 20-byte
            // block directly follows it.
            c.A1 -= 5892u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5892)), c.A1, __gen_t2);
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.A2 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147862168u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memcpy(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __gen_t1 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __gen_t1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetODE_spyro(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // Loads the same table pointer as DrawOTagEnv_spyro. The call target is the word at
            // offset 56.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 6008u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6008u, c.V0);
            uint __gen_t0 = c.SP;
            // Only RA is saved, because the dispatched call overwrites it.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __gen_t0);
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.V0 = ps.ReadU32(c.V0 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56u, c.V0);
            c.RA = 2147862224u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __gen_t2 = c.V0;
            // A logical shift of an unsigned value keeps only the top bit, giving 0 or 1. For
            // example, 2147483648 gives 1 and 2147483647 gives 0.
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, __gen_t2);
            uint __gen_t1 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __gen_t1);
        }
    }
}
