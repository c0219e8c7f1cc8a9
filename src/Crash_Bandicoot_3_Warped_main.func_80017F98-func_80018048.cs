/*
 * These routines work on emulated PlayStation CPU registers and memory. Three of them reach one
 * shared structure through the pointer word stored at 0x80061A84. func_80017F98 adds A0 to its
 * word at offset 8, and func_80017FF8 returns that word's address. func_80017FB8 takes A0 bytes
 * from a cursor at offset 8344 and chains the new block onto a list headed at offset 8336. The
 * other two build a 40-byte stack frame, gather four extra arguments from the record A0 points to
 * and the record R at its offset 16, and call func_80018088.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Adds A0 to the 32-bit word at offset 8 of the structure whose address is stored at
    /// 0x80061A84, wrapping modulo 2^32. On return V0 holds the value before the addition, A0 the
    /// value after, and V1 the structure pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017F98(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
            // (short)32774 sign-extends to 0xFFFF8006, and shifting left by 16 gives 0x80060000,
            // so the load below reads address 0x80060000 + 6788 = 0x80061A84.
            c.V0 = unchecked((uint)(((int)(short)(((32774) & 0xFFFF))) << 16));
            // Each Pgxp call mirrors the operation just above it, using register numbers (2 V0, 3
            // V1, 4 A0, 5 A1, 7 A3, 29 SP, 31 RA). It runs only while Pgxp.CpuTracking is set, and
            // only after the register or memory already holds the new value.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32((uint)(c.V0 + unchecked((uint)((int)(short)(6788)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + unchecked((uint)((int)(short)(6788)))), c.V1);
            c.V0 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(8)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + unchecked((uint)((int)(short)(8)))), c.V0);
            uint tmp1_80017f98 = c.V0;
            // Both operands are copied before A0 is overwritten, so the Add call below still
            // receives the original values.
            uint tmp0_80017f98 = c.A0;
            c.A0 = unchecked((uint)(tmp1_80017f98 + tmp0_80017f98));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp1_80017f98, tmp0_80017f98);
            mem.WriteU32((uint)(c.V1 + unchecked((uint)((int)(short)(8)))), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.V1 + unchecked((uint)((int)(short)(8)))), c.A0);
    }

    /// <summary>
    /// Takes A0 bytes from a cursor word at offset 8344 of the same structure and returns the old
    /// cursor in V0; 0x80061A78 + 12 is the 0x80061A84 pointer word. The block's first word
    /// receives the previous value at offset 8336, and offset 8336 then points to the block, so
    /// each call pushes the block onto a list headed there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017FB8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
            c.A1 = unchecked((uint)(((int)(short)(((32774) & 0xFFFF))) << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp0_80017fb8 = c.A1;
            // A1 stays 0x80061A78 for the whole routine, and the structure pointer at its offset
            // 12 is reread before each access rather than kept in a register.
            c.A1 = unchecked((uint)(c.A1 + unchecked((uint)((int)(short)(6776)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(6776), c.A1, tmp0_80017fb8);
            c.V1 = mem.ReadU32((uint)(c.A1 + unchecked((uint)((int)(short)(12)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + unchecked((uint)((int)(short)(12)))), c.V1);
            c.V0 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(8344)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + unchecked((uint)((int)(short)(8344)))), c.V0);
            uint tmp1_80017fb8 = c.V0;
            uint tmp0_80017fb8_1 = c.A0;
            // For example, with the cursor at 0x80100000 and A0 = 0x40, V0 stays 0x80100000 and
            // the cursor becomes 0x80100040.
            c.A0 = unchecked((uint)(tmp1_80017fb8 + tmp0_80017fb8_1));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp1_80017fb8, tmp0_80017fb8_1);
            mem.WriteU32((uint)(c.V1 + unchecked((uint)((int)(short)(8344)))), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.V1 + unchecked((uint)((int)(short)(8344)))), c.A0);
            c.V1 = mem.ReadU32((uint)(c.A1 + unchecked((uint)((int)(short)(12)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + unchecked((uint)((int)(short)(12)))), c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(8336)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + unchecked((uint)((int)(short)(8336)))), c.V1);
            // The old list head goes into the new block's first word before the head is updated.
            // With the order reversed, this read would return V0 and the block would link to
            // itself.
            mem.WriteU32((uint)(c.V0), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.V0), c.V1);
            c.V1 = mem.ReadU32((uint)(c.A1 + unchecked((uint)((int)(short)(12)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + unchecked((uint)((int)(short)(12)))), c.V1);
            // V0 still holds the block address, which is also this routine's result.
            mem.WriteU32((uint)(c.V1 + unchecked((uint)((int)(short)(8336)))), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + unchecked((uint)((int)(short)(8336)))), c.V0);
    }

    /// <summary>
    /// Puts in V0 the address of offset 8 of the structure pointed to by the word at 0x80061A84,
    /// the same word func_80017F98 adds to. Memory is only read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017FF8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
            c.V0 = unchecked((uint)(((int)(short)(((32774) & 0xFFFF))) << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0 + unchecked((uint)((int)(short)(6788)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + unchecked((uint)((int)(short)(6788)))), c.V0);
            uint tmp0_80017ff8 = c.V0;
            c.V0 = unchecked((uint)(c.V0 + unchecked((uint)((int)(short)(8)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(8), c.V0, tmp0_80017ff8);
    }

    /// <summary>
    /// Calls func_80018088 with A0, A1 and A2 unchanged and four more arguments: A3 is R's offset
    /// 28, SP+16 is A0's offset 32, SP+20 is R's offset 40, and SP+24 is the address R+44. V0
    /// afterwards is whatever func_80018088 leaves there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018008(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
            uint tmp0_80018008 = c.SP;
            // In the 40-byte frame, offsets 16, 20 and 24 hold the extra arguments and 32 holds
            // RA; offsets 0 to 15 are not written here.
            c.SP = unchecked((uint)(c.SP - unchecked((uint)((int)(short)(40)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmp0_80018008);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            c.V0 = mem.ReadU32((uint)(c.A0 + unchecked((uint)((int)(short)(32)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + unchecked((uint)((int)(short)(32)))), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + unchecked((uint)((int)(short)(16)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + unchecked((uint)((int)(short)(16)))), c.V1);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(16)))), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + unchecked((uint)((int)(short)(16)))), c.V0);
            c.A3 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(40)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + unchecked((uint)((int)(short)(40)))), c.A3);
            uint tmp0_80018008_1 = c.V1;
            c.V0 = unchecked((uint)(c.V1 + unchecked((uint)((int)(short)(44)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(44), c.V0, tmp0_80018008_1);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(24)))), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + unchecked((uint)((int)(short)(24)))), c.V0);
            // A3 is stored to its slot before it is reloaded with R's offset 28. Reversing these
            // two steps would pass the offset 28 value twice and lose the offset 40 value.
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(20)))), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.SP + unchecked((uint)((int)(short)(20)))), c.A3);
            c.A3 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(28)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + unchecked((uint)((int)(short)(28)))), c.A3);
            // RA is set to the address after this call, so func_80018088 sees the return address
            // it expects. Because the callee may change RA, it is reloaded from SP+32 afterwards.
            c.RA = 0x80018038u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018088(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + unchecked((uint)((int)(short)(32)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            uint tmp0_80018008_2 = c.SP;
            // Popping the frame returns SP to its value on entry.
            c.SP = unchecked((uint)(c.SP + unchecked((uint)((int)(short)(40)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(40), c.SP, tmp0_80018008_2);
    }

    /// <summary>
    /// Follows the same pattern as func_80018008 with other offsets. SP+16 is A0's offset 28, SP+20
    /// is R's offset 64, SP+24 is the address R+12, and A3 is R's offset 52, where R is the word at
    /// A0's offset 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018048(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
            uint tmp0_80018048 = c.SP;
            c.SP = unchecked((uint)(c.SP - unchecked((uint)((int)(short)(40)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmp0_80018048);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            c.V0 = mem.ReadU32((uint)(c.A0 + unchecked((uint)((int)(short)(28)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + unchecked((uint)((int)(short)(28)))), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + unchecked((uint)((int)(short)(16)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + unchecked((uint)((int)(short)(16)))), c.V1);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(16)))), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + unchecked((uint)((int)(short)(16)))), c.V0);
            c.A3 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(64)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + unchecked((uint)((int)(short)(64)))), c.A3);
            uint tmp0_80018048_1 = c.V1;
            // This slot receives an address computed from R rather than a loaded value, so
            // func_80018088 gets a pointer into R.
            c.V0 = unchecked((uint)(c.V1 + unchecked((uint)((int)(short)(12)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(12), c.V0, tmp0_80018048_1);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(24)))), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + unchecked((uint)((int)(short)(24)))), c.V0);
            mem.WriteU32((uint)(c.SP + unchecked((uint)((int)(short)(20)))), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.SP + unchecked((uint)((int)(short)(20)))), c.A3);
            c.A3 = mem.ReadU32((uint)(c.V1 + unchecked((uint)((int)(short)(52)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + unchecked((uint)((int)(short)(52)))), c.A3);
            // 0x80018078 is the address after this call and is mirrored to PGXP as a constant. RA
            // is reloaded from the frame once the call returns.
            c.RA = 0x80018078u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018088(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + unchecked((uint)((int)(short)(32)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + unchecked((uint)((int)(short)(32)))), c.RA);
            uint tmp0_80018048_2 = c.SP;
            c.SP = unchecked((uint)(c.SP + unchecked((uint)((int)(short)(40)))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(40), c.SP, tmp0_80018048_2);
    }
}
