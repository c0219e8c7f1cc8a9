/*
 * Two routines run MIPS code as C# against a CpuContext register file and PSMemory. func_8006F8A8
 * unpacks an LZSS-style stream. In it, A0 points at the packed data, A1 at the output and A2 at a
 * 4096-byte ring window, and on return V0 holds the number of bytes written. func_8006F9B8 reads
 * values through func_80071648 and func_80071630 and calls a handler when one differs from its
 * cached word. It then picks one more handler through a nine-entry jump table and stores two words
 * into a block below 0x80070000. Register changes are mirrored into PGXP shadow state only while
 * Pgxp.CpuTracking is set, with MIPS register numbers as the first arguments.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_warpscus
    {
        /// <summary>
        /// Decodes with flag bytes read most significant bit first: a set bit copies one literal
        /// byte from the data stream, and a clear bit reads a two-byte back-reference into the ring
        /// window. A reference with offset zero ends decoding. Every output byte is also written
        /// into the ring at the current position, which starts at 1 and wraps at 4096. The ring is
        /// read but never cleared here, so its prior contents are whatever the caller left in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F8A8(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
            // throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            // T4 walks the four header bytes and then the flag bytes, while T9 keeps the starting
            // output address for the length computed at the end.
            c.T4 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(12, 4, c.T4);}
            c.T9 = c.A1;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(25, 5, c.T9);}
            // The first four bytes form a big-endian 32-bit count, assembled below as b0<<24 |
            // b1<<16 | b2<<8 | b3; for bytes 00 00 01 20 the count is 0x120.
            c.V1 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
            {uint _pgxpBase = c.T4; c.T4 = c.T4 + (uint)(1);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(12, 12, (short)(1), c.T4, _pgxpBase);}}
            c.A0 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(4);}
            {uint _pgxpBase = c.T4; c.T4 = c.T4 + (uint)(1);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(12, 12, (short)(1), c.T4, _pgxpBase);}}
            // T3 is the ring write position and starts at 1, not 0; T8 holds 65535, which the
            // match length is compared with further down.
            c.T3 = (uint)(1);
            if (Pgxp.CpuTracking) {PgxpCpu.Const(11, c.T3);}
            {uint _pgxpImm = (uint)0; c.T8 = (uint)65535;
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(24, 0, (ushort)65535, c.T8, _pgxpImm);}}
            {uint _pgxpSrcHi = c.V1; c.V0 = c.V1 << 24;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, 24, c.V0, _pgxpSrcHi);}}
            {uint _pgxpSrcLo = c.A0; c.V1 = c.A0 << 16;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 4, 16, c.V1, _pgxpSrcLo);}}
            {uint _pgxpLsrc1 = c.V0, _pgxpLsrc2 = c.V1; c.V1 = _pgxpLsrc1 | _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 2, 3, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
            c.A0 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(4);}
            {uint _pgxpLsrc1 = c.T4, _pgxpLsrc2 = c.T3; c.T4 = _pgxpLsrc1 + _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(12, 12, 11, c.T4, _pgxpLsrc1, _pgxpLsrc2);}}
            {uint _pgxpSrcLo = c.A0; c.V0 = c.A0 << 8;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 4, 8, c.V0, _pgxpSrcLo);}}
            {uint _pgxpLsrc1 = c.V1, _pgxpLsrc2 = c.V0; c.V1 = _pgxpLsrc1 | _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
            c.A0 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(4);}
            {uint _pgxpLsrc1 = c.T4, _pgxpLsrc2 = c.T3; c.T4 = _pgxpLsrc1 + _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(12, 12, 11, c.T4, _pgxpLsrc1, _pgxpLsrc2);}}
            {uint _pgxpLsrc1 = c.V1, _pgxpLsrc2 = c.A0; c.V1 = _pgxpLsrc1 | _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 4, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
            {uint _pgxpLsrc1 = c.T4, _pgxpLsrc2 = c.V1; c.T1 = _pgxpLsrc1 + _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(9, 12, 3, c.T1, _pgxpLsrc1, _pgxpLsrc2);}}
            // Outer loop: one flag byte per pass, with T5 as the bit mask starting at 0x80. It is
            // left only through the end marker below.
            while (true)
            {
                // Interrupts.Poll runs on every pass of each loop, so a long stream still lets
                // pending interrupt work run while decoding.
                Interrupts.Poll(c, m);
                c.T7 = mem.ReadU8(c.T4);
                if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(15);}
                {uint _pgxpBase = c.T4; c.T4 = c.T4 + (uint)(1);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(12, 12, (short)(1), c.T4, _pgxpBase);}}
                c.T5 = (uint)128;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(13, c.T5);}
                {uint _pgxpLsrc1 = c.T7, _pgxpLsrc2 = c.T5; c.V0 = _pgxpLsrc1 & _pgxpLsrc2;
                if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 15, 13, c.V0, _pgxpLsrc1, _pgxpLsrc2);}}
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A clear bit falls through to the back-reference path below; a set bit copies
                    // one literal and then jumps to the mask shift.
                    if (c.V0 == 0) {
                        {uint _pgxpLsrc1 = c.A2, _pgxpLsrc2 = c.T3; c.V1 = _pgxpLsrc1 + _pgxpLsrc2;
                        if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 6, 11, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
                    }
                    else {
                        {uint _pgxpLsrc1 = c.A2, _pgxpLsrc2 = c.T3; c.V1 = _pgxpLsrc1 + _pgxpLsrc2;
                        if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 6, 11, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
                        // Literal: the byte at T1 goes to the output at A1 and into the ring at
                        // the old position held in V1, and the ring position advances modulo 4096.
                        c.A3 = mem.ReadU8(c.T1);
                        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(7);}
                        {uint _pgxpBase = c.T1; c.T1 = c.T1 + (uint)(1);
                        if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 9, (short)(1), c.T1, _pgxpBase);}}
                        {uint _pgxpBase = c.T3; c.V0 = c.T3 + (uint)(1);
                        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 11, (short)(1), c.V0, _pgxpBase);}}
                        {uint _pgxpLsrc = c.V0, _pgxpImm = 4095; c.T3 = c.V0 & (uint)4095;
                        if (Pgxp.CpuTracking) {PgxpCpu.Andi(11, 2, (ushort)4095, c.T3, _pgxpLsrc);}}
                        mem.WriteU8(c.A1, (byte)c.A3);
                        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A1, c.A3);}
                        {uint _pgxpBase = c.A1; c.A1 = c.A1 + (uint)(1);
                        if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)(1), c.A1, _pgxpBase);}}
                        mem.WriteU8(c.V1, (byte)c.A3);
                        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V1, c.A3);}
                        goto L_pgxp_3;
                    }
                    // Back-reference: the low nibble of the first byte and the whole second byte
                    // give a 12-bit window offset, and the high nibble gives the length; bytes
                    // 0x3A 0x45 yield offset 0xA45 and nibble 3.
                    c.V0 = mem.ReadU8(c.T1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
                    {uint _pgxpBase = c.T1; c.T1 = c.T1 + (uint)(1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 9, (short)(1), c.T1, _pgxpBase);}}
                    c.V1 = mem.ReadU8(c.T1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
                    {uint _pgxpSrcLo = c.V0; c.A0 = c.V0 >> 4;
                    if (Pgxp.CpuTracking) {PgxpCpu.Srl(4, 2, 4, c.A0, _pgxpSrcLo);}}
                    {uint _pgxpSrc = c.V0; c.V0 = c.V0 & (uint)15;
                    if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)15, c.V0, _pgxpSrc);}}
                    {uint _pgxpSrcHi = c.V0; c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 8, c.V0, _pgxpSrcHi);}}
                    {uint _pgxpLsrc1 = c.V1, _pgxpLsrc2 = c.V0; c.T0 = _pgxpLsrc1 | _pgxpLsrc2;
                    if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(8, 3, 2, c.T0, _pgxpLsrc1, _pgxpLsrc2);}}
                    // Offset 0 is the end marker: T1 still steps past the second byte before
                    // leaving, and the method then returns the output length.
                    if (c.T0 == 0) {
                        {uint _pgxpBase = c.T1; c.T1 = c.T1 + (uint)(1);
                        if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 9, (short)(1), c.T1, _pgxpBase);}}
                        goto L_pgxp_1;
                    }
                    {uint _pgxpBase = c.T1; c.T1 = c.T1 + (uint)(1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 9, (short)(1), c.T1, _pgxpBase);}}
                    {uint _pgxpBase = c.A0; c.V0 = c.A0 + (uint)(1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 4, (short)(1), c.V0, _pgxpBase);}}
                    if (c.V0 == c.T8) {
                        c.T2 = c.V0;
                        if (Pgxp.CpuTracking) {PgxpCpu.Move(10, 2, c.T2);}
                    }
                    else {
                        c.T2 = c.V0;
                        if (Pgxp.CpuTracking) {PgxpCpu.Move(10, 2, c.T2);}
                        {uint _pgxpImm = (uint)0; c.T6 = (uint)65535;
                        if (Pgxp.CpuTracking) {PgxpCpu.Ori(14, 0, (ushort)65535, c.T6, _pgxpImm);}}
                        // Copy loop: each pass reads the ring at offset T0, writes that byte to
                        // the output and to the ring at T3, and advances both positions modulo
                        // 4096. Because the write position moves as bytes are copied, an offset
                        // just behind it repeats freshly written output, such as a run of one
                        // byte.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            {uint _pgxpLsrc1 = c.T0, _pgxpLsrc2 = c.A2; c.V1 = _pgxpLsrc1 + _pgxpLsrc2;
                            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 8, 6, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
                            {uint _pgxpBase = c.T0; c.V0 = c.T0 + (uint)(1);
                            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 8, (short)(1), c.V0, _pgxpBase);}}
                            {uint _pgxpLsrc = c.V0, _pgxpImm = 4095; c.T0 = c.V0 & (uint)4095;
                            if (Pgxp.CpuTracking) {PgxpCpu.Andi(8, 2, (ushort)4095, c.T0, _pgxpLsrc);}}
                            {uint _pgxpLsrc1 = c.A2, _pgxpLsrc2 = c.T3; c.A0 = _pgxpLsrc1 + _pgxpLsrc2;
                            if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 6, 11, c.A0, _pgxpLsrc1, _pgxpLsrc2);}}
                            {uint _pgxpBase = c.T3; c.V0 = c.T3 + (uint)(1);
                            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 11, (short)(1), c.V0, _pgxpBase);}}
                            {uint _pgxpLsrc = c.V0, _pgxpImm = 4095; c.T3 = c.V0 & (uint)4095;
                            if (Pgxp.CpuTracking) {PgxpCpu.Andi(11, 2, (ushort)4095, c.T3, _pgxpLsrc);}}
                            {uint _pgxpBase = c.T2; c.V0 = c.T2 - (uint)(1);
                            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 10, (short)(-1), c.V0, _pgxpBase);}}
                            c.T2 = c.V0;
                            if (Pgxp.CpuTracking) {PgxpCpu.Move(10, 2, c.T2);}
                            c.A3 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(7);}
                            {uint _pgxpLsrc = c.V0, _pgxpImm = 65535; c.V0 = c.V0 & (uint)65535;
                            if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _pgxpLsrc);}}
                            mem.WriteU8(c.A1, (byte)c.A3);
                            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A1, c.A3);}
                            {uint _pgxpBase = c.A1; c.A1 = c.A1 + (uint)(1);
                            if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)(1), c.A1, _pgxpBase);}}
                            // On the last pass the ring write is skipped here and done after the
                            // loop, so every copied byte still reaches the ring.
                            if (c.V0 == c.T6) {
                                break;
                            }
                            mem.WriteU8(c.A0, (byte)c.A3);
                            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A0, c.A3);}
                        }
                        mem.WriteU8(c.A0, (byte)c.A3);
                        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A0, c.A3);}
                    }
                    L_pgxp_3: ;
                    {uint _pgxpSrc = c.T5; c.T5 = c.T5 >> 1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Srl(13, 13, 1, c.T5, _pgxpSrc);}}
                    {uint _pgxpSrc = c.T5; c.V0 = c.T5 & (uint)255;
                    if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 13, (ushort)255, c.V0, _pgxpSrc);}}
                    if (c.V0 == 0) {
                        break;
                    }
                    {uint _pgxpLsrc1 = c.T7, _pgxpLsrc2 = c.T5; c.V0 = _pgxpLsrc1 & _pgxpLsrc2;
                    if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 15, 13, c.V0, _pgxpLsrc1, _pgxpLsrc2);}}
                }
                {uint _pgxpLsrc1 = c.T7, _pgxpLsrc2 = c.T5; c.V0 = _pgxpLsrc1 & _pgxpLsrc2;
                if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 15, 13, c.V0, _pgxpLsrc1, _pgxpLsrc2);}}
            }
            L_pgxp_1: ;
            {uint _pgxpLsrc1 = c.A1, _pgxpLsrc2 = c.T9; c.V0 = _pgxpLsrc1 - _pgxpLsrc2;
            if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 5, 25, c.V0, _pgxpLsrc1, _pgxpLsrc2);}}
        }

        /// <summary>
        /// Builds a 24-byte stack frame holding RA and S0, and each RA value set before a call is
        /// the return address a MIPS jal would leave. The word at 0x800721E8 caches the last
        /// func_80071648 result, and the word at 0x800721EC caches the last func_80071630 result.
        /// When a fresh result differs from its cache, the function is called a second time, that
        /// second result is stored, and func_80070EFC or func_80070F04 runs. The frame is restored
        /// on the common path at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F9B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {uint _pgxpBase = c.SP; c.SP = c.SP - (uint)(24);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _pgxpBase);}}
            mem.WriteU32(c.SP + (uint)(20), c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + (uint)(20), c.RA);}
            mem.WriteU32(c.SP + (uint)(16), c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + (uint)(16), c.S0);}
            {c.RA = (uint)(2147940808);
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
            func_80071648(c, m);
            {uint _pgxpImm = (uint)(32775); c.S0 = _pgxpImm << 16;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(16, c.S0);}}
            c.V1 = mem.ReadU32(c.S0 + (uint)(8680));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + (uint)(8680), c.V1);}
            // Only a differing value triggers the second call, the cache update and func_80070EFC;
            // an equal value skips all three.
            if (c.V1 != c.V0) {
                {c.RA = (uint)(2147940836);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_80071648(c, m);
                mem.WriteU32(c.S0 + (uint)(8680), c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + (uint)(8680), c.V0);}
                {c.RA = (uint)(2147940844);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_80070EFC(c, m);
            }
            {uint _pgxpImm = (uint)(32775); c.S0 = _pgxpImm << 16;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(16, c.S0);}}
            {c.RA = (uint)(2147940852);
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
            func_80071630(c, m);
            c.V1 = mem.ReadU32(c.S0 + (uint)(8684));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + (uint)(8684), c.V1);}
            // Same pattern for the second cached word, with func_80071630 and func_80070F04.
            if (c.V1 != c.V0) {
                {c.RA = (uint)(2147940876);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_80071630(c, m);
                mem.WriteU32(c.S0 + (uint)(8684), c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + (uint)(8684), c.V0);}
                {c.RA = (uint)(2147940884);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_80070F04(c, m);
            }
            {c.RA = (uint)(2147940892);
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
            // A third func_80071630 result selects the handler: values 0 to 8 index a table of
            // code addresses at 0x80070000 - 5512 = 0x8006EA78, four bytes per entry. Any larger
            // value, including what would be negative as signed, skips straight to the tail.
            func_80071630(c, m);
            {c.V1 = c.V0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(3, 2, c.V1);}}
            {uint _pgxpLrc = (uint)(c.V1); c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sltiu(2, 3, (ushort)9, c.V0, _pgxpLrc);}}
            if (c.V0 == 0) {
                {uint _pgxpImm = (uint)(32775); c.V0 = _pgxpImm << 16;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}}
            }
            else {
                {uint _pgxpImm = (uint)(32775); c.V0 = _pgxpImm << 16;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}}
                {uint _pgxpLrc = c.V0; c.V0 = c.V0 - (uint)(5512);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)(-5512), c.V0, _pgxpLrc);}}
                {uint _pgxpSrc = c.V1; c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 3, 2, c.V1, _pgxpSrc);}}
                {uint _pgxpLsrc1 = c.V1, _pgxpLsrc2 = c.V0; c.V1 = _pgxpLsrc1 + _pgxpLsrc2;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, _pgxpLsrc1, _pgxpLsrc2);}}
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1, c.V0);}
                // Table entries are matched against the known label addresses; an entry that is
                // none of them is run through Dispatcher.Call, and the method returns right after
                // that call.
                switch (unchecked((int)(c.V0)))
                {
                case unchecked((int)(2147940936)): goto L_1;
                case unchecked((int)(2147940952)): goto L_2;
                case unchecked((int)(2147940968)): goto L_3;
                case unchecked((int)(2147940984)): goto L_4;
                case unchecked((int)(2147941008)): goto L_5;
                case unchecked((int)(2147941024)): goto L_6;
                // The last known entry leads straight to the tail without calling a handler.
                case unchecked((int)(2147941032)): goto L_pgxp_7;
                }
                Dispatcher.Call(c, m, c.V0);
                return;
                L_1: ;
                {c.RA = (uint)(2147940944);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_8006FAE0(c, m);
                goto L_pgxp_7;
                L_2: ;
                {c.RA = (uint)(2147940960);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_8006FCAC(c, m);
                goto L_pgxp_7;
                L_3: ;
                {c.RA = (uint)(2147940976);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_8006FFF0(c, m);
                goto L_pgxp_7;
                L_4: ;
                {c.RA = (uint)(2147940992);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                // This case fetches the func_80071630 value once more and passes it to
                // func_800708C0 in A0.
                func_80071630(c, m);
                {c.A0 = c.V0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 2, c.A0);}}
                {c.RA = (uint)(2147941000);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_800708C0(c, m);
                goto L_pgxp_7;
                L_5: ;
                {c.RA = (uint)(2147941016);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_80070E80(c, m);
                goto L_pgxp_7;
                L_6: ;
                {c.RA = (uint)(2147941032);
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
                func_8006FC20(c, m);
            }
            // Common tail: the func_80071648 result is stored at offset 332 of the block at
            // 0x80070000 - 29032 = 0x80068E98. The word at offset 8 of the structure pointed to by
            // 0x80060908 is copied to offset 340.
            L_pgxp_7: ;
            {c.RA = (uint)(2147941040);
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}}
            func_80071648(c, m);
            {uint _pgxpImm = (uint)(32775); c.A0 = _pgxpImm << 16;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(4, c.A0);}}
            {uint _pgxpImm = (uint)(32774); c.V1 = _pgxpImm << 16;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}}
            c.V1 = mem.ReadU32(c.V1 + (uint)(2312));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V1 + (uint)(2312), c.V1);}
            {uint _pgxpBase = c.A0; c.A0 = c.A0 - (uint)(29032);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)(-29032), c.A0, _pgxpBase);}}
            mem.WriteU32(c.A0 + (uint)(332), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A0 + (uint)(332), c.V0);}
            c.V0 = mem.ReadU32(c.V1 + (uint)(8));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1 + (uint)(8), c.V0);}
            mem.WriteU32(c.A0 + (uint)(340), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A0 + (uint)(340), c.V0);}
            // Restore RA and S0 from the frame and release its 24 bytes, matching the prologue.
            c.RA = mem.ReadU32(c.SP + (uint)(20));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + (uint)(20), c.RA);}
            c.S0 = mem.ReadU32(c.SP + (uint)(16));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + (uint)(16), c.S0);}
            {uint _pgxpBase = c.SP; c.SP = c.SP + (uint)(24);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(24), c.SP, _pgxpBase);}}
        }
    }
}
