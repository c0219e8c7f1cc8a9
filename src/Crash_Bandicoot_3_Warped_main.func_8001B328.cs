/*
 * Links two objects to each other through the word at offset 88 of each. First it decides whether
 * the second object may replace a partner the first one already has. Then each side's six-word
 * data block, adjusted by that object's word at offset 296, is tested against the other side's
 * block. The arguments are object A in A0, A's block in A1, object B in A2 and B's block in A3.
 * These are held in S2, S5, S3 and S4 across the calls. A rejected link returns 0xFFFFFFE4 in V0,
 * and the linking path returns 0xFFFFFF01. Each PGXP call repeats the operation before it, using
 * MIPS register numbers (29 sp, 16–21 s0–s5, 31 ra).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS9059
#pragma warning disable CS0649
#pragma warning disable CS0164

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001B328(CpuContext c, IMemory m)
{
    // The cast assumes the memory object is a PSMemory; any other IMemory makes it throw
    // InvalidCastException.
    PSMemory @as = (PSMemory)m;
    uint by = c.SP;
    // The 96-byte frame holds A's adjusted block at SP+16..39, B's adjusted block at SP+40..63 and
    // the saved registers at SP+64..88.
    c.SP = c.SP - 96u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, by);

    // Callee-saved registers are stored before the arguments are moved into them; the epilogue
    // reloads them from the same offsets.
    @as.WriteU32(c.SP + 72u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    @as.WriteU32(c.SP + 84u, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
    c.S5 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
    @as.WriteU32(c.SP + 76u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
    c.S3 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
    @as.WriteU32(c.SP + 88u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
    @as.WriteU32(c.SP + 80u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
    @as.WriteU32(c.SP + 68u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
    @as.WriteU32(c.SP + 64u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
    // S1 is A's current partner, and zero means A has none; a zero value skips every partner check
    // and goes straight to linking.
    c.S1 = @as.ReadU32(c.S2 + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S2 + 88u, c.S1);
    // Each early exit jumps to the shared epilogue with V0 already holding the return value.
    bool earlyExit = false;
    if (c.S1 == 0u)
    {
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
    }
    else
    {
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        // If A is already linked to B, nothing is compared and the same two pointers are simply
        // written again.
        if (c.S1 != c.S3)
        {
            c.V0 = @as.ReadU32(c.S3 + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 256u, c.V0);
            uint @do = c.V0;
            c.V0 = c.V0 & 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, @do);
            // When B carries flag 512 at offset 256, only B is pointed back at A. A keeps its
            // existing partner and 0xFFFFFFE4 (-28 signed) is returned.
            if (c.V0 != 0u)
            {
                c.V0 = 4294967268u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                @as.WriteU32(c.S3 + 88u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 88u, c.S2);
                earlyExit = true;
            }
            else
            {
                c.V0 = 4294967268u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint @if = c.S2;
                // A+96 is the first argument to both func_80031A54 calls: first against the
                // current partner's +96 area, then against B's.
                c.S0 = c.S2 + 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 96, c.S0, @if);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint @in = c.S1;
                c.A1 = c.S1 + 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 96, c.A1, @in);
                // RA is loaded with the address just after this call site, so the callee sees a
                // consistent link register.
                c.RA = 2147595160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80031A54(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint @is = c.S3;
                c.A1 = c.S3 + 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 96, c.A1, @is);
                // S0 keeps the first result (A against its current partner) because V0 is
                // overwritten by the second call.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147595176u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80031A54(c, m);
                uint on = c.V0;
                uint @or = c.S0;
                // This is a signed compare, and B takes over only when its result is strictly
                // smaller. For example, a current result of 40 against B's 25 gives V0=1 and
                // relinks. A tie of 40 against 40 gives V0=0 and falls through to the flag check.
                c.V0 = (int)on < (int)@or ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, on, @or);
                if (c.V0 == 0u)
                {
                    // When B is not strictly better, the replacement still goes ahead if the
                    // current partner carries flag 512 at offset 256.
                    c.V0 = @as.ReadU32(c.S1 + 256u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 256u, c.V0);
                    uint @add = c.V0;
                    c.V0 = c.V0 & 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, @add);
                    // If the current partner lacks the flag, the link is refused with -28 and no
                    // pointer is written.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 4294967268u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        earlyExit = true;
                    }
                    else
                    {
                        // This V0 is overwritten by 0xFFFFFF01 on every path that continues.
                        c.V0 = 4294967268u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }
    }

    if (!earlyExit)
    {
        // A now points at B; the former partner's own offset-88 word is not changed here.
        @as.WriteU32(c.S2 + 88u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 88u, c.S3);

        // Both branches point B back at A. Without A's data block no block test runs and the
        // function returns 0xFFFFFF01.
        if (c.S5 == 0u)
        {
            @as.WriteU32(c.S3 + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 88u, c.S2);
        }
        else
        {
            @as.WriteU32(c.S3 + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 88u, c.S2);

            // A missing B block also returns 0xFFFFFF01 without running either test.
            if (c.S4 == 0u)
            {
                c.V0 = 4294967041u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                earlyExit = true;
            }
            else
            {
                c.V0 = 4294967041u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = @as.ReadU32(c.S2 + 296u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 296u, c.V1);
                // A zero adjustment at A+296 skips A's test entirely. A0 is still set in that case
                // but not used.
                if (c.V1 == 0u)
                {
                    uint @and = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, @and);
                }
                else
                {
                    uint bvg = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, bvg);
                    // This builds an adjusted copy of A's block, with k taken from A+296. Words 0
                    // and 2 gain k, words 3 and 5 lose k, and words 1 and 4 are copied unchanged.
                    // For example, with k=4, word 0 goes from 10 to 14 and word 3 from 50 to 46.
                    // The arithmetic is unsigned and wraps on overflow.
                    c.V0 = @as.ReadU32(c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
                    uint bvh = c.V0;
                    uint bvi = c.V1;
                    c.V0 = bvh + bvi;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bvh, bvi);
                    @as.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.V0 = @as.ReadU32(c.S5 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4u, c.V0);
                    @as.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    c.V0 = @as.ReadU32(c.S5 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8u, c.V0);
                    c.V1 = @as.ReadU32(c.S2 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 296u, c.V1);
                    uint bvj = c.V0;
                    uint bvk = c.V1;
                    c.V0 = bvj + bvk;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bvj, bvk);
                    @as.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    c.V0 = @as.ReadU32(c.S5 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 12u, c.V0);
                    c.V1 = @as.ReadU32(c.S2 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 296u, c.V1);
                    uint bvl = c.V0;
                    uint bvm = c.V1;
                    c.V0 = bvl - bvm;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvl, bvm);
                    @as.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    c.V0 = @as.ReadU32(c.S5 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 16u, c.V0);
                    @as.WriteU32(c.SP + 32u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                    c.V0 = @as.ReadU32(c.S5 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 20u, c.V0);
                    c.V1 = @as.ReadU32(c.S2 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 296u, c.V1);
                    // The second argument is B's unadjusted block; only the tested side's block is
                    // adjusted.
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    uint bvn = c.V0;
                    uint bvo = c.V1;
                    c.V0 = bvn - bvo;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvn, bvo);
                    @as.WriteU32(c.SP + 36u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                    c.RA = 2147595348u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_8003191C receives the adjusted A block and B's block. A nonzero result
                    // ORs flag 4096 into A's word at offset 168 and leaves its other bits as they
                    // were.
                    func_8003191C(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = @as.ReadU32(c.S2 + 168u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 168u, c.V0);
                        uint bvp = c.V0;
                        c.V0 = c.V0 | 4096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4096, c.V0, bvp);
                        @as.WriteU32(c.S2 + 168u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 168u, c.V0);
                    }
                }

                // This mirrors A's test for B: B's block is adjusted by B+296 into SP+40 and
                // tested against A's unadjusted block.
                c.V1 = @as.ReadU32(c.S3 + 296u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 296u, c.V1);
                if (c.V1 == 0u)
                {
                    uint bvq = c.SP;
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, bvq);
                }
                else
                {
                    uint bvr = c.SP;
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, bvr);
                    c.V0 = @as.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    uint bvs = c.V0;
                    uint bvt = c.V1;
                    c.V0 = bvs + bvt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bvs, bvt);
                    @as.WriteU32(c.SP + 40u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                    c.V0 = @as.ReadU32(c.S4 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 4u, c.V0);
                    @as.WriteU32(c.SP + 44u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                    c.V0 = @as.ReadU32(c.S4 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8u, c.V0);
                    c.V1 = @as.ReadU32(c.S3 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 296u, c.V1);
                    uint bvu = c.V0;
                    uint bvv = c.V1;
                    c.V0 = bvu + bvv;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bvu, bvv);
                    @as.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    c.V0 = @as.ReadU32(c.S4 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
                    c.V1 = @as.ReadU32(c.S3 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 296u, c.V1);
                    uint bvw = c.V0;
                    uint bvx = c.V1;
                    c.V0 = bvw - bvx;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvw, bvx);
                    @as.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    c.V0 = @as.ReadU32(c.S4 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 16u, c.V0);
                    @as.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    c.V0 = @as.ReadU32(c.S4 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 20u, c.V0);
                    c.V1 = @as.ReadU32(c.S3 + 296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 296u, c.V1);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    uint bvy = c.V0;
                    uint bvz = c.V1;
                    c.V0 = bvy - bvz;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvy, bvz);
                    @as.WriteU32(c.SP + 60u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                    c.RA = 2147595492u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8003191C(c, m);
                    // A zero result exits with the same 0xFFFFFF01 as the success path. The only
                    // difference is that B's flag 4096 stays unset.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 4294967041u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        earlyExit = true;
                    }
                    else
                    {
                        c.V0 = 4294967041u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = @as.ReadU32(c.S3 + 168u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 168u, c.V0);
                        uint bwa = c.V0;
                        c.V0 = c.V0 | 4096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4096, c.V0, bwa);
                        @as.WriteU32(c.S3 + 168u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 168u, c.V0);
                    }
                }
            }
        }

        // Every path that reaches here returns 0xFFFFFF01, whatever the block tests returned, so
        // callers can tell only refusal (-28) from linking.
        if (!earlyExit)
        {
            c.V0 = 4294967041u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
    }

    // The registers are restored from the frame, and V0 is left untouched so it carries the return
    // value.
    c.RA = @as.ReadU32(c.SP + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
    c.S5 = @as.ReadU32(c.SP + 84u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
    c.S4 = @as.ReadU32(c.SP + 80u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
    c.S3 = @as.ReadU32(c.SP + 76u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
    c.S2 = @as.ReadU32(c.SP + 72u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
    c.S1 = @as.ReadU32(c.SP + 68u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
    c.S0 = @as.ReadU32(c.SP + 64u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
    uint bwb = c.SP;
    // Releasing the 96 bytes restores SP to the caller's value.
    c.SP = c.SP + 96u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, bwb);
}
}
