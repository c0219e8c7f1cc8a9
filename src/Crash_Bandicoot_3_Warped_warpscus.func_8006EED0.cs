/*
 * Decodes the tag byte at the stream pointer passed in A1, using the record passed in A0, and
 * makes calls to func_8006F038 and func_8006F118 that depend on the byte's bit fields. The result,
 * returned in V0, is 512, 256 or 0. If the top two bits are 1, one func_8006F038 call covers data
 * four bytes on. If they are 2, a middle field of 0 with nonzero low bits gives one call on data
 * one byte on, and a middle field of 1 gives two func_8006F038 calls whose results feed
 * func_8006F118. Every other byte returns 0 with no call. While Pgxp.CpuTracking is on, each step
 * is mirrored to PgxpCpu using MIPS register numbers (29 is SP, 31 is RA).
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_warpscus
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006EED0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t;
            t = c.SP;
            // Opens a 64-byte frame. Offsets 16, 20 and 24 hold the fifth to seventh call
            // arguments, offset 32 is a local slot, and offsets 40 to 56 keep the saved registers.
            c.SP = c.SP - 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-64), c.SP, t); }
            // S0 to S3 and RA are saved here and restored at the end, so the caller gets them back
            // on every path.
            mem.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
            // The record pointer is moved into S3 and the stream pointer into S1, so both survive
            // the nested calls.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            mem.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mem.WriteU32(c.SP + 56u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 56u, c.RA); }
            mem.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
            mem.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // The byte is read unsigned, so A2 is 0 to 255. A byte load gives PGXP no tracked
            // value, so the destination register is invalidated.
            c.A2 = mem.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            t = c.A2;
            // V1 gets the top two bits, 0 to 3. For example, 0x4B gives 1 and 0x8A gives 2.
            c.V1 = c.A2 >> 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 6, 6, c.V1, t); }
            // A1 still holds the constant 1 set just above, so this tests for top bits 01.
            if (c.V1 == c.A1) {
                // A0 is overwritten on the next line. It is 0 only until then.
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                t = c.S1;
                c.A0 = c.S1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, (short)4, c.A0, t); }
                // The fifth argument is 0. The sixth, at offset 20, is the record word at offset
                // 68, which every call in this function passes.
                mem.WriteU32(c.SP + 16u, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                c.V0 = mem.ReadU32(c.S3 + 68u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 68u, c.V0); }
                t = c.A2;
                // The low three bits become the third argument. For 0x4B that is 3.
                c.A2 = c.A2 & 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, (ushort)7, c.A2, t); }
                mem.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                // The second argument comes from the record word at offset 56. The fourth
                // argument, A3, is 0.
                c.A1 = mem.ReadU32(c.S3 + 56u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 56u, c.A1); }
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                // RA is set to a fixed return-address constant before each call, so the callee
                // sees the same RA that a real call would leave.
                c.RA = (uint)2147938104u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8006F038(c, m);
                // A0 is moved to V0 in the epilogue, so this form returns 512.
                c.A0 = 512;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            } else {
                // A0 = 0 is the default result for every path below that makes no call.
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Top bits 00 and 11 skip to the else branch near the end and return 0.
                if (c.V1 == c.V0) {
                    t = c.A2;
                    c.V0 = c.A2 & 56u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, (ushort)56, c.V0, t); }
                    t = c.V0;
                    // S0 gets bits 3 to 5 (0 to 7). For 0x85 it is 0, and for 0x8A it is 1.
                    c.S0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(16, 2, 3, c.S0, t); }
                    if (c.S0 == 0) {
                        t = c.A2;
                        c.S2 = c.A2 & 7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 6, (ushort)7, c.S2, t); }
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
                        // Only a nonzero low field calls. A byte such as 0x80 falls through and
                        // returns 0.
                        if (c.S2 != 0) {
                            t = c.S1;
                            // The short form passes data one byte after the tag, with the record
                            // word at offset 52 as the second argument.
                            c.A0 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, (short)1, c.A0, t); }
                            mem.WriteU32(c.SP + 16u, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                            c.V0 = mem.ReadU32(c.S3 + 68u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 68u, c.V0); }
                            mem.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                            c.A1 = mem.ReadU32(c.S3 + 52u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 52u, c.A1); }
                            c.A3 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                            c.RA = (uint)2147938180u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8006F038(c, m);
                            // The short form returns 256.
                            c.A0 = 256;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                    } else {
                        t = c.A2;
                        // S2 keeps the tag's low three bits for the second call, because A2 is
                        // reused for a different field first.
                        c.S2 = c.A2 & 7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 6, (ushort)7, c.S2, t); }
                        c.A3 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                        // A1 is still 1 here, so only a middle field of 1 takes the long form.
                        // Middle fields of 2 to 7 return 0.
                        if (c.S0 == c.A1) {
                            // Bytes 2 and 3 form a big-endian 16-bit offset from the tag. For
                            // example, 0x01 and 0x20 give 0x0120, so A0 becomes S1 + 288.
                            c.A0 = mem.ReadU8(c.S1 + 2u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            c.V0 = mem.ReadU8(c.S1 + 3u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            // The low three bits of byte 1 (masked below) are the third argument
                            // of the first call.
                            c.A2 = mem.ReadU8(c.S1 + 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                            // The fifth argument is S0, which is 1 on this path.
                            mem.WriteU32(c.SP + 16u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                            t = c.A0;
                            c.A0 = c.A0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 8, c.A0, t); }
                            t = c.A0;
                            var t1 = c.V0;
                            c.A0 = t | t1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, t, t1); }
                            c.V0 = mem.ReadU32(c.S3 + 68u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 68u, c.V0); }
                            t = c.S1;
                            t1 = c.A0;
                            c.A0 = t + t1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, t, t1); }
                            mem.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                            // The first call's second argument is the record word at offset 64.
                            c.A1 = mem.ReadU32(c.S3 + 64u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 64u, c.A1); }
                            t = c.A2;
                            c.A2 = c.A2 & 7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, (ushort)7, c.A2, t); }
                            c.RA = (uint)2147938236u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8006F038(c, m);
                            t = c.S1;
                            // The second call uses data four bytes after the tag, the tag's low
                            // bits from S2, and the record word at offset 60.
                            c.A0 = c.S1 + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, (short)4, c.A0, t); }
                            c.A2 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
                            mem.WriteU32(c.SP + 16u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                            c.V1 = mem.ReadU32(c.S3 + 68u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 68u, c.V1); }
                            t = c.SP;
                            // A3 points at the local slot at offset 32. That slot is read back
                            // after the call.
                            c.A3 = c.SP + 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)32, c.A3, t); }
                            mem.WriteU32(c.SP + 20u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
                            c.A1 = mem.ReadU32(c.S3 + 60u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 60u, c.A1); }
                            // V0 holds what the first call left in it, kept in S0 so the second
                            // call cannot overwrite it.
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                            c.RA = (uint)2147938272u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8006F038(c, m);
                            // Bit 3 of byte 1 (0 or 8) becomes the fifth argument of
                            // func_8006F118.
                            c.V1 = mem.ReadU8(c.S1 + 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            c.A3 = mem.ReadU32(c.SP + 32u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 32u, c.A3); }
                            t = c.V1;
                            c.V1 = c.V1 & 8u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)8, c.V1, t); }
                            mem.WriteU32(c.SP + 16u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
                            // The sixth and seventh arguments are the record words at offsets 24
                            // and 28.
                            c.V1 = mem.ReadU32(c.S3 + 24u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 24u, c.V1); }
                            // func_8006F118 gets the second call's V0 as its first argument, the
                            // first call's result (from S0) as its second, the record word at
                            // offset 52 as its third, and the local slot's contents as its fourth.
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                            mem.WriteU32(c.SP + 20u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
                            c.V0 = mem.ReadU32(c.S3 + 28u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 28u, c.V0); }
                            mem.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                            c.A2 = mem.ReadU32(c.S3 + 52u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3 + 52u, c.A2); }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                            c.RA = (uint)2147938324u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8006F118(c, m);
                            // The long form also returns 256.
                            c.A0 = 256;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                    }
                } else {
                    t = c.A2;
                    // This value is not used afterward, and A0 stays 0, so top bits 00 and 11
                    // return 0.
                    c.V0 = c.A2 & 56u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, (ushort)56, c.V0, t); }
                }
            }
            // The saved registers are restored from the same offsets they were stored to, undoing
            // the prologue.
            c.RA = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 56u, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            // V0 is the return value: 512, 256 or 0, whichever A0 holds on the path taken.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            t = c.SP;
            // The frame is released last, after every load from it.
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, t); }
            return;
        }
    
    }
}
