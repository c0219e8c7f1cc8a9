/*
 * Records an object's 16-bit field at offset 0x36 in a 32-slot byte ring, using a global counter
 * as the slot, and then increments that counter. It then makes a fixed sequence of calls on the
 * object. When the object equals a global pointer, a global word is first set to 3, and then
 * func_8004FBF0 is called with the object and 4. Next comes an indirect call through a global
 * function pointer, passing 6, 12, the object and a word picked from a table by the field. If the
 * field then reads 0x53 to 0x57, func_80038900 is called with a mapped value and the object.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static Recompiled.Crash_Bandicoot_3_Warped_spyro;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038A80(CpuContext c, IMemory m) {
            // The memory is cast to PSMemory for typed reads and writes. Each Pgxp call next to a
            // step mirrors that register or memory operation, but only while CPU tracking is on.
            PSMemory p=(PSMemory)m;
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The counter is read before the frame is built, and only its low five bits are used below.
    c.V0 = p.ReadU32(c.V0 - 0x928);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x928, c.V0);
    uint oldSp = c.SP;
    // Opens a 0x28-byte frame that holds saved S0 at +0x20 and RA at +0x24; the end of the method
    // restores both from the same slots.
    c.SP = c.SP - 0x28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, oldSp);
    p.WriteU32(c.SP + 0x20, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
    // S0 keeps the object pointer across the calls below, because A0 is overwritten with call
    // arguments.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    p.WriteU32(c.SP + 0x24, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
    c.V1 = p.ReadU16(c.S0 + 0x36);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x36, c.V1);
    uint prevV0 = c.V0;
    // Masking with 0x1F wraps the slot into 0..31, so the byte write stays inside the 32-byte
    // ring; for example, counter 37 gives slot 5.
    c.V0 = c.V0 & 0x1F;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1F, c.V0, prevV0);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint slotBase = c.At;
    uint slotOffset = c.V0;
    c.At = slotBase + slotOffset;
    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, slotBase, slotOffset);
    // Only the low byte of the field is stored.
    p.WriteU8(c.At + 0x4020, (byte)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4020, c.V1);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The counter is reloaded and incremented after the store, so the next call writes the
    // following slot. The stored counter itself is not masked.
    c.V0 = p.ReadU32(c.V0 - 0x928);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x928, c.V0);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = p.ReadU32(c.V1 - 0x894);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x894, c.V1);
    uint prevCount = c.V0;
    c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prevCount);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    p.WriteU32(c.At - 0x928, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x928, c.V0);
    // Both branches pass the object in A0, but only a match with the global pointer also stores 3.
    if (c.S0 != c.V1) {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    } else {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        p.WriteU32(c.At - 0x7B8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x7B8, c.V0);
    }
    c.A1 = 4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 0x80038AE4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004FBF0(c, m);
    c.A0 = 6;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.A1 = 0xC;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    // This read sign-extends the field before shifting it left by 2 into a word-table offset; for
    // example, 0x55 becomes offset 0x154.
    c.V0 = (uint)(short)p.ReadU16(c.S0 + 0x36);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x36, c.V0);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = p.ReadU32(c.V1 - 0x704);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x704, c.V1);
    uint prevIndex = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prevIndex);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint tableBase = c.At;
    uint tableOffset = c.V0;
    c.At = tableBase + tableOffset;
    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tableBase, tableOffset);
    c.A3 = p.ReadU32(c.At - 0x7E40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At - 0x7E40, c.A3);
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    c.RA = 0x80038B10;
    // Calls through the function pointer loaded into V1, with A0=6, A1=12, A2=object and A3=table
    // word.
    Dispatcher.Call(c, m, c.V1);
    // The field is read again here because the calls above may have changed it.
    c.V1 = (uint)(short)p.ReadU16(c.S0 + 0x36);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x36, c.V1);
    // The chain maps 0x53, 0x54, 0x55, 0x56 and 0x57 to A0 values 1, 2, 5, 10 and 25; any other
    // value leaves notify false and skips the call.
    bool notify = true;
    c.V0 = 0x53;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 == c.V0) {
        c.V0 = 0x54;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    } else {
        c.V0 = 0x54;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 0x55;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.V0 = 0x55;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 0x56;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 0x5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.V0 = 0x56;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 0x57;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 0xA;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.V0 = 0x57;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // In this last case notify stays true only for 0x57; A0 is set either way, but
                    // it is used only when notify holds.
                    notify = c.V1 == c.V0;
                    c.A0 = 0x19;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
            }
        }
    }
    if (notify) {
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80038B68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80038900(c, m);
    }
    // Restores RA and S0 from the frame and pops it, so SP ends as it was on entry.
    c.RA = p.ReadU32(c.SP + 0x24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
    c.S0 = p.ReadU32(c.SP + 0x20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
    uint frameSp = c.SP;
    c.SP = c.SP + 0x28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, frameSp);
            return;
        }
    }
}
