/*
 * Handles one record, passed in A1 and kept in S2, against an object passed in A0 and kept in S6,
 * using MIPS register conventions on an emulated CPU context and memory. The record's word at +0xC
 * picks one of six handlers through a table of code addresses held in memory. Type 0, or a type
 * above 6, skips straight to the shared tail. The handlers run test calls: func_8002D0E8 lookups,
 * each paired with func_8002D85C, then func_8003191C, func_8003188C or func_80031BD0. When a test
 * passes, control falls into the tail, which bumps counters in the record, calls func_8001DB38 and
 * may clear a flag bit on the object. When PGXP CPU tracking is on, each register or memory write
 * is mirrored to PgxpCpu, so every mirror call must stay next to the write it shadows.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// The object arrives in c.A0 and the record in c.A1. S0 to S6 and RA are saved in the frame
    /// and restored by the epilogue at L_8001E338. S6 and S2 hold the two arguments for the whole
    /// body because nested calls do not preserve A0 to A3 or V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DDF4(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here.
        PSMemory ram = (PSMemory)m;
        // callerSp is the stack pointer before the adjustment, kept only so the PGXP mirror of the
        // subtraction can see its source value.
        uint callerSp = c.SP;
        // Opens a 0x70-byte frame. SP+0x10 and SP+0x14 are outgoing stack arguments for calls
        // taking more than four values, SP+0x18 to SP+0x4C hold locals, and SP+0x50 to SP+0x6C
        // hold the saved S0 to S6 and RA.
        c.SP = c.SP - 0x70u;
        // PGXP register numbers follow MIPS numbering: 29 is SP, 31 is RA, 2 and 3 are V0 and V1,
        // 4 to 7 are A0 to A3, 8 is T0, and 16 to 22 are S0 to S6.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF90u), c.SP, callerSp);
        ram.WriteU32(c.SP + 0x58u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x58u, c.S2);
        // S2 is stored to the frame before it is overwritten with the record pointer, so the saved
        // slot receives the caller's value and not A1.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        ram.WriteU32(c.SP + 0x6Cu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x6Cu, c.RA);
        ram.WriteU32(c.SP + 0x68u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x68u, c.S6);
        ram.WriteU32(c.SP + 0x64u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x64u, c.S5);
        ram.WriteU32(c.SP + 0x60u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x60u, c.S4);
        ram.WriteU32(c.SP + 0x5Cu, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x5Cu, c.S3);
        ram.WriteU32(c.SP + 0x54u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x54u, c.S1);
        ram.WriteU32(c.SP + 0x50u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x50u, c.S0);
        // Record word +0xC is the handler type. Zero goes directly to the shared tail at
        // L_8001E298, with no test at all.
        c.V0 = ram.ReadU32(c.S2 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xCu, c.V0);
        if (c.V0 == 0u) {
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            goto L_8001E298;
        }
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        uint o_DDFC = c.V0;
        // Type minus one becomes the table index. The unsigned compare against 6 accepts only
        // types 1 to 6. Types above 6 take the same direct route to the tail as type 0.
        c.V1 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFFFu), c.V1, o_DDFC);
        uint o_DE00 = c.V1;
        c.V0 = (c.V1 < 6u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0006u), c.V0, o_DE00);
        if (c.V0 == 0u) {
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_8001E298;
        }
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint o_DE2C = c.V0;
        // The table base is 0x80010000 + 992 = 0x800103E0, and each entry is four bytes wide. Type
        // 4 gives index 3, so the word read is the one at 0x800103EC.
        c.V0 = c.V0 + 992u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x03E0u), c.V0, o_DE2C);
        uint o_DE30 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, o_DE30);
        uint o_DE3C = c.V1;
        uint o_DE38 = c.V0;
        c.V1 = o_DE3C + o_DE38;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, o_DE3C, o_DE38);
        c.V0 = ram.ReadU32(c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0u, c.V0);
        // The word read from the table is a code address, and each known address maps to a label
        // below. Which type reaches which handler is therefore set by the table contents in
        // memory, not by this switch.
        switch (c.V0) {
        case 0x8001DE58u: goto L_8001DE58;
        case 0x8001DE80u: goto L_8001DE80;
        case 0x8001DF30u: goto L_8001DF30;
        case 0x8001DF58u: goto L_8001DF58;
        case 0x8001DF80u: goto L_8001DF80;
        case 0x8001E158u: goto L_8001E158;
        default: break;
        }
        // An address outside the six known labels is handed to the runtime dispatcher, and this
        // method returns as soon as that call comes back.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
// Handler entry. It follows S6+0xC, then +0x10, and reads the word at +0x4 of that. Only the
// values 0x300 and 0x400 continue into L_8001DE80; anything else returns.
L_8001DE58:
        c.V0 = ram.ReadU32(c.S6 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xCu, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
        c.V1 = ram.ReadU32(c.V0 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
        c.V0 = 0x300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8001E338;
            }
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
// Second entry, also reached by falling through the check above. A0 is the record's word +0x0, the
// other object of the pair. If it is S6 itself, the method returns with no test.
L_8001DE80:
        c.A0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x0u, c.A0);
        if (c.S6 == c.A0) {
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E334;
        }
        c.V0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xCu, c.V1);
        // When the record's type word is exactly 1, two extra gates apply. Bit 0x10 of the
        // object's word +0xAC must be set, or the method returns. If the other object's word +0x58
        // already points back to S6, the tests are skipped and control goes straight to the tail.
        if (c.V1 == c.V0) {
            c.V0 = ram.ReadU32(c.S6 + 0xACu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xACu, c.V0);
            uint o_DE94 = c.V0;
            c.V0 = c.V0 & 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0010u), c.V0, o_DE94);
            if (c.V0 == 0u) {
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8001E338;
            }
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 0x58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x58u, c.V0);
            if (c.V0 == c.S6) goto L_8001E298;
        }
        // func_8002D0E8 is called with (S6, 0, 0xFFFFFFFE), and its result is kept in S0 so it
        // survives later calls. A zero result ends the method. The loop in the L_8001DF80 handler
        // uses the same call shape but passes an index in place of 0xFFFFFFFE.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFFFFFFFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8001DED4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D0E8(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        if (c.S0 == 0u) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E338;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Second lookup, this time for the record's other object. If it yields zero, the first
        // result +8 is passed to func_8002D85C before returning. The first nonzero lookup is
        // therefore still followed by a func_8002D85C call before this handler leaves.
        c.A0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x0u, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFFFFFFFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8001DEF0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D0E8(c, m);
        if (c.V0 != 0u) {
            uint o_DEF4 = c.S0;
            c.A0 = c.S0 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x0008u), c.A0, o_DEF4);
        } else {
            uint o_DEF8 = c.S0;
            c.A0 = c.S0 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x0008u), c.A0, o_DEF8);
            c.RA = 0x8001DF00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002D85C(c, m);
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E338;
        }
        uint o_DF04 = c.V0;
        // With both lookups nonzero, func_8003191C receives both results offset by 8: A0 is the
        // first result + 8 and A1 is the second result + 8. Its return value goes to S0 because
        // the following calls overwrite V0.
        c.A1 = c.V0 + 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x0008u), c.A1, o_DF04);
        c.RA = 0x8001DF10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003191C(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x8001DF18u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D85C(c, m);
// Join point shared with the L_8001DF58 handler. After polling interrupts and one more
// func_8002D85C call, a nonzero test result in S0 sends control to the tail at L_8001E298. A zero
// result returns.
L_8001DF18:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x8001DF20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D85C(c, m);
        if (c.S0 != 0u) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E298;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8001E338;
// Same 0x300 or 0x400 gate as L_8001DE58, after which control falls into L_8001DF58.
L_8001DF30:
        c.V0 = ram.ReadU32(c.S6 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xCu, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
        c.V1 = ram.ReadU32(c.V0 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
        c.V0 = 0x300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8001E338;
            }
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
// Looks up only the record's other object, with the call shape (A0, 0, 0xFFFFFFFE). A zero result
// returns at once.
L_8001DF58:
        c.A0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x0u, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFFFFFFFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8001DF68u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D0E8(c, m);
        if (c.V0 == 0u) {
            uint o_DF6C = c.S6;
            c.A0 = c.S6 + 0x60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, unchecked((short)0x0060u), c.A0, o_DF6C);
            goto L_8001E334;
        }
        uint o_DF70 = c.S6;
        c.A0 = c.S6 + 0x60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, unchecked((short)0x0060u), c.A0, o_DF70);
        // func_8003188C is given the object's address +0x60 and the lookup result +8. Its return
        // value is saved in S0 for the test at L_8001DF18.
        uint o_DF74 = c.V0;
        c.A1 = c.V0 + 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x0008u), c.A1, o_DF74);
        c.RA = 0x8001DF78u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003188C(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        goto L_8001DF18;
// This handler accepts only 0x300 in the nested word, while the other gated handlers also accept
// 0x400.
L_8001DF80:
        c.V0 = ram.ReadU32(c.S6 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xCu, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
        c.V1 = ram.ReadU32(c.V0 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
        c.V0 = 0x300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E338;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V1 = 0x120000 | 0xC000 = 0x12C000, and V0 = A3 = 0xC0000 | 0x8000 = 0xC8000. V1 and V0
        // go into the outgoing slots SP+0x10 and SP+0x14 as the fifth and sixth arguments. The
        // first four are A0 = 0, A1 = object +0x60, A2 = other object +0x60, and A3.
        c.V1 = 0x120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint o_E044 = c.V1;
        c.V1 = c.V1 | 0xC000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)0xC000u), c.V1, o_E044);
        c.V0 = 0xC0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint o_E05C = c.V0;
        c.V0 = c.V0 | 0x8000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x8000u), c.V0, o_E05C);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        uint o_E06C = c.S6;
        c.A1 = c.S6 + 0x60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, unchecked((short)0x60u), c.A1, o_E06C);
        c.A3 = 0xC0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 0x0u, c.A2);
        uint o_E07C = c.A3;
        c.A3 = c.A3 | 0x8000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8000u), c.A3, o_E07C);
        ram.WriteU32(c.SP + 0x10u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10u, c.V1);
        ram.WriteU32(c.SP + 0x14u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
        uint o_E084 = c.A2;
        c.A2 = c.A2 + 0x60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x60u), c.A2, o_E084);
        c.RA = 0x8001DFD4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A nonzero result from func_80031BD0 ends the method with no sampling. Only a zero result
        // continues to the per-index tests below.
        func_80031BD0(c, m);
        if (c.V0 != 0u) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E338;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S5 becomes the outer loop count, and S4, cleared to 0, collects results. The count is 1
        // when the object's word +0xE8 is null or the byte it points to is not 1. Otherwise the
        // count is read through S6+0x8, then +0x20, then +0x14.
        c.V0 = ram.ReadU32(c.S6 + 0xE8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xE8u, c.V0);
        if (c.V0 == 0u) {
            c.S4 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        } else {
            c.S4 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // A byte load has no PGXP value to carry, so register 3 is marked invalid in the
            // tracker instead of being mirrored.
            c.V1 = ram.ReadU8(c.V0 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.S5 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                goto L_8001E03C;
            }
            c.S5 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.V0 = ram.ReadU32(c.S6 + 0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0x8u, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x20u, c.V0);
            c.S5 = ram.ReadU32(c.V0 + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V0 + 0x14u, c.S5);
            goto L_8001E03C;
        }
        c.S5 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
L_8001E03C:
        c.V0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x84u, c.V0);
        // Adding 15 to a negative value before the arithmetic shift makes the division round
        // toward zero. For -17: -17 + 15 = -2, and -2 >> 4 is -1, whereas -17 >> 4 alone would
        // give -2. A positive 40 simply gives 40 >> 4 = 2.
        if ((int)c.V0 < 0) {
            uint o_E0F4 = c.V0;
            c.V0 = c.V0 + 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x000Fu), c.V0, o_E0F4);
        }
        uint o_E108 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, o_E108);
        ram.WriteU32(c.SP + 0x28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x28u, c.V0);
        c.V0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x88u, c.V0);
        if ((int)c.V0 < 0) {
            uint o_E158 = c.V0;
            c.V0 = c.V0 + 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x000Fu), c.V0, o_E158);
        }
        uint o_E16C = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, o_E16C);
        ram.WriteU32(c.SP + 0x2Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x2Cu, c.V0);
        c.V0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x8Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x8Cu, c.V0);
        if ((int)c.V0 < 0) {
            uint o_E1BC = c.V0;
            c.V0 = c.V0 + 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x000Fu), c.V0, o_E1BC);
        }
        uint o_E1D0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, o_E1D0);
        ram.WriteU32(c.SP + 0x30u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x30u, c.V0);
        // A count of zero or less skips the loop entirely. The comparison is signed, so a count
        // with the top bit set counts as negative.
        if ((int)c.S5 <= 0) {
            c.S1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
            c.S1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
// Outer loop over index S1, from 0 up to S5 - 1. Each pass calls func_8002D0E8 with (S6, 0, S1). A
// zero result leaves the method at once, and whatever bits S4 has gathered by then are not used.
L_8001E098:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x8001E0A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002D0E8(c, m);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            if (c.S3 == 0u) {
                c.S0 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                goto L_8001E334;
            }
            c.S0 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // The sample point starts at the other object's words +0x60, +0x64 and +0x68, copied
            // to SP+0x18, SP+0x1C and SP+0x20. Because the copy is inside the outer loop, every
            // index restarts from the same position.
            c.V0 = ram.ReadU32(c.S2 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 0x60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x60u, c.V0);
            ram.WriteU32(c.SP + 0x18u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18u, c.V0);
            c.V0 = ram.ReadU32(c.S2 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 0x64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x64u, c.V0);
            ram.WriteU32(c.SP + 0x1Cu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1Cu, c.V0);
            c.V0 = ram.ReadU32(c.S2 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x68u, c.V0);
            ram.WriteU32(c.SP + 0x20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20u, c.V0);
// Inner loop with 16 tests per index. Each pass calls func_8003188C with the point's address and
// the lookup result +8, ORs the result into S4, then advances each coordinate by its step. S0 is
// incremented after each call, and the loop repeats while S0 is below 16, giving exactly 16 calls.
L_8001E0E8:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint o_E0E8 = c.SP;
            c.A0 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0018u), c.A0, o_E0E8);
            uint o_E0EC = c.S3;
            c.A1 = c.S3 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, unchecked((short)0x0008u), c.A1, o_E0EC);
            c.RA = 0x8001E0F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003188C(c, m);
            uint o_E2AC = c.S4;
            uint o_E2AC_2 = c.V0;
            c.S4 = o_E2AC | o_E2AC_2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(20, 20, 2, c.S4, o_E2AC, o_E2AC_2);
            uint o_E2B4 = c.S0;
            c.S0 = c.S0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0001u), c.S0, o_E2B4);
            // Worked step: with a stored X of 100 and an increment of 2 (from a source word of
            // 40), the successive calls see X = 100, 102, …, 130. The Z store at SP+0x20 is done
            // in both arms of the branch, so the last step is written whichever way the loop goes.
            c.V0 = ram.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18u, c.V0);
            c.V1 = ram.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x28u, c.V1);
            c.A0 = ram.ReadU32(c.SP + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x2Cu, c.A0);
            c.A1 = ram.ReadU32(c.SP + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x30u, c.A1);
            uint o_E2D4 = c.V0;
            uint o_E2DC = c.V1;
            c.V0 = o_E2D4 + o_E2DC;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o_E2D4, o_E2DC);
            ram.WriteU32(c.SP + 0x18u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1Cu, c.V0);
            c.V1 = ram.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x20u, c.V1);
            uint o_E2FC = c.V0;
            uint o_E2FC_2 = c.A0;
            c.V0 = o_E2FC + o_E2FC_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, o_E2FC, o_E2FC_2);
            uint o_E300 = c.V1;
            uint o_E300_2 = c.A1;
            c.V1 = o_E300 + o_E300_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, o_E300, o_E300_2);
            ram.WriteU32(c.SP + 0x1Cu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1Cu, c.V0);
            uint o_E318 = c.S0;
            c.V0 = (uint)((int)c.S0 < 0x10 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)0x0010u), c.V0, o_E318);
            if (c.V0 != 0u) {
                ram.WriteU32(c.SP + 0x20u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x20u, c.V1);
                goto L_8001E0E8;
            }
            ram.WriteU32(c.SP + 0x20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x20u, c.V1);
            uint o_E344 = c.S1;
            // After all 16 samples, the index advances and func_8002D85C runs once for this pass's
            // lookup. The outer loop repeats while the signed S1 is below S5.
            c.S1 = c.S1 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001u), c.S1, o_E344);
            c.RA = 0x8001E13Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002D85C(c, m);
            uint o_E36C = c.S1;
            uint o_E36C_2 = c.S5;
            c.V0 = (uint)((int)o_E36C < (int)o_E36C_2 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 21, c.V0, o_E36C, o_E36C_2);
            if (c.V0 != 0u) {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                goto L_8001E098;
            }
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        }
        // If any sample test returned a nonzero value, control goes to the tail. If every test
        // returned zero, or the loop did not run, the method returns.
        if (c.S4 != 0u) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E298;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8001E338;
// Same 0x300 or 0x400 gate, then a single lookup on the object with (S6, 0, 0xFFFFFFFE). A zero
// result returns.
L_8001E158:
        c.V0 = ram.ReadU32(c.S6 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xCu, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
        c.V1 = ram.ReadU32(c.V0 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
        c.V0 = 0x300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8001E338;
            }
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFFFFFFFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8001E190u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D0E8(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        if (c.A0 == 0u) {
            uint o_E194 = c.A0;
            c.A0 = c.A0 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x0008u), c.A0, o_E194);
            goto L_8001E334;
        }
        uint o_E198 = c.A0;
        c.A0 = c.A0 + 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x0008u), c.A0, o_E198);
        // Builds a six-word box at SP+0x38. The first three words are the other object's +0x60,
        // +0x64 and +0x68 minus its +0x90, +0x94 and +0x98. With a position of 500 and a half size
        // of 20 on one axis, the low corner is 480.
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x60u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x90u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x90u, c.V1);
        uint o_3124C = c.V0;
        uint o_31250 = c.V1;
        c.V0 = o_3124C - o_31250;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, o_3124C, o_31250);
        ram.WriteU32(c.SP + 0x38u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x38u, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x64u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x94u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x94u, c.V1);
        uint o_312B4 = c.V0;
        uint o_312B8 = c.V1;
        c.V0 = o_312B4 - o_312B8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, o_312B4, o_312B8);
        ram.WriteU32(c.SP + 0x3Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x3Cu, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x68u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x98u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x98u, c.V1);
        uint o_312E8 = c.V0;
        uint o_312EC = c.V1;
        c.V0 = o_312E8 - o_312EC;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, o_312E8, o_312EC);
        ram.WriteU32(c.SP + 0x40u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x40u, c.V0);
        // The last three words add the half size back to the position, storing position plus half
        // size at SP+0x44 to SP+0x4C; with the numbers above this gives 520. A1 is pointed at
        // SP+0x38 between these steps, so it is ready for the call.
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x90u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x90u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x60u, c.V1);
        uint o_3131C = c.V0;
        uint o_31320 = c.V1;
        c.V0 = o_3131C + o_31320;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o_3131C, o_31320);
        ram.WriteU32(c.SP + 0x44u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x44u, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x94u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x94u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x64u, c.V1);
        uint o_31350 = c.V0;
        uint o_31354 = c.V1;
        c.V0 = o_31350 + o_31354;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o_31350, o_31354);
        ram.WriteU32(c.SP + 0x48u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x48u, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x0u, c.V1);
        c.V0 = ram.ReadU32(c.V1 + 0x98u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x98u, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x68u, c.V1);
        uint o_313A8 = c.SP;
        c.A1 = c.SP + 0x38u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0038u), c.A1, o_313A8);
        uint o_313B0 = c.V0;
        uint o_313B4 = c.V1;
        c.V0 = o_313B0 + o_313B4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o_313B0, o_313B4);
        ram.WriteU32(c.SP + 0x4Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x4Cu, c.V0);
        c.RA = 0x8001E248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8003191C gets the lookup result +8 in A0 and the box address in A1. Its result,
        // held in S0, survives the func_8002D85C call that follows. A zero result returns.
        func_8003191C(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x8001E250u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002D85C(c, m);
        if (c.S0 == 0u) {
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_8001E338;
        }
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Record word +0x10 is a counter that the tail also increments. While it is below 3, the
        // tail runs every time. From 3 on, the tail runs only when the counter is a multiple of 5;
        // otherwise the counter is stored plus one and the method returns.
        c.A0 = ram.ReadU32(c.S2 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x10u, c.A0);
        uint o_E264 = c.A0;
        c.V0 = (uint)((int)c.A0 < 0x3 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)0x0003u), c.V0, o_E264);
        if (c.V0 != 0u) {
            c.V0 = 0x66660000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x66660000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint o_2F9C8 = c.V0;
            c.V0 = c.V0 | 0x6667u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x6667u), c.V0, o_2F9C8);
            // Multiplying by 0x66666667, keeping HI, shifting right by 1 and subtracting the sign
            // bit divides by 5, rounding toward zero. For A0 = 10, HI is 4, the quotient is 2, and
            // (q << 2) + q gives 10, which is equal, so the tail runs. For A0 = 7, HI is 2, the
            // quotient is 1 and the product is 5, so the counter becomes 8 and the method returns.
            uint ald_2F9D4 = c.A0;
            uint mrd_2F9D4 = c.V0;
            long ph_2F9D4 = (long)(int)ald_2F9D4 * (long)(int)mrd_2F9D4;
            c.LO = (uint)ph_2F9D4;
            c.HI = (uint)(ph_2F9D4 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, ald_2F9D4, mrd_2F9D4, true);
            uint o_2F9E6 = c.A0;
            c.V0 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, o_2F9E6);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint o_2F9EE = c.T0;
            c.V1 = (uint)((int)c.T0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 1, c.V1, o_2F9EE);
            uint o_2F9F2 = c.V1;
            uint o_2F9F4 = c.V0;
            c.V1 = o_2F9F2 - o_2F9F4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, o_2F9F2, o_2F9F4);
            uint o_2F9F8 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, o_2F9F8);
            uint o_2F9FC = c.V0;
            uint o_2F9FC_2 = c.V1;
            c.V0 = o_2F9FC + o_2F9FC_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o_2F9FC, o_2F9FC_2);
            // On a match, V0 gets counter + 1, but the tail reloads the counter and writes its own
            // increment, so the stored result is the same either way.
            if (c.A0 == c.V0) {
                uint o_2FA14 = c.A0;
                c.V0 = c.A0 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0x0001u), c.V0, o_2FA14);
            } else {
                uint o_2FA1C = c.A0;
                c.V0 = c.A0 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0x0001u), c.V0, o_2FA1C);
                ram.WriteU32(c.S2 + 0x10u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x10u, c.V0);
                goto L_8001E334;
            }
        }
// Shared tail. It increments record word +0x10 and passes record word +0x18 as the fifth argument
// at SP+0x10. It then calls func_8001DB38 with the other object, this object, and record words
// +0x4 and +0x8. Handlers reach here after a passing test; type 0, types above 6 and the +0x58
// back-pointer case come here directly.
L_8001E298:
        c.V0 = ram.ReadU32(c.S2 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x10u, c.V0);
        c.V1 = ram.ReadU32(c.S2 + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x18u, c.V1);
        uint o_30B74 = c.V0;
        c.V0 = c.V0 + 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001u), c.V0, o_30B74);
        ram.WriteU32(c.S2 + 0x10u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x10u, c.V0);
        ram.WriteU32(c.SP + 0x10u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10u, c.V1);
        c.A0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x0u, c.A0);
        c.A2 = ram.ReadU32(c.S2 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 0x4u, c.A2);
        c.A3 = ram.ReadU32(c.S2 + 0x8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 0x8u, c.A3);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.RA = 0x8001E2C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001DB38(c, m);
        // The record's word +0x0 is read again rather than taken from A0, which the call does not
        // preserve. If it is null, the method returns with no further updates.
        c.V0 = ram.ReadU32(c.S2 + 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0u, c.V0);
        if (c.V0 != 0u) {
            c.V0 = ram.ReadU32(c.V0 + 0xD4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xD4u, c.V0);
            // When the other object's word +0xD4 is zero, the method returns. Otherwise record
            // word +0x14 is incremented on both branches below.
            if (c.V0 == 0u) {
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8001E338;
            }
            c.V0 = 0xFFFFFF01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = ram.ReadU32(c.S2 + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x14u, c.V0);
            c.A0 = ram.ReadU32(c.S2 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x0u, c.A0);
            // The other object is compared with the pointer stored at 0x80060A90. Only when they
            // match and record word +0x4 equals 0x2E00 is bit 0x10 cleared in this object's word
            // +0xAC (mask 0xFFFFFFEF). This is the same bit that gates the record-type-1 check at
            // L_8001DE80.
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 + 0xA90u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xA90u, c.V1);
            uint o_342DC = c.V0;
            c.V0 = c.V0 + 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001u), c.V0, o_342DC);
            if (c.A0 != c.V1) {
                ram.WriteU32(c.S2 + 0x14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x14u, c.V0);
            } else {
                ram.WriteU32(c.S2 + 0x14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x14u, c.V0);
                c.V1 = ram.ReadU32(c.S2 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x4u, c.V1);
                c.V0 = 0x2E00u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 0xFFFFFF01u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_8001E338;
                }
                c.V0 = 0xFFFFFF01u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = ram.ReadU32(c.S6 + 0xACu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0xACu, c.V0);
                c.V1 = 0xFFFFFFEFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint o_343A0 = c.V0;
                uint o_343A4 = c.V1;
                c.V0 = o_343A0 & o_343A4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, o_343A0, o_343A4);
                ram.WriteU32(c.S6 + 0xACu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 0xACu, c.V0);
            }
        }
// Common return value: every path into the epilogue leaves V0 = 0xFFFFFF01.
L_8001E334:
        c.V0 = 0xFFFFFF01u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
L_8001E338:
        c.RA = ram.ReadU32(c.SP + 0x6Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x6Cu, c.RA);
        c.S6 = ram.ReadU32(c.SP + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x68u, c.S6);
        c.S5 = ram.ReadU32(c.SP + 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x64u, c.S5);
        c.S4 = ram.ReadU32(c.SP + 0x60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x60u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 0x5Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x5Cu, c.S3);
        c.S2 = ram.ReadU32(c.SP + 0x58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x58u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 0x54u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x54u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 0x50u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x50u, c.S0);
        uint o_35298 = c.SP;
        c.SP = c.SP + 0x70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0070u), c.SP, o_35298);
    }
}
