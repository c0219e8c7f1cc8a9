/*
 * Builds a 32-byte table on the stack and turns it into GPU work, choosing the path by the signed
 * value in A0. If A0 is positive, the table and A0 are handed to two helper routines. Otherwise
 * the table is uploaded to a 16 by 1 area of VRAM at (0,256). Three packets are then linked into
 * one ordering-table entry: a 12-byte packet, a semi-transparent 512 by 240 textured quad and a
 * second 12-byte packet. Both paths end by linking a DR_MOVE that copies a 512 by 240 area. All
 * packets come from a buffer reached through a global record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Emulated routine: arguments and results pass through the CpuContext registers, and S0,
        /// S1, S2 and RA are saved in the frame and restored before returning, so callers see them
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001742C(CpuContext c, IMemory m)
        {
            // The concrete PSMemory type is needed for the unaligned word helpers used in the copy
            // below.
            var mem = (PSMemory)m;
            uint __pgxp_old_sp = (uint)(c.SP);
            // The 80-byte frame holds two RECTs at SP+16 and SP+24, the 32-byte table at SP+32 to
            // SP+63, and the saved registers at SP+64 to SP+79.
            c.SP = (uint)((uint)c.SP - 80);
            // Whenever CpuTracking is on, each register or memory change is mirrored to PgxpCpu
            // with the register numbers of the emulated instruction, here 29 for SP.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-80), c.SP, __pgxp_old_sp); }
            mem.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); }
            // S0 keeps the incoming argument across the calls below, because A0 is overwritten
            // before every call.
            c.S0 = (uint)c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = (uint)(2147549184);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 76, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76, c.RA); }
            mem.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72, c.S2); }
            mem.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68, c.S1); }
            uint __pgxp_old_v0 = (uint)(c.V0);
            // T3 points at the source table, a fixed address built from the upper half in V0 plus
            // 560.
            c.T3 = (uint)((uint)c.V0 + 560);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)560, c.T3, __pgxp_old_v0); }
            // Each ReadWordLeft/ReadWordRight pair merges bytes into the register's old value;
            // together the two halves fill all four bytes, so the earlier contents of T0, T1 and
            // T2 don't matter and the source may be unaligned.
            c.T0 = (uint)(mem.ReadWordLeft(c.T0, (uint)(c.T3 + 3)));
            // Merged partial loads are reported as Invalidate rather than as a tracked load.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = (uint)(mem.ReadWordRight(c.T0, (uint)(c.T3)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = (uint)(mem.ReadWordLeft(c.T1, (uint)(c.T3 + 7)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = (uint)(mem.ReadWordRight(c.T1, (uint)(c.T3 + 4)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = (uint)(mem.ReadWordLeft(c.T2, (uint)(c.T3 + 11)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = (uint)(mem.ReadWordRight(c.T2, (uint)(c.T3 + 8)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            // The store pairs mirror the loads: WriteWordLeft at offset+3 and WriteWordRight at
            // offset write one whole word, so bytes T3+0..11 land at SP+32..43.
            mem.WriteWordLeft((uint)(c.SP + 35), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 35), c.T0); }
            mem.WriteWordRight((uint)(c.SP + 32), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 32), c.T0); }
            mem.WriteWordLeft((uint)(c.SP + 39), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 39), c.T1); }
            mem.WriteWordRight((uint)(c.SP + 36), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.T1); }
            mem.WriteWordLeft((uint)(c.SP + 43), (uint)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 43), c.T2); }
            mem.WriteWordRight((uint)(c.SP + 40), (uint)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 40), c.T2); }
            // The second group of three words moves source bytes 12 to 23 to SP+44..55.
            c.T0 = (uint)(mem.ReadWordLeft(c.T0, (uint)(c.T3 + 15)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = (uint)(mem.ReadWordRight(c.T0, (uint)(c.T3 + 12)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = (uint)(mem.ReadWordLeft(c.T1, (uint)(c.T3 + 19)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = (uint)(mem.ReadWordRight(c.T1, (uint)(c.T3 + 16)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = (uint)(mem.ReadWordLeft(c.T2, (uint)(c.T3 + 23)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = (uint)(mem.ReadWordRight(c.T2, (uint)(c.T3 + 20)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            mem.WriteWordLeft((uint)(c.SP + 47), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 47), c.T0); }
            mem.WriteWordRight((uint)(c.SP + 44), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 44), c.T0); }
            mem.WriteWordLeft((uint)(c.SP + 51), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 51), c.T1); }
            mem.WriteWordRight((uint)(c.SP + 48), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 48), c.T1); }
            mem.WriteWordLeft((uint)(c.SP + 55), (uint)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 55), c.T2); }
            mem.WriteWordRight((uint)(c.SP + 52), (uint)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 52), c.T2); }
            // The last two words (bytes 24 to 31) finish the 32-byte copy into SP+56..63.
            c.T0 = (uint)(mem.ReadWordLeft(c.T0, (uint)(c.T3 + 27)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = (uint)(mem.ReadWordRight(c.T0, (uint)(c.T3 + 24)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = (uint)(mem.ReadWordLeft(c.T1, (uint)(c.T3 + 31)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = (uint)(mem.ReadWordRight(c.T1, (uint)(c.T3 + 28)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            mem.WriteWordLeft((uint)(c.SP + 59), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 59), c.T0); }
            mem.WriteWordRight((uint)(c.SP + 56), (uint)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 56), c.T0); }
            mem.WriteWordLeft((uint)(c.SP + 63), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 63), c.T1); }
            mem.WriteWordRight((uint)(c.SP + 60), (uint)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 60), c.T1); }
            // The comparison is signed, so zero and any argument with the top bit set (for example
            // 0xFFFFFFFF, which is -1) take the upload branch.
            if ((int)c.S0 > 0)
            {
                uint __pgxp_old_sp2 = (uint)(c.SP);
                // A1 points the helper at the stack copy of the table, while A0 holds the constant
                // 16.
                c.A1 = (uint)(c.SP + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, __pgxp_old_sp2); }
                c.A0 = (uint)16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                // RA is set to the return address of this call site, as a jal would, before every
                // call, so callees that read RA see that value.
                c.RA = (uint)(2147579100);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016D8C(c, m);
                // func_80017204 receives the original argument, kept safe in S0 across the
                // previous call.
                c.A0 = (uint)c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = (uint)(2147579108);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80017204(c, m);
                // Only the upper half of the global record's address is loaded here; the shared
                // code after the branch adds 6776.
                c.S0 = (uint)(2147876864);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            }
            else
            {
                uint __pgxp_old_sp2 = (uint)(c.SP);
                // A1 is the pixel data for LoadImage, the 32-byte table at SP+32.
                c.A1 = (uint)(c.SP + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, __pgxp_old_sp2); }
                uint __pgxp_old_sp3 = (uint)(c.SP);
                // A0 points at the RECT built in the next writes at SP+24: x=0, y=256, w=16, h=1.
                // At 16 bits per pixel that area is exactly the 32 bytes copied above.
                c.A0 = (uint)(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)24, c.A0, __pgxp_old_sp3); }
                c.V0 = (uint)256;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                c.V0 = (uint)16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
                c.V0 = (uint)1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The x halfword is stored from the zero register; V0 already holds 1 for the
                // height written next.
                mem.WriteU16((uint)(c.SP + 24), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 24, 0); }
                mem.WriteU16((uint)(c.SP + 30), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30, c.V0); }
                c.RA = (uint)(2147579152);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LoadImage_main(c, m);
                c.A0 = (uint)0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = (uint)(2147579160);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // DrawSync(0) waits until the transfer has finished, so the stack buffer isn't
                // reused or freed while the GPU still reads it.
                DrawSync_main(c, m);
                c.S1 = (uint)(2147876864);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                uint __pgxp_old_s1 = (uint)(c.S1);
                // S1 is the global record at upper half + 6776; the word at offset 12 points at
                // the current packet buffer.
                c.S1 = (uint)((uint)c.S1 + 6776);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)6776, c.S1, __pgxp_old_s1); }
                c.V1 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 12, c.V1); }
                // The word at offset 8 of that buffer is a free pointer: the packet starts there
                // and the pointer moves 12 bytes past it before anything is written.
                c.A1 = (uint)(mem.ReadU32((uint)(c.V1 + 8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 8, c.A1); }
                // S2 holds the length byte 2, meaning two data words follow the tag; it is used
                // again for the second 12-byte packet.
                c.S2 = (uint)2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                uint __pgxp_old_a1 = (uint)(c.A1);
                c.V0 = (uint)((uint)c.A1 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)12, c.V0, __pgxp_old_a1); }
                mem.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
                c.V0 = (uint)(3858759680);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The packet is filled as length byte at +3, command word at +4 and a zero word at
                // +8.
                mem.WriteU8((uint)(c.A1 + 3), (byte)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 3, c.S2); }
                mem.WriteU32((uint)(c.A1 + 4), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4, c.V0); }
                mem.WriteU32((uint)(c.A1 + 8), (uint)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 8, 0); }
                // AddPrim takes the ordering-table entry at buffer+8220 in A0 and the packet in
                // A1, which still holds the pointer from the allocation above.
                c.A0 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 12, c.A0); }
                uint __pgxp_old_a0 = (uint)(c.A0);
                c.A0 = (uint)((uint)c.A0 + 8220);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8220, c.A0, __pgxp_old_a0); }
                c.RA = (uint)(2147579220);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // AddPrim links each packet at the head of that entry's list, so packets added
                // later in this routine are processed before earlier ones.
                AddPrim_main(c, m);
                // These four arguments set up the GetTPage call below: tp=2, abr=1, x=0, y=256.
                // The page lies at the same VRAM origin the table was uploaded to.
                c.A0 = (uint)2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A1 = (uint)1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.V1 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 12, c.V1); }
                c.A2 = (uint)0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                // S0 now takes the 40-byte packet for the quad; 40 is the POLY_FT4 size, and the
                // free pointer advances by that much.
                c.S0 = (uint)(mem.ReadU32((uint)(c.V1 + 8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V1 + 8, c.S0); }
                c.A3 = (uint)256;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                uint __pgxp_old_s0 = (uint)(c.S0);
                c.V0 = (uint)((uint)c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)40, c.V0, __pgxp_old_s0); }
                mem.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
                // The offsets follow the libgpu POLY_FT4 layout: colour at 4 to 6, vertex x/y
                // halfwords at 8, 16, 24 and 32, u/v bytes at 12, 20, 28 and 36, tpage at 22.
                mem.WriteU8((uint)(c.S0 + 4), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, 0); }
                mem.WriteU8((uint)(c.S0 + 5), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, 0); }
                mem.WriteU8((uint)(c.S0 + 6), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6, 0); }
                c.RA = (uint)(2147579268);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // S0 is callee-saved, so the polygon pointer survives the call and GetTPage's
                // result in V0 can be stored into it right after.
                GetTPage_main(c, m);
                c.A0 = (uint)c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.V1 = (uint)512;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mem.WriteU16((uint)(c.S0 + 22), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 22, c.V0); }
                c.V0 = (uint)240;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The vertices are (0,0), (512,0), (0,240) and (512,240), in the order a POLY_FT4
                // uses for its corners.
                mem.WriteU16((uint)(c.S0 + 8), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 8, 0); }
                mem.WriteU16((uint)(c.S0 + 10), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 10, 0); }
                mem.WriteU16((uint)(c.S0 + 16), (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 16, c.V1); }
                mem.WriteU16((uint)(c.S0 + 18), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 18, 0); }
                mem.WriteU16((uint)(c.S0 + 24), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 24, 0); }
                mem.WriteU16((uint)(c.S0 + 26), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 26, c.V0); }
                mem.WriteU16((uint)(c.S0 + 32), (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 32, c.V1); }
                mem.WriteU16((uint)(c.S0 + 34), (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
                // All four u/v pairs are zero, so every corner samples texel (0,0) of the texture
                // page.
                mem.WriteU8((uint)(c.S0 + 12), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 12, 0); }
                mem.WriteU8((uint)(c.S0 + 13), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 13, 0); }
                mem.WriteU8((uint)(c.S0 + 20), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 20, 0); }
                mem.WriteU8((uint)(c.S0 + 21), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 21, 0); }
                mem.WriteU8((uint)(c.S0 + 28), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28, 0); }
                mem.WriteU8((uint)(c.S0 + 29), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 29, 0); }
                mem.WriteU8((uint)(c.S0 + 36), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 36, 0); }
                mem.WriteU8((uint)(c.S0 + 37), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 37, 0); }
                c.RA = (uint)(2147579352);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // SetPolyFT4 writes the tag length and code byte. It must come before
                // SetSemiTrans, which sets a flag in that same code byte that a later SetPolyFT4
                // would overwrite.
                SetPolyFT4_main(c, m);
                c.A0 = (uint)c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = (uint)1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = (uint)(2147579364);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetSemiTrans_main(c, m);
                // The quad goes into the same ordering-table entry at +8220 as the first packet.
                c.A0 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 12, c.A0); }
                c.A1 = (uint)c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                uint __pgxp_old_a0_2 = (uint)(c.A0);
                c.A0 = (uint)((uint)c.A0 + 8220);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8220, c.A0, __pgxp_old_a0_2); }
                c.RA = (uint)(2147579380);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddPrim_main(c, m);
                c.V1 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 12, c.V1); }
                // The second 12-byte packet uses the same command word as the first but with bit 0
                // set, and again a zero third word.
                c.A0 = (uint)(3858759680);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A1 = (uint)(mem.ReadU32((uint)(c.V1 + 8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 8, c.A1); }
                uint __pgxp_old_a0_3 = (uint)(c.A0);
                c.A0 = (uint)(c.A0 | 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)1, c.A0, __pgxp_old_a0_3); }
                uint __pgxp_old_a1_2 = (uint)(c.A1);
                c.V0 = (uint)((uint)c.A1 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)12, c.V0, __pgxp_old_a1_2); }
                mem.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
                mem.WriteU8((uint)(c.A1 + 3), (byte)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 3, c.S2); }
                mem.WriteU32((uint)(c.A1 + 4), (uint)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1 + 4, c.A0); }
                mem.WriteU32((uint)(c.A1 + 8), (uint)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 8, 0); }
                c.A0 = (uint)(mem.ReadU32((uint)(c.S1 + 12)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 12, c.A0); }
                uint __pgxp_old_a0_4 = (uint)(c.A0);
                c.A0 = (uint)((uint)c.A0 + 8220);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8220, c.A0, __pgxp_old_a0_4); }
                c.RA = (uint)(2147579428);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // This packet is added last in this branch, so it comes first in the entry's list,
                // ahead of the quad and the first packet.
                AddPrim_main(c, m);
                // As in the other branch, S0 gets only the upper half of the global record's
                // address, so the shared tail can rebuild the same record pointer.
                c.S0 = (uint)(2147876864);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            }
            uint __pgxp_old_s0_2 = (uint)(c.S0);
            // From here both branches run. S0 is the same global record, and its word at offset 8
            // is a second buffer pointer besides the one at 12.
            c.S0 = (uint)((uint)c.S0 + 6776);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)6776, c.S0, __pgxp_old_s0_2); }
            c.V1 = (uint)(mem.ReadU32((uint)(c.S0 + 12)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 12, c.V1); }
            // A 24-byte packet, the DR_MOVE size, is taken from the current buffer's free pointer.
            c.S1 = (uint)(mem.ReadU32((uint)(c.V1 + 8)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.V1 + 8, c.S1); }
            uint __pgxp_old_sp4 = (uint)(c.SP);
            c.A1 = (uint)(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, __pgxp_old_sp4); }
            uint __pgxp_old_s1_2 = (uint)(c.S1);
            c.V0 = (uint)((uint)c.S1 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, (short)24, c.V0, __pgxp_old_s1_2); }
            mem.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
            // The halfword at offset 8244 of the buffer at record+8 gives the source x of the
            // move.
            c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 8)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8, c.V0); }
            c.A3 = (uint)0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // ReadU16 gives a zero-extended value, while the tracker records a signed halfword
            // load. Only the low 16 bits are stored at SP+16, so the difference has no effect.
            c.A0 = (uint)(mem.ReadU16((uint)(c.V0 + 8244)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 8244, c.A0); }
            c.V0 = (uint)512;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The source RECT at SP+16 is x = that halfword, y=0, w=512, h=240, the same 512 by
            // 240 area the quad covers.
            mem.WriteU16((uint)(c.SP + 18), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 18, 0); }
            mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            c.V1 = (uint)(mem.ReadU32((uint)(c.S0 + 12)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 12, c.V1); }
            c.V0 = (uint)240;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            mem.WriteU16((uint)(c.SP + 16), (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 16, c.A0); }
            // The destination x is read signed from the same offset 8244, but in the current
            // buffer at record+12; the destination y in A3 is 0.
            c.A2 = (uint)((short)(mem.ReadU16((uint)(c.V1 + 8244))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.V1 + 8244, c.A2); }
            c.A0 = (uint)c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = (uint)(2147579512);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // SetDrawMove fills the DR_MOVE at S1 so the GPU copies the source RECT to (A2, A3)
            // when the packet is drawn.
            SetDrawMove_main(c, m);
            c.A0 = (uint)(mem.ReadU32((uint)(c.S0 + 12)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
            c.A1 = (uint)c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            uint __pgxp_old_a0_5 = (uint)(c.A0);
            c.A0 = (uint)((uint)c.A0 + 8220);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8220, c.A0, __pgxp_old_a0_5); }
            c.RA = (uint)(2147579528);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The move joins the same ordering-table entry as the other packets. In the upload
            // branch it is linked last, so it heads that entry's list.
            AddPrim_main(c, m);
            // The saved registers are restored from the same frame slots they were written to at
            // entry, and then the frame is released.
            c.RA = (uint)(mem.ReadU32((uint)(c.SP + 76)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76, c.RA); }
            c.S2 = (uint)(mem.ReadU32((uint)(c.SP + 72)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); }
            c.S1 = (uint)(mem.ReadU32((uint)(c.SP + 68)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); }
            c.S0 = (uint)(mem.ReadU32((uint)(c.SP + 64)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
            uint __pgxp_old_sp5 = (uint)(c.SP);
            c.SP = (uint)((uint)c.SP + 80);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, __pgxp_old_sp5); }
        }
    }
}
