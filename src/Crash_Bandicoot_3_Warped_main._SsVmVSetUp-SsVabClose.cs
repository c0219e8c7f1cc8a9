/*
 * Reads arguments from A0 and A1, works on fixed tables at 0x80070000 minus an offset, and leaves
 * results in V0. _SsVmVSetUp and SsVabClose share a byte table at 0x80070000 + id - 5992 for ids
 * 0..15. Setup goes ahead only when an id's byte is 1. Close passes that id's stored word to
 * SpuFree, clears the byte to 0 and decrements the halfword at -5904. SsSetMono and SsSetStereo
 * write 1 or 0 to one shared halfword, and SsSetReservedVoice stores a byte in 1..24. When
 * Pgxp.CpuTracking is on, most register and memory updates are followed by a matching PgxpCpu call
 * that passes register indices, so the tracker stays in step with the context.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        // Targets: _SsVmVSetUp @ 0x8003CFA0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsVmVSetUp(CpuContext c, IMemory m)
        {
            // The cast to PSMemory gives the byte, halfword and word accessors used below. An
            // IMemory of any other type makes the cast throw.
            var ms = (PSMemory)m;
            // The untouched first argument is kept in A3 because A0 is later overwritten with the
            // sign-extended id. Its low byte is stored at 0x80070000 - 6023 on the success path.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            {
                uint __pgxp_t = c.A0;
                // Only the low 16 bits of A0 are range-checked, and the check is unsigned. For
                // example, 0x00010003 passes as id 3, while 0xFFFF (65535) is 16 or more and ends
                // in the epilog with V0 = -1.
                c.V0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFFFF, c.V0, __pgxp_t);
            }
            {
                uint __pgxp_t = c.V0;
                c.V0 = (uint)(c.V0 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(16), c.V0, __pgxp_t);
            }
            // Both arms first copy A1 into T0, so the second argument survives the later reuse of
            // A1 as a load target. When the id is out of range, control falls straight through to
            // the -1 epilog.
            if (c.V0 == 0)
            {
                c.T0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            }
            else
            {
                c.T0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
                {
                    uint s_0 = c.A0;
                    // Shifting left and then arithmetic-right by 16 sign-extends the low halfword.
                    // After the range check the value is 0..15, so the result equals the unsigned
                    // low 16 bits.
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, s_0);
                }
                {
                    uint s_1 = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, s_1);
                }
                // The state byte at 0x80070000 + id - 5992 must be exactly 1. Any other value
                // returns -1 without writing memory.
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                {
                    uint s_2 = c.At;
                    uint s_3 = c.A0;
                    c.At = s_2 + s_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, s_2, s_3);
                }
                // lbu v1, -5992($at)
                c.V1 = ms.ReadU8(c.At - 5992);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = unchecked((uint)(1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                else
                {
                    // V0 is preset to -1, so every exit except the store path below returns -1.
                    c.V0 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    {
                        uint s_4 = c.A1;
                        // The second argument is sign-extended from 16 bits and compared, signed,
                        // against the halfword at 0x80070000 - 6046. Only a smaller value
                        // proceeds: A1 = 5 with a limit of 8 passes, and A1 = 8 does not. A low
                        // halfword of 0xFFFF counts as -1, so it passes any positive limit.
                        c.V1 = c.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, s_4);
                    }
                    c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lh v0, -6046(v0)
                    c.V0 = (uint)(short)ms.ReadU16(c.V0 - 6046);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 6046, c.V0);
                    {
                        uint s_5 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, s_5);
                    }
                    {
                        uint s_6 = c.V1;
                        uint s_7 = c.V0;
                        c.V0 = (uint)((int)s_6 < (int)s_7 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, s_6, s_7);
                    }
                    // The shift result in this arm is never used. Falling out of the nested blocks
                    // reaches the epilog, which returns -1.
                    if (c.V0 == 0)
                    {
                        {
                            uint s_8 = c.A0;
                            c.V0 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, s_8);
                        }
                    }
                    else
                    {
                        {
                            uint s_9 = c.A0;
                            // The id times 4 indexes three word tables at offsets -6184, -6248 and
                            // -6112 from 0x80070000. For id 3, each read lands 12 bytes past its
                            // table start.
                            c.V0 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, s_9);
                        }
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        {
                            uint s_10 = c.At;
                            uint s_11 = c.V0;
                            c.At = s_10 + s_11;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, s_10, s_11);
                        }
                        c.A1 = ms.ReadU32(c.At - 6184);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At - 6184, c.A1);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        {
                            uint s_12 = c.At;
                            uint s_13 = c.V0;
                            c.At = s_12 + s_13;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, s_12, s_13);
                        }
                        c.A0 = ms.ReadU32(c.At - 6248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At - 6248, c.A0);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        {
                            uint s_14 = c.At;
                            uint s_15 = c.V0;
                            c.At = s_14 + s_15;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, s_14, s_15);
                        }
                        c.A2 = ms.ReadU32(c.At - 6112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At - 6112, c.A2);
                        {
                            uint s_16 = c.V1;
                            // The second argument times 16 is an offset into the block whose
                            // address came from the -6248 table. For A1 = 2, the word at that
                            // address + 32 + 8 is read.
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, s_16);
                        }
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sb a3, -6023($at)
                        ms.WriteU8(c.At - 6023, (byte)(c.A3));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6023, c.A3);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sb t0, -6018($at)
                        ms.WriteU8(c.At - 6018, (byte)(c.T0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6018, c.T0);
                        {
                            uint s_17 = c.V0;
                            uint s_18 = c.A0;
                            c.V0 = s_17 + s_18;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, s_17, s_18);
                        }
                        // lw v1, 8(v0)
                        c.V1 = ms.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                        // V0 = 0 is the success result. This path returns directly and skips the
                        // -1 epilog.
                        c.V0 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sw a1, -6036($at)
                        ms.WriteU32(c.At - 6036, (c.A1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 6036, c.A1);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sw a0, -6044($at)
                        ms.WriteU32(c.At - 6044, (c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 6044, c.A0);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sw a2, -6032($at)
                        ms.WriteU32(c.At - 6032, (c.A2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 6032, c.A2);
                        c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sb v1, -6017($at)
                        ms.WriteU8(c.At - 6017, (byte)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6017, c.V1);
                        return;
                    }
                }
            }
            // epilog: returns -1
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        // Targets: SsSetMono @ 0x8003D108
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSetMono(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            // Writes 1 to the halfword at 0x80070000 - 6048, the same slot SsSetStereo clears, and
            // leaves V0 at 1.
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sh v0, -6048($at)
            ms.WriteU16(c.At - 6048, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6048, c.V0);
            // returns to caller
        }

        // Targets: SsSetStereo @ 0x8003D118
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSetStereo(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            // Clears the halfword that SsSetMono sets to 1. No register other than At changes.
            c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sh zero, -6048($at)
            ms.WriteU16(c.At - 6048, (ushort)(0x00000000));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 6048, 0x00000000);
            // returns to caller
        }

        // Targets: SsSetReservedVoice @ 0x8003D128
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSetReservedVoice(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            {
                uint s_19 = c.A0;
                // Only the low byte of A0 counts. Values 1..24 are stored at 0x80070000 - 6028 and
                // returned in V0, while 0 and 25..255 store nothing and return 0xFF. For example,
                // A0 = 0x118 has low byte 24, which is stored and returned.
                c.V1 = c.A0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 0xFF, c.V1, s_19);
            }
            {
                uint s_20 = c.V1;
                c.V0 = (uint)(c.V1 < 25 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(25), c.V0, s_20);
            }
            if (c.V0 != 0)
            {
                if (c.V1 != 0)
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sb a0, -6028($at)
                    ms.WriteU8(c.At - 6028, (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6028, c.A0);
                    return;
                }
                else
                {
                    // A low byte of 0 passes the unsigned range check, so it is rejected here and
                    // falls through to the 0xFF result.
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
            }
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        // Targets: SsVabClose @ 0x8003D168
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsVabClose(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            {
                uint s_21 = c.SP;
                // A 24-byte frame holds the caller's RA at SP+20 and S0 at SP+16. Both are saved
                // on every path and reloaded at the end, because S0 carries the id across the
                // SpuFree call and RA is overwritten before that call.
                c.SP = c.SP - 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, s_21);
            }
            {
                uint s_22 = c.A0;
                c.V0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFFFF, c.V0, s_22);
            }
            {
                uint s_23 = c.V0;
                c.V0 = (uint)(c.V0 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(16), c.V0, s_23);
            }
            // sw ra, 20(sp)
            ms.WriteU32(c.SP + 20, (c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Ids of 16 or more skip all work and return with V0 still 0 from the range test.
            if (c.V0 == 0)
            {
                // sw s0, 16(sp)
                ms.WriteU32(c.SP + 16, (c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            else
            {
                // sw s0, 16(sp)
                ms.WriteU32(c.SP + 16, (c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                {
                    uint s_24 = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, s_24);
                }
                {
                    uint s_25 = c.V0;
                    // The sign-extended id goes into S0 rather than a temporary, so it is still
                    // there after SpuFree to locate the state byte again.
                    c.S0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, s_25);
                }
                c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                {
                    uint s_26 = c.At;
                    uint s_27 = c.S0;
                    c.At = s_26 + s_27;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, s_26, s_27);
                }
                c.V1 = ms.ReadU8(c.At - 5992);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = unchecked((uint)(1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only an id whose byte at 0x80070000 + id - 5992 is 1 gets closed. Otherwise the
                // function returns with V0 = id * 4 and memory unchanged apart from the frame.
                if (c.V1 != c.V0)
                {
                    {
                        uint s_28 = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s_28);
                    }
                }
                else
                {
                    {
                        uint s_29 = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s_29);
                    }
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    {
                        uint s_30 = c.At;
                        uint s_31 = c.V0;
                        c.At = s_30 + s_31;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, s_30, s_31);
                    }
                    // SpuFree receives in A0 the word stored for this id at 0x80070000 - 5896 +
                    // id*4.
                    c.A0 = ms.ReadU32(c.At - 5896);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At - 5896, c.A0);
                    // RA is set as the return address for the call, and the caller's own RA comes
                    // back from the frame at exit.
                    c.RA = 0x8005AAB4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SpuFree(c, m);
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    {
                        uint s_32 = c.At;
                        uint s_33 = c.S0;
                        c.At = s_32 + s_33;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, s_32, s_33);
                    }
                    // sb zero, -5992($at)
                    ms.WriteU8(c.At - 5992, (byte)(0x00000000));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992, 0x00000000);
                    c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lh v0, -5904(v0)
                    c.V0 = ms.ReadU16(c.V0 - 5904);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 5904, c.V0);
                    {
                        uint s_34 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(unchecked((short)(-1))), c.V0, s_34);
                    }
                    c.At = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // sh v0, -5904($at)
                    ms.WriteU16(c.At - 5904, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 5904, c.V0);
                }
            }
            // return caller: lw ra,20(sp); lw s0,16(sp); addiu sp,24
            c.RA = ms.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                uint s_35 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, s_35);
            }
        }

    }
}
