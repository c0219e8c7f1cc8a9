/*
 * Fills a block of 32-bit words at the address passed in A0 from a structure of halfword and byte
 * fields at the address passed in A1. Five helper calls each return one word, stored at offsets 4,
 * 8, 12, 16 and 20 of the block, and a fixed constant goes to offset 24. When the byte at source
 * offset 24 is nonzero, three more words follow at 28, 32 and 36. They are built from a stack copy
 * of the source's first four halfwords, with the third and fourth clamped to two global limits.
 * The byte at block offset 3 ends up holding the number of words written after the first.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawEnv_main(CpuContext c, IMemory m)
        {
            // The 40-byte frame holds S0 at SP+24, S1 at SP+28 and RA at SP+32, with SP+16 to
            // SP+23 used as scratch. The restores at the end need this exact layout.
            var mem = (PSMemory)m;
            c.SP = c.SP - 40;
            // Each "if (CpuTracking)" line passes the register numbers and values of the operation
            // just before it to the tracking helpers.
            if (CpuTracking) Addi(29, 29, (short)-40, c.SP, c.SP + 40);
            mem.WriteU32(c.SP + 24, c.S0);
            if (CpuTracking) Sw(16, c.SP + 24, c.S0);
            // S0 keeps the source pointer and S1 the destination block across every helper call,
            // since A0 and A1 are reused as arguments.
            c.S0 = c.A1;
            if (CpuTracking) Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 28, c.S1);
            if (CpuTracking) Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A0;
            if (CpuTracking) Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 32, c.RA);
            if (CpuTracking) Sw(31, c.SP + 32, c.RA);
            // Both halfwords are sign-extended before being passed, so negative coordinates reach
            // func_8004D8EC as negative 32-bit values.
            c.A0 = (uint)(short)mem.ReadU16(c.S0);
            if (CpuTracking) Lh(4, c.S0, c.A0);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2);
            if (CpuTracking) Lh(5, c.S0 + 2, c.A1);
            // RA is set to a fixed return address before each call, so the called routine sees the
            // return address it expects.
            c.RA = 2147800204;
            if (CpuTracking) Const(31, c.RA);
            func_8004D8EC(c, m);
            mem.WriteU32(c.S1 + 4, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 4, c.V0);
            // These loads are not sign-extended. The shift left then arithmetic shift right by 16
            // below restores the sign after the add.
            c.A0 = mem.ReadU16(c.S0 + 4);
            if (CpuTracking) Lh(4, c.S0 + 4, c.A0);
            c.V0 = mem.ReadU16(c.S0);
            if (CpuTracking) Lh(2, c.S0, c.V0);
            c.A1 = mem.ReadU16(c.S0 + 2);
            if (CpuTracking) Lh(5, c.S0 + 2, c.A1);
            {
                uint _a = c.A0;
                uint _b = c.V0;
                // Computes halfword0 + halfword4 - 1 and halfword2 + halfword6 - 1, the last
                // position covered from the start. For example, 0 and 320 give 319, and 0 and 240
                // give 239.
                c.A0 = _a + _b;
                if (CpuTracking) Add(4, 4, 2, c.A0, _a, _b);
            }
            {
                uint _a = c.A0;
                c.A0 = c.A0 - 1;
                if (CpuTracking) Addi(4, 4, (short)-1, c.A0, _a);
            }
            {
                uint _a = c.A0;
                c.A0 = c.A0 << 16;
                if (CpuTracking) Sll(4, 4, 16, c.A0, _a);
            }
            // This load sits between the shift pair on A0 and does not touch A0, so the order is
            // harmless.
            c.V0 = mem.ReadU16(c.S0 + 6);
            if (CpuTracking) Lh(2, c.S0 + 6, c.V0);
            {
                uint _a = c.A0;
                // Keeps only the low 16 bits, sign-extended. A sum of 0xFFFF here becomes -1.
                c.A0 = (uint)((int)c.A0 >> 16);
                if (CpuTracking) Sra(4, 4, 16, c.A0, _a);
            }
            {
                uint _a = c.A1;
                uint _b = c.V0;
                c.A1 = _a + _b;
                if (CpuTracking) Add(5, 5, 2, c.A1, _a, _b);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 - 1;
                if (CpuTracking) Addi(5, 5, (short)-1, c.A1, _a);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 << 16;
                if (CpuTracking) Sll(5, 5, 16, c.A1, _a);
            }
            {
                uint _a = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (CpuTracking) Sra(5, 5, 16, c.A1, _a);
            }
            c.RA = 2147800260;
            if (CpuTracking) Const(31, c.RA);
            func_8004D984(c, m);
            mem.WriteU32(c.S1 + 8, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 8, c.V0);
            // The halfwords at offsets 8 and 10 go to func_8004DA1C as a signed pair, and the
            // result is stored at block offset 12.
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8);
            if (CpuTracking) Lh(4, c.S0 + 8, c.A0);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 10);
            if (CpuTracking) Lh(5, c.S0 + 10, c.A1);
            c.RA = 2147800280;
            if (CpuTracking) Const(31, c.RA);
            func_8004DA1C(c, m);
            mem.WriteU32(c.S1 + 12, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 12, c.V0);
            // Two bytes and a halfword form the three arguments for func_8004D8CC. Byte loads are
            // reported to tracking as an invalidated register rather than a load.
            c.A0 = mem.ReadU8(c.S0 + 23);
            if (CpuTracking) Invalidate(4);
            c.A1 = mem.ReadU8(c.S0 + 22);
            if (CpuTracking) Invalidate(5);
            c.A2 = mem.ReadU16(c.S0 + 20);
            if (CpuTracking) Lh(6, c.S0 + 20, c.A2);
            c.RA = 2147800304;
            if (CpuTracking) Const(31, c.RA);
            func_8004D8CC(c, m);
            {
                uint _a = c.S0;
                // A0 is set only after func_8004D8CC returns. It is the argument for
                // func_8004DA38: a pointer to source offset 12, not a value.
                c.A0 = c.S0 + 12;
                if (CpuTracking) Addi(4, 16, (short)12, c.A0, _a);
            }
            mem.WriteU32(c.S1 + 16, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 16, c.V0);
            c.RA = 2147800316;
            if (CpuTracking) Const(31, c.RA);
            func_8004DA38(c, m);
            mem.WriteU32(c.S1 + 20, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 20, c.V0);
            // This constant is stored unchanged as the word at block offset 24.
            c.V0 = 3858759680;
            if (CpuTracking) Lui(2, c.V0);
            mem.WriteU32(c.S1 + 24, c.V0);
            if (CpuTracking) Sw(2, c.S1 + 24, c.V0);
            // The byte at source offset 24 decides whether the three extra words at 28, 32 and 36
            // are written.
            c.V0 = mem.ReadU8(c.S0 + 24);
            if (CpuTracking) Invalidate(2);
            if (c.V0 == 0)
            {
                // T0 is the index of the next word slot. It is 7 in both branches, so offset 28 is
                // the first optional word.
                c.T0 = 7;
                if (CpuTracking) Const(8, c.T0);
            }
            else
            {
                c.T0 = 7;
                if (CpuTracking) Const(8, c.T0);
                // Copies the first four source halfwords to SP+16, SP+18, SP+20 and SP+22. They
                // are adjusted there and then read back as two whole words.
                c.V0 = mem.ReadU16(c.S0);
                if (CpuTracking) Lh(2, c.S0, c.V0);
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 16, c.V0);
                c.V0 = mem.ReadU16(c.S0 + 2);
                if (CpuTracking) Lh(2, c.S0 + 2, c.V0);
                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 18, c.V0);
                c.A0 = mem.ReadU16(c.S0 + 4);
                if (CpuTracking) Lh(4, c.S0 + 4, c.A0);
                mem.WriteU16(c.SP + 20, (ushort)c.A0);
                if (CpuTracking) Sh(4, c.SP + 20, c.A0);
                c.V0 = mem.ReadU16(c.S0 + 6);
                if (CpuTracking) Lh(2, c.S0 + 6, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 22, c.V0);
                {
                    uint _a = c.A0;
                    c.V0 = c.A0 << 16;
                    if (CpuTracking) Sll(2, 4, 16, c.V0, _a);
                }
                {
                    uint _a = c.V0;
                    // V1 is the copied halfword at offset 4, sign-extended, for the signed
                    // comparisons below. A0 keeps the unextended value for the case where it fits.
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (CpuTracking) Sra(3, 2, 16, c.V1, _a);
                }
                if ((int)c.V1 < 0)
                {
                    // A negative value is clamped to 0.
                    c.V0 = 0;
                    if (CpuTracking) Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (CpuTracking) Move(2, 0, c.V0);
                    c.V0 = 2147876864;
                    if (CpuTracking) Lui(2, c.V0);
                    // The limit at this global halfword is read sign-extended for the comparison.
                    // If limit - 1 is less than the value, the result becomes limit - 1.
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 3060);
                    if (CpuTracking) Lh(2, c.V0 - 3060, c.V0);
                    {
                        uint _a = c.V0;
                        c.V0 = c.V0 - 1;
                        if (CpuTracking) Addi(2, 2, (short)-1, c.V0, _a);
                    }
                    {
                        uint _a = c.V0;
                        uint _b = c.V1;
                        c.V0 = ((int)_a < (int)_b) ? 1u : 0u;
                        if (CpuTracking) Slt(2, 2, 3, c.V0, _a, _b);
                    }
                    c.V1 = 2147876864;
                    if (CpuTracking) Lui(3, c.V1);
                    // The same halfword is reread without sign extension. It gives limit - 1 as
                    // the clamped result.
                    c.V1 = mem.ReadU16(c.V1 - 3060);
                    if (CpuTracking) Lh(3, c.V1 - 3060, c.V1);
                    if (c.V0 != 0)
                    {
                        {
                            uint _a = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) Addi(2, 3, (short)-1, c.V0, _a);
                        }
                    }
                    else
                    {
                        {
                            uint _a = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) Addi(2, 3, (short)-1, c.V0, _a);
                        }
                        // The value is within the limit, so the original is kept. For example, a
                        // limit of 256 clamps 400 to 255 but leaves 200 as 200.
                        c.V0 = c.A0;
                        if (CpuTracking) Move(2, 4, c.V0);
                    }
                }
                // The same clamp is applied to the halfword at SP+22, using the global limit two
                // bytes further on. V1 is signed for the tests and A0 is raw for the keep case.
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 22);
                if (CpuTracking) Lh(3, c.SP + 22, c.V1);
                c.A0 = mem.ReadU16(c.SP + 22);
                if (CpuTracking) Lh(4, c.SP + 22, c.A0);
                if ((int)c.V1 < 0)
                {
                    // Both branches first store the clamped value from the previous step at SP+20.
                    // V0 then starts the second clamp.
                    mem.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 20, c.V0);
                    c.V0 = 0;
                    if (CpuTracking) Move(2, 0, c.V0);
                }
                else
                {
                    mem.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 20, c.V0);
                    c.V0 = 2147876864;
                    if (CpuTracking) Lui(2, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 3058);
                    if (CpuTracking) Lh(2, c.V0 - 3058, c.V0);
                    {
                        uint _a = c.V0;
                        c.V0 = c.V0 - 1;
                        if (CpuTracking) Addi(2, 2, (short)-1, c.V0, _a);
                    }
                    {
                        uint _a = c.V0;
                        uint _b = c.V1;
                        c.V0 = ((int)_a < (int)_b) ? 1u : 0u;
                        if (CpuTracking) Slt(2, 2, 3, c.V0, _a, _b);
                    }
                    c.V1 = 2147876864;
                    if (CpuTracking) Lui(3, c.V1);
                    c.V1 = mem.ReadU16(c.V1 - 3058);
                    if (CpuTracking) Lh(3, c.V1 - 3058, c.V1);
                    if (c.V0 != 0)
                    {
                        {
                            uint _a = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) Addi(2, 3, (short)-1, c.V0, _a);
                        }
                    }
                    else
                    {
                        {
                            uint _a = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) Addi(2, 3, (short)-1, c.V0, _a);
                        }
                        c.V0 = c.A0;
                        if (CpuTracking) Move(2, 4, c.V0);
                    }
                }
                {
                    uint _a = c.T0;
                    // Word offsets 28, 32 and 36 come from slots 7, 8 and 9 times 4. T0 ends at
                    // 10.
                    c.A2 = c.T0 << 2;
                    if (CpuTracking) Sll(6, 8, 2, c.A2, _a);
                }
                {
                    uint _a = c.T0;
                    c.T0 = c.T0 + 1;
                    if (CpuTracking) Addi(8, 8, (short)1, c.T0, _a);
                }
                {
                    uint _a = c.T0;
                    c.A3 = c.T0 << 2;
                    if (CpuTracking) Sll(7, 8, 2, c.A3, _a);
                }
                {
                    uint _a = c.T0;
                    c.T0 = c.T0 + 1;
                    if (CpuTracking) Addi(8, 8, (short)1, c.T0, _a);
                }
                {
                    uint _a = c.T0;
                    c.A1 = c.T0 << 2;
                    if (CpuTracking) Sll(5, 8, 2, c.A1, _a);
                }
                {
                    uint _a = c.T0;
                    c.T0 = c.T0 + 1;
                    if (CpuTracking) Addi(8, 8, (short)1, c.T0, _a);
                }
                // Stores the second clamped result at SP+22. The pair at SP+20 is now complete.
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 22, c.V0);
                c.V0 = mem.ReadU16(c.SP + 16);
                if (CpuTracking) Lh(2, c.SP + 16, c.V0);
                c.V1 = mem.ReadU16(c.S0 + 8);
                if (CpuTracking) Lh(3, c.S0 + 8, c.V1);
                {
                    uint _a = c.A2;
                    uint _b = c.S1;
                    c.A2 = _a + _b;
                    if (CpuTracking) Add(6, 6, 17, c.A2, _a, _b);
                }
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    // Subtracts the halfword at source offset 8 from the copy at SP+16. Only the
                    // low 16 bits are kept, so a negative result wraps within the halfword.
                    c.V0 = _a - _b;
                    if (CpuTracking) Sub(2, 2, 3, c.V0, _a, _b);
                }
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 16, c.V0);
                c.V0 = mem.ReadU16(c.SP + 18);
                if (CpuTracking) Lh(2, c.SP + 18, c.V0);
                c.V1 = mem.ReadU16(c.S0 + 10);
                if (CpuTracking) Lh(3, c.S0 + 10, c.V1);
                c.A0 = 1610612736;
                if (CpuTracking) Lui(4, c.A0);
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    // The halfword at SP+18 likewise becomes itself minus source offset 10.
                    c.V0 = _a - _b;
                    if (CpuTracking) Sub(2, 2, 3, c.V0, _a, _b);
                }
                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 18, c.V0);
                c.V0 = mem.ReadU8(c.S0 + 27);
                if (CpuTracking) Invalidate(2);
                c.V1 = mem.ReadU8(c.S0 + 26);
                if (CpuTracking) Invalidate(3);
                {
                    uint _a = c.V0;
                    // Places byte 27 in bits 16 to 23, byte 26 in bits 8 to 15 and byte 25 in bits
                    // 0 to 7, ORed with the constant in A0. For example, bytes 25, 26 and 27 of 1,
                    // 2 and 3 give low bits 0x030201.
                    c.V0 = c.V0 << 16;
                    if (CpuTracking) Sll(2, 2, 16, c.V0, _a);
                }
                {
                    uint _a = c.V1;
                    c.V1 = c.V1 << 8;
                    if (CpuTracking) Sll(3, 3, 8, c.V1, _a);
                }
                {
                    uint _a = c.V1;
                    uint _b = c.A0;
                    c.V1 = _a | _b;
                    if (CpuTracking) Bitwise(3, 3, 4, c.V1, _a, _b);
                }
                c.A0 = mem.ReadU8(c.S0 + 25);
                if (CpuTracking) Invalidate(4);
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    c.V0 = _a | _b;
                    if (CpuTracking) Bitwise(2, 2, 3, c.V0, _a, _b);
                }
                {
                    uint _a = c.V0;
                    uint _b = c.A0;
                    c.V0 = _a | _b;
                    if (CpuTracking) Bitwise(2, 2, 4, c.V0, _a, _b);
                }
                // The packed byte word goes to slot 7 at block offset 28.
                mem.WriteU32(c.A2, c.V0);
                if (CpuTracking) Sw(2, c.A2, c.V0);
                // Reads SP+16 and SP+18 as one word, so both adjusted halfwords are stored
                // together at block offset 32.
                c.V0 = mem.ReadU32(c.SP + 16);
                if (CpuTracking) Lw(2, c.SP + 16, c.V0);
                {
                    uint _a = c.A3;
                    uint _b = c.S1;
                    c.A3 = _a + _b;
                    if (CpuTracking) Add(7, 7, 17, c.A3, _a, _b);
                }
                mem.WriteU32(c.A3, c.V0);
                if (CpuTracking) Sw(2, c.A3, c.V0);
                // The two clamped halfwords at SP+20 and SP+22 become the word at block offset 36.
                c.V0 = mem.ReadU32(c.SP + 20);
                if (CpuTracking) Lw(2, c.SP + 20, c.V0);
                {
                    uint _a = c.A1;
                    uint _b = c.S1;
                    c.A1 = _a + _b;
                    if (CpuTracking) Add(5, 5, 17, c.A1, _a, _b);
                }
                mem.WriteU32(c.A1, c.V0);
                if (CpuTracking) Sw(2, c.A1, c.V0);
            }
            {
                uint _a = c.T0;
                // The count is T0 - 1, the last slot written. It is 6 when the source byte at
                // offset 24 is zero and 9 when it is set.
                c.V0 = c.T0 - 1;
                if (CpuTracking) Addi(2, 8, (short)-1, c.V0, _a);
            }
            mem.WriteU8(c.S1 + 3, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.S1 + 3, c.V0);
            // Restores RA, S1 and S0 from the slots saved at entry before the frame is released.
            c.RA = mem.ReadU32(c.SP + 32);
            if (CpuTracking) Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (CpuTracking) Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(16, c.SP + 24, c.S0);
            {
                uint _a = c.SP;
                c.SP = c.SP + 40;
                if (CpuTracking) Addi(29, 29, (short)40, c.SP, _a);
            }
        }
    }
}
