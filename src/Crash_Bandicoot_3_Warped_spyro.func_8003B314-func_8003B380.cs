/*
 * Two routines that replay runs of MIPS instructions against a CpuContext register file and a
 * PSMemory. Each statement changes one register or memory word. When Pgxp.CpuTracking is on, it
 * also reports the same operation to PgxpCpu by register number, so the parallel tracking stays in
 * step. Each routine opens a stack frame below SP and saves RA and the S registers it uses. It
 * then passes arguments to other routines of the class in A0–A2, reads results from V0, and
 * finally restores the saved words and SP. Both work from fixed addresses built on 0x80090000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Loads a signed word from memory, takes its absolute value and passes it with the block at S0
    /// = 0x80094D9C to func_8001692C. It also runs three more helper calls over that block, a
    /// second address 56 bytes below it and a stack scratch area at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B314(CpuContext c, IMemory m)
    {
        // m must really be a PSMemory; any other IMemory makes this cast throw
        // InvalidCastException.
        var mem = (PSMemory)m;
        uint prevSp = c.SP;
        // The 40-byte frame holds RA at SP+36, the caller's S0 at SP+32, and a scratch area from
        // SP+16 that the later calls share.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking)
        {
            // The tracker is given the destination and source register numbers (29 is SP) plus the
            // new and old values, so it can follow the derivation.
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prevSp);
        }
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        c.S0 = 0x80090000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        uint prevS0 = c.S0;
        // S0 ends as 0x80090000 + 19868 = 0x80094D9C and is used again after each call without
        // being reloaded.
        c.S0 = c.S0 + 19868;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, (short)19868, c.S0, prevS0);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36, c.RA);
        }
        uint baseS0 = c.S0;
        // A1 = 0x80094D9C - 56 = 0x80094D64.
        c.A1 = c.S0 - 56;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 16, (short)(-56), c.A1, baseS0);
        }
        // RA is set to a fixed value before every call, as a jal would, so callees that save or
        // return through RA see it.
        c.RA = 2147726132;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016CFC(c, m);
        c.A1 = 0x80090000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        // Reads the word at 0x80090000 + 19980 = 0x80094E0C.
        c.A1 = mem.ReadU32(c.A1 + 19980);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.A1 + 19980, c.A1);
        }
        // Absolute value by negation. For example, 0xFFFFFFFB (-5) becomes 5. 0x80000000 stays
        // 0x80000000 because uint subtraction wraps.
        if ((int)c.A1 < 0)
        {
            uint zero = 0;
            uint value = c.A1;
            c.A1 = zero - value;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 0, 5, c.A1, zero, value);
            }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 2147726164;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_8001692C receives the block address in A0 and the non-negative value in A1.
        func_8001692C(c, m);
        uint spForA0 = c.SP;
        // SP+16 is the frame's scratch area; func_80016CEC gets its address, and func_80016D88
        // later reads it through A1.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
        }
        c.RA = 2147726172;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016CEC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        uint spForA1 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, (short)16, c.A1, spForA1);
        }
        // A2 copies A0, so func_80016D88 gets S0 as both its first and third argument.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 4, c.A2);
        }
        c.RA = 2147726188;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016D88(c, m);
        // The saved words are read back before SP is raised, because the reads address the frame
        // through SP.
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, spBeforeRestore);
        }
    }

    /// <summary>
    /// Builds two three-word records in its frame. It runs helper calls on them with the address
    /// 0x80094CF4 and the one 52 bytes below it, then asks func_80048030 about both records. On a
    /// nonzero answer it makes two more lookups and may set a flag word and call func_80016CFC. V0
    /// ends as 0 when func_80048030 returned 0, otherwise 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B380(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prevSp = c.SP;
        // In the 64-byte frame, RA is at +60, S2 at +56, S1 at +52 and S0 at +48. The record at
        // +16..+24 and the record at +32..+40 sit below them.
        c.SP = c.SP - 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-64), c.SP, prevSp);
        }
        mem.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 56, c.S2);
        }
        c.S2 = 0x80090000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(18, c.S2);
        }
        uint prevS2 = c.S2;
        // S2 = 0x80090000 + 19700 = 0x80094CF4, kept for the whole routine and used at the end as
        // a base for field writes.
        c.S2 = c.S2 + 19700;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(18, 18, (short)19700, c.S2, prevS2);
        }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        uint spForA1 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, (short)16, c.A1, spForA1);
        }
        c.A2 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 5, c.A2);
        }
        // 0xFFFFFE9C is -356 as a signed word. Once +16 and +20 are zeroed below, the record at
        // SP+16 reads {0, 0, -356}.
        c.V0 = 0xFFFFFE9C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 24, c.V0);
        }
        c.V0 = 452;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        // This -420 (0xFFFFFE5C) is held in V0 while RA and the S registers are saved, then stored
        // at +40. That makes the record at SP+32 read {452, 0, -420}.
        c.V0 = 0xFFFFFE5C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 60, c.RA);
        }
        mem.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 52, c.S1);
        }
        mem.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 48, c.S0);
        }
        // The zero stores report register 0 as their source to the tracker.
        mem.WriteU32(c.SP + 20, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 20, 0);
        }
        mem.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 16, 0);
        }
        mem.WriteU32(c.SP + 36, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 36, 0);
        }
        mem.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 40, c.V0);
        }
        c.RA = 2147726288;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // All six record words are written before this call, which receives A0 = 0x80094CF4 and
        // the SP+16 record address in both A1 and A2.
        func_80016644(c, m);
        uint spForA0 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
        }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 4, c.A1);
        }
        uint baseS2 = c.S2;
        // S1 = 0x80094CF4 - 52 = 0x80094CC0. It is kept in S1 because both func_80016D54 calls
        // pass it as A2.
        c.S1 = c.S2 - 52;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 18, (short)(-52), c.S1, baseS2);
        }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 17, c.A2);
        }
        c.RA = 2147726308;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016D54(c, m);
        uint spForS0 = c.SP;
        // S0 now points at the second record, SP+32. It serves as both input and output argument
        // of the next two calls and as A1 of func_80048030.
        c.S0 = c.SP + 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 29, (short)32, c.S0, spForS0);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }
        c.RA = 2147726324;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800166BC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 17, c.A2);
        }
        c.RA = 2147726340;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016D54(c, m);
        uint spForArg = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, spForArg);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }
        c.RA = 2147726352;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80048030(c, m);
        // A zero result skips straight to the epilogue, leaving V0 = 0.
        if (c.V0 != 0)
        {
            c.S0 = 0x80090000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            uint prevS0 = c.S0;
            // S0 is repointed to 0x800935D0, so the record address it held is no longer needed
            // past here.
            c.S0 = c.S0 + 13776;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)13776, c.S0, prevS0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 2147726380;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800167F8(c, m);
            c.A0 = 0x80090000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // Loads the word at 0x800935D8, eight bytes past S0. It becomes A0, with
            // func_800167F8's result as A1 and 0 as A2.
            c.A0 = mem.ReadU32(c.A0 + 13784);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 + 13784, c.A0);
            }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, c.A1);
            }
            c.A2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.RA = 2147726400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800160B0(c, m);
            uint result = c.V0;
            // Shifting left then arithmetically right by 24 sign-extends the low byte. For
            // example, 0x1FF gives 0xFF, which becomes -1, and 0x17 stays 23.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, result);
            }
            uint shifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 24, c.V0, shifted);
            }
            uint signExtended = c.V0;
            // A signed result below 23 sets V0 to 1 and skips the write path. For example, -1
            // gives 1 and is skipped, while 23 gives 0 and takes the else branch.
            c.V0 = (uint)((int)c.V0 < 23 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, (short)23, c.V0, signExtended);
            }
            // Both branches load 1 into V0, so V0 is 1 whenever this block is entered unless
            // func_80016CFC changes it.
            if (c.V0 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Stores 1 at 0x80094CF4 + 128 = 0x80094D74. It then passes 0x80094D78 (S2 + 132)
                // and 0x800935D0 (S0) to func_80016CFC.
                mem.WriteU32(c.S2 + 128, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2 + 128, c.V0);
                }
                uint fieldBase = c.S2;
                c.A0 = c.S2 + 132;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 18, (short)132, c.A0, fieldBase);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 16, c.A1);
                }
                c.RA = 2147726436;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80016CFC(c, m);
            }
        }
        // RA and all three S registers are reloaded from the frame before SP is raised. V0 is left
        // as the routine's result.
        c.RA = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 60, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 56, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 52, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 48, c.S0);
        }
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)64, c.SP, spBeforeRestore);
        }
    }
}
