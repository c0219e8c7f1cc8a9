/*
 * Five routines translated from MIPS code run on a shared CpuContext and guest memory: arguments
 * go in A0 to A2, results come back in V0, and each routine saves RA on its own stack frame before
 * calling others. Three routines read the word at 2147876864 + 2312 as a base pointer.
 * func_800717D8 uses it to scan a table of 76-byte records, func_80071880 to index 1420-byte
 * records, and func_80071930 to test it for null. func_800717D8 and func_800718D0 return 1 after
 * calling func_80071564, or 0 after calling func_800715B4 and then func_80070F0C. Every register
 * or memory write is mirrored to PgxpCpu when Pgxp.CpuTracking is set, using MIPS register numbers
 * such as 29 for SP and 31 for RA.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Returns 1 when func_80071648 reports any of the bits in 13. Otherwise it finds the first
    /// record whose word at +40 is nonzero, or uses the record count if there is none, and stores
    /// that index at +12 of the table header.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800717D8(CpuContext c, IMemory m) {
        PSMemory m_p = (PSMemory)m;
        {
            uint _t = c.SP;
            // The 32-byte frame holds RA, S1 and S0 at +24, +20 and +16, and L1 restores them from
            // the same offsets.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, _t);
        }
        m_p.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        m_p.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        m_p.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA is loaded with the guest return address before each call, so a callee that saves and
        // restores RA gets back this value.
        c.RA = 2147948524u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80071648(c, m);
        { uint _t = c.V0; c.V0 = c.V0 & 13u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 13, c.V0, _t); }
        // Masking with 13 keeps bits 0, 2 and 3 of func_80071648's result, and any one of them
        // selects the early path.
        if (c.V0 == 0u) {
            c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // Early path: calls func_80071564 with A0 = 2, then returns 1 with no scan and no
            // store at +12.
            c.A0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147948544u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071564(c, m);
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L1;
        }
        // S1 holds the base because it survives calls, and the code reloads through it after
        // func_80070F0C.
        c.S1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // A0 is the table pointer: the word at +8 is the record count, and record i begins 76*i
        // bytes in.
        c.A0 = m_p.ReadU32(c.S1 + 2312u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 2312u, c.A0);
        {
            uint _t = c.S0;
            // Primes V0 with 4*S0, and the loop turns it into 76*S0: 5*S0, then 20*S0, then 19*S0,
            // then 76*S0. For S0 = 3 that gives 228, so the load reads A0 + 268.
            c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, _t);
        }
        while (true) {
            // Pending interrupts are polled once per iteration, so a long scan does not hold them
            // off.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            { uint _t = c.V0; c.V0 = c.V0 + c.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _t, c.S0); }
            { uint _t = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
            { uint _t = c.V0; c.V0 = c.V0 - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, _t, c.S0); }
            { uint _t = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
            { uint _t = c.V0; c.V0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, _t); }
            // Word at +40 of the current record, and a nonzero value ends the search.
            c.V0 = m_p.ReadU32(c.V0 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 40u, c.V0);
            // Jumps with S0 still equal to the matching index, which is what gets stored at +12.
            if (c.V0 != 0u) {
                goto L0;
            }
            // The count is reread on every pass and compared as signed. The body runs before any
            // check, so record 0 is read even when the count is 0 or negative.
            c.V1 = m_p.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
            { uint _t = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, _t); }
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
        }
        c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
        // With no match, the stored index is the count itself, one past the last record.
        c.S0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
    // Both scan outcomes call func_800715B4 with 6 and then func_80070F0C with 32 before the
    // store.
    L0:
        c.A0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147948632u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800715B4(c, m);
        c.A0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147948640u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80070F0C(c, m);
        // The table pointer is reloaded because A0 was overwritten with call arguments. The result
        // is always 0 on this path.
        c.V1 = m_p.ReadU32(c.S1 + 2312u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 2312u, c.V1);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        m_p.WriteU32(c.V1 + 12u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + 12u, c.S0);
    // The early path joins here with V0 = 1.
    L1:
        c.RA = m_p.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = m_p.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m_p.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint _t = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _t);
        }
        return;
    }

    /// <summary>
    /// Computes record address = base + 1420*A0 + 1792 and passes it as A1, with A0 = 2147876864 -
    /// 16364, to func_80048090. Returns 1 if that call returns 0, else 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071880(CpuContext c, IMemory m) {
        PSMemory m_p = (PSMemory)m;
        {
            uint _t = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _t);
        }
        c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint _t = c.A0;
            // Builds 1420*a without a multiply: 8a + a = 9a, then 72a, 71a, V0 = 284a, 71a + 284a
            // = 355a, and 1420a after the final shift. For a = 2 the record sits 2840 + 1792 =
            // 4632 bytes past the base.
            c.A1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 3, c.A1, _t);
            uint _t2 = c.A1;
            c.A1 = c.A1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, _t2, c.A0);
        }
        {
            uint _t = c.A1;
            c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _t);
            uint _t2 = c.A1;
            c.A1 = c.A1 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, _t2, c.A0);
            c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, c.A1);
            uint _t3 = c.A1;
            c.A1 = c.A1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _t3, c.V0);
        }
        { uint _t = c.A1; c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _t); }
        c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = m_p.ReadU32(c.V1 + 2312u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2312u, c.V0);
        { uint _t = c.A0; c.A0 = c.A0 - 16364u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-16364)), c.A0, _t); }
        // RA only needs saving before the call, so it is placed between the arithmetic steps.
        m_p.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        { uint _t = c.A1; c.A1 = c.A1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _t, c.V0); }
        { uint _t = c.A1; c.A1 = c.A1 + 1792u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1792), c.A1, _t); }
        c.RA = 2147948736u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80048090(c, m);
        // After RA is restored, the unsigned compare with 1 turns the callee's result into a
        // boolean: 1 exactly when it was 0.
        c.RA = m_p.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        { uint _t = c.V0; c.V0 = (uint)(c.V0 < 1u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, _t); }
        {
            uint _t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _t);
        }
        return;
    }

    /// <summary>
    /// Reports through V0 whether func_80071630 gives a value other than 0 or 4. On success it
    /// calls func_80071564(2) and returns 1. On failure it calls func_800715B4(3) and
    /// func_80070F0C(6) and returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800718D0(CpuContext c, IMemory m) {
        PSMemory m_p = (PSMemory)m;
        {
            uint _t = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _t);
        }
        m_p.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 2147948768u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80071630(c, m);
        // A zero result goes straight to the failure path without a second call.
        if (c.V0 == 0u) /* L1 */ goto L1;
        c.RA = 2147948784u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80071630 is called again, and only this second result is compared with 4. The first
        // result is used only for the zero test.
        func_80071630(c, m);
        c.V1 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1) /* L1 */ goto L1;
        c.A0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147948804u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80071564(c, m);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L0;
    // Same pattern as func_800717D8's L0, but with arguments 3 and 6 instead of 6 and 32.
    L1:
        c.A0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147948820u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800715B4(c, m);
        c.A0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147948828u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80070F0C(c, m);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    L0:
        c.RA = m_p.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        {
            uint _t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _t);
        }
        return;
    }

    /// <summary>
    /// Returns 1 when the base pointer at 2147876864 + 2312 is null. Otherwise it passes bit 4 of
    /// func_80071648's result to func_80071660 and returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071930(CpuContext c, IMemory m) {
        PSMemory m_p = (PSMemory)m;
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = m_p.ReadU32(c.V0 + 2312u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2312u, c.V0);
        {
            uint _t = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _t);
        }
        if (c.V0 == 0u) {
            // RA is stored in both branches because the stack frame is set up before the null
            // test.
            m_p.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        } else {
            m_p.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 2147948876u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071648(c, m);
            { uint _t = c.V0;
            // Keeps only the value-16 bit and then always ORs in 4, so func_80071660 receives
            // either 4 or 20.
            c.V0 = c.V0 & 16u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, _t);
            { uint _t2 = c.V0;
            c.A0 = c.V0 | 4u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 2, 4, c.A0, _t2); } }
            c.RA = 2147948888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071660(c, m);
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L0;
        }
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L0:
        c.RA = m_p.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        {
            uint _t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _t);
        }
        return;
    }

    /// <summary>
    /// The 152-byte frame holds a 128-byte buffer at SP+16 to SP+143 and RA at +144, so the buffer
    /// reaches exactly up to the saved RA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071974(CpuContext c, IMemory m) {
        PSMemory m_p = (PSMemory)m;
        {
            uint _t = c.SP;
            c.SP = c.SP - 152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-152)), c.SP, _t);
        }
        {
            uint _t = c.SP;
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t);
        }
        m_p.WriteU32(c.SP + 144u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 144u, c.RA);
        c.A1 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147948936u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800480E0 gets the buffer address and the length 128.
        Crash_Bandicoot_3_Warped_main.func_800480E0(c, m);
        c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These two byte writes come after func_800480E0, so they set buffer bytes 0 and 1 to 255
        // whatever that call left there.
        m_p.WriteU8(c.SP + 17u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 17u, c.V0);
        m_p.WriteU8(c.SP + 16u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.V0);
        c.RA = 2147948952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8007113C and then func_8005B658 are called with no arguments set here.
        func_8007113C(c, m);
        c.RA = 2147948960u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_8005B658(c, m);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // func_8005B638 receives 0, 0 and the buffer address in A0, A1 and A2.
        c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        {
            uint _t = c.SP;
            c.A2 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, _t);
        }
        c.RA = 2147948976u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_8005B638(c, m);
        c.RA = 2147948984u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8007110C(c, m);
        // func_8007110C's result selects the return value: nonzero gives 4294967295 (that is, -1),
        // and zero gives 0.
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (c.V1 != 0u) {
            c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The -1 loaded on the line before is overwritten, so this branch returns 0.
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = m_p.ReadU32(c.SP + 144u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 144u, c.RA);
        {
            uint _t = c.SP;
            c.SP = c.SP + 152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)152, c.SP, _t);
        }
        return;
    }
}
