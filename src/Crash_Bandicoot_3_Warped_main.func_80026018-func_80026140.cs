using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Function: func_80026018  (size 0x000020)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026018(CpuContext c, IMemory m)
    {
        // Calls 0x80026038 and then always returns -255 in V0, whatever that routine left there.
        var mem = (PSMemory)m;

        // addiu sp, sp, -24
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t_sp);
        }

        // sw ra, 16(sp)
        mem.WriteU32((c.SP + 0x10u), c.RA);
        // RA is saved because the jal below overwrites it, and it is reloaded before returning.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);

        // return address
        c.RA = 0x80026028u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal 0x80026038
        func_80026038(c, m);

        // lw ra, 16(sp)
        c.RA = mem.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);

        // addiu v0, zero, -255
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // addiu sp, sp, 24
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t_sp);
        }
    }

    // Function: func_80026038  (size 0x00007C)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026038(CpuContext c, IMemory m)
    {
        // Sets up a block of fixed globals and then calls 0x8002437C with A0 = 1.
        var mem = (PSMemory)m;

        // addiu sp, sp, -24
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t_sp);
        }

        // lui a0, 0x8006
        c.A0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

        // addiu a0, a0, 23696
        {
            uint _t = c.A0;
            // A0 becomes 0x80065C90; the stores through A0 below land at +0xF0, +0xF8 and +0x118
            // from it.
            c.A0 = c.A0 + 0x5C90u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x5C90), c.A0, _t);
        }

        // lui v0, 0x8006
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // addiu a1, zero, 16
        c.A1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

        // sw ra, 16(sp)
        mem.WriteU32((c.SP + 0x10u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);

        // sw zero, 248(a0)
        mem.WriteU32((c.A0 + 0xF8u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0xF8u, 0u);

        // sw a1, -14796(v0)
        mem.WriteU32((c.V0 - 14796u), c.A1);
        // This store runs before V0 is moved down by 14796, so it writes the word at offset 0 of
        // the block that V0 addresses afterwards (0x8005C634).
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 14796u, c.A1);

        // addiu v0, v0, -14796
        {
            uint _t = c.V0;
            // From here on V0 = 0x80060000 - 0x39CC = 0x8005C634, and all the later V0-relative
            // offsets are measured from that address.
            c.V0 = c.V0 - 14796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -14796, c.V0, _t);
        }

        // addiu v1, zero, 4097
        c.V1 = 0x1001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        // sw zero, 84(v0)
        mem.WriteU32((c.V0 + 0x54u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x54u, 0u);

        // sw zero, 88(v0)
        mem.WriteU32((c.V0 + 0x58u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x58u, 0u);

        // sw zero, 56(v0)
        mem.WriteU32((c.V0 + 0x38u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x38u, 0u);

        // sb zero, 10(v0)
        mem.WriteU8((c.V0 + 0xAu), (byte)0);
        // A byte store has no tracked full-word value, so the tracking entry for that address is
        // invalidated rather than recorded.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0xAu, 0u);

        // sw v1, 280(a0)
        mem.WriteU32((c.A0 + 0x118u), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x118u, c.V1);

        // sw v1, 32(v0)
        mem.WriteU32((c.V0 + 0x20u), c.V1);
        // The same value 0x1001 is written to both blocks, and 16 likewise goes to offset 0 of the
        // V0 block and to A0 + 0xF0.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x20u, c.V1);

        // lui v1, 0x8007
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // sw zero, 48(v0)
        mem.WriteU32((c.V0 + 0x30u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x30u, 0u);

        // sw zero, 52(v0)
        mem.WriteU32((c.V0 + 0x34u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x34u, 0u);

        // sw a1, 240(a0)
        mem.WriteU32((c.A0 + 0xF0u), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 0xF0u, c.A1);

        // sw zero, 112(v0)
        mem.WriteU32((c.V0 + 0x70u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x70u, 0u);

        // sw zero, 108(v0)
        mem.WriteU32((c.V0 + 0x6Cu), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x6Cu, 0u);

        // sw zero, 104(v0)
        mem.WriteU32((c.V0 + 0x68u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x68u, 0u);

        // addiu v0, zero, 256
        c.V0 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // addiu a0, zero, 1
        c.A0 = 1u;
        // A0 = 1 is the argument for the call below and must be set after the last A0-relative
        // store.
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

        // sw v0, -28384(v1)
        mem.WriteU32((c.V1 - 28384u), c.V0);
        // 0x80070000 - 28384 = 0x80069120, so 256 is stored at that address.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28384u, c.V0);

        // return address
        c.RA = 0x800260A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal 0x8002437c
        func_8002437C(c, m);

        // lw ra, 16(sp)
        c.RA = mem.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);

        // addiu sp, sp, 24
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t_sp);
        }
    }

    // Function: func_800260B4  (size 0x00008C)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800260B4(CpuContext c, IMemory m)
    {
        // Leaf-like helper that clamps a value and reports the overflow. A0 points to a record
        // whose word at +0xC selects the mode, +0x8 holds the base and +0x4 feeds the callee; A1
        // is the amount and A2 the output address. V0 returns the part that could not be applied,
        // or 0.
        var mem = (PSMemory)m;

        // addiu sp, sp, -32
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 0xFFFFFFE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _t_sp);
        }

        // sw s1, 20(sp)
        mem.WriteU32((c.SP + 0x14u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);

        // addiu v0, zero, 2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // sw ra, 24(sp)
        mem.WriteU32((c.SP + 0x18u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);

        // sw s0, 16(sp)
        mem.WriteU32((c.SP + 0x10u), c.S0);
        // S0 and S1 are callee-saved and stay live across the call in the mode-2 path, so both are
        // spilled with RA and restored in the epilogue.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);

        // lw v1, 12(a0)
        c.V1 = mem.ReadU32((c.A0 + 0xCu));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xCu, c.V1);

        // lw s0, 8(a0)
        c.S0 = mem.ReadU32((c.A0 + 0x8u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 0x8u, c.S0);

        // Mode 2 adds the amount and caps it at an upper limit; any other mode subtracts it and
        // floors at zero.
        if (c.V1 != c.V0)
        {
            // addu s1, zero, a2
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);

            // subu s0, s0, a1
            {
                uint _a = c.S0, _b = c.A1;
                c.S0 = _a - _b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 5, c.S0, _a, _b);
            }

            // subu v0, zero, s0
            {
                // V0 is computed before the sign test so that, when the result goes negative, it
                // already holds the shortfall. Example: base 10, amount 15 gives S0 = -5, writes 0
                // and returns 5.
                uint _a = 0u, _b = c.S0;
                c.V0 = _a - _b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 16, c.V0, _a, _b);
            }

            if ((int)c.S0 >= 0)
            {
                // sw s0, 0(s1)
                mem.WriteU32((c.S1 + 0u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0u, c.S0);

                // addu v0, zero, zero
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // sw zero, 0(s1)
                mem.WriteU32((c.S1 + 0u), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0u, 0u);
            }
        }
        else
        {
            // addu s1, zero, a2
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);

            // addu s0, s0, a1
            {
                uint _t = c.S0;
                c.S0 = c.S0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 5, c.S0, _t, c.A1);
            }

            // lw a0, 4(a0)
            c.A0 = mem.ReadU32((c.A0 + 0x4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4u, c.A0);

            // addiu a1, zero, 639
            c.A1 = 639u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            // addu a2, zero, zero
            c.A2 = 0u;
            // A3 takes V0, which still holds the constant 2 loaded at entry, because this branch
            // is only reached when the mode equals 2.
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

            // addu a3, zero, v0
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);

            // return address
            c.RA = 0x800260F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            // jal 0x80032edc
            func_80032EDC(c, m);

            // addiu v0, v0, -1
            {
                uint _t = c.V0;
                // The callee's result N becomes the limit (N - 1) << 8. Example: N = 3 gives 512;
                // a sum of 600 then writes 512 and returns 88.
                c.V0 = c.V0 + 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, _t);
            }

            // sll v0, v0, 8
            {
                uint _t = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t);
            }

            // subu v1, s0, v0
            {
                uint _a = c.S0, _b = c.V0;
                c.V1 = _a - _b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 2, c.V1, _a, _b);
            }

            // blez v1
            if ((int)c.V1 > 0)
            {
                // sw v0, 0(s1)
                mem.WriteU32((c.S1 + 0u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0u, c.V0);

                // addu v0, zero, v1
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                // sw s0, 0(s1)
                mem.WriteU32((c.S1 + 0u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0u, c.S0);

                // addu v0, zero, zero
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        // lw ra, 24(sp)
        c.RA = mem.ReadU32((c.SP + 0x18u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);

        // lw s1, 20(sp)
        c.S1 = mem.ReadU32((c.SP + 0x14u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);

        // lw s0, 16(sp)
        c.S0 = mem.ReadU32((c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);

        // addiu sp, sp, 32
        {
            uint _t_sp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _t_sp);
        }
    }

    // Function: func_80026140  (size 0x00004C)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026140(CpuContext c, IMemory m)
    {
        // andi v0, a0, 15873
        c.V0 = c.A0 & 0x3E01u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)0x3E01, c.V0, c.A0);

        if (c.V0 == 0u)
        {
            // andi v0, a0, 4
            c.V0 = c.A0 & 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)4, c.V0, c.A0);
        }
        else
        {
            // andi v0, a0, 4
            c.V0 = c.A0 & 4u;
            // This mask runs as the branch delay slot on both paths, and its result is replaced by
            // the constant below.
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)4, c.V0, c.A0);

            // addiu v0, zero, 4
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }

        // V0 still holds A0 & 4 from whichever path was taken above.
        if (c.V0 == 0u)
        {
            // srl v0, a0, 6
            c.V0 = c.A0 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 6, c.V0, c.A0);
        }
        else
        {
            // srl v0, a0, 6
            c.V0 = c.A0 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 6, c.V0, c.A0);

            // addiu v0, zero, 1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }

        // andi v0, v0, 2
        {
            uint _t = c.V0;
            // 0x80 >> 6 = 2, so only bit 7 of the original A0 survives this mask.
            c.V0 = c.V0 & 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, _t);
        }
    }
}
