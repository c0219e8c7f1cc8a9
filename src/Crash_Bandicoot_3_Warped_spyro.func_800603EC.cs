/*
 * Reads a three-bit state from the byte behind one pointer and rereads it until two reads agree.
 * It then takes up to eight bytes from a second pointer while bit 5 of a control byte stays set,
 * and zero-fills the rest of an eight-byte stack buffer. Next it writes fixed values back through
 * the pointers, may store the first two received bytes, counts rising edges of their bit 4 and,
 * for state 5, can print them. States 1 to 5 select a code word from a five-entry table; each
 * known word sets status bytes, copies the buffer into one or two of three adjacent eight-byte
 * areas and returns a code in V0. States 0, 6 and 7 return 0, and a word with no matching case
 * goes to the dispatcher.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The routine takes its inputs from the CPU context and memory, and leaves its result in c.V0.
    /// NoInlining keeps the JIT from folding its large body into callers, so it stays a separate
    /// frame on the host stack. Registers S0, S1, RA and SP keep their values across the call on
    /// every path that reaches the restore sequence at the bottom.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800603EC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory. The
        // parameter m itself is still what gets passed to Interrupts.Poll, printf, puts and the
        // dispatcher.
        PSMemory memory = (PSMemory)m;
        // The prev local holds the value a register had before each arithmetic step. Tracking
        // calls such as Addi, Andi and Slti receive it alongside the new value so they can relate
        // the result to its input.
        uint prev = c.SP;
        // Reserves a 48-byte frame with this layout: SP+16 holds the state byte, SP+24 through
        // SP+31 form the eight-byte receive buffer, and SP+32, SP+36 and SP+40 keep the caller's
        // S0, S1 and RA. SP is moved back up by the same 48 bytes before the routine returns.
        c.SP = c.SP - 48u;
        // Each block guarded by Pgxp.CpuTracking reports the step just done to the tracker, using
        // the register numbers the code passes (29 for SP, 2 for V0, 3 for V1 and so on). The
        // tracker's shadow state then stays in step with the real registers and memory. When
        // tracking is off, these blocks do nothing and the results are unchanged.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -48, c.SP, prev);
        }
        // The same base constant appears throughout, and every access built on it adds a fixed
        // offset. The words at base−4312, base−4308, base−4304 and base−4300 hold pointers that
        // are followed, while other offsets are read or written in place.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // The pointer is fetched from memory each time it is needed rather than being kept in a
        // register. If something stores a different pointer at base−4312, the writes below follow
        // the new target.
        c.V1 = memory.ReadU32(c.V1 - 4312u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 4312u, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S0 and S1 are used below as the byte counter and the flag mask, and RA is overwritten
        // before each printf or puts call. All three are saved here so the restore sequence at the
        // end can return them to the caller unchanged.
        memory.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        }
        memory.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        }
        memory.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }
        // A byte of 1 is written through the first pointer before the state is sampled. This
        // happens on every call, including the one that returns straight away with state 0.
        memory.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // A0 keeps this second pointer for the whole settling loop below, so that loop rereads the
        // same address on every pass.
        c.A0 = memory.ReadU32(c.A0 - 4300u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 - 4300u, c.A0);
        }
        c.V0 = memory.ReadU8(c.A0);
        // Byte loads are reported to the tracker as Invalidate. The tracker drops whatever value
        // it held for the destination register instead of recording a new one.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        prev = c.V0;
        // Only the low three bits count, so the state ranges from 0 to 7. For example, a raw byte
        // of 0x2D gives 0x2D & 7 = 5.
        c.V0 = c.V0 & 7u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 7, c.V0, prev);
        }
        // The state is kept in the stack byte at SP+16 rather than in a register. The settling
        // loop compares against it, and the later dispatch code reloads it from there after the
        // printf and puts calls.
        memory.WriteU8(c.SP + 16u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 16u, c.V0);
        }
        c.V0 = memory.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // The lhs and rhs locals hold the operands of each two-register add or compare, so the
        // tracker receives both inputs next to the result.
        uint lhs;
        uint rhs;
        // The storeInput flag starts true, and only the state-3 table check further down can clear
        // it. When it is false, the received bytes are not stored, the bit-4 edge counter is left
        // alone and S1 stays 0.
        bool storeInput = true;
        // The resultSet flag is set only after a switch case has placed its return code in V0. On
        // every other path that reaches the end, V0 is forced to 0.
        bool resultSet = false;
        // A state of 0 skips the settling, receive, store and dispatch steps entirely. S1 is
        // cleared and the routine returns 0 after the registers are restored.
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            // This loop settles the state. It reads the low three bits again and stops once they
            // match the value held at SP+16. Otherwise it stores the new reading and tries again.
            // For example, with SP+16 = 5, a read of 4 stores 4 and loops, then a further read of
            // 4 matches and exits with 4 as the state. The result is therefore the first value
            // seen twice in a row.
            while (true)
            {
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU8(c.SP + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                prev = c.V0;
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 7, c.V0, prev);
                }
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.S0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // Interrupts.Poll runs on every pass of this loop and the loops below. Code hooked
                // into interrupts therefore gets a chance to run while the loop rereads memory,
                // which matters because the loop can only end once the value it watches changes.
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                prev = c.V0;
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 7, c.V0, prev);
                }
                memory.WriteU8(c.SP + 16u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 16u, c.V0);
                }
            }
            // S0 counts the received bytes from 0 up to at most 8, and V1 is the write cursor into
            // the buffer at SP+24.
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }
            prev = c.SP;
            c.V1 = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 29, 24, c.V1, prev);
            }
            // This is the receive loop. While bit 5 (value 32) of the control byte stays set, it
            // reads one byte through the pointer at base−4308 and appends it to the buffer. It
            // stops either when the bit clears or once eight bytes are held. The control pointer
            // and the data pointer are both fetched afresh on each pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = memory.ReadU32(c.V0 - 4312u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 4312u, c.V0);
                }
                c.V0 = memory.ReadU8(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                prev = c.V0;
                c.V0 = c.V0 & 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 32, c.V0, prev);
                }
                // The bit has cleared, so the loop exits with V0 = (S0 < 8). V0 is 1 whenever
                // fewer than eight bytes arrived, including the case where none arrived, and that
                // value tells the code after the loop to zero-fill.
                if (c.V0 == 0u)
                {
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 16, 8, c.V0, prev);
                    }
                    break;
                }
                prev = c.S0;
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, 8, c.V0, prev);
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The data pointer is read from base−4308 on every pass. The slot compare placed
                // in V0 just above is overwritten by this load, so only the later compare decides
                // whether to exit.
                c.V0 = memory.ReadU32(c.V0 - 4308u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 4308u, c.V0);
                }
                c.V0 = memory.ReadU8(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                prev = c.S0;
                // S0 is incremented before the byte is stored, but the store goes through V1,
                // which still points at the current slot. With S0 going from 2 to 3, for instance,
                // the byte lands at SP+26.
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                }
                memory.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                }
                prev = c.S0;
                // The buffer holds eight bytes. After the eighth byte is stored, S0 is 8, so S0 <
                // 8 gives 0, the loop exits with V0 = 0 and no zero-fill follows.
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, 8, c.V0, prev);
                }
                if (c.V0 == 0u)
                {
                    prev = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                    }
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 16, 8, c.V0, prev);
                    }
                    break;
                }
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                }
            }
            // V0 decides the tail step. A value of 0 means eight bytes arrived, so the buffer is
            // full and V0 is only loaded with its address. A value of 1 means there are unused
            // slots to clear.
            if (c.V0 == 0u)
            {
                prev = c.SP;
                c.V0 = c.SP + 24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, 24, c.V0, prev);
                }
            }
            else
            {
                prev = c.SP;
                c.V0 = c.SP + 24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, 24, c.V0, prev);
                }
                // V1 becomes the first unused slot and A0 the end of the buffer. For example, with
                // S0 = 3, V1 = SP+27 and A0 = SP+32, so the loop below writes zeros to SP+27
                // through SP+31. With S0 = 0, all eight bytes are zeroed.
                lhs = c.S0;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 16, 2, c.V1, lhs, rhs);
                }
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 32, c.A0, prev);
                }
                // This do-while always writes at least one zero. That is sound here because this
                // branch is reached only when S0 < 8, so the starting slot lies below SP+32. The
                // loop ends once the cursor reaches A0.
                do
                {
                    Interrupts.Poll(c, m);
                    memory.WriteU8(c.V1, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1, 0u);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                    }
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                    }
                }
                while (c.V0 != 0u);
            }
            // After the receive step, a byte of 1 is written through the control pointer once
            // more. The value 7 is then written through the pointers stored at base−4300 and
            // base−4304.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = memory.ReadU32(c.V1 - 4312u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 4312u, c.V1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = memory.ReadU32(c.V0 - 4300u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 4300u, c.V0);
            }
            // V1 = 7 serves as the value for both of the next two byte stores. The second pointer,
            // loaded into V0, does not disturb it.
            c.V1 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            memory.WriteU8(c.V0, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0, c.V1);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = memory.ReadU32(c.V0 - 4304u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 4304u, c.V0);
            }
            memory.WriteU8(c.V0, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0, c.V1);
            }
            // The settled state is reloaded from SP+16. Masking with 255 only keeps the loaded
            // byte as it is, so the state still lies between 1 and 7 here.
            c.V0 = memory.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 255, c.V0, prev);
            }
            // For state 3 only, a byte at base−4991 indexes a table of words whose first entry is
            // at base−4568. The index is multiplied by 4 and added to the base. For example, an
            // index of 2 reads the word at base−4560. If that word is zero, storeInput becomes
            // false and this call's bytes are not recorded.
            if (c.V0 == c.V1)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = memory.ReadU8(c.V0 - 4991u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                lhs = c.At;
                rhs = c.V0;
                c.At = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                }
                c.V0 = memory.ReadU32(c.At - 4568u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.At - 4568u, c.V0);
                }
                storeInput = c.V0 != 0u;
            }
            // The storing step. It updates the bit-4 edge counter, keeps byte 0 and byte 1 of the
            // buffer as words at base−5008 and base−5004, and sets S1 from byte 0.
            if (storeInput)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = memory.ReadU32(c.V0 - 5008u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 5008u, c.V0);
                }
                // The word at base−5008 still holds the byte 0 stored by an earlier call here,
                // because it is overwritten only further down in this block. Its bit 4 (value 16)
                // is the previous level of that bit.
                prev = c.V0;
                c.V0 = c.V0 & 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 16, c.V0, prev);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = memory.ReadU8(c.SP + 24u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 16, c.V0, prev);
                    }
                    // The word at base−5000 is incremented only when bit 4 was clear before and is
                    // set now, so it counts rising edges. For example, a previous 0x00 followed by
                    // a new 0x10 adds 1, and a following 0x10 adds nothing. Calls that skip
                    // storing leave the previous level in place.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = memory.ReadU32(c.V0 - 5000u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 - 5000u, c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU32(c.At - 5000u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.At - 5000u, c.V0);
                        }
                    }
                }
                // Byte 0 and byte 1 come from this call's buffer. A byte that was not received
                // reads as 0 because of the zero-fill above.
                c.V0 = memory.ReadU8(c.SP + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU8(c.SP + 25u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                prev = c.V0;
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, prev);
                }
                prev = c.V0;
                // S1 keeps bits 0, 2, 3 and 4 of byte 0, since 29 is 16 + 8 + 4 + 1. For example,
                // 0x22 gives S1 = 0 and 0x21 gives S1 = 1. The switch cases below test S1 for zero
                // versus nonzero.
                c.S1 = c.V0 & 29u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(17, 2, 29, c.S1, prev);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                // Each byte is stored zero-extended as a full word. Later reads of base−5008 and
                // base−5004 as words, in the edge test and in the state-5 printf, therefore see
                // just the byte value.
                memory.WriteU32(c.At - 5008u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.At - 5008u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At - 5004u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.At - 5004u, c.V1);
                }
            }
            // For state 5 only, up to two printf calls run, each gated by a word at base−5012
            // being greater than zero. The test is signed, so a zero or negative value disables
            // them.
            c.V0 = memory.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 5u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 255, c.V0, prev);
            }
            if (c.V0 == c.V1)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = memory.ReadU32(c.V0 - 5012u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 5012u, c.V0);
                }
                if ((int)c.V0 > 0)
                {
                    // A0 points at the first printf's format data. RA is set to the value the
                    // callee is to see as its return address, before each call. The caller's own
                    // RA was saved at SP+40 and is reloaded at the end.
                    c.A0 = 2147549184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 7464u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 7464, c.A0, prev);
                    }
                    c.RA = 2147878364u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    printf(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The gate word is read again after the first printf, so any change to
                    // base−5012 made while that call ran can suppress the second print.
                    c.V0 = memory.ReadU32(c.V0 - 5012u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 5012u, c.V0);
                    }
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // The second printf receives a word from a table whose first entry is at
                        // base−4984, indexed by the byte at base−4991 times 4, in A1. The stored
                        // byte 0 and byte 1 follow in A2 and A3. Because state 5 never clears
                        // storeInput, these are the bytes received on this call.
                        c.V0 = memory.ReadU8(c.V0 - 4991u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        c.A2 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(6, c.A2);
                        }
                        c.A2 = memory.ReadU32(c.A2 - 5008u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.A2 - 5008u, c.A2);
                        }
                        c.A3 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(7, c.A3);
                        }
                        c.A3 = memory.ReadU32(c.A3 - 5004u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(7, c.A3 - 5004u, c.A3);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        lhs = c.At;
                        rhs = c.V0;
                        c.At = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                        }
                        c.A1 = memory.ReadU32(c.At - 4984u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.At - 4984u, c.A1);
                        }
                        c.A0 = 2147549184u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 7476u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 7476, c.A0, prev);
                        }
                        c.RA = 2147878440u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        printf(c, m);
                    }
                }
            }
            // The dispatch step uses V1 = state − 1 with an unsigned compare against 5. States 1
            // to 5 give indexes 0 to 4 and take the table path. States 6 and 7 give 5 and 6, which
            // fail the compare. State 0 never reaches this point because it returned earlier.
            c.V0 = memory.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            prev = c.V0;
            c.V1 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, -1, c.V1, prev);
            }
            prev = c.V1;
            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 3, 5, c.V0, prev);
            }
            // States 6 and 7 call puts with a fixed string, then printf with the state byte as its
            // second argument. The resultSet flag stays false here, so the routine returns 0
            // whatever those calls left in V0.
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                }
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 7504u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7504, c.A0, prev);
                }
                c.RA = 2147879236u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                puts(c, m);
                // The state is read back from SP+16 into A1, because the puts call can change
                // registers that are not preserved across calls.
                c.A1 = memory.ReadU8(c.SP + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(5);
                }
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 7524u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7524, c.A0, prev);
                }
                c.RA = 2147879256u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                printf(c, m);
            }
            else
            {
                // The table index times 4 selects one of five words starting at the second base
                // constant plus 7536. For example, state 4 gives V1 = 3 and an offset of 12, so
                // the word read is the one 7548 past that base.
                prev = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                }
                c.At = 2147549184u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                lhs = c.At;
                rhs = c.V0;
                c.At = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                }
                c.V0 = memory.ReadU32(c.At + 7536u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.At + 7536u, c.V0);
                }
                // The loaded word is compared against five fixed values. Which state ends up in
                // which case depends on the table contents in memory, not on this code. Every case
                // writes status bytes and copies the buffer, and each sets its own return code.
                switch (c.V0)
                {
                    // In this case, when S1 = 0, a second per-index table whose first entry is at
                    // base−4824 chooses between two outcomes. When S1 is nonzero, the status byte
                    // at base−4288 is set to 5. In every branch, the eight received bytes are
                    // copied to base−1320.
                    case 2147878488u:
                        if (c.S1 == 0u)
                        {
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The index byte at base−4991 is multiplied by 4, so an index of 1,
                            // for example, reads the word at base−4820. A zero entry stores status
                            // 2 and returns 2, while a nonzero entry stores status 3 and returns
                            // 1.
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = memory.ReadU8(c.V0 - 4991u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                            }
                            c.V0 = memory.ReadU32(c.At - 4824u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.At - 4824u, c.V0);
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 4288u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -4288, c.V1, prev);
                                }
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 1320u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -1320, c.V1, prev);
                                }
                                if (c.V1 == 0u)
                                {
                                    prev = c.SP;
                                    c.A1 = c.SP + 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                    }
                                }
                                else
                                {
                                    prev = c.SP;
                                    c.A1 = c.SP + 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                    }
                                    // This copy loop moves eight bytes from SP+24 to the area that
                                    // V1 points at. A0 counts down from 7, and the loop ends when
                                    // A0 reaches 4294967295, which is −1 as a signed value. The
                                    // countdown therefore runs through 7 down to 0, giving eight
                                    // stores. On the last pass V1 is not advanced inside the loop,
                                    // and the step after the loop advances it instead.
                                    c.A0 = 7u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }
                                    c.A2 = 4294967295u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(6, c.A2);
                                    }
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU8(c.A1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        prev = c.A1;
                                        c.A1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                        }
                                        prev = c.A0;
                                        c.A0 = c.A0 - 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                        }
                                        memory.WriteU8(c.V1, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                                        }
                                        if (c.A0 == c.A2)
                                        {
                                            break;
                                        }
                                        prev = c.V1;
                                        c.V1 = c.V1 + 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                        }
                                    }
                                    prev = c.V1;
                                    c.V1 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                    }
                                }
                                // The return code is 2 for a zero table entry. The write of 2 to
                                // the status byte happened earlier, before the copy.
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 4288u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -4288, c.V1, prev);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 1320u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -1320, c.V1, prev);
                                }
                                if (c.V1 == 0u)
                                {
                                    prev = c.SP;
                                    c.A1 = c.SP + 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                    }
                                }
                                else
                                {
                                    prev = c.SP;
                                    c.A1 = c.SP + 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                    }
                                    c.A0 = 7u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }
                                    c.A2 = 4294967295u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(6, c.A2);
                                    }
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU8(c.A1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        prev = c.A1;
                                        c.A1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                        }
                                        prev = c.A0;
                                        c.A0 = c.A0 - 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                        }
                                        memory.WriteU8(c.V1, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                                        }
                                        if (c.A0 == c.A2)
                                        {
                                            break;
                                        }
                                        prev = c.V1;
                                        c.V1 = c.V1 + 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                        }
                                    }
                                    prev = c.V1;
                                    c.V1 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                    }
                                }
                                // When the table entry is nonzero, the status byte holds 3 and the
                                // routine returns 1.
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // When S1 is nonzero, the status byte is set to 5 regardless of the
                            // table, and the routine returns 2 after the same eight-byte copy.
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            prev = c.V1;
                            c.V1 = c.V1 - 4288u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, -4288, c.V1, prev);
                            }
                            memory.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V1, c.V0);
                            }
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            prev = c.V1;
                            c.V1 = c.V1 - 1320u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, -1320, c.V1, prev);
                            }
                            if (c.V1 == 0u)
                            {
                                prev = c.SP;
                                c.A1 = c.SP + 24u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                }
                            }
                            else
                            {
                                prev = c.SP;
                                c.A1 = c.SP + 24u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                                }
                                c.A0 = 7u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                                c.A2 = 4294967295u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU8(c.A1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    prev = c.A1;
                                    c.A1 = c.A1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                    }
                                    prev = c.A0;
                                    c.A0 = c.A0 - 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                    }
                                    memory.WriteU8(c.V1, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1, c.V0);
                                    }
                                    if (c.A0 == c.A2)
                                    {
                                        break;
                                    }
                                    prev = c.V1;
                                    c.V1 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                    }
                                }
                                prev = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                }
                            }
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        break;
                    // This case stores 2 at base−4288 when S1 = 0 and 5 when S1 is nonzero. It
                    // copies the buffer to base−1320 and returns 2 either way.
                    case 2147878744u:
                        if (c.S1 == 0u)
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The second assignment replaces the 2 set just above, so a nonzero S1
                            // stores 5.
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU8(c.At - 4288u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.At - 4288u, c.V0);
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 - 1320u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -1320, c.V1, prev);
                        }
                        if (c.V1 == 0u)
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                        }
                        else
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                            c.A0 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                prev = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                }
                            }
                            prev = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                            }
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        break;
                    // This case writes the status byte at base−4287, the byte after base−4288. It
                    // copies the buffer to base−1312, clears the bytes behind the control and
                    // state pointers to 0, and returns 4.
                    case 2147878820u:
                        if (c.S1 == 0u)
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // If exactly one byte was received (S0 = 1), S1 is cleared, so a
                            // single-byte reply is treated as having no flag bits. For example, S0
                            // = 1 with byte 0 = 0x01 stores 1 instead of 5.
                            if (c.S0 == c.V0)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 0, c.S1);
                                }
                            }
                            if (c.S1 == 0u)
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V0 = 5u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU8(c.At - 4287u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.At - 4287u, c.V0);
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        prev = c.V1;
                        // The area at base−1312 begins eight bytes after base−1320, so the three
                        // eight-byte copy areas at base−1320, base−1312 and base−1304 sit back to
                        // back.
                        c.V1 = c.V1 - 1312u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -1312, c.V1, prev);
                        }
                        if (c.V1 == 0u)
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                        }
                        else
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                            c.A0 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                prev = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                }
                            }
                            prev = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                            }
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // Unlike the other cases, this one writes 0 through both the control
                        // pointer and the state pointer. These replace the 1 and 7 written earlier
                        // in this call.
                        c.V0 = memory.ReadU32(c.V0 - 4312u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 - 4312u, c.V0);
                        }
                        memory.WriteU8(c.V0, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0, 0u);
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = memory.ReadU32(c.V1 - 4300u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.V1 - 4300u, c.V1);
                        }
                        // V0 is set to 4 before the stores, and the stores write a literal 0, so
                        // V0 still holds 4 as the return code when the switch ends.
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        memory.WriteU8(c.V1, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, 0u);
                        }
                        break;
                    // This case stores 4 at base−4286 and then copies that byte to base−4287. The
                    // buffer is copied to base−1304 and then again to base−1312, and the routine
                    // returns 4.
                    case 2147878952u:
                        c.A0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 - 1304u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, -1304, c.A0, prev);
                        }
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU8(c.At - 4286u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.At - 4286u, c.V0);
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // The value just stored is read back from memory rather than taken from
                        // V0, and that read result is what lands at base−4287.
                        c.V0 = memory.ReadU8(c.V0 - 4286u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        prev = c.SP;
                        c.A1 = c.SP + 24u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU8(c.At - 4287u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.At - 4287u, c.V0);
                        }
                        if (c.A0 == 0u)
                        {
                            c.V1 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                        }
                        else
                        {
                            c.V1 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            // This copy loop swaps register roles compared with the others. V1
                            // counts down from 7 to −1 and A0 is the destination cursor, but it
                            // still makes eight stores from SP+24 onward into base−1304.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                                }
                                memory.WriteU8(c.A0, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.A0, c.V0);
                                }
                                if (c.V1 == c.A2)
                                {
                                    break;
                                }
                                prev = c.A0;
                                c.A0 = c.A0 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                                }
                            }
                            prev = c.A0;
                            c.A0 = c.A0 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                            }
                        }
                        // A1 is reset to SP+24 before this second copy, so base−1312 receives the
                        // same eight bytes from the start of the buffer.
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 - 1312u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -1312, c.V1, prev);
                        }
                        if (c.V1 == 0u)
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                        }
                        else
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                            c.A0 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                prev = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                }
                            }
                            prev = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                            }
                        }
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        break;
                    // This case stores 5 at base−4287 and copies that byte to base−4288. The
                    // buffer is copied to base−1320 and then to base−1312, and the routine returns
                    // 6.
                    case 2147879084u:
                        c.A0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 - 1320u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, -1320, c.A0, prev);
                        }
                        prev = c.SP;
                        c.A1 = c.SP + 24u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                        }
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU8(c.At - 4287u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.At - 4287u, c.V0);
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        // As in the previous case, the status byte is read back from memory, then
                        // stored into its neighbour at base−4288.
                        c.V1 = memory.ReadU8(c.V1 - 4287u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 - 4288u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -4288, c.V0, prev);
                        }
                        memory.WriteU8(c.V0, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0, c.V1);
                        }
                        if (c.A0 == 0u)
                        {
                            c.V1 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                        }
                        else
                        {
                            c.V1 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.V1;
                                c.V1 = c.V1 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                                }
                                memory.WriteU8(c.A0, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.A0, c.V0);
                                }
                                if (c.V1 == c.A2)
                                {
                                    break;
                                }
                                prev = c.A0;
                                c.A0 = c.A0 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                                }
                            }
                            prev = c.A0;
                            c.A0 = c.A0 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                            }
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 - 1312u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -1312, c.V1, prev);
                        }
                        if (c.V1 == 0u)
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                        }
                        else
                        {
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            }
                            c.A0 = 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.A2 = 4294967295u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                prev = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                }
                                memory.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                prev = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                }
                            }
                            prev = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                            }
                        }
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        break;
                    // A word with no matching case is passed to Dispatcher.Call as a target, and
                    // the routine returns at once. The register reloads and the 48-byte stack
                    // release below do not run on this path.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // Marks that V0 holds a switch case's return code, so the zeroing step below
                // leaves it in place.
                resultSet = true;
            }
        }
        // V0 is 0 for state 0 and for states 6 and 7. Any value left in V0 by puts or printf on
        // those paths is discarded here.
        if (!resultSet)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // The saved RA, S1 and S0 are reloaded from the same slots the prologue used, before SP
        // moves back up. Once SP is raised, those slots lie outside the frame.
        c.RA = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        }
        c.S1 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, prev);
        }
    }
}
