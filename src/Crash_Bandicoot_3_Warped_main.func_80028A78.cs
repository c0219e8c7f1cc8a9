/*
 * Runs a chain of global checks that may make two setup calls, then, when a global pointer is
 * nonzero and a flag bit is set, picks a base address into S0 and makes three fixed calls. It then
 * stores a derived flag word and dispatches on two global mode words to at most one handler each.
 * Values that must outlive a call are kept in S0 and S1, and callee arguments go in A0–A3 and on
 * the stack. V0 ends as 0 when the main guards fail and 1 otherwise. Each operation is followed by
 * a Pgxp call that repeats it when CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Reserves a 48-byte frame and saves RA, S1 and S0 at SP+40, SP+36 and SP+32. Every exit
    /// funnels through L14, which restores those three and raises SP again, so any new early exit
    /// must also jump there. SP+16 and SP+24 are scratch slots used only by the first pair of
    /// calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028A78(CpuContext c, IMemory m)
    {

        PSMemory mem = (PSMemory)m;
        // The word at 0x80061044 is used as a pointer, and its field at offset 8 is read once the
        // frame is built.
        c.V0 = 0x80060000u;
        // With tracking on, each Pgxp call passes the register numbers involved (2 is V0, 29 is
        // SP, 31 is RA) and the values before and after the operation it follows.
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        c.V0 = mem.ReadU32(c.V0 + 0x1044u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0+0x1044u,c.V0);}
        uint ovAtS78 = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-48,c.SP,ovAtS78);}
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP + 40,c.RA);}
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP + 36,c.S1);}
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP + 32,c.S0);}
        c.V0 = mem.ReadU32(c.V0 + 0x8u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0+0x8u,c.V0);}
        uint ovAtS7D = c.V0;
                // The compare is unsigned, so a field value of 8 or more skips both setup calls,
                // including values that would be negative as signed. For example, 7 continues,
                // while 8 or 0xFFFFFFFF goes to block_3.
                c.V0 = (c.V0 < 8) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Sltiu(2,2,8,c.V0,ovAtS7D);}
        // The assignment inside each branch arm also appears after the if, because it runs whether
        // or not the branch is taken. The same pattern recurs at every conditional below.
        if (c.V0 == 0)        {
            c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto block_3;
        }
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        // The word at 0x800690A0 must be zero for the setup calls to happen.
        c.V0 = mem.ReadU32(c.V0 - 0x6F60u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0-0x6F60u,c.V0);}
        if (c.V0 != 0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto block_5;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        c.V0 = mem.ReadU32(c.V0 + 0x5BF4u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0+0x5BF4u,c.V0);}
        uint ovAtS8A = c.V0;
        // Bit 0x10 of the word at 0x80065BF4 must be set.
        c.V0 = c.V0 & 0x10;
        if (Pgxp.CpuTracking){PgxpCpu.Andi(2,2,16,c.V0,ovAtS8A);}
        if (c.V0 == 0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto block_7;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        c.V0 = mem.ReadU32(c.V0 + 0x7A28u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0+0x7A28u,c.V0);}
        uint ovAtS92 = c.V0;
        // Bit 0x400 of the word at 0x80067A28 must also be set. The same bit is read again later
        // to build the word stored at 0x80068F3C.
        c.V0 = c.V0 & 0x400;
        if (Pgxp.CpuTracking){PgxpCpu.Andi(2,2,1024,c.V0,ovAtS92);}
        if (c.V0 == 0)        {
            c.A0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,0,c.A0);}
                goto block_9;
        }
        c.A0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,0,c.A0);}
        uint ovAtS9B = c.SP;
        // A1 points at the stack slot SP+24, which is filled with 0x8000 before the call.
        // func_80027D6C therefore receives A0 = 0 and the address of that value.
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(5,29,24,c.A1,ovAtS9B);}
        uint ovAtS9E = 0u;
c.V0 = ovAtS9E|0x8000;
        if (Pgxp.CpuTracking){PgxpCpu.Ori(2,0,32768,c.V0,ovAtS9E);}
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+24,c.V0);}
        c.RA = 0x80028AECu;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80027D6C(c, m);
        // The second call takes A0 = A2 = A3 = 0 and A1 = 0x4300. It also gets a zero at SP+16,
        // the first stack slot past the four argument home slots.
        c.A0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,0,c.A0);}
        c.A1 = 0x4300;
        if (Pgxp.CpuTracking){PgxpCpu.Const(5,c.A1);}
        c.A2 = c.A0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(6,4,c.A2);}
        c.A3 = c.A0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(7,4,c.A3);}
        mem.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+16,0);}
        c.RA = 0x80028B04u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_8001E34C(c, m);
// All four early exits of the guard chain land here, so the code below runs whether or not the two
// setup calls were made.
block_9:;
block_7:;
block_5:;
block_3:;
        c.A0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
        // A zero word at 0x80060A90 ends the routine with V0 = 0. A nonzero value stays in A0 and
        // later serves as the base for one choice of S0.
        c.A0 = mem.ReadU32(c.A0 + 0xA90u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(4,c.A0+0xA90u,c.A0);}
        if (c.A0 == 0)        {
            c.V0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(2,0,c.V0);}
                goto L14;
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(2,0,c.V0);}
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSD0 = c.V0;
        // A1 becomes 0x80068E98. The word at A1+0x84 (0x80068F1C) is kept in V1, and if its bit 2
        // is clear the routine also ends with V0 = 0.
        c.A1 = c.V0 - 0x7168u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(5,2,-29032,c.A1,ovAtSD0);}
        c.V1 = mem.ReadU32(c.A1 + 0x84u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3,c.A1+0x84u,c.V1);}
        uint ovAtSDC = c.V1;
        c.V0 = c.V1 & 0x2;
        if (Pgxp.CpuTracking){PgxpCpu.Andi(2,3,2,c.V0,ovAtSDC);}
        if (c.V0 == 0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
            c.V0 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(2,0,c.V0);}
                goto L14;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        // Clears the byte at 0x8005C63F, which happens only once both guards have passed.
        mem.WriteU8(c.V0 - 0x39C1u, 0);
        if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V0-0x39C1u,0u);}
        // Bit 0x20000 of the word still in V1 chooses S0. If set, S0 = A1+0x260 = 0x800690F8. If
        // clear, S0 is the pointer from 0x80060A90 plus 0x60, so 0x80100000 becomes 0x80100060. S1
        // starts at 0 either way.
        c.V0 = 0x20000;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSE7 = c.V1;
        uint ovAtSE9 = c.V0;
                c.V0 = ovAtSE7 & ovAtSE9;
        if (Pgxp.CpuTracking){PgxpCpu.Bitwise(2,3,2,c.V0,ovAtSE7,ovAtSE9);}
        if (c.V0 == 0)        {
            c.S1 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(17,0,c.S1);}
                goto block_20;
        }
        c.S1 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(17,0,c.S1);}
        uint ovAtSED = c.A1;
        c.S0 = c.A1 + 0x260u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(16,5,608,c.S0,ovAtSED);}
                goto L0;
        block_20:;
        uint ovAtSEF = c.A0;
        c.S0 = c.A0 + 0x60u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(16,4,96,c.S0,ovAtSEF);}
L0:;
        // Only func_80027AB8 gets S0 as an argument. The next two calls have no argument registers
        // set, so they see whatever the previous call left in A0–A3.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 0x80028B64u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80027AB8(c, m);
        c.RA = 0x80028B6Cu;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_800256D4(c, m);
        c.RA = 0x80028B74u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80027E68(c, m);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        // Stores 0x100 at 0x80068F3C when bit 0x400 of the word at 0x80067A28 is clear, and 0 when
        // it is set. The Sltiu turns the masked bit into 1 or 0, and the shift by 8 scales that to
        // 0x100 or 0.
        c.V0 = mem.ReadU32(c.V0 + 0x7A28u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V0+0x7A28u,c.V0);}
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(3,c.V1);}
        uint ovAtSFD = c.V0;
        c.V0 = c.V0 & 0x400;
        if (Pgxp.CpuTracking){PgxpCpu.Andi(2,2,1024,c.V0,ovAtSFD);}
        uint ovAtSFF = c.V0;
                c.V0 = (c.V0 < 0x1) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Sltiu(2,2,1,c.V0,ovAtSFF);}
        uint ovAtSO1 = c.V0;
                c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking){PgxpCpu.Sll(2,2,8,c.V0,ovAtSO1);}
        mem.WriteU32(c.V1 - 0x70C4u, c.V0);
        if (Pgxp.CpuTracking){PgxpCpu.Sw(2,c.V1-0x70C4u,c.V0);}
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        // The first dispatch reads the word at 0x8005C634. A value of 0x10 jumps straight to the
        // second dispatch with S1 = 0. The values 0x20, 0x40 and 0x100 each call one handler with
        // A0 = S0, and any other value calls nothing. A signed compare against 0x41 splits the
        // tests into lower and upper halves.
        c.V1 = mem.ReadU32(c.V0 - 0x39CCu);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3,c.V0-0x39CCu,c.V1);}
        c.V0 = 0x10;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x40;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto block_36;
        }
        c.V0 = 0x40;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
        uint ovAtSO6 = c.V1;
                c.V0 = ((int)c.V1 < 0x41) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,65,c.V0,ovAtSO6);}
                goto block_28;
        }
        uint ovAtSO8 = c.V1;
                c.V0 = ((int)c.V1 < 0x41) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,65,c.V0,ovAtSO8);}
        if (c.V0 == 0)        {
            c.V0 = 0x20;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto block_31;
        }
        c.V0 = 0x20;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L1;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L4;
block_31:;
        c.V0 = 0x100;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto block_26;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L4;
L1:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 0x80028BE0u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80024AD4(c, m);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L4;
// Only the 0x40 and 0x100 handlers set S1 to 1. After 0x20 or an unmatched value S1 stays 0. S1 is
// later passed as A1 to most second-dispatch handlers.
block_28:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 0x80028BF0u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80024E80(c, m);
        c.S1 = 1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(17,c.S1);}
                goto block_35;
block_26:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 0x80028C00u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80024F54(c, m);
        c.S1 = 1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(17,c.S1);}
block_35:;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
L4:;
        // The mode word is read again after the first handler runs, so the second dispatch happens
        // only if it now equals 0x10. Otherwise the routine ends with V0 = 1. For example, a value
        // of 0x20 that is still 0x20 here returns without a second handler.
        c.V1 = mem.ReadU32(c.V0 - 0x39CCu);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3,c.V0-0x39CCu,c.V1);}
        c.V0 = 0x10;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 != c.V0)        {
            c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
        }
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
block_36:;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        // The second dispatch reads the word at 0x80065D80 using signed compares, splitting at
        // 0x80, then at 2 or 0x400, then testing neighbouring values. It matches 1, 2, 4, 8, 0x80,
        // 0x200, 0x400, 0x800 and 0x1000. Anything else, such as 0, 0x100 or a value with two bits
        // set, falls to L13.
        c.V1 = mem.ReadU32(c.V0 + 0x5D80u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(3,c.V0+0x5D80u,c.V1);}
        c.V0 = 0x80u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
        uint ovAtSRL = c.V1;
                c.V0 = ((int)c.V1 < 0x81) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,129,c.V0,ovAtSRL);}
                goto block_52;
        }
        uint ovAtSRN = c.V1;
                c.V0 = ((int)c.V1 < 0x81) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,129,c.V0,ovAtSRN);}
        if (c.V0 == 0)        {
            c.V0 = 0x2;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto block_45;
        }
        c.V0 = 0x2;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            uint ovAtSRT = c.V1;
                c.V0 = ((int)c.V1 < 0x3) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,3,c.V0,ovAtSRT);}
                goto L6;
        }
        uint ovAtSRV = c.V1;
                c.V0 = ((int)c.V1 < 0x3) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,3,c.V0,ovAtSRV);}
        if (c.V0 == 0)        {
            c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto block_50;
        }
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L5;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSS9 = c.V0;
        c.V0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(2,2,23696,c.V0,ovAtSS9);}
                // Every unmatched path reaches L13 with V0 = 0x80065C90, the base address it reads
                // from.
                goto L13;
block_50:;
        c.V0 = 0x4;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x8;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L8;
        }
        c.V0 = 0x8;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L7;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSSH = c.V0;
        c.V0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(2,2,23696,c.V0,ovAtSSH);}
                goto L13;
block_45:;
        c.V0 = 0x400;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
        uint ovAtSSK = c.V1;
                c.V0 = ((int)c.V1 < 0x401) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,1025,c.V0,ovAtSSK);}
                goto L12;
        }
        uint ovAtSSM = c.V1;
                c.V0 = ((int)c.V1 < 0x401) ? 1u : 0u;
        if (Pgxp.CpuTracking){PgxpCpu.Slti(2,3,1025,c.V0,ovAtSSM);}
        if (c.V0 == 0)        {
            c.V0 = 0x200;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto block_63;
        }
        c.V0 = 0x200;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L9;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSSS = c.V0;
        c.V0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(2,2,23696,c.V0,ovAtSSS);}
                goto L13;
block_63:;
        c.V0 = 0x800;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x1000;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L11;
        }
        c.V0 = 0x1000;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 == c.V0)        {
            c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                goto L10;
        }
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint ovAtSTA = c.V0;
        c.V0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(2,2,23696,c.V0,ovAtSTA);}
                goto L13;
// Each matched handler gets A0 = S0, and every one except func_80024918 also gets A1 = S1. After
// the handler the routine ends with V0 = 1.
L5:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028CBCu;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_800247DC(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L6:;
        // Only A0 is set for this handler, so A1 holds whatever the most recent call left in it.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 0x80028CCCu;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80024918(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L7:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028CE0u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_800233DC(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L8:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028CF4u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_8002444C(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
block_52:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028D08u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_800246A0(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L9:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028D1Cu;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80023EBC(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L10:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028D30u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80022EB4(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L11:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028D44u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80024124(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L12:;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.A1 = c.S1;
        if (Pgxp.CpuTracking){PgxpCpu.Move(5,17,c.A1);}
        c.RA = 0x80028D58u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80023A94(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                goto L14;
L13:;
        // The default case ignores S0 and S1. It passes the words at 0x80065D5C, 0x80065D64 and
        // 0x80065D70 (offsets 0xCC, 0xD4 and 0xE0 from V0) as A0–A2, with A3 = 0.
        c.A0 = mem.ReadU32(c.V0 + 0xCCu);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(4,c.V0+0xCCu,c.A0);}
        c.A1 = mem.ReadU32(c.V0 + 0xD4u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(5,c.V0+0xD4u,c.A1);}
        c.A2 = mem.ReadU32(c.V0 + 0xE0u);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(6,c.V0+0xE0u,c.A2);}
        c.A3 = 0;
        if (Pgxp.CpuTracking){PgxpCpu.Move(7,0,c.A3);}
        c.RA = 0x80028D74u;
        if (Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_800215E8(c, m);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
L14:;
        // This shared exit restores RA, S1 and S0 from the frame and releases its 48 bytes. V0
        // keeps the 0 or 1 set by the path taken.
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+40,c.RA);}
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+36,c.S1);}
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+32,c.S0);}
        uint ovAtSUJ = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking){PgxpCpu.Addi(29,29,48,c.SP,ovAtSUJ);}
    }
}
