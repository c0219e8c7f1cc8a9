/*
 * Runs one exchange over bytes that are reached through pointers held in global words. It sets a
 * control byte to 1 and waits until the low three bits of a status byte read the same twice in a
 * row. While bit 32 of the control byte stays set, it gathers up to eight data bytes into a
 * zero-padded stack buffer. The settled status then picks the outcome: status 0 on the first read
 * returns 0 at once, statuses 1 to 5 go through a five-word table to handlers that copy the buffer
 * into fixed 8-byte areas and set flag bytes, and other statuses call func_80048058 and
 * func_80048110 and return 0. Before that choice, the first two buffer bytes are latched into
 * globals, unless the status is 3 and a selected table word is zero. All state lives in CpuContext
 * registers and PSMemory, and the result is left in c.V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// NoInlining makes the JIT keep this as its own method body instead of merging it into
    /// callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80045FEC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory. The uncast m is still what
        // gets passed to Interrupts.Poll, the dispatcher and the two callees.
        PSMemory ms = (PSMemory)m;
        {
            // The 48-byte frame holds the settled status byte at SP+16, the eight-byte data buffer
            // at SP+24 to SP+31, and saved S0, S1 and RA at SP+32, SP+36 and SP+40.
            uint __sp_before = c.SP;
            c.SP = c.SP - 48u;
            // Every call guarded by Pgxp.CpuTracking passes the register numbers and values of the
            // step just done to the PGXP tracker, and it runs only while tracking is on. The
            // numbers follow MIPS register numbering: 1 is AT, 2 is V0, 3 is V1, 4 to 7 are A0 to
            // A3, 16 is S0, 17 is S1, 29 is SP and 31 is RA.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, __sp_before);}
        }
        // 2147876864 is 0x80060000. Almost every global below is addressed as this base minus a
        // fixed offset, and the three copy areas use 0x80070000 minus an offset in the same way.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
        // The word at base minus 7916 is a pointer, and the byte it points to is called the
        // control byte in these comments. This pointer is loaded from the global again each time
        // it is needed, never kept across steps.
        c.V1 = ms.ReadU32(c.V1 - 7916u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7916u, c.V1);}
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
        // RA, S1 and S0 are saved before S0 and S1 are reused as the byte count and the flag mask.
        // The epilogue at L_80046C90 reads them back from these same slots.
        ms.WriteU32(c.SP + 40u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA);}
        ms.WriteU32(c.SP + 36u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);}
        ms.WriteU32(c.SP + 32u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);}
        // The control byte is set to 1 before the status is sampled. It is set to 1 again after
        // the data bytes are read.
        ms.WriteU8(c.V1, unchecked((byte)c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
        c.A0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
        // The word at base minus 7904 points to the status byte. A0 keeps this pointer through the
        // settling loop below, so that loop rereads the same address without reloading the global.
        c.A0 = ms.ReadU32(c.A0 - 7904u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 7904u, c.A0);}
        c.V0 = ms.ReadU8(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        {
            uint __reg = c.V0;
            // Only the low three bits count, so the status is always 0 to 7.
            c.V0 = c.V0 & 7u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)7u), c.V0, __reg);}
        }
        // The status goes to the stack slot as a byte and is read back from there at each later
        // decision, not kept in a register.
        ms.WriteU8(c.SP + 16u, unchecked((byte)c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16u, c.V0);}
        c.V0 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        // If the very first sample is 0, the method skips the read entirely and returns 0. The
        // control byte is left at 1 and the buffer is never filled.
        if (c.V0 == 0u) {
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);}
            goto L_80046114;
        }
        // S1 is set to 0 on both arms. If the status-3 check further down skips the latch block,
        // S1 is still 0 when the handlers test it.
        c.S1 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);}
        // Control enters at the compare step, so the first sample is checked against a fresh read
        // before any new sample is stored.
        goto L_80046088;
        // This label is reached only when two reads differed. A new sample replaces the stored one
        // and is then checked against yet another read. If the reads return 2, 3, 3, 3, the stored
        // 2 fails against 3, the third read stores 3, and the fourth read matches, so the status
        // settles at 3.
        L_800460A4:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = ms.ReadU8(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 7u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)7u), c.V0, __reg);}
        }
        ms.WriteU8(c.SP + 16u, unchecked((byte)c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16u, c.V0);}
        L_80046088:
        c.V0 = ms.ReadU8(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        c.V1 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 7u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)7u), c.V0, __reg);}
        }
        // There is no limit on passes: the loop ends only when two successive reads agree. The
        // settled value can be 0 even if the first read was not, and such a value is handled by
        // the status-range check further down.
        if (c.V1 != c.V0) {
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);}
            goto L_800460A4;
        }
        // S0 becomes the count of data bytes taken, and V1 becomes the write cursor at the start
        // of the buffer.
        c.S0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);}
        {
            uint __sp_before = c.SP;
            c.V1 = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, unchecked((short)24), c.V1, __sp_before);}
        }
        // At most eight bytes are taken. The loop stops early as soon as bit 32 of the control
        // byte reads clear, and it reloads the control pointer from its global on every pass.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            c.V0 = ms.ReadU32(c.V0 - 7916u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7916u, c.V0);}
            c.V0 = ms.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __reg = c.V0;
                c.V0 = c.V0 & 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)32u), c.V0, __reg);}
            }
            // When the bit is clear, V0 is set to whether fewer than eight bytes were taken, and
            // L_80046184 uses that to decide on padding. If the bit clears after three bytes, S0
            // is 3 and V0 is 1, so five zero bytes follow.
            if (c.V0 == 0u) {
                {
                    uint __reg = c.S0;
                    c.V0 = (int)c.S0 < 8 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, __reg);}
                }
                goto L_80046184;
            }
            {
                uint __reg = c.S0;
                c.V0 = (int)c.S0 < 8 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, __reg);}
            }
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            // The word at base minus 7912 points to the data byte, and each pass takes one byte
            // from it.
            c.V0 = ms.ReadU32(c.V0 - 7912u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7912u, c.V0);}
            c.V0 = ms.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __reg = c.S0;
                // The count goes up before the store and the limit test, so after the eighth byte
                // S0 is exactly 8.
                c.S0 = c.S0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, __reg);}
            }
            // The byte goes to the cursor. The cursor moves on only when the loop continues, which
            // is why the exit path adds one more afterwards.
            ms.WriteU8(c.V1, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
            {
                uint __reg = c.S0;
                c.V0 = (int)c.S0 < 8 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, __reg);}
            }
            // The loop breaks when S0 reaches 8, with the cursor on SP+31. The increment after the
            // loop brings it to SP+32, one past the buffer.
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.V1 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
        }
        c.V1 = c.V1 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
        {
            uint __reg = c.S0;
            // S0 is 8 here, so V0 is always 0 and no padding is done.
            c.V0 = (int)c.S0 < 8 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, __reg);}
        }
        L_80046184:
        if (c.V0 == 0u) {
            {
                uint __sp_before = c.SP;
                c.V0 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, unchecked((short)24), c.V0, __sp_before);}
            }
        } else {
            {
                uint __sp_before = c.SP;
                c.V0 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, unchecked((short)24), c.V0, __sp_before);}
            }
            {
                uint __reg0 = c.S0;
                uint __reg1 = c.V0;
                // Padding starts at SP+24 plus the count and stops before SP+32, so the saved S0
                // slot is never touched. With a count of 0, all eight buffer bytes become 0.
                c.V1 = __reg0 + __reg1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 2, c.V1, __reg0, __reg1);}
            }
            {
                uint __sp_before = c.SP;
                c.A0 = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, __sp_before);}
            }
            // The loop runs at least once, which is always valid here because this branch is
            // entered only with fewer than eight bytes taken.
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                ms.WriteU8(c.V1, unchecked((byte)0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, 0u);}
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                {
                    uint __reg0 = c.V1;
                    uint __reg1 = c.A0;
                    c.V0 = (int)__reg0 < (int)__reg1 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, __reg0, __reg1);}
                }
            } while (c.V0 != 0u);
        }
        // After the read, the control byte is set to 1 again.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
        c.V1 = ms.ReadU32(c.V1 - 7916u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7916u, c.V1);}
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
        ms.WriteU8(c.V1, unchecked((byte)c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
        c.V0 = ms.ReadU32(c.V0 - 7904u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7904u, c.V0);}
        // The value 7 is written to the status byte and also to the byte pointed to by the word at
        // base minus 7908. V1 holds 7 for both writes.
        c.V1 = 7u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
        ms.WriteU8(c.V0, unchecked((byte)c.V1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.V1);}
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
        c.V0 = ms.ReadU32(c.V0 - 7908u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7908u, c.V0);}
        ms.WriteU8(c.V0, unchecked((byte)c.V1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.V1);}
        // The settled status is reread from its stack slot, and 3 is compared with it after
        // masking to one byte.
        c.V0 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        c.V1 = 3u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 255u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)255u), c.V0, __reg);}
        }
        if (c.V0 == c.V1) {
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            // The byte at base minus 8595 is an index. Scaled by 4, it selects a word from the
            // table at base minus 8172: an index of 2 reads base plus 8 minus 8172.
            c.V0 = ms.ReadU8(c.V0 - 8595u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __reg = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __reg);}
            }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            {
                uint __reg0 = c.At;
                uint __reg1 = c.V0;
                c.At = __reg0 + __reg1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, __reg0, __reg1);}
            }
            c.V0 = ms.ReadU32(c.At - 8172u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At - 8172u, c.V0);}
            // For status 3 with a zero table word, both the edge count and the latch are skipped,
            // and S1 stays 0.
            if (c.V0 == 0u) {
                goto L_800464BC;
            }
        }
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
        // Bit 16 of the word latched last time, at base minus 8612, is checked before that word is
        // overwritten below. That order is what lets the change be detected.
        c.V0 = ms.ReadU32(c.V0 - 8612u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 8612u, c.V0);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)16u), c.V0, __reg);}
        }
        if (c.V0 == 0u) {
            c.V0 = ms.ReadU8(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __reg = c.V0;
                c.V0 = c.V0 & 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)16u), c.V0, __reg);}
            }
            // The counter at base minus 8604 is increased only when bit 16 goes from clear to set.
            // An old value of 0 with a new byte of 16 adds one; an old value of 16 with a new byte
            // of 16 adds nothing.
            if (c.V0 != 0u) {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
                c.V0 = ms.ReadU32(c.V0 - 8604u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 8604u, c.V0);}
                {
                    uint __reg = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __reg);}
                }
                c.At = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
                ms.WriteU32(c.At - 8604u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 8604u, c.V0);}
            }
        }
        // The first two buffer bytes are stored as zero-extended words at base minus 8612 and base
        // minus 8608.
        c.V0 = ms.ReadU8(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        c.V1 = ms.ReadU8(c.SP + 25u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 255u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)255u), c.V0, __reg);}
        }
        {
            uint __reg = c.V0;
            // S1 is the first buffer byte masked with 29. The handlers below branch on whether it
            // is zero.
            c.S1 = c.V0 & 29u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 2, unchecked((ushort)29u), c.S1, __reg);}
        }
        c.At = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
        ms.WriteU32(c.At - 8612u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 8612u, c.V0);}
        c.At = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
        ms.WriteU32(c.At - 8608u, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 8608u, c.V1);}
        L_800464BC:
        c.V0 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        c.V1 = 5u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
        {
            uint __reg = c.V0;
            c.V0 = c.V0 & 255u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)255u), c.V0, __reg);}
        }
        if (c.V0 == c.V1) {
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            c.V0 = ms.ReadU32(c.V0 - 8616u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 8616u, c.V0);}
            if ((int)c.V0 > 0) {
                // A0 gets the fixed address 0x80050000 plus 2568 as the first argument to
                // func_80048110.
                c.A0 = 2147549184u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
                {
                    uint __reg = c.A0;
                    c.A0 = c.A0 + 2568u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)2568), c.A0, __reg);}
                }
                // RA is set to a fixed return address before each call, so callee code that reads
                // or saves RA sees that value.
                c.RA = 2147770844u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);}
                func_80048110(c, m);
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
                // The word at base minus 8616 is read from memory again after the first call, so
                // the second call depends on its value at that point.
                c.V0 = ms.ReadU32(c.V0 - 8616u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 8616u, c.V0);}
                if ((int)c.V0 > 0) {
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
                    c.V0 = ms.ReadU8(c.V0 - 8595u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    c.A2 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);}
                    // Status 5 is never 3, so the latch block above has always run on this path.
                    // A2 and A3 are therefore this read's first two buffer bytes.
                    c.A2 = ms.ReadU32(c.A2 - 8612u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2 - 8612u, c.A2);}
                    c.A3 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);}
                    c.A3 = ms.ReadU32(c.A3 - 8608u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A3 - 8608u, c.A3);}
                    {
                        uint __reg = c.V0;
                        c.V0 = c.V0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __reg);}
                    }
                    c.At = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
                    {
                        uint __reg0 = c.At;
                        uint __reg1 = c.V0;
                        c.At = __reg0 + __reg1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, __reg0, __reg1);}
                    }
                    // A1 is the word in the table at base minus 8588, selected by the same index
                    // byte at base minus 8595 scaled by 4.
                    c.A1 = ms.ReadU32(c.At - 8588u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.At - 8588u, c.A1);}
                    c.A0 = 2147549184u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 + 2580u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)2580), c.A0, __reg);}
                    }
                    c.RA = 2147770920u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);}
                    func_80048110(c, m);
                }
            }
        }
        c.V0 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
        {
            uint __reg = c.V0;
            // Subtracting 1 and comparing unsigned with 5 accepts only statuses 1 to 5. A status
            // of 0 wraps to 4294967295 and a status of 6 gives 5, so both fail and go to the call
            // pair after this block.
            c.V1 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, __reg);}
        }
        {
            uint __reg = c.V1;
            c.V0 = c.V1 < 5u ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)5u), c.V0, __reg);}
        }
        if (c.V0 == 0u) {
            {
                uint __reg = c.V1;
                c.V0 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, __reg);}
            }
        } else {
            {
                uint __reg = c.V1;
                c.V0 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, __reg);}
            }
            // The handler address is the word at 0x80050000 plus 2640 plus (status minus 1) times
            // 4. Status 3, for example, reads offset 2648.
            c.At = 2147549184u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            {
                uint __reg0 = c.At;
                uint __reg1 = c.V0;
                c.At = __reg0 + __reg1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, __reg0, __reg1);}
            }
            c.V0 = ms.ReadU32(c.At + 2640u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At + 2640u, c.V0);}
            // Each of the five known table values maps to one label below. Which status selects
            // which label depends on the table contents in memory.
            if (c.V0 <= 2147771224u) {
                if (c.V0 == 2147770968u) {
                    goto L_80046968;
                }
                if (c.V0 == 2147771224u) {
                    goto L_80046998;
                }
            } else {
                if (c.V0 == 2147771300u) {
                    goto L_80046A34;
                }
                if (c.V0 == 2147771432u) {
                    goto L_80046B00;
                }
                if (c.V0 == 2147771564u) {
                    goto L_80046BD8;
                }
            }
            // For any other table value, control goes to the runtime dispatcher with that address,
            // and this method returns right after, without the register restore at L_80046C90.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
        L_80046968:
            if (c.S1 == 0u) {
                c.V0 = 5u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            } else {
                // V0 gets 5 on both arms, but only this arm stores it before copying.
                c.V0 = 5u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
                {
                    uint __reg = c.V1;
                    c.V1 = c.V1 - 7892u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-7892)), c.V1, __reg);}
                }
                ms.WriteU8(c.V1, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                // The first copy area is at 0x80070000 minus 11944. Its address is a nonzero
                // constant, so the zero test never succeeds and the copy below always runs.
                c.V1 = 2147942400u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
                {
                    uint __reg = c.V1;
                    c.V1 = c.V1 - 11944u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11944)), c.V1, __reg);}
                }
                if (c.V1 == 0u) {
                    {
                        uint __sp_before = c.SP;
                        c.A1 = c.SP + 24u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                    }
                    goto L_80046AF8;
                }
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                // A0 counts down from 7 and the loop exits when it reaches 4294967295, so exactly
                // eight bytes are copied from SP+24 onward to the area.
                c.A0 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                    }
                    // The store follows the count test, and the destination pointer moves only
                    // when the loop continues.
                    ms.WriteU8(c.V1, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                    if (c.A0 == c.A2) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                // This path always returns 2.
                c.V0 = 2u;
                if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    goto L_80046C90;
                }
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                goto L_80046C90;
            }
            // With S1 zero, the index byte at base minus 8595 selects a word from the table at
            // base minus 8428. A nonzero word leads to flag 3 and a return of 1; a zero word leads
            // to flag 2 and a return of 2.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            c.V0 = ms.ReadU8(c.V0 - 8595u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __reg = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __reg);}
            }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            {
                uint __reg0 = c.At;
                uint __reg1 = c.V0;
                c.At = __reg0 + __reg1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, __reg0, __reg1);}
            }
            c.V0 = ms.ReadU32(c.At - 8428u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At - 8428u, c.V0);}
            if (c.V0 == 0u) {
                c.V0 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            } else {
                c.V0 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
                {
                    uint __reg = c.V1;
                    c.V1 = c.V1 - 7892u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-7892)), c.V1, __reg);}
                }
                // The flag byte at base minus 7892 becomes 3 before the buffer is copied to the
                // first area.
                ms.WriteU8(c.V1, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                c.V1 = 2147942400u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
                {
                    uint __reg = c.V1;
                    c.V1 = c.V1 - 11944u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11944)), c.V1, __reg);}
                }
                if (c.V1 == 0u) {
                    {
                        uint __sp_before = c.SP;
                        c.A1 = c.SP + 24u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                    }
                } else {
                    {
                        uint __sp_before = c.SP;
                        c.A1 = c.SP + 24u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                    }
                    c.A0 = 7u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                    c.A2 = 4294967295u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = ms.ReadU8(c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                        {
                            uint __reg = c.A1;
                            c.A1 = c.A1 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                        }
                        {
                            uint __reg = c.A0;
                            c.A0 = c.A0 - 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                        }
                        ms.WriteU8(c.V1, unchecked((byte)c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                        if (c.A0 == c.A2) {
                            break;
                        }
                        c.V1 = c.V1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                // This is the only path that returns 1.
                c.V0 = 1u;
                if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    goto L_80046C90;
                }
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                goto L_80046C90;
            }
            // This path is reached when the table word is zero: the flag byte gets 2, the buffer
            // is copied to the first area, and the method returns 2.
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 7892u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-7892)), c.V1, __reg);}
            }
            c.V0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            ms.WriteU8(c.V1, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 11944u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11944)), c.V1, __reg);}
            }
            if (c.V1 == 0u) {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                goto L_80046AF8;
            }
            {
                uint __sp_before = c.SP;
                c.A1 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
            }
            c.A0 = 7u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
            c.A2 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = ms.ReadU8(c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                {
                    uint __reg = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                }
                {
                    uint __reg = c.A0;
                    c.A0 = c.A0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                }
                ms.WriteU8(c.V1, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                if (c.A0 == c.A2) {
                    break;
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            }
            c.V1 = c.V1 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            c.V0 = 2u;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto L_80046C90;
            }
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80046C90;
        L_80046998:
            if (c.S1 == 0u) {
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            } else {
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                c.V0 = 5u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            ms.WriteU8(c.At - 7892u, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At - 7892u, c.V0);}
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 11944u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11944)), c.V1, __reg);}
            }
            if (c.V1 == 0u) {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
            } else {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                c.A0 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                    }
                    ms.WriteU8(c.V1, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                    if (c.A0 == c.A2) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            }
        L_80046AF8:
            c.V0 = 2u;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto L_80046C90;
            }
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80046C90;
        L_80046A34:
            if (c.S1 == 0u) {
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            } else {
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                if (c.S0 == c.V0) {
                    c.S1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);}
                }
                if (c.S1 == 0u) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                } else {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                    c.V0 = 5u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
                }
            }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            ms.WriteU8(c.At - 7891u, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At - 7891u, c.V0);}
            // This handler copies to the second area at 0x80070000 minus 11936, which starts eight
            // bytes after the first area.
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 11936u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11936)), c.V1, __reg);}
            }
            if (c.V1 == 0u) {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
            } else {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                c.A0 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                    }
                    ms.WriteU8(c.V1, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                    if (c.A0 == c.A2) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            }
            // After the copy, the control byte and the status byte are both set to 0, replacing
            // the 1 and the 7 written earlier, and the method returns 4.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            c.V0 = ms.ReadU32(c.V0 - 7916u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7916u, c.V0);}
            ms.WriteU8(c.V0, unchecked((byte)0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, 0u);}
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            c.V1 = ms.ReadU32(c.V1 - 7904u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7904u, c.V1);}
            c.V0 = 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            ms.WriteU8(c.V1, unchecked((byte)0));
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto L_80046C90;
            }
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, 0u);
            goto L_80046C90;
        L_80046B00:
            c.A0 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
            {
                uint __reg = c.A0;
                c.A0 = c.A0 - 11928u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-11928)), c.A0, __reg);}
            }
            c.V0 = 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            ms.WriteU8(c.At - 7890u, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At - 7890u, c.V0);}
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            c.V0 = ms.ReadU8(c.V0 - 7890u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
            {
                uint __sp_before = c.SP;
                c.A1 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
            }
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            ms.WriteU8(c.At - 7891u, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At - 7891u, c.V0);}
            // A0 is a nonzero constant address, so the copy always runs. Here V1 is the count from
            // 7 down to 4294967295, and A0 is the moving destination.
            if (c.A0 == 0u) {
                c.V1 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
            } else {
                c.V1 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, __reg);}
                    }
                    ms.WriteU8(c.A0, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.V0);}
                    if (c.V1 == c.A2) {
                        break;
                    }
                    c.A0 = c.A0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, c.A0 - 1u);}
                }
                c.A0 = c.A0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, c.A0 - 1u);}
            }
            // The same buffer is also copied to the second area, and the method returns 4.
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 11936u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11936)), c.V1, __reg);}
            }
            if (c.V1 == 0u) {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
            } else {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                c.A0 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                    }
                    ms.WriteU8(c.V1, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                    if (c.A0 == c.A2) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            }
            c.V0 = 4u;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto L_80046C90;
            }
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80046C90;
        L_80046BD8:
            c.A0 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
            {
                uint __reg = c.A0;
                c.A0 = c.A0 - 11944u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-11944)), c.A0, __reg);}
            }
            {
                uint __sp_before = c.SP;
                c.A1 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
            }
            c.V0 = 5u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
            c.At = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);}
            ms.WriteU8(c.At - 7891u, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At - 7891u, c.V0);}
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            c.V1 = ms.ReadU8(c.V1 - 7891u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
            {
                uint __reg = c.V0;
                c.V0 = c.V0 - 7892u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-7892)), c.V0, __reg);}
            }
            ms.WriteU8(c.V0, unchecked((byte)c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.V1);}
            // The buffer goes to the first area here, with V1 counting and A0 moving, and is then
            // copied again to the second area.
            if (c.A0 == 0u) {
                c.V1 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
            } else {
                c.V1 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, __reg);}
                    }
                    ms.WriteU8(c.A0, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.V0);}
                    if (c.V1 == c.A2) {
                        break;
                    }
                    c.A0 = c.A0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, c.A0 - 1u);}
                }
                c.A0 = c.A0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, c.A0 - 1u);}
            }
            c.V1 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
            {
                uint __reg = c.V1;
                c.V1 = c.V1 - 11936u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-11936)), c.V1, __reg);}
            }
            if (c.V1 == 0u) {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
            } else {
                {
                    uint __sp_before = c.SP;
                    c.A1 = c.SP + 24u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, __sp_before);}
                }
                c.A0 = 7u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);}
                c.A2 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);}
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ms.ReadU8(c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    {
                        uint __reg = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __reg);}
                    }
                    {
                        uint __reg = c.A0;
                        c.A0 = c.A0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __reg);}
                    }
                    ms.WriteU8(c.V1, unchecked((byte)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);}
                    if (c.A0 == c.A2) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
                }
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, c.V1 - 1u);}
            }
            // This handler is the only source of the result 6.
            c.V0 = 6u;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto L_80046C90;
            }
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80046C90;
        }
        // For a settled status of 0 or above 5, func_80048058 is called with A0 pointing at
        // 0x80050000 plus 2608.
        c.A0 = 2147549184u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
        {
            uint __reg = c.A0;
            c.A0 = c.A0 + 2608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)2608), c.A0, __reg);}
        }
        c.RA = 2147771716u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);}
        func_80048058(c, m);
        // func_80048110 then gets A0 pointing at 0x80050000 plus 2628 and the settled status in
        // A1.
        c.A1 = ms.ReadU8(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);}
        c.A0 = 2147549184u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);}
        {
            uint __reg = c.A0;
            c.A0 = c.A0 + 2628u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)2628), c.A0, __reg);}
        }
        c.RA = 2147771736u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);}
        func_80048110(c, m);
        // Both the early exit for a first status of 0 and the out-of-range path end here and
        // return 0.
        L_80046114:
        c.V0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);}
        // Every path except the dispatcher hand-off ends at this label. RA, S1 and S0 are restored
        // from the slots saved at entry, and the 48-byte frame is popped, leaving c.V0 as the
        // result.
        L_80046C90:
        c.RA = ms.ReadU32(c.SP + 40u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA);}
        c.S1 = ms.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);}
        c.S0 = ms.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);}
        {
            uint __sp_before = c.SP;
            c.SP = c.SP + 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __sp_before);}
        }
        return;
    }
}
