/*
 * Prepares the object passed in A0 from entry A1 of a table of 16-byte entries. It turns three
 * 14-bit coded references from that entry into pointers stored at object offsets 192, 204 and 200,
 * copies A2 words from the array at A3 to a write pointer inside the object, and passes the object
 * to func_8001D588 and func_80038E28. The old word at object offset 208 is cleared, and when it
 * was nonzero it drives an extra pass of both calls. V0 returns -14 for index 255, a func_80038E28
 * result of -254 or more, or -255. When Pgxp.CpuTracking is on, each MIPS step is mirrored to
 * PgxpCpu using standard register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Uses the emulated MIPS calling convention: the object pointer arrives in A0, the entry index
    /// in A1, a word count in A2 and a word-array pointer in A3, and the result leaves in V0. S0–S4
    /// and RA are preserved through a 40-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D2D4(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory argument to be a PSMemory; any other implementation makes
        // the cast throw.
        var mem = (PSMemory)m;
        // The old SP is kept only so the PGXP mirror receives both the source and the result of
        // the frame allocation.
        uint __tmp0 = c.SP;
        c.SP = (c.SP - 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __tmp0);
        // S0–S4 and RA are saved at frame offsets 16–36 and reloaded from the same slots at L4, so
        // no other code here may write those slots.
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // From here on S0 holds the object, S2 the word count and S4 the word-array pointer for
        // the rest of the method. A0 now carries the entry index.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The object's word at offset 208 is captured in S3 before it is cleared further down. Its
        // old value decides whether the extra func_80038E28 call with argument 19 runs.
        c.S3 = mem.ReadU32(c.S0 + 208u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S0 + 208u, c.S3);
        // An index of exactly 255 skips all work and returns -14, which is 4294967282 read as
        // unsigned. The move of A3 into S4 is done on both arms.
        if (c.A0 != c.V0)
        {
            {
                c.S4 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            }
        }
        else
        {
            {
                c.S4 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
                c.V0 = 4294967282u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L4;
            }
        }
        // The index is stored at object offset 28 and then selects a 16-byte entry. The table
        // pointer sits at offset 32 of the block referenced by object offset 12, so index 3
        // selects table base plus 48.
        c.V0 = mem.ReadU32(c.S0 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.S0 + 28u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 28u, c.A0);
        c.V1 = mem.ReadU32(c.V0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 32u, c.V1);
        __tmp0 = c.A0;
        c.V0 = (c.A0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, __tmp0);
        __tmp0 = c.V1;
        var __tmp1 = c.V0;
        c.S1 = (c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, __tmp0, __tmp1);
        // The entry is used as follows. Word 0 goes to object offset 256, word 4 to offset 176,
        // halfword 8 selects the func_800142B4 argument, and halfwords 10, 12 and 14 are the coded
        // references.
        c.V0 = mem.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        mem.WriteU32(c.S0 + 176u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
        // Halfword 8 is scaled by 4 and added to the array pointer at offset 24 of the block
        // referenced by object offset 16, so a value of 5 gives array base plus 20. That slot
        // address is passed to func_800142B4 in A0, with A1 = 1 and A2 = 0.
        c.A0 = mem.ReadU16(c.S1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 8u, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24u, c.V0);
        __tmp0 = c.A0;
        c.A0 = (c.A0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __tmp0);
        __tmp0 = c.V0;
        __tmp1 = c.A0;
        c.A0 = (c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, __tmp0, __tmp1);
        // RA is loaded with a fixed return address before each call. The checks after the
        // func_80038E28 calls compare against these values.
        c.RA = 2147603280u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800142B4(c, m);
        // The result of func_800142B4 is kept at object offset 20. It is the base for every
        // reference whose bit 0x4000 is set.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        mem.WriteU32(c.S0 + 20u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 20u, c.A0);
        // Halfword 14 is decoded in one of three ways. The value 0x3FFF stores 0. With bit 0x4000
        // set, the low 14 bits index the word array at offset 20 of the func_800142B4 result.
        // Otherwise they index the array at offset 20 of the block at object offset 12. For
        // example, 0x4005 gives the first base plus 20 and 0x0003 gives the second base plus 12.
        c.V1 = mem.ReadU16(c.S1 + 14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 14u, c.V1);
        c.V0 = 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
            }
        }
        else
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
                if (c.V0 != 0)
                {
                    {
                        c.V0 = (c.V1 & 0x3fffu);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16383, c.V0, c.V1);
                        c.V1 = mem.ReadU32(c.A0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
                        __tmp0 = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp0);
                        __tmp0 = c.V1;
                        __tmp1 = c.V0;
                        c.V0 = (c.V1 + c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, __tmp0, __tmp1);
                        goto L0;
                    }
                }
                c.V0 = mem.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                __tmp0 = c.V1;
                c.V1 = (c.V1 & 0x3fffu);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 16383, c.V1, __tmp0);
                c.V0 = mem.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                __tmp0 = c.V1;
                c.V1 = (c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __tmp0);
                __tmp0 = c.V0;
                __tmp1 = c.V1;
                c.V0 = (c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp0, __tmp1);
                goto L0;
            }
        }
        // Only the 0x3FFF value reaches this line, so the field becomes 0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    L0: ;
        // Offset 192 receives the pointer decoded from halfword 14. The extra passes further down
        // may later overwrite it with the saved offset-208 value or with the offset-200 pointer.
        mem.WriteU32(c.S0 + 192u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 192u, c.V0);
        // Halfword 10 is decoded with the same three-way rule into offset 204. Here the
        // func_800142B4 result is read back from object offset 20.
        c.V1 = mem.ReadU16(c.S1 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 10u, c.V1);
        c.V0 = 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
            }
        }
        else
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
                if (c.V0 != 0)
                {
                    {
                        c.V0 = mem.ReadU32(c.S0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                        __tmp0 = c.V1;
                        c.V1 = (c.V1 & 0x3fffu);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 16383, c.V1, __tmp0);
                    }
                }
                else
                {
                    {
                        c.V0 = mem.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                        __tmp0 = c.V1;
                        c.V1 = (c.V1 & 0x3fffu);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 16383, c.V1, __tmp0);
                    }
                }
                c.V0 = mem.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                __tmp0 = c.V1;
                c.V1 = (c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __tmp0);
                __tmp0 = c.V0;
                __tmp1 = c.V1;
                c.V0 = (c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp0, __tmp1);
                goto L1;
            }
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    L1: ;
        mem.WriteU32(c.S0 + 204u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 204u, c.V0);
        // Halfword 12 is decoded the same way into offset 200. That value later decides whether
        // the final check against the global block runs.
        c.V1 = mem.ReadU16(c.S1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 12u, c.V1);
        c.V0 = 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
            }
        }
        else
        {
            {
                c.V0 = (c.V1 & 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, c.V1);
                if (c.V0 != 0)
                {
                    {
                        c.V0 = mem.ReadU32(c.S0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                        __tmp0 = c.V1;
                        c.V1 = (c.V1 & 0x3fffu);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 16383, c.V1, __tmp0);
                    }
                }
                else
                {
                    {
                        c.V0 = mem.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                        __tmp0 = c.V1;
                        c.V1 = (c.V1 & 0x3fffu);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 16383, c.V1, __tmp0);
                    }
                }
                c.V0 = mem.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                __tmp0 = c.V1;
                c.V1 = (c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __tmp0);
                __tmp0 = c.V0;
                __tmp1 = c.V1;
                c.V0 = (c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp0, __tmp1);
                goto L2;
            }
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    L2: ;
        // A0 is built as 0x20020 from the 0x20000 load and the later OR with 0x20. These bits are
        // ORed into the word at object offset 168, and bits already set there stay set.
        c.V1 = mem.ReadU32(c.S0 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
        c.A0 = 131072u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.S0 + 200u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 200u, c.V0);
        __tmp0 = c.S0;
        // Offset 196 receives the address of the object's own area at offset 64. Offset 208 is
        // zeroed now that its old value is safely in S3.
        c.V0 = (c.S0 + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 64, c.V0, __tmp0);
        mem.WriteU32(c.S0 + 208u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 208u, 0u);
        mem.WriteU32(c.S0 + 196u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 196u, c.V0);
        // The write pointer at offset 188 starts at object + 64 + 4·n. Here n is word 12 of the
        // block referenced by word 16 of the offset-12 block, so n = 3 gives object + 76.
        c.V0 = mem.ReadU32(c.V1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
        __tmp0 = c.A0;
        c.A0 = (c.A0 | 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 32, c.A0, __tmp0);
        c.V0 = mem.ReadU32(c.V0 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        __tmp0 = c.V0;
        c.V0 = (c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp0);
        __tmp0 = c.V0;
        c.V0 = (c.V0 + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, __tmp0);
        __tmp0 = c.S0;
        __tmp1 = c.V0;
        c.V0 = (c.S0 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, __tmp0, __tmp1);
        mem.WriteU32(c.S0 + 188u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168u, c.V0);
        // Entry word 0 is stored at offset 256 on both arms of the count test.
        c.V1 = mem.ReadU32(c.S1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0u, c.V1);
        __tmp0 = c.V0;
        __tmp1 = c.A0;
        c.V0 = (c.V0 | c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __tmp0, __tmp1);
        mem.WriteU32(c.S0 + 168u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 168u, c.V0);
        // A count of zero or less, compared as signed, copies nothing and goes straight to the
        // call.
        if ((int)c.S2 <= 0)
        {
            {
                mem.WriteU32(c.S0 + 256u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 256u, c.V1);
            }
        }
        else
        {
            {
                mem.WriteU32(c.S0 + 256u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 256u, c.V1);
                c.A3 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                // Copies S2 words from the array at A3 to the address held at offset 188. After
                // each word the pointer is bumped by 4 and stored back, so it always points just
                // past the last copy. With count 2 and pointer p, the words land at p and p+4 and
                // offset 188 ends as p+8. Interrupts.Poll is called at the top of every pass.
                while (true)
                {
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.A3 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 0u, c.V1);
                        c.V0 = mem.ReadU32(c.S0 + 188u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
                        __tmp0 = c.A1;
                        c.A1 = (c.A1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __tmp0);
                        mem.WriteU32(c.V0 + 0u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0u, c.V1);
                        __tmp0 = c.V0;
                        c.V0 = (c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __tmp0);
                        mem.WriteU32(c.S0 + 188u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
                        __tmp0 = c.A1;
                        __tmp1 = c.S2;
                        c.V0 = ((int)__tmp0 < (int)__tmp1 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 18, c.V0, __tmp0, __tmp1);
                        // The loop stops when the counter in A1 reaches S2. Because of the
                        // positive-count guard above, at least one word is copied.
                        if (c.V0 == 0) break;
                        __tmp0 = c.A3;
                        c.A3 = (c.A3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, __tmp0);
                    }
                }
                __tmp0 = c.A3;
                c.A3 = (c.A3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, __tmp0);
            }
        }
        // The first func_8001D588 call receives the object, the copied word count and 0xFFFF.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        __tmp0 = 0u;
        c.A2 = 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65535, c.A2, __tmp0);
        c.RA = 2147603632u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001D588(c, m);
        // When the old offset-208 value was nonzero, func_8001D588 runs again with a count of 0.
        // Offset 192 is then overwritten with that old value, and func_80038E28 is called with 19
        // and 0.
        if (c.S3 == 0u)
        {
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
        }
        else
        {
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                __tmp0 = 0u;
                c.A2 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65535, c.A2, __tmp0);
                c.RA = 2147603652u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001D588(c, m);
                mem.WriteU32(c.S0 + 192u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 192u, c.S3);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 19u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2147603672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80038E28(c, m);
                // If RA after the call differs from the address loaded before it, this method
                // returns at once. The epilogue is skipped, so the saved registers and SP stay as
                // the callee left them.
                if (c.RA != 2147603672u) return;
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                __tmp0 = c.A1;
                // A result of -254 or more is returned as it is; V0 is reset to that result after
                // the constant load. A result of -255 or lower continues to the global-block check
                // at L3.
                c.V0 = ((int)c.A1 < -254 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, -254, c.V0, __tmp0);
                if (c.V0 != 0)
                {
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L3;
                    }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                goto L4;
            }
        }
        // With no old offset-208 value, a 0 word is written at the offset-188 pointer and the
        // pointer is advanced by 4.
        c.V0 = mem.ReadU32(c.S0 + 188u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
        mem.WriteU32(c.V0 + 0u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0u, 0u);
        __tmp0 = c.V0;
        c.V0 = (c.V0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __tmp0);
        mem.WriteU32(c.S0 + 188u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // A0 points to a fixed global block, formed by subtracting 29032 from the upper-half constant.
    // On every path through here, word 84 of that block is copied to object offset 224.
    L3: ;
        __tmp0 = c.V0;
        c.A0 = (c.V0 - 29032u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29032, c.A0, __tmp0);
        c.V0 = mem.ReadU32(c.A0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84u, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 200u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 200u, c.V1);
        // If offset 200 decoded to 0, the method returns -255. Otherwise it continues only when
        // word 80 of the global block equals this object, and it returns -255 when it does not.
        if (c.V1 == 0)
        {
            {
                mem.WriteU32(c.S0 + 224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 224u, c.V0);
            }
        }
        else
        {
            {
                mem.WriteU32(c.S0 + 224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 224u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 80u, c.V0);
                if (c.S0 != c.V0)
                {
                    {
                        c.V0 = 4294967041u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L4;
                    }
                }
                // For the matching object, func_8001D588 runs with a count of 0. Offset 192 is
                // replaced with the offset-200 pointer, and func_80038E28 is called with 3 and 0.
                c.V0 = 4294967041u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                __tmp0 = 0u;
                c.A2 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65535, c.A2, __tmp0);
                c.RA = 2147603776u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001D588(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = mem.ReadU32(c.A0 + 200u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 200u, c.V0);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                mem.WriteU32(c.A0 + 192u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 192u, c.V0);
                c.RA = 2147603800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80038E28(c, m);
                if (c.RA != 2147603800u) return;
                __tmp0 = c.V0;
                // As with the earlier call, a result of -254 or higher is returned unchanged.
                // Lower results fall through and return -255.
                c.V1 = ((int)c.V0 < -254 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 2, -254, c.V1, __tmp0);
                if (c.V1 == 0)
                {
                    {
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        goto L4;
                    }
                }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            }
        }
        // Every path reaching this line returns -255, which is 4294967041 read as unsigned.
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L4: ;
        // The epilogue reloads RA and S0–S4 from their frame slots and releases the 40 bytes. V0
        // is left untouched as the return value.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        __tmp0 = c.SP;
        c.SP = (c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __tmp0);
    }

}
