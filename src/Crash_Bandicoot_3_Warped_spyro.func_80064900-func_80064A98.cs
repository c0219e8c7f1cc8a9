/*
 * These three routines each take an object pointer in A0 and end by calling func_80063C50 with
 * that pointer and a value in A1; they differ in how they choose that value and how they treat the
 * result. Each works step by step on the shared CpuContext registers and PSMemory, reporting most
 * steps to PgxpCpu as the matching MIPS instruction when Pgxp.CpuTracking is on. Indirect calls go
 * through Dispatcher.Call, using function pointers read from words just below 0x80070000. A flag
 * word at 0x80070000 - 4036 controls extra calls in the first two routines. All three keep the
 * argument in S0 across calls and save the caller's S0 and RA in a 24-byte frame, restoring both
 * before returning with the result in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled 
{ 
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes an object pointer in A0. If the words at 0x80070000 - 4100 and - 4084 are equal
        /// and the word at - 4104 is nonzero, it first runs the function pointers stored at - 4116
        /// and - 4120, in that order. Then, if the flag at - 4036 is set, it passes the pointer at
        /// object offset 12, and that pointer plus 240, to the function pointer at - 4140. Finally
        /// it calls func_80063C50 with the object and either the object's byte at offset 54 or 66
        /// when that byte is zero.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80064900(CpuContext c, IMemory m) 
        {
            PSMemory ps = (PSMemory)m;
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Loads the two words compared below; both registers are overwritten before any call
            // uses them.
            c.V1 = ps.ReadU32(c.V1 - 4100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4100u, c.V1);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 4084u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4084u, c.V0);
            // Opens a 24-byte frame with S0 at SP+16 and RA at SP+20, since the calls below
            // overwrite RA and this routine reuses S0.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24u);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The object pointer lives in S0 because A0 is reused for call arguments, and under
            // the MIPS calling convention callees may change A0 but must preserve S0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Both branches store RA; only the equal case goes on to test the word at 0x80070000 -
            // 4104 and perhaps make the two indirect calls.
            if (c.V1 != c.V0)
            {
                ps.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                ps.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 4104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4104u, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 4116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4116u, c.V0);
                    // RA is set to the address just past the call site before Dispatcher.Call
                    // jumps to the pointer held in V0.
                    c.RA = 0x8006494Cu;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 4120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4120u, c.V0);
                    // The second pointer is loaded only after the first call returns, so a change
                    // the first callee makes to the word at - 4120 is picked up.
                    c.RA = 0x80064960u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 4036u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4036u, c.V0);
            // The flag at 0x80070000 - 4036 is also read by func_800649D8, which uses it to guard
            // calls to the same pointer at - 4140.
            if (c.V0 != 0)
            {
                c.A0 = ps.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 4140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4140u, c.V0);
                c.RA = 0x8006498Cu;
                Dispatcher.Call(c, m, c.V0);
                // The pointer at offset 12 is reloaded because the first call may change A0; the
                // second call gets that pointer plus 240, so 0x80100000 becomes 0x801000F0.
                c.A0 = ps.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 4140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4140u, c.V0);
                uint prevA0 = c.A0;
                c.A0 = c.A0 + 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 240, c.A0, prevA0);
                c.RA = 0x800649A4u;
                Dispatcher.Call(c, m, c.V0);
            }
            // A nonzero byte at offset 54 is passed through as A1; a zero byte is replaced by 66.
            c.V0 = ps.ReadU8(c.S0 + 54);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = ps.ReadU8(c.S0 + 54);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 66u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            // V0 from this call is left untouched by the epilogue and becomes this routine's
            // result.
            c.RA = 0x800649C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80063C50(c, m);
            // Restores RA and S0 from the frame and releases the 24 bytes.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u);
        }

        /// <summary>
        /// Takes an object pointer in A0. If the flag at 0x80070000 - 4036 is set, it passes the
        /// pointer at object offset 12 plus 480, then plus 720, to the function pointer at - 4140.
        /// It then calls func_80063C50 with the object, using A1 = 0 when the byte at offset 54 is
        /// nonzero and the word at - 4088 when it is zero. Finally it decodes the result: a
        /// negative value is returned as is, otherwise it either stores a value at - 4044 and
        /// returns 0 or returns -9.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800649D8(CpuContext c, IMemory m) 
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 4036u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4036u, c.V0);
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24u);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            if (c.V0 == 0)
            {
                ps.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                ps.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.A0 = ps.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 4140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4140u, c.V0);
                uint prevA0 = c.A0;
                // The same callee is called twice, with pointer+480 and then pointer+720; the
                // pointer is re-read before the second call because the callee may change A0.
                c.A0 = c.A0 + 480u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 480, c.A0, prevA0);
                c.RA = 0x80064A0Cu;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = ps.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 4140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4140u, c.V0);
                prevA0 = c.A0;
                c.A0 = c.A0 + 720u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, prevA0);
                c.RA = 0x80064A24u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = ps.ReadU8(c.S0 + 54);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Zero in A1 is the default; only a zero byte at offset 54 replaces it with the word
            // at 0x80070000 - 4088.
            if (c.V0 != 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = ps.ReadU32(c.A1 - 4088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 4088u, c.A1);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80064A44u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80063C50(c, m);
            // The result is copied to V1 for decoding; a negative result skips the decoding and
            // stays in V0 unchanged.
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            if ((int)c.V1 >= 0)
            {
                c.V0 = c.V1 & 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 240, c.V0, c.V1);
                // When bits 4 to 7 are not all clear, twice the low nibble is stored to the word
                // at 0x80070000 - 4044 and 0 is returned; for example, 0x25 stores 10.
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, c.V1);
                    uint prevV0 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prevV0);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU32(c.At - 4044u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4044u, c.V0);
                    // A zero low nibble, as in 0x30, leaves 0 after the shift, and 32 is stored
                    // instead, so the value stored on this path is always an even number from 2 to
                    // 32.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    else
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ps.WriteU32(c.At - 4044u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4044u, c.V0);
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                }
                else
                {
                    // With bits 4 to 7 clear (for example 0x07, 0 or 0x100), the result becomes
                    // 0xFFFFFFF7, which is -9 as a signed word, and nothing is stored.
                    c.V0 = c.V1 & 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, c.V1);
                    c.V0 = 4294967287u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u);
        }

        /// <summary>
        /// Takes an object pointer in A0 and calls the function pointer at 0x80070000 - 4156 with
        /// the object and a flag in A1. It then passes the low byte of what that call returns to
        /// func_80063C50 as A1. The outcome is mapped so that 90, 0 and negative values are
        /// returned unchanged, while any other positive value becomes -9.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80064A98(CpuContext c, IMemory m) 
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24u);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // The word at offset 60 is a pointer; the byte it points to is read, and its high
            // nibble is compared with 8, so 0x8C gives 8.
            c.V0 = ps.ReadU32(c.S0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60, c.V0);
            c.V0 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint prevV0 = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prevV0);
            if (c.V0 != c.V1)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                // A1 becomes 1 only when that nibble is 8 and the byte at offset 54 is zero; if
                // the nibble is 8 and the byte is nonzero, A1 is 0, and in every other case A1 is
                // also 0.
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = ps.ReadU8(c.S0 + 54);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = c.V0 < 1u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 2, 1, c.A1, c.V0);
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 4156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4156u, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80064AE4u;
            Dispatcher.Call(c, m, c.V0);
            // A0 is reset from S0 because the callee may change it, and the returned value is
            // masked to its low 8 bits, so 0x1234 becomes 0x34.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, c.V0);
            c.RA = 0x80064AF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80063C50(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 90u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A result of 90 is returned as it is, and so is 0, through the V0 = V1 copy in the
            // other branch.
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                if (c.V1 != 0)
                {
                    // A positive result other than 90 becomes 0xFFFFFFF7 (-9); a negative result
                    // first gets the same constant and is then overwritten with itself, so it
                    // comes back unchanged.
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = 4294967287u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967287u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                }
            }
            // Restores RA and S0 and pops the frame, leaving the mapped result in V0.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u);
        }
    }
}
