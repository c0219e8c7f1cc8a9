/*
 * Computes or reuses per-entry results for the entry at S6 = V1 + T8*4, and leaves a packed colour
 * word in T8 and a halfword value in T9 for the caller. The signed halfword at S6+294, ANDed with
 * the mask in A1, picks the path. When the result is zero, the code builds a vertex from T9, T5,
 * T6 and two word tables (T2, T3). It runs a depth-cue step (Dpcs) and a perspective transform
 * (Rtps) on the GTE. It caches the outputs at S6+488, +684, +96 and +292 and sets the flag to
 * 0xFFFF. Otherwise it shifts GTE registers 13→12, 14→13, 18→17 and 19→18, then reloads 14 and 19
 * and the T8/T9 outputs from that cache. When Pgxp.CpuTracking is on, every register operation is
 * mirrored into the PGXP tracker.
 */
namespace Recompiled
{
    using global::System;
    using global::System.Runtime;
    using global::System.Runtime.CompilerServices;
    using global::RecompOne.Runtime;
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Pgxp;
    using global::RecompOne.Runtime.Memory;
    
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void func_80044674(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint t8;
            uint v1;
            uint t9;
            bool taken;
            bool clear;
    
            t8 = c.T8;
            // Entries are 4 bytes apart, so S6 addresses entry T8 in the block at V1; every
            // per-entry field below is an offset from S6.
            c.S6 = c.T8 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, 2, c.S6, t8);
            t8 = c.S6;
            v1 = c.V1;
            c.S6 = t8 + v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 3, c.S6, t8, v1);
            c.A0 = (uint)(short)mem.ReadU16(c.S6 + 294);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S6 + 294, c.A0);
            t8 = c.T8;
            c.A3 = c.T8 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 24, 8, c.A3, t8);
            // A3 holds T8<<8 here so that it is ready as the Z term whichever path is taken.
            t8 = c.A0;
            v1 = c.A1;
            c.A0 = t8 & v1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, t8, v1);
            c.A2 = c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 25, c.A2);
            // Zero means no cached result for this mask. Because the flag is later set to 0xFFFF,
            // any nonzero mask reuses the cache on the next call, while a zero mask in A1 always
            // recomputes.
            if (c.A0 == 0u)
            {
                // A2 becomes the X coordinate (T9+T5) and A3 the Z coordinate ((T8<<8)+T6), which
                // goes into GTE data register 1.
                t8 = c.A2;
                t9 = c.T5;
                c.A2 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 13, c.A2, t8, t9);
                t8 = c.A3;
                t9 = c.T6;
                c.A3 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 14, c.A3, t8, t9);
                Gte.Write(1, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
                t8 = c.T8;
                t9 = c.T1;
                c.T8 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 9, c.T8, t8, t9);
                // A0 is built from the entry's original T9, which A2 still holds, before T9 is
                // overwritten with the advanced T8<<8.
                t8 = c.T9;
                t9 = c.T0;
                c.A0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 25, 8, c.A0, t8, t9);
                t8 = c.T8;
                c.T9 = c.T8 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 8, c.T9, t8);
                t8 = c.A0;
                c.T8 = c.A0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 4, 8, c.T8, t8);
                // 16 is the brightness factor used when T7 is zero; it survives the later &31
                // unchanged.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // With a nonzero T7, the factor is looked up as a byte in the table at T7. The
                // offset pairs the low byte of A0>>8 with T8's low byte in bits 8..15.
                if (c.T7 != 0u)
                {
                    t8 = c.T8;
                    c.T8 = c.T8 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)255, c.T8, t8);
                    t8 = c.T9;
                    c.T9 = c.T9 & 65280u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)65280, c.T9, t8);
                    t9 = 0u;
                    c.V0 = 65280u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65280, c.V0, t9);
                    // The comparison is made before V0 is overwritten. If the high byte is 0xFF,
                    // only the low byte is used as the offset, e.g. 0xFF12 becomes 0x12.
                    taken = c.V0 != c.T9;
                    t8 = c.T8;
                    t9 = c.T9;
                    c.V0 = t8 | t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, t8, t9);
                    if (!taken)
                    {
                        t8 = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, t8);
                    }
                    t8 = c.V0;
                    t9 = c.T7;
                    c.V0 = t8 + t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 15, c.V0, t8, t9);
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // The -1 constant is stored as 0xFFFF, which marks this entry as cached for later
                // calls.
                mem.WriteU16(c.S6 + 294, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S6 + 294, c.A1);
                // This builds a 10-bit index, (T8&31)*32 + ((A0>>8)&31), which is shifted left 2
                // into a word offset. For example, T8=3 and (A0>>8)&31=7 give index 103 and offset
                // 412 into both tables.
                t8 = c.T8;
                c.T8 = c.T8 & 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)31, c.T8, t8);
                t8 = c.T9;
                c.T9 = c.T9 & 7936u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)7936, c.T9, t8);
                t8 = c.T9;
                c.T9 = c.T9 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 3, c.T9, t8);
                t8 = c.T8;
                t9 = c.T9;
                c.T8 = t8 | t9;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t8, t9);
                t8 = c.T8;
                c.T8 = c.T8 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 2, c.T8, t8);
                t8 = c.T8;
                t9 = c.T2;
                c.A0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 24, 10, c.A0, t8, t9);
                t8 = c.T8;
                t9 = c.T3;
                c.A1 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 24, 11, c.A1, t8, t9);
                // The word at V1+920 is loaded as the interpolation factor: it goes to GTE
                // register 8 and also scales the CPU-side blend below.
                c.T9 = mem.ReadU32(c.V1 + 920);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 920, c.T9);
                c.A0 = mem.ReadU32(c.A0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                c.A1 = mem.ReadU32(c.A1 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                // The first table word goes to GTE data register 6 as the colour input for Dpcs.
                Gte.Write(6, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 4, c.A0);
                t8 = c.A1;
                c.T8 = c.A1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 5, 4, c.T8, t8);
                t8 = c.T8;
                c.T8 = c.T8 & 4080u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, t8);
                // Bytes 0, 1 and 2 of the second table word are each scaled by 16 (e.g. 0x20
                // becomes 0x200) into control registers 21–23 as the far colour.
                Gte.WriteControl(21, c.T8);
                t8 = c.A1;
                c.T8 = c.A1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 5, 4, c.T8, t8);
                t8 = c.T8;
                c.T8 = c.T8 & 4080u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, t8);
                Gte.WriteControl(22, c.T8);
                t8 = c.A1;
                c.T8 = c.A1 >> 12;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 5, 12, c.T8, t8);
                t8 = c.T8;
                c.T8 = c.T8 & 4080u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, t8);
                Gte.WriteControl(23, c.T8);
                Gte.Write(8, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 25, c.T9);
                t8 = c.A0;
                // The top bytes of both table words are taken as signed values a and b and blended
                // on the CPU below.
                c.A0 = (uint)((int)c.A0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, t8);
                t8 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, t8);
                Gte.Dpcs(12, false);
                // This computes a*8 + (factor*(b-a))>>9. For example, a=10, b=20 and factor 256
                // give 80 + 2560>>9 = 85.
                t8 = c.A1;
                t9 = c.A0;
                c.T8 = t8 - t9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 4, c.T8, t8, t9);
                t8 = c.T9;
                t9 = c.T8;
                {
                    long r = (long)(int)t8 * (int)t9;
                    c.LO = (uint)(r >> 0);
                    c.HI = (uint)(r >> 32);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 24, c.HI, c.LO, t8, t9, true);
                t8 = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t8);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                t8 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 9, c.A1, t8);
                t8 = c.A0;
                t9 = c.A1;
                c.A0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, t8, t9);
                // LO becomes (factor&31) * blended value, so the brightness factor scales the
                // blend.
                t8 = c.V0;
                c.V0 = c.V0 & 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, t8);
                t8 = c.V0;
                t9 = c.A0;
                {
                    long r = (long)(int)t8 * (int)t9;
                    c.LO = (uint)(r >> 0);
                    c.HI = (uint)(r >> 32);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, t8, t9, true);
                // The Dpcs result is read back from data register 22. A1 takes its byte 2 times 16
                // (bits 16..23 moved to 4..11) as the base shade.
                c.T8 = Gte.Read(22);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 22, c.T8);
                c.T9 = (uint)(short)mem.ReadU16(c.V1 + 892);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 892, c.T9);
                t8 = c.T8;
                c.A1 = c.T8 >> 12;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 24, 12, c.A1, t8);
                t8 = c.A1;
                c.A1 = c.A1 & 4080u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)4080, c.A1, t8);
                // T9 becomes the whole Dpcs word plus the signed halfword at V1+892; only its low
                // 16 bits are cached.
                t8 = c.T8;
                t9 = c.T9;
                c.T9 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 25, c.T9, t8, t9);
                // Y = ((V0*blend)>>7) + At, shifted left 17 so that it lands doubled in the upper
                // half. For example, V0=16 and blend 85 give 10, which packs as 20 when At is 0.
                c.T8 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
                t8 = c.T8;
                c.T8 = (uint)((int)c.T8 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 7, c.T8, t8);
                t8 = c.T8;
                t9 = c.At;
                c.T8 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 1, c.T8, t8, t9);
                t8 = c.T8;
                c.T8 = c.T8 << 17;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 17, c.T8, t8);
                // X is masked to 16 bits so it cannot spill into Y's half of the GTE register 0
                // word.
                t8 = c.A2;
                c.A0 = c.A2 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 6, (ushort)65535, c.A0, t8);
                t8 = c.A0;
                t9 = c.T8;
                c.A0 = t8 | t9;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 24, c.A0, t8, t9);
                Gte.Write(0, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
                // The absolute values of Z (A3) and X (T8) feed the distance estimate. A2 itself
                // stays signed because it has already been packed.
                if ((int)c.A3 < 0)
                {
                    t8 = 0u;
                    t9 = c.A3;
                    c.A3 = t8 - t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, t8, t9);
                }
                c.T8 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 6, c.T8);
                if ((int)c.A2 < 0)
                {
                    t8 = 0u;
                    t9 = c.A2;
                    c.T8 = t8 - t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 6, c.T8, t8, t9);
                }
                Gte.Rtps(12, false);
                t8 = c.T8;
                t9 = c.A3;
                c.A0 = t8 - t9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 7, c.A0, t8, t9);
                // The smaller/larger decision is taken before A0 is overwritten.
                taken = (int)c.A0 < 0;
                t8 = c.A3;
                c.A0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, t8);
                if (taken)
                {
                    t8 = c.T8;
                    c.A0 = (uint)((int)c.T8 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 24, 2, c.A0, t8);
                    c.T8 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 7, c.T8);
                }
                // This estimates distance as larger + smaller/4. For example, |X|=3000 and
                // |Z|=1000 give 3250.
                t8 = c.T8;
                t9 = c.A0;
                c.T8 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 4, c.T8, t8, t9);
                t8 = c.T8;
                c.T8 = c.T8 - 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)-2048, c.T8, t8);
                c.A3 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // Below 2048 the shade is A1>>5, i.e. half the colour byte.
                if ((int)c.T8 < 0)
                {
                    t8 = c.A1;
                    c.A1 = c.A1 >> 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 5, c.A1, t8);
                    clear = false;
                }
                else
                {
                    // At 2048 or more the shade fades as A1*(6144-distance)>>17. That matches the
                    // near case at 2048 and reaches zero at 6144 or beyond. For example, a byte of
                    // 100 (A1=1600) at distance 4096 gives 25.
                    t8 = c.A3;
                    t9 = c.T8;
                    c.T8 = t8 - t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 7, 24, c.T8, t8, t9);
                    clear = (int)c.T8 <= 0;
                    t8 = c.T8;
                    t9 = c.A1;
                    {
                        long r = (long)(int)t8 * (int)t9;
                        c.LO = (uint)(r >> 0);
                        c.HI = (uint)(r >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 5, c.HI, c.LO, t8, t9, true);
                    if (!clear)
                    {
                        c.A1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                        t8 = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 17);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 17, c.A1, t8);
                    }
                }
                if (clear)
                {
                    c.T8 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                }
                else
                {
                    // The shade is replicated into bytes 0–2, so 25 becomes 0x191919.
                    t8 = c.A1;
                    c.A0 = c.A1 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, t8);
                    t8 = c.A1;
                    t9 = c.A0;
                    c.A1 = t8 | t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 4, c.A1, t8, t9);
                    t8 = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, t8);
                    t8 = c.A1;
                    t9 = c.A0;
                    c.T8 = t8 | t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 5, 4, c.T8, t8, t9);
                }
                // The Rtps outputs in GTE registers 14 and 19, the colour word and T9's low half
                // are cached for the reuse path.
                t8 = Gte.Read(14);
                mem.WriteU32(c.S6 + 488, t8);
                PgxpCpu.Swc2(14, c.S6 + 488, t8);
                t8 = Gte.Read(19);
                mem.WriteU32(c.S6 + 684, t8);
                PgxpCpu.Swc2(19, c.S6 + 684, t8);
                mem.WriteU32(c.S6 + 96, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S6 + 96, c.T8);
                mem.WriteU16(c.S6 + 292, (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.S6 + 292, c.T9);
                return;
            }
            // Reuse path: the two register queues are advanced one slot before the cached newest
            // entry is reloaded. This keeps the GTE in the same state a fresh Rtps would leave.
            c.T8 = Gte.Read(13);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 13, c.T8);
            c.T9 = Gte.Read(18);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 18, c.T9);
            Gte.Write(12, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 24, c.T8);
            Gte.Write(17, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(17, 25, c.T9);
            c.T8 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 14, c.T8);
            c.T9 = Gte.Read(19);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 19, c.T9);
            Gte.Write(13, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 24, c.T8);
            Gte.Write(18, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(18, 25, c.T9);
            t8 = mem.ReadU32(c.S6 + 488);
            Gte.Write(14, t8);
            PgxpCpu.Lwc2(14, c.S6 + 488, t8);
            t8 = mem.ReadU32(c.S6 + 684);
            Gte.Write(19, t8);
            PgxpCpu.Lwc2(19, c.S6 + 684, t8);
            c.T8 = mem.ReadU32(c.S6 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S6 + 96, c.T8);
            // ReadU16 zero-extends, so on this path T9 carries only the cached low 16 bits.
            c.T9 = mem.ReadU16(c.S6 + 292);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.S6 + 292, c.T9);
        }
    }
}
