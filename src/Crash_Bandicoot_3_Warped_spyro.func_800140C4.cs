/*
 * Runs a fixed guest routine as straight-line C#: it opens a 0x40-byte stack frame, saves RA, and
 * makes four calls in a set order, passing arguments through the CpuContext registers and guest
 * memory. Between calls it loads words from fixed guest addresses to build arguments, including
 * one indexed table lookup. It ends by storing 3 to a fixed address, then restores RA and SP. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu, so the tracker sees
 * the same operations as the guest CPU.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140C4(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory and throws otherwise. pc keeps the SP value
            // from entry so the Addi trace can report the previous value.
            PSMemory ms = (PSMemory)m;
            uint pc = c.SP;
            c.SP -= 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, pc);
            // RA is saved because each nested call overwrites it. It is reloaded from this slot
            // before returning.
            ms.WriteU32(c.SP + 0x38, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38, c.RA);
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x800140D4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053D34(c, m);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 0x694);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x694, c.V0);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ms.ReadU32(c.A0 + 0x2E38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x2E38, c.A0);
            c.A3 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.A3 = ms.ReadU32(c.A3 + 0x4868);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x4868, c.A3);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ms.ReadU32(c.A1 + 0x484C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x484C, c.A1);
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = ms.ReadU32(c.A2 + 0x486C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0x486C, c.A2);
            // The word loaded into V0 is scaled by 16 to index a table. For example, an index of 2
            // gives offset 0x20, so V1 is read from 0x80070000 + 0x20 + 0x6970 = 0x80076990. All
            // of this is unsigned arithmetic, which wraps on overflow.
            uint v0Before = (uint)c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0Before);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint atValue = (uint)c.At;
            uint v0Value = (uint)c.V0;
            c.At = atValue + v0Value;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, atValue, v0Value);
            c.V1 = ms.ReadU32(c.At + 0x6970);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 0x6970, c.V1);
            c.V0 = 0x00000258;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Under the MIPS o32 convention, SP+0x10 is the fifth-argument slot, since A0–A3 carry
            // the first four arguments.
            ms.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            // A3 becomes the base word loaded earlier plus the table entry just read.
            uint a3Value = (uint)c.A3;
            uint v1Value = (uint)c.V1;
            c.A3 = a3Value + v1Value;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, a3Value, v1Value);
            c.RA = 0x8001411C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015AFC(c, m);
            c.A0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80014124;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013248(c, m);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 0x960);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x960, c.V0);
            // Both branches first clear A0, so A0 ends up 0 when the flag word is zero and 0x20
            // otherwise.
            if (c.V0 == 0x00000000) {
                c.A0 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A0 = 0x00000020;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.RA = 0x80014144;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003CFB0(c, m);
            c.V0 = 0x00000003;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 0x4E24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4E24, c.V0);
            // RA is restored before SP moves back by the same 0x40, leaving the caller's frame
            // exactly as it was on entry.
            c.RA = ms.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
            uint spBefore = (uint)c.SP;
            c.SP += 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, spBefore);
            return;
        }
    }
}
