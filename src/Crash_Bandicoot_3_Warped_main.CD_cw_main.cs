/*
 * Issues one command to a device interface modeled in guest memory and, unless asked not to, waits
 * until a status byte is set, returning a status code in V0. The caller passes the command in A0,
 * a parameter buffer in A1, a result buffer in A2 and a no-wait flag in A3, all through
 * CpuContext, with guest RAM reached through PSMemory. Parameter bytes are written first, then the
 * command byte is written to the address stored at 0x80093118. The wait loop uses VSync_main for a
 * deadline, CheckCallback_main and func_80045FEC to drain pending events, and Dispatcher.Call for
 * guest callbacks. On timeout it calls func_80048110 and CD_flush_main and returns -1. Each
 * guarded PgxpCpu call repeats the same MIPS instruction for the PGXP tracker, using MIPS register
 * numbers such as 2 for V0, 29 for SP and 31 for RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Register contract: A0 holds the command, of which only the low byte is used. A1 points to
    /// parameter bytes, A2 is an optional eight-byte result buffer, and A3 is a no-wait flag. V0
    /// returns -2 when parameters are required but A1 is zero, and 0 when A3 is nonzero. It returns
    /// -1 on timeout. After a completed wait it returns -1 if the final status byte equals 5, and 0
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw_main(CpuContext c, IMemory m)
    {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException here, before any register is changed.
        PSMemory ram = (PSMemory)m;
        // 0x80095000 - 0x21A8 = 0x80092E58. The signed word there is a level that gates the
        // func_80048110 calls: it must be at least 2 for the first call and at least 1 for the
        // missing-parameter call.
        c.V0 = 0x8009_5000; // lui
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 - 0x21A8); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x21A8, c.V0); }
        // The pre-subtraction SP is kept only so the PGXP tracker gets the original operand along
        // with the result.
        uint __addiu_134 = c.SP;
        // This opens a 0x48-byte frame. Offsets 0x28 to 0x40 hold S0, S1, S2, S3, S4, S5 and RA,
        // and offset 0x10 carries the fifth argument passed to func_80048110 on timeout.
        c.SP = c.SP - 0x48; // addiu
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x48, c.SP, __addiu_134); }
        ram.WriteU32(c.SP + 0x2C, c.S1); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x2C, c.S1); }
        // The arguments are moved into callee-saved registers so they survive the calls below: S1
        // holds the parameter pointer, S5 the result buffer, S2 the no-wait flag and S0 the
        // command.
        c.S1 = c.A1; // or
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        ram.WriteU32(c.SP + 0x3C, c.S5); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x3C, c.S5); }
        c.S5 = c.A2; // or
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
        ram.WriteU32(c.SP + 0x30, c.S2); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x30, c.S2); }
        c.S2 = c.A3; // or
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
        ram.WriteU32(c.SP + 0x28, c.S0); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x28, c.S0); }
        c.S0 = c.A0; // or
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        ram.WriteU32(c.SP + 0x40, c.RA); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x40, c.RA); }
        ram.WriteU32(c.SP + 0x38, c.S4); // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x38, c.S4); }
        uint __at_0 = c.V0;
        // This is a signed compare of the level against 2. For example, level 1 gives V0 = 1 and
        // skips the call, while level 2 gives V0 = 0 and takes the else branch.
        c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0); // slti
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, __at_0); }
        if (c.V0 != 0)
        {
            // S3 is saved on both arms, so the frame holds the same values whichever way the level
            // check goes.
            ram.WriteU32(c.SP + 0x34, c.S3); // sw
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x34, c.S3); }
        }
        else
        {
            ram.WriteU32(c.SP + 0x34, c.S3); // sw
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x34, c.S3); }
            uint __andi_1 = c.S0;
            // This indexes the word table at 0x80092E74 by command times 4. For example, command
            // 0x0E gives offset 0x38, so the word at 0x80092EAC is passed as A1, with A0 set to
            // the constant address 0x80010A78.
            c.V0 = c.S0 & 0xFF; // andi
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0xFF, c.V0, __andi_1); }
            uint __sll_3 = c.V0;
            c.V0 = c.V0 << 2; // sll
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __sll_3); }
            c.At = 0x80095000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint __addu_5 = c.At;
            uint __addu_6 = c.V0;
            c.At = __addu_5 + __addu_6; // addu
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, __addu_5, __addu_6); }
            c.A1 = ram.ReadU32(c.At - 0x218C); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.At - 0x218C, c.A1); }
            c.A0 = 0x8001_0000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint __addiu_7 = c.A0;
            c.A0 = c.A0 + 0xA78; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0xA78, c.A0, __addiu_7); }
            // RA is loaded with the guest return address that the MIPS call would have produced,
            // because callees may read or compare it.
            c.RA = 0x8004_6B24;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            /* jal 0x80048110 */ func_80048110(c, ram);
        }
        uint __andi_9 = c.S0;
        // V1 keeps command times 4 for the lookups below. The word at 0x80093094 plus that offset
        // is the same table used later as the count of parameter bytes, since 0x80092F94 + 0x100 =
        // 0x80093094. A zero entry therefore means the command takes no parameter bytes and does
        // not need A1.
        c.V0 = c.S0 & 0xFF; // andi
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0xFF, c.V0, __andi_9); }
        uint __sll_10 = c.V0;
        c.V1 = c.V0 << 2; // sll
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, __sll_10); }
        c.At = 0x80095000; // lui
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint __addu_12 = c.At;
        uint __addu_13 = c.V1;
        c.At = __addu_12 + __addu_13; // addu
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __addu_12, __addu_13); }
        c.V0 = ram.ReadU32(c.At - 0x1F6C); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At - 0x1F6C, c.V0); }
        // done marks the early exit that returns -2 without writing any command or parameter byte.
        bool done = false;
        if (c.V0 == 0)
        {
            c.A0 = 0; // or
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.A0 = 0; // or
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // A nonzero parameter count combined with a null parameter pointer ends the call here.
            if (c.S1 == 0)
            {
                c.V0 = 0x8009_5000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 0x21A8); // lw
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x21A8, c.V0); }
                // A level of 0 or below skips the call. Otherwise func_80048110 receives
                // 0x80010A80 and the command's word from the 0x80092E74 table. V0 is set to -2
                // again after the call, so the return value does not depend on what the callee
                // leaves in V0.
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 0xFFFFFFFE; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 0xFFFFFFFE; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.At = 0x80095000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint __addu_19 = c.At;
                    uint __addu_20 = c.V1;
                    c.At = __addu_19 + __addu_20; // addu
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __addu_19, __addu_20); }
                    c.A1 = ram.ReadU32(c.At - 0x218C); // lw
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.At - 0x218C, c.A1); }
                    c.A0 = 0x8001_0000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint __addiu_21 = c.A0;
                    c.A0 = c.A0 + 0xA80; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0xA80, c.A0, __addiu_21); }
                    c.RA = 0x8004_6B7C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    /* jal 0x80048110 */ func_80048110(c, ram);
                    c.V0 = 0xFFFFFFFE; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                done = true;
            }
        }
        if (!done)
        {
            // CD_sync_main runs with A0 = 0 and A1 = 0 before any staging byte or parameter is
            // written.
            c.A1 = 0; // or
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.RA = 0x8004_6B8C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CD_sync_main(c, ram);
            uint __andi_24 = c.S0;
            c.V1 = c.S0 & 0xFF; // andi
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, 0xFF, c.V1, __andi_24); }
            c.V0 = 0x2; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Only command 2 copies its first four parameter bytes into 0x80092E68 to 0x80092E6B.
            // On both arms V0 becomes 0xE and V1 holds the command byte, ready for the comparison
            // at the next if.
            if (c.V1 != c.V0)
            {
                c.V0 = 0xE; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 0xE; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 0; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.V1 = c.S1; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 17, c.V1); }
                // In this copy loop, A0 is the destination index and V1 is the source pointer into
                // the parameter buffer.
                while (true)
                {
                    // Interrupts.Poll runs at the top of every loop pass in this method, so a long
                    // copy or wait still gives it a chance to run.
                    Interrupts.Poll(c, ram);
                    c.V0 = ram.ReadU8(c.V1); // lb
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.At = 0x80095000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint __addu_27 = c.At;
                    uint __addu_28 = c.A0;
                    c.At = __addu_27 + __addu_28; // addu
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __addu_27, __addu_28); }
                    ram.WriteU8(c.At - 0x2198, (byte)c.V0); // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 0x2198, c.V0); }
                    uint __addiu_29 = c.A0;
                    c.A0 = c.A0 + 0x1; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x1, c.A0, __addiu_29); }
                    uint __slti_30 = c.A0;
                    c.V0 = (uint)((int)(c.A0) < 4 ? 1 : 0); // slti
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 4, c.V0, __slti_30); }
                    // The loop exits once A0 reaches 4. A0 takes the values 1, 2 and 3 and
                    // continues, then stops at 4, so exactly four bytes are copied. Because the
                    // exit comes before the increment, the extra increment of V1 below is needed
                    // to match the source position, but V1 is overwritten right after.
                    if (c.V0 == 0) { break; }
                    uint __addiu_31 = c.V1;
                    c.V1 = c.V1 + 0x1; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x1, c.V1, __addiu_31); }
                }
                uint __addiu_32 = c.V1;
                c.V1 = c.V1 + 0x1; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x1, c.V1, __addiu_32); }
                uint __andi_33 = c.S0;
                c.V1 = c.S0 & 0xFF; // andi
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, 0xFF, c.V1, __andi_33); }
                c.V0 = 0xE; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // For command 0x0E only, the first parameter byte is also kept at 0x80092E6C.
            if (c.V1 == c.V0)
            {
                c.V0 = ram.ReadU8(c.S1); // lb
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.At = 0x80095000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                ram.WriteU8(c.At - 0x2194, (byte)c.V0); // sb
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 0x2194, c.V0); }
            }
            c.V0 = 0x8009_5000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint __addiu_37 = c.V0;
            // The status byte at 0x8009312C (0x80095000 - 0x1ED4) is cleared before sending. The
            // wait loop polls this byte, and the final result is computed from it.
            c.V0 = c.V0 - 0x1ED4; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x1ED4, c.V0, __addiu_37); }
            uint __sll_38 = c.V1;
            // A0 = command times 4 indexes the word table at 0x80092F94. A nonzero entry there
            // also clears the following byte at 0x8009312D before sending.
            c.A0 = c.V1 << 2; // sll
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 2, c.A0, __sll_38); }
            ram.WriteU8(c.V0, 0); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
            c.At = 0x80095000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint __addu_40 = c.At;
            uint __addu_41 = c.A0;
            c.At = __addu_40 + __addu_41; // addu
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, __addu_40, __addu_41); }
            c.V0 = ram.ReadU32(c.At - 0x206C); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At - 0x206C, c.V0); }
            c.V1 = 0x80095000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint __addiu_45 = c.V1;
            c.V1 = c.V1 - 0x206C; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -0x206C, c.V1, __addiu_45); }
            if (c.V0 != 0)
            {
                c.At = 0x80095000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                ram.WriteU8(c.At - 0x1ED3, 0); // sb
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 0x1ED3, 0u); }
            }
            c.V0 = 0x8009_5000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word at 0x80093114 is a pointer, and a zero byte is stored at the address it
            // holds. The callback branch later reads that same byte and writes back its low two
            // bits.
            c.V0 = ram.ReadU32(c.V0 - 0x1EEC); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1EEC, c.V0); }
            ram.WriteU8(c.V0, 0); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
            uint __addiu_46 = c.V1;
            // This gives V1 = 0x80093094 + command times 4, which is the parameter-count entry.
            // For example, command 2 reads the count at 0x8009309C.
            c.V0 = c.V1 + 0x100; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 0x100, c.V0, __addiu_46); }
            uint __addu_47 = c.A0;
            uint __addu_48 = c.V0;
            c.V1 = __addu_47 + __addu_48; // addu
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 2, c.V1, __addu_47, __addu_48); }
            c.V0 = ram.ReadU32(c.V1); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // A count of zero or less sends nothing. Otherwise each pass writes the next parameter
            // byte to the address held at 0x8009311C. That address is reread every pass and never
            // advanced, so all bytes go to the same place in order. The count is reread through A2
            // each pass, and a count of 3 writes three bytes.
            if ((int)c.V0 <= 0)
            {
                c.A0 = 0; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            }
            else
            {
                c.A0 = 0; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A2 = c.V1; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 3, c.A2); }
                c.A1 = c.S1; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                do
                {
                    Interrupts.Poll(c, ram);
                    c.V1 = 0x80095000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = ram.ReadU32(c.V1 - 0x1EE4); // lw
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1EE4, c.V1); }
                    c.V0 = ram.ReadU8(c.A1); // lb
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint __addiu_49 = c.A1;
                    c.A1 = c.A1 + 0x1; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x1, c.A1, __addiu_49); }
                    ram.WriteU8(c.V1, (byte)c.V0); // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                    c.V0 = ram.ReadU32(c.A2); // lw
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                    uint __addiu_50 = c.A0;
                    c.A0 = c.A0 + 0x1; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x1, c.A0, __addiu_50); }
                    uint __slt_51 = c.A0;
                    uint __slt_52 = c.V0;
                    c.V0 = (uint)((int)(__slt_51) < (int)(__slt_52) ? 1 : 0); // slt
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, __slt_51, __slt_52); }
                } while (c.V0 != 0);
            }
            c.V0 = 0x8009_5000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // After the parameters, the command byte goes to 0x80092E6D and to the address held at
            // 0x80093118. The copy at 0x80092E6D later selects the name-table word in the timeout
            // call.
            c.V0 = ram.ReadU32(c.V0 - 0x1EE8); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1EE8, c.V0); }
            c.At = 0x80095000; // lui
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            ram.WriteU8(c.At - 0x2193, (byte)c.S0); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 0x2193, c.S0); }
            ram.WriteU8(c.V0, (byte)c.S0); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S0); }
            // A nonzero A3 returns 0 right after sending, without waiting. The status byte is then
            // left cleared for other code to observe.
            if (c.S2 != 0)
            {
                c.V0 = 0; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0; // or
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.A0 = 0xFFFFFFFF; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8004_6C90;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // VSync_main with A0 = -1 returns a value in V0. Adding 0x3C0 (960) gives the
                // deadline stored at 0x8009D170. The pass counter at 0x8009D174 is zeroed, and
                // 0x80010A90 is stored at 0x8009D178 for use as A1 in the timeout call.
                VSync_main(c, ram);
                uint __addiu_53 = c.V0;
                c.V0 = c.V0 + 0x3C0; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x3C0, c.V0, __addiu_53); }
                c.A0 = 0x8009_5000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint __addiu_54 = c.A0;
                c.A0 = c.A0 - 0x1ED4; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -0x1ED4, c.A0, __addiu_54); }
                c.At = 0x800A_0000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                ram.WriteU32(c.At - 0x2E90, c.V0); // sw
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x2E90, c.V0); }
                c.At = 0x800A_0000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                ram.WriteU32(c.At - 0x2E8C, 0); // sw
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 0x2E8C, 0u); }
                c.V1 = ram.ReadU8(c.A0); // lb
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 0x8001_0000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint __addiu_58 = c.V0;
                c.V0 = c.V0 + 0xA90; // addiu
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0xA90, c.V0, __addiu_58); }
                c.At = 0x800A_0000; // lui
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                ram.WriteU32(c.At - 0x2E88, c.V0); // sw
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x2E88, c.V0); }
                bool timedOut = false;
                // If the status byte is already nonzero, the wait is skipped entirely. Otherwise
                // S3 holds the table base 0x80092EF4, S2 the status address 0x8009312C, and S4 the
                // following byte at 0x8009312D.
                if (c.V1 != 0)
                {
                    c.A2 = c.S5; // or
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
                }
                else
                {
                    c.A2 = c.S5; // or
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
                    c.S3 = 0x8009_5000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                    uint __addiu_60 = c.S3;
                    c.S3 = c.S3 - 0x210C; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -0x210C, c.S3, __addiu_60); }
                    c.S2 = c.A0; // or
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
                    uint __addiu_61 = c.S2;
                    c.S4 = c.S2 + 0x1; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 18, 0x1, c.S4, __addiu_61); }
                    while (true)
                    {
                        Interrupts.Poll(c, ram);
                        c.A0 = 0xFFFFFFFF; // addiu
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.RA = 0x8004_6CE0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        VSync_main(c, ram);
                        c.V1 = 0x800A_0000; // lui
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V1 = ram.ReadU32(c.V1 - 0x2E90); // lw
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x2E90, c.V1); }
                        uint __slt_68 = c.V1;
                        uint __slt_69 = c.V0;
                        // The wait expires when the deadline is less than the current VSync_main
                        // value, as a signed compare. For example, a deadline of 1000 expires at
                        // 1001 but not at 1000.
                        c.V1 = (uint)((int)(__slt_68) < (int)(__slt_69) ? 1 : 0); // slt
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, __slt_68, __slt_69); }
                        bool expired = true;
                        if (c.V1 == 0)
                        {
                            c.V1 = 0x800A_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            // While still within the deadline, the pass counter is incremented.
                            // The wait also expires when the old counter value exceeds 0x3C0000
                            // (3,932,160), which bounds the loop even if the VSync_main value
                            // stops advancing.
                            c.V1 = ram.ReadU32(c.V1 - 0x2E8C); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x2E8C, c.V1); }
                            uint __addiu_74 = c.V1;
                            c.V0 = c.V1 + 0x1; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 0x1, c.V0, __addiu_74); }
                            c.At = 0x800A_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            ram.WriteU32(c.At - 0x2E8C, c.V0); // sw
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x2E8C, c.V0); }
                            c.V0 = 0x3C_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint __slt_77 = c.V0;
                            uint __slt_78 = c.V1;
                            c.V0 = (uint)((int)(__slt_77) < (int)(__slt_78) ? 1 : 0); // slt
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __slt_77, __slt_78); }
                            expired = c.V0 != 0;
                        }
                        if (expired)
                        {
                            // On expiry, func_80048058 is called with 0x800109DC, then
                            // func_80048110 with 0x800109EC. Its other arguments are: A1 from
                            // 0x8009D178, A2 from the name table indexed by the last command byte,
                            // A3 from the 0x80092EF4 table indexed by the status byte, and the
                            // stack slot at SP+0x10 from the same table indexed by the byte at
                            // 0x8009312D. CD_flush_main runs last.
                            c.A0 = 0x8001_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint __addiu_82 = c.A0;
                            c.A0 = c.A0 + 0x9DC; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x9DC, c.A0, __addiu_82); }
                            c.RA = 0x8004_6D30;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80048058(c, ram);
                            c.A0 = ram.ReadU8(c.S2); // lb
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            c.V0 = ram.ReadU8(c.S2 + 0x1); // lb
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.A1 = 0x800A_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            c.A1 = ram.ReadU32(c.A1 - 0x2E88); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 0x2E88, c.A1); }
                            uint __sll_86 = c.V0;
                            c.V0 = c.V0 << 2; // sll
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __sll_86); }
                            uint __addu_87 = c.V0;
                            uint __addu_88 = c.S3;
                            c.V0 = __addu_87 + __addu_88; // addu
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, __addu_87, __addu_88); }
                            uint __sll_89 = c.A0;
                            c.A0 = c.A0 << 2; // sll
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, __sll_89); }
                            c.V1 = ram.ReadU32(c.V0); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                            c.V0 = 0x8009_5000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = ram.ReadU8(c.V0 - 0x2193); // lb
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint __addu_91 = c.A0;
                            uint __addu_92 = c.S3;
                            c.A0 = __addu_91 + __addu_92; // addu
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 19, c.A0, __addu_91, __addu_92); }
                            uint __sll_93 = c.V0;
                            c.V0 = c.V0 << 2; // sll
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __sll_93); }
                            ram.WriteU32(c.SP + 0x10, c.V1); // sw
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x10, c.V1); }
                            c.At = 0x80095000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            uint __addu_96 = c.At;
                            uint __addu_97 = c.V0;
                            c.At = __addu_96 + __addu_97; // addu
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, __addu_96, __addu_97); }
                            c.A2 = ram.ReadU32(c.At - 0x218C); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.At - 0x218C, c.A2); }
                            c.A3 = ram.ReadU32(c.A0); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A0, c.A3); }
                            c.A0 = 0x8001_0000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint __addiu_98 = c.A0;
                            c.A0 = c.A0 + 0x9EC; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x9EC, c.A0, __addiu_98); }
                            c.RA = 0x8004_6D84;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            /* jal 0x80048110 */ func_80048110(c, ram);
                            c.RA = 0x8004_6D8C;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CD_flush_main(c, ram);
                            c.V0 = 0xFFFFFFFF; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0; // or
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        }
                        // V0 = -1 after expiry becomes the return value. The timedOut flag skips
                        // the result copy and the status-to-result step.
                        if (c.V0 != 0)
                        {
                            c.V0 = 0xFFFFFFFF; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            timedOut = true;
                            break;
                        }
                        // When CheckCallback_main returns nonzero, pending events are drained
                        // before the status byte is checked again.
                        c.V0 = 0xFFFFFFFF; // addiu
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.RA = 0x8004_6DA8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CheckCallback_main(c, ram);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x8009_5000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = ram.ReadU32(c.V0 - 0x1EEC); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1EEC, c.V0); }
                            // S1 takes the low two bits of the byte at the pointer from
                            // 0x80093114. They are written back after draining, so that byte holds
                            // only those two bits from then on.
                            c.V0 = ram.ReadU8(c.V0); // lb
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint __andi_102 = c.V0;
                            c.S1 = c.V0 & 0x3; // andi
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 2, 0x3, c.S1, __andi_102); }
                            while (true)
                            {
                                Interrupts.Poll(c, ram);
                                c.RA = 0x8004_6DD0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_80045FEC(c, ram);
                                // If func_80045FEC leaves RA different from the return address set
                                // just above, the method returns at once. This skips the epilogue,
                                // so saved registers and SP are not restored on that path.
                                if (c.RA != 0x8004_6DD0) { return; }
                                c.S0 = c.V0; // or
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                                // A zero flag word ends the drain. In each pass, bit 4 calls the
                                // guest address at 0x80092E50 with A0 = byte at 0x8009312D and A1
                                // = 0x8009D160. Bit 2 calls the address at 0x80092E4C with A0 =
                                // status byte and A1 = 0x8009D158. For example, flags 6 run both
                                // callbacks with bit 4 first, while flags 2 run only the second.
                                if (c.S0 == 0)
                                {
                                    uint __andi_105 = c.S0;
                                    c.V0 = c.S0 & 0x4; // andi
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0x4, c.V0, __andi_105); }
                                    break;
                                }
                                uint __andi_108 = c.S0;
                                c.V0 = c.S0 & 0x4; // andi
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0x4, c.V0, __andi_108); }
                                if (c.V0 == 0)
                                {
                                    uint __andi_109 = c.S0;
                                    c.V0 = c.S0 & 0x2; // andi
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0x2, c.V0, __andi_109); }
                                }
                                else
                                {
                                    uint __andi_110 = c.S0;
                                    c.V0 = c.S0 & 0x2; // andi
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0x2, c.V0, __andi_110); }
                                    c.V0 = 0x8009_5000; // lui
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = ram.ReadU32(c.V0 - 0x21B0); // lw
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x21B0, c.V0); }
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = ram.ReadU8(c.S4); // lb
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                        c.A1 = 0x800A_0000; // lui
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                                        uint __addiu_113 = c.A1;
                                        c.A1 = c.A1 - 0x2EA0; // addiu
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -0x2EA0, c.A1, __addiu_113); }
                                        c.RA = 0x8004_6E0C;
                                        // Dispatcher.Call runs the guest function at the address
                                        // in V0, and RA is set first to that function's return
                                        // address. A zero address skips the call.
                                        Dispatcher.Call(c, ram, c.V0);
                                    }
                                    uint __andi_111 = c.S0;
                                    c.V0 = c.S0 & 0x2; // andi
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 0x2, c.V0, __andi_111); }
                                }
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x8009_5000; // lui
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = ram.ReadU32(c.V0 - 0x21B4); // lw
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x21B4, c.V0); }
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = ram.ReadU8(c.S2); // lb
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                        c.A1 = 0x800A_0000; // lui
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                                        uint __addiu_115 = c.A1;
                                        c.A1 = c.A1 - 0x2EA8; // addiu
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -0x2EA8, c.A1, __addiu_115); }
                                        c.RA = 0x8004_6E40;
                                        Dispatcher.Call(c, ram, c.V0);
                                    }
                                }
                            }
                            c.V0 = 0x8009_5000; // lui
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = ram.ReadU32(c.V0 - 0x1EEC); // lw
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1EEC, c.V0); }
                            // This restores the two-bit value taken before draining to the byte
                            // addressed by the pointer at 0x80093114.
                            ram.WriteU8(c.V0, (byte)c.S1); // sb
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S1); }
                        }
                        c.V0 = ram.ReadU8(c.S2); // lb
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // The wait ends only when the status byte becomes nonzero. Nothing in this
                        // method writes it inside the loop, so it changes only through the calls
                        // made here or Interrupts.Poll.
                        if (c.V0 != 0) { break; }
                        c.A2 = c.S5; // or
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
                    }
                    if (!timedOut)
                    {
                        c.A2 = c.S5; // or
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
                    }
                }
                if (!timedOut)
                {
                    c.A0 = 0x800A_0000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint __addiu_119 = c.A0;
                    c.A0 = c.A0 - 0x2EA8; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -0x2EA8, c.A0, __addiu_119); }
                    // A nonzero result buffer receives eight bytes from 0x8009D158, the same area
                    // passed to the bit-2 callback. V1 counts down 7, 6, ... 0, and the loop
                    // breaks when V1 reaches -1, which gives eight stores. The final A2 increment
                    // has no later use.
                    if (c.A2 != 0)
                    {
                        c.V1 = 0x7; // addiu
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        c.A1 = 0xFFFFFFFF; // addiu
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        while (true)
                        {
                            Interrupts.Poll(c, ram);
                            c.V0 = ram.ReadU8(c.A0); // lb
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint __addiu_122 = c.A0;
                            c.A0 = c.A0 + 0x1; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x1, c.A0, __addiu_122); }
                            uint __addiu_123 = c.V1;
                            c.V1 = c.V1 - 0x1; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -0x1, c.V1, __addiu_123); }
                            ram.WriteU8(c.A2, (byte)c.V0); // sb
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.V0); }
                            if (c.V1 == c.A1) { break; }
                            uint __addiu_125 = c.A2;
                            c.A2 = c.A2 + 0x1; // addiu
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x1, c.A2, __addiu_125); }
                        }
                        uint __addiu_126 = c.A2;
                        c.A2 = c.A2 + 0x1; // addiu
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x1, c.A2, __addiu_126); }
                    }
                    c.V0 = 0x8009_5000; // lui
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint __addiu_127 = c.V0;
                    c.V0 = c.V0 - 0x1ED4; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x1ED4, c.V0, __addiu_127); }
                    // The result is computed from the status byte. (byte ^ 5) is compared with 1
                    // as unsigned, then negated. For example, status 5 gives 0, then 1, then
                    // 0xFFFFFFFF (-1), while status 2 gives 7, then 0, then 0.
                    c.V0 = ram.ReadU8(c.V0); // lb
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint __xori_129 = c.V0;
                    c.V0 = c.V0 ^ 0x5; // xori
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x5, c.V0, __xori_129); }
                    uint __sltiu_130 = c.V0;
                    c.V0 = (uint)(c.V0 < 1 ? 1 : 0); // sltiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 1, c.V0, __sltiu_130); }
                    uint __subu_131 = 0;
                    uint __subu_132 = c.V0;
                    c.V0 = __subu_131 - __subu_132; // subu
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __subu_131, __subu_132); }
                }
            }
        }
        // The epilogue reloads RA and S5 to S0 from their frame slots and releases the 0x48-byte
        // frame. V0 is left untouched so it carries the return code, and every path except the
        // RA-mismatch return passes through here.
        c.RA = ram.ReadU32(c.SP + 0x40); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x40, c.RA); }
        c.S5 = ram.ReadU32(c.SP + 0x3C); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x3C, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 0x38); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x38, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 0x34); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x34, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 0x30); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x30, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 0x2C); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 0x28); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x28, c.S0); }
        uint __addiu_135 = c.SP;
        c.SP = c.SP + 0x48; // addiu
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x48, c.SP, __addiu_135); }
    }
}
