/*
 * Runs one update of a view over an object list, driven by four arguments: A0 (an object pointer,
 * homed at SP+112), A1 (kept in S6), A2 (a position kept in FP) and A3 (a flag word, homed at
 * SP+124). It compares these against what the last completed run stored in a block at the fixed
 * base plus 23696 (called G below) and collects the differences as bits in S5. The bits choose
 * which calls run: tearing down and setting up per-entry state, stepping an index toward a target
 * one entry at a time, and rebuilding derived values. The new state is then written back to G for
 * the next call to compare against. Every path ends in a shared tail that sets up a second record
 * when the word at base+2704 is zero. GP+556, GP+560 and GP+576 are globals that carry over
 * between calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Uses a 112-byte frame. Saved registers sit at SP+72..108 and locals at SP+48..68. SP+16..32
    /// hold the fifth and later arguments of callees, following the MIPS calling convention. SP+112
    /// and SP+124 are the caller's home slots for A0 and A3, so arguments that are needed after
    /// calls can be read back from memory. Each register is restored at the end, except on the
    /// early returns that follow func_80032710.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800215E8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the caller passes any IMemory that is not a
        // PSMemory, because every read and write below goes through the concrete type.
        PSMemory mem = (PSMemory)m;
        uint vBefore73;
        // The old SP is kept so that the tracking call below can record the value it was derived
        // from. The same before-value pattern is used for every arithmetic step in the method.
        vBefore73 = c.SP;
        c.SP = c.SP - 112u;
        // When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with
        // MIPS register numbers (29 is SP, 22 is S6, 30 is FP, 21 is S5 and so on), so the
        // tracker's view stays in step with the CpuContext. These blocks never change c or mem.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -112, c.SP, vBefore73);
        }
        // S6 is callee-saved, so its old value is stored before S6 is reused to hold the second
        // argument for the whole method.
        mem.WriteU32(c.SP + 96u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 96u, c.S6);
        }
        c.S6 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 5, c.S6);
        }
        // FP is saved and then takes the third argument. Later code clamps FP and compares it
        // against cached state.
        mem.WriteU32(c.SP + 104u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 104u, c.FP);
        }
        c.FP = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(30, 6, c.FP);
        }
        // T1 = 1 is the starting value of the flag slot at SP+64. That slot decides later whether
        // func_80012EAC runs; some paths overwrite it with 0 or with bit 2 of the flag word.
        c.T1 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        mem.WriteU32(c.SP + 92u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 92u, c.S5);
        }
        // S5 starts empty and collects change bits. Bit 1 means the first argument differs from
        // G+204. Bit 2 means derived state must be rebuilt. Bit 4 means FP differs from G+224. Bit
        // 8 means FP>>8 differs from G+232. Bit 16 means the value in SP+52 differs from G+240.
        c.S5 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 0, c.S5);
        }
        // The fourth argument goes to the caller's home slot (entry SP+12), because A3 is reused
        // for call arguments and the flag word is re-read from memory several times later.
        mem.WriteU32(c.SP + 124u, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.SP + 124u, c.A3);
        }
        uint vBefore74;
        vBefore74 = c.A3;
        // Bit 8 of the flag word is tested here and again when deciding whether cached state can
        // be reused. When it is set, every change bit is forced on.
        c.V0 = c.A3 & 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 7, 8, c.V0, vBefore74);
        }
        mem.WriteU32(c.SP + 108u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 108u, c.RA);
        }
        mem.WriteU32(c.SP + 100u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 100u, c.S7);
        }
        mem.WriteU32(c.SP + 88u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 88u, c.S4);
        }
        mem.WriteU32(c.SP + 84u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 84u, c.S3);
        }
        mem.WriteU32(c.SP + 80u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 80u, c.S2);
        }
        mem.WriteU32(c.SP + 76u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 76u, c.S1);
        }
        mem.WriteU32(c.SP + 72u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 72u, c.S0);
        }
        // The first argument is homed at entry SP+0. It is re-read from SP+112 after each call
        // that could change A0.
        mem.WriteU32(c.SP + 112u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.SP + 112u, c.A0);
        }
        // Both branches store the initial 1 into SP+64. The set-bit branch also sets S5 to 7 (bits
        // 1, 2 and 4). For example, a flag word of 9 has bit 8 set, so S5 starts as 7 and the full
        // rebuild runs even if nothing else changed.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.SP + 64u, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(9, c.SP + 64u, c.T1);
            }
        }
        else
        {
            mem.WriteU32(c.SP + 64u, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(9, c.SP + 64u, c.T1);
            }
            c.S5 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(21, c.S5);
            }
        }
        uint vBefore75, vBefore76, vBefore77, vBefore78, vBefore79, vBefore80, vBefore81, vBefore82, vBefore83, vBefore84, vBefore85, vBefore86, vBefore87, vBefore88, vBefore89, vBefore90, vBefore91, vBefore92, vBefore93, vBefore94, vBefore95, vBefore96, vBefore97, vBefore98, vBefore99, vBefore100, vBefore101, vBefore102, vBefore103, vBefore104, vBefore105, vBefore106, vBefore107, vBefore108, vBefore109, vBefore110, vBefore111, vBefore112, vBefore113, vBefore114, vBefore115, vBefore116, vBefore117, vBefore118, vBefore119, vBefore120, vBefore121, vBefore122, vBefore123, vBefore124, vBefore125, vBefore126, vBefore127, vBefore128, vBefore129, vBefore130, vBefore131, vBefore132, vBefore133, vBefore134, vBefore135, vBefore136, vBefore137, vBefore138, vBefore139, vBefore140, vBefore141, vBefore142, vBefore143, vBefore145, vBefore146, vBefore147, vBefore148, vBefore149, vBefore150, vBefore151, vBefore152, vBefore153, vBefore154, vBefore155, vBefore156, vBefore157, vBefore158, vBefore159, vBefore160, vBefore161, vBefore162, vBefore163, vBefore164, vBefore165, vBefore166, vBefore167, vBefore168, vBefore169, vBefore170, vBefore171, vBefore172;
        // A zero second argument skips all of the update work. Control goes straight to the shared
        // tail with V0 holding the base that the tail offsets from.
        if (c.S6 == 0u)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The first argument is read back from its home slot. If it is zero, the update is
            // skipped as well and only the tail runs.
            c.T2 = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10, c.SP + 112u, c.T2);
            }
            if (c.T2 == 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                vBefore75 = c.V0;
                // A0 = base+23696 is the block G. G+204 holds the first argument recorded by the
                // last completed update, so comparing against it detects a switch to a new object.
                c.A0 = c.V0 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, 23696, c.A0, vBefore75);
                }
                c.V1 = mem.ReadU32(c.A0 + 204u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0 + 204u, c.V1);
                }
                // Equal pointers leave bit 1 clear and skip the teardown of the old object's
                // entries. Any difference sets bit 1.
                if (c.T2 != c.V1)
                {
                    // If G+204 is zero (nothing recorded yet), only bit 1 is set; there is no old
                    // object whose entries need walking.
                    if (c.V1 == 0u)
                    {
                        vBefore76 = c.S5;
                        c.S5 = c.S5 | 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(21, 21, 1, c.S5, vBefore76);
                        }
                    }
                    else
                    {
                        vBefore77 = c.S5;
                        c.S5 = c.S5 | 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(21, 21, 1, c.S5, vBefore77);
                        }
                        // The flag word is read twice because each copy is masked differently. Bit
                        // 2 becomes the new value of the SP+64 flag. Bit 16 decides whether the
                        // old object's entries are walked.
                        c.T3 = mem.ReadU32(c.SP + 124u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.SP + 124u, c.T3);
                        }
                        c.T4 = mem.ReadU32(c.SP + 124u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(12, c.SP + 124u, c.T4);
                        }
                        vBefore78 = c.T3;
                        c.T3 = c.T3 & 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(11, 11, 2, c.T3, vBefore78);
                        }
                        vBefore79 = c.T4;
                        c.V0 = c.T4 & 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 12, 16, c.V0, vBefore79);
                        }
                        // With bit 16 of the flag word set, only the SP+64 store happens and the
                        // walk over the old object is skipped.
                        if (c.V0 != 0u)
                        {
                            mem.WriteU32(c.SP + 64u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.SP + 64u, c.T3);
                            }
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 64u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.SP + 64u, c.T3);
                            }
                            // S3 is the pointer stored at +16 of the previously recorded object.
                            // The new first argument is written to G+208 before the walk, so
                            // callees that read G+208 during the walk see the incoming object.
                            c.S3 = mem.ReadU32(c.V1 + 16u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(19, c.V1 + 16u, c.S3);
                            }
                            mem.WriteU32(c.A0 + 208u, c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(10, c.A0 + 208u, c.T2);
                            }
                            // The count sits at S3+400 and the entries at S3+404, 4 bytes apart. A
                            // count of zero or below (as a signed value) skips the loop; S1 is
                            // zeroed either way.
                            c.V0 = mem.ReadU32(c.S3 + 400u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S3 + 400u, c.V0);
                            }
                            if ((int)c.V0 <= 0)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                            }
                            else
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                                c.S2 = 404u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(18, c.S2);
                                }
                                // Walks the old object's entries. S2 is the byte offset, starting
                                // at 404. Each entry address S3+S2 goes to func_8001440C with A1 =
                                // 0. If that returns nonzero, func_800142B4(entry, 1, 0) yields a
                                // value S0. func_800214B8(first argument, S0) is called next, and
                                // only a zero result leads to func_8002157C(S0).
                                do
                                {
                                    // interrupt check
                                    Interrupts.Poll(c, m);
                                    vBefore80 = c.S3;
                                    vBefore81 = c.S2;
                                    c.S0 = vBefore80 + vBefore81;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(16, 19, 18, c.S0, vBefore80, vBefore81);
                                    }
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    // RA is loaded with the return address before each call, as a
                                    // jump-and-link would. Callees can read it, and the checks
                                    // after func_80032710 compare against it.
                                    c.RA = 2147620532u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_8001440C(c, m);
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(5, c.A1);
                                        }
                                    }
                                    else
                                    {
                                        c.A1 = 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(5, c.A1);
                                        }
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }
                                        c.A2 = 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 0, c.A2);
                                        }
                                        c.RA = 2147620552u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        func_800142B4(c, m);
                                        // A0 is reloaded from the home slot because the call just
                                        // made may have changed A0. func_800214B8 needs the first
                                        // argument and the result of func_800142B4 together.
                                        c.A0 = mem.ReadU32(c.SP + 112u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                                        }
                                        c.S0 = c.V0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(16, 2, c.S0);
                                        }
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 16, c.A1);
                                        }
                                        c.RA = 2147620568u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        func_800214B8(c, m);
                                        if (c.V0 == 0u)
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 16, c.A0);
                                            }
                                            c.RA = 2147620584u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            func_8002157C(c, m);
                                        }
                                    }
                                    // The count is re-read each pass, so entries added or removed
                                    // by the calls change when the loop stops. The loop runs at
                                    // least once because the count was positive on entry. With a
                                    // count of 3, S1 goes 1, 2, 3 and the loop breaks at 3 after
                                    // visiting offsets 404, 408 and 412.
                                    c.V0 = mem.ReadU32(c.S3 + 400u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S3 + 400u, c.V0);
                                    }
                                    vBefore82 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(17, 17, 1, c.S1, vBefore82);
                                    }
                                    vBefore83 = c.S1;
                                    vBefore84 = c.V0;
                                    c.V0 = (uint)((int)vBefore83 < (int)vBefore84 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 17, 2, c.V0, vBefore83, vBefore84);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    vBefore85 = c.S2;
                                    c.S2 = c.S2 + 4u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(18, 18, 4, c.S2, vBefore85);
                                    }
                                } while (true);
                                vBefore86 = c.S2;
                                c.S2 = c.S2 + 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, 4, c.S2, vBefore86);
                                }
                            }
                        }
                        // V0 is reloaded with the base because the calls in the walk overwrite V0,
                        // and the next step offsets from it.
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
                vBefore87 = c.V0;
                // V1 = G again. G+212 holds the second argument recorded by the last completed
                // update.
                c.V1 = c.V0 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 23696, c.V1, vBefore87);
                }
                c.V0 = mem.ReadU32(c.V1 + 212u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1 + 212u, c.V0);
                }
                // Cached state can be reused only when the second argument equals G+212 and bit 8
                // of the flag word is clear. Otherwise the state is rebuilt from calls and bit 2
                // is set.
                bool reuseState = false;
                if (c.S6 == c.V0)
                {
                    c.T1 = mem.ReadU32(c.SP + 124u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(9, c.SP + 124u, c.T1);
                    }
                    vBefore88 = c.T1;
                    c.V0 = c.T1 & 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 9, 8, c.V0, vBefore88);
                    }
                    reuseState = c.V0 == 0u;
                }
                if (!reuseState)
                {
                    vBefore89 = c.S5;
                    c.S5 = c.S5 | 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(21, 21, 2, c.S5, vBefore89);
                    }
                    // The rebuild path calls func_80032EDC(S6, 639, 0, 2) and keeps its result in
                    // S7. S7 is used below as an entry count: its half chooses the stepping
                    // direction and S7-1 is the last index.
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 22, c.A0);
                    }
                    c.A1 = 639u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.A3 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                    c.RA = 2147620672u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80032EDC(c, m);
                    c.S7 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(23, 2, c.S7);
                    }
                    // SP+60 = (S7-1)<<8 is the largest value FP may take, so FP>>8 never goes past
                    // the last index. For example, S7 = 5 gives 4<<8 = 1024.
                    vBefore90 = c.S7;
                    c.V0 = c.S7 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 23, -1, c.V0, vBefore90);
                    }
                    vBefore91 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 8, c.V0, vBefore91);
                    }
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 22, c.A0);
                    }
                    // func_80032DF8 takes seven arguments: (S6, 41, 0, 0) in registers and 0, 2, 0
                    // in the stack slots at SP+16, SP+20 and SP+24. Its result goes to SP+52 and
                    // is compared with G+240 below.
                    c.A1 = 41u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 6, c.A3);
                    }
                    mem.WriteU32(c.SP + 60u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    }
                    mem.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    }
                    mem.WriteU32(c.SP + 24u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    }
                    c.RA = 2147620724u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80032DF8(c, m);
                    mem.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    }
                }
                else
                {
                    // The reuse path takes the bound, count and value from the previous update
                    // (G+228, G+236 and G+240). These are the same slots the write-back fills from
                    // SP+60, S7 and SP+52.
                    c.T2 = mem.ReadU32(c.V1 + 228u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.V1 + 228u, c.T2);
                    }
                    c.S7 = mem.ReadU32(c.V1 + 236u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(23, c.V1 + 236u, c.S7);
                    }
                    mem.WriteU32(c.SP + 60u, c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(10, c.SP + 60u, c.T2);
                    }
                    c.V1 = mem.ReadU32(c.V1 + 240u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 + 240u, c.V1);
                    }
                    mem.WriteU32(c.SP + 52u, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.SP + 52u, c.V1);
                    }
                }
                // base+23936 is the same word as G+240. SP+56 always keeps that old value, which
                // is passed to func_80024330 later. Bit 16 is set only when the value in SP+52
                // differs from it, which the reuse path cannot cause because it copied SP+52 from
                // G+240.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 + 23936u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 23936u, c.V0);
                }
                c.T3 = mem.ReadU32(c.SP + 52u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.SP + 52u, c.T3);
                }
                if (c.T3 == c.V0)
                {
                    mem.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    }
                    vBefore92 = c.S5;
                    c.S5 = c.S5 | 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(21, 21, 16, c.S5, vBefore92);
                    }
                }
                // Clamps FP into the range 0 to SP+60 using signed compares. With a bound of 1024,
                // an FP of -3 becomes 0, an FP of 1500 becomes 1024, and an FP of 700 is kept.
                if ((int)c.FP < 0)
                {
                    c.FP = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(30, 0, c.FP);
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.T4 = mem.ReadU32(c.SP + 60u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(12, c.SP + 60u, c.T4);
                    }
                    vBefore93 = c.T4;
                    vBefore94 = c.FP;
                    c.V0 = (uint)((int)vBefore93 < (int)vBefore94 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 12, 30, c.V0, vBefore93, vBefore94);
                    }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.FP = c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(30, 12, c.FP);
                        }
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
                vBefore95 = c.V0;
                c.S0 = c.V0 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 2, 23696, c.S0, vBefore95);
                }
                c.V0 = mem.ReadU32(c.S0 + 224u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 224u, c.V0);
                }
                // Bit 4 records that the clamped position differs from the one stored in G+224 by
                // the last completed update.
                if (c.FP != c.V0)
                {
                    vBefore96 = c.S5;
                    c.S5 = c.S5 | 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(21, 21, 4, c.S5, vBefore96);
                    }
                }
                c.V0 = mem.ReadU32(c.S0 + 232u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 232u, c.V0);
                }
                // The target index is the position shifted right by 8 as a signed value, so each
                // index covers 256 position units: 700 gives 2 and 1024 gives 4. The index is kept
                // in SP+48, and bit 8 is set when it differs from the index cached in G+232.
                vBefore97 = c.FP;
                c.T1 = (uint)((int)c.FP >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(9, 30, 8, c.T1, vBefore97);
                }
                if (c.T1 == c.V0)
                {
                    mem.WriteU32(c.SP + 48u, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(9, c.SP + 48u, c.T1);
                    }
                }
                else
                {
                    mem.WriteU32(c.SP + 48u, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(9, c.SP + 48u, c.T1);
                    }
                    vBefore98 = c.S5;
                    c.S5 = c.S5 | 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(21, 21, 8, c.S5, vBefore98);
                    }
                }
                // The three words at G+108..119 are copied to G+280..291 here, before the block
                // copy further down overwrites G+96..131. After this call, G+280 onward therefore
                // holds the values from before the update.
                c.T2 = mem.ReadU32(c.S0 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.S0 + 108u, c.T2);
                }
                c.T3 = mem.ReadU32(c.S0 + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.S0 + 112u, c.T3);
                }
                c.T4 = mem.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(12, c.S0 + 116u, c.T4);
                }
                mem.WriteU32(c.S0 + 280u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(10, c.S0 + 280u, c.T2);
                }
                mem.WriteU32(c.S0 + 284u, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.S0 + 284u, c.T3);
                }
                mem.WriteU32(c.S0 + 288u, c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(12, c.S0 + 288u, c.T4);
                }
                c.T2 = mem.ReadU32(c.SP + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.SP + 112u, c.T2);
                }
                // S4 is the first word of the structure that the first argument's +16 field points
                // to. When S4 is zero, the GP+556 updates and the 259 lookups are skipped
                // throughout the section below.
                c.V0 = mem.ReadU32(c.T2 + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.T2 + 16u, c.V0);
                }
                vBefore99 = c.S5;
                // If none of bits 1, 2 and 4 is set, all stepping and rebuilding is skipped and
                // control goes to the block copy.
                c.V1 = c.S5 & 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 21, 7, c.V1, vBefore99);
                }
                c.S4 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(20, c.V0, c.S4);
                }
                if (c.V1 == 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // With S4 nonzero, func_80032710(S6, 259, 0, 0) is called with stack arguments
                    // 0, 2, 0, 0, 0. Its result is passed through func_800142B4(result, 1, 1), and
                    // that value is kept in SP+68. SP+68 is the table whose +16+4*i words are fed
                    // to func_8002AA14 while stepping.
                    if (c.S4 == 0u)
                    {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 22, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 22, c.A0);
                        }
                        c.A1 = 259u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 0, c.A2);
                        }
                        c.A3 = c.A2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(7, 6, c.A3);
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        }
                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        mem.WriteU32(c.SP + 24u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 24u, 0u);
                        }
                        mem.WriteU32(c.SP + 28u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 28u, 0u);
                        }
                        mem.WriteU32(c.SP + 32u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 32u, 0u);
                        }
                        c.RA = 2147620972u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80032710(c, m);
                        // RA is compared with the address loaded before the call. If func_80032710
                        // left a different value, the method returns at once, skipping the
                        // register restore and the stack release at the end. Callers then see the
                        // registers and SP as the callee left them.
                        if (c.RA != 2147620972u)
                        {
                            return;
                        }
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = c.A1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 5, c.A2);
                        }
                        c.RA = 2147620988u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800142B4(c, m);
                        mem.WriteU32(c.SP + 68u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 68u, c.V0);
                        }
                    }
                    vBefore100 = c.S5;
                    c.V0 = c.S5 & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 21, 2, c.V0, vBefore100);
                    }
                    // Bit 2 (state rebuilt) resets stepping: func_8001AC74 and func_80014468 run
                    // first. The stepping then starts from whichever end of the 0..S7-1 range is
                    // nearer the target.
                    if (c.V0 != 0u)
                    {
                        c.RA = 2147621012u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8001AC74(c, m);
                        c.RA = 2147621020u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80014468(c, m);
                        // The words at GP+560 and GP+576 are swapped. A2 keeps the old GP+560
                        // value, which is now at GP+576, and func_8002AA14 receives it below.
                        c.V0 = mem.ReadU32(c.GP + 576u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.GP + 576u, c.V0);
                        }
                        c.A2 = mem.ReadU32(c.GP + 560u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.GP + 560u, c.A2);
                        }
                        c.T3 = mem.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.SP + 48u, c.T3);
                        }
                        mem.WriteU32(c.GP + 560u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.GP + 560u, c.V0);
                        }
                        // Compares the target index with half the count, using a signed shift. For
                        // S7 = 8 the half is 4: a target of 2 starts from index 0 and steps up,
                        // while a target of 6 starts from the last index and steps down.
                        vBefore101 = c.S7;
                        c.V0 = (uint)((int)c.S7 >> 1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 23, 1, c.V0, vBefore101);
                        }
                        vBefore102 = c.T3;
                        vBefore103 = c.V0;
                        c.V0 = (uint)((int)vBefore102 < (int)vBefore103 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 11, 2, c.V0, vBefore102, vBefore103);
                        }
                        mem.WriteU32(c.GP + 576u, c.A2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(6, c.GP + 576u, c.A2);
                        }
                        if (c.V0 != 0u)
                        {
                            // For the low start, func_8002AA14 gets the table word at +16 (entry
                            // 0), GP+556, the A2 value from the swap, and A3 = 1. Its result
                            // replaces GP+556.
                            if (c.S4 == 0u)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                            }
                            else
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                                c.T4 = mem.ReadU32(c.SP + 68u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(12, c.SP + 68u, c.T4);
                                }
                                c.A1 = mem.ReadU32(c.GP + 556u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.GP + 556u, c.A1);
                                }
                                c.A0 = mem.ReadU32(c.T4 + 16u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.T4 + 16u, c.A0);
                                }
                                c.A3 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(7, c.A3);
                                }
                                c.RA = 2147621084u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8002AA14(c, m);
                                mem.WriteU32(c.GP + 556u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.GP + 556u, c.V0);
                                }
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                            }
                            // Both calls get position 0 (index 0 shifted by 8) and mode 2, the
                            // same mode used for upward steps. S1 stays 0 as the current index.
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.A2 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147621108u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80022C9C(c, m);
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.A2 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147621124u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8001AD68(c, m);
                        }
                        else
                        {
                            // For the high start, the table word at +16+4*S7 goes to func_8002AA14
                            // with A3 = 0. For S7 = 8 that is offset 48. The index is then set to
                            // S7-1 and position (S7-1)<<8 is applied with mode 1, the downward
                            // mode. For S7 = 8 the position is 1792.
                            if (c.S4 == 0u)
                            {
                                vBefore104 = c.S7;
                                c.V0 = c.S7 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 23, 2, c.V0, vBefore104);
                                }
                            }
                            else
                            {
                                vBefore105 = c.S7;
                                c.V0 = c.S7 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 23, 2, c.V0, vBefore105);
                                }
                                c.T1 = mem.ReadU32(c.SP + 68u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(9, c.SP + 68u, c.T1);
                                }
                                c.A1 = mem.ReadU32(c.GP + 556u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.GP + 556u, c.A1);
                                }
                                vBefore106 = c.T1;
                                vBefore107 = c.V0;
                                c.V0 = vBefore106 + vBefore107;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 9, 2, c.V0, vBefore106, vBefore107);
                                }
                                c.A0 = mem.ReadU32(c.V0 + 16u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.V0 + 16u, c.A0);
                                }
                                c.A3 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(7, 0, c.A3);
                                }
                                c.RA = 2147621164u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8002AA14(c, m);
                                mem.WriteU32(c.GP + 556u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.GP + 556u, c.V0);
                                }
                            }
                            vBefore108 = c.S7;
                            c.S1 = c.S7 - 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(17, 23, -1, c.S1, vBefore108);
                            }
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            vBefore109 = c.S1;
                            c.S0 = c.S1 << 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(16, 17, 8, c.S0, vBefore109);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.A2 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147621192u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80022C9C(c, m);
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.A2 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147621208u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8001AD68(c, m);
                        }
                    }
                    else
                    {
                        // Without bit 2, stepping resumes from the index cached in G+232 by the
                        // last update.
                        c.S1 = mem.ReadU32(c.S0 + 232u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(17, c.S0 + 232u, c.S1);
                        }
                    }
                    c.T2 = mem.ReadU32(c.SP + 48u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.SP + 48u, c.T2);
                    }
                    // S2 is the signed distance from the current index to the target. Zero skips
                    // the loop. From 2 to 5 the distance is 3, giving three upward steps; from 2
                    // to 0 it is -2, giving two downward steps.
                    vBefore110 = c.T2;
                    vBefore111 = c.S1;
                    c.S2 = vBefore110 - vBefore111;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(18, 10, 17, c.S2, vBefore110, vBefore111);
                    }
                    if (c.S2 == 0u)
                    {
                        vBefore112 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 17, 2, c.V0, vBefore112);
                        }
                    }
                    else
                    {
                        vBefore113 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 17, 2, c.V0, vBefore113);
                        }
                        // S3 points at the table slot for the current index: SP+68 table plus
                        // 4*S1. The +16 offset is added when reading.
                        c.T3 = mem.ReadU32(c.SP + 68u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.SP + 68u, c.T3);
                        }
                        vBefore114 = c.V0;
                        vBefore115 = c.T3;
                        c.S3 = vBefore114 + vBefore115;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(19, 2, 11, c.S3, vBefore114, vBefore115);
                        }
                        // Each step swaps GP+560 and GP+576 again, so the two words trade places
                        // once per step. The loop ends when the distance reaches zero.
                        do
                        {
                            // interrupt check
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.GP + 576u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 576u, c.V0);
                            }
                            c.A2 = mem.ReadU32(c.GP + 560u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(6, c.GP + 560u, c.A2);
                            }
                            mem.WriteU32(c.GP + 560u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.GP + 560u, c.V0);
                            }
                            mem.WriteU32(c.GP + 576u, c.A2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(6, c.GP + 576u, c.A2);
                            }
                            // An upward step advances S3 and the index first, then reads the new
                            // index's word. It then applies position index<<8 with mode 2 and
                            // counts the distance down by one.
                            if ((int)c.S2 > 0)
                            {
                                vBefore116 = c.S3;
                                c.S3 = c.S3 + 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(19, 19, 4, c.S3, vBefore116);
                                }
                                if (c.S4 == 0u)
                                {
                                    vBefore117 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(17, 17, 1, c.S1, vBefore117);
                                    }
                                }
                                else
                                {
                                    vBefore118 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(17, 17, 1, c.S1, vBefore118);
                                    }
                                    c.A0 = mem.ReadU32(c.S3 + 16u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S3 + 16u, c.A0);
                                    }
                                    c.A1 = mem.ReadU32(c.GP + 556u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.GP + 556u, c.A1);
                                    }
                                    c.A3 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(7, c.A3);
                                    }
                                    c.RA = 2147621304u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_8002AA14(c, m);
                                    mem.WriteU32(c.GP + 556u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.GP + 556u, c.V0);
                                    }
                                }
                                c.A0 = c.S6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 22, c.A0);
                                }
                                vBefore119 = c.S1;
                                c.S0 = c.S1 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(16, 17, 8, c.S0, vBefore119);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.A2 = 2u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 2147621328u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80022C9C(c, m);
                                c.A0 = c.S6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 22, c.A0);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.A2 = 2u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 2147621344u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8001AD68(c, m);
                                vBefore120 = c.S2;
                                c.S2 = c.S2 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, -1, c.S2, vBefore120);
                                }
                            }
                            else
                            {
                                // A downward step reads the current index's word (with A3 = 0)
                                // before moving back. This is the reverse of the upward order, so
                                // both directions pass the same word for a given boundary. It then
                                // applies position index<<8 with mode 1 and counts the distance up
                                // by one.
                                if (c.S4 != 0u)
                                {
                                    c.A0 = mem.ReadU32(c.S3 + 16u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S3 + 16u, c.A0);
                                    }
                                    c.A1 = mem.ReadU32(c.GP + 556u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.GP + 556u, c.A1);
                                    }
                                    c.A3 = 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(7, 0, c.A3);
                                    }
                                    c.RA = 2147621376u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_8002AA14(c, m);
                                    mem.WriteU32(c.GP + 556u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.GP + 556u, c.V0);
                                    }
                                }
                                vBefore121 = c.S3;
                                c.S3 = c.S3 - 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(19, 19, -4, c.S3, vBefore121);
                                }
                                vBefore122 = c.S1;
                                c.S1 = c.S1 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, -1, c.S1, vBefore122);
                                }
                                c.A0 = c.S6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 22, c.A0);
                                }
                                vBefore123 = c.S1;
                                c.S0 = c.S1 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(16, 17, 8, c.S0, vBefore123);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.A2 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 2147621408u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80022C9C(c, m);
                                c.A0 = c.S6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 22, c.A0);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.A2 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 2147621424u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8001AD68(c, m);
                                vBefore124 = c.S2;
                                c.S2 = c.S2 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, 1, c.S2, vBefore124);
                                }
                            }
                        } while (c.S2 != 0u);
                    }
                    // After stepping, with S4 nonzero, the 259 lookup is repeated with the same
                    // arguments, and its result goes to func_8001440C with A1 = 1. The RA check
                    // again returns early if RA changed.
                    if (c.S4 == 0u)
                    {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 22, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 22, c.A0);
                        }
                        c.A1 = 259u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 0, c.A2);
                        }
                        c.A3 = c.A2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(7, 6, c.A3);
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        }
                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        mem.WriteU32(c.SP + 24u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 24u, 0u);
                        }
                        mem.WriteU32(c.SP + 28u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 28u, 0u);
                        }
                        mem.WriteU32(c.SP + 32u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 32u, 0u);
                        }
                        c.RA = 2147621484u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80032710(c, m);
                        if (c.RA != 2147621484u)
                        {
                            return;
                        }
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.RA = 2147621496u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8001440C(c, m);
                    }
                    // func_8001AE64 gets the word at S6+4 and 315. This runs on every path that
                    // reached stepping, whether or not S4 was zero.
                    c.A0 = mem.ReadU32(c.S6 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S6 + 4u, c.A0);
                    }
                    c.A1 = 315u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.RA = 2147621508u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8001AE64(c, m);
                    vBefore125 = c.S5;
                    c.V0 = c.S5 & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 21, 7, c.V0, vBefore125);
                    }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        vBefore126 = c.S5;
                        c.V0 = c.S5 & 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 21, 1, c.V0, vBefore126);
                        }
                        // Bit 1 clear means the same object as last time. The new state is stored
                        // in G without the setup of a new object's entries.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.T3 = mem.ReadU32(c.SP + 112u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.SP + 112u, c.T3);
                            }
                            vBefore143 = c.V0;
                            c.V0 = c.V0 + 23696u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 23696, c.V0, vBefore143);
                            }
                            // The write-back is what the next call compares against and reuses:
                            // G+204 gets the first argument, G+212 S6, G+224 the clamped FP, G+232
                            // the index, G+236 the count, G+228 the bound and G+240 the SP+52
                            // value.
                            mem.WriteU32(c.V0 + 204u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.V0 + 204u, c.T3);
                            }
                            mem.WriteU32(c.V0 + 212u, c.S6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(22, c.V0 + 212u, c.S6);
                            }
                            mem.WriteU32(c.V0 + 224u, c.FP);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(30, c.V0 + 224u, c.FP);
                            }
                            c.T4 = mem.ReadU32(c.SP + 48u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.SP + 48u, c.T4);
                            }
                            mem.WriteU32(c.V0 + 232u, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.V0 + 232u, c.T4);
                            }
                            mem.WriteU32(c.V0 + 236u, c.S7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(23, c.V0 + 236u, c.S7);
                            }
                            c.T1 = mem.ReadU32(c.SP + 60u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(9, c.SP + 60u, c.T1);
                            }
                            mem.WriteU32(c.V0 + 228u, c.T1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(9, c.V0 + 228u, c.T1);
                            }
                            c.T2 = mem.ReadU32(c.SP + 52u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(10, c.SP + 52u, c.T2);
                            }
                            mem.WriteU32(c.V0 + 240u, c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(10, c.V0 + 240u, c.T2);
                            }
                        }
                        else
                        {
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V1 = 1536u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            // On an object change, S4 now becomes the +16 pointer of the new first
                            // argument itself, not the word it points to. The list walk below uses
                            // that structure's count at +400.
                            c.T4 = mem.ReadU32(c.SP + 112u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.SP + 112u, c.T4);
                            }
                            c.V0 = mem.ReadU32(c.V0 - 28868u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V0 - 28868u, c.V0);
                            }
                            c.S4 = mem.ReadU32(c.T4 + 16u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(20, c.T4 + 16u, c.S4);
                            }
                            // When the word at the second base minus 28868 equals 1536 and bit 2
                            // of the flag word is clear, SP+64 is cleared so that func_80012EAC is
                            // skipped. With a flag word of 2, or a different word there, SP+64
                            // keeps its earlier value.
                            if (c.V0 != c.V1)
                            {
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.T1 = mem.ReadU32(c.SP + 124u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(9, c.SP + 124u, c.T1);
                                }
                                vBefore127 = c.T1;
                                c.V0 = c.T1 & 2u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 9, 2, c.V0, vBefore127);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    mem.WriteU32(c.SP + 64u, 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.SP + 64u, 0u);
                                    }
                                }
                            }
                            c.A1 = mem.ReadU32(c.SP + 124u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.SP + 124u, c.A1);
                            }
                            c.T2 = mem.ReadU32(c.SP + 112u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(10, c.SP + 112u, c.T2);
                            }
                            vBefore128 = c.V0;
                            c.V0 = c.V0 + 23696u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 23696, c.V0, vBefore128);
                            }
                            // The same write-back as the same-object path is done before
                            // func_80021E60 runs. That call gets A0 = S4+704 and A1 = the flag
                            // word, so it sees the new G state.
                            mem.WriteU32(c.V0 + 204u, c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(10, c.V0 + 204u, c.T2);
                            }
                            mem.WriteU32(c.V0 + 212u, c.S6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(22, c.V0 + 212u, c.S6);
                            }
                            mem.WriteU32(c.V0 + 224u, c.FP);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(30, c.V0 + 224u, c.FP);
                            }
                            c.T3 = mem.ReadU32(c.SP + 48u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.SP + 48u, c.T3);
                            }
                            mem.WriteU32(c.V0 + 232u, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.V0 + 232u, c.T3);
                            }
                            mem.WriteU32(c.V0 + 236u, c.S7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(23, c.V0 + 236u, c.S7);
                            }
                            c.T4 = mem.ReadU32(c.SP + 60u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.SP + 60u, c.T4);
                            }
                            mem.WriteU32(c.V0 + 228u, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.V0 + 228u, c.T4);
                            }
                            c.T1 = mem.ReadU32(c.SP + 52u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(9, c.SP + 52u, c.T1);
                            }
                            vBefore129 = c.S4;
                            c.A0 = c.S4 + 704u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 20, 704, c.A0, vBefore129);
                            }
                            mem.WriteU32(c.V0 + 240u, c.T1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(9, c.V0 + 240u, c.T1);
                            }
                            c.RA = 2147621648u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80021E60(c, m);
                            c.T2 = mem.ReadU32(c.SP + 64u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(10, c.SP + 64u, c.T2);
                            }
                            // func_80012EAC runs only while SP+64 is nonzero. It starts at 1, may
                            // be replaced by bit 2 of the flag word during the teardown, and may
                            // be cleared by the check above.
                            if (c.T2 != 0u)
                            {
                                c.RA = 2147621672u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80012EAC(c, m);
                            }
                            // Walks the new object's entries at S4+404+4i. S2 moves in step from
                            // S4, so the flag word for entry i is read at S4+468+4i, 64 bytes
                            // after the entry. Entries whose flag lacks bit 16 are skipped. The
                            // count is re-read after each entry, as in the teardown walk.
                            c.V0 = mem.ReadU32(c.S4 + 400u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S4 + 400u, c.V0);
                            }
                            if ((int)c.V0 <= 0)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                            }
                            else
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                                c.S3 = 404u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(19, c.S3);
                                }
                                c.S2 = c.S4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(18, 20, c.S2);
                                }
                                do
                                {
                                    // interrupt check
                                    Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU32(c.S2 + 468u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S2 + 468u, c.V0);
                                    }
                                    vBefore130 = c.V0;
                                    c.V0 = c.V0 & 16u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 2, 16, c.V0, vBefore130);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        vBefore131 = c.S4;
                                        vBefore132 = c.S3;
                                        c.S0 = vBefore131 + vBefore132;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 20, 19, c.S0, vBefore131, vBefore132);
                                        }
                                    }
                                    else
                                    {
                                        vBefore133 = c.S4;
                                        vBefore134 = c.S3;
                                        c.S0 = vBefore133 + vBefore134;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 20, 19, c.S0, vBefore133, vBefore134);
                                        }
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 0, c.A1);
                                        }
                                        c.RA = 2147621728u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        // A flagged entry is checked with func_8001440C(entry, 0).
                                        // If that is nonzero, func_800142B4(entry, 1, 0) gives a
                                        // pointer. func_80021530 is called with that pointer still
                                        // in A0 only when bit 0 of the word at +700 of its +16
                                        // structure is clear.
                                        func_8001440C(c, m);
                                        if (c.V0 == 0u)
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 16, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 16, c.A0);
                                            }
                                            c.A1 = 1u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(5, c.A1);
                                            }
                                            c.A2 = 0u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(6, 0, c.A2);
                                            }
                                            c.RA = 2147621748u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            func_800142B4(c, m);
                                            c.A0 = c.V0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 2, c.A0);
                                            }
                                            c.V0 = mem.ReadU32(c.A0 + 16u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
                                            }
                                            c.V0 = mem.ReadU32(c.V0 + 700u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.V0 + 700u, c.V0);
                                            }
                                            vBefore135 = c.V0;
                                            c.V0 = c.V0 & 1u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(2, 2, 1, c.V0, vBefore135);
                                            }
                                            if (c.V0 == 0u)
                                            {
                                                c.RA = 2147621788u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(31, c.RA);
                                                }
                                                func_80021530(c, m);
                                            }
                                        }
                                    }
                                    vBefore136 = c.S3;
                                    c.S3 = c.S3 + 4u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(19, 19, 4, c.S3, vBefore136);
                                    }
                                    c.V0 = mem.ReadU32(c.S4 + 400u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S4 + 400u, c.V0);
                                    }
                                    vBefore137 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(17, 17, 1, c.S1, vBefore137);
                                    }
                                    vBefore138 = c.S1;
                                    vBefore139 = c.V0;
                                    c.V0 = (uint)((int)vBefore138 < (int)vBefore139 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 17, 2, c.V0, vBefore138, vBefore139);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    vBefore140 = c.S2;
                                    c.S2 = c.S2 + 4u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(18, 18, 4, c.S2, vBefore140);
                                    }
                                } while (true);
                                vBefore141 = c.S2;
                                c.S2 = c.S2 + 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, 4, c.S2, vBefore141);
                                }
                            }
                        }
                        vBefore142 = c.S5;
                        c.V0 = c.S5 & 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 21, 16, c.V0, vBefore142);
                        }
                        // Bit 16 passes the old G+240 value, saved in SP+56, to func_80024330.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.A0 = mem.ReadU32(c.SP + 56u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                            }
                            c.RA = 2147621908u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80024330(c, m);
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        vBefore145 = c.V0;
                        // S0 = G again. G+252 goes to func_8002437C. Then func_80028740 gets G+212
                        // and G+224, which the write-back has just set to S6 and FP, together with
                        // the addresses G+132 and G+292 and a fifth argument of 0.
                        c.S0 = c.V0 + 23696u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 2, 23696, c.S0, vBefore145);
                        }
                        c.A0 = mem.ReadU32(c.S0 + 252u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S0 + 252u, c.A0);
                        }
                        c.RA = 2147621928u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8002437C(c, m);
                        vBefore146 = c.S0;
                        c.A2 = c.S0 + 132u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 16, 132, c.A2, vBefore146);
                        }
                        c.A0 = mem.ReadU32(c.S0 + 212u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S0 + 212u, c.A0);
                        }
                        c.A1 = mem.ReadU32(c.S0 + 224u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.S0 + 224u, c.A1);
                        }
                        vBefore147 = c.S0;
                        c.A3 = c.S0 + 292u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(7, 16, 292, c.A3, vBefore147);
                        }
                        mem.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        }
                        c.RA = 2147621952u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80028740(c, m);
                        c.A1 = 426u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(7, 0, c.A3);
                        }
                        // func_80032DF8 runs again with (G+212, 426, G+224, 0) and stack arguments
                        // 0, 3, 0. Its result is stored at G+200.
                        c.A0 = mem.ReadU32(c.S0 + 212u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S0 + 212u, c.A0);
                        }
                        c.A2 = mem.ReadU32(c.S0 + 224u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.S0 + 224u, c.A2);
                        }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        }
                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        mem.WriteU32(c.SP + 24u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.SP + 24u, 0u);
                        }
                        c.RA = 2147621988u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80032DF8(c, m);
                        mem.WriteU32(c.S0 + 200u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 200u, c.V0);
                        }
                        vBefore148 = c.S5;
                        c.V0 = c.S5 & 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 21, 3, c.V0, vBefore148);
                        }
                        // When bit 1 or bit 2 is set, G+256 and G+260 are refilled from two 374
                        // lookups: the first with A2 = 0, the second with A2 = the bound in G+228.
                        // Each stores the signed halfword at the returned address, or 65535 when
                        // the lookup returns zero. A halfword of -2 is stored as 0xFFFFFFFE, so it
                        // differs from the zero-result default.
                        if (c.V0 == 0u)
                        {
                            vBefore149 = 0u;
                            c.S1 = 65535u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(17, 0, 65535, c.S1, vBefore149);
                            }
                        }
                        else
                        {
                            vBefore150 = 0u;
                            c.S1 = 65535u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(17, 0, 65535, c.S1, vBefore150);
                            }
                            c.A1 = 374u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.A2 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }
                            c.A3 = c.A2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(7, 6, c.A3);
                            }
                            c.A0 = mem.ReadU32(c.S0 + 212u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.S0 + 212u, c.A0);
                            }
                            c.S2 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(18, c.S2);
                            }
                            mem.WriteU32(c.SP + 16u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 16u, 0u);
                            }
                            mem.WriteU32(c.SP + 20u, c.S2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                            }
                            mem.WriteU32(c.SP + 24u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 24u, 0u);
                            }
                            mem.WriteU32(c.SP + 28u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 28u, 0u);
                            }
                            mem.WriteU32(c.SP + 32u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 32u, 0u);
                            }
                            c.RA = 2147622048u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80032710(c, m);
                            if (c.RA != 2147622048u)
                            {
                                return;
                            }
                            // Only a nonzero result is read. The halfword is sign-extended into
                            // S1; otherwise S1 keeps the 65535 set before the call.
                            if (c.V0 != 0u)
                            {
                                c.S1 = (uint)(short)mem.ReadU16(c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(17, c.V0, c.S1);
                                }
                            }
                            mem.WriteU32(c.S0 + 256u, c.S1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(17, c.S0 + 256u, c.S1);
                            }
                            vBefore151 = 0u;
                            c.S1 = 65535u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(17, 0, 65535, c.S1, vBefore151);
                            }
                            c.A1 = 374u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.A0 = mem.ReadU32(c.S0 + 212u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.S0 + 212u, c.A0);
                            }
                            c.A2 = mem.ReadU32(c.S0 + 228u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(6, c.S0 + 228u, c.A2);
                            }
                            c.A3 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(7, 0, c.A3);
                            }
                            mem.WriteU32(c.SP + 16u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 16u, 0u);
                            }
                            mem.WriteU32(c.SP + 20u, c.S2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                            }
                            mem.WriteU32(c.SP + 24u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 24u, 0u);
                            }
                            mem.WriteU32(c.SP + 28u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 28u, 0u);
                            }
                            mem.WriteU32(c.SP + 32u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.SP + 32u, 0u);
                            }
                            c.RA = 2147622112u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80032710(c, m);
                            if (c.RA != 2147622112u)
                            {
                                return;
                            }
                            if (c.V0 != 0u)
                            {
                                c.S1 = (uint)(short)mem.ReadU16(c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(17, c.V0, c.S1);
                                }
                            }
                            mem.WriteU32(c.S0 + 260u, c.S1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(17, c.S0 + 260u, c.S1);
                            }
                        }
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // base+23900 is the same word as G+204, the first argument just written
                        // back. It is passed to func_8001AE64 with A1 = 0xFFFFFFFF.
                        c.A0 = mem.ReadU32(c.V0 + 23900u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.V0 + 23900u, c.A0);
                        }
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.RA = 2147622148u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8001AE64(c, m);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
                vBefore152 = c.V0;
                // Copies nine words from G+132..167 to G+96..131 in 16-byte steps. The first pass
                // copies G+132 to G+96, the second copies G+148 to G+112, and then V1 reaches
                // G+164 and the loop exits. The final word copy moves G+164 to G+128. This copy
                // runs even when all change bits are clear.
                c.V0 = c.V0 + 23792u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 23792, c.V0, vBefore152);
                }
                vBefore153 = c.V0;
                c.V1 = c.V0 + 36u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 36, c.V1, vBefore153);
                }
                vBefore154 = c.V0;
                c.A0 = c.V0 + 68u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, 68, c.A0, vBefore154);
                }
                do
                {
                    // interrupt check
                    Interrupts.Poll(c, m);
                    c.T3 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(11, c.V1, c.T3);
                    }
                    c.T4 = mem.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(12, c.V1 + 4u, c.T4);
                    }
                    c.T1 = mem.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
                    }
                    c.T2 = mem.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(10, c.V1 + 12u, c.T2);
                    }
                    mem.WriteU32(c.V0, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(11, c.V0, c.T3);
                    }
                    mem.WriteU32(c.V0 + 4u, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(12, c.V0 + 4u, c.T4);
                    }
                    mem.WriteU32(c.V0 + 8u, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(9, c.V0 + 8u, c.T1);
                    }
                    mem.WriteU32(c.V0 + 12u, c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(10, c.V0 + 12u, c.T2);
                    }
                    vBefore155 = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, vBefore155);
                    }
                    if (c.V1 == c.A0)
                    {
                        break;
                    }
                    vBefore156 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 16, c.V0, vBefore156);
                    }
                } while (true);
                vBefore157 = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 16, c.V0, vBefore157);
                }
                c.T3 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.V1, c.T3);
                }
                mem.WriteU32(c.V0, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.V0, c.T3);
                }
                c.RA = 2147622220u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80025C0C returns a value that is cached in G+196. SetGeomScreen_main is
                // called with the new value only when it differs from the cached one, so repeated
                // calls with the same value are skipped.
                func_80025C0C(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                vBefore158 = c.V1;
                c.A0 = c.V1 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 3, 23696, c.A0, vBefore158);
                }
                c.V1 = mem.ReadU32(c.A0 + 196u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0 + 196u, c.V1);
                }
                if (c.V1 != c.V0)
                {
                    mem.WriteU32(c.A0 + 196u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 196u, c.V0);
                    }
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    c.RA = 2147622256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetGeomScreen_main(c, m);
                }
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // The shared tail runs on every path, including a zero first or second argument. V0 holds
        // the base in each case, so S1 = base+4144 and the word at S1+2624 is zeroed whichever
        // branch is taken.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 + 2704u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 + 2704u, c.V1);
        }
        vBefore159 = c.V0;
        c.S1 = c.V0 + 4144u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 2, 4144, c.S1, vBefore159);
        }
        // Setup runs only while the word at base+2704 is zero. A nonzero word means that setup is
        // skipped and only the zeroing happens.
        if (c.V1 != 0u)
        {
            mem.WriteU32(c.S1 + 2624u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 2624u, 0u);
            }
        }
        else
        {
            mem.WriteU32(c.S1 + 2624u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 2624u, 0u);
            }
            // The word at +16 of the structure that S1+20 points to is compared with a fixed
            // 32-bit value built from two halves. A match skips the whole setup.
            c.V0 = mem.ReadU32(c.S1 + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
            }
            c.V1 = 1670774784u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = mem.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            }
            vBefore160 = c.V1;
            c.V1 = c.V1 | 13439u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, 13439, c.V1, vBefore160);
            }
            if (c.V0 == c.V1)
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
            }
            else
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
                vBefore161 = c.S0;
                // S0 = second base minus 28976 goes to func_8001A42C with A1..A3 = 0 and stack
                // arguments 0 and 1. S0 is then moved 56 bytes lower and used as a base for the
                // index read and the -1 store below.
                c.S0 = c.S0 - 28976u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, -28976, c.S0, vBefore161);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.A2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 5, c.A2);
                }
                c.A3 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 5, c.A3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16u, 0u);
                }
                mem.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                }
                c.RA = 2147622340u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8001A42C(c, m);
                c.T0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(8, c.T0);
                }
                vBefore162 = c.T0;
                c.T0 = c.T0 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 23696, c.T0, vBefore162);
                }
                // A1 = G+328 and A2 = 1 are set here for func_8002FF3C. A2 also serves as the
                // shift amount in the multiply below, so it must stay 1 until then.
                vBefore163 = c.T0;
                c.A1 = c.T0 + 328u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 8, 328, c.A1, vBefore163);
                }
                c.A2 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                vBefore164 = c.S0;
                c.S0 = c.S0 - 56u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, -56, c.S0, vBefore164);
                }
                c.V0 = mem.ReadU32(c.S0 + 620u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 620u, c.V0);
                }
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // The word at base+2704 is read again after func_8001A42C, so the call can have
                // filled it in. Its +96, +100 and +104 words receive the copied triple.
                c.A0 = mem.ReadU32(c.A0 + 2704u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 + 2704u, c.A0);
                }
                vBefore165 = c.A2;
                vBefore166 = c.V0;
                // Multiplies the index read from S0+620 by 24 with shifts and adds: (v<<1)+v gives
                // 3v, then <<3 gives 24v. An index of 2 selects the 12 bytes at offset 48+744 of
                // the record pointed to by S1+20.
                c.V1 = vBefore166 << ((int)vBefore165 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, (int)vBefore165 & 31, c.V1, vBefore166);
                }
                vBefore167 = c.V1;
                vBefore168 = c.V0;
                c.V1 = vBefore167 + vBefore168;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, vBefore167, vBefore168);
                }
                c.V0 = mem.ReadU32(c.S1 + 20u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
                }
                vBefore169 = c.V1;
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 3, c.V1, vBefore169);
                }
                vBefore170 = c.V0;
                vBefore171 = c.V1;
                c.V0 = vBefore170 + vBefore171;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, vBefore170, vBefore171);
                }
                c.T3 = mem.ReadU32(c.V0 + 744u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.V0 + 744u, c.T3);
                }
                c.T4 = mem.ReadU32(c.V0 + 748u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(12, c.V0 + 748u, c.T4);
                }
                c.T1 = mem.ReadU32(c.V0 + 752u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.V0 + 752u, c.T1);
                }
                mem.WriteU32(c.A0 + 96u, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.A0 + 96u, c.T3);
                }
                mem.WriteU32(c.A0 + 100u, c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(12, c.A0 + 100u, c.T4);
                }
                mem.WriteU32(c.A0 + 104u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.A0 + 104u, c.T1);
                }
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // After the triple is copied, G+204 (the recorded first argument) goes to +24 of
                // the same record, and -1 is stored at S0+372. func_8002FF3C is then called with
                // that record, G+328, 1 and 0.
                c.A0 = mem.ReadU32(c.A0 + 2704u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 + 2704u, c.A0);
                }
                c.V0 = mem.ReadU32(c.T0 + 204u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.T0 + 204u, c.V0);
                }
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                mem.WriteU32(c.A0 + 24u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.S0 + 372u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 372u, c.V0);
                }
                c.RA = 2147622448u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8002FF3C(c, m);
            }
        }
        // Restores the saved registers and RA in reverse and releases the 112-byte frame. This is
        // reached only when no func_80032710 check returned early, so it is the only path that
        // hands back the caller's S0–S7, FP and SP.
        c.RA = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 104u, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 100u, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 96u, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 92u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 88u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        }
        vBefore172 = c.SP;
        c.SP = c.SP + 112u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 112, c.SP, vBefore172);
        }
    }
}
