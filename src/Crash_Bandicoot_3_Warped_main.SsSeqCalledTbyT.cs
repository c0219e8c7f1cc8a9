/*
 * Walks a two-level table of fixed-size records and, for each record whose flag word has bits set,
 * makes the call that matches each bit. A guard word at the start blocks a second pass while one
 * is running. The outer loop runs over slots whose bit is set in a shared mask word. For each such
 * slot, the inner loop steps over a count of 176-byte records reached through a per-slot pointer.
 * Each callee gets the slot index in A0 and the record index in A1. When all slots are done, the
 * guard word is cleared again.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Works only through the shared CPU context and memory, not C# parameters or a return value.
    /// Every callee receives the same c and m and sees the registers set just before it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSeqCalledTbyT(CpuContext c, IMemory m)
    {
        // The body uses the concrete PSMemory type for every load and store. The cast throws if m
        // is some other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        uint T_00000000 = c.SP;
        uint T_00000001;
        // Reserves a 72-byte frame. RA, FP and S7 down to S0 are stored at offsets 68 down to 32
        // because the loops below overwrite all of them, and the epilogue must restore the
        // caller's values.
        c.SP = c.SP - 72u;
        // Each guarded PgxpCpu call mirrors the register operation just above it when CPU tracking
        // is on. Removing one only changes the tracking data, not the result.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, T_00000000);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the guard word, which is compared against 1 below.
        c.V0 = mem.ReadU32(c.V0 - 10268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10268u, c.V0);
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
        mem.WriteU32(c.SP + 64u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64u, c.FP);
        mem.WriteU32(c.SP + 60u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
        mem.WriteU32(c.SP + 56u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
        mem.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
        mem.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
        mem.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        mem.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        mem.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // If the guard already holds 1, everything down to the epilogue is skipped. Only the
        // register save and restore run, and the guard is left unchanged.
        if (c.V0 != c.V1)
        {
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Sets the guard to 1 before any callee runs. Any call made meanwhile that reaches
            // this function finds it set and returns without doing anything.
            mem.WriteU32(c.At - 10268u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 10268u, c.V1);
            // S7 is the outer slot index. It starts at 0 and is compared signed against the
            // halfword count re-read on each pass.
            c.S7 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            // RA is set to the call site's return address before each call, so a callee that reads
            // RA sees the value it expects.
            c.RA = 2147833244u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80057674(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The outer count is a sign-extended halfword. A value of zero or a negative value
            // skips both loops and goes straight to clearing the guard.
            c.V0 = ((uint)(short)mem.ReadU16((c.V0 - 8080u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8080u, c.V0);
            if ((int)(c.V0) > 0)
            {
                c.FP = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
                T_00000000 = c.FP;
                // FP points into a table of 4-byte entries, one per slot. It moves forward 4 bytes
                // per slot, so for S7 = 2 it sits 8 bytes past the table start.
                c.FP = c.FP - 10256u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)(-10256), c.FP, T_00000000);
                while (true)
                {
                    // Interrupts are polled once per outer pass, and again per inner pass below,
                    // so pending interrupts can run while these loops are going.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The mask word is re-read every pass, so changes made by callees or
                    // interrupts take effect for later slots.
                    c.V1 = mem.ReadU32(c.V1 - 10264u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10264u, c.V1);
                    T_00000000 = c.S7;
                    T_00000001 = c.V0;
                    // Builds the single-bit mask for this slot. For S7 = 2 the shift gives 4, so
                    // the slot is processed only if bit 2 of the mask word is set. The shift
                    // amount is masked to 0..31.
                    c.V0 = T_00000001 << ((int)T_00000000 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)T_00000000 & 31, c.V0, T_00000001);
                    T_00000000 = c.V1;
                    T_00000001 = c.V0;
                    c.V1 = T_00000000 & T_00000001;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, T_00000000, T_00000001);
                    if (c.V1 != 0u)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The inner record count is also a signed halfword. Zero or a negative
                        // value processes no records for this slot.
                        c.V0 = ((uint)(short)mem.ReadU16((c.V0 - 8078u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8078u, c.V0);
                        c.S6 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                        if ((int)(c.V0) > 0)
                        {
                            // S2 holds the address of this slot's table entry. The entry is a
                            // pointer, and it is re-read before every flag check rather than
                            // cached.
                            c.S2 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 30, c.S2);
                            T_00000000 = c.S7;
                            // S5 keeps the slot index in its upper 16 bits. Later, A0 is set to S5
                            // shifted right arithmetically by 16, which is the index sign-extended
                            // from 16 bits.
                            c.S5 = c.S7 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 23, 16, c.S5, T_00000000);
                            T_00000000 = c.S5;
                            // S4 is the same sign-extended 16-bit slot index, used as A0 for the
                            // calls in the bit-0 block. For S7 = 2 it is 2.
                            c.S4 = ((uint)(((int)c.S5) >> 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 21, 16, c.S4, T_00000000);
                            // S3 counts records in its upper half: it gains 65536 per record, so
                            // S3 >> 16 is the record index. S0 is the byte offset of the record,
                            // gaining 176 per record.
                            c.S3 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                // The flag word sits 152 bytes into each record. For record 3 its
                                // address is the slot pointer + 3*176 + 152 = the slot pointer +
                                // 680.
                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                T_00000000 = c.S0;
                                T_00000001 = c.V0;
                                c.V0 = T_00000000 + T_00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                c.V0 = mem.ReadU32((c.V0 + 152u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                T_00000000 = c.V0;
                                c.V0 = c.V0 & 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, T_00000000);
                                c.A0 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                // Bit 0 gates the whole first group. The checks for bits 16, 32,
                                // 64 and 128 happen only when bit 0 is set.
                                if (c.V0 != 0u)
                                {
                                    T_00000000 = c.S3;
                                    // S1 holds the record index (S3 >> 16). It stays live across
                                    // the calls in this group, and each call receives it in A1.
                                    c.S1 = ((uint)(((int)c.S3) >> 16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 19, 16, c.S1, T_00000000);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 2147833384u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // A0 was already set to S4 before the branch. The same setup
                                    // is repeated before each later call, because the callee may
                                    // change argument registers.
                                    func_80055F2C(c, m);

                                    // The flag word is loaded again after each call instead of
                                    // reusing the earlier value, so a callee that changes the
                                    // flags affects the checks that follow.
                                    c.V0 = mem.ReadU32(c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                    T_00000000 = c.S0;
                                    T_00000001 = c.V0;
                                    c.V0 = T_00000000 + T_00000001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                    c.V0 = mem.ReadU32((c.V0 + 152u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                    T_00000000 = c.V0;
                                    c.V0 = c.V0 & 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, T_00000000);
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    // Bit 16 selects func_800557C4, bit 32 selects func_80055AE4,
                                    // and bits 64 and 128 each select _SsSndTempo. They are tested
                                    // in that order, and all of them use the same slot and record
                                    // arguments.
                                    if (c.V0 != 0u)
                                    {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.RA = 2147833424u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_800557C4(c, m);
                                    }

                                    c.V0 = mem.ReadU32(c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                    T_00000000 = c.S0;
                                    T_00000001 = c.V0;
                                    c.V0 = T_00000000 + T_00000001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                    c.V0 = mem.ReadU32((c.V0 + 152u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                    T_00000000 = c.V0;
                                    c.V0 = c.V0 & 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, T_00000000);
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    if (c.V0 != 0u)
                                    {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.RA = 2147833464u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80055AE4(c, m);
                                    }

                                    c.V0 = mem.ReadU32(c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                    T_00000000 = c.S0;
                                    T_00000001 = c.V0;
                                    c.V0 = T_00000000 + T_00000001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                    c.V0 = mem.ReadU32((c.V0 + 152u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                    T_00000000 = c.V0;
                                    c.V0 = c.V0 & 64u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)64, c.V0, T_00000000);
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    if (c.V0 != 0u)
                                    {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.RA = 2147833504u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        _SsSndTempo(c, m);
                                    }

                                    c.V0 = mem.ReadU32(c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                    T_00000000 = c.S0;
                                    T_00000001 = c.V0;
                                    c.V0 = T_00000000 + T_00000001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                    c.V0 = mem.ReadU32((c.V0 + 152u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                    T_00000000 = c.V0;
                                    c.V0 = c.V0 & 128u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, T_00000000);
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    if (c.V0 != 0u)
                                    {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.RA = 2147833544u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        _SsSndTempo(c, m);
                                    }
                                }

                                // Bits 2, 8 and 4 are checked for every record, whether or not bit
                                // 0 is set. Each of these checks recomputes A0 from S5 and A1 from
                                // S3.
                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                T_00000000 = c.S0;
                                T_00000001 = c.V0;
                                c.V0 = T_00000000 + T_00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                c.V0 = mem.ReadU32((c.V0 + 152u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                T_00000000 = c.V0;
                                c.V0 = c.V0 & 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, T_00000000);
                                T_00000000 = c.S5;
                                c.A0 = ((uint)(((int)c.S5) >> 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 21, 16, c.A0, T_00000000);
                                if (c.V0 != 0u)
                                {
                                    T_00000000 = c.S3;
                                    c.A1 = ((uint)(((int)c.S3) >> 16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 19, 16, c.A1, T_00000000);
                                    c.RA = 2147833584u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Runs only when bit 2 of the freshly loaded flag word is set.
                                    // It receives the slot index in A0 and the record index in A1.
                                    _SsSndPause(c, m);
                                }

                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                T_00000000 = c.S0;
                                T_00000001 = c.V0;
                                c.V0 = T_00000000 + T_00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                c.V0 = mem.ReadU32((c.V0 + 152u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                T_00000000 = c.V0;
                                c.V0 = c.V0 & 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, T_00000000);
                                T_00000000 = c.S5;
                                c.A0 = ((uint)(((int)c.S5) >> 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 21, 16, c.A0, T_00000000);
                                if (c.V0 != 0u)
                                {
                                    T_00000000 = c.S3;
                                    c.A1 = ((uint)(((int)c.S3) >> 16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 19, 16, c.A1, T_00000000);
                                    c.RA = 2147833624u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Runs only when bit 8 is set, checked after any pause call
                                    // has returned and the flags have been loaded again.
                                    _SsSndReplay(c, m);
                                }

                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                T_00000000 = c.S0;
                                T_00000001 = c.V0;
                                c.V0 = T_00000000 + T_00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                c.V0 = mem.ReadU32((c.V0 + 152u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 152u, c.V0);
                                T_00000000 = c.V0;
                                c.V0 = c.V0 & 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, T_00000000);
                                T_00000000 = c.S5;
                                c.A0 = ((uint)(((int)c.S5) >> 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 21, 16, c.A0, T_00000000);
                                if (c.V0 != 0u)
                                {
                                    T_00000000 = c.S3;
                                    c.A1 = ((uint)(((int)c.S3) >> 16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 19, 16, c.A1, T_00000000);
                                    c.RA = 2147833664u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Bit 4 is tested last. After this call, the record's whole
                                    // flag word is zeroed, which also clears any other bits still
                                    // set.
                                    func_800567A4(c, m);
                                    c.V0 = mem.ReadU32(c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                    T_00000000 = c.S0;
                                    T_00000001 = c.V0;
                                    c.V0 = T_00000000 + T_00000001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, T_00000000, T_00000001);
                                    // Writes zero through the recomputed record address, so the
                                    // record is not processed again on a later pass unless
                                    // something sets its flags again.
                                    mem.WriteU32((c.V0 + 152u), 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 152u, 0u);
                                }

                                c.V0 = 65536u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                T_00000000 = c.S3;
                                T_00000001 = c.V0;
                                // Moves on to the next record index in the upper half of S3. For
                                // example, 0x20000 becomes 0x30000, which gives index 3.
                                c.S3 = T_00000000 + T_00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, T_00000000, T_00000001);
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // The inner count is re-read after all calls for the record, so
                                // the loop bound follows any change a callee made to that
                                // halfword.
                                c.V0 = ((uint)(short)mem.ReadU16((c.V0 - 8078u)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8078u, c.V0);
                                T_00000000 = c.S6;
                                c.S6 = c.S6 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)1, c.S6, T_00000000);
                                T_00000000 = c.S6;
                                T_00000001 = c.V0;
                                // Signed comparison of the next index against the count. With a
                                // count of 2, records 0 and 1 are processed and the loop stops
                                // once S6 reaches 2.
                                c.V0 = ((int)T_00000000 < (int)T_00000001) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 2, c.V0, T_00000000, T_00000001);
                                if (c.V0 == 0u) break;
                                T_00000000 = c.S0;
                                // Steps the byte offset to the next 176-byte record. This happens
                                // only when the loop continues.
                                c.S0 = c.S0 + 176u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)176, c.S0, T_00000000);
                            }
                            T_00000000 = c.S0;
                            c.S0 = c.S0 + 176u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)176, c.S0, T_00000000);
                        }
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The outer count is also re-read each pass, so a change made during this
                    // slot's calls moves the outer bound as well.
                    c.V0 = ((uint)(short)mem.ReadU16((c.V0 - 8080u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 8080u, c.V0);
                    T_00000000 = c.S7;
                    c.S7 = c.S7 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, T_00000000);
                    T_00000000 = c.S7;
                    T_00000001 = c.V0;
                    c.V0 = ((int)T_00000000 < (int)T_00000001) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 2, c.V0, T_00000000, T_00000001);
                    if (c.V0 == 0u) break;
                    T_00000000 = c.FP;
                    // Advances to the next 4-byte slot entry, in step with S7.
                    c.FP = c.FP + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)4, c.FP, T_00000000);
                }
                T_00000000 = c.FP;
                c.FP = c.FP + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)4, c.FP, T_00000000);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Clears the guard only on this path, after all slots are done. From then on, a later
            // call goes through the loops again.
            mem.WriteU32(c.At - 10268u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10268u, 0u);
        }
        // Restores RA, FP and S7 to S0 from the frame saved on entry. Both the skipped path and
        // the full path pass through here.
        c.RA = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
        c.FP = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        T_00000000 = c.SP;
        // Releases the 72-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, T_00000000);
    }
}
