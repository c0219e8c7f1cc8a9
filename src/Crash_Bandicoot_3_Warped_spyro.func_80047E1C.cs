/*
 * Recompiled MIPS routine that works on a block of globals around 0x80044CC0 in emulated memory.
 * It first uses the word at 0x80044D38 to pick an entry from a jump table at 0x80011378, which may
 * call func_800534B0, clear one byte, or do nothing. The argument in A0 then picks one of two
 * paths. If A0 is nonzero, the routine runs the block through func_80016CFC and func_80015F10 with
 * a stack buffer, keeps three bytes and one word across those calls, and calls 0x8003BBF0 through
 * the dispatcher. If A0 is zero, it clears a set of words instead. Both paths end by storing each
 * of those three bytes times sixteen as a word at 0x80044DE4, 0x80044DE0 and 0x80044DDC.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// The only argument read is A0, through the context. Results are left in emulated memory, not
    /// returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047E1C(CpuContext c, IMemory m) {
        // The memory must be the concrete PSMemory type; any other IMemory makes this cast throw
        // InvalidCastException.
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x80040000;
        // Each `if (CpuTracking)` line reports the step above it to the PGXP tracker, using MIPS
        // register numbers (2 is V0, 29 is SP, 0x1F is RA).
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0x4D38);
        if (CpuTracking) Lw(2, c.V0 + 0x4D38, c.V0);
        uint old_SP = c.SP;
        // The 0x38-byte frame holds S0 at +0x28, S1 at +0x2C and RA at +0x30, with scratch bytes
        // from +0x10; Finish restores them in reverse.
        c.SP -= 0x38;
        if (CpuTracking) Addi(29, 29, unchecked((short)(-0x38)), c.SP, old_SP);
        ps.WriteU32(c.SP + 0x28, c.S0);
        if (CpuTracking) Sw(0x10, c.SP + 0x28, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(0x10, 0x4, c.S0);
        ps.WriteU32(c.SP + 0x30, c.RA);
        if (CpuTracking) Sw(0x1F, c.SP + 0x30, c.RA);
        // old_SP is reused as a holder for whichever source register's prior value the tracking
        // call needs, not only SP.
        old_SP = c.V0;
        // Subtracting 7 and then doing one unsigned compare against 38 accepts only 7..44. For
        // example, 7 gives index 0, 44 gives 37, 45 gives 38 and fails, and 3 wraps to 0xFFFFFFFC
        // and fails.
        c.V1 = c.V0 - 0x7;
        if (CpuTracking) Addi(0x3, 0x2, unchecked((short)(-0x7)), c.V1, old_SP);
        old_SP = c.V1;
        c.V0 = (c.V1 < 38? 1u : 0);
        if (CpuTracking) Sltiu(0x2, 0x3, 38, c.V0, old_SP);
        ps.WriteU32(c.SP + 0x2C, c.S1);
        if (CpuTracking) Sw(0x11, c.SP + 0x2C, c.S1);
        // An out-of-range value skips the table and goes straight to the shared code.
        if (c.V0 == 0) goto L_80047E80;
        old_SP = c.V1;
        // Each entry is 4 bytes, so index 2 reads the word at 0x80010000 + 8 + 0x1378 =
        // 0x80011380.
        c.V0 = c.V1 << 2;
        if (CpuTracking) Sll(0x2, 0x3, 2, c.V0, old_SP);
        c.At = 0x80010000;
        if (CpuTracking) Lui(0x1, c.At);
        old_SP = c.At;
        var tmp_op32 = c.V0;
        c.At = unchecked(old_SP + tmp_op32);
        if (CpuTracking) Add(0x1, 0x1, 2, c.At, old_SP, tmp_op32);
        c.V0 = ps.ReadU32(c.At + 0x1378);
        if (CpuTracking) Lw(2, c.At + 0x1378, c.V0);
        var tmp_op = c.V0;
        // The loaded word is a code address; only three targets are handled inline.
        switch (tmp_op) {
            case 0x80047E60:
                // func_800534B0 is called with A0 = 0x80044CC0 and A1 = 2.
                c.A0 = 0x80040000;
                if (CpuTracking) Lui(0x4, c.A0);
                old_SP = c.A0;
                c.A0 = unchecked(c.A0 + 0x4CC0);
                if (CpuTracking) Addi(0x4, 0x4, unchecked((short)(0x4CC0)), c.A0, old_SP);
                c.A1 = 0x2;
                if (CpuTracking) Const(0x5, c.A1);
                c.RA = 0x80047E70;
                if (CpuTracking) Const(0x1F, c.RA);
                func_800534B0(c, m);
                goto L_80047E80;
            case 0x80047E78:
                c.At = 0x80040000;
                if (CpuTracking) Lui(0x1, c.At);
                // This table target only clears the byte at 0x80044CEB.
                ps.WriteU8(c.At + 0x4CEB, (byte)(0));
                if (CpuTracking) InvalidateMem(c.At + 0x4CEB, 0);
                goto L_80047E80;
            // A target equal to the join point does no work.
            case 0x80047E80:
                goto L_80047E80;
            default:
                // Any other table entry is handed to the dispatcher, and this method returns right
                // after without running the code below.
                Dispatcher.Call(c, m, c.V0);
                return;
        }
        L_80047E80:
        old_SP = c.SP;
        // This is computed before the test, but only the nonzero path uses it, as the buffer
        // argument of func_80016CFC.
        c.A0 = unchecked(c.SP + 0x10);
        if (CpuTracking) Addi(0x4, 0x1d, unchecked((short)(0x10)), c.A0, old_SP);
        // A zero argument takes the reset path, which makes no calls.
        if (c.S0 == 0) goto L_reset;
        c.S0 = 0x80040000;
        if (CpuTracking) Lui(0x10, c.S0);
        old_SP = c.S0;
        // S0 now points at the block at 0x80044CC0 and keeps that value across all three calls.
        c.S0 = unchecked(c.S0 + 0x4CC0);
        if (CpuTracking) Addi(0x10, 0x10, unchecked((short)(0x4CC0)), c.S0, old_SP);
        c.A1 = c.S0;
        if (CpuTracking) Move(0x5, 0x10, c.A1);
        c.RA = 0x80047E98;
        if (CpuTracking) Const(0x1F, c.RA);
        // The first call gets A0 = SP+0x10 and A1 = 0x80044CC0.
        func_80016CFC(c, m);
        c.A0 = c.S0;
        if (CpuTracking) Move(0x4, 0x10, c.A0);
        c.V0 = 0x80040000;
        if (CpuTracking) Lui(0x2, c.V0);
        // The bytes at 0x80044CCC..0x80044CCE and the word at 0x80044E24 are read before the block
        // calls so they can be written back afterwards. S1 carries the word because it is a saved
        // register in the MIPS convention.
        c.V0 = ps.ReadU8(c.V0 + 0x4CCC);
        if (CpuTracking) Invalidate(0x2);
        c.V1 = 0x80040000;
        if (CpuTracking) Lui(0x3, c.V1);
        c.V1 = ps.ReadU8(c.V1 + 0x4CCD);
        if (CpuTracking) Invalidate(0x3);
        c.A2 = 0x80040000;
        if (CpuTracking) Lui(0x6, c.A2);
        c.A2 = ps.ReadU8(c.A2 + 0x4CCE);
        if (CpuTracking) Invalidate(0x6);
        c.S1 = 0x80040000;
        if (CpuTracking) Lui(0x11, c.S1);
        c.S1 = ps.ReadU32(c.S1 + 0x4E24);
        if (CpuTracking) Lw(0x11, c.S1 + 0x4E24, c.S1);
        c.A1 = 0;
        if (CpuTracking) Move(0x5, 0, c.A1);
        // The bytes are parked at SP+0x20..0x22, which lie 0x10..0x12 bytes into the buffer whose
        // address goes to func_80016CFC.
        ps.WriteU8(c.SP + 0x22, (byte)(c.A2));
        if (CpuTracking) InvalidateMem(c.SP + 0x22, c.A2);
        c.A2 = 0x2A4;
        if (CpuTracking) Const(0x6, c.A2);
        ps.WriteU8(c.SP + 0x20, (byte)(c.V0));
        if (CpuTracking) InvalidateMem(c.SP + 0x20, c.V0);
        ps.WriteU8(c.SP + 0x21, (byte)(c.V1));
        if (CpuTracking) InvalidateMem(c.SP + 0x21, c.V1);
        c.RA = 0x80047ED4;
        if (CpuTracking) Const(0x1F, c.RA);
        // func_80015F10 gets A0 = 0x80044CC0, A1 = 0 and A2 = 0x2A4.
        func_80015F10(c, m);
        c.A0 = c.S0;
        if (CpuTracking) Move(0x4, 0x10, c.A0);
        old_SP = c.SP;
        c.A1 = unchecked(c.SP + 0x10);
        if (CpuTracking) Addi(0x5, 0x1d, unchecked((short)(0x10)), c.A1, old_SP);
        c.RA = 0x80047EE0;
        if (CpuTracking) Const(0x1F, c.RA);
        // The second call swaps the arguments: A0 = 0x80044CC0 and A1 = SP+0x10.
        func_80016CFC(c, m);
        // After reloading, V1, A1 and A2 hold the bytes first read from 0x4CCC, 0x4CCD and 0x4CCE.
        c.V1 = ps.ReadU8(c.SP + 0x20);
        if (CpuTracking) Invalidate(0x3);
        c.A1 = ps.ReadU8(c.SP + 0x21);
        if (CpuTracking) Invalidate(0x5);
        c.A2 = ps.ReadU8(c.SP + 0x22);
        if (CpuTracking) Invalidate(0x6);
        c.V0 = 0x4;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        // Fixed values go out here: byte 4 to 0x80044CE7 and byte 1 to 0x80044CDF.
        ps.WriteU8(c.At + 0x4CE7, (byte)(c.V0));
        if (CpuTracking) InvalidateMem(c.At + 0x4CE7, c.V0);
        c.V0 = 1;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU8(c.At + 0x4CDF, (byte)(c.V0));
        if (CpuTracking) InvalidateMem(c.At + 0x4CDF, c.V0);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        // The saved word returns to 0x80044E24, and the 0xFFFFFFFF set above goes to 0x80044F34.
        ps.WriteU32(c.At + 0x4E24, c.S1);
        if (CpuTracking) Sw(0x11, c.At + 0x4E24, c.S1);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4F34, c.V0);
        if (CpuTracking) Sw(0x2, c.At + 0x4F34, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        // Each byte is written back to its slot, then shifted into a word in reverse address
        // order: 0x4CCC goes to 0x4DE4, 0x4CCD to 0x4DE0 and 0x4CCE to 0x4DDC. Only a byte is
        // shifted, so for example 0x7F becomes 0x7F0 and results stay within 0..0xFF0.
        ps.WriteU8(c.At + 0x4CCC, (byte)(c.V1));
        if (CpuTracking) InvalidateMem(c.At + 0x4CCC, c.V1);
        old_SP = c.V1;
        c.V1 = c.V1 << 4;
        if (CpuTracking) Sll(0x3, 0x3, 4, c.V1, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU8(c.At + 0x4CCD, (byte)(c.A1));
        if (CpuTracking) InvalidateMem(c.At + 0x4CCD, c.A1);
        old_SP = c.A1;
        c.A1 = c.A1 << 4;
        if (CpuTracking) Sll(0x5, 0x5, 4, c.A1, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU8(c.At + 0x4CCE, (byte)(c.A2));
        if (CpuTracking) InvalidateMem(c.At + 0x4CCE, c.A2);
        old_SP = c.A2;
        c.A2 = c.A2 << 4;
        if (CpuTracking) Sll(0x6, 0x6, 4, c.A2, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DE4, c.V1);
        if (CpuTracking) Sw(0x3, c.At + 0x4DE4, c.V1);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DE0, c.A1);
        if (CpuTracking) Sw(0x5, c.At + 0x4DE0, c.A1);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DDC, c.A2);
        if (CpuTracking) Sw(0x6, c.At + 0x4DDC, c.A2);
        c.A0 = 0;
        if (CpuTracking) Move(0x4, 0, c.A0);
        c.RA = 0x80047F5C;
        if (CpuTracking) Const(0x1F, c.RA);
        // The routine at 0x8003BBF0 is called with A0 = 0, with RA set to the address after the
        // call.
        Dispatcher.Call(c, m, 0x8003BBF0);
        // The code below runs only if RA still holds 0x80047F5C on return; otherwise the method
        // returns at once, skipping these stores and the frame restore.
        if (c.RA != 0x80047F5C) return;
        // 0xFF goes to 0x80044E2C, byte 0x3F to 0x80044F60, and zero to 0x800449D0. The first and
        // last of these are also written on the zero path.
        c.V0 = 0xFF;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4E2C, c.V0);
        if (CpuTracking) Sw(0x2, c.At + 0x4E2C, c.V0);
        c.V0 = 0x3F;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU8(c.At + 0x4F60, (byte)(c.V0));
        if (CpuTracking) InvalidateMem(c.At + 0x4F60, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x49D0, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x49D0, 0);
        goto Finish;
        L_reset:
        c.V1 = 0x80040000;
        if (CpuTracking) Lui(0x3, c.V1);
        // Here the bytes are read straight from memory, since nothing runs that could change them.
        c.V1 = ps.ReadU8(c.V1 + 0x4CCC);
        if (CpuTracking) Invalidate(0x3);
        // These are the same 0xFFFFFFFF and 0xFF values the nonzero path stores.
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4F34, c.V0);
        if (CpuTracking) Sw(0x2, c.At + 0x4F34, c.V0);
        c.V0 = 0xFF;
        if (CpuTracking) Const(0x2, c.V0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4E2C, c.V0);
        if (CpuTracking) Sw(0x2, c.At + 0x4E2C, c.V0);
        c.V0 = 0x80040000;
        if (CpuTracking) Lui(0x2, c.V0);
        c.V0 = ps.ReadU8(c.V0 + 0x4CCD);
        if (CpuTracking) Invalidate(0x2);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        // Eight words are cleared: 0x4CE8, 0x4CEC, 0x4CF0, 0x4F0C, 0x4F10, 0x4F14, 0x4E28 and
        // 0x49D0.
        ps.WriteU32(c.At + 0x4CE8, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4CE8, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4CEC, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4CEC, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4CF0, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4CF0, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4F0C, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4F0C, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4F10, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4F10, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4F14, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4F14, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4E28, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x4E28, 0);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x49D0, 0);
        if (CpuTracking) Sw(0x0, c.At + 0x49D0, 0);
        old_SP = c.V1;
        // This uses the same byte-times-sixteen mapping as the nonzero path, with the read of
        // 0x4CCE placed between the stores.
        c.V1 = c.V1 << 4;
        if (CpuTracking) Sll(0x3, 0x3, 4, c.V1, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DE4, c.V1);
        if (CpuTracking) Sw(0x3, c.At + 0x4DE4, c.V1);
        c.V1 = 0x80040000;
        if (CpuTracking) Lui(0x3, c.V1);
        c.V1 = ps.ReadU8(c.V1 + 0x4CCE);
        if (CpuTracking) Invalidate(0x3);
        old_SP = c.V0;
        c.V0 = c.V0 << 4;
        if (CpuTracking) Sll(0x2, 0x2, 4, c.V0, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DE0, c.V0);
        if (CpuTracking) Sw(0x2, c.At + 0x4DE0, c.V0);
        old_SP = c.V1;
        c.V1 = c.V1 << 4;
        if (CpuTracking) Sll(0x3, 0x3, 4, c.V1, old_SP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(0x1, c.At);
        ps.WriteU32(c.At + 0x4DDC, c.V1);
        if (CpuTracking) Sw(0x3, c.At + 0x4DDC, c.V1);
        Finish:
        c.RA = ps.ReadU32(c.SP + 0x30);
        if (CpuTracking) Lw(0x1f, c.SP + 0x30, c.RA);
        c.S1 = ps.ReadU32(c.SP + 0x2C);
        if (CpuTracking) Lw(0x11, c.SP + 0x2C, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x28);
        if (CpuTracking) Lw(0x10, c.SP + 0x28, c.S0);
        old_SP = c.SP;
        c.SP += 0x38;
        if (CpuTracking) Addi(29, 29, unchecked((short)(0x38)), c.SP, old_SP);
    }
}
