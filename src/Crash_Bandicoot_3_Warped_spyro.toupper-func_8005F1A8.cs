/*
 * Provides character-case helpers, a bounded byte search and a console-style character writer for
 * recompiled MIPS code, working on a CpuContext register file and PSMemory. toupper, tolower and
 * putchar share a byte table at 0x80070000 - 5311 (0x8006EB41), indexed by the low byte of a
 * character. putchar keeps a counter in the word at 0x80070000 - 1328 and sends each byte on
 * through func_8005F1A8, which hands control to the dispatcher. Arguments arrive in A0–A2 and
 * results are left in V0, following the MIPS calling convention. Each PgxpCpu call repeats the
 * operation just before it, by MIPS register number (1=at, 2=v0, 3=v1, 4=a0, 5=a1, 6=a2, 29=sp,
 * 31=ra), and runs only while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Returns in V0 the low byte of A0, lowered by 32 when that byte's table entry has bit 0x2
        /// set. Example: A0 = 0x61 with the bit set gives 0x41; with it clear, 0x61 comes back
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void toupper(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            c.V0 = c.V1 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1);
            c.At = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            // Together with the -5311 offset below, this addresses 0x8006EB41 + (A0 & 0xFF), so A0
            // = 0x161 reads the same entry as 0x61.
            c.At = c.At + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, c.At - c.V0, c.V0);
            c.V0 = ram.ReadU8((c.At - 5311));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V0 = c.V0 & 0x2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x2, c.V0, c.V0);
            if (c.V0 != 0) {
                // The subtraction uses the full A0 rather than the masked byte. The final & 0xFF
                // trims it, so 0x161 with the bit set becomes 0x141 and then 0x41.
                c.V1 = c.A0 - 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, -32, c.V1, c.A0);
            }
            // Both paths end here, so V0 always holds a single byte, while V1 keeps the unmasked
            // value.
            c.V0 = c.V1 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1);
        }

        /// <summary>
        /// Mirrors toupper but tests bit 0x1 and adds 32. The result is masked to a byte, so an
        /// input of 0xF0 with the bit set wraps to 0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tolower(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            c.V0 = c.V1 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1);
            c.At = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            c.At = c.At + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, c.At - c.V0, c.V0);
            c.V0 = ram.ReadU8((c.At - 5311));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V0 = c.V0 & 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x1, c.V0, c.V0);
            if (c.V0 != 0) {
                c.V1 = c.A0 + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, 32, c.V1, c.A0);
            }
            c.V0 = c.V1 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1);
        }

        /// <summary>
        /// Searches up to A2 bytes from address A0 for the byte A1 &amp; 0xFF. V0 gets the address
        /// of the first match, or 0 when A0 is 0, when A2 is not positive, or when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void memchr(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            // A zero start address returns 0 before the count is looked at.
            if (c.A0 == 0) {
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            // The count is compared as a signed int, so a length of 0x80000000 or more returns 0
            // without reading memory.
            if (((int)c.A2) <= 0) {
                return;
            }
            // The count drops once here and once after each mismatch, and the loop exits when it
            // goes negative, so exactly A2 bytes are read. With A2 = 3 it runs 2, 1, 0, -1 across
            // A0, A0+1 and A0+2.
            c.A2 = c.A2 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1U);
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            c.A1 = c.A1 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 0xFF, c.A1, c.A1);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU8(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == c.A1) {
                    // A0 is advanced and then stepped back by one, so V0 is the address of the
                    // matching byte itself.
                    c.A0 = c.A0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, c.A0 - 1U);
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.A0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -1, c.V0, c.A0);
                    return;
                }
                c.A0 = c.A0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, c.A0 - 1U);
                c.A2 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1U);
                if (((int)c.A2) < 0) {
                    break;
                }
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Writes the low byte of A0 through func_8005F1A8, using a one-byte buffer in its own
        /// stack frame. Tab and newline take their own paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void putchar(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            // The 32-byte frame holds the byte at SP+16 and the saved RA at SP+24, because the
            // nested calls overwrite c.RA. Each recursive putchar builds its frame below this one,
            // so these slots survive it.
            c.SP = c.SP - 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32U);
            // The (byte) cast stores the same low byte that the & 0xFF below yields, so the buffer
            // and the compared value agree.
            ram.WriteU8((c.SP + 16), (byte)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16, c.A0);
            c.A0 = c.A0 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 0xFF, c.A0, c.A0);
            c.V0 = 9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Tab writes spaces through recursive putchar calls and never writes the tab byte
            // itself. Because this is a do-while, at least one space goes out even when the
            // counter is already a multiple of 8.
            if (c.A0 == c.V0) {
                ram.WriteU32((c.SP + 24), c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8005F138;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                    c.V0 = 0x80070000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // The counter is re-read after each space because only the recursive call
                    // changes it. The loop ends once its low three bits are zero. Example: counter
                    // 5, with each space adding one, gives three spaces (6, 7, 8).
                    c.V0 = ram.ReadU32((c.V0 - 1328));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 1328, c.V0);
                    c.V0 = c.V0 & 0x7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x7, c.V0, c.V0);
                } while (c.V0 != 0);
            } else {
                ram.WriteU32((c.SP + 24), c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
                c.V0 = 10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Newline first writes a 13 byte through a recursive call. The counter is then
                // reset to 0, so anything that call added is cleared. The original byte at SP+16
                // follows through the shared call below.
                if (c.A0 == c.V0) {
                    c.A0 = 13;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8005F120;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    putchar(c, m);
                    c.At = 0x80070000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    ram.WriteU32((c.At - 1328), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At - 1328, 0U);
                    c.A0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                } else {
                    c.At = 0x80070000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    c.At = c.At + c.A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, c.At - c.A0, c.A0);
                    // For any other byte, the counter goes up by one only when the byte's table
                    // entry has a bit inside the 0x97 mask. Bytes whose entry has none of those
                    // bits are written without changing it.
                    c.V0 = ram.ReadU8((c.At - 5311));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    c.V0 = c.V0 & 0x97;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x97, c.V0, c.V0);
                    if (c.V0 == 0) {
                        c.A0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    } else {
                        c.A0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.V0 = 0x80070000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        c.V0 = ram.ReadU32((c.V0 - 1328));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 1328, c.V0);
                        c.V0 = c.V0 + 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1U);
                        c.At = 0x80070000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                        ram.WriteU32((c.At - 1328), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 1328, c.V0);
                    }
                }
                // Every non-tab byte reaches this call with A0 = 1, A1 = the address of the byte
                // saved at SP+16, and A2 = 1.
                c.A1 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                // RA gets the fixed address a MIPS jal at this point would leave, since code
                // reached through the call may read it.
                c.RA = 0x8005F198;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8005F1A8(c, m);
            }
            // Both branches stored RA at SP+24 before their first nested call, so this restore is
            // valid on every path. Releasing the frame keeps SP balanced for the caller.
            c.RA = ram.ReadU32((c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32U);
        }

        /// <summary>
        /// Loads T2 = 0xB0 and T1 = 0x35 and passes control to Dispatcher.Call with T2 as the
        /// target. A0–A2 from the caller reach the target untouched, and T1 stays in the context
        /// for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005F1A8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 0xB0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            c.T1 = 0x35;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }
    }
}
