/*
 * Formats text in printf style over emulated MIPS guest state. prnt walks a NUL-terminated format
 * string whose address is in A1. It takes arguments from consecutive 4-byte guest slots starting
 * at A2, sends each output character to putchar, and returns in V0 the running count kept in the
 * frame, or 0 when A1 is zero. Per-conversion state lives in guest registers: S7 is the format
 * cursor, S1 the argument cursor, S3 the flag bits, S4 the precision and FP the sign character;
 * the stack frame holds the count, precision, width and active digit table. Each '%' resets that
 * state, a loop gathers flag, width and precision characters, and a jump table in guest memory
 * picks the conversion. Numbers are built backwards in a frame buffer, then one shared path prints
 * padding, sign, prefix, zeros and body in that order.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// NoInlining keeps this large body as its own JIT-compiled method instead of being copied into
    /// each caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void prnt(CpuContext c, IMemory m)
    {
        // The cast gives typed byte, halfword and word access to guest memory; callees such as
        // putchar, strlen and memchr still receive the plain IMemory.
        var mem = (PSMemory)m;
        // prev, lhs and rhs hold each operation's input values before the register is overwritten,
        // so every PGXP call below can be handed both the old operands and the new result.
        uint prev, lhs, rhs;
        // The 136-byte frame holds a byte buffer at SP+16..SP+55 (digits are written downward from
        // SP+55, a single character goes at SP+16), the count at SP+56, precision at SP+64, an
        // extra zero count at SP+72, width at SP+80, the digit table pointer at SP+88 and saved
        // registers at SP+96..SP+132.
        prev = c.SP;
        c.SP -= 136;  /* 0x88 */
        // Each guarded PgxpCpu call mirrors the operation just performed into the PGXP tracker,
        // naming registers by their MIPS numbers (29 is SP, 17 is S1, 31 is RA); with tracking off
        // only the plain register and memory effects remain.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-136)), c.SP, prev);
        // Every callee-saved register this method uses is stored before it is touched; S1 in
        // particular is saved before it is replaced by the argument pointer on the next step.
        mem.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
        // S1 becomes the argument cursor: each consumed argument adds 4 to S1 and is then read
        // from S1-4, so halfword arguments still use a full 4-byte slot.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        mem.WriteU32(c.SP + 132, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
        mem.WriteU32(c.SP + 128, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 128, c.FP);
        mem.WriteU32(c.SP + 124, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 124, c.S7);
        mem.WriteU32(c.SP + 120, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 120, c.S6);
        mem.WriteU32(c.SP + 116, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 116, c.S5);
        mem.WriteU32(c.SP + 112, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112, c.S4);
        mem.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, c.S3);
        mem.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, c.S2);
        // A zero format pointer returns 0 at once with nothing printed; S0 is saved on both
        // branches because the epilogue restores it either way.
        if (c.A1 != 0)
        {
            mem.WriteU32(c.SP + 96, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 96, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_Epilogue;
        }
        // S7 is the format cursor; it is advanced at L_NextChar after each literal or conversion,
        // and inside a specification before each read.
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        // SP+88 holds the active digit table, 0x80010000 + 0x18A8; a numeric conversion reads
        // table[remainder] for every digit, so the table maps remainders to output bytes.
        c.A3 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        prev = c.A3;
        c.A3 += 6312;  /* 0x18A8 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)6312), c.A3, prev);
        mem.WriteU32(c.SP + 88, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 88, c.A3);
        // SP+56 is the running character count and the method's return value; its address also
        // serves as the end of the digit buffer.
        mem.WriteU32(c.SP + 56, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 56, 0u);
        // Each pass handles one format character, either a literal or a whole % specification, and
        // then reaches L_NextChar or the epilogue.
        while (true)
        {
            // Interrupts are polled at the head of every loop so pending guest interrupts are
            // still serviced while long strings or paddings are processed.
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU8(c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // A non-zero byte goes on to the '%' test; a zero byte falls to L_8005EA1C, which
            // loads the count into V0 and leaves the loop for the epilogue.
            if (c.A0 != 0)
            {
                c.V0 = 37;  /* 0x25 */
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_CheckPercent;
            }
            c.V0 = 37;  /* 0x25 */
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The jump table can also send a specification character here, which ends processing with
        // the current count exactly as the end of the string does.
        L_8005EA1C:
            c.V0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            break;
        L_CheckPercent:
            if (c.A0 != c.V0)
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                c.A3 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                prev = c.A3;
                c.A3 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
                mem.WriteU32(c.SP + 56, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
            }
            else
            {
                // A '%' resets the conversion state. S3 flags become 0, S4 precision becomes -1
                // meaning unset, FP sign becomes none, and the frame's precision, extra-zero count
                // and width become 0.
                c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                c.S4 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.FP = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                mem.WriteU32(c.SP + 64, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 64, 0u);
                mem.WriteU32(c.SP + 72, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 72, 0u);
                mem.WriteU32(c.SP + 80, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80, 0u);
                // Each pass pre-increments S7 and reads one specification byte. Flag, width and
                // precision cases continue this loop, while conversions jump out to the shared
                // emission code below it.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    prev = c.S7;
                    c.S7 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                    c.V1 = mem.ReadU8(c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V1;
                    // Bytes 121 and above never reach the jump table; they go to L_8005EFF0 and
                    // are printed literally, as are table entries that point there.
                    c.V0 = c.V1 < 121u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 121, c.V0, prev);
                    if (c.V0 == 0)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                        goto L_8005EFF0;
                    }
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    // The entry address is 0x80010000 + 6360 + 4*byte. For byte 100 this is
                    // 0x800118D8 + 400, a word holding the guest code address that handles that
                    // character.
                    c.At = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    c.V0 = mem.ReadU32(c.At + 6360);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 6360, c.V0);
                    // Each case maps one guest address stored in the table to the matching label
                    // here, so table contents and these cases must stay in step.
                    switch (c.V0)
                    {
                        case 0x8005EA1Cu: goto L_8005EA1C;
                        case 0x8005EA74u: goto L_8005EA74;
                        case 0x8005EA84u: goto L_8005EA84;
                        case 0x8005EA8Cu: goto L_8005EA8C;
                        case 0x8005EAA8u: goto L_8005EAA8;
                        case 0x8005EAB0u: goto L_8005EAB0;
                        case 0x8005EAB8u: goto L_8005EAB8;
                        case 0x8005EB44u: goto L_8005EB44;
                        case 0x8005EB4Cu: goto L_8005EB4C;
                        case 0x8005EBA4u: goto L_8005EBA4;
                        case 0x8005EBACu: goto L_8005EBAC;
                        case 0x8005EBB4u: goto L_8005EBB4;
                        case 0x8005EBBCu: goto L_8005EBBC;
                        case 0x8005EBD8u: goto L_8005EBD8;
                        case 0x8005EBDCu: goto L_8005EBDC;
                        case 0x8005EC20u: goto L_8005EC20;
                        case 0x8005EC5Cu: goto L_8005EC5C;
                        case 0x8005EC60u: goto L_8005EC60;
                        case 0x8005EC94u: goto L_8005EC94;
                        case 0x8005ECA4u: goto L_8005ECA4;
                        case 0x8005ED04u: goto L_8005ED04;
                        case 0x8005ED08u: goto L_8005ED08;
                        case 0x8005ED3Cu: goto L_8005ED3C;
                        case 0x8005ED48u: goto L_8005ED48;
                        case 0x8005EFF0u: goto L_8005EFF0;
                    }
                    // A table entry matching none of the cases is passed to the dispatcher as a
                    // guest call target, and this method returns right after without running its
                    // own epilogue.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // Sets the sign character to a space only when none is chosen yet, so a '+' seen
                // earlier in the same specification is kept.
                L_8005EA74:
                    if (c.FP != 0)
                        continue;
                    c.FP = 32;  /* 0x20 */
                    if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                    continue;
                // Flag 8 is consumed later. Octal output gains a leading '0', and non-zero hex
                // output gets flag 64, which prints a two-character prefix.
                L_8005EA84:
                    prev = c.S3;
                    c.S3 |= 8;  /* 0x8 */
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 8, c.S3, prev);
                    continue;
                // The width is taken from the next argument. A negative width is stored as its
                // magnitude and then falls into L_8005EAA8 to set flag 16; for example, -5 gives
                // width 5 with flag 16.
                L_8005EA8C:
                    prev = c.S1;
                    c.S1 += 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                    c.A3 = mem.ReadU32(c.S1 - 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 - 4, c.A3);
                    if ((int)c.A3 >= 0)
                    {
                        mem.WriteU32(c.SP + 80, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 80, c.A3);
                        continue;
                    }
                    mem.WriteU32(c.SP + 80, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 80, c.A3);
                    lhs = 0u;
                    rhs = c.A3;
                    c.A3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, lhs, rhs);
                    mem.WriteU32(c.SP + 80, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 80, c.A3);
                // Flag 16 moves width padding after the body: the leading-space and zero-fill
                // steps are skipped and trailing spaces are printed instead.
                L_8005EAA8:
                    prev = c.S3;
                    c.S3 |= 16;  /* 0x10 */
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 16, c.S3, prev);
                    continue;
                // '+' as the sign character replaces a pending space; for positive signed values
                // it is printed ahead of the digits.
                L_8005EAB0:
                    c.FP = 43;  /* 0x2B */
                    if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                    continue;
                // Precision parsing reads the byte after the current one. A '*' (42) takes the
                // precision from the next argument; anything else is parsed as decimal digits.
                L_8005EAB8:
                    prev = c.S7;
                    c.S7 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                    c.V1 = mem.ReadU8(c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 42;  /* 0x2A */
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.S0 = mem.ReadU32(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 - 4, c.S0);
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = c.V1 < 128u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 128, c.V0, prev);
                        // A byte of 128 or above cannot be a digit, so precision is 0 and
                        // L_PrecisionDone steps S7 back to let the main loop reread that byte.
                        if (c.V0 == 0)
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            // Digit scan: the byte indexes a class table at 0x80060000 - 5311, and
                            // bit 4 of its entry decides whether the byte continues the number.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = mem.ReadU8(c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                lhs = c.At;
                                rhs = c.A0;
                                c.At = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                                c.V0 = mem.ReadU8(c.At - 5311);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = c.V0;
                                c.V0 &= 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, prev);
                                if (c.V0 == 0)
                                    goto L_PrecisionDone;
                                prev = c.S7;
                                c.S7 += 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                                prev = c.S0;
                                // V0 = S0*5*2 - 48, so adding the digit byte A0 gives S0*10 + (A0
                                // - '0'). For "12": S0 becomes -48 + 49 = 1, then 10 - 48 + 50 =
                                // 12.
                                c.V0 = c.S0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.S0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                                prev = c.V0;
                                c.V0 -= 48;  /* 0xFFFFFFD0 */
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-48)), c.V0, prev);
                                c.V1 = mem.ReadU8(c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                prev = c.V1;
                                c.V1 = c.V1 < 128u ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 128, c.V1, prev);
                                // Both exits add the last digit into S0. A byte of 128 or more
                                // after a digit stops the scan early, since the class table is not
                                // indexed with it.
                                if (c.V1 == 0)
                                    break;
                                lhs = c.V0;
                                rhs = c.A0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, lhs, rhs);
                            }
                            lhs = c.V0;
                            rhs = c.A0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, lhs, rhs);
                        }
                    // S7 is moved back onto the last consumed byte, because the enclosing loop
                    // pre-increments before its next read.
                    L_PrecisionDone:
                        prev = c.S7;
                        c.S7 -= 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, -1, c.S7, prev);
                    }
                    // Only a negative value, possible from a '*' argument, reaches this path, and
                    // it turns precision back into -1, meaning unset.
                    if ((int)c.S0 >= 0)
                    {
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                        continue;
                    }
                    c.S4 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                    c.S4 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    continue;
                // Flag 32 requests zero fill up to the width; ConvertNumber clears it again
                // whenever a precision is given.
                L_8005EB44:
                    prev = c.S3;
                    c.S3 |= 32;  /* 0x20 */
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 32, c.S3, prev);
                    continue;
                // Width digits: this is entered with S7 on the first digit and accumulates S0*10 +
                // (byte - '0') until a byte of 128 or above or one without class bit 4 is seen.
                L_8005EB4C:
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.S7);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.S7;
                        c.S7 += 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                        prev = c.S0;
                        c.V1 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.S0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                        prev = c.V1;
                        c.V1 -= 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -48, c.V1, prev);
                        c.A0 = mem.ReadU8(c.S7);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                        prev = c.A0;
                        c.V0 = c.A0 < 128u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 128, c.V0, prev);
                        if (c.V0 == 0)
                            break;
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        lhs = c.At;
                        rhs = c.A0;
                        c.At = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                        c.V0 = mem.ReadU8(c.At - 5311);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.V0;
                        c.V0 &= 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, prev);
                    } while (c.V0 != 0);
                    // The parsed width replaces any earlier width, and S7 steps back one so the
                    // terminating byte is reread as the next specification character.
                    mem.WriteU32(c.SP + 80, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0);
                    prev = c.S7;
                    c.S7 -= 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, -1, c.S7, prev);
                    continue;
                // Flags 4 and 1 choose the argument size for the integer conversions: flag 4
                // without flag 1 loads a sign-extended halfword, and flag 1 forces a full word.
                L_8005EBA4:
                    prev = c.S3;
                    c.S3 |= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 2, c.S3, prev);
                    continue;
                L_8005EBAC:
                    prev = c.S3;
                    c.S3 |= 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 4, c.S3, prev);
                    continue;
                L_8005EBB4:
                    prev = c.S3;
                    c.S3 |= 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 1, c.S3, prev);
                }
            // Single-character conversion: the low byte of the next argument goes into the frame
            // buffer at SP+16 with length 1, and FP is cleared so no sign is printed.
            L_8005EBBC:
                prev = c.SP;
                c.S2 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 16, c.S2, prev);
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.S6 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.V0 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 4, c.V0);
                c.FP = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                mem.WriteU8(c.SP + 16, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
                goto L_Emit;
            // Setting flag 1 first makes this entry always load a full 32-bit word before sharing
            // the signed decimal path.
            L_8005EBD8:
                prev = c.S3;
                c.S3 |= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 1, c.S3, prev);
            L_8005EBDC:
                prev = c.S3;
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, prev);
                // With flag 1 set the result of the flag 4 test is ignored and a word is loaded;
                // only flag 4 alone selects the sign-extended halfword.
                if (c.V0 != 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                    if (c.V0 != 0)
                    {
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 4, c.V1);
                        goto L_SignedLoaded;
                    }
                }
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V1 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 4, c.V1);
            L_SignedLoaded:
                if ((int)c.V1 >= 0)
                {
                    c.A1 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    goto L_ConvertNumber;
                }
                c.A1 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                lhs = 0u;
                rhs = c.V1;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                c.FP = 45;  /* 0x2D */
                if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                goto L_ConvertNumber;
            // Count store: the next argument is a guest pointer that receives the current count.
            // It gets the low 16 bits when flag 4 is set without flag 1, otherwise all 32. Nothing
            // is printed and the count is unchanged.
            L_8005EC20:
                prev = c.S3;
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                    if (c.V0 != 0)
                    {
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.V0 = mem.ReadU32(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 4, c.V0);
                        c.A3 = mem.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 56, c.A3);
                        mem.WriteU16(c.V0, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V0, c.A3);
                        goto L_NextChar;
                    }
                }
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V0 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 4, c.V0);
                c.A3 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                mem.WriteU32(c.V0, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0, c.A3);
                goto L_NextChar;
            // Octal conversion: base 8 with the usual halfword or word choice, then L_ClearSign so
            // no sign is ever printed.
            L_8005EC5C:
                prev = c.S3;
                c.S3 |= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 1, c.S3, prev);
            L_8005EC60:
                prev = c.S3;
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                    if (c.V0 == 0)
                    {
                        c.A1 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 4, c.V1);
                        goto L_ClearSign;
                    }
                }
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V1 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 4, c.V1);
                c.A1 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                goto L_ClearSign;
            // This hex conversion always loads a full word and jumps straight to L_ClearSign, so
            // it neither checks flag 8 nor switches digit tables.
            L_8005EC94:
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V1 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 4, c.V1);
                c.A1 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                goto L_ClearSign;
            // String conversion: S2 is the string address, and a zero pointer is replaced by a
            // fixed guest string at 0x80010000 + 6332.
            L_8005ECA4:
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.S2 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S1 - 4, c.S2);
                if (c.S2 == 0)
                {
                    c.S2 = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    prev = c.S2;
                    c.S2 += 6332;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 6332, c.S2, prev);
                }
                // Without a precision the length comes from strlen. With one, memchr searches at
                // most S4 bytes for the NUL, so S6 ends as the smaller of the length and the
                // precision.
                if ((int)c.S4 < 0)
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                else
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    // RA is set to a guest return address before each direct call, so a callee
                    // that reads or saves RA sees a consistent link value; the C# call itself
                    // returns normally.
                    c.RA = 2147871956u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    memchr(c, m);
                    // When memchr finds no NUL within S4 bytes it returns 0, and the difference
                    // computed here is replaced by S4 at the shared step below. For "hello" with
                    // precision 3 the length becomes 3.
                    if (c.V0 == 0)
                    {
                        lhs = c.V0;
                        rhs = c.S2;
                        c.S6 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 2, 18, c.S6, lhs, rhs);
                    }
                    else
                    {
                        lhs = c.V0;
                        rhs = c.S2;
                        c.S6 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 2, 18, c.S6, lhs, rhs);
                        lhs = c.S4;
                        rhs = c.S6;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 22, c.V0, lhs, rhs);
                        // When the found length is not above the precision, that length is used as
                        // is; this branch, like all others, clears FP so strings never get a sign.
                        if (c.V0 == 0)
                        {
                            c.FP = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                            goto L_Emit;
                        }
                        c.FP = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                    }
                    c.S6 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 20, c.S6);
                    goto L_StringLengthDone;
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147871992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                strlen(c, m);
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            L_StringLengthDone:
                c.FP = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                goto L_Emit;
            // Unsigned decimal: base 10 with the same size rules as octal, and L_ClearSign drops
            // any sign flag.
            L_8005ED04:
                prev = c.S3;
                c.S3 |= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 1, c.S3, prev);
            L_8005ED08:
                prev = c.S3;
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                    if (c.V0 == 0)
                    {
                        c.A1 = 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 4, c.V1);
                        goto L_ClearSign;
                    }
                }
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V1 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 4, c.V1);
                c.A1 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                goto L_ClearSign;
            // This entry swaps in a second digit table at 0x80010000 + 6340 before the hex path;
            // the primary table is restored once the digits are built, so the swap lasts one
            // conversion.
            L_8005ED3C:
                c.A3 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                prev = c.A3;
                c.A3 += 6340;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 6340, c.A3, prev);
                mem.WriteU32(c.SP + 88, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 88, c.A3);
            // On every route into L_HexLoaded, V0 ends up holding the flag 8 test, which decides
            // whether a prefix is requested.
            L_8005ED48:
                prev = c.S3;
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, prev);
                    if (c.V0 == 0)
                    {
                        prev = c.S3;
                        c.V0 = c.S3 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 8, c.V0, prev);
                    }
                    else
                    {
                        prev = c.S3;
                        c.V0 = c.S3 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 8, c.V0, prev);
                        prev = c.S1;
                        c.S1 += 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 4, c.V1);
                        goto L_HexLoaded;
                    }
                }
                prev = c.S1;
                c.S1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
                c.V1 = mem.ReadU32(c.S1 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 4, c.V1);
                prev = c.S3;
                c.V0 = c.S3 & 8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 8, c.V0, prev);
            L_HexLoaded:
                if (c.V0 == 0)
                {
                    c.A1 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    if (c.V1 == 0)
                    {
                        c.FP = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                        goto L_ConvertNumber;
                    }
                    c.FP = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                    prev = c.S3;
                    c.S3 |= 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 64, c.S3, prev);
                }
            // Unsigned conversions clear FP here, so '+' and space flags have no effect on them.
            L_ClearSign:
                c.FP = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // The precision is saved for emission. When one is given, flag 32 is cleared with mask
            // 0xFFFFFFDF, so precision turns off zero fill up to the width.
            L_ConvertNumber:
                if ((int)c.S4 < 0)
                {
                    mem.WriteU32(c.SP + 64, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4);
                }
                else
                {
                    mem.WriteU32(c.SP + 64, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4);
                    c.V0 = 4294967263u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    lhs = c.S3;
                    rhs = c.V0;
                    c.S3 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, lhs, rhs);
                }
                // A zero value with an explicit precision of 0 produces no digits: V0 = SP -
                // (SP+56) = -56, so S6 becomes 0 and only padding can be printed.
                if (c.V1 != 0)
                {
                    prev = c.SP;
                    c.S2 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 56, c.S2, prev);
                }
                else
                {
                    prev = c.SP;
                    c.S2 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 56, c.S2, prev);
                    c.A3 = mem.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3);
                    if (c.A3 == 0)
                    {
                        lhs = c.SP;
                        rhs = c.S2;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 29, 18, c.V0, lhs, rhs);
                        goto L_LengthFromBuffer;
                    }
                    lhs = c.SP;
                    rhs = c.S2;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 29, 18, c.V0, lhs, rhs);
                }
                // Digits are produced least significant first and stored downward from SP+55. For
                // 255 in base 16, remainder 15 is stored at SP+55 with quotient 15, then remainder
                // 15 at SP+54 with quotient 0, ending with S2 = SP+54.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    lhs = c.V1;
                    rhs = c.A1;
                    // This is unsigned division; A1 is 8, 10 or 16 on every path into this loop,
                    // so the zero-divisor branch and its break exception are not reached.
                    if (rhs != 0)
                    {
                        c.LO = lhs / rhs;
                        c.HI = lhs % rhs;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 5, c.HI, c.LO, lhs, rhs, false);
                    if (c.A1 == 0)
                        Bios.Break(c, m);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    c.A3 = mem.ReadU32(c.SP + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 88, c.A3);
                    lhs = c.A3;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
                    c.A0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    prev = c.S2;
                    c.S2 -= 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -1, c.S2, prev);
                    // A zero quotient leaves the loop before the store, so the store after the
                    // loop writes the final digit; at least one digit is always written here, even
                    // for a zero value.
                    if (c.V1 == 0)
                        break;
                    mem.WriteU8(c.S2, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.A0);
                }
                mem.WriteU8(c.S2, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.A0);
                // The primary digit table is written back on both branches, ending any switch made
                // by L_8005ED3C.
                c.A3 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                prev = c.A3;
                c.A3 += 6312;  /* 0x18A8 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)6312), c.A3, prev);
                prev = c.S3;
                c.V0 = c.S3 & 8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 8, c.V0, prev);
                // Octal with flag 8 gets one '0' prepended unless the leading digit already is
                // '0': 8 gives "10", then "010", while 0 stays "0".
                if (c.V0 == 0)
                {
                    mem.WriteU32(c.SP + 88, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 88, c.A3);
                }
                else
                {
                    mem.WriteU32(c.SP + 88, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 88, c.A3);
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 != c.V0)
                    {
                        lhs = c.SP;
                        rhs = c.S2;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 29, 18, c.V0, lhs, rhs);
                        goto L_LengthFromBuffer;
                    }
                    lhs = c.SP;
                    rhs = c.S2;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 29, 18, c.V0, lhs, rhs);
                    prev = c.A0;
                    c.V1 = c.A0 & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 255, c.V1, prev);
                    c.V0 = 48;  /* 0x30 */
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        prev = c.S2;
                        c.S2 -= 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -1, c.S2, prev);
                        mem.WriteU8(c.S2, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.V0);
                    }
                }
                lhs = c.SP;
                rhs = c.S2;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 29, 18, c.V0, lhs, rhs);
            // S6 = (SP - S2) + 56, the byte count from S2 up to the buffer end at SP+56; S2 is the
            // first byte of the body.
            L_LengthFromBuffer:
                prev = c.V0;
                c.S6 = c.V0 + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, 56, c.S6, prev);
            // Emission: S4 is the body length plus the extra-zero count, plus 1 for a sign and 2
            // for a prefix. S5 is the larger of S4 and the precision. For "-42" with precision 5,
            // S4 = 3 and S5 = 5.
            L_Emit:
                c.A3 = mem.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 72, c.A3);
                if (c.FP == 0)
                {
                    lhs = c.S6;
                    rhs = c.A3;
                    c.S4 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 22, 7, c.S4, lhs, rhs);
                }
                else
                {
                    lhs = c.S6;
                    rhs = c.A3;
                    c.S4 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 22, 7, c.S4, lhs, rhs);
                    prev = c.S4;
                    c.S4 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, prev);
                }
                prev = c.S3;
                c.V0 = c.S3 & 64;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 64, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.S4;
                    c.S4 += 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 2, c.S4, prev);
                }
                c.S5 = mem.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 64, c.S5);
                lhs = c.S5;
                rhs = c.S4;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 20, c.V0, lhs, rhs);
                if (c.V0 == 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 48, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 48, c.V0, prev);
                    c.S5 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 20, c.S5);
                }
                // When neither left alignment nor zero fill is requested, spaces are printed from
                // S5 up to the width. For width 6 and S5 = 3 that is three spaces; A0 is reloaded
                // with the sign afterwards because putchar took the space in A0.
                if (c.V0 != 0)
                {
                    prev = c.FP;
                    c.A0 = c.FP & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 30, 255, c.A0, prev);
                }
                else
                {
                    prev = c.FP;
                    c.A0 = c.FP & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 30, 255, c.A0, prev);
                    c.A3 = mem.ReadU32(c.SP + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                    if (c.A3 == 0)
                    {
                        lhs = c.S5;
                        rhs = c.A3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 7, c.V0, lhs, rhs);
                    }
                    else
                    {
                        lhs = c.S5;
                        rhs = c.A3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 7, c.V0, lhs, rhs);
                        if (c.V0 == 0)
                        {
                            c.S0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                        }
                        else
                        {
                            c.S0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = 32;  /* 0x20 */
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 2147872396u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                putchar(c, m);
                                c.A3 = mem.ReadU32(c.SP + 80);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                                prev = c.S0;
                                c.S0 += 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                                lhs = c.S0;
                                rhs = c.A3;
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, lhs, rhs);
                                if (c.V0 == 0)
                                    break;
                                prev = c.FP;
                                c.A0 = c.FP & 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 30, 255, c.A0, prev);
                            }
                            prev = c.FP;
                            c.A0 = c.FP & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 30, 255, c.A0, prev);
                        }
                    }
                }
                // The sign character, if any, comes after leading spaces and before the prefix and
                // every zero.
                if (c.A0 == 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 64, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 & 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 64, c.V0, prev);
                    c.RA = 2147872432u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                    prev = c.S3;
                    c.V0 = c.S3 & 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 64, c.V0, prev);
                }
                // The prefix is '0' followed by the conversion byte itself, read again from S7,
                // which still points at it.
                if (c.V0 == 0)
                {
                    prev = c.S3;
                    c.V1 = c.S3 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 48, c.V1, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V1 = c.S3 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 48, c.V1, prev);
                    c.A0 = 48;  /* 0x30 */
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147872452u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                    c.A0 = mem.ReadU8(c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.RA = 2147872464u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                    prev = c.S3;
                    c.V1 = c.S3 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 48, c.V1, prev);
                }
                c.V0 = 32;  /* 0x20 */
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Zero fill to the width runs only when the masked flags equal exactly 32, so left
                // alignment (16) overrides it; it counts from S5 up to the width.
                if (c.V1 == c.V0)
                {
                    c.A3 = mem.ReadU32(c.SP + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                    lhs = c.S5;
                    rhs = c.A3;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 7, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                    }
                    else
                    {
                        c.S0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = 48;  /* 0x30 */
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147872508u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            putchar(c, m);
                            c.A3 = mem.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                            prev = c.S0;
                            c.S0 += 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            lhs = c.S0;
                            rhs = c.A3;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, lhs, rhs);
                        } while (c.V0 != 0);
                    }
                }
                // Zeros for precision run from S4 up to the saved precision. Since S4 includes the
                // sign, "-42" with precision 5 prints two zeros, giving "-0042".
                c.A3 = mem.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3);
                c.S0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                lhs = c.S0;
                rhs = c.A3;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = 48;  /* 0x30 */
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2147872556u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        putchar(c, m);
                        c.A3 = mem.ReadU32(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3);
                        prev = c.S0;
                        c.S0 += 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                        lhs = c.S0;
                        rhs = c.A3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, lhs, rhs);
                    } while (c.V0 != 0);
                }
                // The body is printed byte by byte from S2 upward; S6 = 0, as for an empty string
                // or a zero with precision 0, prints nothing.
                prev = c.S6;
                c.S0 = c.S6 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 22, -1, c.S0, prev);
                if ((int)c.S0 < 0)
                    goto L_PrecisionCount;
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    prev = c.S2;
                    c.S2 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                    prev = c.S0;
                    c.S0 -= 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                    c.RA = 2147872604u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                } while ((int)c.S0 >= 0);
                goto L_PrecisionCount;
            // SP+72 is decremented before each test and one '0' is printed per non-negative
            // result, so a value of n prints n zeros. It is left at -1 and reset by the next '%'.
            L_PadPrecision:
                Interrupts.Poll(c, m);
                c.A0 = 48;  /* 0x30 */
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147872628u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                putchar(c, m);
            L_PrecisionCount:
                c.A3 = mem.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 72, c.A3);
                prev = c.A3;
                c.A3 -= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, prev);
                if ((int)c.A3 >= 0)
                {
                    mem.WriteU32(c.SP + 72, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 72, c.A3);
                    goto L_PadPrecision;
                }
                mem.WriteU32(c.SP + 72, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 72, c.A3);
                prev = c.S3;
                c.V0 = c.S3 & 16;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 16, c.V0, prev);
                // Left alignment: spaces follow the body from S5 up to the width, matching the
                // leading spaces the right-aligned case prints.
                if (c.V0 != 0)
                {
                    c.A3 = mem.ReadU32(c.SP + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                    lhs = c.S5;
                    rhs = c.A3;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 7, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                    }
                    else
                    {
                        c.S0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = 32;  /* 0x20 */
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147872688u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            putchar(c, m);
                            c.A3 = mem.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                            prev = c.S0;
                            c.S0 += 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            lhs = c.S0;
                            rhs = c.A3;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, lhs, rhs);
                        } while (c.V0 != 0);
                    }
                }
                // The count grows by the larger of width and S5. With width 6 and S5 = 3 it grows
                // by 6 whichever side the padding went.
                c.V1 = mem.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
                lhs = c.V1;
                rhs = c.S5;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 21, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    c.V1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 21, c.V1);
                }
                c.A3 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                lhs = c.A3;
                rhs = c.V1;
                c.A3 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, lhs, rhs);
                mem.WriteU32(c.SP + 56, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
                goto L_NextChar;
            // Unrecognised specification bytes are counted and loaded into A0, then printed by the
            // putchar below like a literal character.
            L_8005EFF0:
                c.A3 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                c.A0 = mem.ReadU8(c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                prev = c.A3;
                c.A3 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
                mem.WriteU32(c.SP + 56, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
            }
            // Shared output for literal characters and unrecognised specifications; A0 holds the
            // byte on both routes.
            c.RA = 2147872776u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            putchar(c, m);
        // Every handled character or conversion ends here, moving S7 past its last consumed byte
        // before the next pass.
        L_NextChar:
            prev = c.S7;
            c.S7 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
        }
    // V0 already holds the result, either the count from SP+56 or 0 for a missing format string;
    // only callee-saved registers, RA and FP are reloaded.
    L_Epilogue:
        c.RA = mem.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.FP = mem.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 128, c.FP);
        c.S7 = mem.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 124, c.S7);
        c.S6 = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 120, c.S6);
        c.S5 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116, c.S5);
        c.S4 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112, c.S4);
        c.S3 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.S2 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, c.S2);
        c.S1 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        // Releases the 136-byte frame, returning SP to its value on entry.
        prev = c.SP;
        c.SP += 136;  /* 0x88 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, prev);
    }
}
