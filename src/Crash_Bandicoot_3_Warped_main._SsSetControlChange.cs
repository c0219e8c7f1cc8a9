/*
 * Applies a controller change to one 176-byte record, working on emulated MIPS registers in a
 * CpuContext and on PSMemory. The sign-extended low half of A0 picks a base pointer from a word
 * table below 0x80070000, and the low half of A1 times 176 selects the record. The record's first
 * word is a byte-stream pointer: one byte is read there and the pointer is advanced. The low byte
 * of A2 then either picks a function pointer to call through Dispatcher, or calls
 * _SsReadDeltaValue and stores its result at record offset 144. Each register step is mirrored to
 * PgxpCpu while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSetControlChange(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _old_SP = c.SP;
        // Opens a 24-byte stack frame, and RA and S0 are saved in its top two words. The epilogue
        // restores both and releases the frame on every branch.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, _old_SP);
        }
        uint _old_V0 = c.A0;
        // A shift left by 16 followed by an arithmetic shift right by 16 sign-extends the low half
        // of A0, so T0 ends up in the range -32768..32767. For example, A0 = 0x0001FFFF gives T0 =
        // -1.
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 16, c.V0, _old_V0);
        }
        uint _old_V0_1 = c.V0;
        c.T0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(8, 2, 16, c.T0, _old_V0_1);
        }
        uint _old_T0 = c.T0;
        // V1 becomes T0 * 4, the byte offset of a word entry in the base-pointer table.
        c.V1 = c.T0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 8, 2, c.V1, _old_T0);
        }
        uint _old_V0_2 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 5, 16, c.V0, _old_V0_2);
        }
        uint _old_V0_3 = c.V0;
        // A3 is the sign-extended low half of A1. It is kept in A3 so the handler paths can pass
        // it on later as A1.
        c.A3 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(7, 2, 16, c.A3, _old_V0_3);
        }
        uint _old_A3 = c.A3;
        // The next four steps compute A3 * 176 without a multiply: (A3*2 + A3) = 3*A3, *4 = 12*A3,
        // minus A3 = 11*A3, shifted by 4 = 176*A3. For A3 = 2 that gives 352.
        c.V0 = c.A3 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 7, 1, c.V0, _old_A3);
        }
        uint _old_V0_4 = c.V0;
        uint _old_A3_1 = c.A3;
        c.V0 = _old_V0_4 + _old_A3_1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 7, c.V0, _old_V0_4, _old_A3_1);
        }
        uint _old_V0_5 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, _old_V0_5);
        }
        uint _old_V0_6 = c.V0;
        uint _old_A3_2 = c.A3;
        c.V0 = _old_V0_6 - _old_A3_2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 7, c.V0, _old_V0_6, _old_A3_2);
        }
        uint _old_V0_7 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, _old_V0_7);
        }
        // RA and S0 are saved here because both are overwritten later, by the handler calls and by
        // the record pointer.
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.At = 2147942400;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        uint _old_At = c.At;
        uint _old_V1 = c.V1;
        // 2147942400 is 0x80070000. Adding T0*4 and reading at -10256 fetches the table entry for
        // index T0; with T0 = 3 the word comes from 0x80070000 + 12 - 10256.
        c.At = _old_At + _old_V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, c.At, _old_At, _old_V1);
        }
        c.V1 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.At - 10256, c.V1);
        }
        uint _old_V1_1 = c.V1;
        uint _old_V0_8 = c.V0;
        // S0 points at the selected 176-byte record and stays there for the rest of the function,
        // since StoreRepeat and ReadDelta address fields relative to it.
        c.S0 = _old_V1_1 + _old_V0_8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 3, 2, c.S0, _old_V1_1, _old_V0_8);
        }
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        uint _old_A2 = c.A2;
        // Only the low byte of A2 is compared, so 0x140 is treated the same as 0x40.
        c.A2 = c.A2 & 255;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(6, 6, 255, c.A2, _old_A2);
        }
        uint _old_V1_2 = c.V1;
        c.V0 = c.V1 + 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, 1, c.V0, _old_V1_2);
        }
        // The stream pointer in the record's first word is advanced by one. V1 still holds the old
        // address, so the byte read below is the one the pointer referred to before the increment.
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0, c.V0);
        }
        SetV0(64);
        // The byte is zero-extended into V1. The tracker is told only that register 3 is invalid,
        // because no precise value follows a byte load.
        c.V1 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // The compare result in V0 replaces the constant just set. The branches below split A2
        // into ranges with signed less-than tests before checking exact values.
        SetLessThan(65);
        // Exact matches call handlers: 64, 7, 6, 10 and 11 when below 65, and 99, 91, 98, 101, 100
        // and 121 otherwise. A2 = 0 stores the byte and reads a delta; any other value only reads
        // a delta.
        if (c.A2 == 64)
        {
            LoadHandler(10376, false);
            CallHandler();
        }
        else if (c.V0 != 0)
        {
            SetV0(7);
            SetLessThan(8);
            if (c.A2 == 7)
            {
                LoadHandler(10388, false);
                CallHandler();
            }
            else if (c.V0 != 0)
            {
                SetV0(6);
                // With A2 = 0, the byte from the stream is written at record offset 38 instead of
                // being passed to a handler.
                if (c.A2 == 0)
                {
                    StoreRepeat();
                }
                else if (c.A2 == 6)
                {
                    ShiftA0();
                    LoadHandler(10392, false);
                    CallHandler();
                }
                else
                {
                    ShiftA0();
                    NormalizeArgsAndReadDelta();
                }
            }
            else
            {
                SetV0(10);
                SetV0(11);
                if (c.A2 == 10)
                {
                    LoadHandler(10384, false);
                    CallHandler();
                }
                else if (c.A2 == 11)
                {
                    ShiftA0();
                    LoadHandler(10380, false);
                    CallHandler();
                }
                else
                {
                    ShiftA0();
                    NormalizeArgsAndReadDelta();
                }
            }
        }
        else
        {
            SetV0(7);
            SetV0(99);
            SetLessThan(100);
            if (c.A2 == 99)
            {
                LoadHandler(10368, false);
                CallHandler();
            }
            else if (c.V0 != 0)
            {
                SetV0(91);
                SetV0(98);
                if (c.A2 == 91)
                {
                    LoadHandler(10356, false);
                    CallHandler();
                }
                else if (c.A2 == 98)
                {
                    ShiftA0();
                    LoadHandler(10372, false);
                    CallHandler();
                }
                else
                {
                    ShiftA0();
                    NormalizeArgsAndReadDelta();
                }
            }
            else
            {
                SetV0(91);
                SetV0(101);
                SetLessThan(101);
                if (c.A2 == 101)
                {
                    // Only this case passes true, so A1 is copied before the table load rather
                    // than after; the final register values are the same either way.
                    LoadHandler(10360, true);
                    CallHandler();
                }
                else if (c.V0 != 0)
                {
                    // Reaching here means A2 is 101 or above but below 101 only when it equals
                    // 100, so exactly A2 = 100 takes this handler.
                    SetV0(121);
                    LoadHandler(10364, false);
                    CallHandler();
                }
                else
                {
                    SetV0(121);
                    if (c.A2 == 121)
                    {
                        ShiftA0();
                        LoadHandler(10352, false);
                        // This call is made directly, without CallHandler, so A2 is not replaced
                        // by the stream byte and a different return address is stored.
                        c.RA = 2147829400;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    else
                    {
                        ShiftA0();
                        NormalizeArgsAndReadDelta();
                    }
                }
            }
        }
        // Restores the caller's RA and S0 from the frame and then releases the 24 bytes, undoing
        // the prologue.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint _old_SP_1 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, _old_SP_1);
        }

        void SetV0(uint value)
        {
            c.V0 = value;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        void SetLessThan(short limit)
        {
            uint _old_A2_cmp = c.A2;
            // Signed compare: A2 is masked to 0..255 first, so the cast to int never goes negative
            // here.
            c.V0 = (uint)((int)c.A2 < limit ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 6, limit, c.V0, _old_A2_cmp);
            }
        }

        void ShiftA0()
        {
            uint _old_A0_shift = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 16, c.A0, _old_A0_shift);
            }
        }

        // Loads a handler pointer into V0 from the word at 0x80070000 - offset, and sets A0 = T0
        // and A1 = A3 as its first two arguments.
        void LoadHandler(uint offset, bool argsFirst)
        {
            c.A0 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 8, c.A0);
            }
            if (argsFirst)
            {
                c.A1 = c.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 7, c.A1);
                }
            }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address = c.V0 - offset;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, address, c.V0);
            }
            if (!argsFirst)
            {
                c.A1 = c.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 7, c.A1);
                }
            }
        }

        void CallHandler()
        {
            // The third handler argument is the byte just read from the record's stream.
            c.A2 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 3, c.A2);
            }
            // RA is set to a fixed return address before dispatch so the callee returns into this
            // function's flow.
            c.RA = 2147829368;
            Dispatcher.Call(c, m, c.V0);
        }

        void StoreRepeat()
        {
            c.A0 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 8, c.A0);
            }
            c.A1 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 7, c.A1);
            }
            // Only the low 8 bits of V1 are stored; V1 already holds a single byte, so nothing is
            // lost.
            mem.WriteU8(c.S0 + 38, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 38, c.V1);
            }
            ReadDelta();
        }

        void NormalizeArgsAndReadDelta()
        {
            uint _old_A0_8 = c.A0;
            // After ShiftA0, this arithmetic shift restores A0 to the same sign-extended value as
            // T0, and A1 is then sign-extended in the same way. This gives _SsReadDeltaValue the
            // same two indices the handlers receive.
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 16, c.A0, _old_A0_8);
            }
            uint _old_A1 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 16, c.A1, _old_A1);
            }
            uint _old_A1_1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 16, c.A1, _old_A1_1);
            }
            ReadDelta();
        }

        void ReadDelta()
        {
            c.RA = 2147829428;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // _SsReadDeltaValue is called with the current context, and its V0 result is written
            // to record offset 144 using the S0 kept from above.
            _SsReadDeltaValue(c, m);
            mem.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            }
        }
    }
}
