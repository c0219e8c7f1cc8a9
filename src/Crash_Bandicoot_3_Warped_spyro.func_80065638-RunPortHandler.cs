/*
 * Takes a record address in A0 and keeps it in S0 throughout, so the local helpers read the record
 * from S0. It first stores the high nibble of the first byte of the buffer at +60 into byte +232,
 * and otherwise copies bytes from that buffer into the buffer at +48. It then decides whether to
 * call the function pointer stored at 0x8006EFC0 with the record, and calls that pointer again
 * when state byte +70 is 2 through 253 and the input buffer's first byte is not 243. Finally it
 * advances +70: 0 to 1, 1 to 2, 254 to 255, and other values through RunPortHandler, which adds a
 * callee's return value. S0, S1 and RA are saved in a 32-byte stack frame and restored before
 * returning.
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
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065638(CpuContext c, IMemory m)
    {
        // The cast needs the IMemory instance to be a PSMemory, or it throws; m itself is still
        // passed on to callees.
        PSMemory mem = (PSMemory)m;
        uint prev, lhs, rhs, address;
        prev = c.SP;
        // The frame is 32 bytes, with saved S0 at +16, S1 at +20 and RA at +24; the epilogue reads
        // them back from these same offsets.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
        mem.WriteU32((uint)((int)(c.SP) + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)(c.SP) + 16), c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32((uint)((int)(c.SP) + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP) + 24), c.RA);
        mem.WriteU32((uint)((int)(c.SP) + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)(c.SP) + 20), c.S1);
        c.V0 = mem.ReadU32((uint)((int)(c.S0) + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 60), c.V0);
        c.V1 = (ushort)15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S1 keeps the old +232 value across the calls below, so it can later be compared with or
        // written back into +232.
        c.S1 = mem.ReadU8((uint)((int)(c.S0) + 232));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        prev = c.V0;
        // Only the high nibble of the input byte is kept, so 0x41 stores 4 and 0xF3 stores 15.
        c.V0 = c.V0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
        mem.WriteU8((uint)((int)(c.S0) + 232), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 232), c.V0);

        // A nibble of 15 puts back the previous +232 byte and skips the copy into the +48 buffer
        // entirely.
        if (c.V0 == c.V1)
        {
            mem.WriteU8((uint)((int)(c.S0) + 232), (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 232), c.S1);
        }
        else
        {
            c.V0 = mem.ReadU32((uint)((int)(c.S0) + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 48), c.V0);
            // The output buffer is built with byte 0 set to zero and byte 1 taking input byte 0,
            // so the two layouts are shifted only at their start.
            mem.WriteU8(c.V0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
            c.V0 = mem.ReadU32((uint)((int)(c.S0) + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 60), c.V0);
            c.V1 = mem.ReadU32((uint)((int)(c.S0) + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.S0) + 48), c.V1);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8((uint)((int)(c.V1) + 1), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.V1) + 1), c.V0);
            c.V0 = mem.ReadU8((uint)((int)(c.S0) + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The copy index starts at 2 and runs while it is below the signed count byte at +68.
            // A count of 5 copies indices 2, 3 and 4 unchanged; a count of 2 or less copies
            // nothing.
            c.A0 = (ushort)2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);

            while (c.V0 != 0)
            {
                // Interrupts are polled once per copied byte, so a long copy does not hold them
                // off until the loop ends.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32((uint)((int)(c.S0) + 60));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 60), c.V0);
                c.V1 = mem.ReadU32((uint)((int)(c.S0) + 48));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.S0) + 48), c.V1);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                mem.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.V0 = mem.ReadU8((uint)((int)(c.S0) + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.A0;
                c.A0 = (uint)((int)(c.A0) + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
            }
        }

        // Byte 1 of the input buffer is read after the copy, so it comes from +60 and not from the
        // shifted output.
        c.V0 = mem.ReadU32((uint)((int)(c.S0) + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 60), c.V0);
        c.V0 = mem.ReadU8((uint)((int)(c.V0) + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        bool checkStatus;
        // A nonzero byte 1 goes straight to the status check. Otherwise the status check runs when
        // state +70 is 1 and word +20 is zero, and in every other case only when byte +80 is
        // nonzero.
        if (c.V0 != 0)
        {
            c.V0 = (ushort)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            checkStatus = true;
        }
        else
        {
            c.V0 = (ushort)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU8((uint)((int)(c.S0) + 70));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            bool noCallback = false;
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU32((uint)((int)(c.S0) + 20));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 20), c.V0);
                noCallback = c.V0 == 0;
            }
            if (noCallback)
            {
                checkStatus = true;
            }
            else
            {
                c.V0 = mem.ReadU8((uint)((int)(c.S0) + 80));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                checkStatus = c.V0 != 0;
            }
        }

        // When the status check is skipped, dispatch is already true and the function pointer is
        // called without any of the tests below.
        bool dispatch = !checkStatus;
        if (checkStatus)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA is loaded with the emulated return address before each call; it was saved at
            // entry, so these overwrites are undone by the epilogue.
            c.RA = 2147899168;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The handler is dispatched only when func_80065978 returns 0, bytes +55 and +74 are
            // zero, and the nibble in +232 differs from its previous value.
            func_80065978(c, m);
            if (c.V0 == 0)
            {
                c.V0 = mem.ReadU8((uint)((int)(c.S0) + 55));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.V0 = mem.ReadU8((uint)((int)(c.S0) + 74));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU8((uint)((int)(c.S0) + 232));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        dispatch = c.V0 != c.S1;
                    }
                }
            }
        }

        if (dispatch)
        {
            // The upper half 0x80070000 plus -4160 gives 0x8006EFC0, a word holding the target
            // address that Dispatcher.Call resolves at run time.
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            address = (uint)((int)(c.V0) + -4160);
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147899244;
            Dispatcher.Call(c, m, c.V0);
        }

        c.V0 = mem.ReadU8((uint)((int)(c.S0) + 70));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.V0;
        // Subtracting 2, masking to a byte and testing below 252 selects states 2 through 253.
        // State 1 gives 255 and state 254 gives 252, so both fail; 0 and 255 fail the same way.
        c.V0 = (uint)((int)(c.V0) + -2);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 < 252) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)252, c.V0, prev);
        // Byte +74 is cleared on every pass after the first call decision, so it can block
        // dispatch at most once per setting.
        mem.WriteU8((uint)((int)(c.S0) + 74), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 74), 0u);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32((uint)((int)(c.S0) + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 60), c.V0);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = (ushort)243;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The second call through the same pointer is skipped when the first input byte is
            // exactly 243.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                address = (uint)((int)(c.V0) + -4160);
                c.V0 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147899316;
                Dispatcher.Call(c, m, c.V0);
            }
        }

        // The state is reread here because either dispatched call may have changed +70.
        c.V1 = mem.ReadU8((uint)((int)(c.S0) + 70));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool proceed = true;
        // The update below runs for states 0 and 255 regardless. States 1 through 254 need byte
        // +54 to be nonzero, or +70 is left as it is.
        if (c.V1 != 0 && c.V1 != c.V0)
        {
            c.V0 = mem.ReadU8((uint)((int)(c.S0) + 54));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            proceed = c.V0 != 0;
        }

        if (proceed)
        {
            c.A0 = (ushort)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            prev = c.V1;
            // The signed below-2 test is computed before branching and is used only by the path
            // for states other than 1.
            c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, prev);
            if (c.V1 == c.A0)
            {
                // State 1 clears byte +71, and reloading +70, which holds 1, makes StoreNextState
                // write 2.
                c.V0 = mem.ReadU8((uint)((int)(c.S0) + 70));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8((uint)((int)(c.S0) + 71), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 71), 0u);
                StoreNextState(c, mem);
            }
            else
            {
                bool belowTwo = c.V0 != 0;
                c.V0 = 254;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!belowTwo)
                {
                    // State 254 moves to 255 directly, and state 255 is left unchanged because
                    // neither branch writes it.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8((uint)((int)(c.S0) + 70), (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 70), c.V0);
                    }
                    else
                    {
                        c.V0 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) RunPortHandler(c, m, mem);
                    }
                }
                else if (c.V1 != 0)
                {
                    RunPortHandler(c, m, mem);
                }
                else
                {
                    // State 0 advances only when the nibble stored in +232 is nonzero; A0 still
                    // holds 1, so +73 is set to 1 before +70 becomes 1.
                    c.V0 = mem.ReadU8((uint)((int)(c.S0) + 232));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU8((uint)((int)(c.S0) + 70));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8((uint)((int)(c.S0) + 73), (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 73), c.A0);
                        StoreNextState(c, mem);
                    }
                }
            }
        }

        // Registers are restored from the frame in the reverse roles they were saved, so the
        // caller sees its RA, S0 and S1 unchanged.
        c.RA = mem.ReadU32((uint)((int)(c.SP) + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP) + 24), c.RA);
        c.S1 = mem.ReadU32((uint)((int)(c.SP) + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)(c.SP) + 20), c.S1);
        c.S0 = mem.ReadU32((uint)((int)(c.SP) + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)(c.SP) + 16), c.S0);
        prev = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);

        // Writes V0 plus one into state byte +70, truncated to a byte, so the caller must load the
        // current state into V0 first.
        static void StoreNextState(CpuContext c, PSMemory mem)
        {
            uint before = c.V0;
            c.V0 = (uint)((int)(c.V0) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, before);
            mem.WriteU8((uint)((int)(c.S0) + 70), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 70), c.V0);
        }

        // Calls the function pointer in word +24 with the record, or _padRecvAtLoadInfo_spyro when
        // that word is zero. It then adds the callee's V0 to state +70 as a byte, so state 3 with
        // a return of 1 becomes 4, a return of 0 leaves it at 3, and 255 plus 1 wraps to 0.
        static void RunPortHandler(CpuContext c, IMemory m, PSMemory mem)
        {
            c.V0 = mem.ReadU32((uint)((int)(c.S0) + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S0) + 24), c.V0);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147899496;
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147899512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _padRecvAtLoadInfo_spyro(c, m);
            }
            c.V1 = mem.ReadU8((uint)((int)(c.S0) + 70));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint state = c.V1;
            uint step = c.V0;
            c.V1 = state + step;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, state, step);
            mem.WriteU8((uint)((int)(c.S0) + 70), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.S0) + 70), c.V1);
        }
    }
}
