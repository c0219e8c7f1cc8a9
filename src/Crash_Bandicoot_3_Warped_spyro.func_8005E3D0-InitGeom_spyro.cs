/*
 * Routines run against a MIPS-style CpuContext register file and PSMemory. Each register or memory
 * step is mirrored to PgxpCpu whenever Pgxp.CpuTracking is on. Inputs arrive in A0 to A2 and
 * results leave in V0, so callers pass values through the context rather than through C#
 * parameters. One routine probes and rewrites words reached through two pointers stored at fixed
 * addresses, and another fills memory byte by byte. A third jumps through the dispatcher, and the
 * geometry setup keeps RA in memory around a nested call before loading Gte control registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Reads the word at 0x8006E964 as pointer P1 and the word at 0x8006E960 as pointer P0
        /// (0x80070000 minus 5788 and minus 5792). It writes 0x10000007 through P1, then tests the
        /// low 24 bits of the word at P0. V0 ends as 3 or 4 when those bits equal 2, and as 0, 1 or
        /// 2 otherwise, with bit 3 of A0 choosing among the later outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005E3D0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 268435456u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 5788u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 5788u), c.V0);
            { var old = c.V1; c.V1 = (uint)(c.V1 | 7u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(7u), c.V1, old); }
            mem.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            c.A1 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1 - 5792u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A1 - 5792u), c.A1);
            c.V1 = 16711680u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            { var old = c.V1; c.V1 = (uint)(c.V1 | 65535u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(65535u), c.V1, old); }
            { var ov = c.V0; var ov1 = c.V1; c.V0 = (uint)(c.V0 & c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ov, ov1); }
            c.V1 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // A word at P0 of 0xFF000002 masks to 2 and takes the short path below, while
            // 0x00000003 falls into the rewrite path.
            if (c.V0 == c.V1)
            {
                c.V1 = 3774873600u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 3774873600u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 5788u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 5788u), c.V0);
                // P1 is fetched again because A1 holds P0. The word read through it supplies the
                // low 14 bits merged into P0.
                c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                { var old = c.V1; c.V1 = (uint)(c.V1 | 4096u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(4096u), c.V1, old); }
                { var ov = c.V0; c.V0 = (uint)(c.V0 & 16383u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(16383u), c.V0, ov); }
                { var ov = c.V0; var ov1 = c.V1; c.V0 = (uint)(c.V0 | c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ov, ov1); }
                // For example, P1 reading 0x00001234 gives 0x1234 & 0x3FFF = 0x1234, and ORing
                // with 0xE1001000 stores 0xE1001234 at P0.
                mem.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 5792u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 5792u), c.V0);
                c.V1 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 5788u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 5788u), c.V1);
                c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // Bit 12 (4096) of the word now read through P1 decides whether the method stops
                // with outcome 0.
                c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                { var ov = c.V0; c.V0 = (uint)(c.V0 & 4096u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(4096u), c.V0, ov); }
                if (c.V0 == 0u)
                {
                    { var ov = c.A0; c.V0 = (uint)(c.A0 & 8u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)(8u), c.V0, ov); }
                    // Outcome 0 means bit 12 of the word at P1 was clear, whatever A0 holds.
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                { var ov = c.A0; c.V0 = (uint)(c.A0 & 8u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)(8u), c.V0, ov); }
                if (c.V0 == 0u)
                {
                    c.V0 = 536870912u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Outcome 1 leaves P1 untouched because bit 3 of A0 was clear.
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 536870912u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { var old = c.V0; c.V0 = (uint)(c.V0 | 1284u); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1284u), c.V0, old); }
                // With bit 3 of A0 set, P1 receives 0x20000504 (0x20000000 | 1284) and V0 reports
                // 2.
                mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            { var ov = c.A0; c.V0 = (uint)(c.A0 & 8u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)(8u), c.V0, ov); }
            // Bit 3 of A0 picks outcome 3, which writes nothing further, or outcome 4.
            if (c.V0 == 0u)
            {
                c.A0 = 150994944u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.A0 = 150994944u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { var old = c.A0; c.A0 = (uint)(c.A0 | 1u); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)(1u), c.A0, old); }
            c.V1 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 5788u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 5788u), c.V1);
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Outcome 4 stores 0x09000001 through P1. Setting V0 just before the store does not
            // change the value written.
            mem.WriteU32(c.V1, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
        }

        /// <summary>
        /// Fills A2 bytes starting at A0 with the low byte of A1. The count is predecremented into
        /// V0, and the loop stops when V0 wraps to 0xFFFFFFFF. With A2 = 3, bytes go to A0, A0+1
        /// and A0+2, and A0 ends at start+3. With A2 = 0, nothing is written. V0 ends as 0xFFFFFFFF
        /// in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005E4AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 8-byte drop in SP is undone before returning, so SP is unchanged for the caller.
            var old = c.SP; c.SP = (uint)(c.SP + (int)(-8)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-8), c.SP, old);
            if (c.A2 == 0u)
            {
                { var ov = c.A2; c.V0 = (uint)(c.A2 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(-1), c.V0, ov); }
            }
            else
            {
                { var ov = c.A2; c.V0 = (uint)(c.A2 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(-1), c.V0, ov); }
                c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                while (true)
                {
                    // Polled once per byte written, so a fill of n bytes polls n times.
                    Interrupts.Poll(c, m);
                    mem.WriteU8(c.A0, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
                    { var ov = c.V0; c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, ov); }
                    if (c.V0 == c.V1)
                    {
                        break;
                    }
                    { var ov = c.A0; c.A0 = (uint)(c.A0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, ov); }
                }
                { var ov = c.A0; c.A0 = (uint)(c.A0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, ov); }
            }
            var old2 = c.SP; c.SP = (uint)(c.SP + (int)(8)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(8), c.SP, old2);
        }

        /// <summary>
        /// Loads T2 with 160 and T1 with 73, then transfers control through Dispatcher.Call to
        /// address 160. Whatever runs there sees T1 = 73, with A0 to A3 exactly as the caller left
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005E4D8(CpuContext c, IMemory m)
        {
            c.T2 = 160u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 73u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Saves RA at 0x8006EB30 (0x80070000 minus 5328) rather than on the stack, then sets RA to
        /// 0x8005E500 as the return address seen by _patch_gte_spyro. RA is reloaded afterwards, so
        /// the caller's return address survives the nested call. The method then sets bit 30 of SR
        /// and writes fixed values to Gte control registers 24 through 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitGeom_spyro(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 5328u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At - 5328u, c.RA);
            c.RA = 2147869952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _patch_gte_spyro(c, m);
            c.RA = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
            c.RA = mem.ReadU32(c.RA - 5328u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.RA - 5328u, c.RA);
            // ORing keeps every other SR bit intact, and V0 is left holding the new SR value.
            c.V0 = (uint)(c.SR); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 1073741824u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { var ov = c.V0; var ov1 = c.V1; c.V0 = (uint)(c.V0 | c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ov, ov1); }
            c.SR = c.V0;
            c.T0 = 341u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            Gte.WriteControl(29, (uint)(c.T0));
            c.T0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            Gte.WriteControl(30, (uint)(c.T0));
            c.T0 = 1000u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            Gte.WriteControl(26, (uint)(c.T0));
            // 4294963102 is 0xFFFFEF9E, which reads as -4194 when taken as a signed 32-bit value.
            c.T0 = 4294963102u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            Gte.WriteControl(27, (uint)(c.T0));
            // 20971520 is 0x01400000, which holds 320 in the upper 16 bits and zero in the lower
            // half.
            c.T0 = 20971520u; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            Gte.WriteControl(28, (uint)(c.T0));
            // Registers 24 and 25 are cleared last, so all seven registers from 24 to 30 end with
            // known values.
            Gte.WriteControl(24, 0x0);
            Gte.WriteControl(25, 0x0);
        }
    }
}
