/*
 * Updates one 176-byte record picked by two 16-bit indices: the low half of A0 selects a 4-byte
 * slot in a fixed table that holds a record-array base, and the low half of A1 selects the record
 * in that array. The word at record offset 4 is copied to offsets 0, 8 and 12, flag bits 9 and 2
 * at offset 152 are cleared, and A3's low byte is stored at offset 32. A2's low byte then picks a
 * mode: 0 sets flag bit 1, 1 sets flag bit 0, resets two bytes and calls func_80059C54, and any
 * other value does nothing more. Each step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800550FC(CpuContext c, IMemory m)
    {
        // Every memory access goes through PSMemory, so the cast throws if m is any other IMemory
        // implementation.
        var __as = (PSMemory)m;
        {
            uint __old = c.SP;
            // Reserves a 24-byte frame; only the slot at SP+16 is used, to keep RA across the call
            // to func_80059C54.
            c.SP = c.SP - 24;
            // PgxpCpu calls repeat each step using MIPS register numbers (29 is SP, 4 is A0, 31 is
            // RA) and are skipped when tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __old);
        }
        // T3 keeps the first argument because A0 is reused as scratch, and the mode-1 path needs
        // its low half again.
        c.T3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 4, c.T3);
        {
            uint __old = c.T3;
            // Shifting left 16 and then arithmetic right 14 sign-extends A0's low half and
            // multiplies it by 4, the byte offset of a table slot; A0 = 3 gives 12.
            c.V0 = c.T3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 16, c.V0, __old);
        }
        // This LUI value plus the negative ADDI below form the fixed table base.
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __old = c.V1;
            c.V1 = c.V1 - 10256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -10256, c.V1, __old);
        }
        {
            uint __old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, __old);
        }
        {
            uint __a = c.V0;
            uint __b = c.V1;
            // T2 holds the slot address, not its contents; the slot is read again before each
            // later record access instead of being kept in a register.
            c.T2 = __a + __b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(10, 2, 3, c.T2, __a, __b);
        }
        {
            uint __old = c.A1;
            c.V1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, __old);
        }
        {
            uint __old = c.V1;
            // The record index is A1 sign-extended from its low 16 bits.
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, __old);
        }
        {
            uint __old = c.V1;
            // 2*V1 + V1 = 3*V1, shifted left 2 gives 12*V1, minus V1 gives 11*V1; the shift by 4
            // below gives T1 = 176*V1. Index 2 gives 22, then 352.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __old);
        }
        {
            uint __a = c.V0;
            uint __b = c.V1;
            c.V0 = __a + __b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b);
        }
        {
            uint __old = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old);
        }
        {
            uint __a = c.V0;
            uint __b = c.V1;
            c.V0 = __a - __b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b);
        }
        // RA is saved before the branch and restored at the end on both paths, though only the
        // mode-1 path overwrites it.
        __as.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V1 = __as.ReadU32(c.T2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
        {
            uint __old = c.V0;
            c.T1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 2, 4, c.T1, __old);
        }
        {
            uint __a = c.V1;
            uint __b = c.T1;
            c.T0 = __a + __b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 9, c.T0, __a, __b);
        }
        // All three loads read the same word at offset 4, so offsets 0, 8 and 12 each receive a
        // copy of it.
        c.V0 = __as.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
        c.V1 = __as.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 4, c.V1);
        c.A0 = __as.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 4, c.A0);
        __as.WriteU32(c.T0 + 0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        __as.WriteU32(c.T0 + 8, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 8, c.V1);
        __as.WriteU32(c.T0 + 12, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 12, c.A0);
        c.V1 = __as.ReadU32(c.T2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
        {
            uint __a = c.T1;
            uint __b = c.V1;
            c.V1 = __a + __b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, __a, __b);
        }
        c.V0 = __as.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152, c.V0);
        // The mask 0xFFFFFDFF clears bit 9 (value 512) of the flags word at offset 152.
        c.A0 = 4294966783;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        {
            uint __a = c.V0;
            uint __b = c.A0;
            c.V0 = __a & __b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __a, __b);
        }
        __as.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152, c.V0);
        c.V1 = __as.ReadU32(c.T2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
        {
            uint __old = c.A2;
            // Only A2's low byte selects the mode, so 0x101 behaves like 1.
            c.A2 = c.A2 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)(255), c.A2, __old);
        }
        {
            uint __a = c.T1;
            uint __b = c.V1;
            c.V1 = __a + __b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, __a, __b);
        }
        c.V0 = __as.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152, c.V0);
        // The mask 0xFFFFFFFB clears bit 2 (value 4), using a record address rebuilt from a fresh
        // slot read.
        c.A0 = 4294967291;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        {
            uint __a = c.V0;
            uint __b = c.A0;
            c.V0 = __a & __b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __a, __b);
        }
        __as.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both branches first store A3's low byte at offset 32; the mode-1 branch overwrites A3
        // only after that store.
        if (c.A2 != c.V0)
        {
            __as.WriteU8(c.T0 + 32, (byte)(c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 32, c.A3);
            // Mode 0 sets flag bit 1; modes 2 to 255 end after the byte store.
            if (c.A2 == 0)
            {
                c.V1 = __as.ReadU32(c.T2 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
                {
                    uint __a = c.T1;
                    uint __b = c.V1;
                    c.V1 = __a + __b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, __a, __b);
                }
                c.V0 = __as.ReadU32(c.V1 + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152, c.V0);
                {
                    uint __a = c.V0;
                    c.V0 = c.V0 | 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(2), c.V0, __a);
                }
                __as.WriteU32(c.V1 + 152, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152, c.V0);
            }
        }
        else
        {
            __as.WriteU8(c.T0 + 32, (byte)(c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 32, c.A3);
            {
                uint __old = c.A1;
                // A0 becomes the low 16 bits of (A1 << 8) | first argument, sign-extended; with A0
                // = 3 and A1 = 2 that is 0x0203 = 515, the first argument to func_80059C54.
                c.A0 = c.A1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, __old);
            }
            {
                uint __a = c.T3;
                uint __b = c.A0;
                c.A0 = __a | __b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 11, 4, c.A0, __a, __b);
            }
            {
                uint __old = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __old);
            }
            c.V1 = __as.ReadU32(c.T2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
            {
                uint __old = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, __old);
            }
            {
                uint __a = c.T1;
                uint __b = c.V1;
                c.V1 = __a + __b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, __a, __b);
            }
            c.V0 = __as.ReadU32(c.V1 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152, c.V0);
            // A3 = 1 is passed as the fourth argument.
            c.A3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            {
                uint __a = c.V0;
                // Mode 1 sets flag bit 0.
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, __a);
            }
            __as.WriteU32(c.V1 + 152, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152, c.V0);
            // The halfwords at offsets 88 and 90 are passed in A1 and A2.
            c.A1 = __as.ReadU16(c.T0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T0 + 88, c.A1);
            c.A2 = __as.ReadU16(c.T0 + 90);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.T0 + 90, c.A2);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte 33 is cleared and byte 20 set to 1 before the call.
            __as.WriteU8(c.T0 + 33, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 33, 0);
            __as.WriteU8(c.T0 + 20, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 20, c.V0);
            // RA gets the guest return address a MIPS jal would leave, so the callee sees the same
            // RA value.
            c.RA = 2147832284;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059C54(c, m);
        }
        // Restores RA and pops the 24-byte frame, matching the prologue.
        c.RA = __as.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        {
            uint __old = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __old);
        }
    }
}
