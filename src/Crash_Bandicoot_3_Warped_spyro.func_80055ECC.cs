/*
 * Advances a byte-sized counter in emulated RAM by the step passed in A0. It then uses the new
 * counter as an index into two arrays of signed 16-bit entries. The first entry is scaled by
 * 1983/2048 and stored at 0x80073330, a constant -1024 goes to 0x80073338, and the second entry is
 * scaled by 6345/4096 and stored at 0x80073334. When CPU tracking is on, each MIPS register step
 * is followed by a matching Pgxp call, so editing a step means editing its call too.
 */
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055ECC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory ps = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = 2147942400u;
            // Pgxp calls take register numbers in MIPS order (1 At, 2 V0, 3 V1, 4 A0), then the
            // new and old values, mirroring the step above them.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            { uint t = c.V1; c.V1 = c.V1 + 13148u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 13148, c.V1, t); }
            c.V0 = ps.ReadU32(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            { uint a = c.V0; uint b = c.A0; c.V0 = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, a, b); }
            { uint t = c.V0; c.V0 = c.V0 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, t); }
            ps.WriteU32(c.V1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.A0 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            { uint addr = c.A0 + 13148u; c.A0 = ps.ReadU32(addr);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, addr, c.A0); }
            { uint t = c.A0; c.A0 = c.A0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, t); }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            { uint a = c.At; uint b = c.A0; c.At = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, a, b); }
            // The halfword is sign-extended, so entries range from -32768 to 32767.
            c.V1 = (uint)(short)ps.ReadU16(c.At + 27400u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.At + 27400u, c.V1);
            { uint t = c.V1; c.V0 = c.V1 << 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 5, c.V0, t); }
            { uint a = c.V0; uint b = c.V1; c.V0 = a - b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b); }
            { uint t = c.V0; c.V0 = c.V0 << 6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 6, c.V0, t); }
            { uint a = c.V0; uint b = c.V1; c.V0 = a - b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b); }
            { uint t = c.V0; c.V0 = (uint)(((int)c.V0) >> 11); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, c.V0, t); }
            c.At = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 13104u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 13104u, c.V0);
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            { uint a = c.At; uint b = c.A0; c.At = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, a, b); }
            // At is rebuilt from the same doubled counter in A0, so this entry shares its index
            // with the one read into V1.
            c.A0 = (uint)(short)ps.ReadU16(c.At + 27272u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.At + 27272u, c.A0);
            // This is -1024 as a 32-bit pattern, and it is stored whatever the counter is.
            c.V0 = 4294966272u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 13112u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 13112u, c.V0);
            { uint t = c.A0; c.V0 = c.A0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t); }
            { uint a = c.V0; uint b = c.A0; c.V0 = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, a, b); }
            { uint t = c.V0; c.V1 = c.V0 << 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 5, c.V1, t); }
            { uint a = c.V0; uint b = c.V1; c.V0 = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b); }
            { uint t = c.V0; c.V0 = c.V0 << 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            { uint a = c.V0; uint b = c.A0; c.V0 = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, a, b); }
            { uint t = c.V0; c.V0 = c.V0 << 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            { uint a = c.V0; uint b = c.A0; c.V0 = a + b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, a, b); }
            { uint t = c.V0; c.V0 = (uint)(((int)c.V0) >> 12); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, t); }
            c.At = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            // The second scaled value lands at 0x80073334, between the two words already written.
            ps.WriteU32(c.At + 13108u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 13108u, c.V0);
        }
    }
}
