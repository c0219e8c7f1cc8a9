/*
 * Stores a caller-supplied pointer in a global slot and passes a region at that pointer's offset
 * 24 to one routine and a fixed address to another. It then copies three values from the
 * pointed-to record into adjacent halfword globals and sets three more global words. When CPU
 * tracking is on, each register or memory step is mirrored into PGXP, using MIPS register numbers
 * (29 is SP, 31 is RA). The 24-byte frame is used only to keep the return address across the two
 * calls.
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
        public static void func_800346FC(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            uint _sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _sp);
            // The incoming pointer moves to A1 because A0 is reused for the first call's other
            // argument.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _t = c.V0; c.V0 += 0x3124u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x3124), c.V0, _t); }
            // 0x80073124 - 0xC4 gives 0x80073060, the first argument of func_80016CFC.
            c.A0 = c.V0 - 0xC4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-0xC4)), c.A0, c.V0);
            // RA must be saved here because each call below overwrites it.
            _mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The pointer is kept at 0x80073124 so it can be read back after the calls.
            _mem.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
            { uint _t = c.A1; c.A1 += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(24u), c.A1, _t); }
            // RA is set to the address just after the call site before each call.
            c.RA = 0x80034720u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint _t = c.A0; c.A0 += 0x4DB4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x4DB4), c.A0, _t); }
            c.RA = 0x80034730u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CEC(c, m);
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The pointer is read back from the global because registers may change across the
            // calls.
            c.V1 = _mem.ReadU32(c.V1 + 0x3124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x3124u, c.V1);
            c.V0 = 0xFFFFDD00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            _mem.WriteU32(c.At + 0x4DBCu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4DBCu, c.V0);
            c.V0 = _mem.ReadU32(c.V1 + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x24u, c.V0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Only the low 16 bits of each word at +0x24, +0x28 and +0x2C are kept. For example,
            // 0x00012345 is stored as 0x2345.
            _mem.WriteU16(c.At + 0x3084u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0x3084u, c.V0);
            c.V0 = _mem.ReadU32(c.V1 + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x28u, c.V0);
            c.A0 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            _mem.WriteU16(c.At + 0x3086u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0x3086u, c.V0);
            c.V0 = _mem.ReadU32(c.V1 + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x2Cu, c.V0);
            { uint _t = c.A0; c.A0 |= 0xEu; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xE, c.A0, _t); }
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            _mem.WriteU32(c.At + 0x3090u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0x3090u, c.A0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            _mem.WriteU32(c.At + 0x30F8u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0x30F8u, c.A0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            _mem.WriteU16(c.At + 0x3088u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0x3088u, c.V0);
            // The saved RA is restored before the frame is released, so SP returns to its value on
            // entry.
            c.RA = _mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            { uint _t = c.SP; c.SP += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24u), c.SP, _t); }
        }
    }
}
