/*
 * Applies one control step to a record picked by two arguments. The low 16 bits of A0 and A1,
 * sign-extended, select a 176-byte record through a word table, and SsUtGetProgAtr fills a stack
 * buffer at SP+56 whose first byte later serves as a count. Flag bytes in the record then choose
 * at most one action: latching A2 into the record, running SsUtGetVagAtr and SsUtSetVagAtr over
 * count entries, or calling through a function table once or count times. Every path ends with
 * exactly one _SsReadDeltaValue call, whose V0 result is stored at record offset 144 and is still
 * in V0 on return. Ten saved registers are spilled to a 216-byte frame and reloaded before SP is
 * restored.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments arrive in c.A0 (first index), c.A1 (second index) and c.A2 (a value whose low byte
    /// is used). Results go to memory, and the last _SsReadDeltaValue result is left in c.V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SsContDataEntry(CpuContext c, IMemory m)
    {
        // ReadWordLeft/ReadWordRight and the byte and halfword accessors used below come from
        // PSMemory, so m must be that type or this cast throws InvalidCastException.
        var mem = (PSMemory)m;
        // sp0 keeps the pre-adjust SP only so the tracking call can see the source value; the
        // frame is 216 bytes and is popped by the matching add at the end.
        var sp0 = c.SP;
        c.SP = c.SP - 216;
        // Each tracking call mirrors the register or memory effect of the line above it when
        // Pgxp.CpuTracking is on. Byte loads below use Invalidate because their results carry no
        // tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -216, c.SP, sp0);
        // A3 and T0 take copies of the first two arguments because A0 and A1 are overwritten with
        // call arguments before the indices are needed again.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        c.T0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            // Callee-saved registers are spilled between computing steps; each one is stored
            // before it is first overwritten, and the same ten slots are reloaded at the end.
            mem.WriteU32(c.SP + 192, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 192, c.S4);
        // S4 holds the third argument for the whole method; only its low byte, or its low 7 bits,
        // is ever written out.
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        var a182 = c.SP;
        // A2 becomes the output pointer for SsUtGetProgAtr. The byte at SP+56 that it fills is
        // read later as the loop count for both loops.
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, a182);
        var a183 = c.A3;
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword. For
        // example, A0 = 0x0001FFFE gives V0 = 0xFFFE0000 and S3 = -2.
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, a183);
            mem.WriteU32(c.SP + 188, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 188, c.S3);
        var a185 = c.V0;
        c.S3 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 16, c.S3, a185);
        var a187 = c.S3;
        // S3 * 4 turns the first index into a byte offset into a table of 32-bit words.
        c.V1 = c.S3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, a187);
        var a189 = c.T0;
        c.V0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, a189);
            mem.WriteU32(c.SP + 180, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 180, c.S1);
        var a192 = c.V0;
        // S1 is the sign-extended second index, produced the same way as S3.
        c.S1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, a192);
        var a194 = c.S1;
        // The next four steps compute S1 * 176 without a multiply: 2*S1 + S1 = 3*S1, times 4 =
        // 12*S1, minus S1 = 11*S1, times 16 = 176*S1. For example, S1 = 2 gives 352.
        c.V0 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, a194);
        var a196 = c.V0;
        var a197 = c.S1;
        c.V0 = a196 + a197;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, a196, a197);
        var a200 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a200);
        var a202 = c.V0;
        var a203 = c.S1;
        c.V0 = a202 - a203;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, a202, a203);
        var a205 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, a205);
            // RA and FP are saved too, since both are reassigned below: RA before each call and FP
            // to hold the second argument.
            mem.WriteU32(c.SP + 212, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 212, c.RA);
            mem.WriteU32(c.SP + 208, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 208, c.FP);
            mem.WriteU32(c.SP + 204, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 204, c.S7);
            mem.WriteU32(c.SP + 200, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 200, c.S6);
            mem.WriteU32(c.SP + 196, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 196, c.S5);
            mem.WriteU32(c.SP + 184, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 184, c.S2);
            mem.WriteU32(c.SP + 176, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 176, c.S0);
        // At plus the word offset from S3 addresses one entry of a word table. The load subtracts
        // 10256 from that sum, and the word it reads is the base of an array of 176-byte records.
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var a230 = c.At;
        var a231 = c.V1;
        c.At = a230 + a231;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, a230, a231);
        c.V1 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256, c.V1);
        // S7 keeps the raw first argument across calls. Its sign-extended low half is rebuilt from
        // it for _SsReadDeltaValue.
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        var a233 = c.V1;
        var a234 = c.V0;
        // S0 is the chosen record address and stays fixed until the epilogue. For example, first
        // index 1 and second index 2 give the table word at offset 4 plus 352.
        c.S0 = a233 + a234;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, a233, a234);
        // The byte at +23 is an offset into a byte array that starts at record +55. The byte at S0
        // + S2 + 55 and the byte at +38 form the first two arguments of every attribute call and
        // table call below.
        c.S2 = mem.ReadU8(c.S0 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        c.A0 = mem.ReadU8(c.S0 + 38);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        var a237 = c.S2;
        var a238 = c.S0;
        c.V0 = a237 + a238;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, a237, a238);
        c.A1 = mem.ReadU8(c.V0 + 55);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // FP keeps the raw second argument so A1 can be rebuilt after the calls that overwrite it.
        c.FP = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 8, c.FP);
        // RA is given the return-address value this call site expects. The C# call returns here in
        // any case, and the caller's RA comes back from the frame at the end.
        c.RA = 2147825820;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SsUtGetProgAtr(A0 = byte +38, A1 = indexed byte, A2 = SP+56) fills the stack buffer
        // whose first byte is the count.
        Crash_Bandicoot_3_Warped_main.SsUtGetProgAtr(c, m);
        // Record byte +28 equal to 1 selects the latch path. Any other value goes straight to the
        // flag checks at +30 and +31.
        c.V1 = mem.ReadU8(c.S0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var programSet = false;
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU8(c.S0 + 21);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // With +21 already nonzero the latch is skipped; A0 is set, but the flag checks that
            // follow still run and overwrite the argument registers before any call.
            if (c.V0 != 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                // A0 and A1 are set to the two sign-extended indices here because this path skips
                // to the final _SsReadDeltaValue call without recomputing them.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This is a one-shot latch: the low byte of the third argument goes to +29, +28 is
                // cleared and +21 is set to 1. A later call on the same record therefore no longer
                // matches +28 == 1.
                mem.WriteU8(c.S0 + 29, (byte)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, (uint)c.S4);
                mem.WriteU8(c.S0 + 28, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, 0);
                mem.WriteU8(c.S0 + 21, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 21, c.V0);
                programSet = true;
            }
        }
        // deltaRead records whether a branch has already called _SsReadDeltaValue, so the final
        // call runs only on paths that have not.
        var deltaRead = false;
        if (!programSet)
        {
            // Flag +30 equal to 2 is tested before +31. If both equal 2, only +30 is handled and
            // cleared here, and +31 stays set for a later call.
            c.V0 = mem.ReadU8(c.S0 + 30);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                c.V0 = mem.ReadU8(c.S0 + 25);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A nonzero byte at +25 skips the per-entry loop; the path still reads the delta
                // value and clears +30.
                if (c.V0 != 0)
                {
                    var a391 = c.S7;
                    c.A0 = c.S7 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a391);
                }
                else
                {
                    var a393 = c.S7;
                    c.A0 = c.S7 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a393);
                    // The count is an unsigned byte, so the <= 0 test is true only for 0, and then
                    // no attribute calls are made.
                    c.V0 = mem.ReadU8(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if ((int)c.V0 <= 0)
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    }
                    else
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        var a397 = c.S2;
                        var a398 = c.S0;
                        // S6 = record + byte +23, so S6 + 55 is the same indexed byte used before
                        // the first call.
                        c.S6 = a397 + a398;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 18, 16, c.S6, a397, a398);
                        var a399 = c.S4;
                        // S3 is reused here because the first index is rebuilt from S7 later. The
                        // next steps compute S5 = 25 * (S4 & 0xff): 3x, times 8 = 24x, plus x. For
                        // example, S4 = 0x40 gives S5 = 1600.
                        c.S3 = c.S4 & 0xff;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 20, (ushort)255, c.S3, a399);
                        var a401 = c.S3;
                        c.V0 = c.S3 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, a401);
                        var a403 = c.V0;
                        var a404 = c.S3;
                        c.V0 = a403 + a404;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, a403, a404);
                        var a407 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, a407);
                        var a409 = c.V0;
                        var a410 = c.S3;
                        c.S5 = a409 + a410;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 19, c.S5, a409, a410);
                        var a412 = c.S5;
                        // T1 = S5 * 256, for example 1600 gives 409600, and it is kept in the
                        // frame slot at SP+104.
                        c.T1 = c.S5 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 21, 8, c.T1, a412);
                        mem.WriteU32(c.SP + 104, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 104, c.T1);
                        // S2 counts entries in its upper halfword: it starts at 0 and grows by
                        // 0x10000 per pass, so S2 >> 16 is the entry index 0, 1, 2 and so on.
                        c.S2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        while (true)
                        {
                            // Pending interrupts are polled at the top of each pass so a long loop
                            // does not hold them off.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            var a413 = c.S2;
                            // A2 is the current entry index. Each mode branch below sets it again
                            // from S2, so SsUtSetVagAtr receives the same index.
                            c.A2 = (uint)((int)c.S2 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a413);
                            c.A0 = mem.ReadU8(c.S0 + 38);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.A1 = mem.ReadU8(c.S6 + 55);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            var a416 = c.SP;
                            // SsUtGetVagAtr writes the entry's attribute block at SP+72. The same
                            // block is then edited and passed to SsUtSetVagAtr.
                            c.A3 = c.SP + 72;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 72, c.A3, a416);
                            c.RA = 2147825980;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Crash_Bandicoot_3_Warped_main.SsUtGetVagAtr(c, m);
                            // The mode byte at record +24 chooses how the block is edited before
                            // it is written back.
                            c.V1 = mem.ReadU8(c.S0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                var a418 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, a418);
                                var a470 = c.S4;
                                // The subtract, mask and unsigned compare test whether the low
                                // byte of S4 lies in 65..127. For example, 100 gives 35 < 63,
                                // which is true; 64 wraps to 255 and 128 gives 63, and both are
                                // false.
                                c.V0 = c.S4 - 65;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, (short)(-65), c.V0, a470);
                                var a471 = c.V0;
                                c.V0 = c.V0 & 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, a471);
                                var a472 = c.V0;
                                c.V0 = (uint)(c.V0 < 63 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)63, c.V0, a472);
                                if (c.V0 == 0)
                                {
                                    var a473 = c.S5;
                                    c.V0 = c.S5 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, a473);
                                    c.V1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                }
                                else
                                {
                                    var a474 = c.S5;
                                    c.V0 = c.S5 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, a474);
                                    if ((int)c.V0 >= 0)
                                    {
                                        var a475 = c.V0;
                                        c.V1 = c.V0 & 0xe000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)57344, c.V1, a475);
                                    }
                                    else
                                    {
                                        var a476 = c.V0;
                                        c.V1 = c.V0 & 0xe000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)57344, c.V1, a476);
                                        var a477 = c.V0;
                                        c.V0 = c.V0 + 8191;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(8191), c.V0, a477);
                                        var a478 = c.V0;
                                        c.V1 = c.V0 & 0xe000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)57344, c.V1, a478);
                                    }
                                }
                                c.V0 = mem.ReadU8(c.SP + 77);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                mem.WriteU8(c.SP + 77, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77, c.V0);
                                var a479 = c.S2;
                                c.A2 = (uint)((int)c.S2 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a479);
                            }
                            else
                            {
                                var a419 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, a419);
                                if (c.V0 != 0)
                                {
                                    if (c.V1 == 0)
                                    {
                                        // In mode 0, the low 7 bits of the third argument go into
                                        // bytes 12 and 13 of the attribute block (SP+84 and
                                        // SP+85). For example, S4 = 0xC8 writes 0x48 to both.
                                        var a421 = c.S4;
                                        c.V0 = c.S4 & 0x7f;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)127, c.V0, a421);
                                        mem.WriteU8(c.SP + 85, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85, (uint)c.V0);
                                        mem.WriteU8(c.SP + 84, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84, (uint)c.V0);
                                        var a480 = c.S2;
                                        c.A2 = (uint)((int)c.S2 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a480);
                                    }
                                    else
                                    {
                                        var a423 = c.S4;
                                        c.V0 = c.S4 & 0x7f;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)127, c.V0, a423);
                                        var a425 = c.S2;
                                        c.A2 = (uint)((int)c.S2 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a425);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        var a429 = c.S2;
                                        c.A2 = (uint)((int)c.S2 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a429);
                                        c.V0 = mem.ReadU8(c.SP + 76);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        mem.WriteU8(c.SP + 76, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.V0);
                                        var a481 = c.S2;
                                        c.A2 = (uint)((int)c.S2 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a481);
                                    }
                                    else
                                    {
                                        var a431 = c.S2;
                                        c.A2 = (uint)((int)c.S2 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, a431);
                                    }
                                }
                            }
                            var a433 = c.SP;
                            // A3, A0 and A1 are reloaded because SsUtGetVagAtr may have changed
                            // them. A2 still holds the index set in the branch above.
                            c.A3 = c.SP + 72;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 72, c.A3, a433);
                            c.A0 = mem.ReadU8(c.S0 + 38);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.A1 = mem.ReadU8(c.S6 + 55);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            var a435 = c.S1;
                            // S1 counts the finished entries and is incremented before the call,
                            // so after the last pass it equals the count.
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(1), c.S1, a435);
                            c.RA = 2147826144;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // SsUtSetVagAtr(A0, A1, index, SP+72) writes the edited block back for
                            // this entry.
                            Crash_Bandicoot_3_Warped_main.SsUtSetVagAtr(c, m);
                            c.V1 = 0x10000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // The count is read again from SP+56 on every pass. For example, a
                            // count of 3 runs indices 0, 1 and 2, and the loop exits when S1
                            // reaches 3.
                            c.V0 = mem.ReadU8(c.SP + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            var a437 = c.S1;
                            var a438 = c.V0;
                            c.V0 = (uint)((int)a437 < (int)a438 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, a437, a438);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            var a439 = c.S2;
                            var a440 = c.V1;
                            // Advancing S2 by 0x10000 moves the index in its upper halfword on by
                            // one for the next pass.
                            c.S2 = a439 + a440;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 3, c.S2, a439, a440);
                        }
                        var a442 = c.S2;
                        var a443 = c.V1;
                        c.S2 = a442 + a443;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 3, c.S2, a442, a443);
                        var a445 = c.S7;
                        // A0 is rebuilt from S7 because S3 no longer holds the first index on this
                        // path.
                        c.A0 = c.S7 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a445);
                    }
                }
                var a447 = c.A0;
                // A0 and A1 become the sign-extended first and second indices, the same values S3
                // and S1 held at entry, for _SsReadDeltaValue.
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, a447);
                var a448 = c.FP;
                c.A1 = c.FP << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 30, 16, c.A1, a448);
                var a450 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, a450);
                c.RA = 2147826188;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The delta value is read and stored at +144, and flag +30 is cleared, so this
                // action runs once per setting of the flag.
                Crash_Bandicoot_3_Warped_main._SsReadDeltaValue(c, m);
                mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                mem.WriteU8(c.S0 + 30, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 30, 0);
                deltaRead = true;
            }
            else
            {
                // V1 still holds 2 from the +30 test, so this compares flag +31 with 2.
                c.V0 = mem.ReadU8(c.S0 + 31);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.V1)
                {
                    // With neither flag equal to 2, only the index arguments are prepared, and the
                    // final block below makes the delta call.
                    var a451 = c.S7;
                    c.A0 = c.S7 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a451);
                    var a552 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, a552);
                    var a553 = c.FP;
                    c.A1 = c.FP << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 30, 16, c.A1, a553);
                    var a554 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, a554);
                }
                else
                {
                    var a453 = c.S7;
                    c.A0 = c.S7 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a453);
                    // Byte +27 picks between one table call, which receives that byte itself as
                    // A2, and a loop when it equals 16.
                    c.A2 = mem.ReadU8(c.S0 + 27);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A2 != c.V0)
                    {
                        var a455 = c.S2;
                        var a456 = c.S0;
                        c.V0 = a455 + a456;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, a455, a456);
                        // Byte +26 selects which function-table entry is called. The indexed byte
                        // and byte +38 again supply A0 and A1.
                        c.V1 = mem.ReadU8(c.S0 + 26);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A0 = mem.ReadU8(c.S0 + 38);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.A1 = mem.ReadU8(c.V0 + 55);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        var a482 = c.S4;
                        c.V0 = c.S4 & 0xff;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)255, c.V0, a482);
                        // The low byte of S4 and the table selector are placed in the outgoing
                        // stack slots SP+48 and SP+44, after the copied block.
                        mem.WriteU32(c.SP + 48, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                        mem.WriteU32(c.SP + 44, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 44, c.V1);
                        // The block at SP+72 is passed by value: its first two halfwords are
                        // packed into A3, and its remaining 28 bytes (SP+76..SP+103) are copied to
                        // SP+16..SP+43 below.
                        c.T3 = mem.ReadU16(c.SP + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP + 72, c.T3);
                        c.A3 = mem.ReadU16(c.SP + 74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 74, c.A3);
                        // Each left/right word pair moves one 4-byte word without requiring
                        // alignment: four words from SP+76 land at SP+16, and three from SP+92
                        // land at SP+32.
                        c.V0 = mem.ReadWordLeft(c.V0, c.SP + 79);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V0 = mem.ReadWordRight(c.V0, c.SP + 76);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.T0 = mem.ReadWordLeft(c.T0, c.SP + 83);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.SP + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T1 = mem.ReadWordLeft(c.T1, c.SP + 87);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T1 = mem.ReadWordRight(c.T1, c.SP + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T2 = mem.ReadWordLeft(c.T2, c.SP + 91);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        c.T2 = mem.ReadWordRight(c.T2, c.SP + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        mem.WriteWordLeft(c.SP + 19, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.V0);
                        mem.WriteWordRight(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
                        mem.WriteWordLeft(c.SP + 23, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T0);
                        mem.WriteWordRight(c.SP + 20, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T0);
                        mem.WriteWordLeft(c.SP + 27, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T1);
                        mem.WriteWordRight(c.SP + 24, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T1);
                        mem.WriteWordLeft(c.SP + 31, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T2);
                        mem.WriteWordRight(c.SP + 28, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T2);
                        c.V0 = mem.ReadWordLeft(c.V0, c.SP + 95);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V0 = mem.ReadWordRight(c.V0, c.SP + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.T0 = mem.ReadWordLeft(c.T0, c.SP + 99);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.SP + 96);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T1 = mem.ReadWordLeft(c.T1, c.SP + 103);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T1 = mem.ReadWordRight(c.T1, c.SP + 100);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        mem.WriteWordLeft(c.SP + 35, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.V0);
                        mem.WriteWordRight(c.SP + 32, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.V0);
                        mem.WriteWordLeft(c.SP + 39, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T0);
                        mem.WriteWordRight(c.SP + 36, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T0);
                        mem.WriteWordLeft(c.SP + 43, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T1);
                        mem.WriteWordRight(c.SP + 40, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T1);
                        var a551 = c.V1;
                        // The selector times 4 indexes a word table. Its address is the At
                        // constant plus that offset minus 10348, and the word read there is the
                        // function address passed to Dispatcher.Call.
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, a551);
                        c.At = 2147942400;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var a483 = c.At;
                        var a484 = c.V1;
                        c.At = a483 + a484;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, a483, a484);
                        c.V0 = mem.ReadU32(c.At - 10348);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At - 10348, c.V0);
                        var a485 = c.A3;
                        // The halfword at SP+74 goes into the upper half and SP+72 into the lower
                        // half. For example, 0x1234 and 0x5678 give A3 = 0x56781234. ReadU16
                        // zero-extends, so the OR does not mix the halves.
                        c.A3 = c.A3 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, a485);
                        var a486 = c.T3;
                        var a487 = c.A3;
                        c.A3 = a486 | a487;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 11, 7, c.A3, a486, a487);
                        c.RA = 2147826632;
                        // Control goes to whatever address the table holds, with A0..A3 and the
                        // stack slots from SP+16 up as its arguments.
                        Dispatcher.Call(c, m, c.V0);
                        var a488 = c.S7;
                        // A0 is rebuilt from S7 because the dispatched call may have changed the
                        // argument registers.
                        c.A0 = c.S7 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a488);
                    }
                    else
                    {
                        var a457 = c.S2;
                        var a458 = c.S0;
                        c.V0 = a457 + a458;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, a457, a458);
                        // The count byte again limits the loop, and a count of 0 makes no table
                        // calls.
                        c.V0 = mem.ReadU8(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 <= 0)
                        {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        }
                        else
                        {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            // S3 is reused to hold the function table's start (the At constant
                            // minus 10348), so each pass only adds selector * 4.
                            c.S3 = 2147942400;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                            var a461 = c.S3;
                            c.S3 = c.S3 - 10348;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-10348), c.S3, a461);
                            var a462 = c.S2;
                            var a463 = c.S0;
                            // S2 becomes record + byte +23, so S2 + 55 addresses the same indexed
                            // byte on every pass.
                            c.S2 = a462 + a463;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, a462, a463);
                            // On this path the index passed in A2 runs 0, 1, 2 and so on instead
                            // of the byte at +27.
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                // The selector at +26 and bytes +38 and the indexed byte are read
                                // again on each pass, and the block at SP+72 is recopied to the
                                // outgoing slots before every call.
                                c.V1 = mem.ReadU8(c.S0 + 26);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A0 = mem.ReadU8(c.S0 + 38);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                c.A1 = mem.ReadU8(c.S2 + 55);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                var a469 = c.S4;
                                c.V0 = c.S4 & 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)255, c.V0, a469);
                                mem.WriteU32(c.SP + 48, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                mem.WriteU32(c.SP + 44, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 44, c.V1);
                                c.T3 = mem.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP + 72, c.T3);
                                c.A3 = mem.ReadU16(c.SP + 74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 74, c.A3);
                                c.V0 = mem.ReadWordLeft(c.V0, c.SP + 79);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V0 = mem.ReadWordRight(c.V0, c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.T0 = mem.ReadWordLeft(c.T0, c.SP + 83);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T0 = mem.ReadWordRight(c.T0, c.SP + 80);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T1 = mem.ReadWordLeft(c.T1, c.SP + 87);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                c.T1 = mem.ReadWordRight(c.T1, c.SP + 84);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                c.T2 = mem.ReadWordLeft(c.T2, c.SP + 91);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                                c.T2 = mem.ReadWordRight(c.T2, c.SP + 88);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                                mem.WriteWordLeft(c.SP + 19, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.V0);
                                mem.WriteWordRight(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
                                mem.WriteWordLeft(c.SP + 23, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T0);
                                mem.WriteWordRight(c.SP + 20, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T0);
                                mem.WriteWordLeft(c.SP + 27, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T1);
                                mem.WriteWordRight(c.SP + 24, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T1);
                                mem.WriteWordLeft(c.SP + 31, c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T2);
                                mem.WriteWordRight(c.SP + 28, c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T2);
                                c.V0 = mem.ReadWordLeft(c.V0, c.SP + 95);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V0 = mem.ReadWordRight(c.V0, c.SP + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.T0 = mem.ReadWordLeft(c.T0, c.SP + 99);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T0 = mem.ReadWordRight(c.T0, c.SP + 96);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T1 = mem.ReadWordLeft(c.T1, c.SP + 103);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                c.T1 = mem.ReadWordRight(c.T1, c.SP + 100);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                mem.WriteWordLeft(c.SP + 35, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.V0);
                                mem.WriteWordRight(c.SP + 32, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.V0);
                                mem.WriteWordLeft(c.SP + 39, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T0);
                                mem.WriteWordRight(c.SP + 36, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T0);
                                mem.WriteWordLeft(c.SP + 43, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T1);
                                mem.WriteWordRight(c.SP + 40, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T1);
                                var a535 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, a535);
                                var a537 = c.V1;
                                var a538 = c.S3;
                                c.V1 = a537 + a538;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, a537, a538);
                                // Each pass may call a different function if byte +26 changes
                                // during the loop, since the selector is read again at the top.
                                c.V0 = mem.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                var a541 = c.A3;
                                c.A3 = c.A3 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, a541);
                                var a542 = c.T3;
                                var a543 = c.A3;
                                c.A3 = a542 | a543;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 11, 7, c.A3, a542, a543);
                                c.RA = 2147826432;
                                Dispatcher.Call(c, m, c.V0);
                                // The count is read again after each call. For example, a count of
                                // 2 makes calls with A2 = 0 and A2 = 1, and the loop stops when S1
                                // reaches 2.
                                c.V0 = mem.ReadU8(c.SP + 56);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                var a545 = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(1), c.S1, a545);
                                var a546 = c.S1;
                                var a547 = c.V0;
                                c.V0 = (uint)((int)a546 < (int)a547 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, a546, a547);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.A2 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            }
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            var a549 = c.S7;
                            c.A0 = c.S7 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, a549);
                        }
                    }
                    var a489 = c.A0;
                    // The sign-extended indices are rebuilt from S7 and FP, since the dispatched
                    // calls may have changed A0 and A1.
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, a489);
                    var a490 = c.FP;
                    c.A1 = c.FP << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 30, 16, c.A1, a490);
                    var a491 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, a491);
                    c.RA = 2147826652;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The delta value is stored at +144 and flag +31 is cleared, so this action
                    // runs once per setting of the flag.
                    Crash_Bandicoot_3_Warped_main._SsReadDeltaValue(c, m);
                    mem.WriteU32(c.S0 + 144, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                    mem.WriteU8(c.S0 + 31, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 31, 0);
                    deltaRead = true;
                }
            }
        }
        // This runs for the latch path and for a record whose flags +30 and +31 both differ from
        // 2. On those paths A0 and A1 already hold the two sign-extended indices.
        if (!deltaRead)
        {
            c.RA = 2147826684;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main._SsReadDeltaValue(c, m);
            mem.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
        }
        // The ten saved registers are reloaded from the frame. V0 is not touched, so the delta
        // value just stored is also the return value.
        c.RA = mem.ReadU32(c.SP + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 212, c.RA);
        c.FP = mem.ReadU32(c.SP + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 208, c.FP);
        c.S7 = mem.ReadU32(c.SP + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 204, c.S7);
        c.S6 = mem.ReadU32(c.SP + 200);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 200, c.S6);
        c.S5 = mem.ReadU32(c.SP + 196);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 196, c.S5);
        c.S4 = mem.ReadU32(c.SP + 192);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 192, c.S4);
        c.S3 = mem.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 188, c.S3);
        c.S2 = mem.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 184, c.S2);
        c.S1 = mem.ReadU32(c.SP + 180);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 180, c.S1);
        c.S0 = mem.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176, c.S0);
        var a566 = c.SP;
        // Popping the 216-byte frame returns SP to its value at entry.
        c.SP = c.SP + 216;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(216), c.SP, a566);
    }
}
