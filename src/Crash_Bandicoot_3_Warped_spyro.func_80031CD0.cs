/*
 * Runs one update step for six axes, each a position word driven by a velocity word, using the row
 * of per-axis signed halfword tables picked by the index passed in A0. The tables hold a gain, a
 * damping factor and a dead-zone limit. For each axis an input is chosen, often a
 * target-minus-position difference wrapped into a 12-bit angle range. The input times the gain
 * pulls the velocity along by a damped step, and the position then advances by velocity >> 8. Mode
 * words in the global block at 0x80070000 and in the GP-relative area decide when an input is
 * forced to zero, when a velocity is zeroed or clamped, and when a small nudge replaces it. Values
 * pass between helpers through A0, A1, A2, A3 and LO, so the call order matters.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;


public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031CD0(CpuContext c, IMemory m)
    {
        // The cast happens once so the local helpers can use the PSMemory reads and writes
        // directly; m must be a PSMemory or the cast throws.
        PSMemory memory = (PSMemory)m;
        // Offsets below are added to these bases. Negative offsets reach below GlobalBase, e.g.
        // FlagsOffset gives 0x80070000 - 1756 = 0x8006F924.
        const uint GlobalBase = 0x80070000u;
        const uint TableBase = 0x80060000u;
        // State words are compared with SignBit plus low bits, such as 0x80000009 and 0x80000011,
        // as well as with the plain values 0, 3 and 6.
        const uint SignBit = 0x80000000u;
        const int StateOffset = 12432;
        const int FlagsOffset = -1756;
        const int AltFlagsOffset = -1736;
        const int LockOffset = 12540;
        const int NudgeOffset = 12548;

        // T0 keeps the caller's index for the whole step, and DoubleIndex turns it into a byte
        // offset into the halfword tables.
        c.T0 = MoveRegister(8, 4, c.A0);
        c.V0 = DoubleIndex(2);
        // Axis 0 gain is the signed halfword at 0x80060000 + 26084 + 2*index. Each later axis's
        // gain, factor and limit tables sit 12 bytes after the previous axis's.
        c.A2 = LoadTableHalf(6, 2, c.V0, 26084u);
        c.V1 = LoadGlobal(3, StateOffset);
        c.V0 = LoadConstant(2, 3u);
        // In state 3 the gain has a floor of 1475: a table value of 1000 becomes 1475, while 2000
        // is kept.
        bool boostMode = c.V1 == c.V0;
        c.V0 = SetLessThanImmediate(2, 6, c.A2, 1475);
        if (boostMode && c.V0 != 0u)
        {
            c.A2 = LoadConstant(6, 1475u);
        }

        // On false, A1 holds the final input but LO does not yet hold its product, so the multiply
        // is done here.
        if (!SelectFirstAxisInput())
        {
            Multiply(6, 5, c.A2, c.A1);
        }
        c.A3 = GlobalAddress(7, 12512);
        c.A0 = DoubleIndex(4);
        c.V0 = LoadTableHalf(2, 4, c.A0, 26156u);
        DampVelocity(26228u);

        // When global 19768 is 15 and 19772 is 11, axis 0 velocity is limited to ±2048.
        c.V1 = LoadGlobal(3, 19768);
        c.V0 = LoadConstant(2, 15u);
        bool stageMatch = c.V1 == c.V0;
        c.V0 = LoadConstant(2, 11u);
        if (stageMatch)
        {
            c.V1 = LoadGlobal(3, 19772);
            if (c.V1 == c.V0)
            {
                c.V1 = GlobalAddress(3, 12512);
                ClampAtV1(2048);
            }
        }

        // With flag bit 0x40 set, no lock, and state 0x80000009 or 3, axis 0 velocity is limited
        // to ±8192.
        c.V0 = LoadGlobal(2, FlagsOffset);
        c.V0 = AndImmediate(2, 2, c.V0, 64);
        if (c.V0 != 0u)
        {
            c.V0 = LoadGlobal(2, LockOffset);
            bool locked = c.V0 != 0u;
            c.V0 = LoadUpper(2, SignBit);
            if (!locked)
            {
                c.V1 = LoadGlobal(3, StateOffset);
                c.V0 = OrImmediate(2, 2, c.V0, 9);
                bool match = c.V1 == c.V0;
                c.V0 = LoadConstant(2, 3u);
                if (match || c.V1 == c.V0)
                {
                    ClampGlobal(12512, 8192);
                }
            }
        }

        // Flag bit 0x10 or a nonzero alternate flag word opens this check. The ±2048 limit applies
        // only when GP word 2120 is zero, GP word 1636 is nonzero, global 12584 is zero and the
        // state is 0 or 0x80000000.
        c.V0 = LoadGlobal(2, FlagsOffset);
        c.V0 = AndImmediate(2, 2, c.V0, 16);
        bool active = c.V0 != 0u;
        if (!active)
        {
            c.V0 = LoadGlobal(2, AltFlagsOffset);
            active = c.V0 != 0u;
        }
        if (active)
        {
            c.V0 = LoadGp(2, 2120u);
            if (c.V0 == 0u)
            {
                c.V0 = LoadGp(2, 1636u);
                if (c.V0 != 0u)
                {
                    c.V0 = LoadGlobal(2, 12584);
                    if (c.V0 == 0u)
                    {
                        c.V1 = LoadGlobal(3, StateOffset);
                        bool idle = c.V1 == 0u;
                        c.V0 = LoadUpper(2, SignBit);
                        if (idle || c.V1 == c.V0)
                        {
                            ClampGlobal(12512, 2048);
                        }
                    }
                }
            }
        }

        // Advances axis 0 position by its velocity and leaves A1 as axis 1's input, which DampAxis
        // below multiplies by axis 1's gain.
        SelectSecondAxisInput();
        DampAxis(26096u, 12516, 26168u, 26240u);

        // Axis 1 velocity is limited to ±8192 only with flag bit 0x40, state 0x80000009 and no
        // lock.
        c.V0 = LoadGlobal(2, FlagsOffset);
        c.V0 = AndImmediate(2, 2, c.V0, 64);
        bool clampSecond = c.V0 != 0u;
        c.V1 = LoadUpper(3, SignBit);
        if (clampSecond)
        {
            c.V0 = LoadGlobal(2, StateOffset);
            c.V1 = OrImmediate(3, 3, c.V1, 9);
            if (c.V0 == c.V1)
            {
                c.V0 = LoadGlobal(2, LockOffset);
                if (c.V0 == 0u)
                {
                    ClampGlobal(12516, 8192);
                }
            }
        }

        // Axis 2's input is zero when axis 1's position step reports the flagged state or when the
        // state is 6.
        bool settled = AdvancePosition(12468, 12516);
        if (!settled)
        {
            c.V1 = LoadGlobal(3, StateOffset);
            c.V0 = LoadConstant(2, 6u);
            settled = c.V1 == c.V0;
        }
        if (settled)
        {
            c.A1 = MoveRegister(5, 0, 0u);
        }
        else
        {
            // Otherwise the input is target 12448 minus position 12472, taken raw; unlike the
            // other axes it is not wrapped to 12 bits.
            c.V1 = LoadGlobal(3, 12448);
            c.V0 = LoadGlobal(2, 12472);
            c.A1 = SubtractRegisters(5, 3, 2, c.V1, c.V0);
        }
        // A0 is refreshed before DampAxis because the table lookups index by twice T0.
        c.A0 = DoubleIndex(4);
        DampAxis(26108u, 12520, 26180u, 26252u);

        // Axes 3 to 5 repeat one pattern: advance the previous position, choose the input from
        // target and position words 4 bytes further on, then damp the next velocity.
        settled = AdvancePosition(12472, 12520);
        SelectAngleInput(settled, 12452, 12476);
        DampAxis(26120u, 12524, 26192u, 26264u);

        settled = AdvancePosition(12476, 12524);
        SelectAngleInput(settled, 12456, 12480);
        DampAxis(26132u, 12528, 26204u, 26276u);

        settled = AdvancePosition(12480, 12528);
        SelectAngleInput(settled, 12460, 12484);
        DampAxis(26144u, 12532, 26216u, 26288u);

        // The last position, 12484, advances by its velocity >> 8 with no flag or state check.
        c.V0 = GlobalAddress(2, 12484);
        c.V1 = LoadGlobal(3, 12532);
        c.A0 = LoadWord(4, c.V0);
        c.V1 = ShiftRightArithmetic(3, 3, c.V1, 8);
        c.A0 = AddRegisters(4, 4, 3, c.A0, c.V1);
        Store(4, c.V0, c.A0);

        // Returns true when LO already holds the product of A2 and A1.
        bool SelectFirstAxisInput()
        {
            // A nonzero GP word 2256 is used directly as axis 0's input, skipping every later
            // rule.
            c.V0 = LoadGp(2, 2256u);
            c.A1 = MoveRegister(5, 2, c.V0);
            if (c.V0 != 0u)
            {
                return false;
            }

            c.V0 = LoadGlobal(2, FlagsOffset);
            c.V0 = AndImmediate(2, 2, c.V0, 16);
            bool flagged = c.V0 != 0u;
            c.V1 = LoadUpper(3, SignBit);
            if (!flagged)
            {
                c.V0 = LoadGlobal(2, AltFlagsOffset);
                flagged = c.V0 != 0u;
            }
            // In the flagged state 0x80000011 the input becomes zero, and a nonzero GP word 1636
            // returns at once.
            if (flagged)
            {
                c.V0 = LoadGlobal(2, StateOffset);
                c.V1 = OrImmediate(3, 3, c.V1, 17);
                if (c.V0 == c.V1)
                {
                    c.V0 = LoadGp(2, 1636u);
                    c.A1 = MoveRegister(5, 0, 0u);
                    if (c.V0 != 0u)
                    {
                        return false;
                    }
                }
            }

            // Steering applies when flag bit 0x10 is set and global 19768 is 5 or 6, or when the
            // alternate flag word is nonzero. Subtracting 5 and comparing unsigned below 2 covers
            // both values.
            c.V0 = LoadGlobal(2, FlagsOffset);
            c.V0 = AndImmediate(2, 2, c.V0, 16);
            bool steering = false;
            if (c.V0 != 0u)
            {
                c.V0 = LoadGlobal(2, 19768);
                c.V0 = AddImmediate(2, 2, c.V0, -5);
                c.V0 = SetLessThanImmediateUnsigned(2, 2, c.V0, 2);
                steering = c.V0 != 0u;
            }
            if (!steering)
            {
                c.V0 = LoadGlobal(2, AltFlagsOffset);
                steering = c.V0 != 0u;
            }
            // If global 19928 is also below 1024, no lock is set and global 12584 is zero, axis 0
            // velocity is zeroed. LO then holds the product with a zero input, so true is
            // returned.
            if (steering)
            {
                c.V0 = LoadGlobal(2, 19928);
                c.V0 = SetLessThanImmediate(2, 2, c.V0, 1024);
                if (c.V0 != 0u)
                {
                    c.V0 = LoadGlobal(2, LockOffset);
                    if (c.V0 == 0u)
                    {
                        c.V0 = LoadGlobal(2, 12584);
                        bool held = c.V0 != 0u;
                        c.A1 = MoveRegister(5, 0, 0u);
                        if (!held)
                        {
                            StoreGlobal(0, 12512, 0u);
                            Multiply(6, 5, c.A2, c.A1);
                            return true;
                        }
                    }
                }
            }

            // State 6 gives a zero input, which the caller still multiplies.
            c.V1 = LoadGlobal(3, StateOffset);
            c.V0 = LoadConstant(2, 6u);
            bool stateSix = c.V1 == c.V0;
            c.A1 = MoveRegister(5, 0, 0u);
            if (stateSix)
            {
                return false;
            }
            // Target 12440 minus position 12464 is masked to 0..4095, and values above 2048 are
            // lowered by 4096, giving -2047..2048. Target 4000 with position 100 gives 3900, then
            // -196; target 100 with position 4000 gives 196.
            c.V0 = LoadGlobal(2, 12440);
            c.V1 = LoadGlobal(3, 12464);
            c.V0 = SubtractRegisters(2, 2, 3, c.V0, c.V1);
            c.A1 = AndImmediate(5, 2, c.V0, 4095);
            c.V0 = SetLessThanImmediate(2, 5, c.A1, 2049);
            // LO is filled before the range test and matches A1 only if no wrap follows. So the
            // in-range path returns true, and the wrapped path returns false so the caller
            // multiplies the new A1.
            Multiply(6, 5, c.A2, c.A1);
            if (c.V0 != 0u)
            {
                return true;
            }
            c.A1 = AddImmediate(5, 5, c.A1, -4096);
            return false;
        }

        // Advances axis 0 position, then leaves A1 as axis 1's input and A0 as the doubled index.
        // If the step did not report the flagged state, flag bit 0x10 is set, global 19768 is 6
        // and no lock is set, axis 1 velocity is zeroed with a zero input. Otherwise the angle
        // rule applies to target 12444 and position 12468.
        void SelectSecondAxisInput()
        {
            bool reached = AdvancePosition(12464, 12512);
            if (!reached)
            {
                c.V0 = LoadGlobal(2, FlagsOffset);
                c.V0 = AndImmediate(2, 2, c.V0, 16);
                bool flagged = c.V0 != 0u;
                c.V0 = LoadConstant(2, 6u);
                if (flagged)
                {
                    c.V1 = LoadGlobal(3, 19768);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = LoadGlobal(2, LockOffset);
                        bool locked = c.V0 != 0u;
                        c.A1 = MoveRegister(5, 0, 0u);
                        if (!locked)
                        {
                            StoreGlobal(0, 12516, 0u);
                            c.A0 = DoubleIndex(4);
                            return;
                        }
                    }
                }
            }
            SelectAngleInput(reached, 12444, 12468);
        }

        // Sets A1 to zero when reachedTarget is true or the state is 6. Otherwise A1 is target
        // minus current wrapped into -2047..2048, as for axis 0. A0 ends as the doubled index on
        // every path.
        void SelectAngleInput(bool reachedTarget, int targetOffset, int currentOffset)
        {
            if (!reachedTarget)
            {
                c.V1 = LoadGlobal(3, StateOffset);
                c.V0 = LoadConstant(2, 6u);
                reachedTarget = c.V1 == c.V0;
            }
            if (reachedTarget)
            {
                c.A1 = MoveRegister(5, 0, 0u);
                c.A0 = DoubleIndex(4);
                return;
            }
            c.V0 = LoadGlobal(2, targetOffset);
            c.V1 = LoadGlobal(3, currentOffset);
            c.V0 = SubtractRegisters(2, 2, 3, c.V0, c.V1);
            c.A1 = AndImmediate(5, 2, c.V0, 4095);
            c.V0 = SetLessThanImmediate(2, 5, c.A1, 2049);
            bool inRange = c.V0 != 0u;
            c.A0 = DoubleIndex(4);
            if (inRange)
            {
                return;
            }
            c.A1 = AddImmediate(5, 5, c.A1, -4096);
            c.A0 = DoubleIndex(4);
        }

        // Returns true when the state equals the special flagged mode.
        bool AdvancePosition(int positionOffset, int velocityOffset)
        {
            // Position += velocity >> 8, so -300 gives -2. The new position is stored before the
            // flags are read, so the move happens whatever is returned.
            c.A1 = GlobalAddress(5, positionOffset);
            c.A0 = LoadGlobal(4, velocityOffset);
            c.V0 = LoadWord(2, c.A1);
            c.V1 = LoadGlobal(3, FlagsOffset);
            c.A0 = ShiftRightArithmetic(4, 4, c.A0, 8);
            c.V0 = AddRegisters(2, 2, 4, c.V0, c.A0);
            c.V1 = AndImmediate(3, 3, c.V1, 16);
            bool flagged = c.V1 != 0u;
            Store(2, c.A1, c.V0);
            if (!flagged)
            {
                c.V0 = LoadGlobal(2, AltFlagsOffset);
                if (c.V0 == 0u)
                {
                    return false;
                }
            }
            c.V1 = LoadUpper(3, SignBit);
            c.V0 = LoadGlobal(2, StateOffset);
            c.V1 = OrImmediate(3, 3, c.V1, 17);
            return c.V0 == c.V1;
        }

        // Requires A0 = doubled index and A1 = input. LO gets gain * input, then DampVelocity uses
        // the factor and limit entries for the same index.
        void DampAxis(uint gainTable, int velocityOffset, uint factorTable, uint limitTable)
        {
            c.A2 = LoadTableHalf(6, 4, c.A0, gainTable);
            Multiply(6, 5, c.A2, c.A1);
            c.A3 = GlobalAddress(7, velocityOffset);
            c.V0 = LoadTableHalf(2, 4, c.A0, factorTable);
            DampVelocity(limitTable);
        }

        // Needs LO = gain * input, A3 = velocity address and V0 = damping factor. Velocity +=
        // (gain*input - factor*velocity) >> 8; gain 256, input 100, factor 64 and velocity 0 give
        // 25600 >> 8 = 100.
        void DampVelocity(uint limitTable)
        {
            c.A2 = MoveFromLo(6);
            c.V1 = LoadWord(3, c.A3);
            Multiply(2, 3, c.V0, c.V1);
            c.V0 = MoveFromLo(2);
            c.V0 = SubtractRegisters(2, 6, 2, c.A2, c.V0);
            c.V0 = ShiftRightArithmetic(2, 2, c.V0, 8);
            c.V1 = AddRegisters(3, 3, 2, c.V1, c.V0);
            Store(3, c.A3, c.V1);
            c.V0 = LoadTableHalf(2, 4, c.A0, limitTable);
            // The new velocity's magnitude is compared with the limit entry, and a smaller
            // magnitude zeroes the velocity as a dead zone.
            if ((int)c.V1 < 0)
            {
                c.V1 = SubtractRegisters(3, 0, 3, 0u, c.V1);
            }
            c.V1 = SetLessThan(3, 3, 2, c.V1, c.V0);
            if (c.V1 == 0u)
            {
                return;
            }
            // If the word at NudgeOffset is nonzero, the zeroed velocity becomes 256 for a
            // positive input or -256 (0xFFFFFF00) for a negative one. A zero input leaves it at
            // zero.
            c.V0 = LoadGlobal(2, NudgeOffset);
            bool nudge = c.V0 != 0u;
            Store(0, c.A3, 0u);
            if (!nudge)
            {
                return;
            }
            c.V0 = LoadConstant(2, 256u);
            if ((int)c.A1 <= 0)
            {
                bool zeroInput = (int)c.A1 >= 0;
                c.V0 = LoadConstant(2, 0xFFFFFF00u);
                if (zeroInput)
                {
                    return;
                }
            }
            Store(2, c.A3, c.V0);
        }

        // Clamps the word at address V1 to [-limit, limit], re-reading it after the lower store.
        // With limit 2048, -3000 becomes -2048 and 5000 becomes 2048.
        void ClampAtV1(int limit)
        {
            c.V0 = LoadWord(2, c.V1);
            c.V0 = SetLessThanImmediate(2, 2, c.V0, (short)(-limit));
            bool below = c.V0 != 0u;
            c.V0 = LoadConstant(2, unchecked((uint)(-limit)));
            if (below)
            {
                Store(2, c.V1, c.V0);
            }
            c.V0 = LoadWord(2, c.V1);
            c.V0 = SetLessThanImmediate(2, 2, c.V0, (short)(limit + 1));
            bool within = c.V0 != 0u;
            c.V0 = LoadConstant(2, (uint)limit);
            if (!within)
            {
                Store(2, c.V1, c.V0);
            }
        }

        // Same clamp on a global word. The bounds are cast to short for the immediate compares, so
        // limit + 1 has to stay within 32767.
        void ClampGlobal(int offset, int limit)
        {
            c.V0 = LoadGlobal(2, offset);
            c.V0 = SetLessThanImmediate(2, 2, c.V0, (short)(-limit));
            bool below = c.V0 != 0u;
            c.V0 = LoadConstant(2, unchecked((uint)(-limit)));
            if (below)
            {
                StoreGlobal(2, offset, c.V0);
            }
            c.V0 = LoadGlobal(2, offset);
            c.V0 = SetLessThanImmediate(2, 2, c.V0, (short)(limit + 1));
            bool within = c.V0 != 0u;
            c.V0 = LoadConstant(2, (uint)limit);
            if (!within)
            {
                StoreGlobal(2, offset, c.V0);
            }
        }

        // Returns T0 * 2, the byte offset of this index's halfword in each table; reg names the
        // destination register for tracking.
        uint DoubleIndex(int reg)
        {
            uint source = c.T0;
            uint value = source << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(reg, 8, 1, value, source);
            return value;
        }

        // Reads a sign-extended halfword at 0x80060000 + index + offset and leaves the table
        // address without offset in At.
        uint LoadTableHalf(int reg, int indexReg, uint index, uint offset)
        {
            c.At = LoadUpper(1, TableBase);
            uint tableStart = c.At;
            c.At = tableStart + index;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, indexReg, c.At, tableStart, index);
            uint value = (uint)(short)memory.ReadU16(c.At + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(reg, c.At + offset, value);
            return value;
        }

        // Reads the word at 0x80070000 + offset. The offset is sign-extended, so negative offsets
        // read below the base.
        uint LoadGlobal(int reg, int offset)
        {
            uint displacement = unchecked((uint)offset);
            uint address = LoadUpper(reg, GlobalBase) + displacement;
            uint value = memory.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg, address, value);
            return value;
        }

        uint GlobalAddress(int reg, int offset)
        {
            uint upper = LoadUpper(reg, GlobalBase);
            uint address = upper + unchecked((uint)offset);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(reg, reg, (short)offset, address, upper);
            return address;
        }

        // Writes through At as the address base; reg 0 tells tracking that a zero is stored.
        void StoreGlobal(int reg, int offset, uint value)
        {
            c.At = LoadUpper(1, GlobalBase);
            uint address = c.At + unchecked((uint)offset);
            memory.WriteU32(address, value);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg, address, value);
        }

        // Reads a word at the GP register plus offset.
        uint LoadGp(int reg, uint offset)
        {
            uint address = c.GP + offset;
            uint value = memory.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg, address, value);
            return value;
        }

        uint LoadWord(int reg, uint address)
        {
            uint value = memory.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg, address, value);
            return value;
        }

        void Store(int reg, uint address, uint value)
        {
            memory.WriteU32(address, value);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg, address, value);
        }

        // Besides returning their value, these helpers only report each register write to PgxpCpu
        // when CpuTracking is on. The register numbers are MIPS ones: 0 zero, 1 At, 2 V0, 3 V1, 4
        // A0, 5 A1, 6 A2, 7 A3, 8 T0.
        uint LoadUpper(int reg, uint value)
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lui(reg, value);
            return value;
        }

        uint LoadConstant(int reg, uint value)
        {
            if (Pgxp.CpuTracking) PgxpCpu.Const(reg, value);
            return value;
        }

        uint MoveRegister(int rd, int rs, uint value)
        {
            if (Pgxp.CpuTracking) PgxpCpu.Move(rd, rs, value);
            return value;
        }

        uint MoveFromLo(int reg)
        {
            uint value = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(reg, value, c.LO);
            return value;
        }

        // Signed 32x32 to 64-bit multiply: LO gets the low word and HI the high word. For example,
        // -2 * 3 gives LO 0xFFFFFFFA and HI 0xFFFFFFFF.
        void Multiply(int rs, int rt, uint left, uint right)
        {
            long product = (long)(int)left * (long)(int)right;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(rs, rt, c.HI, c.LO, left, right, true);
        }

        // Immediates are zero-extended for AND, OR and the unsigned compare, and sign-extended for
        // add and the signed compares.
        uint AndImmediate(int rt, int rs, uint value, ushort immediate)
        {
            uint result = value & immediate;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(rt, rs, immediate, result, value);
            return result;
        }

        uint OrImmediate(int rt, int rs, uint value, ushort immediate)
        {
            uint result = value | immediate;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(rt, rs, immediate, result, value);
            return result;
        }

        uint AddImmediate(int rt, int rs, uint value, short immediate)
        {
            uint result = value + unchecked((uint)immediate);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(rt, rs, immediate, result, value);
            return result;
        }

        // Signed compares return 1 or 0 as a word, which the branches above test against zero.
        uint SetLessThanImmediate(int rt, int rs, uint value, short immediate)
        {
            uint result = (int)value < immediate ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(rt, rs, immediate, result, value);
            return result;
        }

        uint SetLessThanImmediateUnsigned(int rt, int rs, uint value, ushort immediate)
        {
            uint result = value < immediate ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(rt, rs, immediate, result, value);
            return result;
        }

        uint SetLessThan(int rd, int rs, int rt, uint left, uint right)
        {
            uint result = (int)left < (int)right ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(rd, rs, rt, result, left, right);
            return result;
        }

        uint AddRegisters(int rd, int rs, int rt, uint left, uint right)
        {
            uint result = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(rd, rs, rt, result, left, right);
            return result;
        }

        uint SubtractRegisters(int rd, int rs, int rt, uint left, uint right)
        {
            uint result = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(rd, rs, rt, result, left, right);
            return result;
        }

        // The arithmetic shift keeps the sign, so >> 8 rounds toward negative infinity.
        uint ShiftRightArithmetic(int rd, int rt, uint value, int shift)
        {
            uint result = (uint)((int)value >> shift);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(rd, rt, shift, result, value);
            return result;
        }
    }
}
