/*
 * Walks an index in S0 up to the limit in GP, calling a routine whose address is stored at V1+896
 * twice for each index and keeping the results in a block of slots from V1+880 to V1+916. Each
 * pair of calls passes the index in T8 and either S1 or S1+256 in T9, with A1 set to all ones or
 * to zero, and the routine's T8 and T9 are read back afterwards. After each pair, a saved GTE
 * value and GTE registers 12 to 14 are tested against a threshold read from V1+908. Depending on
 * that test, the method either moves the newest results into the older slots or switches to a
 * second loop that also calls the address in T4. The caller's RA is saved at V1+904 on entry and
 * reloaded on exit, because every dispatched call overwrites it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Register state lives in CpuContext fields. Each block below updates a field and, when
    /// Pgxp.CpuTracking is on, reports the same operation with its register numbers to PgxpCpu.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004420C(CpuContext c, IMemory m)
    {
        // The explicit cast means any IMemory that is not a PSMemory throws here before anything
        // is written.
        var mem = (PSMemory)m;
        // RA must be stashed before the first Dispatcher.Call, because each call site writes its
        // own return address into c.RA; the last statements of the method reload it from this
        // slot.
        mem.WriteU32(c.V1 + 904u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 904u, c.RA);
        { uint t = c.S0; uint f = c.SP; c.A0 = t - f; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 29, c.A0, t, f); }
        // Signed test of S0 minus SP; for S0 = 5 and SP = 3 the difference of 2 is non-negative,
        // and S0 keeps its value as the starting index.
        if ((int)c.A0 >= 0)
        {
            { uint t = c.SP; c.A0 = c.SP - 23u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, -23, c.A0, t); }
        }
        else
        {
            { uint t = c.SP; c.A0 = c.SP - 23u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, -23, c.A0, t); }
            // When S0 is below SP, the index restarts from SP.
            c.S0 = c.SP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 29, c.S0);
            // Taken when SP minus 23 is non-negative as a signed value, i.e. SP of 23 or more. For
            // SP = 30, SP becomes 29, S0 becomes 29, S6 becomes V1 + 116, and the halfword at V1 +
            // 410 is cleared.
            if ((int)c.A0 >= 0)
            {
                { uint t = c.SP; c.SP = c.SP - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1, c.SP, t); }
                c.S0 = c.SP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 29, c.S0);
                { uint t = c.SP; c.T8 = c.SP << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 29, 2, c.T8, t); }
                { uint a = c.T8; uint b = c.V1; c.S6 = a + b; if (Pgxp.CpuTracking) PgxpCpu.Add(22, 24, 3, c.S6, a, b); }
                { mem.WriteU16(c.S6 + 294u, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S6 + 294u, 0u); }
            }
        }
        // The routine address is reread from V1+896 before every call rather than kept in a
        // register, so a change to that slot between calls is picked up.
        c.A0 = mem.ReadU32(c.V1 + 896u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
        c.T8 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
        c.T9 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(25, 17, c.T9);
        // A1 is all ones for the first call of each pair and zero for the second; T8 and T9 carry
        // the index and the S1-based value in and are read back as results after the call.
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Return address the dispatched routine sees; each call site sets its own constant before
        // Dispatcher.Call.
        c.RA = 2147762764u;
        Dispatcher.Call(c, m, c.A0);
        // First call's results: T8 is kept in S2, and the low half of T9 is saved at V1+880.
        c.S2 = c.T8;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 24, c.S2);
        { mem.WriteU16(c.V1 + 880u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 880u, c.T9); }
        c.A0 = mem.ReadU32(c.V1 + 896u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
        c.T8 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
        { uint t = c.S1; c.T9 = c.S1 + 256u; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 17, (short)256, c.T9, t); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147762792u;
        Dispatcher.Call(c, m, c.A0);
        // Second call's results go to S3 and V1+884, pairing with S2 and V1+880 as the older set
        // that later iterations overwrite.
        c.S3 = c.T8;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 24, c.S3);
        { mem.WriteU16(c.V1 + 884u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 884u, c.T9); }
        { uint a = c.GP; uint b = c.S0; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 16, c.T8, a, b); }
        { uint t = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t); }
        // GP minus S0 is taken before S0 is incremented, so the loop runs only if the original S0
        // was below GP. With S0 = 5 and GP = 7, the loop handles indices 6 and 7, and after the
        // break at 7 the exit step raises S0 to 8.
        if ((int)c.T8 > 0)
        {
            // Set only when the threshold test below fails in bit 15 as well, which sends control
            // into the second loop instead of the plain exit.
            bool reachedCall = false;
            while (true)
            {
                // Interrupts are polled once at the top of each iteration, before the routine
                // address is loaded.
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.V1 + 896u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
                c.T8 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
                c.T9 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(25, 17, c.T9);
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147762832u;
                Dispatcher.Call(c, m, c.A0);
                c.S4 = c.T8;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 24, c.S4);
                { mem.WriteU16(c.V1 + 888u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 888u, c.T9); }
                { var v = Gte.Read(12); mem.WriteU32(c.V1 + 912u, v); PgxpCpu.Swc2(12, c.V1 + 912u, v); }
                // The GTE register 12 value stored at V1+912 just before this call is compared
                // below with registers 12 to 14 as read after it.
                c.A0 = mem.ReadU32(c.V1 + 896u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
                c.T8 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
                { uint t = c.S1; c.T9 = c.S1 + 256u; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 17, (short)256, c.T9, t); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147762864u;
                Dispatcher.Call(c, m, c.A0);
                { mem.WriteU32(c.V1 + 916u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 916u, c.T8); }
                { mem.WriteU16(c.V1 + 890u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 890u, c.T9); }
                // V0 is the threshold from V1+908 that each of the four values is compared against
                // by subtraction.
                c.V0 = mem.ReadU32(c.V1 + 908u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 908u, c.V0);
                c.T8 = mem.ReadU32(c.V1 + 912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 912u, c.T8);
                { var v = Gte.Read(12); c.T9 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9); }
                { var v = Gte.Read(13); c.A0 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0); }
                { var v = Gte.Read(14); c.A1 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1); }
                { uint a = c.T8; uint b = c.T9; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, a, b); }
                { uint a = c.T8; uint b = c.V0; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 2, c.T8, a, b); }
                // Issues the GTE AVSZ4 command between the ALU steps; nothing in this method reads
                // its result.
                Gte.Avsz4();
                { uint a = c.T9; uint b = c.V0; c.T9 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 2, c.T9, a, b); }
                { uint a = c.A2; uint b = c.A0; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 4, c.A2, a, b); }
                { uint a = c.A0; uint b = c.V0; c.A0 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a, b); }
                { uint a = c.A2; uint b = c.A1; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, a, b); }
                { uint a = c.A1; uint b = c.V0; c.A1 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, a, b); }
                { uint a = c.T8; uint b = c.T9; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b); }
                { uint a = c.T8; uint b = c.A0; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, a, b); }
                { uint a = c.T8; uint b = c.A1; c.T8 = ~(a | b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, a, b); }
                { uint a = c.T8; uint b = c.A2; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, a, b); }
                // T8 is now the complement of the OR of the four differences, ORed with the AND of
                // the four values, so bit 31 is set when every difference is non-negative or every
                // value is negative. Example: V0 = 10 and values 12, 15, 11, 20 give differences
                // 2, 5, 1, 10, whose OR has bit 31 clear, so T8 is negative and the results are
                // shifted. A value of 5 gives a negative difference and clears bit 31 unless all
                // four values are negative.
                if ((int)c.T8 < 0)
                {
                    { uint t = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t); }
                }
                else
                {
                    { uint t = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t); }
                    c.A1 = 1904u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // After the 16-bit shift, the sign reflects bit 15 of the mask. When that bit
                    // is also clear, the loop stops and the second loop takes over with A1 at
                    // 1904.
                    if ((int)c.T8 >= 0)
                    {
                        reachedCall = true;
                        break;
                    }
                }
                // Moves the newest results into the older slots: S4 and the V1+916 word become S2
                // and S3, and the halfwords at 888 and 890 are copied to 880 and 884. The
                // sign-extended loads are truncated back to 16 bits, so the stored bits are
                // unchanged.
                c.S2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                c.S3 = mem.ReadU32(c.V1 + 916u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1 + 916u, c.S3);
                c.T8 = (uint)(short)mem.ReadU16(c.V1 + 888u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 888u, c.T8);
                c.T9 = (uint)(short)mem.ReadU16(c.V1 + 890u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 890u, c.T9);
                { mem.WriteU16(c.V1 + 880u, (ushort)c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sh(24, c.V1 + 880u, c.T8); }
                { mem.WriteU16(c.V1 + 884u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 884u, c.T9); }
                // SP follows the index that was just processed.
                c.SP = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(29, 16, c.SP);
                { uint a = c.GP; uint b = c.S0; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 16, c.T8, a, b); }
                // Exits before the increment, so S0 ends equal to GP here and the step after the
                // loop adds one more.
                if ((int)c.T8 <= 0) break;
                { uint t = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t); }
            }
            // Plain exit path: the extra increment and a reload of the routine address into A0 are
            // the only effects before RA is restored.
            if (!reachedCall)
            {
                { uint t = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t); }
                c.A0 = mem.ReadU32(c.V1 + 896u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
            }
            else
            {
                // Each pass starts with a call through the address already in T4, then does the
                // same result shift, index check and pair of calls as the first loop.
                while (true)
                {
                    c.RA = 2147763152u;
                    Dispatcher.Call(c, m, c.T4);
                    c.S2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                    c.S3 = mem.ReadU32(c.V1 + 916u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1 + 916u, c.S3);
                    c.T8 = (uint)(short)mem.ReadU16(c.V1 + 888u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 888u, c.T8);
                    c.T9 = (uint)(short)mem.ReadU16(c.V1 + 890u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 890u, c.T9);
                    { mem.WriteU16(c.V1 + 880u, (ushort)c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sh(24, c.V1 + 880u, c.T8); }
                    { mem.WriteU16(c.V1 + 884u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 884u, c.T9); }
                    { uint a = c.GP; uint b = c.S0; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 16, c.T8, a, b); }
                    { uint t = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t); }
                    // Unlike the first loop, the index is incremented before this check, so on
                    // exit S0 is one past the last index tested.
                    if ((int)c.T8 <= 0) break;
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.V1 + 896u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
                    c.T8 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
                    c.T9 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(25, 17, c.T9);
                    c.A1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147763020u;
                    Dispatcher.Call(c, m, c.A0);
                    c.S4 = c.T8;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 24, c.S4);
                    { mem.WriteU16(c.V1 + 888u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 888u, c.T9); }
                    { var v = Gte.Read(12); mem.WriteU32(c.V1 + 912u, v); PgxpCpu.Swc2(12, c.V1 + 912u, v); }
                    c.A0 = mem.ReadU32(c.V1 + 896u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 896u, c.A0);
                    c.T8 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 16, c.T8);
                    { uint t = c.S1; c.T9 = c.S1 + 256u; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 17, (short)256, c.T9, t); }
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147763052u;
                    Dispatcher.Call(c, m, c.A0);
                    { mem.WriteU32(c.V1 + 916u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 916u, c.T8); }
                    { mem.WriteU16(c.V1 + 890u, (ushort)c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 890u, c.T9); }
                    c.V0 = mem.ReadU32(c.V1 + 908u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 908u, c.V0);
                    c.T8 = mem.ReadU32(c.V1 + 912u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 912u, c.T8);
                    { var v = Gte.Read(12); c.T9 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9); }
                    { var v = Gte.Read(13); c.A0 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0); }
                    { var v = Gte.Read(14); c.A1 = v; if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1); }
                    { uint a = c.T8; uint b = c.T9; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, a, b); }
                    { uint a = c.T8; uint b = c.V0; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 2, c.T8, a, b); }
                    Gte.Avsz4();
                    { uint a = c.T9; uint b = c.V0; c.T9 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 2, c.T9, a, b); }
                    { uint a = c.A2; uint b = c.A0; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 4, c.A2, a, b); }
                    { uint a = c.A0; uint b = c.V0; c.A0 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a, b); }
                    { uint a = c.A2; uint b = c.A1; c.A2 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, a, b); }
                    { uint a = c.A1; uint b = c.V0; c.A1 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, a, b); }
                    { uint a = c.T8; uint b = c.T9; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b); }
                    { uint a = c.T8; uint b = c.A0; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, a, b); }
                    { uint a = c.T8; uint b = c.A1; c.T8 = ~(a | b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, a, b); }
                    { uint a = c.T8; uint b = c.A2; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, a, b); }
                    // Here a set bit 31 ends the method without the T4 call or the result shift,
                    // while in the first loop it led to the shift.
                    if ((int)c.T8 < 0)
                    {
                        { uint t = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t); }
                        break;
                    }
                    { uint t = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t); }
                    c.A1 = 1904u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // A set bit 15 also ends the method; only when both bits are clear does the
                    // loop go back to the T4 call.
                    if ((int)c.T8 < 0) break;
                }
            }
        }
        // Restores the caller's RA saved on entry, replacing the return addresses written for each
        // dispatched call.
        c.RA = mem.ReadU32(c.V1 + 904u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 904u, c.RA);
    }
}
