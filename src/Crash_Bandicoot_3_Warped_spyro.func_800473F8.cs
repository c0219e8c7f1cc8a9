/*
 * Runs one pass of a state update over words and bytes at fixed addresses near 0x80070000, using
 * the emulated MIPS registers in CpuContext and memory in PSMemory. First it adjusts the counter
 * at 0x80074eb0 and may call func_80050914. It then calls a fixed set of routines, running a group
 * of five as many times as the word at 0x8006F6DC says. Next it rebuilds small byte vectors for
 * func_80016328 and MulMatrix0, and follows one of two decision trees that may end in
 * func_8002B378. Last, it compares words reached through a nested pointer table against copies
 * cached at 0x80074f24 and 0x80074f28, calls func_80052C84 when they differ, and clears the top
 * flag bit. Callees share state with this method through these addresses and through A0–A3, S0, S1
 * and RA. Every register or memory step is followed by a Pgxp call that mirrors it, but only while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_spyro 
{

    /// <summary>
    /// The method has no C# return value: its results are the memory writes below and the register
    /// values it leaves in the context. Callers pass arguments and the return address in c.A0–c.A3
    /// and c.RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800473F8(CpuContext c, IMemory m)
    {
        // Reads and writes go through the concrete PSMemory, so passing an IMemory of any other
        // type makes this cast throw InvalidCastException before any state is touched.
        PSMemory

        mem = (PSMemory)m;
    // Each temp keeps a register's old value just before it is overwritten, so the matching Pgxp
    // call gets both the old and the new value.
    uint temp_at, temp_v0, temp_v1, temp_a0, temp_a1, temp_a3, temp_s0, temp_s1;
    // Addresses are built as a high half in a register plus a signed 16-bit offset, so 0x80070000
    // + 0x4eb4 reads the flag word at 0x80074eb4. The Pgxp arguments are MIPS register numbers,
    // for example 0x2 for V0, 0x1d for SP and 0x1f for RA.
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4eb4));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4eb4, c.V0);
    temp_v0 = c.SP;
    // Opens a 0x58-byte stack frame. RA, S1 and S0 go in its top three words and are restored at
    // the end. SP+0x30 and SP+0x34 later hold two table bytes for comparison.
    c.SP = (uint)(c.SP - 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, -88, c.SP, temp_v0);
    // RA is saved because every nested call below overwrites c.RA with its own return address.
    mem.WriteU32((uint)(c.SP + 0x50), c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x50), c.RA);
    mem.WriteU32((uint)(c.SP + 0x4c), c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x4c), c.S1);
    temp_v0 = c.V0;
    // If bit 0x2000 of the flags is set, V0 stays nonzero (0x2000) and the clamp below runs
    // directly. If it is clear, the word at 0x80074e54 decides instead. The clamp therefore runs
    // when either one is nonzero.
    c.V0 = (uint)(c.V0 & 0x2000);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(0x2, 0x2, 8192, c.V0, temp_v0);
    if (c.V0 != 0)
    {
        // S0 is saved on both paths before it is reused as a pointer from 0x80074eb0 onward.
        mem.WriteU32((uint)(c.SP + 0x48), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x48), c.S0);
    }
    else
    {
        mem.WriteU32((uint)(c.SP + 0x48), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x48), c.S0);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4e54));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4e54, c.V0);
    }
    if (c.V0 != 0)
    {
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4eb0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4eb0, c.V0);
        temp_v0 = c.V0;
        // The signed compare also catches negative counters. For example, -1 or 0 becomes 2, while
        // 2 or 5 is left as it is.
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 2, c.V0, temp_v0);
        if (c.V0 == 0)
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
        }
        else
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
            mem.WriteU32((uint)(c.At + 0x4eb0), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.At + 0x4eb0, c.V0);
        }
    }
    // S0 keeps the address 0x80074eb0 across func_80050914, so the decrement after the call can
    // reuse it. This relies on S registers being callee-saved under the MIPS calling convention.
    c.S0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
    temp_v0 = c.S0;
    c.S0 = (uint)(c.S0 + 0x4eb0);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 20144, c.S0, temp_v0);
    c.V0 = mem.ReadU32((uint)(c.S0));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.S0, c.V0);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    // Clears the byte at 0x8006F950 (0x80070000 - 1712) before any other call runs. It is read
    // again near the end to decide whether func_80050914 runs a second time. Byte stores only
    // invalidate the tracked memory in Pgxp and record no value.
    mem.WriteU8((uint)(c.At - 1712), 0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 1712, 0);
    // When the counter is nonzero, func_80050914 runs with A0 = 0x800735e0 and A1 = 0x80073940,
    // and then the counter drops by one. For example, a value of 2 set by the clamp becomes 1.
    // Unless a callee changes it, the next pass raises it back to 2 for as long as bit 0x2000 or
    // 0x80074e54 stays set.
    if (c.V0 != 0)
    {
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
        temp_a0 = c.A0;
        c.A0 = (uint)(c.A0 + 0x35e0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x4, 13792, c.A0, temp_a0);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x5, c.A1);
        temp_a1 = c.A1;
        c.A1 = (uint)(c.A1 + 0x3940);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x5, 14656, c.A1, temp_a1);
        // Before each call, RA holds the address that follows the call site. Some calls below
        // compare RA to this value afterwards.
        c.RA = 0x80047480;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
        func_80050914(c, m);
        c.V0 = mem.ReadU32((uint)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.S0, c.V0);
        temp_v0 = c.V0;
        c.V0 = (uint)(c.V0 - 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -1, c.V0, temp_v0);
        mem.WriteU32((uint)(c.S0), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.S0, c.V0);
    }
    c.RA = 0x80047498;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    func_80045D94(c, m);
    // While the word at 0x80074d38 equals 0x1d, the counter at 0x80074e28 is kept at 1 or more: 0
    // or -3 becomes 1, and 5 stays 5. For any other value the counter is reset to 0.
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU32((uint)(c.V1 + 0x4d38));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4d38, c.V1);
    c.V0 = 0x1d;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
    if (c.V1 == c.V0)
    {
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4e28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4e28, c.V0);
        if ((int)c.V0 > 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
            mem.WriteU32((uint)(c.At + 0x4e28), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.At + 0x4e28, c.V0);
        }
    }
    else
    {
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
        mem.WriteU32((uint)(c.At + 0x4e28), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4e28, 0);
    }
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    // The flags are read again because the calls since the first read may have changed them.
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4eb4));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4eb4, c.V0);
    temp_v0 = c.V0;
    c.V0 = (uint)(c.V0 & 0x100);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(0x2, 0x2, 256, c.V0, temp_v0);
    // func_8003E858 runs only when flag bit 0x100 is clear and the word at 0x80074e54 is zero.
    if (c.V0 == 0)
    {
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4e54));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4e54, c.V0);
        if (c.V0 == 0)
        {
            c.RA = 0x8004750c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_8003E858(c, m);
            // If the callee leaves RA different from the expected return address, this method
            // returns at once. The rest of it, including the restore of RA, S1, S0 and SP, is
            // skipped.
            if (c.RA != 0x8004750c) { return; }
        }
    }
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    // The word at 0x8006F6DC (0x80070000 - 2340) is the iteration count. A zero or negative count
    // skips the loop, and S0 is still set to 0.
    c.V0 = mem.ReadU32((uint)(c.V0 - 2340));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 2340, c.V0);
    if ((int)c.V0 <= 0)
    {
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0, c.S0);
    }
    else
    {
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0, c.S0);
        // S0 counts completed passes. The count is read again after every pass, so a callee that
        // changes it alters how many passes run. With a count of 3, S0 becomes 1, 2 and 3, and the
        // loop stops when the check 3 < 3 fails. Interrupts are polled once per pass, before the
        // calls.
        do
        {
            Interrupts.Poll(c, m);
            temp_s0 = c.S0;
            c.S0 = (uint)(c.S0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 1, c.S0, temp_s0);
            c.RA = 0x80047528;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_8003A2FC(c, m);
            // This is the same early exit as above, but inside the loop. It abandons any remaining
            // passes as well as the rest of the method.
            if (c.RA != 0x80047528) { return; }
            c.RA = 0x80047530;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_80046BB8(c, m);
            c.RA = 0x80047538;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_80046858(c, m);
            c.RA = 0x80047540;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_80047134(c, m);
            c.RA = 0x80047548;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_80047084(c, m);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0 - 2340));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 2340, c.V0);
            temp_s0 = c.S0;
            temp_v0 = c.V0;
            c.V0 = (uint)((int)temp_s0 < (int)temp_v0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(0x2, 0x10, 0x2, c.V0, temp_s0, temp_v0);
        } while(c.V0 != 0);
    }
    // S0 = 0x80074ccc and S1 = S0 + 0x28 = 0x80074cf4. These become the first pair of arguments
    // for func_80016328, and S1 is reused later as the first operand of MulMatrix0.
    c.S0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
    temp_s0 = c.S0;
    c.S0 = (uint)(c.S0 + 0x4ccc);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 19660, c.S0, temp_s0);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0);
    temp_s0 = c.S0;
    c.S1 = (uint)(c.S0 + 0x28);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x11, 0x10, 40, c.S1, temp_s0);
    c.A1 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x11, c.A1);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4de4));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4de4, c.V0);
    temp_v0 = c.V0;
    // Each of the words at 0x80074de4, 0x80074de0 and 0x80074ddc is shifted right by 4 with its
    // sign kept. The low byte of each result goes to 0x80074ccc, 0x80074ccd and 0x80074cce. For
    // example, 0x1230 gives 0x123 and stores 0x23, while -32 gives -2 and stores 0xFE.
    c.V0 = (uint)((int)c.V0 >> 4);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(0x2, 0x2, 4, c.V0, temp_v0);
    mem.WriteU8((uint)(c.S0), (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4de0));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4de0, c.V0);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU32((uint)(c.V1 + 0x4ddc));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4ddc, c.V1);
    temp_v0 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 4);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(0x2, 0x2, 4, c.V0, temp_v0);
    temp_v1 = c.V1;
    c.V1 = (uint)((int)c.V1 >> 4);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(0x3, 0x3, 4, c.V1, temp_v1);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    mem.WriteU8((uint)(c.At + 0x4ccd), (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661, c.V0);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    mem.WriteU8((uint)(c.At + 0x4cce), (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662, c.V1);
    // These byte stores finish before the call, so func_80016328 sees the new bytes at its A0 =
    // 0x80074ccc. Its other arguments are A1 = 0x80074cf4 and A2 = 0.
    c.A2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x6, 0, c.A2);
    c.RA = 0x800475b8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    func_80016328(c, m);
    // The second call uses A0 = 0x80074cd0 (S0 + 4), A1 = 0x80074e88 (S0 + 0x1bc) and A2 = 0. S0
    // keeps 0x80074e88 so the next step can use it.
    temp_s0 = c.S0;
    c.A0 = (uint)(c.S0 + 0x4);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, 4, c.A0, temp_s0);
    temp_s0 = c.S0;
    c.S0 = (uint)(c.S0 + 0x1bc);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 444, c.S0, temp_s0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x10, c.A1);
    c.A2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x6, 0, c.A2);
    c.RA = 0x800475cc;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    func_80016328(c, m);
    // MulMatrix0 gets A0 = 0x80074cf4, and 0x80074e88 as both A1 and A2. The second operand and
    // the result therefore share the same storage.
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x11, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x10, c.A1);
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x6, 0x5, c.A2);
    c.RA = 0x800475dc;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    MulMatrix0(c, m);
    // func_800471A4 is called with A0 = 1. func_80045F08 is then called with A0 set to the current
    // loop count, read again from 0x8006F6DC.
    c.A0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x4, c.A0);
    c.RA = 0x800475e4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    func_800471A4(c, m);
    c.A0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
    c.A0 = mem.ReadU32((uint)(c.A0 - 2340));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.A0 - 2340, c.A0);
    c.RA = 0x800475f4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
    func_80045F08(c, m);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    // The sign of the word at 0x80074e24 chooses between the two decision trees below. The word at
    // 0x80074cec is zeroed whichever tree runs.
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4e24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4e24, c.V0);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    mem.WriteU32((uint)(c.At + 0x4cec), 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4cec, 0);
    // Both trees record their outcome in this flag. When it ends up true, interrupts are polled
    // and func_8002B378 runs before the table comparison.
    bool pollAndUpdate = false;
    if ((int)c.V0 >= 0)
    {
        c.V0 = 0x1e;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        // Non-negative branch. If the word at 0x80074cc8 is below 1024 (signed), the flag is set
        // straight away. Otherwise, when 0x80074d38 equals 6, the flag is set once the counter at
        // 0x80074d3c reaches 121.
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4cc8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4cc8, c.V0);
        temp_v0 = c.V0;
        c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 1024, c.V0, temp_v0);
        if (c.V0 != 0)
        {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            pollAndUpdate = true;
        }
        else
        {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1 + 0x4d38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4d38, c.V1);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x4d3c));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4d3c, c.V0);
                temp_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 < 121 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 121, c.V0, temp_v0);
                pollAndUpdate = c.V0 == 0;
            }
            // The limit comes from a table of words at 0x80068834 (0x80070000 - 30668). Its index
            // is the word at 0x8006F96C, times 4. For example, index 3 reads 0x80068840. V1
            // becomes 1 when the word at 0x80074cc8 is below that limit (signed).
            if (!pollAndUpdate)
            {
                c.S0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
                temp_s0 = c.S0;
                c.S0 = (uint)(c.S0 + 0x4cc8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 19656, c.S0, temp_s0);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                c.V0 = mem.ReadU32((uint)(c.V0 - 1684));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 1684, c.V0);
                c.V1 = mem.ReadU32((uint)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S0, c.V1);
                temp_v0 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x2, 2, c.V0, temp_v0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
                temp_at = c.At;
                temp_v0 = c.V0;
                c.At = (uint)(temp_at + temp_v0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(0x1, 0x1, 0x2, c.At, temp_at, temp_v0);
                c.V0 = mem.ReadU32((uint)(c.At - 30668));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.At - 30668, c.V0);
                temp_v1 = c.V1;
                temp_v0 = c.V0;
                c.V1 = (uint)((int)temp_v1 < (int)temp_v0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(0x3, 0x3, 0x2, c.V1, temp_v1, temp_v0);
                bool callScript = false;
                bool updateCounter = false;
                // At or above the limit, the method goes on only if the word at 0x80074cc0 or the
                // word at 0x80074cc4 is below 2048. The second is read only when the first is 2048
                // or more. If both are 2048 or more, neither the dispatch nor the counter update
                // runs.
                if (c.V1 == 0)
                {
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4cc0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4cc0, c.V0);
                    temp_v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 2048, c.V0, temp_v0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                        c.V0 = mem.ReadU32((uint)(c.V0 + 0x4cc4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4cc4, c.V0);
                        temp_v0 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 2048, c.V0, temp_v0);
                    }
                    if (c.V0 != 0)
                    {
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
                        c.V1 = mem.ReadU32((uint)(c.V1 + 0x4d38));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4d38, c.V1);
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                        // A mode of 6 or 0x10 at 0x80074d38 goes straight to the counter update.
                        // Any other mode first calls func_80016CEC with A0 = 0x80074dcc and then
                        // with A0 = 0x80074db4, both offsets from S0 = 0x80074cc8, and then
                        // dispatches.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            updateCounter = true;
                        }
                        else
                        {
                            c.V0 = 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                updateCounter = true;
                            }
                            else
                            {
                                temp_s0 = c.S0;
                                c.A0 = (uint)(c.S0 + 0x104);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, 260, c.A0, temp_s0);
                                c.RA = 0x800477d0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                                func_80016CEC(c, m);
                                temp_s0 = c.S0;
                                c.A0 = (uint)(c.S0 + 0xec);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, 236, c.A0, temp_s0);
                                c.RA = 0x800477d8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                                func_80016CEC(c, m);
                                callScript = true;
                            }
                        }
                    }
                }
                else
                {
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
                    c.V1 = mem.ReadU32((uint)(c.V1 + 0x4d38));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4d38, c.V1);
                    // Below the limit, the 2048 checks and the func_80016CEC calls are skipped.
                    // Mode 6 or 0x10 updates the counter, and any other mode dispatches.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                        updateCounter = true;
                    }
                    else
                    {
                        c.V0 = 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            callScript = true;
                        }
                        else
                        {
                            updateCounter = true;
                        }
                    }
                }
                // The target 0x8003bbf0 is resolved by Dispatcher at run time, with A0 = 6. After
                // the RA check, the counter update always follows.
                if (callScript)
                {
                    c.A0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x4, c.A0);
                    c.RA = 0x800477e0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                    Dispatcher.Call(c, m, 0x8003bbf0);
                    if (c.RA != 0x800477e0) { return; }
                    updateCounter = true;
                }
                // The counter at 0x80074d3c grows by the loop count on each update. When it is
                // zero, func_80016CFC(0x80068A74, 0x80073060) and func_800346FC(0x80068A5C) run
                // first, and the counter is read again afterwards. For example, 0 with a count of
                // 2 becomes 2. In mode 6 the tree above stops updating it and sets the poll flag
                // once it reaches 121.
                if (updateCounter)
                {
                    c.S1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x11, c.S1);
                    temp_s1 = c.S1;
                    c.S1 = (uint)(c.S1 + 0x4d3c);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x11, 0x11, 19772, c.S1, temp_s1);
                    c.V0 = mem.ReadU32((uint)(c.S1));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.S1, c.V0);
                    if (c.V0 == 0)
                    {
                        c.S0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
                        temp_s0 = c.S0;
                        c.S0 = (uint)(c.S0 - 30092);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, -30092, c.S0, temp_s0);
                        c.A1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x5, c.A1);
                        temp_a1 = c.A1;
                        c.A1 = (uint)(c.A1 + 0x3060);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x5, 12384, c.A1, temp_a1);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0);
                        c.RA = 0x80047810;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                        func_80016CFC(c, m);
                        temp_s0 = c.S0;
                        c.A0 = (uint)(c.S0 - 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, -24, c.A0, temp_s0);
                        c.RA = 0x80047818;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                        func_800346FC(c, m);
                        c.V0 = mem.ReadU32((uint)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.S1, c.V0);
                    }
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
                    c.V1 = mem.ReadU32((uint)(c.V1 - 2340));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 - 2340, c.V1);
                    temp_v0 = c.V0;
                    temp_v1 = c.V1;
                    c.V0 = (uint)(temp_v0 + temp_v1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, temp_v0, temp_v1);
                    mem.WriteU32((uint)(c.S1), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.S1, c.V0);
                }
            }
        }
    }
    else
    {
        // Negative branch, chosen by the mode at 0x80074d38. Mode 0x1e sets the flag when the word
        // at 0x80074d40 is 101 or more, and mode 0x1f when it is 125 or more. Mode 0x1d checks the
        // counter at 0x80074e28. Every other mode leaves the flag false.
        c.V0 = 0x1e;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
        c.V1 = mem.ReadU32((uint)(c.V1 + 0x4d38));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4d38, c.V1);
        if (c.V1 != c.V0)
        {
            temp_v1 = c.V1;
            // The signed compare splits the modes into those of 0x1f and above, where only 0x1f
            // matters, and those below 0x1f, where only 0x1d matters.
            c.V0 = (uint)((int)temp_v1 < 0x1f ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x3, 31, c.V0, temp_v1);
            if (c.V0 == 0)
            {
                c.V0 = 0x1d;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                c.V0 = 0x1f;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4d40));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4d40, c.V0);
                    temp_v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 125 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 125, c.V0, temp_v0);
                    pollAndUpdate = c.V0 == 0;
                }
            }
            else
            {
                c.V0 = 0x1d;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x240;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
                    c.V1 = mem.ReadU32((uint)(c.V1 + 0x4e28));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4e28, c.V1);
                    // Requires the counter at 0x80074e28 to equal 0x240. This method only ever
                    // writes 0 or 1 there, so that value has to come from another writer.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                        c.V0 = mem.ReadU32((uint)(c.V0 - 2400));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 2400, c.V0);
                        // A zero word at 0x8006F6A0 sets the poll flag. Otherwise the method calls
                        // the function addresses stored at 0x8006F6A4 and then at 0x8006F748, and
                        // no RA check follows either call. The second address is loaded only after
                        // the first call returns, so the first call can change it.
                        if (c.V0 == 0)
                        {
                            pollAndUpdate = true;
                        }
                        else
                        {
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                            c.V0 = mem.ReadU32((uint)(c.V0 - 2396));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 2396, c.V0);
                            c.RA = 0x8004768c;
                            Dispatcher.Call(c, m, c.V0);
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                            c.V0 = mem.ReadU32((uint)(c.V0 - 2232));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 2232, c.V0);
                            c.RA = 0x800476a0;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 0x240;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                }
            }
        }
        else
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x4d40));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4d40, c.V0);
            temp_v0 = c.V0;
            c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x2, 101, c.V0, temp_v0);
            pollAndUpdate = c.V0 == 0;
        }
    }
    if (pollAndUpdate)
    {
        Interrupts.Poll(c, m);
        c.RA = 0x800476d8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
        func_8002B378(c, m);
    }
    // The table chain works like this. The byte at 0x80074cd8, times 4, plus the base word at
    // 0x80072620, picks a slot whose word at +0x38 points to an array. The byte at 0x80074cde,
    // times 4, then picks an element in that array. For example, bytes 2 and 5 read the pointer at
    // base + 0x40 and use element offset 20.
    c.A3 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x7, c.A3);
    temp_a3 = c.A3;
    c.A3 = (uint)(c.A3 + 0x4cd8);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x7, 19672, c.A3, temp_a3);
    c.V0 = mem.ReadU8((uint)(c.A3));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU32((uint)(c.V1 + 0x2620));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x2620, c.V1);
    temp_v0 = c.V0;
    c.V0 = (uint)(c.V0 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x2, 2, c.V0, temp_v0);
    temp_v0 = c.V0;
    temp_v1 = c.V1;
    c.A1 = (uint)(temp_v0 + temp_v1);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x5, 0x2, 0x3, c.A1, temp_v0, temp_v1);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU8((uint)(c.V1 + 0x4cde));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
    c.V0 = mem.ReadU32((uint)(c.A1 + 0x38));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.A1 + 0x38, c.V0);
    temp_v1 = c.V1;
    c.V1 = (uint)(c.V1 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, temp_v1);
    temp_v1 = c.V1;
    temp_v0 = c.V0;
    c.V0 = (uint)(temp_v1 + temp_v0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x3, 0x2, c.V0, temp_v1, temp_v0);
    c.A0 = mem.ReadU8((uint)(c.V0 + 0x27));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x4);
    c.V0 = 0xff;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
    // The element's byte at +0x27 goes into A0 and into SP+0x30. If it is 0xff, nothing else
    // happens here. Otherwise the element's word at +0x24 is compared with the copy at 0x80074f24.
    // Only when they differ is func_80052C84 called, with A0 = that byte, A1 = 0x80074cc0, A2 = 4
    // and A3 = 0x80074f60.
    if (c.A0 == c.V0)
    {
        mem.WriteU32((uint)(c.SP + 0x30), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 0x30), c.A0);
    }
    else
    {
        mem.WriteU32((uint)(c.SP + 0x30), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 0x30), c.A0);
        c.V0 = mem.ReadU32((uint)(c.A1 + 0x38));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.A1 + 0x38, c.V0);
        temp_v1 = c.V1;
        temp_v0 = c.V0;
        c.V0 = (uint)(temp_v1 + temp_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x3, 0x2, c.V0, temp_v1, temp_v0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
        c.V1 = mem.ReadU32((uint)(c.V1 + 0x4f24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4f24, c.V1);
        c.V0 = mem.ReadU32((uint)(c.V0 + 0x24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x24, c.V0);
        if (c.V1 == c.V0)
        {
            temp_a3 = c.A3;
            c.A1 = (uint)(c.A3 - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x7, -24, c.A1, temp_a3);
        }
        else
        {
            temp_a3 = c.A3;
            c.A1 = (uint)(c.A3 - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x7, -24, c.A1, temp_a3);
            c.A2 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
            temp_a3 = c.A3;
            c.A3 = (uint)(c.A3 + 0x288);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x7, 648, c.A3, temp_a3);
            c.RA = 0x800478a0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            func_80052C84(c, m);
        }
    }
    // The chain is walked again from the base, because func_80052C84 may have changed it. The
    // current word is then stored in 0x80074f24, so the next pass calls func_80052C84 only if the
    // word has changed since now. A1 is also set to the second slot, chosen by the byte at
    // 0x80074cda.
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU8((uint)(c.V1 + 0x4cd8));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
    c.A0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
    c.A0 = mem.ReadU32((uint)(c.A0 + 0x2620));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.A0 + 0x2620, c.A0);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU8((uint)(c.V0 + 0x4cde));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
    temp_v1 = c.V1;
    c.V1 = (uint)(c.V1 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, temp_v1);
    temp_v1 = c.V1;
    temp_a0 = c.A0;
    c.V1 = (uint)(temp_v1 + temp_a0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x3, 0x3, 0x4, c.V1, temp_v1, temp_a0);
    c.V1 = mem.ReadU32((uint)(c.V1 + 0x38));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x38, c.V1);
    temp_v0 = c.V0;
    c.V0 = (uint)(c.V0 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x2, 2, c.V0, temp_v0);
    temp_v0 = c.V0;
    temp_v1 = c.V1;
    c.V0 = (uint)(temp_v0 + temp_v1);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, temp_v0, temp_v1);
    c.V1 = mem.ReadU32((uint)(c.V0 + 0x24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V0 + 0x24, c.V1);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU8((uint)(c.V0 + 0x4cda));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
    c.A3 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x7, c.A3);
    temp_a3 = c.A3;
    c.A3 = (uint)(c.A3 + 0x4f24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x7, 20260, c.A3, temp_a3);
    temp_v0 = c.V0;
    c.V0 = (uint)(c.V0 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x2, 2, c.V0, temp_v0);
    temp_v0 = c.V0;
    temp_a0 = c.A0;
    c.A1 = (uint)(temp_v0 + temp_a0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x5, 0x2, 0x4, c.A1, temp_v0, temp_a0);
    mem.WriteU32((uint)(c.A3), c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x3, c.A3, c.V1);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    // The second element is picked by the byte at 0x80074ce0 inside the array of the slot chosen
    // by 0x80074cda. Its +0x27 byte goes into SP+0x34.
    c.V1 = mem.ReadU8((uint)(c.V1 + 0x4ce0));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
    c.V0 = mem.ReadU32((uint)(c.A1 + 0x38));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.A1 + 0x38, c.V0);
    temp_v1 = c.V1;
    c.V1 = (uint)(c.V1 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, temp_v1);
    temp_v1 = c.V1;
    temp_v0 = c.V0;
    c.V0 = (uint)(temp_v1 + temp_v0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x3, 0x2, c.V0, temp_v1, temp_v0);
    c.A0 = mem.ReadU8((uint)(c.V0 + 0x27));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x4);
    c.V0 = 0xff;
    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
    // The second check is skipped when its byte is 0xff or equals the first byte. For example, if
    // both bytes are 7, no second call is made. Otherwise its +0x24 word is compared with the copy
    // at 0x80074f28, and a mismatch calls func_80052C84 with the same A1, A2 and A3 as the first
    // call.
    if (c.A0 == c.V0)
    {
        mem.WriteU32((uint)(c.SP + 0x34), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 0x34), c.A0);
    }
    else
    {
        mem.WriteU32((uint)(c.SP + 0x34), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 0x34), c.A0);
        c.V0 = mem.ReadU32((uint)(c.SP + 0x30));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.SP + 48, c.V0);
        if (c.V0 != c.A0)
        {
            c.V0 = mem.ReadU32((uint)(c.A1 + 0x38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.A1 + 0x38, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = (uint)(temp_v1 + temp_v0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x3, 0x2, c.V0, temp_v1, temp_v0);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1 + 0x4f28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x4f28, c.V1);
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x24, c.V0);
            if (c.V1 == c.V0)
            {
                temp_a3 = c.A3;
                c.A1 = (uint)(c.A3 - 612);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x7, -612, c.A1, temp_a3);
            }
            else
            {
                temp_a3 = c.A3;
                c.A1 = (uint)(c.A3 - 612);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x7, -612, c.A1, temp_a3);
                c.A2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                temp_a3 = c.A3;
                c.A3 = (uint)(c.A3 + 0x3c);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x7, 60, c.A3, temp_a3);
                c.RA = 0x80047950;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
                func_80052C84(c, m);
            }
        }
    }
    // The 0x7fffffff mask clears only the top flag bit. For example, 0x80002100 becomes
    // 0x00002100.
    c.A1 = 0x7fff0000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x5, c.A1);
    temp_a1 = c.A1;
    c.A1 = (uint)(c.A1 | 0xffff);
    if (Pgxp.CpuTracking) PgxpCpu.Ori(0x5, 0x5, 65535, c.A1, temp_a1);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU8((uint)(c.V1 + 0x4cda));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x2620));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x2620, c.V0);
    temp_v1 = c.V1;
    c.V1 = (uint)(c.V1 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, temp_v1);
    temp_v1 = c.V1;
    temp_v0 = c.V0;
    c.V1 = (uint)(temp_v1 + temp_v0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x3, 0x3, 0x2, c.V1, temp_v1, temp_v0);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU8((uint)(c.V0 + 0x4ce0));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
    c.V1 = mem.ReadU32((uint)(c.V1 + 0x38));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0x38, c.V1);
    temp_v0 = c.V0;
    c.V0 = (uint)(c.V0 << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x2, 2, c.V0, temp_v0);
    temp_v0 = c.V0;
    temp_v1 = c.V1;
    c.V0 = (uint)(temp_v0 + temp_v1);
    if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, temp_v0, temp_v1);
    // The second element's word is stored in 0x80074f28 every time, even when its byte was 0xff or
    // matched the first byte. This keeps the cache current for the next pass.
    c.A0 = mem.ReadU32((uint)(c.V0 + 0x24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.V0 + 0x24, c.A0);
    c.V0 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    c.V0 = mem.ReadU32((uint)(c.V0 + 0x4eb4));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x4eb4, c.V0);
    c.V1 = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU8((uint)(c.V1 - 1712));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
    temp_v0 = c.V0;
    temp_a1 = c.A1;
    c.V0 = (uint)(temp_v0 & temp_a1);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(0x2, 0x2, 0x5, c.V0, temp_v0, temp_a1);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    mem.WriteU32((uint)(c.At + 0x4eb4), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.At + 0x4eb4, c.V0);
    c.At = 0x80070000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
    mem.WriteU32((uint)(c.At + 0x4f28), c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x4, c.At + 0x4f28, c.A0);
    // The byte at 0x8006F950 was cleared earlier in this method, so it is nonzero only if a call
    // made since then set it. In that case func_80050914 runs with its two arguments swapped
    // compared with the first call.
    if (c.V1 != 0)
    {
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
        temp_a0 = c.A0;
        c.A0 = (uint)(c.A0 + 0x3940);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x4, 14656, c.A0, temp_a0);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x5, c.A1);
        temp_a1 = c.A1;
        c.A1 = (uint)(c.A1 + 0x35e0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x5, 13792, c.A1, temp_a1);
        c.RA = 0x800479cc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
        func_80050914(c, m);
    }
    // RA, S1 and S0 are reloaded from the slots saved at the start, and SP moves back up by 0x58,
    // so the caller sees its registers as they were.
    c.RA = mem.ReadU32((uint)(c.SP + 0x50));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
    c.S1 = mem.ReadU32((uint)(c.SP + 0x4c));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
    c.S0 = mem.ReadU32((uint)(c.SP + 0x48));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
    temp_at = c.SP;
    c.SP = (uint)(c.SP + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, 88, c.SP, temp_at);
    return;
    }

}
