/*
 * Reads each controller slot once per call and turns raw pad data into per-slot button, angle and
 * magnitude fields, with extra handling for slot 0 and slot 1. The slot count is the word at
 * 0x80060000 + 23496, and the 80-byte slot records follow it at +23500. S4 counts slots, S6 holds
 * the record offset and S5 holds the first argument for each Pad call, which grows by 16 per slot.
 * Each pass shifts the button history, queries pad state and mode, decodes analog or digital
 * input, sets actuator bytes and, for slot 0 only, runs a state machine on the word at S1+516; it
 * then masks and corrects the buttons and computes the newly pressed bits. Every register or
 * memory change is followed by a matching PgxpCpu report guarded by Pgxp.CpuTracking, so an edited
 * operation needs its report edited too. S0–S7, FP and RA are saved in a 72-byte stack frame and
 * restored before the normal return.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015798(CpuContext c, IMemory m)
    {
        // Every load and store goes through ram. The cast requires the supplied IMemory to be a
        // PSMemory; any other implementation makes the cast throw InvalidCastException before any
        // work is done.
        PSMemory ram = (PSMemory)m;
        // prev keeps a register's old value and lhs/rhs keep operand values, purely so the PgxpCpu
        // reports can receive them. target holds an address read from a jump table, and product
        // holds a full 64-bit multiply result before it is split into LO and HI.
        uint prev, lhs, rhs, target;
        long product;
        // The slot count is loaded before the frame is built. Because the test below reads it as
        // signed, a count of zero or any value with the top bit set skips the loop and goes
        // straight to the epilogue.
        c.V0 = 0x80060000;
        // PgxpCpu calls take MIPS register numbers (2 is V0, 29 SP, 31 RA, 16–23 S0–S7, 30 FP)
        // plus the new and old values. Each call reports the operation on the line just before it,
        // and it runs only while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 + 23496);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 23496, c.V0); }
        // Builds a 72-byte frame. Offsets 32 to 68 hold S0–S7, FP and RA, which the epilogue reads
        // back from the same offsets. Offsets 16 and 24 are used later as scratch for a call
        // argument in the slot-0 wait step.
        prev = c.SP;
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -72, c.SP, prev); }
        ram.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
        // S4 is the slot index for the whole loop. Its value 0 or 1 also selects the slot-0 and
        // slot-1 special cases further down.
        c.S4 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
        ram.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 68, c.RA); }
        ram.WriteU32(c.SP + 64, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 64, c.FP); }
        ram.WriteU32(c.SP + 60, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 60, c.S7); }
        ram.WriteU32(c.SP + 56, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 56, c.S6); }
        ram.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 52, c.S5); }
        ram.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
        ram.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
        ram.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
        // S0 is saved on both branches, so the epilogue can restore it whichever way the count
        // test goes.
        if ((int)c.V0 <= 0)
        {
            ram.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
        }
        else
        {
            ram.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
            // S7 holds the constant 1 for the whole loop. It is compared with S4 to pick slot 1
            // and with the word at +72. It is also written to +72 and to byte 0 as a flag value.
            c.S7 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            // Computes S1 = 0x80070000 - 29032 = 0x80068E98. This is the base for the many global
            // words read and written below, such as S1+164, +396, +516, +592 and +740.
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            prev = c.V0;
            c.S1 = c.V0 - 29032;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, -29032, c.S1, prev); }
            // FP holds 3. That is the S1+516 state value that clears the current buttons, and it
            // is also the value stored into S1+516 when the wait step calls func_8001DB38.
            c.FP = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
            // S6 (the byte offset of the current 80-byte slot record) and S5 (the first argument
            // of each Pad call) both start at zero, copied from S4, which was zeroed above.
            c.S6 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 20, c.S6); }
            c.S5 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 20, c.S5); }
            while (true)
            {
                // Interrupts.Poll runs once at the top of every slot pass, before any Pad call for
                // that slot.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Sets S0 = 0x80060000 + 23500 + S6, the current slot record. Because the count
                // word sits at +23496, the record's +40 is also reachable as 0x80060000 + 23496 +
                // S6 + 44; the direction mapping further down reads it that way.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 + 23500;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 23500, c.V0, prev); }
                lhs = c.S6;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 22, 2, c.S0, lhs, rhs); }
                // Shifts the button history before new input is read. The old +44 moves to +52,
                // the old +40 (current buttons) becomes +44 (previous buttons), and the old +36
                // (newly pressed bits) moves to +48. All three loads come before the stores, so
                // nothing is overwritten before it is copied.
                c.V0 = ram.ReadU32(c.S0 + 44);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 44, c.V0); }
                c.V1 = ram.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 40, c.V1); }
                c.A1 = ram.ReadU32(c.S0 + 36);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 36, c.A1); }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                ram.WriteU32(c.S0 + 52, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 52, c.V0); }
                ram.WriteU32(c.S0 + 44, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 44, c.V1); }
                ram.WriteU32(c.S0 + 48, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 48, c.A1); }
                // Before each call, RA is set to the address just after that call. Code that saves
                // or reads RA therefore sees the value that a real call would leave.
                c.RA = 0x80015818;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // PadGetState gets S5 in A0 and returns in V0. Only the value 6 leads to the mode
                // and actuator-alignment setup. Any other value stores 0 in +68, which later sets
                // +72 to 1 and skips the actuator step for this slot.
                PadGetState_main(c, m);
                c.V1 = 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                if (c.V0 != c.V1)
                {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                }
                else
                {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.RA = 0x80015830;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // PadInfoMode is called with the port, 1 and 0. A result other than 7,
                    // together with +72 equal to 1, triggers PadSetMainMode(port, 1, 0) and then
                    // clears +72. That request is therefore made only once until some path sets
                    // +72 to 1 again.
                    PadInfoMode_main(c, m);
                    c.V1 = 7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    if (c.V0 != c.V1)
                    {
                        // +72 works as a request flag. It is set to 1 on the non-zero status path,
                        // on the reset path and when +68 is 0; only this branch consumes it.
                        c.V0 = ram.ReadU32(c.S0 + 72);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 72, c.V0); }
                        if (c.V0 != c.S7)
                        {
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        }
                        else
                        {
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                            c.A1 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                            c.RA = 0x80015858;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            PadSetMainMode_main(c, m);
                            ram.WriteU32(c.S0 + 72, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 72, 0); }
                        }
                    }
                    // PadSetActAlign gets the port and the address 0x80060000 + 2284. This runs on
                    // every pass where the state is 6, whatever PadInfoMode returned.
                    c.A1 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    prev = c.A1;
                    c.A1 = c.A1 + 2284;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 2284, c.A1, prev); }
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    c.RA = 0x8001586C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    PadSetActAlign_main(c, m);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Writing 2 to +68 marks the pad as ready for this pass. Every pass rewrites
                    // +68 (2 here, 0 otherwise), so the value never carries over from an earlier
                    // pass.
                    ram.WriteU32(c.S0 + 68, c.V0);
                    // The negated test, then the report, then the same goto is just the guarded
                    // report written so that both outcomes reach padModeDone.
                    if (!Pgxp.CpuTracking) { goto padModeDone; }
                    PgxpCpu.Sw(2, c.S0 + 68, c.V0);
                    goto padModeDone;
                }
                // Reached only when PadGetState did not return 6.
                ram.WriteU32(c.S0 + 68, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 68, 0); }
                // Byte 0 of the record is read sign-extended. Any non-zero value skips decoding
                // entirely and ends at the store of 1 into +72 after the decoding block. Only a
                // zero byte 0 lets the type byte at +1 choose a decoder.
                padModeDone:
                c.V0 = (uint)(sbyte)ram.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != 0)
                {
                    c.V0 = 83;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 83;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The type byte at +1 is read sign-extended. Values 83 and 115 take the analog
                    // path, and 18 marks the slot for reset. Every other value, including bytes of
                    // 128 and above (which become negative and so compare below 84), takes the
                    // digital path with S2 and S3 zeroed.
                    c.V1 = (uint)(sbyte)ram.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    if (c.V1 == c.V0)
                    {
                        prev = c.V1;
                        c.V0 = (int)c.V1 < 84 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 84, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = (int)c.V1 < 84 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 84, c.V0, prev); }
                        if (c.V0 == 0)
                        {
                            c.V0 = 18;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 18;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // Type 18 jumps to markPadReset. That path stores 1 into +72 and into
                            // byte 0, then goes to inputDone without touching +40, +56, +60 or
                            // +64.
                            if (c.V1 == c.V0) { goto markPadReset; }
                            c.S2 = 0;
                            if (!Pgxp.CpuTracking) { goto digitalInput; }
                            PgxpCpu.Move(18, 0, c.S2);
                            goto digitalInput;
                        }
                        c.V0 = 115;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.S2 = 0;
                            if (!Pgxp.CpuTracking) { goto analogInput; }
                            PgxpCpu.Move(18, 0, c.S2);
                            goto analogInput;
                        }
                        c.S2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                        c.S3 = c.S2;
                        if (!Pgxp.CpuTracking) { goto digitalButtons; }
                        PgxpCpu.Move(19, 18, c.S3);
                        goto digitalButtons;
                        // Writing 1 into byte 0 makes the later byte-0 tests (mask selection and
                        // the early end of replay) see a non-zero status for this slot on this
                        // pass.
                        markPadReset:
                        ram.WriteU32(c.S0 + 72, c.S7);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.S0 + 72, c.S7); }
                        ram.WriteU8(c.S0, (byte)c.S7);
                        if (!Pgxp.CpuTracking) { goto inputDone; }
                        PgxpCpu.InvalidateMem(c.S0, c.S7);
                        goto inputDone;
                    }
                    // The X value is raw byte +6 minus the centre word at S1+704, multiplied by
                    // 128 and divided by the span on that side. The span is S1+720 minus the
                    // centre when the offset is zero or above, and the centre minus S1+712 when it
                    // is below. Example: centre 128, upper word 255 and raw 200 give 72*128/127 =
                    // 72; raw 255 gives 128, which the clamp below turns into 127.
                    analogInput:
                    c.S3 = ram.ReadU8(c.S0 + 6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
                    c.A0 = ram.ReadU32(c.S1 + 704);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 704, c.A0); }
                    // The raw Y byte goes into S2 now but is used only after the X value is
                    // finished.
                    c.S2 = ram.ReadU8(c.S0 + 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    lhs = c.S3;
                    rhs = c.A0;
                    c.S3 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 19, 4, c.S3, lhs, rhs); }
                    if ((int)c.S3 >= 0)
                    {
                        prev = c.S3;
                        c.V1 = c.S3 << 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 7, c.V1, prev); }
                    }
                    else
                    {
                        prev = c.S3;
                        c.V1 = c.S3 << 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 7, c.V1, prev); }
                        c.V0 = ram.ReadU32(c.S1 + 712);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 712, c.V0); }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (!Pgxp.CpuTracking) { goto divideX; }
                        PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                        goto divideX;
                    }
                    c.V0 = ram.ReadU32(c.S1 + 720);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 720, c.V0); }
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs); }
                    // Signed division of V1 by V0 into LO (quotient) and HI (remainder),
                    // truncating toward zero as C# int division does. A zero divisor leaves LO and
                    // HI unchanged. 0x80000000 / -1 is set directly to LO 0x80000000 and HI 0,
                    // because the C# division would throw OverflowException for that pair.
                    divideX:
                    lhs = c.V1;
                    rhs = c.V0;
                    if (rhs != 0)
                    {
                        if (lhs == 0x80000000 && rhs == uint.MaxValue)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)lhs / (int)rhs);
                            c.HI = (uint)((int)lhs % (int)rhs);
                        }
                    }
                    if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true); }
                    // After the division, Bios.Break is called when the divisor is zero, and again
                    // when the divisor is -1 and the dividend is 0x80000000. Either way the code
                    // then goes on to read LO.
                    if (c.V0 == 0) { Bios.Break(c, m); }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    if (c.V0 != c.At)
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        if (c.V1 == c.At) { Bios.Break(c, m); }
                    }
                    // Clamps the quotient to -128..127. Values of 127 and above give 127, values
                    // below -128 give -128 (0xFFFFFF80), and anything else passes through
                    // unchanged. The clamped value ends in V1 and is moved to S3 when the Y work
                    // begins.
                    c.S3 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(19, c.S3, c.LO); }
                    prev = c.S3;
                    c.V0 = (int)c.S3 < 127 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 127, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        c.V1 = 0xFFFFFF80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0xFFFFFF80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        lhs = c.S3;
                        rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 3, c.V0, lhs, rhs); }
                        if (c.V0 != 0) { goto clampXDone; }
                        c.V1 = c.S3;
                        if (!Pgxp.CpuTracking) { goto clampXDone; }
                        PgxpCpu.Move(3, 19, c.V1);
                        goto clampXDone;
                    }
                    c.V1 = 127;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    clampXDone:
                    c.A0 = ram.ReadU32(c.S1 + 708);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 708, c.A0); }
                    lhs = c.S2;
                    rhs = c.A0;
                    c.S2 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 4, c.S2, lhs, rhs); }
                    if ((int)c.S2 >= 0)
                    {
                        // S3 takes the clamped X value on both branches now, because V1 is reused
                        // for the Y numerator.
                        c.S3 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
                    }
                    else
                    {
                        c.S3 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
                        prev = c.S2;
                        c.V1 = c.S2 << 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 18, 7, c.V1, prev); }
                        c.V0 = ram.ReadU32(c.S1 + 716);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 716, c.V0); }
                        lhs = c.V1;
                        rhs = c.S2;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 18, c.V1, lhs, rhs); }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (!Pgxp.CpuTracking) { goto divideY; }
                        PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                        goto divideY;
                    }
                    prev = c.S2;
                    c.V1 = c.S2 << 7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 18, 7, c.V1, prev); }
                    c.V0 = ram.ReadU32(c.S1 + 724);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 724, c.V0); }
                    lhs = c.V1;
                    rhs = c.S2;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 18, c.V1, lhs, rhs); }
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs); }
                    // Same division, zero-divisor handling and Bios.Break checks as for X, now
                    // with the Y numerator in V1 and the Y span in V0.
                    divideY:
                    lhs = c.V1;
                    rhs = c.V0;
                    if (rhs != 0)
                    {
                        if (lhs == 0x80000000 && rhs == uint.MaxValue)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)lhs / (int)rhs);
                            c.HI = (uint)((int)lhs % (int)rhs);
                        }
                    }
                    if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true); }
                    if (c.V0 == 0) { Bios.Break(c, m); }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    if (c.V0 != c.At)
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        if (c.V1 == c.At) { Bios.Break(c, m); }
                    }
                    // Same -128..127 clamp as for X. Every path out of it leaves 0x80060000 in V0,
                    // as the base for the pointer load at clampYDone.
                    c.S2 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(18, c.S2, c.LO); }
                    prev = c.S2;
                    c.V0 = (int)c.S2 < 127 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 127, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        c.V1 = 0xFFFFFF80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0xFFFFFF80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        lhs = c.S2;
                        rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 3, c.V0, lhs, rhs); }
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80060000;
                            if (!Pgxp.CpuTracking) { goto clampYDone; }
                            PgxpCpu.Lui(2, c.V0);
                            goto clampYDone;
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = c.S2;
                        if (!Pgxp.CpuTracking) { goto clampYDone; }
                        PgxpCpu.Move(3, 18, c.V1);
                        goto clampYDone;
                    }
                    c.V1 = 127;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The word at 0x80060000 + 23900 is a pointer. When it is non-zero, the code
                    // follows it to +16 and then to +732 and tests bit 0x200000. Only with that
                    // bit set does the angle pass through func_8001FD58 before being stored in
                    // +56. Otherwise, including when the pointer is zero, the 12-bit ratan2 result
                    // goes straight to +56.
                    clampYDone:
                    c.V0 = ram.ReadU32(c.V0 + 23900);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 23900, c.V0); }
                    if (c.V0 == 0)
                    {
                        c.S2 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 3, c.S2); }
                    }
                    else
                    {
                        c.S2 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 3, c.S2); }
                        c.V0 = ram.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16, c.V0); }
                        c.V0 = ram.ReadU32(c.V0 + 732);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 732, c.V0); }
                        c.V1 = 0x200000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                        }
                        else
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                            c.RA = 0x80015A1C;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // ratan2 takes S3 (clamped X) as its first argument and S2 (clamped Y)
                            // as its second. Its result is masked with 4095, so only 0..4095
                            // reaches the next call.
                            ratan2(c, m);
                            prev = c.V0;
                            c.A0 = c.V0 & 4095;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, 4095, c.A0, prev); }
                            c.A1 = 512;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.A2 = 20480;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.RA = 0x80015A2C;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // func_8001FD58 receives the masked angle, 512 and 20480. Its V0
                            // result is stored in +56 without masking, unlike the direct ratan2
                            // path below.
                            func_8001FD58(c, m);
                            ram.WriteU32(c.S0 + 56, c.V0);
                            if (!Pgxp.CpuTracking) { goto angleStored; }
                            PgxpCpu.Sw(2, c.S0 + 56, c.V0);
                            goto angleStored;
                        }
                    }
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                    c.RA = 0x80015A40;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    ratan2(c, m);
                    prev = c.V0;
                    c.V0 = c.V0 & 4095;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4095, c.V0, prev); }
                    ram.WriteU32(c.S0 + 56, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 56, c.V0); }
                    // The stored angle becomes a sector. (2298 - angle) & 4095 lies in 0..4095,
                    // and an arithmetic shift right by 9 maps that to 0..7, which is stored in
                    // +64. Example: angle 0 gives 2298, which is sector 4; angle 2298 gives 0,
                    // which is sector 0.
                    angleStored:
                    c.V1 = ram.ReadU32(c.S0 + 56);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 56, c.V1); }
                    c.V0 = 2298;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
                    prev = c.V0;
                    c.V0 = c.V0 & 4095;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4095, c.V0, prev); }
                    if ((int)c.V0 >= 0)
                    {
                        // S3 squared goes to LO and is copied to V1 before S2 squared overwrites
                        // LO. Their sum, the squared distance from the centre, is the argument to
                        // func_8003D9DC. With both values clamped to -128..127, each square is at
                        // most 16384, so the low word always holds the whole product.
                        lhs = c.S3;
                        rhs = c.S3;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(19, 19, c.HI, c.LO, lhs, rhs, true); }
                    }
                    else
                    {
                        lhs = c.S3;
                        rhs = c.S3;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(19, 19, c.HI, c.LO, lhs, rhs, true); }
                        prev = c.V0;
                        c.V0 = c.V0 + 511;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 511, c.V0, prev); }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                    lhs = c.S2;
                    rhs = c.S2;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(18, 18, c.HI, c.LO, lhs, rhs, true); }
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, prev); }
                    ram.WriteU32(c.S0 + 64, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 64, c.V0); }
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
                    lhs = c.V1;
                    rhs = c.T1;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 9, c.A0, lhs, rhs); }
                    c.RA = 0x80015A88;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8003D9DC(c, m);
                    // The func_8003D9DC result is shifted left by 8 and then arithmetically right
                    // by 7. This doubles it while taking the sign from bit 23, and the result goes
                    // to +60. Example: 100 becomes 25600, then 200.
                    prev = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, prev); }
                    ram.WriteU32(c.S0 + 60, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 60, c.V0); }
                    // A magnitude below 102 (compared as signed) counts as no deflection. +60 is
                    // cleared and +64 is set to 8, a sector value outside 0..7 that the direction
                    // mapping further down skips.
                    prev = c.V0;
                    c.V0 = (int)c.V0 < 102 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 102, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        ram.WriteU32(c.S0 + 60, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 60, 0); }
                        ram.WriteU32(c.S0 + 64, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 64, c.V0); }
                    }
                    // Buttons come from the u16 at +2. The two bytes are swapped and the result
                    // inverted, so a 0 bit in the raw data becomes a set bit, and only the low 16
                    // bits are stored in +40. Example: raw 0xFEFF swaps to 0xFFFE and inverts to
                    // 0x0001.
                    c.V1 = ram.ReadU16(c.S0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 2, c.V1); }
                    prev = c.V1;
                    c.V0 = c.V1 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 >> 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 8, c.V1, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.A0 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 3, 2, c.A0, lhs, rhs); }
                    // Only type 83 has its bits rearranged and stored again. For type 115, the
                    // swapped value already in +40 stays as it is.
                    c.V1 = (uint)(sbyte)ram.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.A0;
                    c.V0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65535, c.V0, prev); }
                    ram.WriteU32(c.S0 + 40, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); }
                    c.V0 = 83;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0)
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 2;
                        if (!Pgxp.CpuTracking) { goto inputDone; }
                        PgxpCpu.Andi(2, 4, 2, c.V0, prev);
                        goto inputDone;
                    }
                    // The remap for type 83 first applies mask 63841 (0xF961), which keeps bits
                    // 0x0001, 0x0020, 0x0040, 0x0100 and 0x0800–0x8000. Then input bits 2, 4, 8,
                    // 16 and 128 set output bits 4, 128, 16, 8 and 2 respectively; every test
                    // reads the unmodified A0, so the mappings never chain. Example: 0x0006
                    // becomes 0x0084. Input bits 0x0200 and 0x0400 produce nothing.
                    prev = c.A0;
                    c.V0 = c.A0 & 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 2, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        prev = c.A0;
                        c.V1 = c.A0 & 63841;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 63841, c.V1, prev); }
                    }
                    else
                    {
                        prev = c.A0;
                        c.V1 = c.A0 & 63841;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 63841, c.V1, prev); }
                        prev = c.V1;
                        c.V1 = c.V1 | 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 4, c.V1, prev); }
                    }
                    prev = c.A0;
                    c.V0 = c.A0 & 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 4, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 8, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 8, c.V0, prev); }
                        prev = c.V1;
                        c.V1 = c.V1 | 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 128, c.V1, prev); }
                    }
                    if (c.V0 == 0)
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 16, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 16, c.V0, prev); }
                        prev = c.V1;
                        c.V1 = c.V1 | 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 16, c.V1, prev); }
                    }
                    if (c.V0 == 0)
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 128, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.A0;
                        c.V0 = c.A0 & 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 128, c.V0, prev); }
                        prev = c.V1;
                        c.V1 = c.V1 | 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 8, c.V1, prev); }
                    }
                    if (c.V0 != 0)
                    {
                        prev = c.V1;
                        c.V1 = c.V1 | 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 2, c.V1, prev); }
                    }
                    ram.WriteU32(c.S0 + 40, c.V1);
                    if (!Pgxp.CpuTracking) { goto inputDone; }
                    PgxpCpu.Sw(3, c.S0 + 40, c.V1);
                    goto inputDone;
                    // On the digital path S3 is zero (S2 is already zero), +60 is cleared, +64 is
                    // set to 8, and +40 gets the byte-swapped, inverted buttons with no remap.
                    digitalInput:
                    c.S3 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 18, c.S3); }
                    digitalButtons:
                    c.V0 = ram.ReadU16(c.S0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2, c.V0); }
                    c.V1 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    ram.WriteU32(c.S0 + 60, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 60, 0); }
                    ram.WriteU32(c.S0 + 64, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 64, c.V1); }
                    prev = c.V0;
                    c.V1 = c.V0 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 255, c.V1, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, prev); }
                    prev = c.V0;
                    c.V0 = c.V0 >> 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, prev); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                    prev = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, prev); }
                    ram.WriteU32(c.S0 + 40, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); }
                    // +68 is 0 when PadGetState did not return 6; in that case +72 is set to 1 and
                    // the actuator step is skipped. Otherwise, only slot 0 (S4 == 0) computes
                    // actuator bytes and calls PadSetAct, and every other slot goes straight to
                    // maskButtons.
                    inputDone:
                    c.V0 = ram.ReadU32(c.S0 + 68);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 68, c.V0); }
                    if (c.V0 == 0)
                    {
                        ram.WriteU32(c.S0 + 72, c.S7);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.S0 + 72, c.S7); }
                        goto actuatorDone;
                    }
                    if (c.S4 != 0) { goto maskButtons; }
                    // Both actuator bytes are zeroed, via the stores at the end of this block, in
                    // four cases. These are bit value 2 of S1+224 being set, the word at
                    // 0x80060000 + 2172 being non-zero, the state word S1+516 being non-zero, or
                    // S1+164 not being 256.
                    c.V0 = ram.ReadU32(c.S1 + 224);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 224, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = ram.ReadU32(c.V0 + 2172);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2172, c.V0); }
                        if (c.V0 == 0)
                        {
                            c.V0 = ram.ReadU32(c.S1 + 516);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 516, c.V0); }
                            if (c.V0 != 0)
                            {
                                c.V0 = 256;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            else
                            {
                                c.V0 = 256;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                c.V1 = ram.ReadU32(c.S1 + 164);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 164, c.V1); }
                                if (c.V1 == c.V0)
                                {
                                    // Byte +76 is zero when the counter S1+396 is zero. Otherwise,
                                    // bit (counter - 1) & 31 of the mask word S1+356 chooses 255
                                    // or 0. Example: counter 3 tests bit value 4 of S1+356.
                                    c.V0 = ram.ReadU32(c.S1 + 396);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 396, c.V0); }
                                    if (c.V0 == 0)
                                    {
                                        prev = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                                    }
                                    else
                                    {
                                        prev = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                                        prev = c.V0;
                                        c.V0 = c.V0 & 31;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 31, c.V0, prev); }
                                        c.V1 = ram.ReadU32(c.S1 + 356);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 356, c.V1); }
                                        lhs = c.V0;
                                        rhs = c.S7;
                                        c.V0 = rhs << ((int)lhs & 31);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, (int)lhs & 31, c.V0, rhs); }
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                                        if (c.V0 == 0)
                                        {
                                            c.A0 = 0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                        }
                                        else
                                        {
                                            c.A0 = 0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                            c.A0 = 255;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                        }
                                        ram.WriteU8(c.S0 + 76, (byte)c.A0);
                                        if (!Pgxp.CpuTracking) { goto smallMotorDone; }
                                        PgxpCpu.InvalidateMem(c.S0 + 76, c.A0);
                                        goto smallMotorDone;
                                    }
                                    ram.WriteU8(c.S0 + 76, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 76, 0); }
                                    smallMotorDone:
                                    c.V0 = ram.ReadU32(c.S1 + 500);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 500, c.V0); }
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = ram.ReadU8(c.S1 + 496);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                        ram.WriteU8(c.S0 + 77, (byte)c.V0);
                                        if (!Pgxp.CpuTracking) { goto motorsDone; }
                                        PgxpCpu.InvalidateMem(c.S0 + 77, c.V0);
                                        goto motorsDone;
                                    }
                                    c.V0 = ram.ReadU32(c.S1 + 544);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 544, c.V0); }
                                    if (c.V0 == 0) { goto largeMotorOff; }
                                    c.V0 = ram.ReadU8(c.S1 + 548);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    ram.WriteU8(c.S0 + 77, (byte)c.V0);
                                    if (!Pgxp.CpuTracking) { goto motorsDone; }
                                    PgxpCpu.InvalidateMem(c.S0 + 77, c.V0);
                                    goto motorsDone;
                                }
                            }
                        }
                    }
                    // Reached from the blocked cases above; clears +76 and falls through to clear
                    // +77. The jump to largeMotorOff enters after the +76 store, so +76 keeps the
                    // value just computed on that path.
                    ram.WriteU8(c.S0 + 76, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 76, 0); }
                    largeMotorOff:
                    ram.WriteU8(c.S0 + 77, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 77, 0); }
                    // While the word at 0x80060000 + 2172 is zero, each of the counters S1+396,
                    // S1+500 and S1+544 is decreased by one if it is non-zero, so it stops at 0.
                    // The decrement comes after the counters were used above, so a counter of 1
                    // still counts on this pass and reads 0 on the next.
                    motorsDone:
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = ram.ReadU32(c.V0 + 2172);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2172, c.V0); }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        c.V0 = ram.ReadU32(c.S1 + 396);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 396, c.V0); }
                        if (c.V0 == 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                        }
                        else
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                            ram.WriteU32(c.S1 + 396, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 396, c.V0); }
                        }
                        c.V0 = ram.ReadU32(c.S1 + 500);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 500, c.V0); }
                        if (c.V0 == 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                        }
                        else
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                            ram.WriteU32(c.S1 + 500, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 500, c.V0); }
                        }
                        c.V0 = ram.ReadU32(c.S1 + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 544, c.V0); }
                        if (c.V0 == 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                        }
                        else
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                            ram.WriteU32(c.S1 + 544, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 544, c.V0); }
                        }
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    }
                    // PadSetAct gets the port in A0, S0 + 76 and 2, so the two bytes at +76 and
                    // +77 are passed together. It runs whether the bytes were computed or zeroed.
                    prev = c.S0;
                    c.A1 = c.S0 + 76;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 76, c.A1, prev); }
                    c.A2 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.RA = 0x80015C84;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    PadSetAct_main(c, m);
                    goto actuatorDone;
                }
                // Reached when byte 0 of the record is non-zero. +72 is set to 1 and no decoding
                // or actuator work is done for this slot on this pass.
                ram.WriteU32(c.S0 + 72, c.S7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.S0 + 72, c.S7); }
                // For slot 0 only, the word at S1+516 selects a step. 3 clears the current buttons
                // in +40, 2 replays stored buttons, and 4 goes to the wait step. Values 0 and 1,
                // and any value above 4, change nothing here.
                actuatorDone:
                if (c.S4 == 0)
                {
                    c.V1 = ram.ReadU32(c.S1 + 516);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 516, c.V1); }
                    if (c.V1 == c.FP)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 4, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = c.V1 < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 4, c.V0, prev); }
                        if (c.V0 == 0)
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 8;
                                if (!Pgxp.CpuTracking) { goto playbackState; }
                                PgxpCpu.Const(2, c.V0);
                                goto playbackState;
                            }
                            c.V0 = 8;
                            if (!Pgxp.CpuTracking) { goto maskButtons; }
                            PgxpCpu.Const(2, c.V0);
                            goto maskButtons;
                        }
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 != c.V0) { goto maskButtons; }
                        goto waitState;
                    }
                    ram.WriteU32(c.S0 + 40, 0);
                    if (!Pgxp.CpuTracking) { goto maskButtons; }
                    PgxpCpu.Sw(0, c.S0 + 40, 0);
                    goto maskButtons;
                    // The wait step runs only when S1+520 plus 1 is below 2 as unsigned, that is,
                    // when S1+520 is 0 or 0xFFFFFFFF. The xor with 1 turns the "cursor below end"
                    // comparison into a flag that is 1 once the cursor at GP+488 has reached the
                    // buffer's end. That flag is stored at SP+24.
                    waitState:
                    c.V0 = ram.ReadU32(c.S1 + 520);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 520, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = c.V0 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, prev); }
                    if (c.V0 == 0) { goto maskButtons; }
                    // GP+528 holds the buffer address and GP+488 the cursor. The buffer's first
                    // word times 8, plus 3228, gives the end offset. Example: a first word of 10
                    // puts the end at buffer + 3308.
                    c.V0 = ram.ReadU32(c.GP + 528);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 528, c.V0); }
                    c.A0 = ram.ReadU32(c.GP + 488);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 488, c.A0); }
                    c.V1 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                    c.A1 = ram.ReadU32(c.S1 + 400);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 400, c.A1); }
                    prev = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 + 3228;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 3228, c.V1, prev); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs < rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 4, 2, c.A0, lhs, rhs); }
                    prev = c.A0;
                    c.A0 = c.A0 ^ 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 1, c.A0, prev); }
                    // With S1+400 zero, the state is simply reset to 0. Otherwise func_8001DB38 is
                    // called with 0, S1+400, 3584 and 1. The stack word at SP+16, the
                    // fifth-argument slot of the o32 convention, holds the address of the SP+24
                    // flag. After the call S1+112 becomes 264 and the state becomes 3.
                    if (c.A1 == 0)
                    {
                        ram.WriteU32(c.SP + 24, c.A0);
                        if (!Pgxp.CpuTracking) { goto clearState; }
                        PgxpCpu.Sw(4, c.SP + 24, c.A0);
                        goto clearState;
                    }
                    ram.WriteU32(c.SP + 24, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 24, c.A0); }
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.A2 = 3584;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    prev = c.SP;
                    c.V0 = c.SP + 24;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 24, c.V0, prev); }
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    ram.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                    c.RA = 0x80015D38;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8001DB38(c, m);
                    c.V0 = 264;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    ram.WriteU32(c.S1 + 112, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 112, c.V0); }
                    ram.WriteU32(c.S1 + 516, c.FP);
                    if (!Pgxp.CpuTracking) { goto maskButtons; }
                    PgxpCpu.Sw(30, c.S1 + 516, c.FP);
                    goto maskButtons;
                    // State 2 replays 8-byte entries from the buffer at GP+528, starting at offset
                    // 3228. The current entry's second word replaces the live buttons in +40. The
                    // sector +64 is set to 8 and the magnitude +60 to 0, so replayed input carries
                    // no stick direction unless the high nibble of the replayed buttons supplies
                    // one below.
                    playbackState:
                    c.A0 = ram.ReadU32(c.GP + 528);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 528, c.A0); }
                    ram.WriteU32(c.S0 + 64, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 64, c.V0); }
                    c.V0 = ram.ReadU32(c.GP + 488);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 488, c.V0); }
                    c.A1 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 40, c.A1); }
                    prev = c.A0;
                    c.V1 = c.A0 + 3228;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, 3228, c.V1, prev); }
                    // On the first entry (cursor equal to buffer + 3228), the word at buffer +
                    // 3224 is copied to offset 24 of the structure whose address is held at
                    // 0x80060000 + 6780.
                    if (c.V0 != c.V1)
                    {
                        ram.WriteU32(c.S0 + 60, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 60, 0); }
                    }
                    else
                    {
                        ram.WriteU32(c.S0 + 60, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 60, 0); }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = ram.ReadU32(c.V0 + 6780);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 6780, c.V1); }
                        c.V0 = ram.ReadU32(c.A0 + 3224);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 3224, c.V0); }
                        ram.WriteU32(c.V1 + 24, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 24, c.V0); }
                    }
                    // The cursor moves forward by 8 on every replay pass. If the live buttons read
                    // before the replay (A1) include any bit of 2544 (0x09F0) while byte 0 of the
                    // record is zero, replay ends at once. Otherwise it ends when the advanced
                    // cursor reaches buffer + 3228 + 8 * first word.
                    c.V0 = ram.ReadU32(c.GP + 488);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 488, c.V0); }
                    prev = c.V0;
                    c.A0 = c.V0 + 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 8, c.A0, prev); }
                    c.V1 = ram.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4, c.V1); }
                    prev = c.A1;
                    c.V0 = c.A1 & 2544;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 2544, c.V0, prev); }
                    ram.WriteU32(c.GP + 488, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 488, c.A0); }
                    if (c.V0 == 0)
                    {
                        ram.WriteU32(c.S0 + 40, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 40, c.V1); }
                    }
                    else
                    {
                        ram.WriteU32(c.S0 + 40, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 40, c.V1); }
                        c.V0 = (uint)(sbyte)ram.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 == 0) { goto playbackEnd; }
                    }
                    c.V1 = ram.ReadU32(c.GP + 528);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 528, c.V1); }
                    c.V0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = c.V0 + 3228;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3228, c.V0, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V1 = lhs < rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 4, 3, c.V1, lhs, rhs); }
                    if (c.V1 != 0) { goto maskButtons; }
                    // When replay ends and S1+400 is non-zero, the state becomes 4 and S1+112 is
                    // ANDed with 0xFFFF6FF5. That clears bit values 0x0002, 0x0008, 0x1000 and
                    // 0x8000. With S1+400 zero, the state is reset to 0 instead.
                    playbackEnd:
                    c.V0 = ram.ReadU32(c.S1 + 400);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 400, c.V0); }
                    if (c.V0 == 0)
                    {
                        c.A0 = 0xFFFF0000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    }
                    else
                    {
                        c.A0 = 0xFFFF0000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        prev = c.A0;
                        c.A0 = c.A0 | 28661;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 28661, c.A0, prev); }
                        c.V1 = ram.ReadU32(c.S1 + 112);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 112, c.V1); }
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        ram.WriteU32(c.S1 + 516, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 516, c.V0); }
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs); }
                        ram.WriteU32(c.S1 + 112, c.V1);
                        if (!Pgxp.CpuTracking) { goto maskButtons; }
                        PgxpCpu.Sw(3, c.S1 + 112, c.V1);
                        goto maskButtons;
                    }
                    clearState:
                    ram.WriteU32(c.S1 + 516, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 516, 0); }
                }
                // The buttons in +40 are ANDed with 0xFFFF0F13, which clears 0x0004, 0x0008,
                // 0x0020–0x0080 and 0x1000–0x8000, and +60 and +64 are reset to 0 and 8. This
                // applies when bit 0x10000 of S1+132 is clear and the word at 0x80060000 + 2172 is
                // zero. Otherwise it applies only when byte 0 is non-zero and S1+516 is zero.
                maskButtons:
                c.V0 = ram.ReadU32(c.S1 + 132);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 132, c.V0); }
                c.V1 = 0x10000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                if (c.V0 == 0)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = ram.ReadU32(c.V0 + 2172);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2172, c.V0); }
                    if (c.V0 == 0)
                    {
                        c.A0 = 0xFFFF0000;
                        if (!Pgxp.CpuTracking) { goto applyMask; }
                        PgxpCpu.Lui(4, c.A0);
                        goto applyMask;
                    }
                    c.A0 = 0xFFFF0000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
                c.V0 = (uint)(sbyte)ram.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0) { goto fixButtons; }
                c.V0 = ram.ReadU32(c.S1 + 516);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 516, c.V0); }
                if (c.V0 != 0)
                {
                    c.A0 = 0xFFFF0000;
                    if (!Pgxp.CpuTracking) { goto fixButtons; }
                    PgxpCpu.Lui(4, c.A0);
                    goto fixButtons;
                }
                c.A0 = 0xFFFF0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                applyMask:
                prev = c.A0;
                c.A0 = c.A0 | 3859;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 3859, c.A0, prev); }
                c.V1 = ram.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 40, c.V1); }
                c.V0 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                ram.WriteU32(c.S0 + 60, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 60, 0); }
                ram.WriteU32(c.S0 + 64, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 64, c.V0); }
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs); }
                ram.WriteU32(c.S0 + 40, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 40, c.V1); }
                // If 0x1000 is set, 0x4000 is cleared; if 0x8000 is set, 0x2000 is cleared. +40 is
                // reread after the first change, so the second test sees it. Example: 0x5000
                // becomes 0x1000, and 0xA000 becomes 0x8000.
                fixButtons:
                c.V1 = ram.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 40, c.V1); }
                prev = c.V1;
                c.V0 = c.V1 & 4096;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 4096, c.V0, prev); }
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFBFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 0xFFFFBFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs); }
                    ram.WriteU32(c.S0 + 40, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); }
                    c.V1 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 40, c.V1); }
                }
                prev = c.V1;
                c.V0 = c.V1 & 32768;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 32768, c.V0, prev); }
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFDFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 0xFFFFDFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs); }
                    ram.WriteU32(c.S0 + 40, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); }
                }
                // Reads +40 again through the count-word base, since 0x80060000 + 23496 + S6 + 44
                // is the same word as S0 + 40. Its top nibble, (value & 0xF000) >> 12, becomes an
                // index from 0 to 15.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 + 23496;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 23496, c.V0, prev); }
                lhs = c.S6;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, lhs, rhs); }
                c.V0 = ram.ReadU32(c.V0 + 44);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 44, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 & 0xF000;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 61440, c.V0, prev); }
                prev = c.V0;
                c.V1 = c.V0 >> 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 12, c.V1, prev); }
                if (c.V1 == 0)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    // A non-zero nibble selects the 16-byte entry at 0x80060000 - 16640 + 16 *
                    // nibble. Its words at +0, +4 and +8 overwrite the sector +64, the angle +56
                    // and the magnitude +60. Its signed bytes at +12 and +13 replace S3 and the
                    // negated S2. Example: nibble 2 reads the entry at 0x8005BF20.
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 16640;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16640, c.V0, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    c.V0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    ram.WriteU32(c.S0 + 64, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 64, c.V0); }
                    c.V0 = ram.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
                    ram.WriteU32(c.S0 + 56, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 56, c.V0); }
                    c.V0 = ram.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8, c.V0); }
                    ram.WriteU32(c.S0 + 60, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 60, c.V0); }
                    c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 13);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.S3 = (uint)(sbyte)ram.ReadU8(c.V1 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
                    lhs = 0;
                    rhs = c.V0;
                    c.S2 = lhs - rhs;
                    if (!Pgxp.CpuTracking) { goto buttonsMapped; }
                    PgxpCpu.Sub(18, 0, 2, c.S2, lhs, rhs);
                    goto buttonsMapped;
                }
                // With a zero nibble, a sector below 8 is looked up in the 4-byte-per-sector table
                // at 0x80010000 + 592. The chosen target sets one or two of the bits 0x1000,
                // 0x2000, 0x4000 and 0x8000 in +40. A sector of 8 or more leaves +40 alone.
                c.V1 = ram.ReadU32(c.S0 + 64);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 64, c.V1); }
                prev = c.V1;
                c.V0 = c.V1 < 8 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 8, c.V0, prev); }
                if (c.V0 == 0)
                {
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 + 592;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 592, c.V0, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    c.V0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    target = c.V0;
                    // Each address the table may hold maps to a label here, and any other address
                    // is handed to Dispatcher.Call, after which the method returns at once. Three
                    // of the addresses lead into the allocation loop placed after this method's
                    // normal return.
                    switch (target)
                    {
                        case 0x80015F30: goto setBits1000;
                        case 0x80015F3C: goto setBits3000;
                        case 0x80015F48: goto setBits2000;
                        case 0x80015F54: goto setBits6000;
                        case 0x80015F60: goto setBits4000;
                        case 0x80015F6C: goto setBitsC000;
                        case 0x80015F78: goto setBits8000;
                        case 0x80015F84: goto setBits9000;
                        case 0x800164C4: goto allocLarge;
                        case 0x800164D0: goto allocMedium;
                        case 0x800164DC: goto allocSmall;
                        default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
                    }
                    setBits1000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x1000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 4096, c.V0, prev);
                    goto storeButtons;
                    setBits3000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x3000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 12288, c.V0, prev);
                    goto storeButtons;
                    setBits2000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x2000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 8192, c.V0, prev);
                    goto storeButtons;
                    setBits6000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x6000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 24576, c.V0, prev);
                    goto storeButtons;
                    setBits4000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x4000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 16384, c.V0, prev);
                    goto storeButtons;
                    setBitsC000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0xC000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 49152, c.V0, prev);
                    goto storeButtons;
                    setBits8000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x8000;
                    if (!Pgxp.CpuTracking) { goto storeButtons; }
                    PgxpCpu.Ori(2, 2, 32768, c.V0, prev);
                    goto storeButtons;
                    setBits9000:
                    c.V0 = ram.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x9000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 36864, c.V0, prev); }
                    storeButtons:
                    ram.WriteU32(c.S0 + 40, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); }
                }
                // Slot 0 publishes the magnitude +60 to S1+592, the angle +56 to S1+596, S3 to
                // S1+740 and -S2 to S1+744. Slot 1 publishes S3 to S1+768, -S2 to S1+772 and its
                // buttons +40 to S1+604. Later slots publish nothing. Every path advances S6 by 80
                // exactly once before updateEdges.
                buttonsMapped:
                if (c.S4 != 0)
                {
                    if (c.S4 == c.S7)
                    {
                        lhs = 0;
                        rhs = c.S2;
                        c.V0 = lhs - rhs;
                        if (!Pgxp.CpuTracking) { goto storeSecondPlayer; }
                        PgxpCpu.Sub(2, 0, 18, c.V0, lhs, rhs);
                        goto storeSecondPlayer;
                    }
                    lhs = 0;
                    rhs = c.S2;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 18, c.V0, lhs, rhs); }
                    prev = c.S6;
                    c.S6 = c.S6 + 80;
                    if (!Pgxp.CpuTracking) { goto updateEdges; }
                    PgxpCpu.Addi(22, 22, 80, c.S6, prev);
                    goto updateEdges;
                }
                c.V0 = ram.ReadU32(c.S0 + 60);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
                ram.WriteU32(c.S1 + 592, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 592, c.V0); }
                c.V1 = ram.ReadU32(c.S0 + 56);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 56, c.V1); }
                lhs = 0;
                rhs = c.S2;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 18, c.V0, lhs, rhs); }
                ram.WriteU32(c.S1 + 740, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S1 + 740, c.S3); }
                ram.WriteU32(c.S1 + 744, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 744, c.V0); }
                ram.WriteU32(c.S1 + 596, c.V1);
                if (!Pgxp.CpuTracking) { goto nextSlot; }
                PgxpCpu.Sw(3, c.S1 + 596, c.V1);
                goto nextSlot;
                storeSecondPlayer:
                ram.WriteU32(c.S1 + 768, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S1 + 768, c.S3); }
                ram.WriteU32(c.S1 + 772, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 772, c.V0); }
                c.V0 = ram.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                ram.WriteU32(c.S1 + 604, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 604, c.V0); }
                nextSlot:
                prev = c.S6;
                c.S6 = c.S6 + 80;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 80, c.S6, prev); }
                // The newly pressed bits are +36 = +40 AND NOT +44, limited to 16 bits; +44 holds
                // the previous pass's buttons because of the shift at the top of the loop.
                // Example: previous 0x0010 and current 0x0030 give 0x0020.
                updateEdges:
                c.V1 = ram.ReadU32(c.S0 + 44);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 44, c.V1); }
                c.V0 = ram.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40, c.V0); }
                lhs = 0;
                rhs = c.V1;
                c.V1 = ~(lhs | rhs);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 3, c.V1, lhs, rhs); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                prev = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, prev); }
                ram.WriteU32(c.S0 + 36, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 36, c.V0); }
                // The count is reread on every pass, so a change made during the pass takes effect
                // at once. The loop ends when S4, after incrementing, is no longer below the count
                // as signed. S5 is advanced by 16 on both the continue and the exit path.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 + 23496);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 23496, c.V0); }
                prev = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 1, c.S4, prev); }
                lhs = c.S4;
                rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 2, c.V0, lhs, rhs); }
                if (c.V0 == 0) { break; }
                prev = c.S5;
                c.S5 = c.S5 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, prev); }
            }
            prev = c.S5;
            c.S5 = c.S5 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, prev); }
        }
        // Restores the ten saved registers from the same offsets the prologue used, then releases
        // the 72-byte frame.
        c.RA = ram.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 68, c.RA); }
        c.FP = ram.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 64, c.FP); }
        c.S7 = ram.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 60, c.S7); }
        c.S6 = ram.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 56, c.S6); }
        c.S5 = ram.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        prev = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 72, c.SP, prev); }
        return;
        // Entered through the allocLarge, allocMedium and allocSmall targets and repeated through
        // its own jump back. S0 is a record pointer advanced by 8352 per pass, and S1 is a counter
        // compared with the word at 0x80060000 + 6776. S3 and S5 serve as further bases, and S4 is
        // stored into S0 + 8340 on every pass.
        allocLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = ram.ReadU32(c.V1 + 2748);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 2748, c.V1); }
        c.V0 = 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // When the word at 0x80060000 + 2748 equals 40, bit value 2 of the word at S3 + 112 is
        // cleared by the AND with 0xFFFFFFFD. The store of S4 happens on both branches.
        if (c.V1 != c.V0)
        {
            ram.WriteU32(c.S0 + 8340, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.S0 + 8340, c.S4); }
        }
        else
        {
            ram.WriteU32(c.S0 + 8340, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.S0 + 8340, c.S4); }
            c.V0 = ram.ReadU32(c.S3 + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 112, c.V0); }
            c.V1 = 0xFFFFFFFD;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            ram.WriteU32(c.S3 + 112, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 112, c.V0); }
        }
        // Subtracting 2 from word 2748 and testing the result unsigned below 41 accepts only 2..42
        // as indexes into the 4-byte jump table at S5. Values below 2 wrap to large unsigned
        // numbers and, like values above 42, fall to allocSmall. Example: 2 reads S5 + 0, and 42
        // reads S5 + 160.
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 + 2748);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2748, c.V0); }
        prev = c.V0;
        c.V1 = c.V0 - 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -2, c.V1, prev); }
        prev = c.V1;
        c.V0 = c.V1 < 41 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 41, c.V0, prev); }
        if (c.V0 == 0)
        {
            prev = c.V1;
            c.V0 = c.V1 << 2;
            if (!Pgxp.CpuTracking) { goto allocSmall; }
            PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            goto allocSmall;
        }
        prev = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, prev); }
        lhs = c.V0;
        rhs = c.S5;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs); }
        c.V0 = ram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        target = c.V0;
        switch (target)
        {
            case 0x800164C4: goto allocLarge;
            case 0x800164D0: goto allocMedium;
            case 0x800164DC: goto allocSmall;
            default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
        }
        // The three entries differ only in the size passed to malloc in A0: 0x1E400 (124928),
        // 0x18000 (98304) and 0x16400 (91136) bytes.
        allocLarge:
        c.A0 = 0x10000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        prev = c.A0;
        c.A0 = c.A0 | 58368;
        if (!Pgxp.CpuTracking) { goto allocate; }
        PgxpCpu.Ori(4, 4, 58368, c.A0, prev);
        goto allocate;
        allocMedium:
        c.A0 = 0x10000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        prev = c.A0;
        c.A0 = c.A0 | 32768;
        if (!Pgxp.CpuTracking) { goto allocate; }
        PgxpCpu.Ori(4, 4, 32768, c.A0, prev);
        goto allocate;
        allocSmall:
        c.A0 = 0x10000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        prev = c.A0;
        c.A0 = c.A0 | 25600;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 25600, c.A0, prev); }
        // malloc's result is stored at S0 + 4 whether or not it is zero. On zero, func_80048040 is
        // called with 0xFFFFFFF1 (-15). func_8001660C then runs with S0 in either case.
        allocate:
        c.RA = 0x800164EC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        malloc(c, m);
        if (c.V0 != 0)
        {
            ram.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
        }
        else
        {
            ram.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            c.A0 = 0xFFFFFFF1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x800164FC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80048040(c, m);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x80016504;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8001660C(c, m);
        // S1 is incremented and compared, as signed, with the word at 0x80060000 + 6776. While it
        // is below, S0 moves on to the next 8352-byte record and the loop repeats.
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 + 6776);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 6776, c.V0); }
        prev = c.S1;
        c.S1 = c.S1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, prev); }
        lhs = c.S1;
        rhs = c.V0;
        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs); }
        if (c.V0 != 0)
        {
            prev = c.S0;
            c.S0 = c.S0 + 8352;
            if (!Pgxp.CpuTracking) { goto allocLoop; }
            PgxpCpu.Addi(16, 16, 8352, c.S0, prev);
            goto allocLoop;
        }
        // On exit, S0 is advanced once more. RA and S0–S5 are then reloaded from SP+40 down to
        // SP+16, V0 is set to 0xFFFFFF01, and 48 bytes of stack are released.
        prev = c.S0;
        c.S0 = c.S0 + 8352;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 8352, c.S0, prev); }
        c.RA = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
        c.S5 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        c.V0 = 0xFFFFFF01;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        prev = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, prev); }
    }
}
