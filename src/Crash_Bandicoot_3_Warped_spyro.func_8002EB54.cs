/*
 * Runs one step of a state update on emulated CPU registers and memory, then always ends by
 * calling func_8002F220. When S4 is zero and the word at 0x800832D4 is below twice the index at
 * 0x800832E4, it skips straight to the timer step. Otherwise it resets a block of globals and
 * copies six words from the 24-byte entry before that index into globals. It then adjusts two
 * objects, clears flags and calls four helpers. If the word at 0x800832CC is zero, it also starts
 * an SPU transfer and busy-waits for it. Last, it advances a counter at 0x800832F4 that wraps to
 * zero once it reaches 120.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        // 0x8002EB54
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002EB54(CpuContext c, IMemory m)
        {
            // The runtime reads and writes through PSMemory, so the IMemory passed in must be that
            // type or this cast throws.
            var mem = (PSMemory)m;
            uint bit;
            uint carry;
            uint temp;
            uint tCmp;
            uint tSub;
            // Only the S4 == 0 branch can set this, so a nonzero S4 always runs the reload block.
            bool skipReload = false;
            if (c.S4 == 0)
            {
                c.V0 = 0x80080000u;
                // Each PgxpCpu call records the same register or memory effect in the tracking
                // state, using MIPS register numbers (1 = At, 2 = V0, 3 = V1, 4 = A0, 5 = A1, 31 =
                // RA). It runs only while tracking is on.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x32E4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x32E4u)), c.V0);
                c.V1 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x32D4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x32D4u)), c.V1);
                tSub = c.V0;
                c.V0 = unchecked(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tSub);
                tCmp = c.V1;
                bit = c.V0;
                // This is a signed compare of the 0x800832D4 word against double the index. For
                // example, D4 = 3 and index = 2 gives 3 < 4, so the reload is skipped. D4 = 4
                // gives 4 < 4 false, so the reload runs.
                c.V1 = unchecked((int)tCmp < (int)bit ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, tCmp, bit);
                if (c.V1 != 0) skipReload = true;
            }
            if (!skipReload)
            {
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x32E4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x32E4u)), c.V1);
            // The reload block writes 5 to 0x800832C0 and zeroes 0x800832D4. The zero makes the
            // next S4 == 0 test compare 0 < 2*index, which skips whenever the index is positive.
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x32C0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (unchecked(c.At + 0x32C0u)), c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x32D4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (unchecked(c.At + 0x32D4u)), 0);
            temp = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp);
            temp = c.V0;
            tSub = c.V1;
            c.V0 = unchecked(temp + tSub);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp, tSub);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x32E0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x32E0u)), c.V1);
            temp = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp);
            temp = c.V0;
            tSub = c.V1;
            c.V0 = unchecked(temp + tSub);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp, tSub);
            // The first three words of the entry are stored whole at 0x80083060, 0x80083064 and
            // 0x80083068.
            c.V1 = mem.ReadU32(c.V0 + 0xFFFFFFE8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V0 - 0x18u)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x3060, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (unchecked(c.At + 0x3060u)), c.V1);
            c.V1 = mem.ReadU32(c.V0 + 0xFFFFFFEC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V0 - 0x14u)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x3064, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (unchecked(c.At + 0x3064u)), c.V1);
            c.V1 = mem.ReadU32(c.V0 + 0xFFFFFFF0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V0 - 0x10u)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x3068, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (unchecked(c.At + 0x3068u)), c.V1);
            c.V1 = mem.ReadU32(c.V0 + 0xFFFFFFF4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V0 - 0xCu)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The last three words are cut to their low 16 bits and stored as halfwords at
            // 0x80083084, 0x80083086 and 0x80083088.
            mem.WriteU16(c.At + 0x3084, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (unchecked(c.At + 0x3084u)), c.V1);
            c.V1 = mem.ReadU32(c.V0 + 0xFFFFFFF8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V0 - 0x8u)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At + 0x3086, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (unchecked(c.At + 0x3086u)), c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFFFFC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 - 0x4u)), c.V0);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x2E18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x2E18u)), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At + 0x3088, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (unchecked(c.At + 0x3088u)), c.V0);
            // The code follows the pointer at 0x80082E18, reads the pointer at its +0x38 and loads
            // the byte there. It then writes that byte minus one to +0x3E of the object at
            // 0x80083320. A byte of 0 becomes 0xFFFFFFFF, which is truncated to 255.
            c.V0 = mem.ReadU32(c.V1 + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V1 + 0x38u)), c.V0);
            c.V0 = mem.ReadU8(c.V0);
            // Byte loads and stores drop the tracked value instead of recording it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x3320);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x3320u)), c.V1);
            temp = c.V0;
            c.V0 = unchecked(c.V0 - 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, temp);
            mem.WriteU8(c.V1 + 0x3E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.V1 + 0x3Eu)), c.V0);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x3320);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x3320u)), c.V0);
            // The byte at +0x40 of the same object is cleared. The pair at 0x80082E1C and
            // 0x80083324 below repeats the same steps.
            mem.WriteU8(c.V0 + 0x40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.V0 + 0x40u)), 0u);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x2E1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x2E1Cu)), c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x38u)), c.V0);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x3324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.V1 + 0x3324u)), c.V1);
            temp = c.V0;
            c.V0 = unchecked(c.V0 - 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, temp);
            mem.WriteU8(c.V1 + 0x3E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.V1 + 0x3Eu)), c.V0);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x3324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x3324u)), c.V0);
            mem.WriteU8(c.V0 + 0x40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.V0 + 0x40u)), 0u);
            // V0 is loaded with 1 here but only stored later, into 0x80084CDF. The bytes at
            // 0x80084CD8, CD9, CDE and CE4 are zeroed around it.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 0x4CD8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.At + 0x4CD8u)), 0u);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 0x4CD9, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.At + 0x4CD9u)), 0u);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 0x4CDE, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.At + 0x4CDEu)), 0u);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 0x4CDF, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.At + 0x4CDFu)), c.V0);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 0x4CE4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((unchecked(c.At + 0x4CE4u)), 0u);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The word at 0x80084D18 gets the constant 4 set just above.
            mem.WriteU32(c.At + 0x4D18, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (unchecked(c.At + 0x4D18u)), c.V0);
            // RA is set to the address after each call site before each call, so the callee sees
            // the same return address it would get from a real jal.
            c.RA = 0x8002ECA4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80046858(c, m);
            c.RA = 0x8002ECACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80047084(c, m);
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // func_8005340C receives A0 = word at 0x800832EC and A1 = 2.
            c.A0 = mem.ReadU32(c.A0 + 0x32EC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (unchecked(c.A0 + 0x32ECu)), c.A0);
            c.A1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8002ECBCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005340C(c, m);
            c.RA = 0x8002ECC4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800540E0(c, m);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x32CC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x32CCu)), c.V0);
            if (c.V0 != 0)
            {
                c.A0 = 0x80000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 0x80000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x32A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x32A0u)), c.V0);
                tSub = c.A0;
                temp = c.V0;
                // The start address passed on is 0x80000 minus the word at 0x800832A0. For
                // example, a value of 0x1000 gives 0x7F000.
                c.A0 = unchecked(tSub - temp);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, tSub, temp);
                c.RA = 0x8002ECE8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SpuSetTransferStartAddr_spyro(c, m);
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4848);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 + 0x4848u)), c.V0);
                c.A0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 0x329C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (unchecked(c.A0 + 0x329Cu)), c.A0);
                c.A1 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x32A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (unchecked(c.A1 + 0x32A0u)), c.A1);
                tSub = c.V0;
                temp = c.A0;
                // func_80058C84 gets A0 = word at 0x80084848 + word at 0x8008329C, and A1 = the
                // same 0x800832A0 value used to compute the start address. That keeps the start
                // address and the length in step.
                c.A0 = unchecked(tSub + temp);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tSub, temp);
                c.RA = 0x8002ED08u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80058C84(c, m);
                do
                {
                    // Interrupts are polled on every pass so that interrupt-driven state can
                    // change while the loop spins. The loop exits only when the check call leaves
                    // V0 nonzero, so a check that never succeeds hangs here.
                    Interrupts.Poll(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x8002ED10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SpuIsTransferCompleted_spyro(c, m);
                } while (c.V0 == 0);

            }
            }
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp = c.A0;
            // A0 keeps the counter address 0x800832F4 for the read, the store and the reset below.
            c.A0 = unchecked(c.A0 + 0x32F4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 13044, c.A0, temp);
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (unchecked(c.A0 + 0x0u)), c.V1);
            // A zero counter is left untouched, and control goes straight to the final call.
            if (c.V1 == 0)
            {
                func_8002F220(c, m);
                return;
            }
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The increment comes from 0x8007F6DC, because 0x80080000 plus 0xFFFFF6DC wraps around
            // in 32 bits.
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFF6DC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (unchecked(c.V0 - 0x924u)), c.V0);
            carry = c.V1;
            tSub = c.V0;
            c.V0 = unchecked(carry + tSub);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, carry, tSub);
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (unchecked(c.A0 + 0x0u)), c.V0);
            carry = c.V0;
            // The updated sum is stored first and then compared signed against 120. For example,
            // 110 + 15 = 125 is stored, fails the test and is then reset to 0. 110 + 5 = 115
            // stays.
            c.V0 = unchecked((int)c.V0 < 120 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 120, c.V0, carry);
            if (c.V0 != 0)
            {
                func_8002F220(c, m);
                return;
            }
            mem.WriteU32(c.A0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (unchecked(c.A0 + 0x0u)), 0u);
            // Every exit from this method ends in this call, with the registers as left above.
            func_8002F220(c, m);
        }
    }
}
