/*
 * Fills two small parameter blocks on the guest stack and passes them, with a word and a byte read
 * from fixed globals, to func_80017754. It then walks 88-byte records downward, from the pointer
 * held in the global word 2272 bytes below 0x80070000 as it stood before that call, to that word's
 * value after the call. Each record gets a byte at offset 70, taken from a 16-bit table whose
 * index mixes a global counter with the record's position. Finally it calls func_80017F84. S0 and
 * RA are saved in a 64-byte frame and restored before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001800C(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory vm = (PSMemory)m;

        uint ___tmp = c.SP;
        // Frame layout: +16 holds the fifth argument, +24..+32 and +40..+48 hold the blocks whose
        // addresses go in A1 and A2, and +56 and +60 hold the saved S0 and RA.
        c.SP = c.SP - 64;
        // Pgxp calls run only when CpuTracking is on and receive MIPS register numbers (29 SP, 2
        // V0, 3 V1, 4 A0, 16 S0, 31 RA) with the values just computed; the plain statements alone
        // produce this method's effects.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, ___tmp);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        vm.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 40), c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        vm.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 44), c.V0);
        c.V0 = 5120;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        vm.WriteU32(c.SP + 48, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 48), c.V0);
        c.V0 = 200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        vm.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 28), c.V0);
        c.V0 = 4352;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        vm.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
        c.V0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ___tmp = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, ___tmp);
        ___tmp = c.SP;
        c.A2 = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, ___tmp);
        vm.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 56), c.S0);
        // S0 keeps the pointer as read before the call; it is the upper start of the record walk
        // below.
        c.S0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.S0 = vm.ReadU32(c.S0 - 2272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.S0 - 2272), c.S0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // ReadU8 zero-extends the byte, which becomes the first word of the A1 block at SP+24.
        c.V1 = vm.ReadU8(c.V1 - 3720);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = vm.ReadU32(c.A0 - 3724);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 3724), c.A0);
        c.A3 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        vm.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 60), c.RA);
        vm.WriteU32(c.SP + 24, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 24), c.V1);
        // The 11 in V0 goes to SP+16, the stack slot the MIPS calling convention uses for a fifth
        // argument.
        vm.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
        c.RA = 2147582068;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017754(c, m);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The same global is reloaded after the call and serves as the lower bound of the walk.
        c.V0 = vm.ReadU32(c.V0 - 2272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2272), c.V0);
        ___tmp = c.S0;
        c.S0 = c.S0 - 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-88), c.S0, ___tmp);
        ___tmp = c.S0; uint ___tmp2 = c.V0;
        // This is a signed compare. If the word is unchanged, S0-88 is below it and the loop is
        // skipped. If the word dropped by 176, S0-88 is not below it and the loop runs.
        c.V0 = (int)___tmp < (int)___tmp2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, ___tmp, ___tmp2);
        if (c.V0 != 0)
        {
            c.V1 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        else
        {
            // Branch delay slot: runs regardless of whether we branch
            c.V1 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            ___tmp = c.A0;
            c.A0 = c.A0 + 27400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)27400), c.A0, ___tmp);
            // Worked trace with the bound at X-176: the first pass writes at X-88+70 and S0
            // becomes X-176, which is not below the bound. The second pass writes at X-176+70 and
            // S0 becomes X-264, so the loop breaks after two records.
            while (true)
            {
                // Lets pending emulated interrupts run once per record.
                Interrupts.Poll(c, m);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = vm.ReadU32(c.V0 - 1824);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1824), c.V0);
                ___tmp = c.V0;
                // Index = ((counter*4 + V1) & 255) * 2 bytes. For counter 3 and V1 24 this gives
                // 36, so offset 72 into the table at 0x80060000+27400. The mask keeps reads within
                // 512 bytes.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ___tmp);
                ___tmp = c.V0; uint ___tmp3 = c.V1;
                c.V0 = ___tmp + ___tmp3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___tmp, ___tmp3);
                ___tmp = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, ___tmp);
                ___tmp = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ___tmp);
                ___tmp = c.V0; uint ___tmp4 = c.A0;
                c.V0 = ___tmp + ___tmp4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ___tmp, ___tmp4);
                c.V0 = vm.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                ___tmp = c.V0;
                // Shifting by 7 and then writing one byte keeps bits 7..14 of the halfword; 0x4000
                // yields 0x80.
                c.V0 = c.V0 >> 7;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, ___tmp);
                vm.WriteU8(c.S0 + 70, unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70, c.V0);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = vm.ReadU32(c.V0 - 2272);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2272), c.V0);
                ___tmp = c.S0;
                c.S0 = c.S0 - 88;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-88), c.S0, ___tmp);
                ___tmp = c.S0; ___tmp2 = c.V0;
                c.V0 = (int)___tmp < (int)___tmp2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, ___tmp, ___tmp2);
                if (c.V0 != 0)
                {
                    break;
                }
                ___tmp = c.V1;
                // V1 advances 12 per record, so successive records read entries 12 apart, wrapping
                // within the 256-entry table.
                c.V1 = c.V1 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, ___tmp);
            }
            // Branch delay slot: runs regardless of whether we branch
            ___tmp = c.V1;
            // This delay-slot add also runs after the break, but nothing later in this method
            // reads V1.
            c.V1 = c.V1 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, ___tmp);
        }
        c.RA = 2147582180;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017F84(c, m);
        // S0 must be restored from the frame because the walk overwrote it.
        c.RA = vm.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 60), c.RA);
        c.S0 = vm.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 56), c.S0);
        ___tmp = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, ___tmp);
        return;
    }
}
