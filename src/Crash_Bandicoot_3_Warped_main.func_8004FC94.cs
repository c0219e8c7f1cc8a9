/*
 * Copies a caller-supplied buffer of 16-bit values into one halfword slot of a memory block, in
 * chunks of at most 64 bytes, then clears two control bits and waits for the block's status to
 * settle. The block's base pointer is read from a fixed RAM word. A0 is the source address and A1
 * the byte count. The low 11 bits of the status halfword at base+430 are captured first and must
 * reappear at the end. For each chunk the routine writes the data, sets a mode bit at base+426,
 * waits for status bit 1024 to clear, and calls _spu_Fw1ts_main between steps. Both waits give up
 * after 3840 re-reads, call func_80048110 with two fixed addresses, and then carry on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004FC94(CpuContext c, IMemory m)
        {
            // All loads and stores go through the PlayStation memory view. Offsets are added to
            // base addresses with unsigned wraparound, so 2147876864u - 324u addresses the word
            // just below that base.
            var mm = (PSMemory)m;
            // Load the block's base pointer (call it P) from the fixed word. The routine reloads
            // it before each later use rather than keeping it in a saved register.
            c.V0 = 2147876864u;
            // Each Pgxp line passes the just-executed operation's register numbers, address and
            // result to the tracker, so it must stay directly after the operation it mirrors.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mm.ReadU32(c.V0 - 324u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324u, c.V0); }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // This halfword from another fixed location is written into P+422 below, once before
            // any data is sent.
            c.V1 = mm.ReadU16(c.V1 - 300u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 300u, c.V1); }
            var oldSP = c.SP;
            // Open a 40-byte frame; S0–S3 and RA are saved at offsets 16–32 and restored in the
            // same slots before return.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, oldSP); }
            mm.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // S1 holds the remaining byte count and S2 the advancing source pointer for the rest
            // of the routine; both are callee-saved, so they survive the calls below.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mm.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            mm.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            mm.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            mm.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.A1 = mm.ReadU16(c.V0 + 430u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + 430u, c.A1); }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            mm.WriteU16(c.V0 + 422u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 422u, c.V1); }
            var oldA1 = c.A1;
            // Keep the low 11 bits of the status halfword read before anything is changed; the
            // final wait compares the live status against this value.
            c.S3 = c.A1 & 2047u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(19, 5, 2047, c.S3, oldA1); }
            // RA is set before each call to an address inside this routine, as a MIPS jal would.
            c.RA = 2147810516u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_Fw1ts_main(c, m);
            // A zero byte count skips the whole transfer but still reaches the closing bit clear
            // and the status wait.
            if (c.S1 == 0u)
            {
                var oldS1 = c.S1;
                c.V0 = ((uint)c.S1 < (uint)65u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 17, 65, c.V0, oldS1); }
            }
            else
            {
                var oldS11 = c.S1;
                c.V0 = ((uint)c.S1 < (uint)65u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 17, 65, c.V0, oldS11); }
                // Each pass sends one chunk. V0 on entry is the flag "remaining < 65", computed
                // just before the loop and again at its bottom.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The chunk size S0 is 64 when 65 or more bytes remain, otherwise all
                    // remaining bytes. For example, 150 bytes gives chunks of 64, 64 and 22.
                    if (c.V0 == 0u)
                    {
                        c.S0 = 64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                    }
                    else
                    {
                        c.S0 = 64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                        c.S0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 17, c.S0); }
                    }
                    // Signed test. A chunk size of zero or one with the top bit set skips the copy
                    // but is still subtracted from S1.
                    if ((int)c.S0 <= 0)
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.A0 = mm.ReadU32(c.A0 - 324u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 324u, c.A0); }
                        // Copies one halfword per pass while the byte counter V1 stays below S0,
                        // so an odd size rounds up. A size of 5 copies three halfwords, at V1 = 0,
                        // 2 and 4.
                        do
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mm.ReadU16(c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2, c.V0); }
                            var oldS2 = c.S2;
                            c.S2 = c.S2 + 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 2, c.S2, oldS2); }
                            var oldV1 = c.V1;
                            c.V1 = c.V1 + 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 2, c.V1, oldV1); }
                            // Every halfword of the chunk goes to the same slot, P+424. The source
                            // pointer advances, but the destination does not.
                            mm.WriteU16(c.A0 + 424u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 424u, c.V0); }
                            var oldV10 = c.V1;
                            var oldS0 = c.S0;
                            c.V0 = ((int)oldV10 < (int)oldS0) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, oldV10, oldS0); }
                        } while (c.V0 != 0u);
                    }
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = mm.ReadU32(c.V1 - 324u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 324u, c.V1); }
                    c.A0 = mm.ReadU16(c.V1 + 426u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 426u, c.A0); }
                    var oldA04 = c.A0;
                    // 65487 clears bits 4 and 5 (0x30), and the OR sets bit 4 alone, so the
                    // two-bit field at base+426 becomes 1 after each chunk is written.
                    c.V0 = c.A0 & 65487u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65487, c.V0, oldA04); }
                    var oldV02 = c.V0;
                    c.V0 = c.V0 | 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 16, c.V0, oldV02); }
                    mm.WriteU16(c.V1 + 426u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 426u, c.V0); }
                    c.RA = 2147810616u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    _spu_Fw1ts_main(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = mm.ReadU32(c.V0 - 324u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324u, c.V0); }
                    c.V0 = mm.ReadU16(c.V0 + 430u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 430u, c.V0); }
                    var oldV03 = c.V0;
                    // Bit 1024 of the status halfword is polled until clear. If it is already
                    // clear, no wait happens.
                    c.V0 = c.V0 & 1024u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1024, c.V0, oldV03); }
                    if (c.V0 == 0u)
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                        var oldV12 = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV12); }
                        // Records whether the wait ended by exhausting its count, so that the
                        // trailing counter increment applies only to a normal exit.
                        var busyTimedOut = false;
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            var oldV13 = c.V1;
                            // The counter starts at 1 and grows by one per re-read, so up to 3840
                            // re-reads happen. When the counter reaches 3841, the timeout branch
                            // runs.
                            c.V0 = ((uint)c.V1 < (uint)3841u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 3841, c.V0, oldV13); }
                            if (c.V0 == 0u)
                            {
                                // A0 and A1 are two fixed addresses passed to func_80048110. This
                                // wait's second argument (offset 3864) differs from the final
                                // wait's (3884).
                                c.A0 = 2147549184u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                var oldA05 = c.A0;
                                c.A0 = c.A0 + 3832u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 3832, c.A0, oldA05); }
                                c.A1 = 2147549184u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                                var oldA15 = c.A1;
                                c.A1 = c.A1 + 3864u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 3864, c.A1, oldA15); }
                                c.RA = 2147810684u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // After this call the loop exits and the transfer continues as
                                // though the bit had cleared.
                                func_80048110(c, m);
                                busyTimedOut = true;
                                break;
                            }
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = mm.ReadU32(c.V0 - 324u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324u, c.V0); }
                            c.V0 = mm.ReadU16(c.V0 + 430u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 430u, c.V0); }
                            var oldV04 = c.V0;
                            c.V0 = c.V0 & 1024u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1024, c.V0, oldV04); }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            var oldV14 = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV14); }
                        }
                        if (!busyTimedOut)
                        {
                            var oldV16 = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV16); }
                        }
                    }
                    var oldS16 = c.S1;
                    var oldS00 = c.S0;
                    // Deduct the chunk just sent. Because the last chunk equals the remainder, S1
                    // reaches exactly zero for any positive count.
                    c.S1 = oldS16 - oldS00;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 17, 16, c.S1, oldS16, oldS00); }
                    c.RA = 2147810732u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // _spu_Fw1ts_main is called twice in a row after every chunk, before the loop
                    // checks whether more bytes remain.
                    _spu_Fw1ts_main(c, m);
                    c.RA = 2147810740u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    _spu_Fw1ts_main(c, m);
                    if (c.S1 == 0u)
                    {
                        break;
                    }
                    var oldS17 = c.S1;
                    // Recompute the "remaining < 65" flag that the top of the loop uses to pick
                    // the next chunk size.
                    c.V0 = ((uint)c.S1 < (uint)65u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 17, 65, c.V0, oldS17); }
                }
                // This flag is not read again before the status wait reuses V0.
                var oldS18 = c.S1;
                c.V0 = ((uint)c.S1 < (uint)65u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 17, 65, c.V0, oldS18); }
            }
            // After the transfer, clear the field at base+426 that each chunk set, leaving its
            // other bits as read.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mm.ReadU32(c.V0 - 324u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324u, c.V0); }
            c.A0 = mm.ReadU16(c.V0 + 426u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 426u, c.A0); }
            var oldS35 = c.S3;
            // S3 already fits in 11 bits, so this mask only zero-extends it into A1 for the
            // comparison below.
            c.A1 = c.S3 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 19, 65535, c.A1, oldS35); }
            var oldA06 = c.A0;
            c.V1 = c.A0 & 65487u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 65487, c.V1, oldA06); }
            mm.WriteU16(c.V0 + 426u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 426u, c.V1); }
            // V0 still holds P here, so this reads the status halfword at P+430 before V0 is
            // overwritten with it.
            c.V0 = mm.ReadU16(c.V0 + 430u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 430u, c.V0); }
            var oldV06 = c.V0;
            c.V0 = c.V0 & 2047u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2047, c.V0, oldV06); }
            // If the low 11 status bits already equal the value captured on entry, no waiting is
            // needed.
            if (c.V0 == c.A1)
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            }
            else
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                var oldV17 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV17); }
                var modeTimedOut = false;
                // Same bounded wait as the per-chunk one: up to 3840 re-reads of base+430 until
                // its low 11 bits match the captured value.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    var oldV18 = c.V1;
                    c.V0 = ((uint)c.V1 < (uint)3841u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 3841, c.V0, oldV18); }
                    if (c.V0 == 0u)
                    {
                        c.A0 = 2147549184u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        var oldA07 = c.A0;
                        c.A0 = c.A0 + 3832u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 3832, c.A0, oldA07); }
                        c.A1 = 2147549184u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        var oldA16 = c.A1;
                        // On timeout the error call gets the same first address as before and this
                        // wait's own second address, then the routine returns normally.
                        c.A1 = c.A1 + 3884u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 3884, c.A1, oldA16); }
                        c.RA = 2147810832u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80048110(c, m);
                        modeTimedOut = true;
                        break;
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = mm.ReadU32(c.V0 - 324u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324u, c.V0); }
                    c.V0 = mm.ReadU16(c.V0 + 430u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 430u, c.V0); }
                    var oldV07 = c.V0;
                    c.V0 = c.V0 & 2047u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2047, c.V0, oldV07); }
                    if (c.V0 == c.A1)
                    {
                        break;
                    }
                    var oldV19 = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV19); }
                }
                // The extra increment is left only in V1, which the caller's view of the routine
                // does not rely on through the frame restore below.
                if (!modeTimedOut)
                {
                    var oldV110 = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, oldV110); }
                }
            }
            // Restore RA and S0–S3 from the frame slots written in the prologue, then release the
            // 40 bytes, so the caller sees its saved registers unchanged.
            c.RA = mm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = mm.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = mm.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mm.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mm.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var oldSP1 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, oldSP1); }
        }
    }
}
