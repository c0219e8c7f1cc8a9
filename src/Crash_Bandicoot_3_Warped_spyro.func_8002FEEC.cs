/*
 * Runs one step of a state-driven routine over guest memory. S2 is pinned to a block at 0x80073A54
 * whose word at offset 0 is a counter and whose word at offset -4 is a state number. Each call
 * first adds a step value to the counter and calls func_80055ECC. In state 4, a counter below 256
 * blends three start words at S2+52..60 toward three end words at S2+76..84 and writes a
 * three-word point to 0x80073060 plus two halfwords at 0x80073086 and 0x80073088; at 256 or more,
 * and only if the word at 0x8006F87C is 10, it switches to state 5, resets the counter and
 * rewrites the end and start words. Any other state calls through a function pointer read from
 * memory, and every path except one early return ends with three fixed calls and the epilogue.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FEEC(CpuContext c, IMemory m)
    {
        // Casts once so the typed reads and writes below go through PSMemory, which throws
        // InvalidCastException if m is another IMemory type; the callees still receive m itself.
        PSMemory mem = (PSMemory)m;
        // Opens an 80-byte frame. Offsets 56 to 72 hold the five saved registers, and offsets 16
        // to 48 hold two three-word locals and three halfwords that are passed by address to
        // callees.
        uint entrySp_2 = c.SP;
        c.SP = c.SP - 80u;
        // Each guarded PgxpCpu call repeats the operation just performed for the precision
        // tracker, using guest register numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3). The
        // guard skips the tracker entirely when Pgxp.CpuTracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, entrySp_2);
        // S2 is stored before it is repointed, so the caller's value comes back in the epilogue.
        mem.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        // S2 becomes 0x80070000 + 14932 = 0x80073A54 and never changes after this. Being a saved
        // register, it keeps that value across every call. Several absolute addresses further down
        // are words of this same block: 0x80073A88 is S2+52, 0x80073AA0 is S2+76 and 0x80073AB8 is
        // S2+100.
        c.S2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        uint entrySp_5 = c.S2;
        c.S2 = c.S2 + 14932u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)14932), c.S2, entrySp_5);
        // RA must be saved because every call site below overwrites it with its own return
        // address.
        mem.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        mem.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        mem.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        mem.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        // The counter at S2 gets the step value at 0x8006F6DC added and is written back before
        // anything else reads it. Every later comparison (256, 64) and the easing factor therefore
        // see the advanced value; a step of 4 moves the counter from 60 to 64 in one call.
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 2340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2340u, c.V1);
        // A0 = 3 is the argument register prepared for func_80055ECC.
        c.A0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint s = c.V0;
        uint t = c.V1;
        c.V0 = s + t;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s, t);
        mem.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        // Each call is preceded by loading RA with the guest return address of that call site, so
        // the callee sees it in c.RA; one call site below compares RA against it afterwards.
        c.RA = 2147680040u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80055ECC(c, m);
        // Reads the state word just below the counter. State 4 runs the computation below, and any
        // other value takes the indirect call in the final else.
        c.V1 = mem.ReadU32(c.S2 - 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 - 4u, c.V1);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The test is signed: any word at 0x8006F87C below 10, negative values included, calls
            // func_80014930 with A0 = 1 before the counter test.
            c.V0 = mem.ReadU32(c.V0 - 1924u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
            uint s_1 = c.V0;
            c.V0 = ((int)c.V0 < 10) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 10, c.V0, s_1);
            if (c.V0 != 0u) {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147680088u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80014930(c, m);
                // If func_80014930 comes back with RA changed from this call site's return
                // address, the method returns at once. That skips the tail calls, the register
                // restores and the release of the 80-byte frame.
                if (c.RA != 2147680088u) {
                    return;
                }
            }
            // Reloads the counter, since A0 was reused and the callee may have changed registers.
            // The signed test sends values of 256 or more to the phase-switch check and everything
            // below 256, negative values included, to the blend branch.
            c.A0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            uint s_3 = c.A0;
            c.V0 = ((int)c.A0 < 256) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, s_3);
            if (c.V0 == 0u) {
                uint a0_2 = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 11, c.A0, a0_2);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The phase switch happens only when the word at 0x8006F87C is exactly 10.
                // Otherwise this branch writes nothing and control goes straight to the tail
                // calls.
                c.V1 = mem.ReadU32(c.V1 - 1924u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1924u, c.V1);
                c.V0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    // A1 points at 0x800739E8, which is S2-108, and A0 at 0x80074CA8; these are
                    // the source and destination of the copy below.
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint entrySp_184 = c.A1;
                    c.A1 = c.A1 + 14824u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)14824), c.A1, entrySp_184);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint entrySp_186 = c.A0;
                    c.A0 = c.A0 + 19624u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)19624), c.A0, entrySp_186);
                    // Copies a 20-byte block (five words) from 0x800739E8 to 0x80074CA8, word by
                    // word in guest order.
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    mem.WriteU32(c.A0 + 4u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 4u, c.V1);
                    c.V0 = mem.ReadU32(c.A1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12u, c.V1);
                    mem.WriteU32(c.A0 + 8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
                    mem.WriteU32(c.A0 + 12u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12u, c.V1);
                    c.V0 = mem.ReadU32(c.A1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16u, c.V0);
                    mem.WriteU32(c.A0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
                    // State 5 and a counter of 0 are stored below. With the state no longer 4, the
                    // next call takes the indirect-call path unless something writes 4 back.
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The word at S2+100, read elsewhere as 0x80073AB8, is used as a record
                    // pointer. Its words at +12, +16 and +20 and its byte at +70 are read below,
                    // and A0 = pointer + 12 here.
                    c.A0 = mem.ReadU32(c.S2 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
                    // A1 = 0x800688DC + index * 16, where the index is the word at S2+16. For
                    // example, index 3 selects the 16-byte entry at 0x800688DC + 48 = 0x8006890C.
                    c.A1 = mem.ReadU32(c.S2 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 16u, c.A1);
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    uint entrySp_223 = c.S0;
                    c.S0 = c.S0 - 30500u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-30500), c.S0, entrySp_223);
                    mem.WriteU32(c.S2 - 4u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 - 4u, c.V0);
                    mem.WriteU32(c.S2, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0u);
                    uint entrySp_227 = c.A0;
                    c.A0 = c.A0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)12), c.A0, entrySp_227);
                    uint entrySp_229 = c.A1;
                    c.A1 = c.A1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, entrySp_229);
                    uint a1_32 = c.A1;
                    uint s0_8 = c.S0;
                    c.A1 = a1_32 + s0_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, a1_32, s0_8);
                    c.RA = 2147680848u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // S0 still holds the table base because it is a saved register. It is advanced
                    // by index * 16 again so the entry's word at +12 can be read.
                    func_80016CFC(c, m);
                    c.V0 = mem.ReadU32(c.S2 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 16u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 15032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 15032u, c.V1);
                    uint entrySp_238 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, entrySp_238);
                    uint s0_10 = c.S0;
                    uint v0_51 = c.V0;
                    c.S0 = s0_10 + v0_51;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, s0_10, v0_51);
                    c.V0 = mem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                    // Only the low byte of that entry word is stored at record+70. Every value
                    // derived below from "the byte at +70" starts from it.
                    mem.WriteU8(c.V1 + 70u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 70u, c.V0);
                    c.A1 = mem.ReadU32(c.S2 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 100u, c.A1);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint entrySp_250 = c.A0;
                    // For the second func_80016CFC call, record+12 moves from A0 to A1, and
                    // 0x80074CC0 goes in A0.
                    c.A0 = c.A0 + 19648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)19648), c.A0, entrySp_250);
                    uint entrySp_252 = c.A1;
                    c.A1 = c.A1 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)12), c.A1, entrySp_252);
                    c.RA = 2147680900u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Adds 724 to the word at 0x80074CC8, which lies inside the block just passed
                    // to func_80016CFC as A0.
                    c.V0 = mem.ReadU32(c.V0 + 19656u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 15032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 15032u, c.V1);
                    uint entrySp_262 = c.V0;
                    c.V0 = c.V0 + 724u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)724), c.V0, entrySp_262);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 19656u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656u, c.V0);
                    // Stores the byte at record+70 plus 128 at 0x80074CCE, truncated to one byte:
                    // 200 gives 328, stored as 72.
                    c.V0 = mem.ReadU8(c.V1 + 70u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_53 = c.V0;
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, v0_53);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(c.At + 19662u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662u, c.V0);
                    // Builds ((b << 4) + 912) & 4095 from the same byte b and keeps it at S2+76,
                    // the first end word the blend branch reads. b = 255 gives 4080 + 912 = 4992,
                    // masked to 896.
                    c.A0 = mem.ReadU8(c.V1 + 70u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint a0_29 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, a0_29);
                    uint a0_31 = c.A0;
                    c.A0 = c.A0 + 912u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)912), c.A0, a0_31);
                    uint a0_33 = c.A0;
                    c.A0 = c.A0 & 4095u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 4095, c.A0, a0_33);
                    mem.WriteU32(c.S2 + 76u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 76u, c.A0);
                    c.RA = 2147680976u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800162AC takes the S2+76 value in A0. Its result times the word at
                    // S2+80, shifted right 12 with sign, is added to the record word at +12 and
                    // stored at 0x80073060.
                    func_800162AC(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 80u, c.V1);
                    uint v0_55 = c.V0;
                    uint v1_18 = c.V1;
                    // The 64-bit product is split into LO and HI as the guest multiply does. Only
                    // LO is read afterwards, so any product wider than 32 bits loses its upper
                    // half before the shift.
                    long product_27 = (long)(int)v0_55 * (long)(int)v1_18;
                    c.LO = (uint)product_27;
                    c.HI = (uint)(product_27 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0_55, v1_18, true);
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    uint entrySp_283 = c.S0;
                    c.S0 = c.S0 + 12384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12384), c.S0, entrySp_283);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 15032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15032u, c.V0);
                    // A0 is reloaded from S2+76 because the previous callee may have changed it,
                    // so func_80016254 gets the same input as func_800162AC.
                    c.A0 = mem.ReadU32(c.S2 + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 76u, c.A0);
                    c.V0 = mem.ReadU32(c.V0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_8 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, t0_8);
                    uint v0_57 = c.V0;
                    uint v1_20 = c.V1;
                    c.V0 = v0_57 + v1_20;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_57, v1_20);
                    mem.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    c.RA = 2147681032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This result times S2+80, shifted right 12, is added to the record word at
                    // +16 and stored at 0x80073064.
                    func_80016254(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 80u, c.V1);
                    uint v0_59 = c.V0;
                    uint v1_21 = c.V1;
                    long product_30 = (long)(int)v0_59 * (long)(int)v1_21;
                    c.LO = (uint)product_30;
                    c.HI = (uint)(product_30 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0_59, v1_21, true);
                    uint entrySp_300 = c.SP;
                    // S1 = SP+40 is the address of a three-word local (SP+40, +44, +48). It is
                    // passed to func_80016D88 and read back after that call returns.
                    c.S1 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)40), c.S1, entrySp_300);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A3 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = mem.ReadU32(c.A3 + 15032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 15032u, c.A3);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.V0 = mem.ReadU32(c.A3 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 16u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_10 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, t0_10);
                    uint v0_61 = c.V0;
                    uint v1_23 = c.V1;
                    c.V0 = v0_61 + v1_23;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_61, v1_23);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 12388u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388u, c.V0);
                    c.A1 = mem.ReadU32(c.S2 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 100u, c.A1);
                    // 0x80073068 gets the record word at +20 plus 512, completing the three-word
                    // point at 0x80073060 that goes to func_80016D88 in A2. A3 still holds the
                    // record pointer.
                    c.V0 = mem.ReadU32(c.A3 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 20u, c.V0);
                    uint entrySp_326 = c.V0;
                    c.V0 = c.V0 + 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)512), c.V0, entrySp_326);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 12392u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12392u, c.V0);
                    uint entrySp_331 = c.A1;
                    // A1 = record + 12 again, reloaded through S2+100 because A1 was overwritten.
                    c.A1 = c.A1 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)12), c.A1, entrySp_331);
                    c.RA = 2147681120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.V0 = mem.ReadU32(c.SP + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    uint entrySp_339 = c.V0;
                    // Adds 512 to the third local word and stores it back. The adjusted value is
                    // what is later read and negated as A1.
                    c.V0 = c.V0 + 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)512), c.V0, entrySp_339);
                    mem.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    c.RA = 2147681144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800167F8(SP+40, 0) supplies A0 for func_800160B0, whose A1 is minus the
                    // word at SP+48 and whose A2 is 1. The low 16 bits of its result go to
                    // 0x80073086.
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 48u, c.A1);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint zero_13 = 0u;
                    uint t_5 = c.A1;
                    c.A1 = zero_13 - t_5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, zero_13, t_5);
                    c.RA = 2147681164u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    // The second func_800160B0 call takes the first two local words with A2 = 1,
                    // and its low half goes to 0x80073088.
                    c.A0 = mem.ReadU32(c.SP + 40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 44u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 44u, c.A1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12422u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422u, c.V0);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147681188u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12424u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424u, c.V0);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 15032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15032u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 12392u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12392u, c.V1);
                    // These stores prepare the blend inputs for later calls. S2+84 gets the
                    // point's third word, and S2+60 gets that word minus 4046, so the third
                    // component starts 4046 below its end. S2+52 gets ((b << 4) + 2976) & 4095; b
                    // = 16 gives 256 + 2976 = 3232.
                    c.V0 = mem.ReadU8(c.V0 + 70u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU32(c.S2 + 84u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 84u, c.V1);
                    uint v1_33 = c.V1;
                    c.V1 = c.V1 - 4046u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-4046), c.V1, v1_33);
                    mem.WriteU32(c.S2 + 60u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 60u, c.V1);
                    uint v0_63 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_63);
                    uint v0_65 = c.V0;
                    c.V0 = c.V0 + 2976u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2976), c.V0, v0_65);
                    uint v0_67 = c.V0;
                    c.V0 = c.V0 & 4095u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, v0_67);
                    mem.WriteU32(c.S2 + 52u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 52u, c.V0);
                }
            } else {
                // Maps the counter to (counter << 11) >> 8 with sign, minus 1024, which is counter
                // * 8 - 1024 when no bits are shifted out: 0 gives -1024, 128 gives 0, 255 gives
                // 1016.
                uint a0_3 = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 11, c.A0, a0_3);
                uint a0_4 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, a0_4);
                uint a0_6 = c.A0;
                c.A0 = c.A0 - 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-1024), c.A0, a0_6);
                c.RA = 2147680120u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // S3 = func_80016254's result + 4096 is the weight for all three components, each
                // applied as (end - start) * S3 >> 13. S3 = 8192 applies the full difference, 4096
                // half of it and 0 none.
                func_80016254(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 15008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 15008u, c.A0);
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 14984u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 14984u, c.A1);
                uint v0_3 = c.V0;
                c.S3 = c.V0 + 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)4096), c.S3, v0_3);
                // The first component uses start S2+52 (0x80073A88) and end S2+76 (0x80073AA0),
                // and takes (end - start) & 4095. A masked difference of at most 2048 adds the
                // step, and a larger one subtracts it. Start 4000 and end 100 give -3900, masked
                // to 196, so the add path runs.
                uint s_4 = c.A0;
                uint t_1 = c.A1;
                c.V0 = s_4 - t_1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, s_4, t_1);
                uint s_5 = c.V0;
                c.V0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, s_5);
                uint s_6 = c.V0;
                c.V0 = ((int)c.V0 < 2049) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, s_6);
                if (c.V0 != 0u) {
                    c.RA = 2147680168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80016F24 receives A0 = end word and A1 = start word, both still in
                    // those registers from the subtraction. Its result times S3, shifted right 13,
                    // is added to the start word.
                    func_80016F24(c, m);
                    uint v0_5 = c.V0;
                    uint s3_1 = c.S3;
                    long product_3 = (long)(int)v0_5 * (long)(int)s3_1;
                    c.LO = (uint)product_3;
                    c.HI = (uint)(product_3 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, v0_5, s3_1, true);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 14984u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 14984u, c.V1);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_2 = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 13);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, t0_2);
                    uint v1_4 = c.V1;
                    uint v0_7 = c.V0;
                    c.S1 = v1_4 + v0_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, v1_4, v0_7);
                } else {
                    c.RA = 2147680204u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This is the same call and scaling, but the step is subtracted from the start
                    // word. Here it is read as S2+52, which is the same word as 0x80073A88.
                    func_80016F24(c, m);
                    uint v0_8 = c.V0;
                    uint s3_2 = c.S3;
                    long product_6 = (long)(int)v0_8 * (long)(int)s3_2;
                    c.LO = (uint)product_6;
                    c.HI = (uint)(product_6 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, v0_8, s3_2, true);
                    c.V1 = mem.ReadU32(c.S2 + 52u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 52u, c.V1);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_3 = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 13);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, t0_3);
                    uint v1_5 = c.V1;
                    uint v0_10 = c.V0;
                    c.S1 = v1_5 - v0_10;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, v1_5, v0_10);
                }
                // The second component is S0 = start + ((end - start) * S3 >> 13), with start at
                // S2+56 and end at S2+80. Start 1000, end 3000 and S3 = 4096 give 1000 + (2000 *
                // 4096 >> 13) = 2000. S0 plays the role that S2+80 plays in the phase-switch path.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 15012u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15012u, c.V0);
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.S0 = mem.ReadU32(c.S0 + 14988u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 + 14988u, c.S0);
                uint v0_11 = c.V0;
                uint s0_1 = c.S0;
                c.V0 = v0_11 - s0_1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, v0_11, s0_1);
                uint v0_12 = c.V0;
                uint s3_3 = c.S3;
                long product_9 = (long)(int)v0_12 * (long)(int)s3_3;
                c.LO = (uint)product_9;
                c.HI = (uint)(product_9 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, v0_12, s3_3, true);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint v1_6 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 13, c.V0, v1_6);
                uint s0_3 = c.S0;
                uint v0_15 = c.V0;
                c.S0 = s0_3 + v0_15;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, s0_3, v0_15);
                c.RA = 2147680272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // With the blended first component S1 as input, func_800162AC's result times S0,
                // shifted right 12, offsets the record word at +12 and lands at 0x80073060. The
                // record pointer is read from 0x80073AB8, the same word as S2+100.
                func_800162AC(c, m);
                uint v0_17 = c.V0;
                uint s0_4 = c.S0;
                long product_12 = (long)(int)v0_17 * (long)(int)s0_4;
                c.LO = (uint)product_12;
                c.HI = (uint)(product_12 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0_17, s0_4, true);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 15032u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15032u, c.V0);
                c.S1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                uint entrySp_57 = c.S1;
                c.S1 = c.S1 + 12384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)12384), c.S1, entrySp_57);
                c.V0 = mem.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint v1_7 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, v1_7);
                uint v0_19 = c.V0;
                uint v1_8 = c.V1;
                c.V0 = v0_19 + v1_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_19, v1_8);
                mem.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                c.RA = 2147680320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016254 on the same input, times S0 and shifted right 12, gives the offset
                // added to the record word at +16 for 0x80073064.
                func_80016254(c, m);
                uint v0_21 = c.V0;
                uint s0_5 = c.S0;
                long product_15 = (long)(int)v0_21 * (long)(int)s0_5;
                c.LO = (uint)product_15;
                c.HI = (uint)(product_15 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0_21, s0_5, true);
                // The third component is A3 = S2+60 + ((S2+84 - S2+60) * S3 >> 13). It is stored
                // at 0x80073068 and left in A3 for func_80016D88, so the record word at +20 is not
                // read on this path.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 15016u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15016u, c.V0);
                c.A3 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A3 = mem.ReadU32(c.A3 + 14992u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 14992u, c.A3);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint v0_23 = c.V0;
                uint a3_2 = c.A3;
                c.V0 = v0_23 - a3_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, v0_23, a3_2);
                uint v0_24 = c.V0;
                uint s3_5 = c.S3;
                long product_18 = (long)(int)v0_24 * (long)(int)s3_5;
                c.LO = (uint)product_18;
                c.HI = (uint)(product_18 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, v0_24, s3_5, true);
                uint entrySp_86 = c.SP;
                // A0 = SP+16 is a second three-word local that is read back after func_80016D88,
                // A1 = record + 12, and A2 = 0x80073060.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, entrySp_86);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 15032u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15032u, c.V0);
                uint entrySp_89 = c.V0;
                c.A1 = c.V0 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)12), c.A1, entrySp_89);
                c.V0 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                uint v1_10 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, v1_10);
                uint v0_26 = c.V0;
                uint v1_11 = c.V1;
                c.V0 = v0_26 + v1_11;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_26, v1_11);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 12388u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388u, c.V0);
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                uint t1_2 = c.T1;
                c.V0 = (uint)((int)c.T1 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 13, c.V0, t1_2);
                uint a3_3 = c.A3;
                uint v0_29 = c.V0;
                c.A3 = a3_3 + v0_29;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, a3_3, v0_29);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 12392u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 12392u, c.A3);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 2147680424u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016D88(c, m);
                // Computes the third local word plus 512 and tests the counter at S2 (read as
                // 0x80073A54). At 64 or more, the halfwords at 0x80073086 and 0x80073088 are
                // overwritten directly; below 64 they are eased toward the new values.
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 14932u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 14932u, c.V1);
                uint v0_31 = c.V0;
                c.V0 = c.V0 + 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)512), c.V0, v0_31);
                uint v1_12 = c.V1;
                c.V1 = ((int)c.V1 < 64) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 64, c.V1, v1_12);
                if (c.V1 == 0u) {
                    // Both branches store the +512 value back before the calls, so the value
                    // negated for func_800160B0 is the adjusted one.
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    uint entrySp_149 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, entrySp_149);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2147680664u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // These are the same two func_800160B0 calls as in the phase-switch path, this
                    // time on the SP+16 local, with results written straight to the two halfwords.
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint zero_7 = 0u;
                    uint t_3 = c.A1;
                    c.A1 = zero_7 - t_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, zero_7, t_3);
                    c.RA = 2147680684u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.A0 = mem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12422u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422u, c.V0);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147680708u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12424u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424u, c.V0);
                } else {
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    uint entrySp_123 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, entrySp_123);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    // Zeroes the halfword at SP+32, which with SP+34 and SP+36 forms three
                    // halfwords. In this branch the two new results go into SP+34 and SP+36
                    // instead of the globals.
                    mem.WriteU16(c.SP + 32u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32u, 0);
                    c.RA = 2147680468u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint zero_1 = 0u;
                    uint t_2 = c.A1;
                    c.A1 = zero_1 - t_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, zero_1, t_2);
                    c.RA = 2147680488u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.A0 = mem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    c.RA = 2147680508u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    // func_80016F68 gets A0 = the new value from SP+34 and A1 = the current
                    // halfword at 0x80073086, both read as sign-extended halfwords.
                    c.A0 = (uint)(short)mem.ReadU16(c.SP + 34u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 34u, c.A0);
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = (uint)(short)mem.ReadU16(c.A1 + 12422u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12422u, c.A1);
                    mem.WriteU16(c.SP + 36u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
                    c.RA = 2147680528u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F68(c, m);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 14932u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 14932u, c.V1);
                    uint v0_34 = c.V0;
                    uint v1_13 = c.V1;
                    // The result times the counter, shifted right 6, is added to the current value
                    // and masked to 0..4095. At counter 32, a result of 400 adds (400 * 32) >> 6 =
                    // 200, and the full result is reached only as the counter nears 64.
                    long product_21 = (long)(int)v0_34 * (long)(int)v1_13;
                    c.LO = (uint)product_21;
                    c.HI = (uint)(product_21 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0_34, v1_13, true);
                    c.A0 = (uint)(short)mem.ReadU16(c.SP + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36u, c.A0);
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = (uint)(short)mem.ReadU16(c.A1 + 12424u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12424u, c.A1);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 12422u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12422u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_5 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, t0_5);
                    uint v0_37 = c.V0;
                    uint v1_14 = c.V1;
                    c.V0 = v0_37 + v1_14;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_37, v1_14);
                    uint v0_39 = c.V0;
                    c.V0 = c.V0 & 4095u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, v0_39);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12422u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422u, c.V0);
                    c.RA = 2147680596u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Repeats the easing for 0x80073088 with the SP+36 value. Its arguments were
                    // loaded before the first sum was computed, and the counter is reread because
                    // the callee may have changed V1.
                    func_80016F68(c, m);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 14932u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 14932u, c.V1);
                    uint v0_41 = c.V0;
                    uint v1_15 = c.V1;
                    long product_24 = (long)(int)v0_41 * (long)(int)v1_15;
                    c.LO = (uint)product_24;
                    c.HI = (uint)(product_24 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0_41, v1_15, true);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 12424u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12424u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint t0_6 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, t0_6);
                    uint v0_44 = c.V0;
                    uint v1_16 = c.V1;
                    c.V0 = v0_44 + v1_16;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_44, v1_16);
                    uint v0_46 = c.V0;
                    c.V0 = c.V0 & 4095u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, v0_46);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU16(c.At + 12424u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424u, c.V0);
                }
            }
        } else {
            // For any state other than 4, the function pointer at 0x8006F760 is read and called
            // through Dispatcher.Call, with RA set to this call site's return address. No RA check
            // follows, so the tail below runs after it returns.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2208u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2208u, c.V0);
            c.RA = 2147681268u;
            Dispatcher.Call(c, m, c.V0);
        }
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The tail runs on every path except the early return. func_80039C8C gets the word at
        // 0x80074D18 in A0, and then func_80046858 and func_80047084 run with whatever other
        // registers the earlier steps left.
        c.A0 = mem.ReadU32(c.A0 + 19736u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19736u, c.A0);
        c.RA = 2147681284u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80039C8C(c, m);
        c.RA = 2147681292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80046858(c, m);
        c.RA = 2147681300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80047084(c, m);
        // Restores RA and S0 to S3 from the slots written on entry and then releases the 80-byte
        // frame, so SP and the saved registers match their values at entry.
        c.RA = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint entrySp_382 = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, entrySp_382);
    }
}
