/*
 * Walks a table of objects in two passes and appends drawing packets to a shared linked list. The
 * first pass transforms one position per object with the matrix words at A1 and stores pointers to
 * objects whose depth beats a per-object threshold in a zero-terminated list. The second pass
 * loads the matrix words at A2, then transforms each listed object's packed vertices. It drops
 * objects whose vertices all fail one bounds test, drops faces whose three vertices share a failed
 * test, and writes 20- or 28-byte packets at a global cursor. Each packet's header gets its link
 * only when the next one is written, and the finished chain is joined onto a list with head and
 * tail words. SP, GP, FP and RA serve as working registers, so the callee-saved registers are
 * stored first and reloaded at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        // 0x8004BDB4
        // Callees: (none)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004BDB4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
c.At = 0x80070000;
// Every 'if (Pgxp.CpuTracking)' line repeats the step just before it for the precision tracker,
// passing register numbers, the new value and the old one. When editing a step, keep its tracking
// call next to it with the same operands.
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
{ uint _b = c.At; c.At += 0x4040; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0x4040), c.At, _b); }
// The twelve words hold S0–S7, GP, SP, FP and RA at offsets 0–44 of a fixed block. The body reuses
// GP (first packet), SP (pending header slot), FP (write cursor) and RA (list cursor), and only
// the reload at the end puts them back.
mem.WriteU32(c.At, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S0, c.At, c.S0);
mem.WriteU32(c.At+4, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S1, c.At+4, c.S1);
mem.WriteU32(c.At+8, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S2, c.At+8, c.S2);
mem.WriteU32(c.At+12, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S3, c.At+12, c.S3);
mem.WriteU32(c.At+16, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S4, c.At+16, c.S4);
mem.WriteU32(c.At+20, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S5, c.At+20, c.S5);
mem.WriteU32(c.At+24, c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S6, c.At+24, c.S6);
mem.WriteU32(c.At+28, c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S7, c.At+28, c.S7);
mem.WriteU32(c.At+32, c.GP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.GP, c.At+32, c.GP);
mem.WriteU32(c.At+36, c.SP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.SP, c.At+36, c.SP);
mem.WriteU32(c.At+40, c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.FP, c.At+40, c.FP);
mem.WriteU32(c.At+44, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.RA, c.At+44, c.RA);
// The five words at A1 feed control registers 0–4, and control registers 5–7 are then cleared, so
// the first pass transforms with those five words alone.
c.T3 = mem.ReadU32(c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T3, c.A1, c.T3);
c.T4 = mem.ReadU32(c.A1+4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T4, c.A1+4, c.T4);
c.T5 = mem.ReadU32(c.A1+8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T5, c.A1+8, c.T5);
c.T6 = mem.ReadU32(c.A1+12);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T6, c.A1+12, c.T6);
c.T7 = mem.ReadU32(c.A1+16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T7, c.A1+16, c.T7);
Gte.WriteControl(0, c.T3);
Gte.WriteControl(1, c.T4);
Gte.WriteControl(2, c.T5);
Gte.WriteControl(3, c.T6);
Gte.WriteControl(4, c.T7);
Gte.WriteControl(5, 0x0);
Gte.WriteControl(6, 0x0);
Gte.WriteControl(7, 0x0);
// At points to a table descriptor read below, T7 keeps the selector from A0, and T5 is the start
// of the result list that the first pass fills.
c.At = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
{ uint _b = c.At; c.At += 0x4ca8; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0x4ca8), c.At, _b); }
{ uint _a = c.A0; c.T7 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T7, RegState.A0, unchecked((short)0x0), c.T7, _a); }
// RA gets this same address at 162, so the second pass reads exactly the list this pass writes.
c.T5 = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.T5, c.T5);
{ uint _b = c.T5; c.T5 -= 0x6424; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T5, RegState.T5, unchecked((short)0x9bdc), c.T5, _b); }
{ uint _a = c.T5; c.T5 = c.T5; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T5, RegState.T5, unchecked((short)0x0), c.T5, _a); }
// A negative A0 selects every entry: T3 is the pointer table and T4 = T3 + count×4 is its end; for
// example a count of 3 gives T4 = T3 + 12.
if ((int)(c.T7) < 0) {
{
c.T3 = mem.ReadU32(c.At + 4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T3, c.At + 4, c.T3);
}
c.At = mem.ReadU32(c.At);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.At, c.At);
{ uint _a = c.At; c.At = c.At << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.AT, RegState.AT, 2, c.At, _a); }
{ uint _rs = c.T3; uint _rt = c.At; c.T4 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T4, RegState.T3, RegState.AT, c.T4, _rs, _rt); }
} else {
// A non-negative A0 picks a byte-index list: the word at descriptor+12 is an array of list
// pointers, indexed by A0×4, and T3 stays the pointer table those bytes index.
c.T3 = mem.ReadU32(c.At+4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T3, c.At+4, c.T3);
c.V0 = mem.ReadU32(c.At+12);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.At+12, c.V0);
{ uint _a = c.T7; c.V1 = c.T7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.V1, RegState.T7, 2, c.V1, _a); }
{ uint _rs = c.V0; uint _rt = c.V1; c.V0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.V0, RegState.V0, RegState.V1, c.V0, _rs, _rt); }
c.T4 = mem.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T4, c.V0, c.T4);
}
// Each pass puts one object pointer in T6, either from the byte list or by walking the whole
// table, then tests that object.
while (true)
{
    Interrupts.Poll(c, m);
    if ((int)c.T7 >= 0)
    {
        // Byte 0xff ends the list; any other byte n selects the table entry at T3 + n×4, so byte 2
        // reads T3 + 8.
        c.At = mem.ReadU8(c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(RegState.AT);
        c.V0 = 0xff;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegState.V0, c.V0);
        bool endOfList = c.At == c.V0;
        { uint _a = c.At; c.At = c.At << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.AT, RegState.AT, 2, c.At, _a); }
        if (endOfList) break;
        { uint _rs = c.T3; uint _rt = c.At; c.At = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.AT, RegState.T3, RegState.AT, c.At, _rs, _rt); }
        c.T6 = mem.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T6, c.At, c.T6);
        { uint _a = c.T4; c.T4 += 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T4, RegState.T4, unchecked((short)0x1), c.T4, _a); }
    }
    else
    {
        // The end test is taken before the load, so when T3 reaches T4 the word just loaded is
        // dropped by the break.
        bool endOfList = c.T3 == c.T4;
        c.T6 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T6, c.T3, c.T6);
        if (endOfList) break;
        { uint _a = c.T3; c.T3 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T3, RegState.T3, unchecked((short)0x4), c.T3, _a); }
    }
    // The object's first word goes to data register 0 and the high halfword of its second word to
    // data register 1, both before the transform.
    c.At = mem.ReadU32(c.T6);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.T6, c.At);
    c.V0 = mem.ReadU32(c.T6 + 4);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.T6 + 4, c.V0);
    Gte.Write(0, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, RegState.AT, c.At);
    { uint _a = c.V0; c.At = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.AT, RegState.V0, 16, c.At, _a); }
    Gte.Write(1, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, RegState.AT, c.At);
    { uint _a = c.V0; c.At = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.AT, RegState.V0, 16, c.At, _a); }
    { uint _a = c.At; c.At = (uint)((int)c.At >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.AT, RegState.AT, 16, c.At, _a); }
    Gte.Rtps(12, false);
    c.V1 = mem.ReadU32(c.T6 + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V1, c.T6 + 20, c.V1);
    c.V0 = Gte.Read(19);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(RegState.V0, 19, c.V0);
    // The kept value is data register 27 minus that threshold. With register 27 at 500 and a low
    // halfword of 200, the difference is 300 and the object is kept. A low halfword of 0xFF00
    // reads as −256, which raises the difference by 256.
    c.V0 = Gte.Read(27);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(RegState.V0, 27, c.V0);
    { uint _rs = c.V0; uint _rt = c.At; c.V0 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.V0, RegState.V0, RegState.AT, c.V0, _rs, _rt); }
    { uint _a = c.V1; c.A0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.A0, RegState.V1, unchecked((short)0x1), c.A0, _a); }
    if ((int)c.V0 > 0)
    {
        // T5 only advances on a kept object, so the list is packed with no gaps.
        mem.WriteU32(c.T5, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.T6, c.T5, c.T6);
        { uint _a = c.T5; c.T5 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T5, RegState.T5, unchecked((short)0x4), c.T5, _a); }
    }
}
// The zero word ends the list; the second pass stops on it at 185.
mem.WriteU32(c.T5, 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T5, 0x0);
// The A2 words replace only control registers 0–4; registers 5–7 remain zero from the first setup.
c.At = mem.ReadU32(c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.A2, c.At);
c.V0 = mem.ReadU32(c.A2 + 4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.A2 + 4, c.V0);
c.V1 = mem.ReadU32(c.A2 + 8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V1, c.A2 + 8, c.V1);
c.A0 = mem.ReadU32(c.A2 + 12);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.A0, c.A2 + 12, c.A0);
c.A1 = mem.ReadU32(c.A2 + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.A1, c.A2 + 16, c.A1);
Gte.WriteControl(0, c.At);
Gte.WriteControl(1, c.V0);
Gte.WriteControl(2, c.V1);
Gte.WriteControl(3, c.A0);
Gte.WriteControl(4, c.A1);
// FP is the packet write cursor kept in a global word; its final value is stored back at 386
// whether or not anything was written.
c.FP = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.FP, c.FP);
{ uint _b = c.FP; c.FP -= 0x83c; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.FP, RegState.FP, unchecked((short)0xf7c4), c.FP, _b); }
c.FP = mem.ReadU32(c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.FP, c.FP, c.FP);
c.RA = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.RA, c.RA);
{ uint _b = c.RA; c.RA -= 0x6424; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.RA, RegState.RA, unchecked((short)0x9bdc), c.RA, _b); }
{ uint _a = c.RA; c.RA = c.RA; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.RA, RegState.RA, unchecked((short)0x0), c.RA, _a); }
// T8 is the word from another global minus 0x400, and the face loop stops emitting once FP is no
// longer below it.
c.T8 = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.T8, c.T8);
{ uint _b = c.T8; c.T8 -= 0x86c; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T8, RegState.T8, unchecked((short)0xf794), c.T8, _b); }
c.T8 = mem.ReadU32(c.T8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T8, c.T8, c.T8);
{ uint _a = c.FP; c.FP += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.FP, RegState.FP, unchecked((short)0x4), c.FP, _a); }
{ uint _a = c.FP; c.GP = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.GP, RegState.FP, unchecked((short)0x0), c.GP, _a); }
{ uint _a = c.FP; c.SP = c.FP - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.SP, RegState.FP, unchecked((short)0xfffc), c.SP, _a); }
// T9 holds the tag of the last packet written, and it is 0 before the first, so the first link
// word is just FP.
c.T9 = 0x0;
if (Pgxp.CpuTracking) PgxpCpu.Const(RegState.T9, c.T9);
{ uint _b = c.T8; c.T8 -= 0x400; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T8, RegState.T8, unchecked((short)0xfc00), c.T8, _b); }
while (true)
{
    Interrupts.Poll(c, m);
    // The word at +8 is loaded before the null test; a zero pointer still ends the pass.
    c.S3 = mem.ReadU32(c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S3, c.RA, c.S3);
    { uint _a = c.RA; c.RA += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.RA, RegState.RA, unchecked((short)0x4), c.RA, _a); }
    c.At = mem.ReadU32(c.S3 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.S3 + 8, c.At);
    // Inside this block every finished object leaves through a continue. Reaching the break below
    // means either the zero pointer or a full packet buffer.
    if (c.S3 != 0)
    {
        // S6 and S5 are the signed high and low halves of word +8, and S4 is the signed high half
        // of word +12. These are offsets added to each vertex, and the low half of +12 is the
        // vertex count.
        c.V0 = mem.ReadU32(c.S3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.S3 + 12, c.V0);
        { uint _a = c.At; c.S6 = (uint)((int)c.At >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.S6, RegState.AT, 16, c.S6, _a); }
        { uint _a = c.At; c.S5 = c.At << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.S5, RegState.AT, 16, c.S5, _a); }
        { uint _a = c.S5; c.S5 = (uint)((int)c.S5 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.S5, RegState.S5, 16, c.S5, _a); }
        { uint _a = c.V0; c.S4 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.S4, RegState.V0, 16, c.S4, _a); }
        { uint _a = c.S3; c.S1 = c.S3 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S1, RegState.S3, unchecked((short)0x18), c.S1, _a); }
        { uint _a = c.V0; c.S2 = c.V0 & 0xffff; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.S2, RegState.V0, unchecked((ushort)0xffff), c.S2, _a); }
        { uint _a = c.S2; c.S2 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.S2, RegState.S2, 2, c.S2, _a); }
        { uint _rs = c.S2; uint _rt = c.S1; c.S2 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.S2, RegState.S2, RegState.S1, c.S2, _rs, _rt); }
        { uint _a = c.S2; c.S2 += 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S2, RegState.S2, unchecked((short)0x8), c.S2, _a); }
        // T4 holds the face descriptor word used once the vertices are done.
        c.T4 = mem.ReadU32(c.S3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T4, c.S3 + 16, c.T4);
        // S7 is the buffer that receives one flag word per vertex. T5, T6 and T7 are the bound
        // constants used in the four tests, and S0 starts all-ones as an AND of every vertex's
        // flags.
        c.S7 = 0x1F800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.S7, c.S7);
        c.T5 = 0x90000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.T5, c.T5);
        c.T6 = 0xE80000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.T6, c.T6);
        c.T7 = 0x2000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.T7, c.T7);
        c.S0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegState.S0, c.S0);
        // The first vertex is unpacked before the loop so each pass can transform one vertex while
        // preparing the next.
        c.At = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.S1, c.At);
        { uint _a = c.S1; c.S1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S1, RegState.S1, unchecked((short)0x4), c.S1, _a); }
        { uint _a = c.At; c.V0 = c.At >> 21; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.V0, RegState.AT, 21, c.V0, _a); }
        { uint _a = c.At; c.V1 = c.At >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.V1, RegState.AT, 10, c.V1, _a); }
        { uint _a = c.V1; c.V1 = c.V1 & 0x7ff; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.V1, RegState.V1, unchecked((ushort)0x7ff), c.V1, _a); }
        { uint _a = c.At; c.A0 = c.At & 0x3ff; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.A0, RegState.AT, unchecked((ushort)0x3ff), c.A0, _a); }
        { uint _rs = c.V0; uint _rt = c.S4; c.V0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.V0, RegState.V0, RegState.S4, c.V0, _rs, _rt); }
        { uint _rs = c.S5; uint _rt = c.V1; c.V1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.V1, RegState.S5, RegState.V1, c.V1, _rs, _rt); }
        { uint _rs = c.S6; uint _rt = c.A0; c.A0 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.A0, RegState.S6, RegState.A0, c.A0, _rs, _rt); }
        { uint _a = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.A0, RegState.A0, 16, c.A0, _a); }
        { uint _rs = c.V1; uint _rt = c.A0; c.V1 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.V1, RegState.V1, RegState.A0, c.V1, _rs, _rt); }
        Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, RegState.V0, c.V0);
        Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, RegState.V1, c.V1);
        // This load reads the word after the one just unpacked, keeping the loop one vertex ahead.
        c.At = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.S1, c.At);
        { uint _a = c.S1; c.S1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S1, RegState.S1, unchecked((short)0x4), c.S1, _a); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // The transform uses the registers written in the previous pass, so the vertex decoded
            // below is not used until the next pass.
            Gte.Rtps(12, false);
            { uint _a = c.At; c.V0 = c.At >> 21; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.V0, RegState.AT, 21, c.V0, _a); }
            { uint _a = c.At; c.V1 = c.At >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.V1, RegState.AT, 10, c.V1, _a); }
            { uint _a = c.V1; c.V1 = c.V1 & 0x7ff; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.V1, RegState.V1, unchecked((ushort)0x7ff), c.V1, _a); }
            { uint _a = c.At; c.A0 = c.At & 0x3ff; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.A0, RegState.AT, unchecked((ushort)0x3ff), c.A0, _a); }
            { uint _rs = c.V0; uint _rt = c.S4; c.V0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.V0, RegState.V0, RegState.S4, c.V0, _rs, _rt); }
            { uint _rs = c.S5; uint _rt = c.V1; c.V1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.V1, RegState.S5, RegState.V1, c.V1, _rs, _rt); }
            { uint _rs = c.S6; uint _rt = c.A0; c.A0 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.A0, RegState.S6, RegState.A0, c.A0, _rs, _rt); }
            { uint _a = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.A0, RegState.A0, 16, c.A0, _a); }
            { uint _rs = c.V1; uint _rt = c.A0; c.V1 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.V1, RegState.V1, RegState.A0, c.V1, _rs, _rt); }
            c.At = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.S1, c.At);
            Gte.Write(1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, RegState.V0, c.V0);
            // Data register 14 is read after the transform and holds its packed result, with the
            // low halfword in the low 16 bits.
            c.V0 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(RegState.V0, 14, c.V0);
            Gte.Write(0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, RegState.V1, c.V1);
            { uint _a = c.V0; c.A0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.A0, RegState.V0, 5, c.A0, _a); }
            { uint _rs = c.V0; uint _rt = c.T5; c.A1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.A1, RegState.V0, RegState.T5, c.A1, _rs, _rt); }
            // Flag 1 is set when the whole word minus 0x90000 is not positive, roughly a high
            // halfword below 9. Flag 2 is set when it minus 0xE80000 is non-negative.
            bool outside = (int)c.A1 <= 0;
            { uint _rs = c.V0; uint _rt = c.T6; c.A1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.A1, RegState.V0, RegState.T6, c.A1, _rs, _rt); }
            if (outside) { uint _a = c.A0; c.A0 += 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.A0, RegState.A0, unchecked((short)0x1), c.A0, _a); }
            outside = (int)c.A1 >= 0;
            { uint _a = c.V0; c.A1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.A1, RegState.V0, 16, c.A1, _a); }
            if (outside) { uint _a = c.A0; c.A0 += 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.A0, RegState.A0, unchecked((short)0x2), c.A0, _a); }
            outside = (int)c.A1 <= 0;
            { uint _rs = c.A1; uint _rt = c.T7; c.A1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.A1, RegState.A1, RegState.T7, c.A1, _rs, _rt); }
            if (outside) { uint _a = c.A0; c.A0 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.A0, RegState.A0, unchecked((short)0x4), c.A0, _a); }
            outside = (int)c.A1 >= 0;
            { uint _a = c.S1; c.S1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S1, RegState.S1, unchecked((short)0x4), c.S1, _a); }
            if (outside) { uint _a = c.A0; c.A0 += 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.A0, RegState.A0, unchecked((short)0x8), c.A0, _a); }
            { uint _rs = c.S0; uint _rt = c.A0; c.S0 = _rs & _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegState.S0, RegState.S0, RegState.A0, c.S0, _rs, _rt); }
            // Flag words are stored in vertex order, so a face index times 4 addresses its
            // vertex's flags.
            mem.WriteU32(c.S7, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.A0, c.S7, c.A0);
            if (c.S1 == c.S2) break;
            { uint _a = c.S7; c.S7 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S7, RegState.S7, unchecked((short)0x4), c.S7, _a); }
        }
        { uint _a = c.S7; c.S7 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S7, RegState.S7, unchecked((short)0x4), c.S7, _a); }
        { uint _a = c.S0; c.S0 = c.S0 & 0xf; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.S0, RegState.S0, unchecked((ushort)0xf), c.S0, _a); }
        // A nonzero S0 means all vertices failed the same test, so the object's faces are skipped.
        if (c.S0 != 0) continue;
        c.S7 = 0x1F800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.S7, c.S7);
        { uint _a = c.S2; c.S4 = c.S2 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S4, RegState.S2, unchecked((short)0xfff8), c.S4, _a); }
        { uint _a = c.T4; c.S5 = c.T4 >> 14; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.S5, RegState.T4, 14, c.S5, _a); }
        { uint _rs = c.S5; uint _rt = c.S4; c.S5 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.S5, RegState.S5, RegState.S4, c.S5, _rs, _rt); }
        { uint _a = c.T4; c.S6 = c.T4 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegState.S6, RegState.T4, 3, c.S6, _a); }
        { uint _a = c.S6; c.S6 = c.S6 & 0xfff8; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.S6, RegState.S6, unchecked((ushort)0xfff8), c.S6, _a); }
        { uint _rs = c.S6; uint _rt = c.S5; c.S6 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.S6, RegState.S6, RegState.S5, c.S6, _rs, _rt); }
        // S3 and S2 are the tags for the 28- and 20-byte packets, and S1 is what the flat color
        // word loses.
        c.S3 = 0x86000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.S3, c.S3);
        c.S2 = 0x84000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.S2, c.S2);
        c.S1 = 0x10000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.S1, c.S1);
        bool nextObject = false;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T4 = mem.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T4, c.S5, c.T4);
            // Equality is tested before processing, so S6 is an exclusive end and S5 already
            // points past the entry being handled.
            bool lastFace = c.S5 == c.S6;
            { uint _a = c.S5; c.S5 += 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.S5, RegState.S5, unchecked((short)0x8), c.S5, _a); }
            if (lastFace) { nextObject = true; break; }
            { uint _rs = c.T8; uint _rt = c.FP; c.At = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.AT, RegState.T8, RegState.FP, c.At, _rs, _rt); }
            { uint _a = c.T4; c.T6 = c.T4 >> 20; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.T6, RegState.T4, 20, c.T6, _a); }
            // When FP reaches T8 this exits without setting nextObject, which leads to the flag
            // store at 378 and ends the whole second pass.
            if ((int)c.At <= 0) break;
            { uint _a = c.T4; c.T7 = c.T4 >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.T7, RegState.T4, 10, c.T7, _a); }
            { uint _a = c.T7; c.T7 = c.T7 & 0x3fc; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.T7, RegState.T7, unchecked((ushort)0x3fc), c.T7, _a); }
            { uint _a = c.T4; c.S0 = c.T4 & 0x3fc; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.S0, RegState.T4, unchecked((ushort)0x3fc), c.S0, _a); }
            { uint _rs = c.T6; uint _rt = c.S7; c.T6 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T6, RegState.T6, RegState.S7, c.T6, _rs, _rt); }
            { uint _rs = c.T7; uint _rt = c.S7; c.T7 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T7, RegState.T7, RegState.S7, c.T7, _rs, _rt); }
            { uint _rs = c.S0; uint _rt = c.S7; c.S0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.S0, RegState.S0, RegState.S7, c.S0, _rs, _rt); }
            c.At = mem.ReadU32(c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.T6, c.At);
            c.V0 = mem.ReadU32(c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.T7, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V1, c.S0, c.V1);
            // The face's second word holds three color-table offsets laid out the same way.
            c.T5 = mem.ReadU32(c.S5 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T5, c.S5 - 4, c.T5);
            { uint _rs = c.At; uint _rt = c.V0; c.A0 = _rs & _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegState.A0, RegState.AT, RegState.V0, c.A0, _rs, _rt); }
            { uint _rs = c.A0; uint _rt = c.V1; c.A0 = _rs & _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegState.A0, RegState.A0, RegState.V1, c.A0, _rs, _rt); }
            { uint _a = c.A0; c.A0 = c.A0 & 0x1f; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.A0, RegState.A0, unchecked((ushort)0x1f), c.A0, _a); }
            // A face is dropped when its three vertices share a flag among the low five bits.
            bool culled = (int)c.A0 > 0;
            { uint _rs = c.T9; uint _rt = c.FP; c.A0 = _rs ^ _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegState.A0, RegState.T9, RegState.FP, c.A0, _rs, _rt); }
            if (culled) continue;
            // This writes the previous header, which is the link to the packet at FP. If FP's top
            // byte is 0x80, XOR with 0x84000000 or 0x86000000 leaves 0x04 or 0x06, matching the 4
            // or 6 words those packets hold after their header.
            mem.WriteU32(c.SP, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.A0, c.SP, c.A0);
            { uint _a = c.FP; c.SP = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.SP, RegState.FP, unchecked((short)0x0), c.SP, _a); }
            { uint _a = c.At; c.At = (uint)((int)c.At >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.AT, RegState.AT, 5, c.At, _a); }
            { uint _a = c.V0; c.V0 = (uint)((int)c.V0 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.V0, RegState.V0, 5, c.V0, _a); }
            { uint _a = c.V1; c.V1 = (uint)((int)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegState.V1, RegState.V1, 5, c.V1, _a); }
            // These positions match the 28-byte layout; the 20-byte path rewrites them at its own
            // offsets.
            mem.WriteU32(c.FP + 8, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.AT, c.FP + 8, c.At);
            mem.WriteU32(c.FP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.V0, c.FP + 16, c.V0);
            mem.WriteU32(c.FP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.V1, c.FP + 24, c.V1);
            { uint _a = c.T5; c.T6 = c.T5 >> 20; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.T6, RegState.T5, 20, c.T6, _a); }
            { uint _a = c.T5; c.T7 = c.T5 >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.T7, RegState.T5, 10, c.T7, _a); }
            { uint _a = c.T7; c.T7 = c.T7 & 0x3fc; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.T7, RegState.T7, unchecked((ushort)0x3fc), c.T7, _a); }
            bool sameTexture = c.T6 == c.T7;
            { uint _a = c.T5; c.S0 = c.T5 & 0x3fc; if (Pgxp.CpuTracking) PgxpCpu.Andi(RegState.S0, RegState.T5, unchecked((ushort)0x3fc), c.S0, _a); }
            // When all three color offsets match, the face gets one color word. It is reduced by
            // 0x10000000, which lowers its top byte by 0x10, and then the three positions follow
            // it.
            if (sameTexture && c.T6 == c.S0)
            {
                { uint _rs = c.T6; uint _rt = c.S4; c.T6 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T6, RegState.T6, RegState.S4, c.T6, _rs, _rt); }
                c.T6 = mem.ReadU32(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T6, c.T6, c.T6);
                { uint _a = c.S2; c.T9 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T9, RegState.S2, unchecked((short)0x0), c.T9, _a); }
                { uint _rs = c.T6; uint _rt = c.S1; c.T6 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(RegState.T6, RegState.T6, RegState.S1, c.T6, _rs, _rt); }
                mem.WriteU32(c.FP + 4, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.T6, c.FP + 4, c.T6);
                mem.WriteU32(c.FP + 8, c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.AT, c.FP + 8, c.At);
                mem.WriteU32(c.FP + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.V0, c.FP + 12, c.V0);
                mem.WriteU32(c.FP + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.V1, c.FP + 16, c.V1);
                { uint _a = c.FP; c.FP += 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.FP, RegState.FP, unchecked((short)0x14), c.FP, _a); }
                continue;
            }
            { uint _rs = c.T6; uint _rt = c.S4; c.T6 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T6, RegState.T6, RegState.S4, c.T6, _rs, _rt); }
            { uint _rs = c.T7; uint _rt = c.S4; c.T7 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.T7, RegState.T7, RegState.S4, c.T7, _rs, _rt); }
            { uint _rs = c.S0; uint _rt = c.S4; c.S0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(RegState.S0, RegState.S0, RegState.S4, c.S0, _rs, _rt); }
            c.T6 = mem.ReadU32(c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T6, c.T6, c.T6);
            c.T7 = mem.ReadU32(c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.T7, c.T7, c.T7);
            c.S0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S0, c.S0, c.S0);
            { uint _a = c.S3; c.T9 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.T9, RegState.S3, unchecked((short)0x0), c.T9, _a); }
            mem.WriteU32(c.FP + 4, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.T6, c.FP + 4, c.T6);
            mem.WriteU32(c.FP + 12, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.T7, c.FP + 12, c.T7);
            mem.WriteU32(c.FP + 20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.S0, c.FP + 20, c.S0);
            { uint _a = c.FP; c.FP += 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegState.FP, RegState.FP, unchecked((short)0x1c), c.FP, _a); }
        }
        // Only the face-list end sets nextObject; the full-buffer exit reaches the flag store
        // below.
        if (nextObject) continue;
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { uint _b = c.At; c.At -= 0x738; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xf8c8), c.At, _b); }
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegState.V0, c.V0);
        // The flag word is set to 1, and the break below skips every remaining object.
        mem.WriteU32(c.At, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.V0, c.At, c.V0);
    }
    break;
}
c.At = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
{ uint _b = c.At; c.At -= 0x83c; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xf7c4), c.At, _b); }
mem.WriteU32(c.At, c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.FP, c.At, c.FP);
// FP equals GP only if no packet was written, and then the list is left unchanged.
if (c.FP != c.GP)
{
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    { uint _b = c.At; c.At -= 0x7c8; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xf838), c.At, _b); }
    // The word loaded here points to a block with the list's tail at +0x3FF8 and its head at
    // +0x3FFC.
    c.At = mem.ReadU32(c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.AT, c.At, c.At);
    c.V0 = 0x80000000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(RegState.V0, c.V0);
    { uint _rs = c.T9; uint _rt = c.V0; c.T9 = _rs ^ _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegState.T9, RegState.T9, RegState.V0, c.T9, _rs, _rt); }
    c.V0 = mem.ReadU32(c.At + 0x3ff8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.V0, c.At + 0x3ff8, c.V0);
    mem.WriteU32(c.SP, c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.T9, c.SP, c.T9);
    // The last header becomes the new tail, so the next append links after it.
    mem.WriteU32(c.At + 0x3ff8, c.SP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.SP, c.At + 0x3ff8, c.SP);
    // A zero old tail means an empty list, so GP becomes the head.
    if (c.V0 == 0)
    {
        mem.WriteU32(c.At + 0x3ffc, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegState.GP, c.At + 0x3ffc, c.GP);
    }
    else
    {
        { uint _a = c.GP; c.V1 = c.GP >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(RegState.V1, RegState.GP, 16, c.V1, _a); }
        // Otherwise the old tail's address bits take GP: for 0x80123456 it writes 0x3456 and then
        // 0x12 at +2, leaving the byte at +3 unchanged.
        mem.WriteU16(c.V0, (ushort)c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(RegState.GP, c.V0, c.GP);
        mem.WriteU8(c.V0 + 2, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, c.V1);
    }
}
c.At = 0x80070000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
{ uint _b = c.At; c.At += 0x4040; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0x4040), c.At, _b); }
// Only the twelve saved registers are restored; the A, T and V registers and At keep whatever the
// body left in them.
c.RA = mem.ReadU32(c.At + 44);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.RA, c.At + 44, c.RA);
c.FP = mem.ReadU32(c.At + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.FP, c.At + 40, c.FP);
c.SP = mem.ReadU32(c.At + 36);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.SP, c.At + 36, c.SP);
c.GP = mem.ReadU32(c.At + 32);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.GP, c.At + 32, c.GP);
c.S7 = mem.ReadU32(c.At + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S7, c.At + 28, c.S7);
c.S6 = mem.ReadU32(c.At + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S6, c.At + 24, c.S6);
c.S5 = mem.ReadU32(c.At + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S5, c.At + 20, c.S5);
c.S4 = mem.ReadU32(c.At + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S4, c.At + 16, c.S4);
c.S3 = mem.ReadU32(c.At + 12);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S3, c.At + 12, c.S3);
c.S2 = mem.ReadU32(c.At + 8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S2, c.At + 8, c.S2);
c.S1 = mem.ReadU32(c.At + 4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S1, c.At + 4, c.S1);
c.S0 = mem.ReadU32(c.At);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RegState.S0, c.At, c.S0);
        }
    }
}
