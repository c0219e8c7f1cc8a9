/*
 * Advances a state machine for one record, passed in A0 and kept in S0, with A1 kept in S3 as an
 * optional extra value where -1 means none. Each pass reads the record's 16-bit state at +4, uses
 * it to look up a code address in a word table, and then does one of three things: runs that
 * address inline, enters one of the local Label functions, or hands it to Dispatcher.Call. Three
 * words in a global block at 2147876864 + 4144 are shared with other code. The words at +2604 and
 * +2612 hold a record pointer or zero, and code here returns early while they are taken. The word
 * at +2600 is a counter that the finishing paths decrement. The Label functions share this one
 * stack frame and chain into each other, and most paths end in Epilogue.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800132F8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Reserves 40 bytes of stack and saves S0–S3 and RA at SP+16..SP+32 so that Epilogue can
        // restore them. S0 and S3 take over A0 and A1 because the A registers are overwritten by
        // the calls below.
        uint u0 = c.SP;
        c.SP = c.SP - 40;
        // Each Pgxp line repeats the preceding operation for the PgxpCpu tracker, but only when
        // Pgxp.CpuTracking is on. It names registers by number: 29 is SP, 16 to 19 are S0 to S3, 2
        // and 3 are V0 and V1, 4 to 7 are A0 to A3 and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, u0);
        mem.WriteU32((c.SP+16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP+16), c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32((c.SP+28), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP+28), c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        mem.WriteU32((c.SP+32), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP+32), c.RA);
        mem.WriteU32((c.SP+24), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP+24), c.S2);
        mem.WriteU32((c.SP+20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP+20), c.S1);
        // Each pass dispatches on the current state. Branches that change the state or switch S0
        // to another record use continue, so the next state runs within the same call.
        while (true) {
            // Polled on every pass because this loop, and the inner loops below, can repeat many
            // times before the method returns.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The state is rebased by subtracting 2. Shifting left then arithmetically right by 16
            // sign-extends the low half, so the unsigned compare with 30 accepts only states 2
            // through 31. For example, state 1 gives -1, which is far above 30 as an unsigned
            // value, and state 32 gives 30; both return through Epilogue.
            c.V0 = mem.ReadU16((c.S0+4));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0+4), c.V0);
            u0 = c.V0;
            c.V0 = c.V0 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, u0);
            uint u1_3 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, u1_3);
            uint u1_2 = c.V0;
            c.V1 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, u1_2);
            uint u1_1 = c.V1;
            c.V0 = (c.V1 < 30) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 30, c.V0, u1_1);
            if (c.V0 == 0) {
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                Epilogue();
                return;
            }
            // The table entry is read at 2147549184 + 208 + index*4; for state 5 the index is 3,
            // so the word at offset 220 is read. That word is a code address, which is matched
            // below against the blocks this method handles itself.
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint u25 = c.V0;
            c.V0 = c.V0 + 208;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 208, c.V0, u25);
            uint u2_1 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, u2_1);
            uint u3 = c.V1;
            uint u4 = c.V0;
            c.V1 = u3 + u4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, u3, u4);
            c.V0 = mem.ReadU32((c.V1+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1+0), c.V0);
            uint target = c.V0;
            // If the 16-bit value at the pointer stored in record+16 equals the marker below, the
            // method stops. Otherwise func_800131CC decides the route: a result of -16 leads to
            // the func_80012054 and func_80048110 pair and a fresh pass, and any other result goes
            // to Label3.
            if (target == 2147562324u) {
                c.V0 = mem.ReadU32((c.S0+16));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0+16), c.V0);
                c.V1 = mem.ReadU16((c.V0+0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0+0), c.V1);
                uint u5_1 = 0u;
                c.V0 = 34661u; // 0x8765
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 34661, c.V0, u5_1);
                if (c.V1 == c.V0) {
                    Epilogue();
                    return;
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Before each call, RA gets a fixed return address. After func_800126D0, Label3
                // and Label10 check that RA still holds it.
                c.RA = 2147562356u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800131CC(c, m);
                // 4294967280 is -16 as a signed word. The same value is compared after every
                // func_800131CC call in this method.
                c.V1 = 4294967280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                if (c.V0 != c.V1) {
                    Label3();
                    return;
                }
                c.A0 = mem.ReadU32((c.S0+20));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0+20), c.A0);
                c.RA = 2147562380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80012054(c, m);
                // func_80048110 receives 2147549184 + 104 in A0 and the func_80012054 result in
                // A1. The 2147562552 branch makes the same pair of calls with offset 136 instead.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint u26 = c.A0;
                c.A0 = c.A0 + 104;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 104, c.A0, u26);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147562396u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048110(c, m);
                // Loops back with S0 unchanged, so the state at record+4, possibly changed by the
                // calls above, picks the next branch.
                continue;
            }
            else if (target == 2147562404u) {
                // Branch for target 2147562404, where S2 is the block base. A nonzero word at
                // +2604 stops the method at once, so this branch goes on only while that slot is
                // zero.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint u27 = c.V0;
                c.S2 = c.V0 + 4144;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 4144, c.S2, u27);
                c.V0 = mem.ReadU32((c.S2+2604));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2+2604), c.V0);
                if (c.V0 != 0) {
                    // S1 is set to -1 on both paths so it can be compared with S3 below. On this
                    // early return, Epilogue restores S1 anyway.
                    c.S1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    Epilogue();
                    return;
                }
                c.S1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                // When S3 is -1, func_80013158 is skipped. Otherwise a zero result from
                // func_80013158(record, S3) stops the method.
                if (c.S3 == c.S1) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 2147562444u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013158(c, m);
                    if (c.V0 == 0) {
                        Epilogue();
                        return;
                    }
                }
                // The word at record+20 is stored at block+2616 on both paths. The word at GP+44
                // then picks the route: zero breaks to the finishing code after the loop, and
                // nonzero calls CdSync_main(1, 0).
                c.V0 = mem.ReadU32((c.S0+20));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0+20), c.V0);
                c.V1 = mem.ReadU32((c.GP+44));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.GP+44), c.V1);
                if (c.V1 == 0) {
                    mem.WriteU32((c.S2+2616), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2+2616), c.V0);
                    break;
                }
                mem.WriteU32((c.S2+2616), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2+2616), c.V0);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147562484u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdSync_main(c, m);
                c.V1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The method stops here only when CdSync_main did not return 2 and no S3 value was
                // given. When an S3 value was given, it goes on whatever CdSync_main returned.
                if (c.V0 != c.V1 && c.S3 == c.S1) {
                    Epilogue();
                    return;
                }
                // The func_800131CC result is kept in S1 and the record is stored at block+2604.
                // From then on, the check at the top of this branch stops further entries, and the
                // 2147562552 branch sees this record as the one it expects.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147562512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800131CC(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                mem.WriteU32((c.S2+2604), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.S2+2604), c.S0);
                // Calls func_80013050(S1, word at record+28) until it returns -255 or lower. Any
                // result from -254 upward, including 0 and positive values, repeats the call.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = mem.ReadU32((c.S0+28));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0+28), c.A1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147562532u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013050(c, m);
                    uint u8 = c.V0;
                    c.V0 = ((int)(c.V0) < -254) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -254, c.V0, u8);
                } while (c.V0 == 0);
                // func_800131CC hands back the slot that func_80013050 reads into (the request
                // itself when its +28 count is 1), and the loop re-dispatches on that slot. The
                // +2604 slot keeps pointing at the original request.
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                continue;
            }
            else if (target == 2147562552u) {
                c.V0 = mem.ReadU32((c.GP+44));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.GP+44), c.V0);
                if (c.V0 == 0) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    break;
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint u36 = c.V0;
                c.S1 = c.V0 + 4144;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 4144, c.S1, u36);
                c.V0 = mem.ReadU32((c.S1+2604));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1+2604), c.V0);
                if (c.V0 != c.S0) {
                    break;
                }
                // The func_80013000(0) result picks one of three routes. A result of 1 goes
                // through func_800131CC. A result of -16 goes through func_80048110 and
                // func_800131B0 and then loops. Any other value ends the method.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147562596u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013000(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 4294967280u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 4294967280u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147562620u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800131CC(c, m);
                    c.V1 = 4294967280u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // When func_800131CC returns -16, the record's +20 word goes through
                    // func_80012054 and func_80048110, +2604 is cleared and the loop runs again.
                    // Any other result clears +2604 and goes to Label3.
                    if (c.V0 == c.V1) {
                        c.A0 = mem.ReadU32((c.S0+20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0+20), c.A0);
                        c.RA = 2147562644u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80012054(c, m);
                        c.A0 = 2147549184u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint u38 = c.A0;
                        c.A0 = c.A0 + 136;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 136, c.A0, u38);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 2147562660u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80048110(c, m);
                        mem.WriteU32((c.S1+2604), 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1+2604), 0u);
                        continue;
                    }
                    mem.WriteU32((c.S1+2604), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1+2604), 0u);
                    Label3();
                    return;
                }
                // V0 holds -16 here on both paths, so only a func_80013000 result of -16 goes on;
                // everything else returns through Epilogue.
                if (c.V1 != c.V0) {
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    Epilogue();
                    return;
                }
                // func_80048110 receives 2147876864 + 2248. Then +2604 is cleared so the
                // 2147562404 branch can pass its check again, and func_800131B0 gets the record.
                // After that, control leaves the if-chain and returns to the top of the loop.
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint u37 = c.A0;
                c.A0 = c.A0 + 2248;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2248, c.A0, u37);
                c.RA = 2147562692u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048110(c, m);
                mem.WriteU32((c.S1+2604), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1+2604), 0u);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147562704u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800131B0(c, m);
            }
            else if (target == 2147562740u) {
                // The remaining known targets enter the local label chains directly. Each chain
                // finishes the method by itself, so the loop returns right after the call.
                Label3();
                return;
            }
            else if (target == 2147562816u) {
                Label4();
                return;
            }
            else if (target == 2147563280u) {
                Label9();
                return;
            }
            else if (target == 2147563396u) {
                Label14();
                return;
            }
            else if (target == 2147563408u) {
                Epilogue();
                return;
            }
            else {
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        // Reached only through break. It calls func_80013F74(record) and clears block+2604, then
        // writes block+2600 minus 1 back through Label12 and Label13; for example, a counter of 3
        // becomes 2.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147562720u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80013F74(c, m);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint u39 = c.V1;
        c.V1 = c.V1 + 4144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4144, c.V1, u39);
        c.V0 = mem.ReadU32((c.V1+2600));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1+2600), c.V0);
        mem.WriteU32((c.V1+2604), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V1+2604), 0u);
        Label12();

        // Picks its route by the 16-bit type at descriptor+2, where the descriptor is the word at
        // record+0. Types 3 and 4 set the state to 10 and continue in Label4. Every other type,
        // including 5 and up, which also fail the less-than-3 test, calls func_800126D0 with the
        // signed 16-bit value at record+12 and then decrements block+2600 through Label13.
        void Label3() {
            c.V0 = mem.ReadU32((c.S0+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0+0), c.V0);
            c.V1 = mem.ReadU16((c.V0+2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0+2), c.V1);
            uint u7 = c.V1;
            c.V0 = (int)(c.V1) < 5 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, u7);
            if (c.V0 == 0) {
                uint u9_1 = c.V1;
                c.V0 = (int)(c.V1) < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, u9_1);
            }
            else {
                uint u8_1 = c.V1;
                c.V0 = (int)(c.V1) < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, u8_1);
                if (c.V0 != 0) {
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.S0+4), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0+4), c.V0);
                    Label4();
                    return;
                }
            }
            c.A0 = (uint)(short)(mem.ReadU16((c.S0+12)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0+12), c.A0);
            c.RA = 2147562796u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800126D0(c, m);
            // If func_800126D0 leaves RA different from the address set just before the call, this
            // method returns at once, without the counter update or Epilogue.
            if (c.RA != 2147562796u) {
                return;
            }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint u14 = c.V1;
            c.V1 = c.V1 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4144, c.V1, u14);
            c.V0 = mem.ReadU32((c.V1+2600));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1+2600), c.V0);
            uint u15 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, u15);
            Label13();
        }

        void Label4() {
            // Goes on only when block+2612 is zero and SpuIsTransferCompleted_main(0) returns
            // nonzero; if either check fails, the method ends and the record keeps its current
            // state. S2 holds 4 for the type compares that follow.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint u10 = c.V0;
            c.S1 = c.V0 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 4144, c.S1, u10);
            c.V0 = mem.ReadU32((c.S1+2612));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1+2612), c.V0);
            if (c.V0 != 0) {
                Epilogue();
                return;
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147562848u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuIsTransferCompleted_main(c, m);
            if (c.V0 == 0) {
                c.S2 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                Epilogue();
                return;
            }
            c.S2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V1 = mem.ReadU32((c.S0+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0+0), c.V1);
            c.A0 = mem.ReadU16((c.V1+2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.V1+2), c.A0);
            // For type 4, the second argument is read through three pointers: descriptor+16, then
            // +16, then +0. Other types pass -1. func_80013B8C receives the type in A0 and this
            // value in A1.
            if (c.A0 != c.S2) {
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else {
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = mem.ReadU32((c.V1+16));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1+16), c.V0);
                c.V0 = mem.ReadU32((c.V0+16));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0+16), c.V0);
                c.A1 = mem.ReadU32((c.V0+0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V0+0), c.A1);
            }
            c.RA = 2147562908u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013B8C(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // 4294967284 is -12 as a signed word. That result sets up no entry: type 5 then ends
            // at once, and other types call func_80013F74 and decrement block+2600. Any other
            // result is used as an entry index below.
            c.V0 = 4294967284u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A1 = 11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else {
                c.A1 = 11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = mem.ReadU32((c.S0+0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0+0), c.V0);
                c.V1 = mem.ReadU16((c.V0+2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0+2), c.V1);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    Epilogue();
                    return;
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147562956u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013F74(c, m);
                c.V0 = mem.ReadU32((c.S1+2600));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1+2600), c.V0);
                uint u17 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, u17);
                mem.WriteU32((c.S1+2600), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1+2600), c.V0);
                Epilogue();
                return;
            }
            // The entry address is 2147876864 + 3000 + index*44, built as ((index*2 + index)*4 -
            // index)*4. For example, index 2 gives ((4+2)*4 - 2)*4 = 88, so the entry is at
            // 2147876864 + 3088.
            uint u13_1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, u13_1);
            uint u15_3 = c.V0;
            uint u16 = c.V1;
            c.V0 = u15_3 + u16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u15_3, u16);
            uint u15_2 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, u15_2);
            uint u15_1 = c.V0;
            uint u16_1 = c.V1;
            c.V0 = u15_1 - u16_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, u15_1, u16_1);
            uint u17_1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, u17_1);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint u19 = c.V1;
            c.V1 = c.V1 + 3000;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3000, c.V1, u19);
            uint u17_2 = c.V0;
            uint u18 = c.V1;
            c.V0 = u17_2 + u18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u17_2, u18);
            // The record moves to state 11, keeps the entry address at record+36 and is stored at
            // block+2612. The entry gets the same state, copies of record+20 and record+24, and
            // zeroed bytes at +14 and +15. The word at entry+28 stays in A0 for
            // SpuSetTransferStartAddr_main.
            mem.WriteU16((c.S0+4), (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (c.S0+4), c.A1);
            mem.WriteU32((c.S0+36), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0+36), c.V0);
            mem.WriteU32((c.S1+2612), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.S1+2612), c.S0);
            mem.WriteU16((c.V0+4), (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (c.V0+4), c.A1);
            c.V1 = mem.ReadU32((c.S0+20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0+20), c.V1);
            c.A0 = mem.ReadU32((c.V0+28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0+28), c.A0);
            mem.WriteU32((c.V0+20), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0+20), c.V1);
            c.V1 = mem.ReadU32((c.S0+24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0+24), c.V1);
            mem.WriteU8((c.V0+15), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0+15), 0u);
            mem.WriteU8((c.V0+14), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0+14), 0u);
            mem.WriteU32((c.V0+24), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0+24), c.V1);
            c.RA = 2147563056u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetTransferStartAddr_main(c, m);
            // The type is read again to choose the next step. Type 4 reads two arguments through
            // the descriptor's +16 pointer, type 3 goes to Label7, type 5 searches the
            // descriptor's list in Label5, and any other type goes straight to Label10.
            c.A0 = mem.ReadU32((c.S0+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0+0), c.A0);
            c.V1 = mem.ReadU16((c.A0+2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.A0+2), c.V1);
            if (c.V1 == c.S2) {
                uint u11_1 = c.V1;
                c.V0 = (int)(c.V1) < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, u11_1);
            }
            else {
                uint u11_2 = c.V1;
                c.V0 = (int)(c.V1) < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, u11_2);
                if (c.V0 == 0) {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        Label7();
                        return;
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    Label10();
                    return;
                }
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    Label5();
                    return;
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                Label10();
                return;
            }
            // For type 4, with p being the word at descriptor+16, func_800518D4 receives the word
            // at p+20 and the word at offset 4 of the structure that p+16 points to.
            c.V0 = mem.ReadU32((c.A0+16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0+16), c.V0);
            c.V1 = mem.ReadU32((c.V0+16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0+16), c.V1);
            c.A0 = mem.ReadU32((c.V0+20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0+20), c.A0);
            c.A1 = mem.ReadU32((c.V1+4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V1+4), c.A1);
            Label8();
        }

        // Searches the type-5 descriptor's pointer list, whose count is the word at descriptor+8
        // and whose pointers start at descriptor+16, four bytes apart. The first entry whose +4
        // word equals record+24 goes to Label6 with S1 = index*4. A zero count or no match goes to
        // Label9 or Label10, skipping func_800518D4.
        void Label5() {
            c.V0 = mem.ReadU32((c.A0+8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0+8), c.V0);
            if (c.V0 == 0) {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                Label9();
                return;
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.A3 = mem.ReadU32((c.S0+24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (c.S0+24), c.A3);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32((c.A1+16));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A1+16), c.A0);
                c.V0 = mem.ReadU32((c.A0+4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0+4), c.V0);
                if (c.V0 == c.A3) {
                    uint u20_3 = c.V1;
                    c.S1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 2, c.S1, u20_3);
                    Label6();
                    return;
                }
                uint u20_2 = c.V1;
                c.S1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 2, c.S1, u20_2);
                uint u21 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, u21);
                // V1 is incremented before the unsigned test, so with a count of 3, indexes 0, 1
                // and 2 are checked and then the loop ends.
                uint u22 = c.V1;
                uint u23 = c.A2;
                c.V0 = (u22 < u23) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 6, c.V0, u22, u23);
                if (c.V0 == 0) {
                    break;
                }
                uint u24 = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, u24);
            }
            uint u20_1 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, u20_1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            Label10();
        }

        void Label6() {
            // A0 still holds the matching entry. func_800123F4(entry, 0) runs first, then the
            // entry is re-read through descriptor + S1 + 16. Its +16 word and the func_800123F4
            // result become the func_800518D4 arguments.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147563236u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800123F4(c, m);
            c.V1 = mem.ReadU32((c.S0+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0+0), c.V1);
            uint u20 = c.V1;
            uint u21_1 = c.S1;
            c.V1 = u20 + u21_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, u20, u21_1);
            c.V1 = mem.ReadU32((c.V1+16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1+16), c.V1);
            c.A0 = mem.ReadU32((c.V1+16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V1+16), c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            Label8();
        }

        void Label7() {
            // For type 3, A0 still holds the descriptor pointer read after
            // SpuSetTransferStartAddr_main, and the second argument is 65536.
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            Label8();
        }

        void Label8() {
            // func_800518D4 is called only here for types 3, 4 and 5. After the call, control
            // continues into Label9, which the dispatch target 2147563280 also enters.
            c.RA = 2147563280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800518D4(c, m);
            Label9();
        }

        void Label9() {
            // Reloads the block address into V0, because Label10 reads from V0+6756.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            Label10();
        }

        void Label10() {
            // 2147876864 + 6756 is the same word as block+2612, the slot that Label4 sets. The
            // method goes on only if that word is this record and SpuIsTransferCompleted_main(0)
            // returns nonzero. Then type 5 writes state 20 to both the record and its entry at
            // record+36, while other types call func_800126D0 instead; both routes reach Label11.
            c.V0 = mem.ReadU32((c.V0+6756));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0+6756), c.V0);
            if (c.V0 != c.S0) {
                Epilogue();
                return;
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147563308u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuIsTransferCompleted_main(c, m);
            if (c.V0 == 0) {
                Epilogue();
                return;
            }
            c.V0 = mem.ReadU32((c.S0+0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0+0), c.V0);
            c.V1 = mem.ReadU16((c.V0+2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0+2), c.V1);
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU32((c.S0+36));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0+36), c.V1);
                mem.WriteU16((c.S0+4), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0+4), c.V0);
                mem.WriteU16((c.V1+4), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1+4), c.V0);
                Label11();
                return;
            }
            c.A0 = (uint)(short)(mem.ReadU16((c.S0+12)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S0+12), c.A0);
            c.RA = 2147563368u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800126D0(c, m);
            if (c.RA != 2147563368u) {
                return;
            }
            Label11();
        }

        void Label11() {
            // Clears the claim at block+2612 and hands the counter at block+2600 to Label12 for
            // the decrement.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint u14_1 = c.V1;
            c.V1 = c.V1 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4144, c.V1, u14_1);
            c.V0 = mem.ReadU32((c.V1+2600));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1+2600), c.V0);
            mem.WriteU32((c.V1+2612), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V1+2612), 0u);
            Label12();
        }

        void Label12() {
            // Label12 and Label13 are shared tails. Label12 subtracts 1 from V0, and Label13
            // stores V0 at V1+2600 and runs Epilogue, so callers must leave the block base in V1.
            // Label3 enters Label13 directly with the already decremented value.
            uint u15_4 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, u15_4);
            Label13();
        }

        void Label13() {
            mem.WriteU32((c.V1+2600), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1+2600), c.V0);
            Epilogue();
        }

        void Label14() {
            // Sets state 1, which is below the accepted range of 2 to 31, so later calls with this
            // record return at once unless other code changes the state. It also zeroes the byte
            // at record+15.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.S0+4), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0+4), c.V0);
            mem.WriteU8((c.S0+15), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0+15), 0u);
            Epilogue();
        }

        void Epilogue() {
            // Reloads RA and S0–S3 from the slots the prologue filled, then releases the 40 bytes.
            // It runs once, at the end of each path that finishes here.
            c.RA = mem.ReadU32((c.SP+32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP+32), c.RA);
            c.S3 = mem.ReadU32((c.SP+28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP+28), c.S3);
            c.S2 = mem.ReadU32((c.SP+24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP+24), c.S2);
            c.S1 = mem.ReadU32((c.SP+20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP+20), c.S1);
            c.S0 = mem.ReadU32((c.SP+16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP+16), c.S0);
            uint u27_1 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, u27_1);
        }
    }
}
