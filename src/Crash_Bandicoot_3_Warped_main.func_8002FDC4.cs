/*
 * Resets a set of word-sized fields in emulated PlayStation RAM, working as a MIPS routine that
 * keeps guest registers on the CpuContext and reaches guest memory through PSMemory. Most stores
 * are made relative to one base, 0x80068E98. The A0 argument decides whether a longer run of
 * fields is cleared and one field is refilled from a table entry. Midway it calls func_8002AA94
 * with three zero arguments, then writes fixed values and tests flags that decide whether 64 words
 * at 0x800677F0 are zeroed. When Pgxp.CpuTracking is set, each step is mirrored to PgxpCpu with
 * its MIPS register number so the precision tracker stays in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002FDC4(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory; the original m, not mem, is
            // handed on to the callee and to the interrupt poll.
            var mem = (PSMemory)m;
            // t keeps a register's old value so the tracking call gets both the source and the
            // result; it is reused before each such step.
            uint t = c.SP;
            // Opens a 24-byte guest stack frame; only the slot at SP+16 is used, to keep RA across
            // the call below, and the frame is released at the end.
            c.SP -= 24; // addiu $sp, $sp, -0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            // 0x80070000 - 0x7168 gives the base 0x80068E98, which A1 holds for every field store
            // up to the call.
            c.A1 = c.V0 - 29032; // addiu $a1, $v0, -0x7168
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -29032, c.A1, t);
            mem.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // The value at base+0x204 is compared with 2 below: if equal, only +0x158 is cleared,
            // otherwise +0x190 is cleared as well.
            c.V1 = mem.ReadU32(c.A1 + 516); // lw $v1, 0x204($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 516, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A1 + 388, 0); // sw $zero, 0x184($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 388, 0);
            // The +0x158 store sits in both arms, so it happens whichever way the test goes; only
            // the second arm adds +0x190.
            if (c.V1 == c.V0)
            {
                mem.WriteU32(c.A1 + 344, 0); // sw $zero, 0x158($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 344, 0);
            }
            else
            {
                mem.WriteU32(c.A1 + 344, 0); // sw $zero, 0x158($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 344, 0);
                mem.WriteU32(c.A1 + 400, 0); // sw $zero, 0x190($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 400, 0);
            }
            // These stores run on every path: base+0x188 becomes 1, and +0x258 and +0x280 become
            // 0.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A1 + 392, c.V0); // sw $v0, 0x188($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 392, c.V0);
            mem.WriteU32(c.A1 + 600, 0); // sw $zero, 0x258($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 600, 0);
            mem.WriteU32(c.A1 + 640, 0); // sw $zero, 0x280($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 640, 0);
            // A0 is the caller's argument: zero clears only +0x314, while any other value also
            // sets +0x174 to -1 (0xFFFFFFFF) and clears a longer run of fields.
            if (c.A0 == 0)
            {
                mem.WriteU32(c.A1 + 788, 0); // sw $zero, 0x314($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 788, 0);
            }
            else
            {
                mem.WriteU32(c.A1 + 788, 0); // sw $zero, 0x314($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 788, 0);
                c.V0 = unchecked((uint)-1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A1 + 372, c.V0); // sw $v0, 0x174($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 372, c.V0);
                // V0 gets its upper half here so the pointer read below can use 0x80060000+0x1044
                // = 0x80061044.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.A1 + 652, 0); // sw $zero, 0x28C($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 652, 0);
                mem.WriteU32(c.A1 + 656, 0); // sw $zero, 0x290($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 656, 0);
                mem.WriteU32(c.A1 + 116, 0); // sw $zero, 0x74($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 116, 0);
                mem.WriteU32(c.A1 + 240, 0); // sw $zero, 0xF0($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 240, 0);
                mem.WriteU32(c.A1 + 160, 0); // sw $zero, 0xA0($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 160, 0);
                mem.WriteU32(c.A1 + 560, 0); // sw $zero, 0x230($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 560, 0);
                mem.WriteU32(c.A1 + 528, 0); // sw $zero, 0x210($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 528, 0);
                // Two loads follow a pointer: the word at 0x80061044 is an address, and the word 8
                // bytes past it is then used as an index.
                c.V0 = mem.ReadU32(c.V0 + 4164); // lw $v0, 0x1044($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164, c.V0);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.V0 + 8); // lw $v0, 8($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
                t = c.V1;
                c.V1 = c.V1 - 15656; // addiu $v1, $v1, -0x3D28
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -15656, c.V1, t);
                uint rs, rt;
                rs = c.V0; rt = c.V0;
                // The index times 8, plus the table base 0x80070000-0x3D28 = 0x8006C2D8, picks an
                // 8-byte entry whose first word is read; for index 3 the address is 0x8006C2F0.
                c.V0 = rs << 3; // sll $v0, $v0, 3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);

                rs = c.V0; rt = c.V1;
                c.V0 = rs + rt; // addu $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                c.V0 = mem.ReadU32(c.V0); // lw $v0, 0($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                t = c.V0;
                // Only the entry's low four bits are kept and moved up by 8, so the result is one
                // of 0, 0x100 up to 0xF00; for example an entry of 0x2B gives 0xB00.
                c.V0 = c.V0 & 0xF; // andi $v0, $v0, 0xF
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xF, c.V0, t);

                uint tmp = c.V0;
                c.V0 = c.V0 << 8; // sll $v0, $v0, 8
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
                // Both arms store this value to base+0x2A8 first; the second arm then overwrites
                // it with zero when the shifted value has its sign bit set.
                if ((int)c.V0 >= 0)
                {
                    mem.WriteU32(c.A1 + 680, c.V0); // sw $v0, 0x2A8($a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 680, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A1 + 680, c.V0); // sw $v0, 0x2A8($a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 680, c.V0);
                    mem.WriteU32(c.A1 + 680, 0); // sw $zero, 0x2A8($a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 680, 0);
                }
                // These clears finish this arm; like the ones above, they run only when A0 was
                // non-zero.
                mem.WriteU32(c.A1 + 676, 0); // sw $zero, 0x2A4($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 676, 0);
                mem.WriteU32(c.A1 + 776, 0); // sw $zero, 0x308($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 776, 0);
                mem.WriteU32(c.A1 + 484, 0); // sw $zero, 0x1E4($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 484, 0);
                mem.WriteU32(c.A1 + 536, 0); // sw $zero, 0x218($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 536, 0);
                mem.WriteU32(c.A1 + 556, 0); // sw $zero, 0x22C($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 556, 0);
                mem.WriteU32(c.A1 + 840, 0); // sw $zero, 0x348($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 840, 0);
            }
            // func_8002AA94 receives A0, A1 and A2 all zero; A1 no longer holds the base after
            // this, so later code rebuilds it.
            c.A0 = 0; // move $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0; // move $a1, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = c.A0; // move $a2, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // RA is set to the guest return address before the call so the callee sees the usual
            // link value; the copy saved at SP+16 is what this routine restores at the end.
            c.RA = 0x8002FE88;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // jal 0x8002AA94
            func_8002AA94(c, m);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // After the call returns, 0x80070000 - 0x71C0 = 0x80068E40 is cleared.
            mem.WriteU32(c.V0 - 29120, 0); // sw $zero, -0x71C0($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 29120, 0);

            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // 0x20 is stored to 0x800690A4, and that address minus 0x20C gives back the base
            // 0x80068E98 in A0 for the tests that follow.
            mem.WriteU32(c.V0 - 28508, c.V1); // sw $v1, -0x6F5C($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 28508, c.V1);
            t = c.V0;
            c.V0 = c.V0 - 28508; // addiu $v0, $v0, -0x6F5C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -28508, c.V0, t);
            t = c.V0;
            c.A0 = c.V0 - 524; // addiu $a0, $v0, -0x20C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -524, c.A0, t);
            // If base+0xA4 already holds 0x600 nothing is written; otherwise 0x120 goes to
            // base+0x208.
            c.V1 = mem.ReadU32(c.A0 + 164); // lw $v1, 0xA4($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 164, c.V1);
            c.V0 = 0x600;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x120;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x120;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A0 + 520, c.V0); // sw $v0, 0x208($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 520, c.V0);
            }
            // The mask 0x20000001 tests bits 29 and 0 of base+0x84, and either bit set lets the
            // next checks run. The store to 0x80060920 comes before the test, so it happens on
            // every path.
            c.V1 = 0x20000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.A0 + 132); // lw $v0, 0x84($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 132, c.V0);
            t = c.V1;
            c.V1 = c.V1 | 1; // ori $v1, $v1, 1
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, t);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 2336, 0); // sw $zero, 0x920($at)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 2336, 0);
            uint rs2 = c.V0, rt2 = c.V1;
            c.V0 = rs2 & rt2; // and $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, rs2, rt2);
            // Each failed check ends the routine with V0 left as 0x80060000; the nested arms go on
            // only while every test passes.
            if (c.V0 == 0)
            {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tA = c.V0;
                // A0 now points at a second block, 0x80060000+0x76B0 = 0x800676B0, used for the
                // bit-24 test at +0x378 and for the table cleared below.
                c.A0 = c.V0 + 30384; // addiu $a0, $v0, 0x76B0
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 30384, c.A0, tA);
                c.V0 = mem.ReadU32(c.A0 + 888); // lw $v0, 0x378($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 888, c.V0);
                c.V1 = 0x1000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);


                uint rs3 = c.V0, rt3 = c.V1;
                c.V0 = rs3 & rt3; // and $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, rs3, rt3);
                if (c.V0 == 0)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The same word read earlier through 0x80061044 is fetched again; the values
                    // 0xE and 0x1C skip the clear, and any other value runs it.
                    c.V0 = mem.ReadU32(c.V0 + 4164); // lw $v0, 0x1044($v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164, c.V0);
                    c.V1 = mem.ReadU32(c.V0 + 8); // lw $v1, 8($v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                    c.V0 = 0xE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x1C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x1C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            uint tB = c.A0;
                            c.V0 = c.A0 + 252; // addiu $v0, $a0, 0xFC
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 252, c.V0, tB);
                        }
                        else
                        {
                            uint tC = c.A0;
                            c.V0 = c.A0 + 252; // addiu $v0, $a0, 0xFC
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 252, c.V0, tC);
                            // V1 counts down from 63 and V0 starts at 0x800676B0+0xFC, so the
                            // stores at V0+0x140 cover 64 words, from 0x800678EC down to
                            // 0x800677F0.
                            c.V1 = 63;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            while (true)
                            {
                                // Polls the runtime's interrupt handling on each pass, so the loop
                                // does not hold off interrupts while it runs.
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                mem.WriteU32(c.V0 + 320, 0); // sw $zero, 0x140($v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 320, 0);
                                uint tD = c.V1;
                                c.V1 = c.V1 - 1; // addiu $v1, $v1, -1
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tD);
                                // The counter is tested after the store and before the pointer
                                // step, so the pass with V1 at 0 still writes, and the loop leaves
                                // with V0 back at 0x800676B0.
                                if ((int)c.V1 < 0) break;
                                uint tE = c.V0;
                                c.V0 = c.V0 - 4; // addiu $v0, $v0, -4
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tE);
                            }
                            uint tF = c.V0;
                            c.V0 = c.V0 - 4; // addiu $v0, $v0, -4
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tF);
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // After the table, 0x800677E8 is cleared too, still only on this
                            // deepest path.
                            mem.WriteU32(c.V0 + 30696, 0); // sw $zero, 0x77E8($v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 30696, 0);
                        }
                    }
                }
            }
            // RA and SP are restored from the frame made on entry, so the caller gets back its
            // stack pointer; V0, V1, A0 to A2 and At keep whatever the last steps set.
            c.RA = mem.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            t = c.SP;
            c.SP = c.SP + 24; // addiu $sp, $sp, 0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
        }
    }
}
