/*
 * Routines on an emulated CPU register file (CpuContext) and PSMemory: a one-time setup that
 * returns a fixed block's address, word-zeroing loops, three dispatcher stubs, and an eight-slot
 * handler table. startIntrVSync_spyro writes 263 through a stored pointer, resets the counter at
 * 0x8006E80C and clears the eight slots at 0x8006E7EC through func_8005A7A4. It then passes
 * 0x8005A700 to InterruptCallback_spyro. func_8005A700 bumps that counter and calls each non-zero
 * slot in order, and func_8005A778 fills one slot. Results come back in V0, and every function
 * that sets RA for a nested call saves RA in its stack frame first and restores it before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A5A4(CpuContext c, IMemory m)
{
    // The cast requires the IMemory passed in to be a PSMemory; any other implementation throws
    // here.
    PSMemory p = (PSMemory)m;
    uint __pa2 = c.SP;
    c.SP = c.SP - 24u;
    // Each Pgxp.CpuTracking line records the operation just done for the tracker, using the
    // register number (29 is SP, 31 is RA) and the value before the write, saved in the __pa
    // temporaries.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, unchecked((short)-24), c.SP, __pa2);
    p.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16u, c.SP + 16u, c.S0);
    // S0 becomes 0x80070000 - 10416 = 0x8006D750, the base of a block whose first halfword is a
    // done flag.
    c.S0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16u, c.S0);
    uint __pa5 = c.S0;
    c.S0 = c.S0 - 10416u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16u, 16u, unchecked((short)-10416), c.S0, __pa5);
    p.WriteU32(c.SP + 20u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31u, c.SP + 20u, c.RA);
    c.V0 = p.ReadU16(c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2u, c.S0, c.V0);
    // Setup runs only while the flag is zero. The flag is set to 1 below, so a second call skips
    // straight to returning 0.
    if (c.V0 == 0u)
    {
        uint __pa7 = c.S0;
        c.A0 = c.S0 + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 16u, (short)56, c.A0, __pa7);
        // RA is set to the link value before the call so that callees which save RA on the stack
        // see it.
        c.RA = 2147853776u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
        func_8005A698(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4u, c.A0);
        c.A0 = p.ReadU32(c.A0 - 6176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4u, c.A0 - 6176u, c.A0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3u, c.V1);
        // -10366 is S0 + 50, so this reads a halfword inside the same block and stores it through
        // the pointer loaded from 0x8006E7E0.
        c.V1 = p.ReadU16(c.V1 - 10366u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3u, c.V1 - 10366u, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2u, c.V0);
        // The flag is written only after func_8005A698 has returned and before the copies below.
        p.WriteU16(c.S0, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2u, c.S0, c.V0);
        p.WriteU16(c.A0, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3u, c.A0, c.V1);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3u, c.V1);
        c.V1 = p.ReadU32(c.V1 - 6172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3u, c.V1 - 6172u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2u, c.V0);
        // -10364 is S0 + 52; this word is copied to the address held at 0x8006E7E4.
        c.V0 = p.ReadU32(c.V0 - 10364u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2u, c.V0 - 10364u, c.V0);
        p.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2u, c.V1, c.V0);
        c.RA = 2147853836u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
        ExitCriticalSection_spyro(c, m);
        // On first use the caller gets the block address 0x8006D750; on any later call it gets 0.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2u, 16u, c.V0);
    }
    else
    {
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2u, 0u, c.V0);
    }
    c.RA = p.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31u, c.SP + 20u, c.RA);
    c.S0 = p.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16u, c.SP + 16u, c.S0);
    uint __a26 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)24, c.SP, __a26);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A62C(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    uint __pa23 = c.SP;
    c.SP = c.SP - 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)-8, c.SP, __pa23);
    // Zeroes A1 consecutive words starting at A0. With A1 == 0 nothing is written and V0 is left
    // at 0xFFFFFFFF.
    if (c.A1 == 0u)
    {
        uint __pa25 = c.A1;
        c.V0 = c.A1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 5u, (short)-1, c.V0, __pa25);
    }
    else
    {
        uint __pa26 = c.A1;
        c.V0 = c.A1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 5u, (short)-1, c.V0, __pa26);
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3u, c.V1);
        // V0 counts down from A1 - 1 and the loop ends when it wraps to 0xFFFFFFFF, so A1 = 3
        // writes three words (V0 goes 2, 1, 0, then -1). A1 is read as unsigned, so a large value
        // clears a long run.
        while (true)
        {
            // The interrupt poll in every pass lets pending interrupts be serviced during long
            // clears.
            Interrupts.Poll(c, m);
            p.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0u, c.A0, 0u);
            uint __pa30 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 2u, (short)-1, c.V0, __pa30);
            if (c.V0 == c.V1) break;
            uint __pa31 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 4u, (short)4, c.A0, __pa31);
        }
        // After the loop A0 points just past the last cleared word, i.e. start + 4 * A1.
        uint __pa34 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 4u, (short)4, c.A0, __pa34);
    }
    uint __a27 = c.SP;
    c.SP = c.SP + 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)8, c.SP, __a27);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A660(CpuContext c, IMemory m)
{
    // T2 holds the fixed target handed to Dispatcher.Call. The three stubs that follow use target
    // 176 and differ only in the value left in T1, which the dispatched code can read from the
    // context.
    c.T2 = 160u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(10u, c.T2);
    c.T1 = 114u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(9u, c.T1);
    Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A678(CpuContext c, IMemory m)
{
    c.T2 = 176u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(10u, c.T2);
    c.T1 = 23u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(9u, c.T1);
    Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A688(CpuContext c, IMemory m)
{
    c.T2 = 176u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(10u, c.T2);
    c.T1 = 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(9u, c.T1);
    Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A698(CpuContext c, IMemory m)
{
    c.T2 = 176u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(10u, c.T2);
    c.T1 = 25u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(9u, c.T1);
    Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void startIntrVSync_spyro(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    uint __pa47 = c.SP;
    c.SP = c.SP - 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)-24, c.SP, __pa47);
    // A0 is the table base 0x8006E7EC, the same eight words func_8005A700 walks and func_8005A778
    // writes.
    c.A0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4u, c.A0);
    uint __pa49 = c.A0;
    c.A0 = c.A0 - 6164u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 4u, (short)-6164, c.A0, __pa49);
    c.V1 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3u, c.V1);
    c.V1 = p.ReadU32(c.V1 - 6128u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3u, c.V1 - 6128u, c.V1);
    c.V0 = 263u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2u, c.V0);
    p.WriteU32(c.SP + 16u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31u, c.SP + 16u, c.RA);
    // 263 is stored through the pointer read from 0x8006E810; the pointer, not the address
    // 0x8006E810 itself, is the destination.
    p.WriteU32(c.V1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2u, c.V1, c.V0);
    c.At = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1u, c.At);
    // Resets the call counter at 0x8006E80C, which func_8005A700 increments on each run.
    p.WriteU32(c.At - 6132u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0u, c.At - 6132u, 0u);
    // Eight words from 0x8006E7EC end exactly at the counter address 0x8006E80C, so all slots are
    // cleared before the handler is installed.
    c.A1 = 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5u, c.A1);
    c.RA = 2147854040u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
    func_8005A7A4(c, m);
    c.A1 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(5u, c.A1);
    uint __pa55 = c.A1;
    // 0x80060000 - 22784 = 0x8005A700, the address in func_8005A700's name, passed with A0 = 0 to
    // InterruptCallback_spyro.
    c.A1 = c.A1 - 22784u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5u, 5u, (short)-22784, c.A1, __pa55);
    c.A0 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4u, 0u, c.A0);
    c.RA = 2147854056u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
    InterruptCallback_spyro(c, m);
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2u, c.V0);
    uint __pa58 = c.V0;
    // The return value is 0x80060000 - 22664 = 0x8005A778, the address in the slot setter's name.
    c.V0 = c.V0 - 22664u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 2u, (short)-22664, c.V0, __pa58);
    c.RA = p.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31u, c.SP + 16u, c.RA);
    uint __a46 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)24, c.SP, __a46);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A700(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2u, c.V0);
    // Reads the counter before the frame is built; it is incremented and written back before any
    // slot runs.
    c.V0 = p.ReadU32(c.V0 - 6132u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2u, c.V0 - 6132u, c.V0);
    uint __pa64 = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)-32, c.SP, __pa64);
    p.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17u, c.SP + 20u, c.S1);
    c.S1 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17u, 0u, c.S1);
    p.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16u, c.SP + 16u, c.S0);
    c.S0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16u, c.S0);
    uint __pa67 = c.S0;
    c.S0 = c.S0 - 6164u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16u, 16u, (short)-6164, c.S0, __pa67);
    p.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31u, c.SP + 24u, c.RA);
    uint __pa68 = c.V0;
    c.V0 = c.V0 + 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 2u, (short)1, c.V0, __pa68);
    c.At = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1u, c.At);
    p.WriteU32(c.At - 6132u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2u, c.At - 6132u, c.V0);
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2u, c.V0);
    c.V0 = p.ReadU32(c.V0 - 6132u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2u, c.V0 - 6132u, c.V0);
    // S1 runs 0 to 7 and S0 steps 4 bytes per slot. Empty (zero) slots are skipped, and each
    // non-zero word is called through Dispatcher.Call as a code address.
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = p.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2u, c.S0, c.V0);
        // S0 and S1 are callee-saved registers, which is why the loop keeps its cursor and index
        // in them across the dispatched calls.
        if (c.V0 != 0u)
        {
            c.RA = 2147854160u;
            Dispatcher.Call(c, m, c.V0);
        }
        uint __pa78 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17u, 17u, (short)1, c.S1, __pa78);
        uint __pa79 = c.S1;
        // The signed compare ends the loop after the eighth slot, when S1 reaches 8.
        c.V0 = (int)c.S1 < 8 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2u, 17u, (short)8, c.V0, __pa79);
        if (c.V0 == 0u) break;
        uint __pa80 = c.S0;
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16u, 16u, (short)4, c.S0, __pa80);
    }
    uint __pa83 = c.S0;
    c.S0 = c.S0 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16u, 16u, (short)4, c.S0, __pa83);
    c.RA = p.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31u, c.SP + 24u, c.RA);
    c.S1 = p.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17u, c.SP + 20u, c.S1);
    c.S0 = p.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16u, c.SP + 16u, c.S0);
    uint __a65 = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)32, c.SP, __a65);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A778(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2u, c.V0);
    uint __pa86 = c.V0;
    c.V0 = c.V0 - 6164u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 2u, (short)-6164, c.V0, __pa86);
    uint __pa87 = c.A0;
    // The slot address is base + index * 4; for A0 = 2 that gives 0x8006E7EC + 8 = 0x8006E7F4. The
    // index should stay in 0..7, since index 8 lands on the counter at 0x8006E80C.
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4u, 4u, 2u, c.A0, __pa87);
    uint __pre87 = c.A0;
    uint __pre88 = c.V0;
    uint __pa88 = __pre87 + __pre88;
    c.A0 = __pa88;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4u, 4u, 2u, c.A0, __pre87, __pre88);
    c.V0 = p.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2u, c.A0, c.V0);
    // The write happens only when the value changes. V0 keeps the slot's previous contents, so the
    // caller gets the old handler back.
    if (c.A1 != c.V0)
    {
        p.WriteU32(c.A0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5u, c.A0, c.A1);
    }
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A7A4(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    uint __pa90 = c.SP;
    c.SP = c.SP - 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)-8, c.SP, __pa90);
    // Same word-zeroing routine as func_8005A62C. startIntrVSync_spyro calls it with A1 = 8 to
    // empty the handler table.
    if (c.A1 == 0u)
    {
        uint __pa92 = c.A1;
        c.V0 = c.A1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 5u, (short)-1, c.V0, __pa92);
    }
    else
    {
        uint __pa93 = c.A1;
        c.V0 = c.A1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 5u, (short)-1, c.V0, __pa93);
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3u, c.V1);
        while (true)
        {
            Interrupts.Poll(c, m);
            p.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0u, c.A0, 0u);
            uint __pa97 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2u, 2u, (short)-1, c.V0, __pa97);
            // The loop ends when V0 wraps past zero, after exactly A1 stores.
            if (c.V0 == c.V1) break;
            uint __pa98 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 4u, (short)4, c.A0, __pa98);
        }
        uint __pa101 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4u, 4u, (short)4, c.A0, __pa101);
    }
    uint __a90 = c.SP;
    c.SP = c.SP + 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29u, 29u, (short)8, c.SP, __a90);
}
}
