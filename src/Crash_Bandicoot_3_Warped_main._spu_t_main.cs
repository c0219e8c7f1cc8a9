/*
 * Runs a four-mode control routine on the emulated CPU state: the mode arrives in A0, further
 * arguments in A1 and A2, and the result leaves in V0. The body opens a guest stack frame, picks
 * one of three local functions by A0, then restores RA, S0 and SP whichever branch ran. The local
 * functions capture c, ps1, m and the constant Hi. Modes 0 and 1 leave a flag word at Hi-244 that
 * mode 3 reads to choose both the control bits it waits for and its final command word. Mode 2
 * stores the 16-bit value that modes 0 and 1 wait for. When Pgxp.CpuTracking is on, each guest
 * register or memory operation is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _spu_t_main(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            PSMemory ps1 = (PSMemory)m;
            // Fixed globals are addressed as Hi minus a small offset, for example Hi-244 =
            // 0x8005FF0C.
            const uint Hi = 0x80060000u;
            uint old;

            // Spill the argument registers and open the frame.
            ps1.WriteU32(c.SP, c.A0);
            // Register numbers given to PgxpCpu follow MIPS numbering: 4 to 7 are A0 to A3, 16 is
            // S0, 29 is SP and 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
            ps1.WriteU32(c.SP + 4, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 4, c.A1);
            ps1.WriteU32(c.SP + 8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 8, c.A2);
            ps1.WriteU32(c.SP + 12, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
            old = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, old);
            ps1.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            old = c.SP;
            // After the 24-byte drop, the four spilled arguments sit at SP+24 to SP+36, so S0 =
            // SP+28 addresses the spilled A1; SetAddress and StartTransfer read their arguments
            // through these slots.
            c.S0 = c.SP + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)28, c.S0, old);
            // The value 1 in A2 serves as the mode-1 comparison value here, as the flag stored by
            // SetDirection(true) and as the flag value StartTransfer compares against.
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            ps1.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);

            bool modeOne = c.A0 == c.A2;
            ps1.WriteU32(c.SP + 24, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24, c.A0);

            if (modeOne) {
                SetDirection(false);
            } else {
                old = c.A0;
                // The compare is signed, so a negative A0 such as 0xFFFFFFFF takes the below-two
                // branch, fails the zero test and returns V0 = 0 without touching memory.
                c.V0 = (int)c.A0 < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)2, c.V0, old);
                bool belowTwo = c.V0 != 0;
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (belowTwo) {
                    bool modeZero = c.A0 == 0;
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    if (modeZero) {
                        SetDirection(true);
                    }
                } else {
                    bool modeTwo = c.A0 == c.V0;
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (modeTwo) {
                        SetAddress();
                    } else {
                        // Any A0 of 4 or more ends here with V0 = 0 and no memory side effects.
                        bool modeThree = c.A0 == c.V0;
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        if (modeThree) {
                            StartTransfer();
                        }
                    }
                }
            }

            // Close the frame.
            c.RA = ps1.ReadU32(c.SP + 20);
            // This epilogue also runs after a helper times out, so the V0 left by the helper is
            // what the caller sees.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps1.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old);

            // Modes 0 and 1: record the direction, wait for the address register, then set the control bits.
            void SetDirection(bool modeZero) {
                uint prev;
                c.A1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // A1 now holds a pointer read from Hi-324; offsets 422 and 426 from it are the
                // 16-bit fields this routine polls and updates.
                c.A1 = ps1.ReadU32(c.A1 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 324, c.A1);
                c.A0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = ps1.ReadU16(c.A0 - 300);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 300, c.A0);
                c.V0 = ps1.ReadU16(c.A1 + 422);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 422, c.V0);
                c.At = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Mode 0 stores 1 in the flag word at Hi-244 and mode 1 stores 0; StartTransfer
                // reads this flag later.
                if (modeZero) {
                    ps1.WriteU32(c.At - 244, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 244, c.A2);
                } else {
                    ps1.WriteU32(c.At - 244, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 244, 0u);
                }

                // If the field at pointer+422 already equals the 16-bit value at Hi-300, the wait
                // is skipped and V1 stays 0.
                bool ready = c.V0 == c.A0;
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                if (!ready) {
                    prev = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                    // V1 is 1 on the first pass and is bumped after each failed read, so at most
                    // 3840 reads happen (V1 = 1 to 3840) before V1 reaches 3841 and the limit test
                    // fails. Interrupts are polled on every pass so the awaited value can change
                    // meanwhile.
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.V1;
                        c.V0 = c.V1 < 3841u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, prev);
                        bool inTime = c.V0 != 0;
                        c.V0 = 0xFFFFFFFEu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (!inTime) {
                            // On timeout the control field at pointer+426 is left unchanged and V0
                            // stays 0xFFFFFFFE as the result.
                            return;
                        }
                        c.V0 = ps1.ReadU16(c.A1 + 422);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 422, c.V0);
                        if (c.V0 == c.A0) {
                            break;
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                }

                c.V1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 324, c.V1);
                c.V0 = ps1.ReadU16(c.V1 + 426);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                if (modeZero) {
                    prev = c.V0;
                    // Mode 0 sets bits 4 and 5 (0x30). Mode 1 clears both and then sets bit 5
                    // alone; for example 0x0031 becomes 0x0001 and then 0x0021.
                    c.V0 = c.V0 | 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)48, c.V0, prev);
                } else {
                    prev = c.V0;
                    c.V0 = c.V0 & 0xFFCF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFCF, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 | 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32, c.V0, prev);
                }
                ps1.WriteU16(c.V1 + 426, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }

            // Mode 2: scale the given address and store it in both address slots.
            void SetAddress() {
                // SP+28 is the spilled A1, the second argument.
                c.A0 = ps1.ReadU32(c.SP + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28, c.A0);
                c.V0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps1.ReadU32(c.V0 - 284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284, c.V0);
                c.V1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 324, c.V1);
                // Only the low five bits of the word at Hi-284 are used as the shift count. For
                // example, a count of 3 and an argument of 0x1000 give 0x200.
                int shift = (int)c.V0 & 31;
                uint value = c.A0;
                c.V0 = value >> shift;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, shift, c.V0, value);
                c.At = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The shifted value is cut to 16 bits and stored both at Hi-300 and in the field
                // at pointer+422; SetDirection later waits until that field matches the Hi-300
                // copy.
                ps1.WriteU16(c.At - 300, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 300, c.V0);
                ps1.WriteU16(c.V1 + 422, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 422, c.V0);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }

            // Mode 3: wait for the control bits, then program the block transfer.
            void StartTransfer() {
                uint prev;
                c.V0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps1.ReadU32(c.V0 - 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 244, c.V0);
                // A flag of 1, left by mode 0, makes the expected bits 48 (0x30); any other flag
                // value makes them 32, the pattern mode 1 writes.
                bool otherMode = c.V0 != c.A2;
                c.A0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (!otherMode) {
                    c.A0 = 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = ps1.ReadU32(c.A1 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 324, c.A1);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                c.V0 = ps1.ReadU16(c.A1 + 426);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 426, c.V0);
                prev = c.A0;
                // A0 is already 32 or 48, so this mask leaves it unchanged.
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0xFFFF, c.A0, prev);
                prev = c.V0;
                c.V0 = c.V0 & 48;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)48, c.V0, prev);

                bool ready = c.V0 == c.A0;
                prev = c.V1;
                // V1 is bumped before the readiness test here, so the loop below starts at 1 and
                // allows the same 3840 reads as the wait in SetDirection.
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                if (!ready) {
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.V1;
                        c.V0 = c.V1 < 3841u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, prev);
                        bool inTime = c.V0 != 0;
                        c.V0 = 0xFFFFFFFEu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (!inTime) {
                            return;
                        }
                        c.V0 = ps1.ReadU16(c.A1 + 426);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 426, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 & 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)48, c.V0, prev);
                        if (c.V0 == c.A0) {
                            break;
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                }

                c.V1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 244, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool modeFlagSet = c.V1 == c.V0;
                prev = c.S0;
                // S0 moves from the spilled A1 to the spilled A2 (SP+32). After the call, S0-4
                // reads the second argument and S0 reads the third.
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
                if (modeFlagSet) {
                    // RA is loaded with a fixed guest return address before the call, and the flag
                    // at Hi-244 selects which of the two functions runs.
                    c.RA = 0x8005018Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800504C4(c, m);
                } else {
                    c.RA = 0x8005019Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8005049C(c, m);
                }
                c.A2 = 0x01000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

                c.A0 = ps1.ReadU32(c.S0 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4, c.A0);
                c.At = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The second argument is parked at Hi-240, then read back and stored to the
                // address held in Hi-320.
                ps1.WriteU32(c.At - 240, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 240, c.A0);
                c.A0 = ps1.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                c.A1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = ps1.ReadU32(c.A1 - 320);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 320, c.A1);

                // Size in 64-byte blocks, rounded up.
                prev = c.A0;
                // For a third argument of 200, 200 >> 6 = 3 and 200 & 63 = 8 is nonzero, so the
                // count is 4. For 128 it is 2 + 0 = 2, and for 0 it is 0.
                c.V1 = c.A0 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 6, c.V1, prev);
                prev = c.A0;
                c.V0 = c.A0 & 63;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)63, c.V0, prev);
                uint zero = 0;
                uint rest = c.V0;
                c.V0 = zero < rest ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, zero, rest);
                c.A0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = ps1.ReadU32(c.A0 - 240);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 240, c.A0);
                uint blocks = c.V1;
                uint extra = c.V0;
                c.V1 = blocks + extra;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, blocks, extra);
                c.At = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The block count is kept at Hi-236 and read back for the shifted word below.
                ps1.WriteU32(c.At - 236, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 236, c.V1);
                ps1.WriteU32(c.A1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);

                c.V0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps1.ReadU32(c.V0 - 236);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 236, c.V0);
                c.V1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 316);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 316, c.V1);
                prev = c.V0;
                // The count goes into the upper halfword with 16 in the low bits, so 4 blocks give
                // 0x00040010; any count bits above 0xFFFF are shifted out.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 | 16;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16, c.V0, prev);
                ps1.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);

                c.V1 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps1.ReadU32(c.V1 - 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 244, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool sameMode = c.V1 == c.V0;
                prev = c.A2;
                // The command word is 0x01000201, or 0x01000200 when the flag at Hi-244 is 1. It
                // is written to the address held in Hi-312.
                c.A2 = c.A2 | 513;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)513, c.A2, prev);
                if (sameMode) {
                    c.A2 = 0x01000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    prev = c.A2;
                    c.A2 = c.A2 | 512;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)512, c.A2, prev);
                }
                c.V0 = Hi;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps1.ReadU32(c.V0 - 312);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 312, c.V0);
                ps1.WriteU32(c.V0, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0, c.A2);
                // A completed transfer setup returns V0 = 0. Only the timeout path above returns
                // 0xFFFFFFFE.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
    }
}
