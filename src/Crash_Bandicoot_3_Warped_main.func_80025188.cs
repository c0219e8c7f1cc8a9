/*
 * Recomputes three 32-bit words stored at 0x80065CF0+12, +16 and +20 from a three-word point whose
 * address arrives in A0. The point minus the triple at 0x80065CF0 is passed to func_80031E84,
 * which fills a stack triple at SP+40..48. The signed byte at 0x8005C63B then picks one of three
 * paths: keep the stored words at base+48..56, take the new triple as it is, or blend it through
 * func_80032710 lookups and func_80031E10/func_80031F9C. Later stages can add a scaled term, an
 * offset from func_80025C54, a timed blend and func_80031E34 steps, then clamp the first two
 * components against limits from a looked-up record. S0–S4 and RA live in a 112-byte frame, and
 * each func_80032710 call is followed by an RA check that can end the method early.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Auto-generated from PSX MIPS

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025188(CpuContext c, IMemory m)
    {
        // Memory reads and writes here go through the PSMemory view, while every callee still
        // receives the original interface parameter m.
        var mem = (PSMemory)m;
        { var __old = c.SP; c.SP = c.SP + unchecked((uint)(-112)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, __old); };
        // A2 keeps the caller's pointer because A0 is reused as the output address SP+40 for
        // func_80031E84.
        c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        // S0 is saved before it becomes a base pointer. The other saved registers are stored in
        // between, and all five plus RA are in the frame before the first call.
        mem.WriteU32((c.SP + 88), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 88), c.S0);
        // S0 = 0x80060000. After adding 23792 it is the base 0x80065CF0, which is read here and
        // written at the end.
        c.S0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        { var __old = c.SP; c.A0 = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, __old); };
        // First word of the reference triple at 0x80065CF0, which is subtracted from the caller's
        // first word.
        c.V1 = mem.ReadU32((c.S0 + 23792)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 23792), c.V1);
        { var __old = c.S0; c.S0 = c.S0 + 23792; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23792, c.S0, __old); };
        mem.WriteU32((c.SP + 108), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 108), c.RA);
        mem.WriteU32((c.SP + 104), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 104), c.S4);
        mem.WriteU32((c.SP + 100), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 100), c.S3);
        mem.WriteU32((c.SP + 96), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 96), c.S2);
        mem.WriteU32((c.SP + 92), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 92), c.S1);
        // Each caller word minus the matching base word goes to SP+56..64, the buffer passed in
        // A1. The subtraction wraps as unsigned, e.g. 1000 - 1200 gives 0xFFFFFF38, which is -200
        // when read as signed.
        c.V0 = mem.ReadU32((c.A2 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A2 + 0), c.V0);
        { var __old = c.SP; c.A1 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, __old); };
        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); };
        mem.WriteU32((c.SP + 56), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 56), c.V0);
        c.V0 = mem.ReadU32((c.A2 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A2 + 4), c.V0);
        // Second reference word. S1 becomes base+36, so S1+12, +16 and +20 address the stored
        // words at base+48, 52 and 56.
        c.V1 = mem.ReadU32((c.S0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 4), c.V1);
        { var __old = c.S0; c.S1 = c.S0 + 36; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 36, c.S1, __old); };
        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); };
        mem.WriteU32((c.SP + 60), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 60), c.V0);
        c.V0 = mem.ReadU32((c.A2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A2 + 8), c.V0);
        c.V1 = mem.ReadU32((c.S0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 8), c.V1);
        // The third argument of func_80031E84 is the stored word at base+52.
        c.A2 = mem.ReadU32((c.S1 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S1 + 16), c.A2);
        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); };
        mem.WriteU32((c.SP + 64), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 64), c.V0);
        // RA is set to the address a jal would leave. Unlike the func_80032710 calls, no RA check
        // follows this call.
        c.RA = 2147635700;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80031E84 gets A0=SP+40, A1=SP+56 and A2. The words at SP+40, SP+44 and SP+48 are
        // read after it returns.
        func_80031E84(c, m);
        { var __old = c.S0; c.S2 = c.S0 - 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, -96, c.S2, __old); };
        // S2 is set to 0x80065C90 just before. This sum is the first output word plus the word at
        // 0x80065C90+200, which is base+104.
        c.V1 = mem.ReadU32((c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.SP + 40), c.V1);
        c.V0 = mem.ReadU32((c.S2 + 200)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 200), c.V0);
        { uint __a = c.V1, __b = c.V0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); };
        c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The signed byte at 0x8005C63B selects the path. Zero runs the func_80032710 lookups, 1
        // reloads the stored words and jumps to L5, and any other value uses the new triple
        // directly via L3. PGXP tracking of A1 is invalidated for this byte load.
        c.A1 = (uint)(sbyte)mem.ReadU8((c.V0 - 14789)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // Wraps the first component into 0..4095, e.g. 4000 + 200 = 4200, and 4200 & 4095 = 104.
        c.A0 = (c.V1 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 4095, c.A0, c.V1);
        // Both branches store the wrapped value back to SP+40, so the blend paths below read the
        // masked value rather than the raw sum.
        if (c.A1 == 0)
        {
            mem.WriteU32((c.SP + 40), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.SP + 40), c.A0);
        }
        else
        {
            mem.WriteU32((c.SP + 40), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.SP + 40), c.A0);
            c.V0 = unchecked((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both non-zero cases set A1=281 for the func_80032710 call that follows L5.
            if (c.A1 != c.V0)
            {
                c.A1 = unchecked((uint)(281)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = unchecked((uint)(281)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // Mode 1 reloads S2..S4 from base+48, 52 and 56. The freshly computed triple is
                // not used, and the later stages before L5 are skipped.
                c.S2 = mem.ReadU32((c.S1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.S1 + 12), c.S2);
                c.S3 = mem.ReadU32((c.S1 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.S1 + 16), c.S3);
                c.S4 = mem.ReadU32((c.S1 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.S1 + 20), c.S4);
                c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // L5 adds 23696 to V0, so V0 must hold 0x80060000 when control jumps there.
                goto L5;
            }
            // Any other non-zero mode takes the wrapped first component and the unwrapped second
            // and third components as S2..S4.
            c.S3 = mem.ReadU32((c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 44), c.S3);
            c.S4 = mem.ReadU32((c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 48), c.S4);
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // L3 sets A1=281 again and reloads V0 before falling into L5.
            goto L3;
        }
        // Mode 0 sets up func_80032710 with A1=387, A3=0, A0 from 0x80065C90+220 and A2 from +224.
        // The stack words at SP+16..32 are 0, 3, the address SP+80, 0 and 0.
        c.A1 = unchecked((uint)(387)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A3 = unchecked((uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // S3 and S4 carry the values for the SP+24 and SP+20 stack words, so the retry call below
        // can store them again.
        c.S4 = unchecked((uint)(3)); if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.A0 = mem.ReadU32((c.S2 + 220)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S2 + 220), c.A0);
        c.A2 = mem.ReadU32((c.S2 + 224)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S2 + 224), c.A2);
        { var __old = c.SP; c.S3 = c.SP + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 80, c.S3, __old); };
        mem.WriteU32((c.SP + 16), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16), 0);
        mem.WriteU32((c.SP + 20), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 20), c.S4);
        mem.WriteU32((c.SP + 24), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 24), c.S3);
        mem.WriteU32((c.SP + 28), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28), 0);
        mem.WriteU32((c.SP + 32), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 32), 0);
        c.RA = 2147635836;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        // If RA no longer holds the address set before the call, the method returns at once. In
        // that case the saved registers are not restored and SP stays 112 lower.
        if (c.RA != 2147635836) return;
        // A non-zero result is used as the address of three signed halfwords at +0, +2 and +4.
        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        if (c.S0 != 0)
        {
            c.A1 = unchecked((uint)(387)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            // A zero result retries the lookup with A0 taken from 0x80065C90+216 instead of +220.
            // All other arguments are the same.
            c.A1 = unchecked((uint)(387)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = mem.ReadU32((c.S2 + 216)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S2 + 216), c.A0);
            c.A2 = mem.ReadU32((c.S2 + 224)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S2 + 224), c.A2);
            c.A3 = unchecked((uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            mem.WriteU32((c.SP + 16), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16), 0);
            mem.WriteU32((c.SP + 20), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 20), c.S4);
            mem.WriteU32((c.SP + 24), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 24), c.S3);
            mem.WriteU32((c.SP + 28), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28), 0);
            mem.WriteU32((c.SP + 32), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 32), 0);
            c.RA = 2147635884;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032710(c, m);
            if (c.RA != 2147635884) return;
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // If both lookups return zero, control goes to L0, which computes the same three
            // registers without a record.
            if (c.S0 == 0) goto L0;
        }
        // Each component goes through func_80031E10. A0 is the new value from SP+40..48, A1 is the
        // stored word at base+48..56, and A2 is the sign-extended halfword from the record.
        c.A0 = mem.ReadU32((c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 40), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 12), c.A1);
        c.A2 = (uint)(short)mem.ReadU16((c.S0 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (c.S0 + 0), c.A2);
        c.RA = 2147635916;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031E10(c, m);
        c.A0 = mem.ReadU32((c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 44), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 16), c.A1);
        c.A2 = (uint)(short)mem.ReadU16((c.S0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (c.S0 + 2), c.A2);
        // The first result is copied into S2 only after the next arguments are loaded. V0 is still
        // unchanged at this point.
        c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.RA = 2147635936;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031E10(c, m);
        c.A0 = mem.ReadU32((c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 48), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 20), c.A1);
        c.A2 = (uint)(short)mem.ReadU16((c.S0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (c.S0 + 4), c.A2);
        c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.RA = 2147635956;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031E10(c, m);
        c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        // Skips L0, because S2..S4 are already set.
        goto L1;

    // Two-argument variant used when no record was found: func_80031F9C gets the new value and the
    // matching stored word.
    L0:
        c.A0 = mem.ReadU32((c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 40), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 12), c.A1);
        c.RA = 2147635980;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031F9C(c, m);
        c.A0 = mem.ReadU32((c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 44), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 16), c.A1);
        c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.RA = 2147635996;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031F9C(c, m);
        c.A0 = mem.ReadU32((c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.SP + 48), c.A0);
        c.A1 = mem.ReadU32((c.S1 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 20), c.A1);
        c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.RA = 2147636012;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80031F9C(c, m);
        c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);

    // S1 is rebased to 0x8005C634 for the optional adjustments that follow.
    L1:
        c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var __old = c.V0; c.S1 = c.V0 - 14796; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -14796, c.S1, __old); };
        // If the word at 0x8005C634+104 is non-zero, S2 is passed through func_80031E10 with the
        // word at +92 and that value shifted right arithmetically by 2, e.g. 400 becomes 100 and
        // -6 becomes -2.
        c.A2 = mem.ReadU32((c.S1 + 104)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S1 + 104), c.A2);
        if (c.A2 == 0)
        {
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        }
        else
        {
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = mem.ReadU32((c.S1 + 92)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 92), c.A1);
            { uint __old = c.A2; c.A2 = (uint)((int)c.A2 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 2, c.A2, __old); };
            c.RA = 2147636052;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        }
        // A0 equals S2 on both branches. The result of func_80025C54 is then added to S2 and the
        // sum wrapped to 0..4095.
        c.RA = 2147636064;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025C54(c, m);
        { uint __a = c.S2, __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, __a, __b); };
        // A non-zero word at 0x8005C634+56 turns on a timed blend of all three components.
        c.V1 = mem.ReadU32((c.S1 + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 56), c.V1);
        if (c.V1 == 0)
        {
            c.S2 = (c.V0 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 4095, c.S2, c.V0);
        }
        else
        {
            c.S2 = (c.V0 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 4095, c.S2, c.V0);
            c.V1 = unchecked((uint)(32772 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // S0 is the word at 0x8003AE8C minus the word at +60. Because the compare with the
            // length at +64 is unsigned, a difference that wrapped below zero counts as not less
            // than the length.
            c.V1 = mem.ReadU32((c.V1 - 20852)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 20852), c.V1);
            c.V0 = mem.ReadU32((c.S1 + 60)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 60), c.V0);
            c.A0 = mem.ReadU32((c.S1 + 64)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 64), c.A0);
            { uint __a = c.V1, __b = c.V0; c.S0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, __a, __b); };
            { uint __a = c.S0, __b = c.A0; c.V0 = ((__a < __b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 4, c.V0, __a, __b); };
            // While S0 is below the length, the factor is S0*256/length, which always falls in
            // 0..255. For example, S0=16 and length 64 give 4096/64 = 64.
            if (c.V0 != 0)
            {
                { uint __old = c.S0; c.V0 = c.S0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 8, c.V0, __old); };
            }
            else
            {
                { uint __old = c.S0; c.V0 = c.S0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 8, c.V0, __old); };
                // When S0 reaches the length, the enable word is cleared, so later calls skip this
                // block. This call also leaves the components unblended.
                mem.WriteU32((c.S1 + 56), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 56), 0);
                goto L2;
            }
            { uint __n = c.V0, __d = c.A0; if (__d != 0) { c.LO = __n / __d; c.HI = __n % __d; } if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, __n, __d, false); };
            // The unsigned check before the division guarantees a divisor of at least 1 on this
            // path, so this break is not taken here.
            if (c.A0 == 0) Bios.Break(c, m);
            c.S0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
            // Each component is passed to func_80031E10 as A1, with the words at +68, +72 and +76
            // as A0 and the factor as A2. The results replace S2, S3 and S4.
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A0 = mem.ReadU32((c.S1 + 68)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 68), c.A0);
            c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147636160;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A0 = mem.ReadU32((c.S1 + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 72), c.A0);
            c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147636180;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A0 = mem.ReadU32((c.S1 + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 76), c.A0);
            c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147636200;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        }

    // The signed byte at 0x8005C63F being non-zero skips the func_80031E34 stage.
    L2:
        c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)(sbyte)mem.ReadU8((c.V0 - 14785)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            c.A1 = unchecked((uint)(281)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            goto L4;
        }
        c.A1 = unchecked((uint)(281)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var __old = c.V0; c.S0 = c.V0 + 23696; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, __old); };
        // The stage is also skipped when the word at 0x80065C90+280 equals 4097 or the word at
        // +240 equals 2.
        c.A0 = mem.ReadU32((c.S0 + 280)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 280), c.A0);
        c.V0 = unchecked((uint)(4097)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A0 == c.V0)
        {
            c.V0 = unchecked((uint)(2)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L4;
        }
        c.V0 = unchecked((uint)(2)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = mem.ReadU32((c.S0 + 240)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 240), c.V1);
        if (c.V1 == c.V0)
        {
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        }
        else
        {
            // func_80031E34 is called with A0 from +280, +284 and +288 in turn, A1 set to the
            // component, A2=128 and A3=45. The results replace S2, S3 and S4.
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = unchecked((uint)(128)); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = unchecked((uint)(45)); if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147636276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E34(c, m);
            c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = unchecked((uint)(128)); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = mem.ReadU32((c.S0 + 284)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 284), c.A0);
            c.A3 = unchecked((uint)(45)); if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147636300;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E34(c, m);
            c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = unchecked((uint)(128)); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = mem.ReadU32((c.S0 + 288)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 288), c.A0);
            c.A3 = unchecked((uint)(45)); if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147636324;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031E34(c, m);
            c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        }

    // Every path into L5 arrives with A1=281.
    L3:
        c.A1 = unchecked((uint)(281)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

    L4:
        c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    // Same lookup pattern as mode 0, but with A0 from 0x80065C90+216, A1=281 and the stack buffer
    // at SP+72.
    L5:
        { var __old = c.V0; c.S1 = c.V0 + 23696; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 23696, c.S1, __old); };
        c.A3 = unchecked((uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.A0 = mem.ReadU32((c.S1 + 216)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 216), c.A0);
        c.A2 = mem.ReadU32((c.S1 + 224)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S1 + 224), c.A2);
        c.V0 = unchecked((uint)(3)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32((c.SP + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 20), c.V0);
        { var __old = c.SP; c.V0 = c.SP + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 72, c.V0, __old); };
        mem.WriteU32((c.SP + 16), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16), 0);
        mem.WriteU32((c.SP + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24), c.V0);
        mem.WriteU32((c.SP + 28), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28), 0);
        mem.WriteU32((c.SP + 32), unchecked((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 32), 0);
        c.RA = 2147636384;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        // Same early exit as the earlier lookups: a changed RA ends the method without restoring
        // registers or freeing the frame.
        if (c.RA != 2147636384) return;
        c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        // A zero result skips the clamping, so S2..S4 are written back without the final 0..4095
        // mask.
        if (c.A2 == 0)
        {
            c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((c.S1 + 144)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 144), c.V0);
            // The stored word at base+48 is masked here, and it serves as the reference for S2.
            c.V1 = (c.V0 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 4095, c.V1, c.V0);
            { var __old = c.S2; c.V0 = (c.S2 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 4095, c.V0, __old); };
            { uint __a = c.V0, __b = c.V1; c.A0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, __a, __b); };
            // Moves the difference into -2048..2048 the short way round the 4096 circle. For
            // example, S2=100 against 4000 gives -3900, and adding 4096 gives 196.
            c.V0 = (((int)c.A0 < 2049) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2049, c.V0, c.A0);
            if (c.V0 != 0)
            {
                c.V0 = (((int)c.A0 < -2048) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2048, c.V0, c.A0);
            }
            else
            {
                c.V0 = (((int)c.A0 < -2048) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2048, c.V0, c.A0);
                { var __old = c.A0; c.A0 = c.A0 + unchecked((uint)(-4096)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4096, c.A0, __old); };
                goto L6;
            }
            if (c.V0 != 0)
            {
                { var __old = c.A0; c.A0 = c.A0 + 4096; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4096, c.A0, __old); };
            }

        // Caps the difference at the record's signed halfword at +4.
        L6:
            c.A1 = (uint)(short)mem.ReadU16((c.A2 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.A2 + 4), c.A1);
            { uint __a = c.A1, __b = c.A0; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, __a, __b); };
            if (c.V0 != 0)
            {
                c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            }
            // Floors the difference at minus the record's halfword at +6.
            c.V0 = (uint)(short)mem.ReadU16((c.A2 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.A2 + 6), c.V0);
            { uint __a = 0, __b = c.V0; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 2, c.A1, __a, __b); };
            { uint __a = c.A0, __b = c.A1; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, __a, __b); };
            if (c.V0 != 0)
            {
                c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            }
            { uint __a = c.V1, __b = c.A0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __a, __b); };
            // The new S2 is the reference plus the clamped difference, masked. For example, 4000 +
            // 196 with a +4 limit of 64 gives 4064.
            c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S3 gets the same treatment against the word at 0x80065D24 (base+52), with limits
            // from the halfwords at +0 and -(+2).
            c.V0 = mem.ReadU32((c.V0 + 23844)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 23844), c.V0);
            c.S2 = (c.V1 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 3, 4095, c.S2, c.V1);
            { var __old = c.V0; c.V1 = (c.V0 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 4095, c.V1, __old); };
            { var __old = c.S3; c.V0 = (c.S3 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4095, c.V0, __old); };
            { uint __a = c.V0, __b = c.V1; c.A0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, __a, __b); };
            c.V0 = (((int)c.A0 < 2049) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2049, c.V0, c.A0);
            if (c.V0 != 0)
            {
                c.V0 = (((int)c.A0 < -2048) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2048, c.V0, c.A0);
            }
            else
            {
                c.V0 = (((int)c.A0 < -2048) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2048, c.V0, c.A0);
                { var __old = c.A0; c.A0 = c.A0 + unchecked((uint)(-4096)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4096, c.A0, __old); };
                goto L7;
            }
            if (c.V0 != 0)
            {
                { var __old = c.A0; c.A0 = c.A0 + 4096; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4096, c.A0, __old); };
            }

        L7:
            c.V0 = (uint)(short)mem.ReadU16((c.A2 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.A2 + 2), c.V0);
            c.A1 = (uint)(short)mem.ReadU16((c.A2 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.A2 + 0), c.A1);
            { uint __a = 0, __b = c.V0; c.A2 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 2, c.A2, __a, __b); };
            { uint __a = c.A1, __b = c.A0; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, __a, __b); };
            // Both branches end with V0 = (A0 < -limit). The taken branch first replaces A0 with
            // the upper limit from +0.
            if (c.V0 == 0)
            {
                { uint __a = c.A0, __b = c.A2; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, __a, __b); };
            }
            else
            {
                { uint __a = c.A0, __b = c.A2; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, __a, __b); };
                c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                { uint __a = c.A0, __b = c.A2; c.V0 = (((int)__a < (int)__b) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, __a, __b); };
            }
            // Both branches compute V0 = reference + A0. The taken branch first raises A0 to the
            // lower limit.
            if (c.V0 == 0)
            {
                { uint __a = c.V1, __b = c.A0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __a, __b); };
            }
            else
            {
                { uint __a = c.V1, __b = c.A0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __a, __b); };
                c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                { uint __a = c.V1, __b = c.A0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __a, __b); };
            }
            // S4 is only wrapped to 0..4095 and never clamped.
            c.S3 = (c.V0 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 2, 4095, c.S3, c.V0);
            { var __old = c.S4; c.S4 = (c.S4 & 4095); if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 20, 4095, c.S4, __old); };
            c.V0 = unchecked((uint)(32774 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        { var __old = c.V0; c.V0 = c.V0 + 23792; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23792, c.V0, __old); };
        // The results are stored to base+12, +16 and +20, whichever path produced them.
        mem.WriteU32((c.V0 + 12), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.V0 + 12), c.S2);
        mem.WriteU32((c.V0 + 16), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.V0 + 16), c.S3);
        mem.WriteU32((c.V0 + 20), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.V0 + 20), c.S4);
        // Restores RA and S0–S4 from the frame and frees the 112 bytes before returning.
        c.RA = mem.ReadU32((c.SP + 108)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 108), c.RA);
        c.S4 = mem.ReadU32((c.SP + 104)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 104), c.S4);
        c.S3 = mem.ReadU32((c.SP + 100)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 100), c.S3);
        c.S2 = mem.ReadU32((c.SP + 96)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 96), c.S2);
        c.S1 = mem.ReadU32((c.SP + 92)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 92), c.S1);
        c.S0 = mem.ReadU32((c.SP + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 88), c.S0);
        { var __old = c.SP; c.SP = c.SP + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, __old); };
        return;
    }
}
