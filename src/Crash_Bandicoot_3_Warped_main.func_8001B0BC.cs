/*
 * Updates a game object's sub-record, passed as A0 with the record pointer at object+8, from a
 * second record whose pointer is at object+232 and whose first byte picks the path. Each exit
 * writes sub-record+40: zero when the second record is null, the pointer check fails or the first
 * func_800142B4 result is not below -254; otherwise -14 or that call's result. When the object
 * equals the global word at 0x80046000+2704, it also scales six coordinate sums by the three-word
 * vector at A1 into sub-record+48..68. Every MIPS step is mirrored to PgxpCpu when tracking is on,
 * with register numbers matching the context fields.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// All paths fall through to the single epilogue, so the saved S0, S1, S2 and RA are always
    /// restored and SP returns to its entry value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B0BC(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var sp = c.SP;
        // A 56-byte frame: SP+40..52 hold the saved S0, S1, RA and S2, and SP+16..36 are scratch
        // for six summed coordinates used only in the scaling branch.
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, sp); }
        ps.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 44u), c.S1); }
        // S1 keeps the object pointer for the whole body, because A0 is reused as a call argument
        // and scratch register below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        ps.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 52u), c.RA); }
        ps.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 48u), c.S2); }
        ps.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 40u), c.S0); }
        // V0 holds the sub-record pointer only until the branch; later code re-reads object+8
        // before each store instead of keeping it in a register.
        c.V0 = ps.ReadU32(c.S1 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 8u), c.V0); }
        c.S0 = ps.ReadU32(c.S1 + 232u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.S1 + 232u), c.S0); }
        // S2 keeps the caller's vector pointer (A1) across the calls; it is only dereferenced in
        // the scaling branch.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        // A null second-record pointer only clears sub-record+40 and skips everything else.
        if (c.S0 == 0u)
        {
            ps.WriteU32(c.V0 + 40u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0 + 40u), 0u); }
        }
        else
        {
            ps.WriteU32(c.V0 + 40u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0 + 40u), 0u); }
            // The first byte of the second record is the type tag tested below: 4 skips the
            // pointer check and call, 1 selects the +16 field, any other value selects the +4
            // field.
            c.V1 = ps.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Cleared by the failing pointer check or by a func_800142B4 result that is not below
            // -254; when it stays true, a second tag read chooses the final value of
            // sub-record+40.
            bool continueUpdate = true;
            // Tag 4 goes straight to the continuation with no call; the V0 = 1 here is overwritten
            // there before use.
            if (c.V1 == c.V0) 
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // For any tag other than 1 and 4, the argument is the address of the second
                // record's +4 field.
                if (c.V1 != c.V0)
                {
                    uint temp_r5 = c.S0;
                    c.A0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 4, c.A0, temp_r5); }
                }
                else
                {
                    // For tag 1 the +4 address is computed and then replaced by the +16 address,
                    // so only record+16 reaches the call.
                    uint temp_r5_2 = c.S0;
                    c.A0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 4, c.A0, temp_r5_2); }
                    uint temp_r5_3 = c.S0;
                    c.A0 = c.S0 + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 16, c.A0, temp_r5_3); }
                }
                // Builds the mask 0xFF800003 and tests A0 against 0x80000000: it passes only for
                // addresses 0x80000000..0x807FFFFF with the low two bits clear. For example
                // 0x80123450 passes, while 0x80123452 or 0x00123450 fail.
                c.V0 = 4286578688u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint temp_r2 = c.V0;
                c.V0 = c.V0 | 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 3, c.V0, temp_r2); }
                uint temp_r4 = c.A0;
                uint temp_r2_2 = c.V0;
                c.V0 = temp_r4 & temp_r2_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 2, c.V0, temp_r4, temp_r2_2); }
                c.V1 = 2147483648u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // A failed check stops the update with sub-record+40 still zero from the earlier
                // store; the A1 = 1 set here is not used afterwards.
                if (c.V0 != c.V1)
                {
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    continueUpdate = false;
                }
                else
                {
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    // RA gets a fixed value before each call; the caller's RA was saved at SP+52,
                    // so this does not leak past the epilogue.
                    c.RA = 2147594532u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Called with A0 = the chosen field address, A1 = 1 and A2 = 0; whatever it
                    // leaves in V0 is stored into sub-record+40 and then range-checked.
                    func_800142B4(c, m);
                    c.V1 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                    ps.WriteU32(c.V1 + 40u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 40u), c.V0); }
                    uint temp_r0 = c.V0;
                    // Signed compare: a result of -300 gives 1 and the update continues; -254 or
                    // anything larger gives 0, so sub-record+40 is reset to zero and the update
                    // stops.
                    c.V0 = (int)c.V0 < -254 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -254, c.V0, temp_r0); }
                    if (c.V0 == 0u)
                    {
                        c.V0 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 8u), c.V0); }
                        ps.WriteU32(c.V0 + 40u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0 + 40u), 0u); }
                        continueUpdate = false;
                    }
                }
            }
            if (continueUpdate)
            {
                // The second-record pointer and tag are re-read from the object rather than taken
                // from S0 and V1, which the call above may have changed.
                c.V0 = ps.ReadU32(c.S1 + 232u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 232u), c.V0); }
                c.V1 = ps.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Any tag other than 1 ends with sub-record+40 = 0xFFFFFFF2, that is -14 as a
                // signed word, and no further calls.
                if (c.V1 != c.V0)
                {
                    c.V0 = 4294967282u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V1 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                    ps.WriteU32(c.V1 + 40u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 40u), c.V0); }
                }
                else
                {
                    // This V0 = -14 is set before func_8001B524; the value stored at sub-record+44
                    // afterwards is whatever V0 holds when that call returns.
                    c.V0 = 4294967282u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A2 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.S1 + 8u), c.A2); }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    uint temp_r4_2 = c.A2;
                    // func_8001B524 receives the object in A0 and the addresses of sub-record+32
                    // and sub-record+36 in A1 and A2.
                    c.A1 = c.A2 + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, 32, c.A1, temp_r4_2); }
                    uint temp_r4_3 = c.A2;
                    c.A2 = c.A2 + 36u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 36, c.A2, temp_r4_3); }
                    c.RA = 2147594612u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8001B524(c, m);
                    uint temp_r17 = c.S0;
                    // The second call's argument is second-record+12, relying on S0 still holding
                    // the second-record pointer after func_8001B524.
                    c.A0 = c.S0 + 12u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 12, c.A0, temp_r17); }
                    c.V1 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    ps.WriteU32(c.V1 + 44u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 44u), c.V0); }
                    c.V0 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 8u), c.V0); }
                    // S0 is replaced by the pointer stored at sub-record+32, read after
                    // func_8001B524 was handed that address; the scaling branch reads its
                    // coordinate words.
                    c.S0 = ps.ReadU32(c.V0 + 32u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.V0 + 32u), c.S0); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.RA = 2147594648u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Same argument pattern as the first call (A1 = 1, A2 = 0); its V0 result goes
                    // into sub-record+40 on both sides of the global comparison below.
                    func_800142B4(c, m);
                    c.V1 = ps.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                    // Loads the global word at 0x80046000+2704; only when it equals this object
                    // does the vector scaling run.
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    c.A0 = ps.ReadU32(c.A0 + 2704u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.A0 + 2704u), c.A0); }
                    if (c.S1 != c.A0)
                    {
                        ps.WriteU32(c.V1 + 40u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 40u), c.V0); }
                    }
                    else
                    {
                        ps.WriteU32(c.V1 + 40u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 40u), c.V0); }
                        // A1 keeps the first vector word exactly as read; it is written back at
                        // the end, so the absolute value stored here is only visible during the
                        // six products.
                        c.A1 = ps.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2, c.A1); }
                        // A non-negative first word is left in memory; the negation is computed
                        // but not stored. A negative one, such as -300, is replaced by 300.
                        // Negating 0x80000000 yields the same value.
                        if ((int)c.A1 >= 0)
                        {
                            uint temp_t0 = 0u;
                            uint temp_r5_4 = c.A1;
                            c.V0 = temp_t0 - temp_r5_4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 5, c.V0, temp_t0, temp_r5_4); }
                        }
                        else
                        {
                            uint temp_t0_2 = 0u;
                            uint temp_r5_5 = c.A1;
                            c.V0 = temp_t0_2 - temp_r5_5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 5, c.V0, temp_t0_2, temp_r5_5); }
                            ps.WriteU32(c.S2, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                        }
                        // Six sums are built in the scratch slots: the base words at S0+32, +36,
                        // +40 are each added to two offset triples, S0+44..52 into SP+16..24 and
                        // S0+56..64 into SP+28..36.
                        c.A0 = ps.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S0 + 32u), c.A0); }
                        c.V0 = ps.ReadU32(c.S0 + 44u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 44u), c.V0); }
                        uint temp_r4_4 = c.A0;
                        uint temp_r2_3 = c.V0;
                        c.A0 = temp_r4_4 + temp_r2_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, temp_r4_4, temp_r2_3); }
                        ps.WriteU32(c.SP + 16u, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.SP + 16u), c.A0); }
                        c.V0 = ps.ReadU32(c.S0 + 36u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 36u), c.V0); }
                        c.V1 = ps.ReadU32(c.S0 + 48u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S0 + 48u), c.V1); }
                        uint temp_r2_4 = c.V0;
                        uint temp_r3 = c.V1;
                        c.V0 = temp_r2_4 + temp_r3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_r2_4, temp_r3); }
                        ps.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 20u), c.V0); }
                        c.V0 = ps.ReadU32(c.S0 + 40u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 40u), c.V0); }
                        c.V1 = ps.ReadU32(c.S0 + 52u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S0 + 52u), c.V1); }
                        uint temp_r2_5 = c.V0;
                        uint temp_r3_2 = c.V1;
                        c.V0 = temp_r2_5 + temp_r3_2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_r2_5, temp_r3_2); }
                        ps.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 24u), c.V0); }
                        c.V0 = ps.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 32u), c.V0); }
                        c.V1 = ps.ReadU32(c.S0 + 56u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S0 + 56u), c.V1); }
                        uint temp_r2_6 = c.V0;
                        uint temp_r3_3 = c.V1;
                        c.V0 = temp_r2_6 + temp_r3_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_r2_6, temp_r3_3); }
                        ps.WriteU32(c.SP + 28u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 28u), c.V0); }
                        c.V0 = ps.ReadU32(c.S0 + 36u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 36u), c.V0); }
                        c.V1 = ps.ReadU32(c.S0 + 60u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S0 + 60u), c.V1); }
                        uint temp_r2_7 = c.V0;
                        uint temp_r3_4 = c.V1;
                        c.V0 = temp_r2_7 + temp_r3_4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_r2_7, temp_r3_4); }
                        ps.WriteU32(c.SP + 32u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 32u), c.V0); }
                        c.V0 = ps.ReadU32(c.S0 + 40u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 40u), c.V0); }
                        c.V1 = ps.ReadU32(c.S0 + 64u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S0 + 64u), c.V1); }
                        uint temp_r2_8 = c.V0;
                        uint temp_r3_5 = c.V1;
                        c.V0 = temp_r2_8 + temp_r3_5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_r2_8, temp_r3_5); }
                        ps.WriteU32(c.SP + 36u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 36u), c.V0); }
                        c.V0 = ps.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                        uint temp_r4_5 = c.A0;
                        // The first sum stays in A0 from its addition above, so the first product
                        // uses it directly instead of reading SP+16.
                        c.A0 = (uint)((int)c.A0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, temp_r4_5); }
                        uint to_multiply = c.A0;
                        uint to_multiply_2 = c.V0;
                        // Each output is ((sum >> 8) * component) >> 4, keeping only the low 32
                        // bits (LO). Example: a sum of 2048 and a component of 600 give 8 * 600 =
                        // 4800, and 4800 >> 4 = 300, written to sub-record+48.
                        long mult_result = (long)(int)to_multiply * (long)(int)to_multiply_2;
                        c.LO = (uint)mult_result;
                        c.HI = (uint)(mult_result >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, to_multiply, to_multiply_2, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        // From here A0 points at the scratch sums, so A0+4..A0+20 are sums two
                        // through six, paired with components y, z, x, y, z in turn.
                        uint temp_r16 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, temp_r16); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7); }
                        ps.WriteU32(c.V1 + 48u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 48u), c.V0); }
                        // The second sum and the vector's second word produce the output written
                        // to sub-record+52.
                        c.V0 = ps.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 4u), c.V0); }
                        c.V1 = ps.ReadU32(c.S2 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 4u), c.V1); }
                        uint temp_r4_6 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, temp_r4_6); }
                        uint to_multiply_4 = c.V0;
                        uint to_multiply_2_2 = c.V1;
                        long mult_result_2 = (long)(int)to_multiply_4 * (long)(int)to_multiply_2_2;
                        c.LO = (uint)mult_result_2;
                        c.HI = (uint)(mult_result_2 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, to_multiply_4, to_multiply_2_2, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7_2 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7_2); }
                        ps.WriteU32(c.V1 + 52u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 52u), c.V0); }
                        // The third sum and the vector's third word produce the output written to
                        // sub-record+56.
                        c.V0 = ps.ReadU32(c.A0 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 8u), c.V0); }
                        c.V1 = ps.ReadU32(c.S2 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 8u), c.V1); }
                        uint temp_r4_7 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, temp_r4_7); }
                        uint to_multiply_6 = c.V0;
                        uint to_multiply_2_4 = c.V1;
                        long mult_result_4 = (long)(int)to_multiply_6 * (long)(int)to_multiply_2_4;
                        c.LO = (uint)mult_result_4;
                        c.HI = (uint)(mult_result_4 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, to_multiply_6, to_multiply_2_4, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7_3 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7_3); }
                        ps.WriteU32(c.V1 + 56u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 56u), c.V0); }
                        // The fourth sum reuses the first vector word, which still holds the
                        // absolute value stored earlier, for the output written to sub-record+60.
                        c.V0 = ps.ReadU32(c.A0 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 12u), c.V0); }
                        c.V1 = ps.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
                        uint temp_r4_8 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, temp_r4_8); }
                        uint to_multiply_8 = c.V0;
                        uint to_multiply_2_6 = c.V1;
                        long mult_result_6 = (long)(int)to_multiply_8 * (long)(int)to_multiply_2_6;
                        c.LO = (uint)mult_result_6;
                        c.HI = (uint)(mult_result_6 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, to_multiply_8, to_multiply_2_6, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7_4 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7_4); }
                        ps.WriteU32(c.V1 + 60u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 60u), c.V0); }
                        // The fifth sum and the vector's second word produce the output written to
                        // sub-record+64.
                        c.V0 = ps.ReadU32(c.A0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 16u), c.V0); }
                        c.V1 = ps.ReadU32(c.S2 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 4u), c.V1); }
                        uint temp_r4_9 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, temp_r4_9); }
                        uint to_multiply_10 = c.V0;
                        uint to_multiply_2_8 = c.V1;
                        long mult_result_8 = (long)(int)to_multiply_10 * (long)(int)to_multiply_2_8;
                        c.LO = (uint)mult_result_8;
                        c.HI = (uint)(mult_result_8 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, to_multiply_10, to_multiply_2_8, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7_5 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7_5); }
                        ps.WriteU32(c.V1 + 64u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 64u), c.V0); }
                        // The sixth sum and the vector's third word produce the last output,
                        // written to sub-record+68.
                        c.V0 = ps.ReadU32(c.A0 + 20u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 20u), c.V0); }
                        c.V1 = ps.ReadU32(c.S2 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 8u), c.V1); }
                        uint temp_r4_10 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, temp_r4_10); }
                        uint to_multiply_12 = c.V0;
                        uint to_multiply_2_10 = c.V1;
                        long mult_result_10 = (long)(int)to_multiply_12 * (long)(int)to_multiply_2_10;
                        c.LO = (uint)mult_result_10;
                        c.HI = (uint)(mult_result_10 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, to_multiply_12, to_multiply_2_10, true); }
                        c.V1 = ps.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 8u), c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint temp_r7_6 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, temp_r7_6); }
                        ps.WriteU32(c.V1 + 68u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 + 68u), c.V0); }
                        // Puts back the caller's original first vector word, so the vector is
                        // unchanged when the function returns.
                        ps.WriteU32(c.S2, c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S2, c.A1); }
                    }
                }
            }
        }
        // The shared exit reloads the saved registers from the frame written in the prologue, then
        // releases the 56 bytes.
        c.RA = ps.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 52u), c.RA); }
        c.S2 = ps.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 48u), c.S2); }
        c.S1 = ps.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 44u), c.S1); }
        c.S0 = ps.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 40u), c.S0); }
        uint temp_sp2 = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, temp_sp2); }
    }
}
