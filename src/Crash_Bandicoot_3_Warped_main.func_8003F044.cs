/*
 * Reads three words from the record that A1 points to and sends them, along with the constant
 * 4096, through chains of helper calls. The word at offset 8 always goes through func_800422A0 and
 * then func_80041FBC. The word at offset 0 runs a second func_800422A0/func_80041F18 pass only
 * when it is nonzero, and the difference of the words at offsets 4 and 8 runs a third pass only
 * when it is nonzero. The old S0–S3 and RA are saved in a 20-byte stack frame, A0–A3 are kept in
 * S0–S3, and each register change is mirrored to the PGXP tracker when CpuTracking is on. Both
 * exits end in func_8003E7D4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F044(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if m is some other IMemory
            // implementation, because reads and writes below need PSMemory.
            var ms = (PSMemory)m;
            {
                // The frame has five 4-byte slots: S0 to S3 at offsets 0 to 12 and RA at 16. The
                // PGXP call uses MIPS register 29, which is SP.
                var (Prev, New) = (c.SP, c.SP - 20u);
                c.SP = New;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -20, New, Prev);
            }


            {
                var Vaddr = (uint)(0u + c.SP);
                ms.WriteU32(Vaddr, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, Vaddr, c.S0);
            }
            {
                var Vaddr = (uint)(4u + c.SP);
                ms.WriteU32(Vaddr, c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(17, Vaddr, c.S1);
            }
            {
                var Vaddr = (uint)(8u + c.SP);
                ms.WriteU32(Vaddr, c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(18, Vaddr, c.S2);
            }
            {
                var Vaddr = (uint)(12u + c.SP);
                ms.WriteU32(Vaddr, c.S3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(19, Vaddr, c.S3);
            }
            {
                var Vaddr = (uint)(16u + c.SP);
                ms.WriteU32(Vaddr, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, Vaddr, c.RA);
            }
            {
                // The arguments move into S0–S3 after their old contents are stored. Only S1 is
                // read again below, as the base pointer of the record.
                var rt = c.A0;
                c.S0 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 4, rt);
            }
            {
                var rt = c.A1;
                c.S1 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(17, 5, rt);
            }
            {
                var rt = c.A2;
                c.S2 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(18, 6, rt);
            }
            {
                var rt = c.A3;
                c.S3 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(19, 7, rt);
            }
            {
                // T7, T6 and T5 take the words at S1+8, S1+4 and S1+0. Later steps read these
                // registers as they stand after each call, without reloading them from memory.
                var Vaddr = (uint)(8u + c.S1);
                var rt = ms.ReadU32(Vaddr);
                c.T7 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(15, Vaddr, rt);
            }
            {
                var Vaddr = (uint)(4u + c.S1);
                var rt = ms.ReadU32(Vaddr);
                c.T6 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(14, Vaddr, rt);
            }
            {
                var Vaddr = c.S1;
                var rt = ms.ReadU32(Vaddr);
                c.T5 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(13, Vaddr, rt);
            }
            {
                var rt = c.T7;
                c.A0 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 15, rt);
            }
            {
                // Each call to func_800422A0 gets the value to process in A0 and the constant 4096
                // in T2 or T0.
                c.T2 = 4096u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(10, c.T2);
            }
            // RA gets the fixed address that follows the call site, as a jal would leave it. This
            // keeps RA and the tracked register 31 consistent for the callee.
            c.RA = 0x8003F084u;
            {
                var oldRT = c.RA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, oldRT);
            }
            func_800422A0(c, m);
            {
                var rt = c.V0;
                c.T0 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(8, 2, rt);
            }
            {
                // A1 is read as func_800422A0 leaves it, not from S1, so it may differ from the
                // incoming pointer.
                var rt = c.A1;
                c.T1 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(9, 5, rt);
            }
            {
                // T8 is the two's-complement negation of A1, and T3 keeps its low 16 bits. For
                // example, A1 = 0x10 gives T8 = 0xFFFFFFF0 and T3 = 0xFFF0.
                var vs = 0u;
                var vt = c.A1;
                c.T8 = vs - vt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(24, 0, 5, c.T8, vs, vt);
            }
            {
                var Imm = (ushort)65535u;
                var vs = c.T8;
                c.T3 = vs & Imm;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(11, 24, Imm, c.T3, vs);
            }
            {
                var rt = c.V0;
                c.T4 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(12, 2, rt);
            }
            c.RA = 0x8003F09Cu;
            {
                var oldRT = c.RA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, oldRT);
            }
            func_80041FBC(c, m);
            // A zero word at offset 0 skips its own helper pass, but A0 still receives T5 (zero)
            // in both branches.
            if (c.T5 == 0u)
            {
                {
                    var rt = c.T5;
                    c.A0 = rt;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 13, rt);
                }
            }
            else
            {
                {
                    var rt = c.T5;
                    c.A0 = rt;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 13, rt);
                }
                {
                    c.T0 = 4096u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(8, c.T0);
                }
                c.RA = 0x8003F0ACu;
                {
                    var oldRT = c.RA;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, oldRT);
                }
                func_800422A0(c, m);
                {
                    // This pass clears T1 and packs the values into upper halves instead of
                    // masking low halves as the first pass does.
                    c.T1 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(9, c.T1);
                }
                {
                    var vs = 0u;
                    var vt = c.A1;
                    c.T8 = vs - vt;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(24, 0, 5, c.T8, vs, vt);
                }
                {
                    // For A1 = 0x10, T8 becomes 0xFFF00000, T2 becomes 0xFFF00000 OR V0, and T3
                    // below becomes 0x00100000.
                    var rt = c.T8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(24, 24, 16, c.T8 << 16, rt);
                    c.T8 = c.T8 << 16;
                }
                {
                    var vs = c.T8;
                    var vt = c.V0;
                    c.T2 = vs | vt;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Bitwise(10, 24, 2, c.T2, vs, vt);
                }
                {
                    var rt = c.A1;
                    c.T3 = c.A1 << 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(11, 5, 16, c.T3, rt);
                }
                {
                    var rt = c.V0;
                    c.T4 = rt;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(12, 2, rt);
                }
                c.RA = 0x8003F0C8u;
                {
                    var oldRT = c.RA;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, oldRT);
                }
                func_80041F18(c, m);
            }
            {
                // The subtraction wraps as unsigned, so only equal words at offsets 4 and 8 give
                // zero. For example, 5 and 5 give 0 and skip the third pass, while 3 and 5 give
                // 0xFFFFFFFE and run it.
                var vs = c.T6;
                var vt = c.T7;
                c.A0 = vs - vt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 14, 15, c.A0, vs, vt);
            }
            if (c.A0 == 0u)
            {
                // The early exit goes to func_8003E7D4 with SP still lowered by 20 and S0–S3 still
                // holding the arguments.
                func_8003E7D4(c, m);
                return;
            }
            {
                c.T2 = 4096u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(10, c.T2);
            }
            c.RA = 0x8003F0DCu;
            {
                var oldRT = c.RA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, oldRT);
            }
            func_800422A0(c, m);
            {
                var rt = c.V0;
                c.T0 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(8, 2, rt);
            }
            {
                var rt = c.A1;
                c.T1 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(9, 5, rt);
            }
            {
                // The third pass builds T0, T1, T3 and T4 the same way as the first pass, but it
                // ends in func_80041F18 instead of func_80041FBC.
                var vs = 0u;
                var vt = c.A1;
                c.T8 = vs - vt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(24, 0, 5, c.T8, vs, vt);
            }
            {
                var Imm = (ushort)65535u;
                var vs = c.T8;
                c.T3 = vs & Imm;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(11, 24, Imm, c.T3, vs);
            }
            {
                var rt = c.V0;
                c.T4 = rt;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(12, 2, rt);
            }
            c.RA = 0x8003F0F4u;
            {
                var oldRT = c.RA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, oldRT);
            }
            func_80041F18(c, m);
            // This call is reached on the nonzero-difference path, so both exits finish with
            // func_8003E7D4 and no other step follows it here.
            func_8003E7D4(c, m);
        }

    }
}
