/*
 * Two routines that work on a shared control block, reached through a pointer kept in a fixed RAM
 * slot, by running MIPS code on a CpuContext register file and PSMemory. _spu_Fr__spyro stores a
 * halfword at offset 422 of that block and sets bits 0x30 of the halfword at offset 426. It then
 * writes its arguments to addresses held in neighbouring slots and sets a flag word to 1.
 * _spu_FiDMA_spyro reads that flag to decide whether to call _spu_Fw1ts_spyro, clears the same
 * 0x30 bits, waits a bounded time for them to read back clear, then calls either a stored function
 * address or func_80059CE4. When CpuTracking is on, every step is mirrored to PgxpCpu using MIPS
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes no arguments; it writes V0, V1 and A0 itself and returns RA and SP as they were on
        /// entry, using a 24-byte stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FiDMA_spyro(CpuContext c, IMemory m) {
            var ram = ((PSMemory)m);
            c.V0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // This is the flag word that _spu_Fr__spyro sets to 1; a nonzero value here skips the
            // _spu_Fw1ts_spyro call below.
            c.V0 = ram.ReadU32(c.V0 - 11312U);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11312U, c.V0); }
            uint spOnEntry = c.SP;
            c.SP = c.SP - 24U;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spOnEntry); }

            // RA is spilled in both branches so the epilogue can reload it whether or not a call
            // happened.
            if (c.V0 != 0U) {
                ram.WriteU32(c.SP + 16U, c.RA);
                if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
            }
            else
            {
                ram.WriteU32(c.SP + 16U, c.RA);
                if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
                // This stands in for the jal link value the callee sees; the caller's RA is
                // restored from the frame at the end.
                c.RA = 2147844656U;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _spu_Fw1ts_spyro(c, m);
            }

            c.A0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = ram.ReadU32(c.A0 - 11392U);
            if (CpuTracking) { PgxpCpu.Lw(4, c.A0 - 11392U, c.A0); }
            // Offset 426 is the halfword that _spu_Fr__spyro ORs with 48; the mask 65487 (0xFFCF)
            // clears exactly bits 4 and 5, so 0x0037 becomes 0x0007.
            c.V0 = ram.ReadU16(c.A0 + 426U);
            if (CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426U, c.V0); }
            uint v0Before = c.V0;
            c.V0 = c.V0 & 65487U;
            if (CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65487, c.V0, v0Before); }
            ram.WriteU16(c.A0 + 426U, (ushort)c.V0);
            if (CpuTracking) { PgxpCpu.Sh(2, c.A0 + 426U, c.V0); }
            // The value is reread after the write, so the test sees what memory returns rather
            // than the value just written.
            c.V0 = ram.ReadU16(c.A0 + 426U);
            if (CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426U, c.V0); }
            uint v0BeforeMask = c.V0;
            c.V0 = c.V0 & 48U;
            if (CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)48, c.V0, v0BeforeMask); }

            // V1 ends as 0 in this branch; the other branch leaves it holding the pass count.
            if (c.V0 == 0U) {
                c.V1 = 0U;
                if (CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            }
            else
            {
                c.V1 = 0U;
                if (CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                uint v1Before = c.V1;
                c.V1 = c.V1 + 1U;
                if (CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, v1Before); }

                // This is a bounded wait: V1 counts up from 1 and the loop gives up once it
                // reaches 3841, so at most 3840 rereads happen, and timedOut records that the bits
                // never cleared.
                bool timedOut = false;
                while (true)
                {
                    // Interrupts are polled on every pass so emulated interrupts get serviced
                    // while this loop spins.
                    Interrupts.Poll(c, m);
                    uint v1Compare = c.V1;
                    c.V0 = c.V1 < 3841U ? 1U : 0U;
                    if (CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, v1Compare); }
                    if (c.V0 == 0U) {
                        timedOut = true;
                        break;
                    }
                    c.V0 = ram.ReadU16(c.A0 + 426U);
                    if (CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426U, c.V0); }
                    uint v0Poll = c.V0;
                    c.V0 = c.V0 & 48U;
                    if (CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)48, c.V0, v0Poll); }
                    // Leaving here means bits 4 and 5 read back clear before the limit, and V1
                    // holds the number of the pass that saw it.
                    if (c.V0 == 0U) {
                        break;
                    }
                    uint v1Step = c.V1;
                    c.V1 = c.V1 + 1U;
                    if (CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, v1Step); }
                }

                // The increment and decrement cancel, so V1 keeps the count it had at the break.
                if (!timedOut) {
                    uint v1BeforeInc = c.V1;
                    c.V1 = c.V1 + 1U;
                    if (CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, v1BeforeInc); }
                    uint v1BeforeDec = c.V1;
                    c.V1 = c.V1 - 1U;
                    if (CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-1), c.V1, v1BeforeDec); }
                }
            }

            c.V0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // This slot holds an optional function address; zero selects the direct call to
            // func_80059CE4.
            c.V0 = ram.ReadU32(c.V0 - 11336U);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11336U, c.V0); }

            if (c.V0 == 0U)
            {
                // The arguments are A0 = 0xF0000000 | 9 = 0xF0000009 and A1 = 32.
                c.A0 = 4026531840U;
                if (CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint a0Before = c.A0;
                c.A0 = c.A0 | 9U;
                if (CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)9, c.A0, a0Before); }
                c.A1 = 32U;
                if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 2147844804U;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80059CE4(c, m);
            }
            else
            {
                // Only A0 = 0xF0000000 is set on this path, and A1 keeps whatever it held before.
                // The slot is reloaded and called through Dispatcher, which resolves the address
                // at run time.
                c.A0 = 4026531840U;
                if (CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.V0 = 2147942400U;
                if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 11336U);
                if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11336U, c.V0); }
                c.RA = 2147844784U;
                Dispatcher.Call(c, m, c.V0);
            }

            // The epilogue reloads the saved RA and releases the 24-byte frame.
            c.RA = ram.ReadU32(c.SP + 16U);
            if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
            uint spOnExit = c.SP;
            c.SP = c.SP + 24U;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, spOnExit); }
        }

        /// <summary>
        /// Arguments arrive in A0, A1 and A2; S0, S1, RA and SP are preserved through a 32-byte
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fr__spyro(CpuContext c, IMemory m) {
            var ram = ((PSMemory)m);
            c.V0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V0 holds the control-block pointer, used for the offset-422 store after the
            // prologue.
            c.V0 = ram.ReadU32(c.V0 - 11392U);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11392U, c.V0); }
            uint spOnEntry = c.SP;
            c.SP = c.SP - 32U;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, spOnEntry); }
            // S0 and S1 are callee-saved, so the caller's values are spilled before these
            // registers are reused to keep A0 and A2 alive across the calls below.
            ram.WriteU32(c.SP + 20U, c.S1);
            if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 20U, c.S1); }
            c.S1 = c.A0;
            if (CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            ram.WriteU32(c.SP + 16U, c.S0);
            if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
            ram.WriteU32(c.SP + 24U, c.RA);
            if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 24U, c.RA); }
            // Only the low 16 bits of A1 are kept; for example, 0x12345 is stored as 0x2345.
            ram.WriteU16(c.V0 + 422U, (ushort)c.A1);
            if (CpuTracking) { PgxpCpu.Sh(5, c.V0 + 422U, c.A1); }
            c.S0 = c.A2;
            if (CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            c.RA = 2147844860U;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_Fw1ts_spyro(c, m);
            c.V1 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The block pointer is reloaded because the call may have overwritten V0 and V1.
            c.V1 = ram.ReadU32(c.V1 - 11392U);
            if (CpuTracking) { PgxpCpu.Lw(3, c.V1 - 11392U, c.V1); }
            c.V0 = ram.ReadU16(c.V1 + 426U);
            if (CpuTracking) { PgxpCpu.Lh(2, c.V1 + 426U, c.V0); }
            uint v0Before = c.V0;
            // This sets bits 4 and 5 (48), the same bits _spu_FiDMA_spyro later clears and waits
            // on.
            c.V0 = c.V0 | 48U;
            if (CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)48, c.V0, v0Before); }
            ram.WriteU16(c.V1 + 426U, (ushort)c.V0);
            if (CpuTracking) { PgxpCpu.Sh(2, c.V1 + 426U, c.V0); }
            uint s0BeforeShift = c.S0;
            // A2 moves into the upper half and is later ORed with 16, so A2 = 0x40 yields
            // 0x00400010; any bits of A2 above 15 are lost.
            c.S0 = c.S0 << 16;
            if (CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, s0BeforeShift); }
            c.RA = 2147844896U;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_Fw1ts_spyro(c, m);
            c.RA = 2147844904U;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800588B4(c, m);
            c.A0 = 16777216U;
            if (CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint a0Before = c.A0;
            // A0 = 0x01000000 | 0x200 = 0x01000200, which is written last, through the address
            // held in the -11380 slot.
            c.A0 = c.A0 | 512U;
            if (CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)512, c.A0, a0Before); }
            c.V0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = ram.ReadU32(c.V0 - 11388U);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11388U, c.V0); }
            // The slots at -11388, -11384 and -11380 each hold an address, and the stores go to
            // where those addresses point rather than into the slots; the original A0 goes first.
            ram.WriteU32(c.V0, c.S1);
            if (CpuTracking) { PgxpCpu.Sw(17, c.V0, c.S1); }
            c.V0 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = ram.ReadU32(c.V0 - 11384U);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 11384U, c.V0); }
            uint s0BeforeOr = c.S0;
            c.S0 = c.S0 | 16U;
            if (CpuTracking) { PgxpCpu.Ori(16, 16, (ushort)16, c.S0, s0BeforeOr); }
            ram.WriteU32(c.V0, c.S0);
            if (CpuTracking) { PgxpCpu.Sw(16, c.V0, c.S0); }
            c.V1 = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = ram.ReadU32(c.V1 - 11380U);
            if (CpuTracking) { PgxpCpu.Lw(3, c.V1 - 11380U, c.V1); }
            c.V0 = 1U;
            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The flag tested by _spu_FiDMA_spyro is set to 1 before the final store through the
            // third slot.
            c.At = 2147942400U;
            if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
            ram.WriteU32(c.At - 11312U, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.At - 11312U, c.V0); }
            ram.WriteU32(c.V1, c.A0);
            if (CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
            // RA, S1 and S0 are restored from the same offsets they were saved to, then the
            // 32-byte frame is released.
            c.RA = ram.ReadU32(c.SP + 24U);
            if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 24U, c.RA); }
            c.S1 = ram.ReadU32(c.SP + 20U);
            if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 20U, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 16U);
            if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
            uint spOnExit = c.SP;
            c.SP = c.SP + 32U;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, spOnExit); }
        }
    }
}
