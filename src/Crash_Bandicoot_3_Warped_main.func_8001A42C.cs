/*
 * Picks an object pointer, sets the object up through several calls, and returns either a result
 * code or that pointer, with every MIPS register kept in CpuContext and every load and store going
 * through PSMemory. When A1 and A2 are both zero, the object is the word at 0x80078E98, and a copy
 * is stored at GP+536. Otherwise a loop takes a pointer from the record at 0x80078EE0. If that
 * pointer is zero and the sixth argument is nonzero, the loop scans eight 8-byte slots with
 * func_80019844, hands any hit to func_8001AA78, and checks again. A found object goes through
 * func_8001962C, func_8001A5C8 and func_80048100 in that order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Marked NoInlining, so the JIT keeps this routine as its own method frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A42C(CpuContext c, IMemory m)
        {
            // The cast requires the runtime to pass a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            var mem = (PSMemory)m;
            // va0 holds a register's value from before an update, so the Pgxp calls receive both
            // the old source and the new result.
            uint va0;
            // 8001A430 addiu r29 = r29 + -0x40
            va0 = c.SP;
            // The frame is 64 bytes: the saved registers sit at SP+24 to SP+60, and SP+16 and
            // SP+20 are the outgoing fifth and sixth argument slots used for func_8001A5C8.
            c.SP = c.SP - (uint)64;
            // Each Pgxp call repeats the operation just done, with its MIPS register numbers, for
            // the PGXP tracker, and runs only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, va0);
            // 8001A434 sw r22, 0x30(r29)
            mem.WriteU32(c.SP + (uint)48, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + (uint)48, c.S6);
            // 8001A438 lw r22, 0x54(r29)
            c.S6 = mem.ReadU32(c.SP + (uint)84);
            // With a 64-byte frame, SP+84 is the caller's SP+20, the sixth argument slot under the
            // MIPS convention; S6 is loaded only after its own save, and it later decides whether
            // the slot scan runs.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + (uint)84, c.S6);
            // 8001A43C sw r23, 0x34(r29)
            mem.WriteU32(c.SP + (uint)52, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + (uint)52, c.S7);
            // 8001A440 addu ? = ? + 0 (r23 = r4 + 0) ; move
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            // 8001A444 sw r20, 0x28(r29)
            mem.WriteU32(c.SP + (uint)40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + (uint)40, c.S4);
            // 8001A448 addu ? = ? + 0 (r20 = r5 + 0) ; move
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            // 8001A44C sw r21, 0x2C(r29)
            mem.WriteU32(c.SP + (uint)44, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + (uint)44, c.S5);
            // 8001A450 addu ? = ? + 0 (r21 = r6 + 0) ; move
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            // 8001A454 sw r30, 0x38(r29)
            mem.WriteU32(c.SP + (uint)56, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + (uint)56, c.FP);
            // 8001A458 addu ? = ? + 0 (r30 = r7 + 0) ; move
            c.FP = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 7, c.FP);
            // 8001A45C sw r31, 0x3C(r29)
            mem.WriteU32(c.SP + (uint)60, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)60, c.RA);
            // 8001A460 sw r19, 0x24(r29)
            mem.WriteU32(c.SP + (uint)36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)36, c.S3);
            // 8001A464 sw r18, 0x20(r29)
            mem.WriteU32(c.SP + (uint)32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)32, c.S2);
            // 8001A468 sw r17, 0x1C(r29)
            mem.WriteU32(c.SP + (uint)28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)28, c.S1);
            // 8001A46C beq r20, r0, 0x8 (if (? == r0))  ; branch_likely
            bool enterLoop;
            // The store of S0 comes from a branch-likely delay slot; it is written in both
            // branches, so S0 is saved on every path before it is reused.
            if (c.S4 != (uint)(0))
            {
                // 8001A470 sw r16, 0x18(r29)  ; delay_slot
                mem.WriteU32(c.SP + (uint)24, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24, c.S0);
                // 8001A4B0 lui r2, 0x8008
                c.V0 = (uint)((uint)2147942400);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V0 is left at 0x80080000 because the loop forms its addresses from it; every
                // path into the loop sets it first.
                enterLoop = true;
            }
            else
            {
                // 8001A470 sw r16, 0x18(r29)  ; sw_apply
                mem.WriteU32(c.SP + (uint)24, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24, c.S0);
                // 8001A474 bne r21, r0, 0x54 (if (? != r0))
                if (c.S5 != (uint)(0))
                {
                    // 8001A4A0 lui r2, 0x8008
                    c.V0 = (uint)((uint)2147942400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    enterLoop = true;
                }
                else
                {
                    // 8001A478 lui r2, 0x8008
                    c.V0 = (uint)((uint)2147942400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 8001A47C lui r2, 0x8008
                    c.V0 = (uint)((uint)2147942400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 8001A480 lw r18, -0x7158(r2)  ; lw_at
                    c.S2 = mem.ReadU32(c.V0 - (uint)29032);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 - (uint)29032, c.S2);
                    // sw r18, 0x218(r28)  ; sw_apply
                    mem.WriteU32(c.GP + (uint)536, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.GP + (uint)536, c.S2);
                    enterLoop = false;
                }
            }
            // reachedCall records whether the loop already copied S2 into A0; if not, the copy is
            // made after the loop, so func_8001962C always receives S2.
            bool reachedCall = false;
            if (enterLoop)
            {
                while (true)
                {
                    // Interrupts.Poll runs at the start of every pass here and in the slot scan,
                    // so emulated interrupts are serviced while these loops repeat.
                    Interrupts.Poll(c, m);
                    // 8001A4C0 addiu r4 = r2 + -0x71A0 (r4 = r2 + 0xFFFF8E60)
                    va0 = c.V0;
                    // 0x80080000 - 28960 = 0x80078EE0. A0 keeps this base; if the word there
                    // equals 2, the pointer is read from A0+4, otherwise from A0+76.
                    c.A0 = c.V0 - (uint)28960;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -28960, c.A0, va0);
                    // 8001A4C8 lw r3, -0x71A0(r2)  ; lw_at
                    c.V1 = mem.ReadU32(c.V0 - (uint)28960);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - (uint)28960, c.V1);
                    c.V0 = (uint)(2);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // 8001A4D4 bne r3, r2, 0x8 (if (? != r2))  ; branch_likely
                    if (c.V1 == c.V0)
                    {
                        c.S2 = mem.ReadU32(c.A0 + (uint)4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + (uint)4, c.S2);
                    }
                    else
                    {
                        c.S2 = mem.ReadU32(c.A0 + (uint)76);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + (uint)76, c.S2);
                    }
                    // 8001A4E0 bne r18, r0, 0x8 (if (? != r0))
                    if (c.S2 != (uint)(0))
                    {
                        // A nonzero pointer ends the search at once, with A0 already holding it
                        // for func_8001962C.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        reachedCall = true;
                        break;
                    }
                    // On this path S2 is zero, so A0 is zero too; leaving the loop here means the
                    // function returns -22.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // 8001A4F0 bne r22, r0 (if (? != r0))
                    if (c.S6 == (uint)(0))
                    {
                        // S1 is set to 7 on both paths, as a delay slot would do; only the path
                        // that continues uses it as the slot counter.
                        c.S1 = (uint)(7);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        break;
                    }
                    c.S1 = (uint)(7);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.V0 = (uint)((uint)2147614720);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    va0 = c.V0;
                    // S3 = 0x80020000 - 25408 = 0x80019CC0; it stays fixed and is the second
                    // argument to func_80019844 on every attempt.
                    c.S3 = c.V0 - (uint)25408;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -25408, c.S3, va0);
                    c.V0 = (uint)((uint)2147942400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    va0 = c.V0;
                    c.V0 = c.V0 - (uint)29024;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29024, c.V0, va0);
                    va0 = c.V0;
                    // S0 starts at 0x80078EA0 + 56 = 0x80078ED8, the last of eight 8-byte slots,
                    // and steps down by 8 toward the base 0x80078EA0.
                    c.S0 = c.V0 + (uint)56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 56, c.S0, va0);
                    bool found = false;
                    // At most eight attempts are made: S1 counts 7, 6, ..., 0, and the scan stops
                    // when S1 turns negative, so the slots from 0x80078ED8 down to 0x80078EA0 are
                    // each tried once.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)((uint)2147876864);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + (uint)2172);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)2172, c.V0);
                        // The third argument depends on the word at 0x8007087C: 0x20000 when it is
                        // zero, otherwise 0x420000, which replaces the first load at once.
                        if (c.V0 == (uint)(0))
                        {
                            c.A2 = (uint)((uint)131072);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        }
                        else
                        {
                            c.A2 = (uint)((uint)131072);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            c.A2 = (uint)((uint)4325376);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        // Before each call, RA holds the address that the MIPS call would return
                        // to, so a callee that saves or reads RA sees the expected value.
                        c.RA = (uint)((uint)2147591428);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80019844(c, m);
                        // A nonzero V0 counts as a hit. S1 is decremented in both outcomes, as the
                        // delay slot requires, and on a hit V0 is kept for func_8001AA78.
                        if (c.V0 != (uint)(0))
                        {
                            va0 = c.S1;
                            c.S1 = c.S1 - (uint)1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, va0);
                            found = true;
                            break;
                        }
                        va0 = c.S1;
                        c.S1 = c.S1 - (uint)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, va0);
                        // This is reached when the attempt at 0x80078EA0 fails and S1 drops from 0
                        // to -1.
                        if ((int)(c.S1) < 0)
                        {
                            break;
                        }
                        va0 = c.S0;
                        c.S0 = c.S0 - (uint)8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -8, c.S0, va0);
                    }
                    // With no hit, the outer loop ends with S2 still zero, so the result is -22;
                    // the final step of S0 is not read again before the epilogue restores S0.
                    if (!found)
                    {
                        va0 = c.S0;
                        c.S0 = c.S0 - (uint)8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -8, c.S0, va0);
                        break;
                    }
                    // On a hit, the value from func_80019844 and 0 go to func_8001AA78; V0 is then
                    // reset to 0x80080000, and the record at 0x80078EE0 is checked again.
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = (uint)(0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = (uint)((uint)2147591464);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001AA78(c, m);
                    c.V0 = (uint)((uint)2147942400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            if (!reachedCall)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            if (c.S2 != (uint)(0))
            {
                // S2 is a nonzero object pointer here on every path; func_8001962C gets it
                // together with the first argument kept in S7.
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                c.RA = (uint)((uint)2147591488);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001962C(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                c.V0 = (uint)(3);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Offset 4 of the object is set to 3 after func_8001962C returns and before
                // func_8001A5C8 runs.
                mem.WriteU32(c.S2 + (uint)4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + (uint)4, c.V0);
                // SP+80 is the caller's fifth argument slot. It is forwarded at SP+16, with 0 at
                // SP+20, so func_8001A5C8 receives (S2, A1, A2, A3, fifth argument, 0).
                c.V0 = mem.ReadU32(c.SP + (uint)80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + (uint)80, c.V0);
                c.A3 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                mem.WriteU32(c.SP + (uint)20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)20, 0);
                mem.WriteU32(c.SP + (uint)16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)16, c.V0);
                c.RA = (uint)((uint)2147591528);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001A5C8(c, m);
                // addiu r4 = r18 + 0x20 (r4 = r18 + 0x20)
                va0 = c.S2;
                // func_80048100 is then called with (S2 + 32, 0, 32); S0 carries the result of
                // func_8001A5C8 across that call, and V0 takes it back afterwards.
                c.A0 = c.S2 + (uint)32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 32, c.A0, va0);
                // addu ? = ? + 0 (r5 = r0 + 0) ; move
                c.A1 = (uint)(0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // addiu r6 = r0 + 0x20 (r6 = r0 + 0x20)
                c.A2 = (uint)(32);
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // addu ? = ? + 0 (r16 = r2 + 0) ; move
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // bal (jal 0x80048100)  ; ra_set
                c.RA = (uint)((uint)2147591548);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048100(c, m);
                // addu ? = ? + 0 (r2 = r16 + 0) ; move
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // slti r3 = r2 + -0xFE (r3 = r2 + 0xFFFFFF02)
                uint vb_;
                vb_ = c.V0;
                // Read as signed, a result from func_8001A5C8 below -254 is replaced by the object
                // pointer S2, and any other result is returned as is; for example, -255 returns
                // S2, while -254 or 0 is returned unchanged.
                c.V1 = (uint)((int)c.V0 < -254 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 2, -254, c.V1, vb_);
                // beq r3, r0, 0x8 (if (r3 == r0))
                if (c.V1 != (uint)(0))
                {
                    // addu ? = ? + 0 (r2 = r18 + 0) ; delay_slot ; move
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                }
            }
            else
            {
                // With no object, the function returns 0xFFFFFFEA (-22 as a signed value) and
                // calls none of the setup routines.
                c.V0 = (uint)(4294967274);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // lw r31, 0x3C(r29)
            c.RA = mem.ReadU32(c.SP + (uint)60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)60, c.RA);
            // lw r30, 0x38(r29)
            c.FP = mem.ReadU32(c.SP + (uint)56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + (uint)56, c.FP);
            // lw r23, 0x34(r29)
            c.S7 = mem.ReadU32(c.SP + (uint)52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + (uint)52, c.S7);
            // lw r22, 0x30(r29)
            c.S6 = mem.ReadU32(c.SP + (uint)48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + (uint)48, c.S6);
            // lw r21, 0x2C(r29)
            c.S5 = mem.ReadU32(c.SP + (uint)44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + (uint)44, c.S5);
            // lw r20, 0x28(r29)
            c.S4 = mem.ReadU32(c.SP + (uint)40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)40, c.S4);
            // lw r19, 0x24(r29)
            c.S3 = mem.ReadU32(c.SP + (uint)36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)36, c.S3);
            // lw r18, 0x20(r29)
            c.S2 = mem.ReadU32(c.SP + (uint)32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)32, c.S2);
            // lw r17, 0x1C(r29)
            c.S1 = mem.ReadU32(c.SP + (uint)28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)28, c.S1);
            // lw r16, 0x18(r29)
            c.S0 = mem.ReadU32(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)24, c.S0);
            // addiu r29 = r29 + 0x40
            va0 = c.SP;
            // The frame is released only after every saved register has been reloaded from it, so
            // RA, FP and S0 to S7 regain their entry values while V0 carries the result.
            c.SP = c.SP + (uint)64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, va0);
            // jr r31
            return;
        }
    }
}
