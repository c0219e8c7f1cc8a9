/*
 * Two routines work on a register context and memory one MIPS-style step at a time, keeping saved
 * registers on the stack and passing values in A0 and V0. func_800497DC takes an object pointer in
 * A0 and writes several halfwords of a block reached through a global pointer. It then calls
 * func_8004B1C8 and checks bit 512 of that block: it either waits in _padWaitRXready_main and
 * returns 0, or calls a handler through a global function pointer and may clear a byte the object
 * points to. func_800498F4 uses a global counter to pick and call an entry from a table of code
 * addresses, advancing the counter; a negative result sends -1 to a second global handler. When
 * Pgxp.CpuTracking is on, each step is followed by a PgxpCpu call that records the same operation,
 * so tracked values stay in step with the registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>func_800497DC</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800497DC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Reserves a 24-byte frame; S0 is saved at SP+16 and RA at SP+20, and the epilogue
        // restores both from the same offsets, so these offsets must match.
        uint createShadowVar_1 = c.SP;
        c.SP = c.SP + unchecked((uint)-24);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, createShadowVar_1); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The argument is moved into S0 so it survives the calls below; it is used again after the
        // dispatched handler returns.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // V1 becomes the block pointer read from a fixed global word; the same word is read again
        // after each call, because a callee may change it.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 + unchecked((uint)-7656));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + unchecked((uint)-7656), c.V1); }
        c.V0 = 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        // The halfword at +10 gets 64 and then 0, in that order, before +8 and +14 are set to 13
        // and 136.
        mem.WriteU16(c.V1 + 10u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 10u, c.V0); }
        c.V0 = 13u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.V1 + 10u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V1 + 10u, 0); }
        mem.WriteU16(c.V1 + 8u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 8u, c.V0); }
        c.V0 = 136u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.V1 + 14u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 14u, c.V0); }
        // A0 = 145 is the argument for func_8004B1C8, and RA is set to the address the callee sees
        // as its return point.
        c.A0 = 145u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147784728u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004B1C8(c, mem);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // A second global word selects the control value written back to +10 below.
        c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-7684));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + unchecked((uint)-7684), c.V0); }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 + unchecked((uint)-7656));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + unchecked((uint)-7656), c.V1); }
        // The else branch loads 4099 and then overwrites it, so a nonzero flag gives 12291 and a
        // zero flag gives 4099.
        if (c.V0 == 0u)
        {
            c.A0 = 4099u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        else
        {
            c.A0 = 4099u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A0 = 12291u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        mem.WriteU16(c.V1 + 10u, unchecked((ushort)c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 + 10u, c.A0); }
        // Bit 512 of the halfword at +4 decides whether the rest of the routine runs the wait path
        // or goes straight to the handler call.
        c.V0 = mem.ReadU16(c.V1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 4u, c.V0); }
        uint createShadowVar_0 = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 512, c.V0, createShadowVar_0); }
        bool padWaited = false;
        if (c.V0 != 0u)
        {
            // Bit 16 is ORed into +10 with a read-modify-write, so the other bits chosen above are
            // kept.
            c.V0 = mem.ReadU16(c.V1 + 10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 10u, c.V0); }
            createShadowVar_1 = c.V0;
            c.V0 = c.V0 | 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 16, c.V0, createShadowVar_1); }
            mem.WriteU16(c.V1 + 10u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 10u, c.V0); }
            // Bit 512 is tested a second time after the OR; only if it is still set does the
            // routine take the waiting path.
            c.V0 = mem.ReadU16(c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 4u, c.V0); }
            uint createShadowVar_2 = c.V0;
            c.V0 = c.V0 & 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 512, c.V0, createShadowVar_2); }
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Writes byte 1 to the block's first byte before waiting in _padWaitRXready_main.
                mem.WriteU8(c.V1, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                c.RA = 2147784828u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _padWaitRXready_main(c, mem);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)-7656));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + unchecked((uint)-7656), c.V1); }
                // V0 = 0 is the return value on this path; the byte read into V1 afterwards does
                // not change it, and padWaited skips both the handler call and the byte clear.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V1 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                padWaited = true;
            }
            if (!padWaited)
            {
                // Reached when bit 512 cleared after the OR: stores -129 (all bits set except bit
                // 7) into the word whose address is held in another global.
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)-7660));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + unchecked((uint)-7660), c.V1); }
                c.V0 = unchecked((uint)-129);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            }
        }
        if (!padWaited)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Loads a code address from a global slot and calls it through Dispatcher.Call with
            // the saved object pointer in A0.
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-11868));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + unchecked((uint)-11868), c.V0); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147784888u;
            Dispatcher.Call(c, m, c.V0);
            // After the handler, a nonzero byte at +80 together with a nonzero byte at +54 skips
            // the clear and returns 0; if either byte is zero, the routine clears a byte and
            // returns 1.
            c.V0 = mem.ReadU8(c.S0 + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            bool skipClear = false;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU8(c.S0 + 54u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    skipClear = true;
                }
                else
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }
            if (!skipClear)
            {
                // The object's word at +60 holds the address of the byte that is cleared; V0 = 1
                // becomes the return value.
                c.V1 = mem.ReadU32(c.S0 + 60u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 60u, c.V1); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1, unchecked((byte)0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, 0); }
            }
        }
        // Epilogue: RA and S0 are restored from the frame and SP is raised by the same 24 bytes.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint createShadowVar_3 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, createShadowVar_3); }
    }

    /// <summary>func_800498F4</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800498F4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint createShadowVar_3 = c.SP;
        // Reserves a 24-byte frame and saves only RA, at SP+16; no callee-saved register is used.
        c.SP = c.SP + unchecked((uint)-24);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, createShadowVar_3); }
        // A1 holds the counter's address and is still set when the table entry is called.
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint createShadowVar_0 = c.A1;
        c.A1 = c.A1 + unchecked((uint)-7680);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-7680), c.A1, createShadowVar_0); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
        uint createShadowVar_1 = c.V1;
        // The counter times 4 indexes a table of 32-bit code addresses; for example, counter 2
        // reads the word 8 bytes past the table start.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, createShadowVar_1); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        createShadowVar_0 = c.At;
        uint createShadowVar_2 = c.V0;
        c.At = createShadowVar_0 + createShadowVar_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, createShadowVar_0, createShadowVar_2); }
        c.V0 = mem.ReadU32(c.At + unchecked((uint)-7632));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At + unchecked((uint)-7632), c.V0); }
        createShadowVar_1 = c.V1;
        // The counter is stored incremented before the call, so the callee and a later call both
        // see the next index.
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, createShadowVar_1); }
        mem.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
        c.RA = 2147785000u;
        Dispatcher.Call(c, m, c.V0);
        // A non-negative V0 from the callee is treated as success, and a negative one takes the
        // error handler path.
        if ((int)c.V0 >= (int)0)
        {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The counter is reloaded from memory because the callee may have changed it.
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)-7680));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + unchecked((uint)-7680), c.V1); }
            createShadowVar_2 = c.V1;
            // If the counter is below 5, V0 is counter-1 and nothing is stored; with an unchanged
            // counter, this is the index just called.
            c.V0 = (((int)c.V1 < (int)5) ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, createShadowVar_2); }
            if (c.V0 != 0u)
            {
                createShadowVar_0 = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, createShadowVar_0); }
            }
            else
            {
                // If the counter is 5 or more, counter-1 is also stored back. For example, counter
                // 4 calls entry 4, becomes 5, and is set back to 4, so the next call runs entry 4
                // again.
                createShadowVar_3 = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, createShadowVar_3); }
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + unchecked((uint)-7680), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + unchecked((uint)-7680), c.V0); }
            }
        }
        else
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Uses the global slot four bytes after the one used by func_800497DC as the handler
            // address and calls it with A0 = -1; that call's V0 is left as the return value.
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-11864));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + unchecked((uint)-11864), c.V0); }
            c.A0 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147785064u;
            Dispatcher.Call(c, m, c.V0);
        }
        // Restores RA and releases the 24-byte frame, leaving V0 as the caller sees it.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint createShadowVar_4 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, createShadowVar_4); }
    }
}
