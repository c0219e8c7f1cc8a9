/*
 * Runs a once-per-call update of input-related state kept in fixed memory words. It first bumps
 * one or two counters. Only when the word at 0x8006F724 is zero does it go on to query and
 * configure the pad through the PadGetState/PadSetAct/PadInfoMode/PadSetMainMode calls, fill a
 * two-byte buffer at 0x8006F818 from three countdown words, and compute a selector S1 in the range
 * 0 to 3. Selectors 2 and 3 build a 32-bit input word in S0 and compare it with the previous one
 * at 0x800735E8 to get newly set and newly cleared bits. They may then append a 24-byte record to
 * a four-slot table indexed by the counter at 0x8006F774, which is incremented at the end of every
 * gated call. Each register and memory step is repeated to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The argument registers on entry are not read. Apart from SP and the saved RA, S0 and S1,
    /// every input comes from fixed memory words and from the results of the calls this method
    /// makes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050E74(CpuContext c, IMemory m)
    {
        // The cast to PSMemory provides the typed reads and writes used below; passing any other
        // IMemory implementation makes the cast throw InvalidCastException.
        var mem = (PSMemory) m;

        // Absolute addresses are built as 0x80070000 plus a signed offset, so 0x80070000 - 1824 is
        // 0x8006F8E0. In each trailing PgxpCpu call the first number is the index of the register
        // written or stored: 1 At, 2 V0, 3 V1, 4 to 6 A0 to A2, 16 S0, 17 S1, 29 SP, 31 RA.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1824));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1824, c.V0);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x8006F6F0 is read before anything is changed; it only decides whether the
        // second counter at 0x8006F8A4 is bumped.
        c.V1   = mem.ReadU32((c.V1 - 2320));               if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2320, c.V1);
        // Opens a 40-byte frame. RA, S1 and S0 are saved at SP+32, +28 and +24 because the calls
        // below overwrite RA and this method keeps its own values in S0 and S1. SP+16 to SP+19 is
        // a local word whose bytes 2 and 3 are read later.
        var src1 = c.SP; c.SP = (c.SP - 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, src1);
        mem.WriteU32((c.SP + 32), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        mem.WriteU32((c.SP + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        mem.WriteU32((c.SP + 24), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // The counter at 0x8006F8E0 is incremented on every call, whatever the gate at 0x8006F724
        // says, and wraps at 2^32 as plain uint arithmetic.
        var src2 = c.V0; c.V0   = (c.V0 + 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src2);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1824), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1824, c.V0);
        // Only a nonzero word at 0x8006F6F0 also increments the counter at 0x8006F8A4.
        if (c.V1 != 0) {
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1884));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1884, c.V0);
        var src3 = c.V0; c.V0   = (c.V0 + 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src3);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1884), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1884, c.V0);
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2268));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2268, c.V0);
        // Gate: everything up to the frame teardown runs only when the word at 0x8006F724 is zero.
        // A nonzero value ends the call after the counter updates above.
        if (c.V0 == 0) {
        // PadGetState_spyro is called with A0 = 0, and its V0 result is kept in S0 so it survives
        // the later calls. The checks below treat 1, 2 and 6 specially.
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80050EDC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadGetState_spyro(c, m);
        c.S0 = c.V0;         if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // S1 is set to 1 here and still holds 1 when it is stored into 0x8006F8F8 further down.
        c.S1 = 1;            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // A result of 1 clears the word at 0x8006F8F8, so the test just below sees zero and
        // PadSetAct_spyro runs in this same pass.
        if (c.S0 == c.S1) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1800), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1800, 0);
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1800));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1800, c.V0);
        // If 0x8006F8F8 is nonzero, control goes straight to L0. If it is zero, PadSetAct_spyro(0,
        // 0x8006F818, 2) is called. The word is then set to 1 when the state is 2, or when it is 6
        // and PadSetActAlign_spyro returns nonzero. Any other state leaves it zero, so the call is
        // repeated on the next gated call.
        if (c.V0 != 0) {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // 0x80070000 - 2024 = 0x8006F818. This is the same address whose bytes at +0 and +1 are
        // written after L2.
        var src4 = c.A1; c.A1   = (c.A1 - 2024);           if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -2024, c.A1, src4);
        c.A2   = 2;          if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80050F18; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadSetAct_spyro(c, m);
        c.V0   = 2;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both arms load 6 into V0, so the state-6 comparison that follows has its constant
        // whichever arm runs. State 2 goes directly to setting the word at 0x8006F8F8.
        if (c.S0 == c.V0) {
        c.V0   = 6;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 6;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S0 != c.V0) {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        goto L0;
        }
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // 0x80070000 - 25676 = 0x80069BB4 is passed as the second argument; A0 is zeroed twice and
        // ends up 0.
        var src5 = c.A1; c.A1   = (c.A1 - 25676);          if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -25676, c.A1, src5);
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80050F3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadSetActAlign_spyro(c, m);
        // A zero return from PadSetActAlign_spyro leaves 0x8006F8F8 clear, so the state-6 path is
        // tried again on a later call.
        if (c.V0 == 0) {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        goto L0;
        }
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // S1 is still 1 from the assignment after PadGetState_spyro, so the word becomes 1.
        mem.WriteU32((c.At - 1800), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 1800, c.S1);
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        L0:;
        // PadInfoMode_spyro is called with (0, 2, 0); A0 is 0 on every path into L0. A nonzero
        // result ends with 0x8006F6E8 set to 1, and a zero result clears it.
        c.A1   = 2;          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80050F5C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadInfoMode_spyro(c, m);
        if (c.V0 != 0) {
        // When the word at 0x8006F744 is nonzero, PadSetMainMode_spyro(0, 1, 0) is called. The
        // word is cleared only if that call returns nonzero; a zero return keeps it for another
        // attempt.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2236));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2236, c.V0);
        if (c.V0 == 0) {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
        c.A0   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80050F84; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadSetMainMode_spyro(c, m);
        if (c.V0 == 0) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L1;
        }
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2236), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2236, 0);
        }
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        L1:;
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80070000 - 2328 = 0x8006F6E8. It is written on both outcomes of PadInfoMode_spyro, so
        // its old value never carries over.
        mem.WriteU32((c.At - 2328), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2328, c.V0);
        } else {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2328), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2328, 0);
        }
        // The countdown words at 0x8006F914, 0x8006F778 and 0x8006F7E4, and the word at
        // 0x8006F864, are kept only while both 0x8006F7B8 and 0x8006F6E8 are nonzero. If either is
        // zero, all four are reset to 0 before the buffer is filled.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2120));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2120, c.V0);
        if (c.V0 != 0) {
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2328));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2328, c.V0);
        if (c.V0 != 0) {
        goto L2;
        }
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1772), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1772, 0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2184), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2184, 0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2076), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2076, 0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1948), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1948, 0);
        // Fills the buffer at 0x8006F818 by priority. 0x8006F914 nonzero gives bytes (1, 120);
        // else 0x8006F778 nonzero gives (1, 0); else 0x8006F7E4 nonzero gives (0, low byte of
        // 0x8006F864); otherwise both bytes are 0. For example, 0x8006F914 = 0 and 0x8006F778 = 5
        // yields (1, 0) whatever 0x8006F7E4 holds.
        L2:;
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1772));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1772, c.V0);
        if (c.V0 == 0) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // V0 is 1 on both arms; on this arm it supplies the first byte.
        mem.WriteU8((c.At - 2024), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2024, c.V0);
        c.V0   = 120;        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8((c.At - 2023), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2023, c.V0);
        goto L4;
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2184));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2184, c.V0);
        if (c.V0 == 0) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // This arm writes only the first byte and jumps to L3, whose shared store writes 0 to the
        // second.
        mem.WriteU8((c.At - 2024), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2024, c.V0);
        goto L3;
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2076));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2076, c.V0);
        if (c.V0 != 0) {
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1948));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1948, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A byte store keeps only the low 8 bits, so a word of 0x1FF at 0x8006F864 writes 0xFF.
        mem.WriteU8((c.At - 2024), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2024, 0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8((c.At - 2023), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2023, c.V0);
        goto L4;
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8((c.At - 2024), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2024, 0);
        L3:;
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8((c.At - 2023), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 2023, 0);
        // Each countdown word is decremented once per gated call and clamped by a signed test. 3
        // becomes 2, while 0 becomes 0xFFFFFFFF, reads as -1 and is stored back as 0.
        L4:;
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 1772));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1772, c.V0);
        var src6 = c.V0;
        c.V0   = (c.V0 - 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src6);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1772), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1772, c.V0);
        if ((int)(c.V0) < 0) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 1772), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1772, 0);
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2184));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2184, c.V0);
        var src7 = c.V0;
        c.V0   = (c.V0 - 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src7);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2184), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2184, c.V0);
        if ((int)(c.V0) < 0) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2184), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2184, 0);
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2076));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2076, c.V0);
        var src8 = c.V0;
        c.V0   = (c.V0 - 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src8);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2076), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2076, c.V0);
        if ((int)(c.V0) < 0) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 2076), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2076, 0);
        }
        // Chooses selector S1. A nonzero byte at 0x80074908 gives 0 and sets 0x8006F744 to 1.
        // Otherwise the byte at 0x80074909 decides: 65 gives 2, 83 and 115 give 3, and every other
        // value gives 1.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU8((c.V0 + 18696));             if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Setting 0x8006F744 to 1 makes the next gated call that gets a nonzero PadInfoMode_spyro
        // result call PadSetMainMode_spyro.
        mem.WriteU32((c.At - 2236), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2236, c.V0);
        c.S1   = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        goto L5;
        }
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1   = mem.ReadU8((c.V1 + 18697));             if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0   = 83;         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
        // For 83 the comparison result is not used; control goes straight to the selector-3 setup.
        var src9 = c.V1; c.V0   = ((int)(c.V1) < 84 ? 1u : 0u);   if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 84, c.V0, src9);
        } else {
        // A signed compare against 84 splits the remaining values: below 84 only 65 is special,
        // and at or above 84 only 115 is.
        var src10 = c.V1; c.V0   = ((int)(c.V1) < 84 ? 1u : 0u);    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 84, c.V0, src10);
        if (c.V0 == 0) {
        c.V0   = 65;         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 65;         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
        c.S1   = 2;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        goto L5;
        }
        // S1 is assigned 2 and then 1, leaving 1 for every value below 84 other than 65.
        c.S1   = 2;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.S1   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        goto L5;
        }
        c.V0   = 115;        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
        c.S1   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        goto L5;
        }
        c.S1   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        // The word at 0x800735EC holds the selector stored on an earlier call. When it is not
        // already 3, func_80050968 and func_8005099C are called, and the word at 0x8007490C is
        // copied to 0x80073600 between them. When it is 3, these calls are skipped. S0 becomes
        // 0x800735E0 on both arms.
        c.S0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var src11 = c.S0; c.S0   = (c.S0 + 13804);           if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 13804, c.S0, src11);
        c.V1   = mem.ReadU32((c.S0));                      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.V0   = 3;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
        var src12 = c.S0; c.S0   = (c.S0 - 12);              if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -12, c.S0, src12);
        } else {
        var src13 = c.S0; c.S0   = (c.S0 - 12);              if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -12, c.S0, src13);
        c.A0   = c.S0;       if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80051184; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Both calls receive 0x800735E0 in A0; S0 holds that address across the first call so the
        // second gets it back.
        func_80050968(c, m);
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 18700));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18700, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80073600 is 0x800735E0 + 0x20.
        mem.WriteU32((c.At + 13824), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13824, c.V0);
        c.A0   = c.S0;       if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x8005119C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005099C(c, m);
        }
        // Both setup arms end with 3 in S1, replacing the 1 left from earlier.
        c.S1   = 3;          if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // The word at 0x800735F0 is cleared for every selector. Selectors 0 and 1 (signed S1 < 2)
        // skip all input building and bit comparison and continue after the else, where only the
        // stored selector and the counter are touched.
        L5:;
        c.A1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var src14 = c.A1; c.A1   = (c.A1 + 13808);           if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 13808, c.A1, src14);
        var src15 = c.S1; c.V0   = ((int)(c.S1) < 2 ? 1u : 0u);    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, src15);
        if (c.V0 != 0) {
        mem.WriteU32((c.A1), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
        } else {
        // Selectors 2 and 3 set S0 to the bitwise inverse of the 16-bit value with high byte at
        // 0x8007490A and low byte at 0x8007490B. Since the OR is at most 0xFFFF, the upper 16 bits
        // of S0 always come out set; bytes 0xFF and 0xFE give ~0xFFFE = 0xFFFF0001.
        mem.WriteU32((c.A1), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU8((c.V0 + 18698));             if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1   = mem.ReadU8((c.V1 + 18699));             if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var src16 = c.V0; c.V0   = (c.V0 << 8);            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src16);
        var lhs1 = c.V1;
        var rhs1 = c.V0; c.S0   = ~(lhs1 | rhs1);           if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 3, 2, c.S0, lhs1, rhs1);
        c.V0   = 3;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Selector 2 keeps V0 = 0x7F7F0000 and continues at the store after the selector-3 block.
        // Selector 3 fills the word at SP+16 itself.
        if (c.S1 != c.V0) {
        c.V0   = 0x7F7F0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
        c.V0   = 0x7F7F0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The local word at SP+16 starts as the word at 0x8007490C. Its address is passed to
        // func_80050B4C along with 0x800735E0 (A1 was 0x800735F0, minus 16), and bytes SP+18 and
        // SP+19 are read after the call.
        var src17 = c.SP; c.A0   = (c.SP + 16);              if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src17);
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 18700));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18700, c.V0);
        var src18 = c.A1; c.A1   = (c.A1 - 16);             if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16, c.A1, src18);
        mem.WriteU32((c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x800511F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80050B4C(c, m);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // When the byte at 0x80074909 is 83, bits of S0 are moved. The mask clears bits 1, 2, 3, 4
        // and 7, then 128 sets 2, 16 sets 8, 8 sets 16, 2 sets 4, and 4 sets 128, each tested on
        // the unmasked S0. A low byte of 0x90 becomes 0x0A.
        c.V1   = mem.ReadU8((c.V1 + 18697));             if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0   = 83;         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
        var src19 = c.S0; c.V0   = (c.S0 & 61440);           if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 61440, c.V0, src19);
        } else {
        var src20 = c.S0; c.V0   = (c.S0 & 61440);           if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 61440, c.V0, src20);
        // 4294967137 is 0xFFFFFF61 as a uint, which keeps bits 0, 5, 6 and everything from bit 8
        // up.
        c.V0   = 4294967137; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var lhs2 = c.S0;
        var rhs2 = c.V0; c.A1   = lhs2 & rhs2;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 16, 2, c.A1, lhs2, rhs2);
        var src21 = c.S0; c.V0   = (c.S0 & 128);             if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 128, c.V0, src21);
        if (c.V0 == 0) {
        var src22 = c.S0; c.V0   = (c.S0 & 16);              if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 16, c.V0, src22);
        } else {
        var src23 = c.S0; c.V0   = (c.S0 & 16);              if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 16, c.V0, src23);
        var src24 = c.A1; c.A1   = (c.A1 | 2);               if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 2, c.A1, src24);
        }
        if (c.V0 == 0) {
        var src25 = c.S0; c.V0   = (c.S0 & 8);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 8, c.V0, src25);
        } else {
        var src26 = c.S0; c.V0   = (c.S0 & 8);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 8, c.V0, src26);
        var src27 = c.A1; c.A1   = (c.A1 | 8);               if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 8, c.A1, src27);
        }
        if (c.V0 == 0) {
        var src28 = c.S0; c.V0   = (c.S0 & 2);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 2, c.V0, src28);
        } else {
        var src29 = c.S0; c.V0   = (c.S0 & 2);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 2, c.V0, src29);
        var src30 = c.A1; c.A1   = (c.A1 | 16);              if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 16, c.A1, src30);
        }
        if (c.V0 == 0) {
        var src31 = c.S0; c.V0   = (c.S0 & 4);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 4, c.V0, src31);
        } else {
        var src32 = c.S0; c.V0   = (c.S0 & 4);               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 4, c.V0, src32);
        var src33 = c.A1; c.A1   = (c.A1 | 4);               if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 4, c.A1, src33);
        }
        if (c.V0 == 0) {
        c.S0   = c.A1;       if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        } else {
        c.S0   = c.A1;       if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        var src34 = c.A1; c.A1   = (c.A1 | 128);             if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 128, c.A1, src34);
        c.S0   = c.A1;       if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        }
        // V0 holds S0 & 0xF000 on both arms for the test below.
        var src35 = c.S0; c.V0   = (c.S0 & 61440);           if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 61440, c.V0, src35);
        }
        // If any of bits 12 to 15 is already set in S0, bytes SP+18 and SP+19 are not examined and
        // 0x800735F0 stays 0.
        if (c.V0 != 0) {
        goto L8;
        }
        // Bytes SP+18 and SP+19 are compared unsigned. A value of 193 or more sets 0x2000 (SP+18)
        // or 0x4000 (SP+19); below 64 sets 0x8000 or 0x1000; 64 to 192 sets nothing. SP+18 = 200
        // and SP+19 = 30 add 0x2000 and 0x1000.
        c.V1   = mem.ReadU8((c.SP + 18));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var src36 = c.V1; c.V0   = (c.V1 < 193 ? 1u : 0u);          if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 193, c.V0, src36);
        if (c.V0 != 0) {
        var src37 = c.V1; c.V0   = (c.V1 < 64 ? 1u : 0u);           if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 64, c.V0, src37);
        } else {
        var src38 = c.V1; c.V0   = (c.V1 < 64 ? 1u : 0u);           if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 64, c.V0, src38);
        var src39 = c.S0; c.S0   = (c.S0 | 8192);            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 8192, c.S0, src39);
        goto L6;
        }
        if (c.V0 != 0) {
        var src40 = c.S0; c.S0   = (c.S0 | 32768);           if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 32768, c.S0, src40);
        }
        L6:;
        c.V1   = mem.ReadU8((c.SP + 19));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var src41 = c.V1; c.V0   = (c.V1 < 193 ? 1u : 0u);          if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 193, c.V0, src41);
        if (c.V0 != 0) {
        var src42 = c.V1; c.V0   = (c.V1 < 64 ? 1u : 0u);           if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 64, c.V0, src42);
        } else {
        var src43 = c.V1; c.V0   = (c.V1 < 64 ? 1u : 0u);           if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 64, c.V0, src43);
        var src44 = c.S0; c.S0   = (c.S0 | 16384);           if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 16384, c.S0, src44);
        goto L7;
        }
        if (c.V0 != 0) {
        var src45 = c.S0; c.S0   = (c.S0 | 4096);            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 4096, c.S0, src45);
        }
        L7:;
        // 0x800735F0 is set to 1 unless both bytes are exactly 127. A byte of 128 still sets it,
        // even though it adds no bit above.
        c.V1   = mem.ReadU8((c.SP + 18));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0   = 127;        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0   = mem.ReadU8((c.SP + 19));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == c.V1) {
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L8;
        }
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13808), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13808, c.V0);
        goto L8;
        }
        // Only selector 2 reaches this store: 0x7F7F0000 | 0x7F7F gives 0x7F7F7F7F, so all four
        // bytes at SP+16 read 127.
        var src46 = c.V0; c.V0   = (c.V0 | 32639);           if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32639, c.V0, src46);
        mem.WriteU32((c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // Compares with the previous input word at 0x800735E8. A1 = S0 & ~previous holds newly set
        // bits, and A0 = previous & ~S0 holds newly cleared bits. With previous 0b0110 and S0
        // 0b0011, A1 is 0b0001 and A0 is 0b0100.
        L8:;
        c.A2   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        var src47 = c.A2; c.A2   = (c.A2 + 13800);           if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 13800, c.A2, src47);
        c.A0   = mem.ReadU32((c.A2));                      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1   = mem.ReadU8((c.V1 - 1920));              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint lhs3 = 0;
        var rhs3 = c.A0; c.V0   = ~(lhs3 | rhs3);           if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, lhs3, rhs3);
        var lhs4 = c.V0;
        var rhs4 = c.S0; c.A1   = lhs4 & rhs4;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 2, 16, c.A1, lhs4, rhs4);
        uint lhs5 = 0;
        var rhs5 = c.S0; c.V0   = ~(lhs5 | rhs5);           if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 16, c.V0, lhs5, rhs5);
        // When the byte at 0x8006F880 is zero, none of the words from 0x800735E0 to 0x800735FC are
        // written. Control goes past this block to where the selector is stored at 0x800735EC only
        // while the stored one is below 2 (signed).
        if (c.V1 == 0) {
        var lhs6 = c.A0;
        var rhs6 = c.V0; c.A0   = lhs6 & rhs6;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs6, rhs6);
        } else {
        var lhs7 = c.A0;
        var rhs7 = c.V0; c.A0   = lhs7 & rhs7;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs7, rhs7);
        // Byte nonzero: the selector and S0 are stored as the previous values for the next call.
        // If the counter at 0x8006F774 is nonzero, the new bits are ORed into 0x800735E0 and
        // 0x800735E4, so they accumulate across calls.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2188));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2188, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13804), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 13804, c.S1);
        if (c.V0 == 0) {
        mem.WriteU32((c.A2), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A2, c.S0);
        } else {
        mem.WriteU32((c.A2), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A2, c.S0);
        // A2 is 0x800735E8, so A2 - 8 and A2 - 4 are 0x800735E0 and 0x800735E4.
        c.V0   = mem.ReadU32((c.A2 - 8));                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 8, c.V0);
        c.V1   = mem.ReadU32((c.A2 - 4));                  if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 4, c.V1);
        var lhs8 = c.V0;
        var rhs8 = c.A1; c.V0   = lhs8 | rhs8;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs8, rhs8);
        var lhs9 = c.V1;
        var rhs9 = c.A0; c.V1   = lhs9 | rhs9;              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs9, rhs9);
        mem.WriteU32((c.A2 - 8), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 8, c.V0);
        mem.WriteU32((c.A2 - 4), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 - 4, c.V1);
        goto L9;
        }
        c.V0   = 1;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Counter zero: the two bit words are replaced rather than ORed, and both 0x800735F8 and
        // 0x800735FC are set to 1 for the checks after L9.
        mem.WriteU32((c.At + 13792), c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 13792, c.A1);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13796), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 13796, c.A0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13816), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13816, c.V0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13820), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13820, c.V0);
        // The local word from SP+16 is copied to 0x800735F4 whenever this block runs: 0x7F7F7F7F
        // for selector 2, or whatever func_80050B4C left for selector 3.
        L9:;
        c.V0   = mem.ReadU32((c.SP + 16));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1   = mem.ReadU32((c.V1 + 13816));            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13816, c.V1);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13812), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13812, c.V0);
        // 0x800735FC is cleared when the stored input has any of bits 12 to 15, or, for selector
        // 3, when bytes SP+18 and SP+19 are not both 127. 0x800735F8 then stays set only while
        // 0x800735FC is set and the stored input has no bit in 0xF0FF; otherwise it is cleared. A
        // zero 0x800735F8 skips all of this.
        if (c.V1 == 0) {
        goto L11;
        }
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 13800));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800, c.V0);
        var src48 = c.V0; c.V0   = (c.V0 & 61440);           if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 61440, c.V0, src48);
        if (c.V0 != 0) {
        c.V0   = 3;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0   = 3;          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // For selector 2 only the bits-12-to-15 test can clear 0x800735FC.
        if (c.S1 != c.V0) {
        c.V0   = 127;        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L10;
        }
        c.V0   = 127;        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1   = mem.ReadU8((c.SP + 18));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 == c.V0) {
        c.V0   = mem.ReadU8((c.SP + 19));                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == c.V1) {
        goto L10;
        }
        }
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80070000 + 13820 = 0x800735FC.
        mem.WriteU32((c.At + 13820), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 13820, 0);
        L10:;
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 13820));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13820, c.V0);
        if (c.V0 != 0) {
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 13800));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800, c.V0);
        var src49 = c.V0; c.V0   = (c.V0 & 61695);           if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 61695, c.V0, src49);
        if (c.V0 == 0) {
        goto L11;
        }
        }
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13816), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 13816, 0);
        goto L11;
        }
        // Reached only when the byte at 0x8006F880 is zero.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 + 13804));              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13804, c.V0);
        var src50 = c.V0; c.V0   = ((int)(c.V0) < 2 ? 1u : 0u);     if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, src50);
        if (c.V0 != 0) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A stored selector of 2 or 3 is not replaced on this path; only the paths for a nonzero
        // byte at 0x8006F880 store S1 unconditionally.
        mem.WriteU32((c.At + 13804), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 13804, c.S1);
        }
        // While the counter at 0x8006F774 is below 4 (signed), a 24-byte record is written at
        // 0x80073624 + 24 * counter. It holds the selector, S0, the newly set bits, the newly
        // cleared bits, and the words at 0x800735F0 and 0x800735F4. For counter 2 the offset is
        // (2*2 + 2) << 3 = 48, so the record starts at 0x80073654.
        L11:;
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1   = mem.ReadU32((c.V1 - 2188));               if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2188, c.V1);
        var src51 = c.V1; c.V0   = ((int)(c.V1) < 4 ? 1u : 0u);     if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, src51);
        if (c.V0 == 0) {
        var src52 = c.V1; c.V0   = (c.V1 << 1);            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src52);
        goto L12;
        }
        var src53 = c.V1; c.V0   = (c.V1 << 1);            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src53);
        var lhs10 = c.V0;
        var rhs10 = c.V1; c.V0   = lhs10 + rhs10;               if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs10, rhs10);
        var src54 = c.V0; c.V0   = (c.V0 << 3);            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src54);
        c.V1   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var src55 = c.V1; c.V1   = (c.V1 + 13808);           if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 13808, c.V1, src55);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var lhs11 = c.At;
        var rhs11 = c.V0; c.At   = lhs11 + rhs11;               if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs11, rhs11);
        mem.WriteU32((c.At + 13860), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 13860, c.S1);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var lhs12 = c.At;
        var rhs12 = c.V0; c.At   = lhs12 + rhs12;               if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs12, rhs12);
        mem.WriteU32((c.At + 13864), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 13864, c.S0);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var lhs13 = c.At;
        var rhs13 = c.V0; c.At   = lhs13 + rhs13;               if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs13, rhs13);
        mem.WriteU32((c.At + 13868), c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 13868, c.A1);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var lhs14 = c.At;
        var rhs14 = c.V0; c.At   = lhs14 + rhs14;               if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs14, rhs14);
        mem.WriteU32((c.At + 13872), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 13872, c.A0);
        // 0x800735F0 is read before V1 is advanced by 72 to 0x80073638, which together with the 24
        // * counter offset addresses the record's sixth word.
        c.A0   = mem.ReadU32((c.V1));                      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
        var src56 = c.V1; c.V1   = (c.V1 + 72);              if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 72, c.V1, src56);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var lhs15 = c.At;
        var rhs15 = c.V0; c.At   = lhs15 + rhs15;               if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs15, rhs15);
        mem.WriteU32((c.At + 13876), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 13876, c.A0);
        c.A0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0   = mem.ReadU32((c.A0 + 13812));              if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13812, c.A0);
        var lhs16 = c.V0;
        var rhs16 = c.V1; c.V0   = lhs16 + rhs16;               if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs16, rhs16);
        mem.WriteU32((c.V0), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        goto L12;
        }
        // Selectors 0 and 1 arrive here; the selector is stored at 0x800735EC only when the byte
        // at 0x8006F880 is nonzero.
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU8((c.V0 - 1920));              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At + 13804), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 13804, c.S1);
        }
        // The counter at 0x8006F774 is incremented once per gated call for every selector. Only
        // calls that see it at 0 to 3 write a record, and a nonzero value makes the bit words
        // above accumulate.
        L12:;
        c.V0   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0   = mem.ReadU32((c.V0 - 2188));               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2188, c.V0);
        var src57 = c.V0;
        c.V0   = (c.V0 + 1);             if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src57);
        c.At   = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80070000 - 2188 = 0x8006F774; the increment wraps at 2^32 like the other counters.
        mem.WriteU32((c.At - 2188), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2188, c.V0);
        }
        // Restores RA, S1 and S0 from the frame and releases the 40 bytes. V0 and the argument
        // registers keep whatever the last step put in them.
        c.RA   = mem.ReadU32((c.SP + 32));               if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S1   = mem.ReadU32((c.SP + 28));               if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0   = mem.ReadU32((c.SP + 24));               if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        var src58 = c.SP; c.SP   = (c.SP + 40);              if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, src58);
    }
}
