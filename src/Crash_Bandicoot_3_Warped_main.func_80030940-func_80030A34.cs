/*
 * Two routines that work on the shared CPU context and memory. Each builds a stack frame, saves RA
 * and the S registers it uses, and restores them before returning. Arguments and results pass
 * through A0–A3 and V0. The first routine fills a word at the address in A0, either from a chain
 * of calls that patch a small stack buffer or with a fixed value, and it also updates some fixed
 * global words. The second routine turns its inputs into three scaled 32-bit words stored at A0.
 * When Pgxp.CpuTracking is on, a matching PgxpCpu call follows each register or memory step, and
 * byte and unaligned accesses invalidate the tracked value instead of carrying it.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80030940(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint temp_a0;

        temp_a0 = c.SP;
        // The frame is 48 bytes: RA at +40, S3..S0 at +36..+24, and a scratch buffer from +16 that
        // is built below.
        c.SP -= 0x30;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.Sp, CpuReg.Sp, (short)-0x30, c.SP, temp_a0);
        }
        mem.WriteU32(c.SP + 36 + 0u, c.S3);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S3, c.SP + 36 + 0u, c.S3);
        }
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S3, CpuReg.A0, c.S3);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(CpuReg.V0, c.V0);
        }
        mem.WriteU32(c.SP + 32 + 0u, c.S2);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S2, c.SP + 32 + 0u, c.S2);
        }
        temp_a0 = c.V0;
        // S2 = 0x80061030. It is the first argument of the next call, and later the base for the
        // read at +4 and the write at +36.
        c.S2 = c.V0 + 4144;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.S2, CpuReg.V0, (short)0x1030, c.S2, temp_a0);
        }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A0, CpuReg.S2, c.A0);
        }
        c.A1 = 19;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.A1, c.A1);
        }
        mem.WriteU32(c.SP + 40 + 0u, c.RA);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.Ra, c.SP + 40 + 0u, c.RA);
        }
        mem.WriteU32(c.SP + 28 + 0u, c.S1);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S1, c.SP + 28 + 0u, c.S1);
        }
        mem.WriteU32(c.SP + 24 + 0u, c.S0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S0, c.SP + 24 + 0u, c.S0);
        }
        // Before each call, RA is loaded with the address after that call site, so callees see the
        // register state they expect.
        c.RA = 0x80030970;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        // Called with A0 = 0x80061030 and A1 = 19. Its V0 is moved to S0 and decides the branch
        // below.
        Crash_Bandicoot_3_Warped_main.func_800122E4(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(CpuReg.V1, c.V1);
        }
        temp_a0 = c.SP;
        c.A0 = c.SP + 22;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.A0, CpuReg.Sp, (short)0x16, c.A0, temp_a0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A1, CpuReg.Zero, c.A1);
        }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S0, CpuReg.V0, c.S0);
        }
        temp_a0 = c.SP;
        c.S1 = c.SP + 16;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.S1, CpuReg.Sp, (short)0x10, c.S1, temp_a0);
        }
        temp_a0 = c.V1;
        c.T2 = c.V1 + 2508;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.T2, CpuReg.V1, (short)0x9cc, c.T2, temp_a0);
        }
        // This is an unaligned word load from 0x800609CC. The left and right partial loads
        // together put the four bytes there into A3 whatever their alignment, and the next two
        // bytes are loaded sign-extended into T0 and T1.
        c.A3 = mem.ReadWordLeft(c.A3, c.T2 + 3 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(CpuReg.A3);
        }
        c.A3 = mem.ReadWordRight(c.A3, c.T2 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(CpuReg.A3);
        }
        c.T0 = (uint)(int)(sbyte)mem.ReadU8(c.T2 + 4 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(CpuReg.T0);
        }
        c.T1 = (uint)(int)(sbyte)mem.ReadU8(c.T2 + 5 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(CpuReg.T1);
        }
        // The six bytes are stored to SP+16..21 in the same way, so the buffer starts as a copy of
        // the global six-byte pattern.
        mem.WriteWordLeft(c.SP + 19 + 0u, c.A3);
        if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 19 + 0u, c.A3);
        }
        mem.WriteWordRight(c.SP + 16 + 0u, c.A3);
        if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 16 + 0u, c.A3);
        }
        mem.WriteU8(c.SP + 20 + 0u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 20 + 0u, c.T0);
        }
        mem.WriteU8(c.SP + 21 + 0u, (byte)c.T1);
        if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 21 + 0u, c.T1);
        }
        c.A2 = 2u;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.A2, c.A2);
        }
        c.RA = 0x800309B0;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        // Called with A0 = SP+22 (just past the six copied bytes), A1 = 0 and A2 = 2. A0 was set
        // before the copy, and the copy does not touch it.
        Crash_Bandicoot_3_Warped_main.func_80048100(c, m);
        // A nonzero S0 takes the path that builds the result from the buffer; a zero S0 takes the
        // fixed-value path.
        if (c.S0 != 0u) {
            // The callee's result replaces this V0 before it is used.
            c.V0 = 0x63960000;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.V0, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(CpuReg.A0, CpuReg.S0, c.A0);
            }
            c.RA = 0x800309E4;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.Ra, c.RA);
            }
            Crash_Bandicoot_3_Warped_main.func_80032160(c, m);
            c.A0 = mem.ReadU32(c.S2 + 4 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.A0, c.S2 + 4 + 0u, c.A0);
            }
            temp_a0 = c.V0;
            // Only the low byte of result+48 is kept, and it replaces buffer byte SP+18. For
            // example, a result of 5 stores 53.
            c.V0 = c.V0 + 48;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.V0, CpuReg.V0, (short)0x30, c.V0, temp_a0);
            }
            mem.WriteU8(c.SP + 18 + 0u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 18 + 0u, c.V0);
            }
            c.RA = 0x800309F4;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.Ra, c.RA);
            }
            // Called with A0 = the word at 0x80061034. The low byte of its result replaces buffer
            // byte SP+19, so two of the copied bytes are patched before the buffer is passed on.
            Crash_Bandicoot_3_Warped_main.func_80012224(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(CpuReg.A0, CpuReg.S1, c.A0);
            }
            mem.WriteU8(c.SP + 19 + 0u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19 + 0u, c.V0);
            }
            c.RA = 0x80030A00;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.Ra, c.RA);
            }
            // Receives the buffer start SP+16, held in S1. Its result is the word stored through
            // the caller's pointer.
            Crash_Bandicoot_3_Warped_main.func_800120AC(c, m);
            mem.WriteU32(c.S3 + 0, c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(CpuReg.V0, c.S3 + 0, c.V0);
            }
            // All-ones (-1) goes to 0x80061054, and 3 goes to 0x8006909C, which is 0x80070000 −
            // 28516.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.V0, c.V0);
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.V1, c.V1);
            }
            mem.WriteU32(c.S2 + 36 + 0u, c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(CpuReg.V0, c.S2 + 36 + 0u, c.V0);
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.V0, c.V0);
            }
            mem.WriteU32(c.V1 - 28516 + 0u, c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(CpuReg.V0, c.V1 - 28516 + 0u, c.V0);
            }
        } else {
            c.V0 = 0x63960000;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.V0, c.V0);
            }
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.V1, c.V1);
            }
            // Reads the global word at 0x80060ABC before anything is written, so the test below
            // sees its value on entry.
            c.V1 = mem.ReadU32(c.V1 + 2748);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.V1, c.V1 + 2748, c.V1);
            }
            temp_a0 = c.V0;
            // 0x63960000 | 0x347F = 0x6396347F, the fixed word stored for the caller on this path.
            c.V0 = c.V0 | 13439u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(CpuReg.V0, CpuReg.V0, (ushort)0x347f, c.V0, temp_a0);
            }
            mem.WriteU32(c.S3 + 0, c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(CpuReg.V0, c.S3 + 0, c.V0);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.V0, c.V0);
            }
            // The word at 0x80068F3C (0x80070000 − 28868) is cleared only when that global is not
            // 2. When it is 2, nothing is written and V0 just holds 0x80070000.
            if (c.V1 != c.V0) {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.V0, c.V0);
                }
                mem.WriteU32(c.V0 - 28868 + 0u, 0u);
                if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(CpuReg.Zero, c.V0 - 28868 + 0u, 0u);
                }
            } else {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.V0, c.V0);
                }
            }
        }
        // Restores the registers saved at entry. V0 is left as 3 on the first path and as
        // 0x80070000 on the second.
        c.RA = mem.ReadU32(c.SP + 40 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.Ra, c.SP + 40 + 0u, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 36 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S3, c.SP + 36 + 0u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 32 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S2, c.SP + 32 + 0u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 28 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S1, c.SP + 28 + 0u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 24 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S0, c.SP + 24 + 0u, c.S0);
        }
        temp_a0 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.Sp, CpuReg.Sp, (short)0x30, c.SP, temp_a0);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80030A34(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint temp_a0;
        uint rhs;
        long product;

        temp_a0 = c.SP;
        // The frame is 40 bytes: RA at +32 and S3..S0 at +28..+16. S0..S3 hold the inputs and the
        // output address across the four calls.
        c.SP -= 0x28;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.Sp, CpuReg.Sp, (short)-0x28, c.SP, temp_a0);
        }
        mem.WriteU32(c.SP + 24 + 0u, c.S2);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S2, c.SP + 24 + 0u, c.S2);
        }
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S2, CpuReg.A0, c.S2);
        }
        mem.WriteU32(c.SP + 16 + 0u, c.S0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S0, c.SP + 16 + 0u, c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S0, CpuReg.A1, c.S0);
        }
        mem.WriteU32(c.SP + 20 + 0u, c.S1);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S1, c.SP + 20 + 0u, c.S1);
        }
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S1, CpuReg.A2, c.S1);
        }
        mem.WriteU32(c.SP + 28 + 0u, c.S3);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.S3, c.SP + 28 + 0u, c.S3);
        }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.S3, CpuReg.A3, c.S3);
        }
        mem.WriteU32(c.SP + 32 + 0u, c.RA);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.Ra, c.SP + 32 + 0u, c.RA);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A0, CpuReg.S1, c.A0);
        }
        c.RA = 0x80030A64;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_8003C2F0(c, m);
        temp_a0 = c.S0;
        // The arithmetic shift keeps the sign. For example, A1 = 4096 gives 16, and -1 stays -1.
        c.S0 = (uint)((int)c.S0 >> 8);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(CpuReg.S0, CpuReg.S0, 8, c.S0, temp_a0);
        }
        temp_a0 = c.S0;
        rhs = c.V0;
        // Only LO is used below, so each product keeps just its low 32 bits and HI is dropped.
        product = (long)(int)temp_a0 * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(CpuReg.S0, CpuReg.V0, c.HI, c.LO, temp_a0, rhs, true);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A0, CpuReg.S1, c.A0);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mflo(CpuReg.T0, c.T0, c.LO);
        }
        temp_a0 = c.T0;
        // Word at +4 = ((A1>>8) × func_8003C2F0(A2)) >> 4. With A1 = 4096 and a result of 4096,
        // that is 16 × 4096 >> 4 = 4096.
        c.V0 = (uint)((int)c.T0 >> 4);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(CpuReg.V0, CpuReg.T0, 4, c.V0, temp_a0);
        }
        mem.WriteU32(c.S2 + 4 + 0u, c.V0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.V0, c.S2 + 4 + 0u, c.V0);
        }
        c.RA = 0x80030A80;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_8003C364(c, m);
        temp_a0 = c.S0;
        rhs = c.V0;
        product = (long)(int)temp_a0 * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(CpuReg.S0, CpuReg.V0, c.HI, c.LO, temp_a0, rhs, true);
        }
        // S0 now holds (A1>>8) × func_8003C364(A2), unshifted, and it feeds both remaining words.
        c.S0 = c.LO;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mflo(CpuReg.S0, c.S0, c.LO);
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A0, CpuReg.S3, c.A0);
        }
        c.RA = 0x80030A90;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_8003C2F0(c, m);
        temp_a0 = c.S0;
        // The >>12 is applied before the next product, so that product starts from a value 4096
        // times smaller. For example, 16 × 4096 = 65536 becomes 16.
        c.S0 = (uint)((int)c.S0 >> 12);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(CpuReg.S0, CpuReg.S0, 12, c.S0, temp_a0);
        }
        temp_a0 = c.S0;
        rhs = c.V0;
        product = (long)(int)temp_a0 * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(CpuReg.S0, CpuReg.V0, c.HI, c.LO, temp_a0, rhs, true);
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Move(CpuReg.A0, CpuReg.S3, c.A0);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mflo(CpuReg.T0, c.T0, c.LO);
        }
        temp_a0 = c.T0;
        c.V0 = (uint)((int)c.T0 >> 4);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(CpuReg.V0, CpuReg.T0, 4, c.V0, temp_a0);
        }
        // Word at +0 = (S0 × func_8003C2F0(A3)) >> 4. It is stored before the last call overwrites
        // V0.
        mem.WriteU32(c.S2 + 0 + 0u, c.V0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.V0, c.S2 + 0 + 0u, c.V0);
        }
        c.RA = 0x80030AAC;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Const(CpuReg.Ra, c.RA);
        }
        Crash_Bandicoot_3_Warped_main.func_8003C364(c, m);
        temp_a0 = c.S0;
        rhs = c.V0;
        product = (long)(int)temp_a0 * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(CpuReg.S0, CpuReg.V0, c.HI, c.LO, temp_a0, rhs, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Mflo(CpuReg.T0, c.T0, c.LO);
        }
        temp_a0 = c.T0;
        // Word at +8 uses the same S0 with func_8003C364(A3). Continuing the example with a result
        // of 4096 gives 16 × 4096 >> 4 = 4096.
        c.V0 = (uint)((int)c.T0 >> 4);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(CpuReg.V0, CpuReg.T0, 4, c.V0, temp_a0);
        }
        mem.WriteU32(c.S2 + 8 + 0u, c.V0);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(CpuReg.V0, c.S2 + 8 + 0u, c.V0);
        }
        // Restores the saved registers and the frame. The outputs exist only in memory at the A0
        // address, and V0 holds the last stored value.
        c.RA = mem.ReadU32(c.SP + 32 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.Ra, c.SP + 32 + 0u, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 28 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S3, c.SP + 28 + 0u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S2, c.SP + 24 + 0u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S1, c.SP + 20 + 0u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16 + 0u);
        if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(CpuReg.S0, c.SP + 16 + 0u, c.S0);
        }
        temp_a0 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(CpuReg.Sp, CpuReg.Sp, (short)0x28, c.SP, temp_a0);
        }
    }
}
