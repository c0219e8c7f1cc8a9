/*
 * Runs one routine on an emulated MIPS-style register context: arguments arrive in A0–A3 plus a
 * flag word from the caller's stack, the result leaves in V0, and callee-saved registers are kept
 * in a 104-byte frame taken from SP. The routine scales A1 by a global mode value and builds a
 * three-word local vector from it. It then passes the vector through helper calls seeded from the
 * object at A0, and applies optional checks chosen by flag bits and by A2/A3. A nonzero helper
 * result or an out-of-range distance returns 1 or 2 early; otherwise the vector goes to further
 * helpers on the object and 0 is returned. When Pgxp.CpuTracking is on, each register or memory
 * effect is also reported to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The return code in c.V0 is 0 when every step ran, 1 when the unflagged func_8004B5D4 call
    /// returned nonzero, and 2 when func_80049044 returned nonzero or the S6 distance check failed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038D78(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; the cast throws for any other IMemory.
        PSMemory memory = (PSMemory) m;
        // V1 ends up holding the word at 0x8006F6D4 (0x80070000 - 0x92C). Its value picks how S0
        // is scaled below: 3 gives ×1.5, 4 gives ×2, and any other value leaves it unchanged.
        c.V1 = 0x80070000;
        // Each tracking call gets numeric register indices (3 is V1, 29 is SP, 31 is RA) plus the
        // value just produced, so it must follow the write it describes.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = memory.ReadU32(c.V1 - 0x92C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x92C, c.V1);
        uint before_0 = c.SP;
        // Frame layout: 0x10 and 0x14 hold outgoing stack arguments, SP+24 is a scratch buffer,
        // 0x38–0x40 is the three-word vector, and 0x48–0x64 holds the saved registers.
        c.SP = c.SP - 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, before_0);
        // Each callee-saved register is stored before it is overwritten with an argument, and the
        // epilogue reloads it from the same slot.
        memory.WriteU32(c.SP + 0x50, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x50, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        memory.WriteU32(c.SP + 0x48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x48, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        memory.WriteU32(c.SP + 0x54, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x54, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        memory.WriteU32(c.SP + 0x58, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x58, c.S4);
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        memory.WriteU32(c.SP + 0x5C, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x5C, c.S5);
        // The fifth argument sits in the caller's first stack slot, at old SP + 0x10, which is new
        // SP + 0x78 after the 104-byte drop. Bits 0, 1, 2 and 4 of it are tested below.
        c.S5 = memory.ReadU32(c.SP + 0x78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x78, c.S5);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.SP + 0x64, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x64, c.RA);
        memory.WriteU32(c.SP + 0x60, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x60, c.S6);
        // The single-pass do/while lets each early exit break straight to the shared epilogue with
        // its code already in V0.
        do
        {
            if (c.V1 != c.V0)
            {
                memory.WriteU32(c.SP + 0x4C, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x4C, c.S1);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S2 + 0x44;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
                }
                else
                {
                    c.A0 = c.S2 + 0x44;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
                    uint before_2 = c.S0;
                    // Mode 4 doubles the value: S0 = 100 becomes 200.
                    c.S0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, before_2);
                    c.A0 = c.S2 + 0x44;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
                }
            }
            else
            {
                memory.WriteU32(c.SP + 0x4C, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x4C, c.S1);
                uint before_1 = c.S0;
                // Mode 3 adds half the value using an arithmetic shift: 100 gives 50, so S0
                // becomes 150; -3 gives -2, so S0 becomes -5.
                c.V0 = (uint) ((int) c.S0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, before_1);
                uint temp_1 = c.S0;
                uint temp_2 = c.V0;
                c.S0 = temp_1 + temp_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_1, temp_2);
                c.A0 = c.S2 + 0x44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 68, c.A0, c.S2);
            }
            // func_80016328 receives A0 = S2 + 0x44, the scratch buffer at SP+24, and A2 = 0.
            c.A1 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, c.SP);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x80038DEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016328(c, m);
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, c.SP);
            c.S1 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, c.SP);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // The vector {S0, 0, 0} is stored before the call because func_80016644 reads it
            // through A1 along with the buffer in A0.
            memory.WriteU32(c.SP + 0x38, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
            memory.WriteU32(c.SP + 0x40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 64, 0);
            memory.WriteU32(c.SP + 0x3C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 60, 0);
            c.RA = 0x80038E0C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A1 and A2 both point at the vector, so the result overwrites it in place.
            func_80016644(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S2 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, 12, c.A2, c.S2);
            c.RA = 0x80038E1C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80016D54 combines the vector with the data at S2 + 0xC, again writing it in
            // place.
            func_80016D54(c, m);
            c.V0 = c.S5 & 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 1, c.V0, c.S5);
            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x40, c.V0);
                uint temp_3 = c.V0;
                c.V0 = c.V0 + 0x12C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 300, c.V0, temp_3);
                uint temp_4 = c.V0;
                uint temp_5 = c.S4;
                c.V0 = temp_4 + temp_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, temp_4, temp_5);
                memory.WriteU32(c.SP + 0x40, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x40, c.V0);
            }
            // A zero S3 skips both func_8004B5D4 calls.
            if (c.S3 == 0)
            {
                c.V0 = c.S5 & 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 2, c.V0, c.S5);
            }
            else
            {
                c.V0 = c.S5 & 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 2, c.V0, c.S5);
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The fifth and sixth arguments go in the stack slots at SP+0x10 (the object
                    // S2) and SP+0x14 (3). The result of this flagged call is not tested.
                    memory.WriteU32(c.SP + 0x10, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
                    memory.WriteU32(c.SP + 0x14, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    c.RA = 0x80038E90;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004B5D4(c, m);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    memory.WriteU32(c.SP + 0x10, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
                    // Without bit 1, the sixth argument is 0 and the result matters.
                    memory.WriteU32(c.SP + 0x14, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                    c.RA = 0x80038E64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004B5D4(c, m);
                    // A nonzero result from func_8004B5D4 ends the routine with code 1.
                    if (c.V0 != 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            if (c.S4 == 0)
            {
                c.A0 = c.SP + 0x38;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, c.SP);
            }
            else
            {
                c.A0 = c.SP + 0x38;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, c.SP);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                c.RA = 0x80038EA4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80049044 gets the vector and S4 twice; a nonzero result ends the routine
                // with code 2.
                func_80049044(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.V0 = c.S5 & 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 1, c.V0, c.S5);
            if (c.V0 == 0)
            {
                c.V0 = c.S5 & 0x14;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 20, c.V0, c.S5);
            }
            else
            {
                c.V0 = c.S5 & 0x14;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 20, c.V0, c.S5);
                // The third word is reread because the calls in between may have written it; 300 +
                // S4 is then taken off.
                c.V0 = memory.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x40, c.V0);
                uint temp_6 = c.V0;
                c.V0 = c.V0 - 0x12C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -300, c.V0, temp_6);
                uint temp_7 = c.V0;
                uint temp_8 = c.S4;
                c.V0 = temp_7 - temp_8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, temp_7, temp_8);
                memory.WriteU32(c.SP + 0x40, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x40, c.V0);
                c.V0 = c.S5 & 0x14;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 20, c.V0, c.S5);
            }
            if (c.V0 == 0)
            {
                c.A0 = c.SP + 0x38;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, c.SP);
            }
            else
            {
                c.A0 = c.SP + 0x38;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, c.SP);
                c.V0 = memory.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x40, c.V0);
                c.A1 = 0x800;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                uint temp_9 = c.V0;
                // Bits 2 or 4 add 0x400 to the third word and call func_8004A7E4 with A1 = 0x800.
                // The result is kept in S6.
                c.V0 = c.V0 + 0x400;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1024, c.V0, temp_9);
                memory.WriteU32(c.SP + 0x40, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x40, c.V0);
                c.RA = 0x80038EEC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004A7E4(c, m);
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            }
            // Bit 0x10 lies inside mask 0x14, so whenever this branch is reached, S6 already holds
            // the func_8004A7E4 result and not the caller's value.
            c.V0 = c.S5 & 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 16, c.V0, c.S5);
            if (c.V0 == 0)
            {
                c.A0 = c.S2 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, c.S2);
            }
            else
            {
                c.A0 = c.S2 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, c.S2);
                // S6 is compared with the word at S2 + 0x14, and the routine returns 2 if they
                // differ by more than 200 either way. For example, S6 = 500 and word = 250 give a
                // difference of 250 and return 2, while S6 = 300 and word = 200 give 100 and
                // continue.
                c.V1 = memory.ReadU32(c.S2 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x14, c.V1);
                uint temp_10 = c.S6;
                uint temp_11 = c.V1;
                c.V0 = temp_10 - temp_11;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 22, 3, c.V0, temp_10, temp_11);
                if ((int) c.V0 <= 0)
                {
                    uint before_3 = c.V0;
                    c.V0 = ((int) c.V0 < 0xC9 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 201, c.V0, before_3);
                    uint temp_12 = c.V1;
                    uint temp_13 = c.S6;
                    // When S6 does not exceed the word, the reversed difference is the one tested
                    // against 201.
                    c.V0 = temp_12 - temp_13;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 22, c.V0, temp_12, temp_13);
                    uint before_4 = c.V0;
                    c.V0 = ((int) c.V0 < 0xC9 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 201, c.V0, before_4);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S2 + 0xC;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, c.S2);
                    }
                    else
                    {
                        c.A0 = c.S2 + 0xC;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, c.S2);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                }
                else
                {
                    uint before_5 = c.V0;
                    c.V0 = ((int) c.V0 < 0xC9 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 201, c.V0, before_5);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Every path above leaves A0 = S2 + 0xC, so func_80016CFC gets that and the vector.
            c.A1 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, c.SP);
            c.RA = 0x80038F40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x80038F48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800505DC and then func_8004FBF0 (with A1 = 2) each receive the object S2 in A0.
            func_800505DC(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80038F54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004FBF0(c, m);
            // Reaching the end of the body gives code 0.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } while (false);
        // The epilogue restores RA and S0–S6 and releases the frame, but leaves V0 alone, so any
        // code set before a break reaches the caller.
        c.RA = memory.ReadU32(c.SP + 0x64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
        c.S6 = memory.ReadU32(c.SP + 0x60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x60, c.S6);
        c.S5 = memory.ReadU32(c.SP + 0x5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x5C, c.S5);
        c.S4 = memory.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x58, c.S4);
        c.S3 = memory.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x54, c.S3);
        c.S2 = memory.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x50, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x4C, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x48, c.S0);
        uint before_6 = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, before_6);
    }
}
