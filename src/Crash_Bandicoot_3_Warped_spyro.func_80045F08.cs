/*
 * Steps eight slot records by the signed step count passed in A0, and passes vectors built for
 * them to the routine whose address is stored at 0x8006F8FC. When the countdown word at 0x800749D0
 * is nonzero, it first emits one randomised vector, sets the bytes at 0x80074CE8..0x80074CEB and
 * lowers the countdown by the word at 0x8006F6DC, stopping at zero. The rest runs only while the
 * byte at 0x800749C8 is nonzero. It seeds slots from the table at 0x80068058 as the counter byte
 * at 0x800749C9 rises, prepares shared vectors at 0x80074930 and 0x800749D4, then visits slots
 * 0..7, advancing each slot's progress byte and sending its row entries through helper calls and
 * dispatches. When all eight progress bytes are zero at their turn, the byte at 0x800749C8 is
 * cleared.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Reads the step count from A0 once and keeps it in FP for the whole call, because A0 is
        /// reused for every call argument. All results go to globals in the 0x80074xxx range, to
        /// the routines it calls, and to the dispatched routine. It needs c.SP to point into RAM
        /// with at least 160 free bytes below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80045F08(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The runtime memory is cast to PSMemory for direct word and byte access. Passing any
            // other IMemory makes the cast throw InvalidCastException before any state changes.
            PSMemory ram = (PSMemory)m;
            // prev, lhs and rhs hold operand values from just before each step, so the tracking
            // calls see both the inputs and the result. product carries the 64-bit signed multiply
            // that fills HI and LO.
            uint prev, lhs, rhs;
            long product;
            // Opens a 160-byte frame. SP+120..156 hold the saved registers and SP+16/20 are
            // outgoing stack arguments. SP+24, SP+40 and SP+72 hold three-word vectors, and SP+56
            // is a work area. SP+88, SP+96 and SP+112 are counters and flags described where they
            // are set.
            prev = c.SP;
            c.SP -= 160u;
            // Each line guarded by Pgxp.CpuTracking reports the step just above it to PgxpCpu,
            // with the register numbers, the new value and the prior operands. Keep each one
            // directly after its step, with matching register numbers, when editing.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-160), c.SP, prev);
            // S1 is saved before it is reused as the address 0x800749D0 (0x80070000 + 0x49D0), the
            // countdown word that is read below.
            ram.WriteU32(c.SP + 124u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 124u, c.S1);
            c.S1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            prev = c.S1;
            c.S1 = c.S1 + 0x49d0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)18896), c.S1, prev);
            // RA must be saved because it is overwritten with a constant before every call below,
            // and FP because it carries the step count. The saved values are restored in the
            // epilogue from the same offsets.
            ram.WriteU32(c.SP + 156u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156u, c.RA);
            ram.WriteU32(c.SP + 152u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 152u, c.FP);
            ram.WriteU32(c.SP + 148u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 148u, c.S7);
            ram.WriteU32(c.SP + 144u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 144u, c.S6);
            ram.WriteU32(c.SP + 140u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 140u, c.S5);
            ram.WriteU32(c.SP + 136u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 136u, c.S4);
            ram.WriteU32(c.SP + 132u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 132u, c.S3);
            ram.WriteU32(c.SP + 128u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 128u, c.S2);
            ram.WriteU32(c.SP + 120u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120u, c.S0);
            // SP+88 counts the slots found idle in the slot loop. It must start at 0 because the
            // loop only increments it, and the end test compares it with exactly 8.
            ram.WriteU32(c.SP + 88u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 88u, 0u);
            // The countdown word decides whether the emitter block runs. The same word is read
            // again later, after the dispatch, for the modulo test.
            c.V0 = ram.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0u, c.V0);
            c.FP = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
            // A zero countdown goes straight to the slot section. Both paths clear SP+96, the flag
            // that limits func_80052C84 to at most one call per call of this method.
            if (c.V0 == 0u)
            {
                ram.WriteU32(c.SP + 96u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 96u, 0u);
            }
            else
            {
                ram.WriteU32(c.SP + 96u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 96u, 0u);
                // The emitter block draws three rand() values into the vector at SP+24. The first
                // is x = (r & 0x1FF) - 352, which ranges from -352 to 159.
                c.RA = 0x80045f58u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                rand(c, m);
                prev = c.V0;
                c.V0 = c.V0 & 0x1ffu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)511), c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 0xfffffea0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-352), c.V0, prev);
                ram.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.RA = 0x80045f68u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                rand(c, m);
                // The second is y = (r & 0x7F) - 64, which ranges from -64 to 63, stored at SP+28.
                prev = c.V0;
                c.V0 = c.V0 & 0x7fu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)127), c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 0xffffffc0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-64), c.V0, prev);
                ram.WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                c.RA = 0x80045f78u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                rand(c, m);
                // S0 keeps 0x80074CF4 across the helper calls. S0 - 52 later gives 0x80074CC0, the
                // third argument of func_80016D54.
                c.S0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                prev = c.S0;
                c.S0 = c.S0 + 0x4cf4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)19700), c.S0, prev);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 0x18u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, prev);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                // The third value is z = (x >> 1) + (r & 0x3F) - 96, using an arithmetic shift of
                // the stored x. For x = -100 and r & 0x3F = 10, this gives -50 + 10 - 96 = -136.
                // The full range is -272 to 46.
                c.V1 = ram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
                prev = c.V0;
                c.V0 = c.V0 & 0x3fu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)63), c.V0, prev);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 + 0xffffffa0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-96), c.V1, prev);
                ram.WriteU32(c.SP + 32u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
                // The vector at SP+24 goes to func_80016644 with 0x80074CF4 in A0 and the vector
                // in both A1 and A2. It then goes to func_80016D54 with the vector in A0 and A1
                // and 0x80074CC0 in A2.
                c.RA = 0x80045fa8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016644(c, m);
                prev = c.SP;
                c.A0 = c.SP + 0x18u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, prev);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                prev = c.S0;
                c.A2 = c.S0 + 0xffffffccu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, unchecked((short)-52), c.A2, prev);
                c.RA = 0x80045fb8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016D54(c, m);
                // The dispatched routine is called with A0 = 1, A1 = 0x1E, A2 = the SP+24 vector
                // and A3 = 0.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x1eu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                prev = c.SP;
                c.A2 = c.SP + 0x18u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)24), c.A2, prev);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x80070000 + 0xFFFFF8FC wraps to 0x8006F8FC. The routine pointer is read from
                // there before every dispatch in this method, so a change to that word affects the
                // next dispatch.
                c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80045fd8u;
                Dispatcher.Call(c, m, c.V0);
                // Each time the emitter runs, it stores the three fixed bytes 0x90, 0x20 and 0x10
                // at 0x80074CE8, 0x80074CE9 and 0x80074CEA.
                c.V0 = 0x90u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU8(c.At + 0x4ce8u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4ce8u, c.V0);
                c.V0 = 0x20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU8(c.At + 0x4ce9u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4ce9u, c.V0);
                // The countdown is reloaded here for the test of the byte at 0x80074CEB.
                c.A0 = ram.ReadU32(c.S1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0u, c.A0);
                c.V0 = 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU8(c.At + 0x4ceau, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4ceau, c.V0);
                prev = c.A0;
                // The byte at 0x80074CEB is recomputed when the countdown is 120 or more, or when
                // it is below 120 with a remainder modulo 24 under 14. A remainder of 14 to 23
                // clears the byte instead.
                c.V0 = (int)c.A0 < 120 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)120), c.V0, prev);
                // offsetCleared is set only when the modulo test clears the byte, so that the
                // recomputation below is skipped in that case alone.
                bool offsetCleared = false;
                if (c.V0 == 0u)
                {
                    c.V0 = 0x2aaa0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // The remainder is found without a divide. HI of count * 0x2AAAAAAB is about
                    // count / 6, and >> 2 gives count / 24. Subtracting the sign word (-1 for
                    // negatives) rounds toward zero. q * 24 is built as ((q << 1) + q) << 3.
                    c.V0 = 0x2aaa0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 | 0xaaabu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)43691), c.V0, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, prev);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    prev = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    // For count = 40, q = 1 and 40 - 24 = 16, which is 14 or more, so the byte is
                    // cleared. For count = 30 the remainder is 6, so the byte is recomputed.
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = (int)c.V0 < 14 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)14), c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ram.WriteU8(c.At + 0x4cebu, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cebu, 0u);
                        offsetCleared = true;
                    }
                }
                if (!offsetCleared)
                {
                    // The recomputed byte comes from func_80016254, called with the countdown
                    // shifted left by 7 and read again from memory.
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = ram.ReadU32(c.A0 + 0x49d0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x49d0u, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, prev);
                    c.RA = 0x80046060u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016254(c, m);
                    // Adding 255 before the arithmetic shift makes a negative result round toward
                    // zero, like a signed divide by 256. For example, -300 becomes -45 and >> 8
                    // gives -1, where a plain shift would give -2.
                    if ((int)c.V0 < 0)
                    {
                        prev = c.V0;
                        c.V0 = c.V0 + 0xffu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, prev);
                    }
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                    prev = c.V0;
                    // The result minus 40 is stored as a byte, so only its low 8 bits remain. A
                    // helper result of 0x3000 gives 48 - 40 = 8. A result of 0x1000 gives -24,
                    // stored as 0xE8.
                    c.V0 = c.V0 + 0xffffffd8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-40), c.V0, prev);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x4cebu, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cebu, c.V0);
                }
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 0x49d0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)18896), c.A0, prev);
                // The countdown is reduced by the word at 0x8006F6DC (0x80070000 + 0xFFFFF6DC),
                // and the difference is tested as signed.
                c.V0 = ram.ReadU32(c.A0 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0u, c.V0);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 0xfffff6dcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xfffff6dcu, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                // A positive difference is stored back. A zero or negative one is stored, then
                // replaced by 0, and the byte at 0x80074CEB is cleared. This path never leaves the
                // countdown below zero, and the derived byte resets when the countdown runs out.
                if ((int)c.V0 > 0)
                {
                    ram.WriteU32(c.A0 + 0u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
                }
                else
                {
                    ram.WriteU32(c.A0 + 0u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
                    ram.WriteU32(c.A0 + 0u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0u, 0u);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x4cebu, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cebu, 0u);
                }
            }
            // Everything from here to the epilogue runs only while the byte at 0x800749C8 is
            // nonzero. The end of the slot loop clears that byte once all eight slots are found
            // idle.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU8(c.V0 + 0x49c8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x80074E68 is rewritten on every pass. It becomes (256 - b) * 8 when
                // the word at 0x80074D5C is zero and the byte b at 0x80074CCD is above 128, and 0
                // otherwise. For b = 200 this is 56 * 8 = 448. Values of b from 129 to 255 give
                // 1016 down to 8.
                c.V0 = ram.ReadU32(c.V0 + 0x4d5cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4d5cu, c.V0);
                // scaleWritten records that the nonzero value was stored, so the fallback store of
                // 0 runs in every other case.
                bool scaleWritten = false;
                if (c.V0 == 0u)
                {
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU8(c.V1 + 0x4ccdu);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V1;
                    c.V0 = c.V1 < 129u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)129), c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ram.WriteU32(c.At + 0x4e68u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4e68u, c.V0);
                        scaleWritten = true;
                    }
                }
                if (!scaleWritten)
                {
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU32(c.At + 0x4e68u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4e68u, 0u);
                }
                // Seeding runs FP times when FP is positive. With FP zero or negative, the loop is
                // skipped entirely, because as a do-while it would otherwise run once.
                if ((int)c.FP <= 0)
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    // A0 points at the counter byte 0x800749C9, with the row-select byte
                    // 0x800749CB at A0 + 2. A1 is the table base 0x80068058 (0x80070000 - 0x7FA8),
                    // made of 8-byte rows. A2 holds the 32 stored into each seeded slot.
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 + 0x49c9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)18889), c.A0, prev);
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 - 0x7fa8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-32680), c.A1, prev);
                    c.A2 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // While the counter c is below 8, each pass picks slot s = table[row * 8 + c],
                    // where row is the byte at 0x800749CB. It sets that slot's progress byte at
                    // 0x80074950 + s to FP - i, its byte at 0x80074958 + s to 32, and its state
                    // byte at 0x80074960 + s to 0.
                    do
                    {
                        // Interrupts.Poll runs at the top of every pass of both loops here, so a
                        // large step count still gives the runtime's interrupt handling a turn on
                        // each pass.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V1 = ram.ReadU8(c.A0 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        prev = c.V1;
                        // For example, with FP = 3 and c starting at 6, pass 0 seeds a slot with 3
                        // and pass 1 seeds a slot with 2. Pass 2 sees c = 8 and seeds nothing.
                        c.V0 = c.V1 < 8u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)8), c.V0, prev);
                        if (c.V0 != 0u)
                        {
                            c.V0 = ram.ReadU8(c.A0 + 0x2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            // The slot number read from the table is a byte, so it is added to
                            // 0x80070000 and the store offset to reach the per-slot byte arrays.
                            c.V1 = ram.ReadU8(c.V0 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            lhs = c.FP;
                            rhs = c.A3;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 30, 7, c.V0, lhs, rhs);
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            lhs = c.At;
                            rhs = c.V1;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                            ram.WriteU8(c.At + 0x4950u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4950u, c.V0);
                            // The slot is looked up again from the same row byte, counter byte and
                            // table before each of the next two stores, because V0 and V1 are
                            // reused between stores.
                            c.V0 = ram.ReadU8(c.A0 + 0x2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = ram.ReadU8(c.A0 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            prev = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            c.V0 = ram.ReadU8(c.V0 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                            ram.WriteU8(c.At + 0x4958u, (byte)c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4958u, c.A2);
                            c.V0 = ram.ReadU8(c.A0 + 0x2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = ram.ReadU8(c.A0 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            prev = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            c.V0 = ram.ReadU8(c.V0 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                            ram.WriteU8(c.At + 0x4960u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4960u, 0u);
                        }
                        // The counter byte advances on every pass, seeded or not, and is written
                        // back as a byte, so 255 wraps to 0. A3 counts passes, and the loop ends
                        // when A3 reaches FP, compared as signed.
                        c.V0 = ram.ReadU8(c.A0 + 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.A3;
                        c.A3 = c.A3 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, prev);
                        prev = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                        ram.WriteU8(c.A0 + 0u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.V0);
                        lhs = c.A3;
                        rhs = c.FP;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 30, c.V0, lhs, rhs);
                    } while (c.V0 != 0u);
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The byte at 0x80074CE5 is cleared only when four conditions hold: the counter
                // byte is below 30, the upper 16 bits of the word at 0x80074CD8 equal 0x0707, and
                // the byte at 0x80074CE0 equals 4.
                c.V0 = ram.ReadU8(c.V0 + 0x49c9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 < 30u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)30), c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V1 = 0xffff0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0xffff0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ram.ReadU32(c.V0 + 0x4cd8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4cd8u, c.V0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = 0x07070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ram.ReadU8(c.V1 + 0x4ce0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if (c.V1 == c.V0)
                        {
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            ram.WriteU8(c.At + 0x4ce5u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4ce5u, 0u);
                        }
                    }
                }
                // S2 = 0x800749CA. Its byte selects how the shared vectors at 0x80074930 and
                // 0x800749D4 are prepared before the slot loop. Both branches end with S3 = 0 and
                // S0 = SP+56, which the loop depends on.
                c.S2 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                prev = c.S2;
                c.S2 = c.S2 + 0x49cau;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)18890), c.S2, prev);
                c.V0 = ram.ReadU8(c.S2 + 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    prev = c.S2;
                    c.A0 = c.S2 + 0xau;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)10), c.A0, prev);
                    prev = c.S2;
                    // When the byte is zero, func_80016D54 is called with 0x80074930 (S2 - 0x9A),
                    // 0x80074CC0 and 0x800749FC (S2 + 0x32).
                    c.A0 = c.S2 - 0x9au;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)-154), c.A0, prev);
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 + 0x4cc0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)19648), c.A1, prev);
                    prev = c.S2;
                    c.A2 = c.S2 + 0x32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, unchecked((short)50), c.A2, prev);
                    c.RA = 0x800463a0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    // S3 is the slot index and S0 the SP+56 work area used throughout the loop.
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    prev = c.SP;
                    c.S0 = c.SP + 0x38u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, prev);
                }
                else
                {
                    prev = c.S2;
                    c.A0 = c.S2 + 0xau;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)10), c.A0, prev);
                    // When the byte is nonzero, the bytes at 0x80074CCC..0x80074CCE are copied to
                    // 0x8007493C..0x8007493E. Then func_80015F54 is called with 0x800749D4,
                    // 0x80074E88 (0x80074CCC + 0x1BC), 20, and the byte from 0x80074CCE still in
                    // A3.
                    c.S0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    prev = c.S0;
                    c.S0 = c.S0 + 0x4cccu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)19660), c.S0, prev);
                    prev = c.S0;
                    c.A1 = c.S0 + 0x1bcu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)444), c.A1, prev);
                    c.V0 = ram.ReadU8(c.S0 + 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU8(c.V1 + 0x4ccdu);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A3 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = ram.ReadU8(c.A3 + 0x4cceu);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x493cu, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x493cu, c.V0);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x493du, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x493du, c.V1);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x493eu, (byte)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x493eu, c.A3);
                    c.A2 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80046270u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F54(c, m);
                    c.A2 = 0x1f0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    prev = c.A2;
                    c.A2 = c.A2 | 0xffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)65535), c.A2, prev);
                    prev = c.S0;
                    c.A0 = c.S0 + 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)40), c.A0, prev);
                    prev = c.SP;
                    c.S1 = c.SP + 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)40), c.S1, prev);
                    // A packed word is found through a pointer chain. base is the word at
                    // 0x80072620. p is the word at base + b1 * 4 + 0x38, where b1 is the byte at
                    // 0x80074CD8. q is the word at p + b2 * 4 + 0x24, where b2 is the byte at
                    // 0x80074CDE.
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ram.ReadU8(c.V0 + 0x4cd8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU32(c.V1 + 0x2620u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x2620u, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU8(c.V1 + 0x4cdeu);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = ram.ReadU32(c.V0 + 0x38u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x38u, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = ram.ReadU32(c.V1 + 0x24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x24u, c.V0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    lhs = c.V0;
                    rhs = c.A2;
                    // The packed word is read at ((q & 0x1FFFFF) << 1) + 0x10. Only the low 21
                    // bits of q take part in the address.
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                    c.A3 = ram.ReadU32(c.V0 + 0x10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 0x10u, c.A3);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    prev = c.A3;
                    // The packed word is split into three signed fields at SP+40, +44 and +48:
                    // bits 31..21, bits 20..10, and bits 9..0. The last field is shifted into an
                    // 11-bit position, so it comes out doubled. For 0x00200C01 this gives 1, 3 and
                    // 2.
                    c.V0 = (uint)((int)c.A3 >> 21);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 21, c.V0, prev);
                    ram.WriteU32(c.SP + 40u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                    prev = c.A3;
                    c.V0 = c.A3 << 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 11, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 21);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 21, c.V0, prev);
                    ram.WriteU32(c.SP + 44u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                    prev = c.A3;
                    c.V0 = c.A3 << 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 22, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 21);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 21, c.V0, prev);
                    ram.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    // The vector goes through func_80016644 with 0x80074CF4, as the emitter's
                    // vector did. It then goes through func_80016D54, which here gets 0x80074930
                    // in A0 and 0x80074CC0 in A2.
                    c.RA = 0x800462e8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016644(c, m);
                    prev = c.S2;
                    c.A0 = c.S2 - 0x9au;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)-154), c.A0, prev);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    prev = c.S0;
                    c.A2 = c.S0 - 0xcu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, unchecked((short)-12), c.A2, prev);
                    c.RA = 0x800462f8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ram.ReadU8(c.V1 + 0x49c9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V1;
                    c.V0 = c.V1 < 8u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)8), c.V0, prev);
                    // The A1 argument for func_80016CFC is chosen from 12-byte entries starting at
                    // 0x800678FC. For a counter c below 8 it is entry c >> 1, found as ((c >> 1) *
                    // 3) << 2. For c = 5, this gives 24, so the entry is at 0x80067914.
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // For a counter of 8 or more, the entry is 0x8006792C, which is 48 bytes
                        // past 0x800678FC, that is, entry 4.
                        c.A1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        prev = c.A1;
                        c.A1 = c.A1 + 0x792cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)31020), c.A1, prev);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        prev = c.V1;
                        c.V0 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 1, c.V0, prev);
                        prev = c.V0;
                        c.A1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                        prev = c.A1;
                        c.A1 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x78fcu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)30972), c.V0, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                    }
                    // S3 is cleared here so the slot loop starts at slot 0. func_80016CFC then
                    // gets SP+40 in A0 and the chosen entry in A1.
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.RA = 0x80046340u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    // The vector at SP+40 goes through func_80016644 with 0x800749D4. Then
                    // func_80016D54 gets 0x80074930 (0x800749D4 - 0xA4) in both A0 and A1, and
                    // SP+40 in A2.
                    c.S2 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    prev = c.S2;
                    c.S2 = c.S2 + 0x49d4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)18900), c.S2, prev);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    prev = c.SP;
                    c.S1 = c.SP + 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)40), c.S1, prev);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.RA = 0x8004635cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016644(c, m);
                    prev = c.S2;
                    c.S0 = c.S2 - 0xa4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, unchecked((short)-164), c.S0, prev);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.RA = 0x80046370u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    prev = c.S2;
                    // func_80016D88 gets 0x800749FC, 0x80074930 and 0x80074CC0. The zero branch
                    // above passes the same three addresses to func_80016D54 in a different order.
                    c.A0 = c.S2 + 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)40), c.A0, prev);
                    c.A2 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    prev = c.A2;
                    c.A2 = c.A2 + 0x4cc0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)19648), c.A2, prev);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x80046384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                    prev = c.SP;
                    c.S0 = c.SP + 0x38u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, prev);
                }
                // These are the loop cursors. S2 walks the progress bytes from 0x80074950, S4 the
                // state bytes from 0x80074960, and S5 the 12-byte records from 0x80074A08. SP+112
                // holds 12 * slot as an offset into 0x80068068.
                prev = c.SP;
                c.S1 = c.SP + 0x48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)72), c.S1, prev);
                c.S6 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
                prev = c.S6;
                c.S6 = c.S6 + 0x49d4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)18900), c.S6, prev);
                ram.WriteU32(c.SP + 112u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 112u, 0u);
                prev = c.S6;
                c.S2 = c.S6 - 0x84u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 22, unchecked((short)-132), c.S2, prev);
                prev = c.S6;
                // S6 stays at 0x800749D4 and S7 at 0x80074A08 for the whole loop. That is why S7 -
                // 0x3C reads the word at 0x800749CC and S7 - 0x34 addresses 0x800749D4.
                c.S4 = c.S6 - 0x74u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 22, unchecked((short)-116), c.S4, prev);
                prev = c.S6;
                c.S7 = c.S6 + 0x34u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 22, unchecked((short)52), c.S7, prev);
                c.S5 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 23, c.S5);
                // Visits slots 0..7 in order. The cursors step at the bottom, and SP+112 is stored
                // back both when continuing and after the break.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU8(c.S2 + 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A zero progress byte marks the slot idle for this call. The slot only
                    // increments the idle counter at SP+88, then moves to the next slot.
                    if (c.V0 == 0u)
                    {
                        prev = c.S3;
                        c.V0 = (int)c.S3 < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, prev);
                        c.T0 = ram.ReadU32(c.SP + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 88u, c.T0);
                        prev = c.T0;
                        c.T0 = c.T0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, prev);
                        ram.WriteU32(c.SP + 88u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 88u, c.T0);
                    }
                    else
                    {
                        prev = c.S3;
                        c.V0 = (int)c.S3 < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, prev);
                        // Slots 0..3 use a row length n of 24 and an end value of 32. Slots 4..7
                        // use n = 32 and an end value of 40. A0 carries n and V1 the end value.
                        if (c.V0 == 0u)
                        {
                            c.A0 = 24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.V1 = 0x28u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        else
                        {
                            c.A0 = 24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.V1 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        // When the state byte is nonzero, the progress byte grows by FP and is
                        // truncated to 8 bits. With FP = 3, a progress of 30 becomes 33.
                        c.V0 = ram.ReadU8(c.S4 + 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0u)
                        {
                            c.V0 = ram.ReadU8(c.S2 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            lhs = c.V0;
                            rhs = c.FP;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                            ram.WriteU8(c.S2 + 0u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0u, c.V0);
                        }
                        // A progress at or above the end value resets the progress byte to 0.
                        // Unless the slot is seeded again first, it then counts as idle on the
                        // next call. The compare is signed, but a byte is never negative.
                        c.V0 = ram.ReadU8(c.S2 + 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ram.WriteU8(c.S2 + 0u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0u, 0u);
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = ram.ReadU8(c.S4 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // State 2 means nothing more is done for this slot on this call.
                            if (c.V1 == c.V0)
                            {
                                prev = c.S3;
                                c.V0 = (int)c.S3 < 4 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, prev);
                            }
                            else
                            {
                                prev = c.S3;
                                c.V0 = (int)c.S3 < 4 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, prev);
                                // Each slot's row is a table of 8-byte entries. Slots 0..3 use
                                // 0x80067938 + slot * 24 * 8, and slots 4..7 use 0x80067C38 +
                                // (slot - 4) * 32 * 8. For example, slot 2 gets 0x80067AB8 and
                                // slot 5 gets 0x80067D38.
                                if (c.V0 == 0u)
                                {
                                    lhs = c.S3;
                                    rhs = c.A0;
                                    product = (long)(int)lhs * (long)(int)rhs;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 4, c.HI, c.LO, lhs, rhs, true);
                                    prev = c.S3;
                                    c.V0 = c.S3 - 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)-4), c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.A0;
                                    product = (long)(int)lhs * (long)(int)rhs;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                                    c.V0 = 0x80060000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 + 0x7c38u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)31800), c.V0, prev);
                                }
                                else
                                {
                                    lhs = c.S3;
                                    rhs = c.A0;
                                    product = (long)(int)lhs * (long)(int)rhs;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 4, c.HI, c.LO, lhs, rhs, true);
                                    c.V0 = 0x80060000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 + 0x7938u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)31032), c.V0, prev);
                                }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                prev = c.T0;
                                // The row base is LO * 8 plus the chosen table start, and it stays
                                // in V1 for both branches below.
                                c.V1 = c.T0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 3, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                // Take p as the progress byte and n as the row length. If p < n -
                                // 1, the later branch uses entry p + 1. If p is n - 1 or n,
                                // nothing is done. If p is above n, work is done only while p is
                                // at most n + FP.
                                c.A1 = ram.ReadU8(c.S2 + 0x0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                prev = c.A0;
                                c.A2 = c.A0 + 0xffffffffu;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 4, unchecked((short)-1), c.A2, prev);
                                lhs = c.A1;
                                rhs = c.A2;
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, lhs, rhs);
                                if (c.V0 == 0u)
                                {
                                    lhs = c.A0;
                                    rhs = c.A1;
                                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                                    if (c.V0 == 0u)
                                    {
                                        lhs = c.A0;
                                        rhs = c.FP;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 30, c.V0, lhs, rhs);
                                    }
                                    else
                                    {
                                        // For example, with n = 24 and FP = 3, a progress of 25 to
                                        // 27 takes the tail path, while 28 to 31 does nothing
                                        // until the end value of 32 resets the slot.
                                        lhs = c.A0;
                                        rhs = c.FP;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 30, c.V0, lhs, rhs);
                                        lhs = c.V0;
                                        rhs = c.A1;
                                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs);
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        }
                                        else
                                        {
                                            // In the tail case, func_80017248 gets SP+56 and the
                                            // row's last entry, row + (n - 1) * 8. The work area
                                            // then goes through func_80016644 with 0x800749D4, and
                                            // through func_80016D54 with 0x80074930 in A2.
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            prev = c.A2;
                                            c.A1 = c.A2 << 3;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 3, c.A1, prev);
                                            lhs = c.V1;
                                            rhs = c.A1;
                                            c.A1 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, lhs, rhs);
                                            c.RA = 0x80046670u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80017248(c, m);
                                            c.A0 = c.S6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.A2 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                            c.RA = 0x80046680u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80016644(c, m);
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            prev = c.S6;
                                            c.A2 = c.S6 - 0xa4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 22, unchecked((short)-164), c.A2, prev);
                                            c.RA = 0x80046690u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80016D54(c, m);
                                            // func_80016CEC is given SP+72 alone before that
                                            // vector is passed as A3 to the dispatched routine.
                                            c.A0 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                            c.RA = 0x80046698u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80016CEC(c, m);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0x49ccu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x49ccu, c.V0);
                                            // The dispatch that follows gets A0 = 1, A2 = SP+56
                                            // and A3 = SP+72. A1 is 1 when the word at 0x800749CC
                                            // is nonzero and 0 when it is zero.
                                            if (c.V0 == 0u)
                                            {
                                                c.A0 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                c.A1 = 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                            }
                                            else
                                            {
                                                c.A0 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                c.A1 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                            }
                                            c.A2 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                            c.A3 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                            c.RA = 0x800466d0u;
                                            Dispatcher.Call(c, m, c.V0);
                                            // The word at 0x800749CC is read again from memory
                                            // after the first dispatch. When it is zero, an extra
                                            // dispatch follows with A0 = 4, A1 = 0x4E, A2 = SP+56
                                            // and A3 = 0.
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0x49ccu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x49ccu, c.V0);
                                            if (c.V0 != 0u)
                                            {
                                                c.A0 = 4u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                            }
                                            else
                                            {
                                                c.A0 = 4u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                c.A1 = 0x4eu;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                                prev = c.SP;
                                                c.A2 = c.SP + 0x38u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, prev);
                                                c.V0 = 0x80070000u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                                c.A3 = 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                                c.RA = 0x80046700u;
                                                Dispatcher.Call(c, m, c.V0);
                                            }
                                            // func_800166BC gets A0 = 0x80068068 + 12 * slot and
                                            // A1 = SP+72. The base comes from 0x80070000 - 0x7F98,
                                            // and the offset is the value kept at SP+112.
                                            c.A0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            prev = c.A0;
                                            c.A0 = c.A0 - 0x7f98u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-32664), c.A0, prev);
                                            c.T0 = ram.ReadU32(c.SP + 112u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 112u, c.T0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            lhs = c.T0;
                                            rhs = c.A0;
                                            c.A0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, lhs, rhs);
                                            c.RA = 0x80046718u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_800166BC(c, m);
                                            // The closing dispatch uses A0 = w * 5 + 5, built as
                                            // (w << 2) + w + 5 from the word w at 0x800749CC. The
                                            // other arguments are A1 = 0x4F, A2 = SP+56 and A3 =
                                            // SP+72. For w = 2, A0 is 15.
                                            c.A1 = 0x4fu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                            prev = c.SP;
                                            c.A2 = c.SP + 0x38u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, prev);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0x49ccu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x49ccu, c.V0);
                                            c.A3 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                            prev = c.V0;
                                            c.A0 = c.V0 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, prev);
                                            lhs = c.A0;
                                            rhs = c.V0;
                                            c.A0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                            prev = c.A0;
                                            c.A0 = c.A0 + 0x5u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)5), c.A0, prev);
                                            c.RA = 0x80046748u;
                                            Dispatcher.Call(c, m, c.V0);
                                        }
                                    }
                                }
                                else
                                {
                                    lhs = c.A0;
                                    rhs = c.A1;
                                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                                    // In the main case, func_80017248 gets SP+56 and the entry
                                    // after the current one, row + (p + 1) * 8. For example, p = 3
                                    // uses row + 32.
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    prev = c.A1;
                                    c.A1 = c.A1 + 0x1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, prev);
                                    prev = c.A1;
                                    c.A1 = c.A1 << 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
                                    lhs = c.V1;
                                    rhs = c.A1;
                                    c.A1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, lhs, rhs);
                                    c.RA = 0x80046498u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80017248(c, m);
                                    // The work area then passes through func_80016644 with
                                    // 0x800749D4, and through func_80016D54 with 0x80074930 in A2,
                                    // as in the tail case.
                                    c.A0 = c.S6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.A2 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                    c.RA = 0x800464a8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80016644(c, m);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    prev = c.S6;
                                    c.A2 = c.S6 - 0xa4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 22, unchecked((short)-164), c.A2, prev);
                                    c.RA = 0x800464b8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80016D54(c, m);
                                    // The state byte picks the A1 argument for SP+72. With a
                                    // nonzero state, func_80016CFC gets SP+72 and the slot's
                                    // 12-byte record. In state 0 it gets SP+72 and 0x80074CC0, and
                                    // the state then becomes 1.
                                    c.V0 = ram.ReadU8(c.S4 + 0x0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 != 0u)
                                    {
                                        prev = c.SP;
                                        c.A0 = c.SP + 0x48u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                                        c.A1 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                        c.RA = 0x800464ecu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80016CFC(c, m);
                                    }
                                    else
                                    {
                                        // The seed loop leaves a new slot in state 0, so the first
                                        // visit after a seed uses 0x80074CC0.
                                        prev = c.SP;
                                        c.A0 = c.SP + 0x48u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                                        c.A1 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                        prev = c.A1;
                                        c.A1 = c.A1 + 0x4cc0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)19648), c.A1, prev);
                                        prev = c.SP;
                                        c.A0 = c.SP + 0x48u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                                        c.RA = 0x800464d8u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80016CFC(c, m);
                                        c.V0 = 0x1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ram.WriteU8(c.S4 + 0u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 0u, c.V0);
                                    }
                                    // func_80016CFC is called again with the slot record in A0 and
                                    // SP+56 in A1. This happens after the state-dependent call, so
                                    // that call sees the record before this call runs.
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800464f8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80016CFC(c, m);
                                    // A3 for func_8004B5D4 is 0x10000 when the word at 0x800749CC
                                    // is zero and 0x90000 otherwise.
                                    c.V0 = ram.ReadU32(c.S7 - 0x3cu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 - 0x3cu, c.V0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A3 = 0x10000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                    }
                                    else
                                    {
                                        c.A3 = 0x10000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                        c.A3 = 0x90000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                    }
                                    // func_8004B5D4 gets SP+56, 0xA0, 0 and that A3. It also gets
                                    // two more zero arguments in the outgoing stack words at SP+16
                                    // and SP+20.
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.A1 = 0xa0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                    ram.WriteU32(c.SP + 16u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                                    ram.WriteU32(c.SP + 20u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                                    c.RA = 0x80046524u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8004B5D4(c, m);
                                    // proceed is true when func_8004B5D4 returns nonzero.
                                    // Otherwise func_80048030 is tried with SP+72 and SP+56. A
                                    // zero from both leaves the state and progress bytes unchanged
                                    // on this call.
                                    bool proceed = true;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 0x2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 0x2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        prev = c.SP;
                                        c.A0 = c.SP + 0x48u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x80046538u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80048030(c, m);
                                        proceed = c.V0 != 0u;
                                        c.V0 = 0x2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    if (proceed)
                                    {
                                        // On success the state becomes 2, which the state check
                                        // above treats as finished on later calls. The current
                                        // progress byte is copied to the slot's byte at
                                        // 0x80074958.
                                        ram.WriteU8(c.S4 + 0u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 0u, c.V0);
                                        c.V0 = ram.ReadU8(c.S2 + 0x0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.At = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        lhs = c.At;
                                        rhs = c.S3;
                                        c.At = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 19, c.At, lhs, rhs);
                                        ram.WriteU8(c.At + 0x4958u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4958u, c.V0);
                                        // SP+72..80 is set to (-16, (r & 0x1F) - 16, 0), so the
                                        // middle value ranges from -16 to 15. The vector then
                                        // passes through func_80016644 with 0x800749D4 (S7 -
                                        // 0x34).
                                        c.V0 = 0xfffffff0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ram.WriteU32(c.SP + 72u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72u, c.V0);
                                        c.RA = 0x80046560u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        rand(c, m);
                                        prev = c.S7;
                                        c.A0 = c.S7 - 0x34u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, unchecked((short)-52), c.A0, prev);
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.A2 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                                        prev = c.V0;
                                        c.V0 = c.V0 & 0x1fu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)31), c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 + 0xfffffff0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, prev);
                                        ram.WriteU32(c.SP + 76u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76u, c.V0);
                                        ram.WriteU32(c.SP + 80u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80u, 0u);
                                        c.RA = 0x80046580u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80016644(c, m);
                                        c.A0 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.A1 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        c.A2 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                        c.V0 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                        c.A3 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                        // SP+80 is zeroed again after func_80016644, so the third
                                        // word is 0 whatever that call left in it. The dispatch
                                        // then gets A0 = 1, A1 = 1, A2 = SP+56 and A3 = SP+72.
                                        ram.WriteU32(c.SP + 80u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80u, 0u);
                                        c.RA = 0x800465a0u;
                                        Dispatcher.Call(c, m, c.V0);
                                        c.V0 = ram.ReadU32(c.S7 - 0x3cu);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 - 0x3cu, c.V0);
                                        // As in the tail case, a zero word at 0x800749CC adds a
                                        // dispatch with A0 = 4, A1 = 0x4E, A2 = SP+56 and A3 = 0.
                                        if (c.V0 != 0u)
                                        {
                                            c.A1 = 0x4eu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        }
                                        else
                                        {
                                            c.A1 = 0x4eu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                            c.A0 = 0x4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                            c.A2 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                            c.A3 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                            c.RA = 0x800465ccu;
                                            Dispatcher.Call(c, m, c.V0);
                                        }
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        // SP+72 is set to (48, 0, 0) and passed to func_800166BC
                                        // as both A0 and A1. The tail case passes a table entry at
                                        // 0x80068068 as A0 instead.
                                        c.V0 = 0x30u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ram.WriteU32(c.SP + 72u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72u, c.V0);
                                        ram.WriteU32(c.SP + 76u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 76u, 0u);
                                        ram.WriteU32(c.SP + 80u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80u, 0u);
                                        c.RA = 0x800465e8u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_800166BC(c, m);
                                        // This is the same closing dispatch as the tail case: A0 =
                                        // w * 5 + 5 from the word at 0x800749CC, with A1 = 0x4F.
                                        c.A1 = 0x4fu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        c.A2 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                        c.V0 = ram.ReadU32(c.S7 - 0x3cu);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 - 0x3cu, c.V0);
                                        c.A3 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                        prev = c.V0;
                                        c.A0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, prev);
                                        lhs = c.A0;
                                        rhs = c.V0;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                        c.V0 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = ram.ReadU32(c.V0 + 0xfffff8fcu);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xfffff8fcu, c.V0);
                                        prev = c.A0;
                                        c.A0 = c.A0 + 0x5u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)5), c.A0, prev);
                                        c.RA = 0x80046614u;
                                        Dispatcher.Call(c, m, c.V0);
                                        // SP+96 limits func_80052C84 to at most one call per call
                                        // of this method. The first slot to reach this point sets
                                        // the flag to 1 and makes the call.
                                        c.T0 = ram.ReadU32(c.SP + 96u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96u, c.T0);
                                        if (c.T0 != 0u)
                                        {
                                            c.A2 = 4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        }
                                        else
                                        {
                                            c.A2 = 4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                            c.A1 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                            prev = c.A1;
                                            c.A1 = c.A1 + 0x4cc0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)19648), c.A1, prev);
                                            c.V0 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            // func_80052C84 gets the byte at offset 0x28 of the
                                            // structure whose address is stored at 0x8007247C,
                                            // together with 0x80074CC0, 4 and 0.
                                            c.V0 = ram.ReadU32(c.V0 + 0x247cu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x247cu, c.V0);
                                            c.A3 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                            c.A0 = ram.ReadU8(c.V0 + 0x28u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                            c.T0 = 1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                            ram.WriteU32(c.SP + 96u, c.T0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 96u, c.T0);
                                            c.RA = 0x80046648u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80052C84(c, m);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // S2 and S4 step one byte, and S5 and the SP+112 offset step 12 bytes. The
                    // loop ends after slot 7, when S3 reaches 8.
                    prev = c.S2;
                    c.S2 = c.S2 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
                    prev = c.S4;
                    c.S4 = c.S4 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)1), c.S4, prev);
                    prev = c.S5;
                    c.S5 = c.S5 + 0xcu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)12), c.S5, prev);
                    prev = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prev);
                    c.T0 = ram.ReadU32(c.SP + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 112u, c.T0);
                    prev = c.S3;
                    c.V0 = (int)c.S3 < 8 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)8), c.V0, prev);
                    prev = c.T0;
                    c.T0 = c.T0 + 0xcu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)12), c.T0, prev);
                    if (c.V0 == 0u) break;
                    ram.WriteU32(c.SP + 112u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 112u, c.T0);
                }
                // The break skips the store inside the loop, so the final offset of 96 is stored
                // here.
                ram.WriteU32(c.SP + 112u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 112u, c.T0);
                // SP+88 reaches 8 only when every slot was idle at its turn. In that case the byte
                // at 0x800749C8 is cleared, and later calls skip the whole slot section until that
                // byte is set again.
                c.T0 = ram.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 88u, c.T0);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.T0 == c.V0)
                {
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ram.WriteU8(c.At + 0x49c8u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x49c8u, 0u);
                }
            }
            // RA, FP and S0..S7 are restored from the offsets where they were saved, and the
            // 160-byte frame is released. SP and these registers then hold their values from
            // entry.
            c.RA = ram.ReadU32(c.SP + 0x9cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x9cu, c.RA);
            c.FP = ram.ReadU32(c.SP + 0x98u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x98u, c.FP);
            c.S7 = ram.ReadU32(c.SP + 0x94u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x94u, c.S7);
            c.S6 = ram.ReadU32(c.SP + 0x90u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x90u, c.S6);
            c.S5 = ram.ReadU32(c.SP + 0x8cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x8cu, c.S5);
            c.S4 = ram.ReadU32(c.SP + 0x88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x88u, c.S4);
            c.S3 = ram.ReadU32(c.SP + 0x84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x84u, c.S3);
            c.S2 = ram.ReadU32(c.SP + 0x80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x80u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 0x7cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x7cu, c.S1);
            c.S0 = ram.ReadU32(c.SP + 0x78u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x78u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 0xa0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)160), c.SP, prev);
        }
    }
}
