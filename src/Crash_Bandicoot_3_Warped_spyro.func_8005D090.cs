/*
 * Writes a buffer's end address and a word count through four global pointer cells, then waits
 * until a status bit clears. The routine sets a flag in one word and clears a control word. It
 * stores the address of the last 32-bit word of the A0 buffer and the count from A1, writes a
 * start value to the control word, and calls func_8005E230. While bit mask 16777216 of the control
 * word stays set, it polls interrupts and calls func_8005E264 each round. V0 returns the count, or
 * 0xFFFFFFFF when func_8005E264 reports nonzero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D090(CpuContext c, IMemory m)
    {
        PSMemory bf = (PSMemory)m;  // Cast IMemory to PSMemory for inlined reads/writes
        uint saveSP = c.SP;
        // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24; the epilogue reloads these
        // same offsets, so any extra saved register needs a free slot inside the frame.
        c.SP -= 32;
        if (CpuTracking) Addi(29, 29, -32, c.SP, saveSP);
        bf.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, (c.SP + 16), c.S0);
        // S0 keeps the count from A1 across both calls, since A1 is reloaded below, and S0 is also
        // the value returned on success.
        c.S0 = c.A1;
        if (CpuTracking) Move(16, 5, c.S0);
        c.A1 = 2147942400u;
        if (CpuTracking) Lui(5, c.A1);
        // The word at 2147942400 - 5760 is a pointer; mask 134217728 is ORed into the word it
        // points at, leaving its other bits as they were.
        c.A1 = bf.ReadU32(c.A1 - 5760u);
        if (CpuTracking) Lw(5, (c.A1 - 5760u), c.A1);
        bf.WriteU32(c.SP + 24, c.RA);
        if (CpuTracking) Sw(31, (c.SP + 24), c.RA);
        bf.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) Sw(17, (c.SP + 20), c.S1);
        c.V0 = bf.ReadU32(c.A1);
        if (CpuTracking) Lw(2, (c.A1), c.V0);
        c.V1 = 134217728u;
        if (CpuTracking) Lui(3, c.V1);
        uint mkBitsOperand_0 = c.V0;
        uint mkBitsOperand_1 = c.V1;
        c.V0 = mkBitsOperand_0 | mkBitsOperand_1;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, mkBitsOperand_0, mkBitsOperand_1);
        bf.WriteU32(c.A1, c.V0);
        if (CpuTracking) Sw(2, (c.A1), c.V0);
        c.V0 = 2147942400u;
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = bf.ReadU32(c.V0 - 5764u);
        if (CpuTracking) Lw(2, (c.V0 - 5764u), c.V0);
        // The control word reached through the cell at -5764 is zeroed before the address and
        // count are stored, and gets its start value only afterwards.
        bf.WriteU32(c.V0, 0u);
        if (CpuTracking) Sw(0, (c.V0), 0u);
        uint mkBitsOperand_2 = c.S0;
        // End address is A0 + A1*4 - 4; for A0 = 0x1000 and A1 = 4 this gives 16 - 4 = 12 and
        // 0x100C. A count of 0 wraps the offset to 0xFFFFFFFC, which is 4 below A0.
        c.V0 = c.S0 << 2;
        if (CpuTracking) Sll(2, 16, 2, c.V0, mkBitsOperand_2);
        uint mkBitsOperand_3 = c.V0;
        c.V0 = c.V0 - 4u;
        if (CpuTracking) Addi(2, 2, -4, c.V0, mkBitsOperand_3);
        c.V1 = 2147942400u;
        if (CpuTracking) Lui(3, c.V1);
        c.V1 = bf.ReadU32(c.V1 - 5772u);
        if (CpuTracking) Lw(3, (c.V1 - 5772u), c.V1);
        uint mkBitsOperand_4 = c.A0;
        uint mkBitsOperand_5 = c.V0;
        c.A0 = mkBitsOperand_4 + mkBitsOperand_5;
        if (CpuTracking) Add(4, 4, 2, c.A0, mkBitsOperand_4, mkBitsOperand_5);
        bf.WriteU32(c.V1, c.A0);
        if (CpuTracking) Sw(4, (c.V1), c.A0);
        c.V0 = 2147942400u;
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = bf.ReadU32(c.V0 - 5768u);
        if (CpuTracking) Lw(2, (c.V0 - 5768u), c.V0);
        c.V1 = 285212672u;
        if (CpuTracking) Lui(3, c.V1);
        bf.WriteU32(c.V0, c.S0);
        if (CpuTracking) Sw(16, (c.V0), c.S0);
        c.V0 = 2147942400u;
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = bf.ReadU32(c.V0 - 5764u);
        if (CpuTracking) Lw(2, (c.V0 - 5764u), c.V0);
        uint mkBitsOperand_6 = c.V1;
        // The start value 285212672 | 2 goes into the control word only after the count has been
        // stored.
        c.V1 = c.V1 | 2u;
        if (CpuTracking) Ori(3, 3, 2, c.V1, mkBitsOperand_6);
        bf.WriteU32(c.V0, c.V1);
        if (CpuTracking) Sw(3, (c.V0), c.V1);
        c.RA = 2147864844u;
        if (CpuTracking) Const(31, c.RA);
        func_8005E230(c, m);
        c.V0 = 2147942400u;
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = bf.ReadU32(c.V0 - 5764u);
        if (CpuTracking) Lw(2, (c.V0 - 5764u), c.V0);
        c.V0 = bf.ReadU32(c.V0);
        if (CpuTracking) Lw(2, (c.V0), c.V0);
        c.V1 = 16777216u;
        if (CpuTracking) Lui(3, c.V1);
        uint mkBitsOperand_7 = c.V0;
        uint mkBitsOperand_8 = c.V1;
        c.V0 = mkBitsOperand_7 & mkBitsOperand_8;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, mkBitsOperand_7, mkBitsOperand_8);
        // If the bit is already clear after func_8005E230 returns, the count is returned without
        // waiting.
        if (c.V0 == 0u)
        {
            c.V0 = c.S0;
            if (CpuTracking) Move(2, 16, c.V0);
        }
        else
        {
            c.V0 = c.S0;
            if (CpuTracking) Move(2, 16, c.V0);
            c.S1 = 16777216u;
            if (CpuTracking) Lui(17, c.S1);
            while (true)
            {
                // Interrupts are serviced each round so that whatever clears the status bit can
                // run while this loop spins.
                Interrupts.Poll(c, m);
                c.RA = 2147864888u;
                if (CpuTracking) Const(31, c.RA);
                func_8005E264(c, m);
                // Any nonzero result from func_8005E264 ends the wait at once with 0xFFFFFFFF,
                // even if the status bit is still set.
                if (c.V0 != 0u)
                {
                    c.V0 = 4294967295u;
                    if (CpuTracking) Const(2, c.V0);
                    break;
                }
                c.V0 = 4294967295u;
                if (CpuTracking) Const(2, c.V0);
                c.V0 = 2147942400u;
                if (CpuTracking) Lui(2, c.V0);
                c.V0 = bf.ReadU32(c.V0 - 5764u);
                if (CpuTracking) Lw(2, (c.V0 - 5764u), c.V0);
                c.V0 = bf.ReadU32(c.V0);
                if (CpuTracking) Lw(2, (c.V0), c.V0);
                uint mkBitsOperand_9 = c.V0;
                uint mkBitsOperand_10 = c.S1;
                c.V0 = mkBitsOperand_9 & mkBitsOperand_10;
                if (CpuTracking) Bitwise(2, 2, 17, c.V0, mkBitsOperand_9, mkBitsOperand_10);
                // The control word is read again through its pointer cell each round, so a change
                // to the cell is picked up.
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0;
                    if (CpuTracking) Move(2, 16, c.V0);
                    break;
                }
                c.V0 = c.S0;
                if (CpuTracking) Move(2, 16, c.V0);
            }
        }
        // Registers are reloaded from the frame on every exit path before SP is raised back by 32.
        c.RA = bf.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(31, (c.SP + 24), c.RA);
        c.S1 = bf.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(17, (c.SP + 20), c.S1);
        c.S0 = bf.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(16, (c.SP + 16), c.S0);
        uint mkBitsOperand_11 = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) Addi(29, 29, 32, c.SP, mkBitsOperand_11);
    }
}
