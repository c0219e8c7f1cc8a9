/*
 * Draws a rectangle from two x values and two y values, then outlines it. It reads a buffer
 * pointer from the global word at 0x8006F7C4, writes a 12-byte block there through
 * SetDrawMode_spyro, and writes a 24-byte block holding four corners right after it. Each block is
 * passed to func_80015ED8, and the global pointer is then moved past both blocks. Last, it calls
 * func_80017B70 once per edge, going around the rectangle. The callee-saved registers and RA are
 * saved in a 48-byte stack frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017D30(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var t = c.SP;
            // The frame keeps S0 to S4 and RA at offsets 24 to 44; offset 16 is the fifth-argument
            // slot used by the call to SetDrawMode_spyro.
            c.SP -= (uint)48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-(48)), c.SP, t);
            ps.WriteU32(c.SP + (uint)40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + (uint)40, c.S4);
            // The four arguments are moved into callee-saved registers so they survive the calls
            // below. S4 and S1 hold the two x values, and S3 and S2 hold the two y values.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            ps.WriteU32(c.SP + (uint)28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)28, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            ps.WriteU32(c.SP + (uint)36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)36, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            ps.WriteU32(c.SP + (uint)32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)32, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            // These are the arguments for SetDrawMode_spyro: A1 = 1, A2 = 0, A3 = 64, and the word
            // stored at SP+16 is a fifth argument of 0.
            c.A1 = (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            ps.WriteU32(c.SP + (uint)24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24, c.S0);
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // 0x80070000 − 2108 = 0x8006F7C4. S0 is the current write position in the buffer, and
            // both blocks are written there.
            c.S0 = ps.ReadU32(c.S0 - (uint)2108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - (uint)2108, c.S0);
            c.A3 = (uint)64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            ps.WriteU32(c.SP + (uint)44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)44, c.RA);
            ps.WriteU32(c.SP + (uint)16, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)16, 0u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // Each RA constant is the return address the register would hold after the call, so
            // any callee that reads RA sees a consistent value.
            c.RA = 2147581308u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDrawMode_spyro(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147581316u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This passes the block that SetDrawMode_spyro just filled at S0.
            func_80015ED8(c, m);
            var t1 = c.S0;
            // A0 is set here to the second block at S0+12 and is left unchanged until the
            // func_80015ED8 call below. The constant is written as the block's first word.
            c.A0 = c.S0 + (uint)12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)12, c.A0, t1);
            c.V0 = 83886080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.S0 + (uint)12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)12, c.V0);
            c.V0 = (uint)42;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S0 + (uint)19, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)19, c.V0);
            // The value 112 is held in V0 until it is written to the three bytes at offsets 16 to
            // 18 below.
            c.V0 = (uint)112;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The corners are stored as 16-bit (x, y) pairs at offsets 20, 24, 28 and 32: (S4,S3),
            // (S1,S3), (S4,S2), (S1,S2). Casting to ushort keeps only the low 16 bits, so −1
            // becomes 0xFFFF.
            ps.WriteU16(c.S0 + (uint)20, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + (uint)20, c.S4);
            ps.WriteU16(c.S0 + (uint)24, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + (uint)24, c.S1);
            ps.WriteU16(c.S0 + (uint)28, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + (uint)28, c.S4);
            ps.WriteU16(c.S0 + (uint)32, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + (uint)32, c.S1);
            ps.WriteU16(c.S0 + (uint)22, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + (uint)22, c.S3);
            ps.WriteU16(c.S0 + (uint)26, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + (uint)26, c.S3);
            ps.WriteU16(c.S0 + (uint)30, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S0 + (uint)30, c.S2);
            ps.WriteU16(c.S0 + (uint)34, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S0 + (uint)34, c.S2);
            ps.WriteU8(c.S0 + (uint)16, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)16, c.V0);
            ps.WriteU8(c.S0 + (uint)17, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)17, c.V0);
            ps.WriteU8(c.S0 + (uint)18, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)18, c.V0);
            c.RA = 2147581388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This passes the corner block at S0+12; A0 still holds the value set earlier.
            func_80015ED8(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            var t2 = c.S0;
            // The pointer moves 36 bytes, 12 for the first block plus 24 for the corner block. It
            // is stored back into the global word before the edge calls, so those calls see the
            // advanced position.
            c.S0 = c.S0 + (uint)36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)36, c.S0, t2);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - (uint)2108, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - (uint)2108, c.S0);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 2147581420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Each call gets one edge as (x, y) to (x, y) in A0 to A3. The four calls go top,
            // right, bottom, left. For example, with x values 10 and 50 and y values 20 and 40,
            // the edges are (10,20)→(50,20), (50,20)→(50,40), (50,40)→(10,40) and (10,40)→(10,20).
            func_80017B70(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            c.RA = 2147581440u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017B70(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            c.RA = 2147581460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017B70(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // A2 copies A0, which already holds S4, so the left edge starts and ends at the same
            // x.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 2147581480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017B70(c, m);
            // The saved registers are reloaded from the same offsets used in the prologue, so the
            // caller's S0 to S4 and RA come back unchanged.
            c.RA = ps.ReadU32(c.SP + (uint)44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)44, c.RA);
            c.S4 = ps.ReadU32(c.SP + (uint)40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)40, c.S4);
            c.S3 = ps.ReadU32(c.SP + (uint)36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)36, c.S3);
            c.S2 = ps.ReadU32(c.SP + (uint)32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)32, c.S2);
            c.S1 = ps.ReadU32(c.SP + (uint)28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)28, c.S1);
            c.S0 = ps.ReadU32(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)24, c.S0);
            var t3 = c.SP;
            // Adding 48 releases the frame and returns SP to its value at entry.
            c.SP = c.SP + (uint)48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, t3);
        }
    }
}
