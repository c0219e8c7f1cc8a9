/*
 * Runs one routine of the game's MIPS code against emulated memory. It first saves RA, S1 and S0
 * in a 32-byte stack frame and stores a quotient taken from a field of a global record, then calls
 * func_8002D8C8. It next fills a three-word block whose contents depend on the top nibble of a
 * field reached through the pointer at 0x80060A90, and calls func_8001AB64. Only when that pointer
 * is non-null does it go on to call func_80019A38, with the incoming A0 as third argument, and
 * possibly func_8002B838. It ends by restoring the saved registers and storing 0x8005D120 at
 * 0x1F80005C; that value is still in V0 on return, and each PgxpCpu call repeats the step before
 * it for the PGXP tracker when CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001D16C(CpuContext c, IMemory m) {
            // The cast is used for every read and write here, while the untyped m is what gets
            // handed on to the callees.
            PSMemory memory = (PSMemory)m;
            // 0x80060000 plus 6784 addresses 0x80061A80, whose word is a pointer; the field at +16
            // of what it points to is read next.
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 6784);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.V0 + 6784, c.V0);
            uint addiu = c.SP;
            // RA, S1 and S0 go to +24, +20 and +16 of this frame and are reloaded from the same
            // slots before SP is raised again, so the three offsets and the size must change
            // together.
            c.SP = c.SP - 32;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, (short)-32, c.SP, addiu);
            memory.WriteU32((c.SP + 24), c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0x1f, c.SP + 24, c.RA);
            memory.WriteU32((c.SP + 20), c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0x11, c.SP + 20, c.S1);
            memory.WriteU32((c.SP + 16), c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 16, c.S0);
            c.V1 = memory.ReadU32(c.V0 + 16);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x03, c.V0 + 16, c.V1);
            c.V0 = 4042260480U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            uint lui = c.V0;
            c.V0 = c.V0 | 61681;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(0x02, 0x02, (ushort)0xf0f1, c.V0, lui);
            uint right = c.V1;
            uint left = c.V0;
            // The 64-bit unsigned product of the field and 0xF0F0F0F1 is split into LO and HI, and
            // HI>>5 is stored below. For example, 34 gives a product of 137438953474, so HI is 32
            // and the stored value is 1, while 33 gives HI 31 and a stored value of 0.
            ulong result = (ulong)right * (ulong)left;
            c.LO = (uint)result;
            c.HI = (uint)(result >> 32);
            if(Pgxp.CpuTracking) PgxpCpu.Mult(0x03, 0x02, c.HI, c.LO, right, left, false);
            // S1 is callee-saved, so the incoming argument survives the calls below and is later
            // passed as A2 to func_80019A38.
            c.S1 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x04, c.S1);
            c.V0 = 2147942400U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            uint lui2 = c.V0;
            // S0 becomes 0x80068E98, the base for the store at +84 and the block at +900.
            c.S0 = c.V0 - 29032;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x02, (short)-29032, c.S0, lui2);
            c.A3 = c.HI;
            if(Pgxp.CpuTracking) PgxpCpu.Mfhi(0x07, c.A3, c.HI);
            uint bitwiseOp_rt = c.A3;
            c.V0 = c.A3 >> 5;
            if(Pgxp.CpuTracking) PgxpCpu.Srl(0x02, 0x07, 0x05, c.V0, bitwiseOp_rt);
            memory.WriteU32((c.S0 + 84), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.S0 + 84, c.V0);
            // RA holds guest address 0x8001D1B0, the value a jal at this call site would leave for
            // the callee.
            c.RA = 2147602864U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_8002D8C8(c, m);
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            // The pointer at 0x80060A90 is followed to its field at +256; the top four bits of
            // that field choose between 8, 13 and the remaining values.
            c.V0 = memory.ReadU32(c.V0 + 2704);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.V0 + 2704, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 256);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.V0 + 256, c.V0);
            uint left5 = c.V0;
            c.V1 = c.V0 >> 28;
            if(Pgxp.CpuTracking) PgxpCpu.Srl(0x03, 0x02, 0x1c, c.V1, left5);
            c.V0 = 8U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
            // Stays true for nibbles 8 and 13, which both leave an upper half in V0 that is ORed
            // with 0x4000 and stored three times; any other nibble clears it and takes the
            // separate store path.
            bool sharedValue = true;
            if (c.V1 == c.V0) {
                c.V0 = 13U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                // Nibble 8 leads to the value 0x009C4000 after the OR.
                c.V0 = 10223616U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            } else {
                c.V0 = 13U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                if (c.V1 == c.V0) {
                    // On this path A0 is also left at 0x00090000 when func_8001AB64 is called.
                    c.A0 = 589824U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
                    // Nibble 13 leads to the value 0x001F4000 after the OR.
                    c.V0 = 2031616U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                } else {
                    c.A0 = 589824U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
                    uint lui6 = c.A0;
                    // A0 becomes 0x00096000, which is stored in the first and third words of the
                    // block.
                    c.A0 = c.A0 | 24576;
                    if(Pgxp.CpuTracking) PgxpCpu.Ori(0x04, 0x04, (ushort)0x6000, c.A0, lui6);
                    sharedValue = false;
                }
            }
            if (sharedValue) {
                uint lui2_2 = c.V0;
                c.V0 = c.V0 | 16384;
                if(Pgxp.CpuTracking) PgxpCpu.Ori(0x02, 0x02, (ushort)0x4000, c.V0, lui2_2);
                uint addiu7 = c.S0;
                c.V1 = c.S0 + 900;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(0x03, 0x10, (short)900, c.V1, addiu7);
                // S0+900 is 0x8006921C, the same address the other branch builds as
                // 0x80070000-28132, so both paths fill the same three consecutive words.
                memory.WriteU32((c.S0 + 900), c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.S0 + 900, c.V0);
                memory.WriteU32((c.V1 + 4), c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.V1 + 4, c.V0);
                memory.WriteU32((c.V1 + 8), c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.V1 + 8, c.V0);
            } else {
                c.V1 = 655360U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x03, c.V1);
                uint lui3 = c.V1;
                // V1 becomes 0x000AF000, so the block is written as A0, V1, A0.
                c.V1 = c.V1 | 61440;
                if(Pgxp.CpuTracking) PgxpCpu.Ori(0x03, 0x03, (ushort)0xf000, c.V1, lui3);
                c.V0 = 2147942400U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                memory.WriteU32((c.V0 - 28132), c.A0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x04, c.V0 - 28132, c.A0);
                uint lui3_2 = c.V0;
                c.V0 = c.V0 - 28132;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, (short)-28132, c.V0, lui3_2);
                memory.WriteU32((c.V0 + 4), c.V1);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x03, c.V0 + 4, c.V1);
                memory.WriteU32((c.V0 + 8), c.A0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x04, c.V0 + 8, c.A0);
            }
            c.RA = 2147602988U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_8001AB64(c, m);
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 2704);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.V0 + 2704, c.V0);
            // When the pointer at 0x80060A90 is zero, nothing is read through it and the code goes
            // straight to the epilogue.
            if (c.V0 == 0U) {
                c.A0 = 2147614720U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
            } else {
                c.A0 = 2147614720U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
                uint lui4 = c.A0;
                // The call gets A0 = 0x80019900, A1 = 0x8001D674 and A2 = the saved incoming
                // argument.
                c.A0 = c.A0 - 26368;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(0x04, 0x04, (short)-26368, c.A0, lui4);
                c.A1 = 2147614720U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x05, c.A1);
                uint lui4_2 = c.A1;
                c.A1 = c.A1 - 10636;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(0x05, 0x05, (short)-10636, c.A1, lui4_2);
                c.At = 2147876864U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x01, c.At);
                // The word at 0x80060A98 is zeroed before func_80019A38 runs.
                memory.WriteU32((c.At + 2712), 0U);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(0x00, c.At + 2712, 0U);
                c.A2 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(0x06, 0x11, c.A2);
                c.RA = 2147603036U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                func_80019A38(c, m);
                c.A0 = 2147876864U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
                // The pointer is read again because the register that held it is not preserved
                // across the call.
                c.A0 = memory.ReadU32(c.A0 + 2704);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(0x04, c.A0 + 2704, c.A0);
                c.V0 = memory.ReadU32(c.A0 + 256);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.A0 + 256, c.V0);
                uint left6 = c.V0;
                c.V1 = c.V0 >> 28;
                if(Pgxp.CpuTracking) PgxpCpu.Srl(0x03, 0x02, 0x1c, c.V1, left6);
                c.V0 = 10U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                bool runUpdate;
                // Nibble 10 always runs the update; nibble 14 runs it only when bit 30
                // (0x40000000) of the word at 0x80068F1C is set; any other nibble skips it.
                if (c.V1 == c.V0) {
                    c.V0 = 14U;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                    runUpdate = true;
                } else {
                    c.V0 = 14U;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                    runUpdate = false;
                    if (c.V1 == c.V0) {
                        c.V0 = 2147876864U;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                        c.V0 = 2147942400U;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                        c.V0 = memory.ReadU32(c.V0 - 28900);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.V0 - 28900, c.V0);
                        c.V1 = 1073741824U;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(0x03, c.V1);
                        uint left7 = c.V0;
                        uint right6 = c.V1;
                        c.V0 = left7 & right6;
                        if(Pgxp.CpuTracking) PgxpCpu.Bitwise(0x02, 0x02, 0x03, c.V0, left7, right6);
                        if (c.V0 != 0U) {
                            c.V0 = 2147876864U;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                            runUpdate = true;
                        }
                    }
                }
                if (runUpdate) {
                    uint addiu8 = c.A0;
                    // func_8002B838 receives the record pointer in A0, the pointer plus 96 in A1,
                    // and 0x80067E40 in A2.
                    c.A1 = c.A0 + 96;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(0x05, 0x04, (short)96, c.A1, addiu8);
                    c.A2 = 2147876864U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(0x06, c.A2);
                    uint lui6_2 = c.A2;
                    c.A2 = c.A2 + 32320;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(0x06, 0x06, (short)32320, c.A2, lui6_2);
                    c.RA = 2147603120U;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                    func_8002B838(c, m);
                }
            }
            // This upper half minus 12000 gives 0x8005D120, which is stored below and left in V0.
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            c.RA = memory.ReadU32((c.SP + 24));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x1f, c.SP + 24, c.RA);
            c.S1 = memory.ReadU32((c.SP + 20));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x11, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32((c.SP + 16));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 16, c.S0);
            uint addiu9 = c.V0;
            c.V0 = c.V0 - 12000;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, (short)-12000, c.V0, addiu9);
            // 0x1F800000 + 92 addresses 0x1F80005C in the console's scratchpad range.
            c.At = 528482304U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(0x01, c.At);
            memory.WriteU32((c.At + 92), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.At + 92, c.V0);
            uint addiu10 = c.SP;
            // Releasing the 32 bytes after the reloads returns SP to its value at entry.
            c.SP = c.SP + 32;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, (short)32, c.SP, addiu10);
            return;
        }
    }
}
