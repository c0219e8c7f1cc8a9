/*
 * Subtracts a scaled and clamped amount from a word in a global block, using the MIPS register
 * model in CpuContext and guest memory in PSMemory. The method saves S0, S1 and RA in a 64-byte
 * stack frame. It keeps the incoming A0 pointer in S1 and the block base in S0, then calls
 * func_80032710 twice with fields of that block as arguments. If both calls return nonzero, three
 * signed halfwords from the second result give an offset, a limit and a factor, and these decide
 * how much comes off the word at block offset 0x68. Each register or memory step is mirrored by a
 * PgxpCpu call passed to T, with register numbers and values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Ext;


namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024590(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint preSP = c.SP;
        // Reserves a 64-byte frame: saved registers sit at SP+0x30 to SP+0x38, and outgoing stack
        // arguments sit at SP+0x10 to SP+0x20; the epilogue gives back the same 64 bytes.
        c.SP = c.SP - 64;
        T(() => PgxpCpu.Addi(29, 29, -64, c.SP, preSP));
        mem.WriteU32(c.SP + 0x0034, c.S1);
        T(() => PgxpCpu.Sw(17, c.SP + 0x0034, c.S1));
        // The caller's A0 is kept in S1 so it survives both calls; its word at offset 8 is read
        // near the end.
        c.S1 = c.A0;
        T(() => PgxpCpu.Move(17, 4, c.S1));
        c.A1 = 594;
        T(() => PgxpCpu.Const(5, c.A1));
        c.V0 = 2147876864;
        T(() => PgxpCpu.Lui(2, c.V0));
        mem.WriteU32(c.SP + 0x0030, c.S0);
        T(() => PgxpCpu.Sw(16, c.SP + 0x0030, c.S0));
        uint pre_V0_01 = c.V0;
        // S0 holds the block base for the rest of the method; offsets 0xD8 and 0xE0 feed both
        // calls, and offset 0x68 (reached as T0+8) is the word updated.
        c.S0 = c.V0 + 23696;
        T(() => PgxpCpu.Addi(16, 2, 23696, c.S0, pre_V0_01));
        mem.WriteU32(c.SP + 0x0038, c.RA);
        T(() => PgxpCpu.Sw(31, c.SP + 0x0038, c.RA));
        c.A0 = mem.ReadU32(c.S0 + 0x00D8);
        T(() => PgxpCpu.Lw(4, c.S0 + 0x00D8, c.A0));
        c.A2 = mem.ReadU32(c.S0 + 0x00E0);
        T(() => PgxpCpu.Lw(6, c.S0 + 0x00E0, c.A2));
        c.A3 = 0;
        T(() => PgxpCpu.Move(7, 0, c.A3));
        // Five zeroed words fill the stack argument slots of the first call.
        mem.WriteU32(c.SP + 0x0010, 0);
        T(() => PgxpCpu.Sw(0, c.SP + 0x0010, 0));
        mem.WriteU32(c.SP + 0x0014, 0);
        T(() => PgxpCpu.Sw(0, c.SP + 0x0014, 0));
        mem.WriteU32(c.SP + 0x0018, 0);
        T(() => PgxpCpu.Sw(0, c.SP + 0x0018, 0));
        mem.WriteU32(c.SP + 0x001C, 0);
        T(() => PgxpCpu.Sw(0, c.SP + 0x001C, 0));
        mem.WriteU32(c.SP + 0x0020, 0);
        T(() => PgxpCpu.Sw(0, c.SP + 0x0020, 0));
        // RA is set to the expected return address before the call; if the callee leaves a
        // different value, the check after the call returns at once and skips the epilogue.
        c.RA = 2147632596;
        T(() => PgxpCpu.Const(31, c.RA));
        func_80032710(c, m);
        if (c.RA != 2147632596) { return; }
        // A zero result goes straight to the epilogue; the A1 load in this branch has no later
        // effect.
        if (c.V0 == 0)
        {
            c.A1 = 596;
            T(() => PgxpCpu.Const(5, c.A1));
        }
        else
        {
            c.A1 = 596;
            T(() => PgxpCpu.Const(5, c.A1));
            c.A3 = 0;
            T(() => PgxpCpu.Move(7, 0, c.A3));
            c.A0 = mem.ReadU32(c.S0 + 0x00D8);
            T(() => PgxpCpu.Lw(4, c.S0 + 0x00D8, c.A0));
            c.A2 = mem.ReadU32(c.S0 + 0x00E0);
            T(() => PgxpCpu.Lw(6, c.S0 + 0x00E0, c.A2));
            c.V0 = 3;
            T(() => PgxpCpu.Const(2, c.V0));
            // The second call gets 3 in slot 0x14 and, in slot 0x18, the address SP+40, a buffer
            // inside this frame.
            mem.WriteU32(c.SP + 0x0014, c.V0);
            T(() => PgxpCpu.Sw(2, c.SP + 0x0014, c.V0));
            uint pre_SP_02 = c.SP;
            c.V0 = c.SP + 40;
            T(() => PgxpCpu.Addi(2, 29, 40, c.V0, pre_SP_02));
            mem.WriteU32(c.SP + 0x0010, 0);
            T(() => PgxpCpu.Sw(0, c.SP + 0x0010, 0));
            mem.WriteU32(c.SP + 0x0018, c.V0);
            T(() => PgxpCpu.Sw(2, c.SP + 0x0018, c.V0));
            mem.WriteU32(c.SP + 0x001C, 0);
            T(() => PgxpCpu.Sw(0, c.SP + 0x001C, 0));
            mem.WriteU32(c.SP + 0x0020, 0);
            T(() => PgxpCpu.Sw(0, c.SP + 0x0020, 0));
            c.RA = 2147632648;
            T(() => PgxpCpu.Const(31, c.RA));
            func_80032710(c, m);
            if (c.RA != 2147632648) { return; }
            c.V1 = c.V0;
            T(() => PgxpCpu.Move(3, 2, c.V1));
            // A zero result from the second call also skips the update.
            if (c.V1 != 0)
            {
                // Three sign-extended halfwords are read: h0 at +0 becomes the offset A3 = h0<<8,
                // h1 at +2 the limit V1 = h1<<8, and h2 at +4 the factor A1.
                c.A1 = (uint)(short)mem.ReadU16(c.V1 + 0x0004);
                T(() => PgxpCpu.Lh(5, c.V1 + 0x0004, c.A1));
                c.V0 = (uint)(short)mem.ReadU16(c.V1);
                T(() => PgxpCpu.Lh(2, c.V1, c.V0));
                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x0002);
                T(() => PgxpCpu.Lh(3, c.V1 + 0x0002, c.V1));
                uint pre_V0_03 = c.V0;
                c.A3 = c.V0 << 8;
                T(() => PgxpCpu.Sll(7, 2, 8, c.A3, pre_V0_03));
                c.V0 = 2147942400;
                T(() => PgxpCpu.Lui(2, c.V0));
                c.A0 = mem.ReadU32(c.V0 - 28384);
                T(() => PgxpCpu.Lw(4, c.V0 - 28384, c.A0));
                c.V0 = 256;
                T(() => PgxpCpu.Const(2, c.V0));
                // A global word of 256 leaves the factor unchanged; any other value scales it by
                // that word over 256, e.g. h2 = 128 with a global of 512 gives 128*512>>8 = 256.
                if (c.A0 == c.V0)
                {
                    uint pre_V1_04 = c.V1;
                    c.V1 = c.V1 << 8;
                    T(() => PgxpCpu.Sll(3, 3, 8, c.V1, pre_V1_04));
                }
                else
                {
                    uint pre_V1_05 = c.V1;
                    c.V1 = c.V1 << 8;
                    T(() => PgxpCpu.Sll(3, 3, 8, c.V1, pre_V1_05));
                    uint pre_A1_06 = c.A1;
                    uint pre_A0_07 = c.A0;
                    // Only the low 32 bits of the product (LO) are shifted, so a product beyond 32
                    // bits wraps before the >>8.
                    long prod_A1_A0_08 = (long)(int)pre_A1_06 * (long)(int)pre_A0_07;
                    c.LO = (uint)prod_A1_A0_08;
                    c.HI = (uint)(prod_A1_A0_08 >> 32);
                    T(() => PgxpCpu.Mult(5, 4, c.HI, c.LO, pre_A1_06, pre_A0_07, true));
                    c.T1 = c.LO;
                    T(() => PgxpCpu.Mflo(9, c.T1, c.LO));
                    uint pre_T1_09 = c.T1;
                    c.A1 = (uint)((int)c.T1 >> 8);
                    T(() => PgxpCpu.Sra(5, 9, 8, c.A1, pre_T1_09));
                }
                uint pre_S0_10 = c.S0;
                c.T0 = c.S0 + 96;
                T(() => PgxpCpu.Addi(8, 16, 96, c.T0, pre_S0_10));
                // A2 is the current word at block offset 0x68, and A0 becomes its distance from
                // the caller object's word at offset 8.
                c.A2 = mem.ReadU32(c.T0 + 0x0008);
                T(() => PgxpCpu.Lw(6, c.T0 + 0x0008, c.A2));
                c.V0 = mem.ReadU32(c.S1 + 0x0008);
                T(() => PgxpCpu.Lw(2, c.S1 + 0x0008, c.V0));
                uint pre_A2_11 = c.A2;
                uint pre_V0_12 = c.V0;
                c.A0 = pre_A2_11 - pre_V0_12;
                T(() => PgxpCpu.Sub(4, 6, 2, c.A0, pre_A2_11, pre_V0_12));
                uint pre_V1_13 = c.V1;
                uint pre_A0_14 = c.A0;
                // A0 takes the smaller of the limit V1 and that distance, minus the offset A3; in
                // the else branch the first subtraction is overwritten, so A0 ends as V1 - A3.
                c.V0 = ((int)pre_V1_13 < (int)pre_A0_14) ? 1u : 0u;
                T(() => PgxpCpu.Slt(2, 3, 4, c.V0, pre_V1_13, pre_A0_14));
                if (c.V0 == 0)
                {
                    uint pre_A0_15 = c.A0;
                    uint pre_A3_16 = c.A3;
                    c.A0 = pre_A0_15 - pre_A3_16;
                    T(() => PgxpCpu.Sub(4, 4, 7, c.A0, pre_A0_15, pre_A3_16));
                }
                else
                {
                    uint pre_A0_17 = c.A0;
                    uint pre_A3_18 = c.A3;
                    c.A0 = pre_A0_17 - pre_A3_18;
                    T(() => PgxpCpu.Sub(4, 4, 7, c.A0, pre_A0_17, pre_A3_18));
                    c.A0 = c.V1;
                    T(() => PgxpCpu.Move(4, 3, c.A0));
                    uint pre_A0_19 = c.A0;
                    uint pre_A3_20 = c.A3;
                    c.A0 = pre_A0_19 - pre_A3_20;
                    T(() => PgxpCpu.Sub(4, 4, 7, c.A0, pre_A0_19, pre_A3_20));
                }
                // A negative amount is clamped to zero: the product is redone with A0 = 0, so LO
                // is 0 and nothing is subtracted.
                if ((int)c.A0 >= 0)
                {
                    uint pre_A0_21 = c.A0;
                    uint pre_A1_22 = c.A1;
                    long prod_A0_A1_23 = (long)(int)pre_A0_21 * (long)(int)pre_A1_22;
                    c.LO = (uint)prod_A0_A1_23;
                    c.HI = (uint)(prod_A0_A1_23 >> 32);
                    T(() => PgxpCpu.Mult(4, 5, c.HI, c.LO, pre_A0_21, pre_A1_22, true));
                }
                else
                {
                    uint pre_A0_24 = c.A0;
                    uint pre_A1_25 = c.A1;
                    long prod_A0_A1_26 = (long)(int)pre_A0_24 * (long)(int)pre_A1_25;
                    c.LO = (uint)prod_A0_A1_26;
                    c.HI = (uint)(prod_A0_A1_26 >> 32);
                    T(() => PgxpCpu.Mult(4, 5, c.HI, c.LO, pre_A0_24, pre_A1_25, true));
                    c.A0 = 0;
                    T(() => PgxpCpu.Move(4, 0, c.A0));
                    uint pre_A0_27 = c.A0;
                    uint pre_A1_28 = c.A1;
                    long prod_A0_A1_29 = (long)(int)pre_A0_27 * (long)(int)pre_A1_28;
                    c.LO = (uint)prod_A0_A1_29;
                    c.HI = (uint)(prod_A0_A1_29 >> 32);
                    T(() => PgxpCpu.Mult(4, 5, c.HI, c.LO, pre_A0_27, pre_A1_28, true));
                }
                // Example with a global of 256, h0 = 1, h1 = 5, h2 = 128, word 2000 and caller
                // word 700: distance 1300, limit 1280 is smaller, 1280 - 256 = 1024, 1024*128>>8 =
                // 512, and 1488 is stored.
                c.T1 = c.LO;
                T(() => PgxpCpu.Mflo(9, c.T1, c.LO));
                uint pre_T1_30 = c.T1;
                c.V0 = (uint)((int)c.T1 >> 8);
                T(() => PgxpCpu.Sra(2, 9, 8, c.V0, pre_T1_30));
                uint pre_A2_31 = c.A2;
                uint pre_V0_32 = c.V0;
                c.V0 = pre_A2_31 - pre_V0_32;
                T(() => PgxpCpu.Sub(2, 6, 2, c.V0, pre_A2_31, pre_V0_32));
                // Stores the reduced value back at block offset 0x68; it has no lower bound, so it
                // may go below the caller's word.
                mem.WriteU32(c.T0 + 0x0008, c.V0);
                T(() => PgxpCpu.Sw(2, c.T0 + 0x0008, c.V0));
            }
        }
        // Restores RA, S1 and S0 from the frame and releases the 64 bytes; every path that did not
        // return early after a call reaches this point.
        c.RA = mem.ReadU32(c.SP + 0x0038);
        T(() => PgxpCpu.Lw(31, c.SP + 0x0038, c.RA));
        c.S1 = mem.ReadU32(c.SP + 0x0034);
        T(() => PgxpCpu.Lw(17, c.SP + 0x0034, c.S1));
        c.S0 = mem.ReadU32(c.SP + 0x0030);
        T(() => PgxpCpu.Lw(16, c.SP + 0x0030, c.S0));
        uint pre_SP_40 = c.SP;
        c.SP = c.SP + 64;
        T(() => PgxpCpu.Addi(29, 29, 64, c.SP, pre_SP_40));
    }


}
