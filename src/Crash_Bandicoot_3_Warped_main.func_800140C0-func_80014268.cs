/*
 * Three routines work on a register context and emulated memory. They take arguments in A0 and A1
 * and leave their result in V0, with S0–S2 and RA saved and restored around calls. func_800140C0
 * picks an entry from a pointer table by half of A0 and returns 0, 1, or a byte field plus one,
 * calling helpers a number of times given by A1. func_8001418C maps an address in A0 to a 44-byte
 * record, either by scanning sixteen slots or by dividing its distance from a stored origin by
 * 65536. func_80014268 wraps that lookup and returns the record's first word only when its
 * halfword at offset 6 equals 1. Each PgxpCpu call runs only when Pgxp.CpuTracking is set and
 * mirrors the step before it, using MIPS register numbers (2 V0, 4 A0, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Looks up table entry A0/2 and returns 0 for non-record entries and 1 for the marker value or
    /// kinds 3 and 5. Otherwise it runs helpers on the record as A1 directs and returns its byte at
    /// +15 plus one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800140C0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        // Opens a 32-byte frame holding RA at +28 and S2, S1, S0 at +24 down to +16, all reloaded
        // before the frame is released.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint a0BeforeSra = c.A0;
        // The arithmetic halving here, followed by the left shift by 2 below, turns A0 into a byte
        // offset of whole 4-byte words. For example, A0 = 7 becomes 3 and then 12, so the low bit
        // of A0 never selects a different entry.
        c.A0 = (uint)((int)c.A0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, a0BeforeSra);
        // Fetches the table's base pointer from the global word at V0 + 6764; the scaled index is
        // added to it below.
        c.V0 = mem.ReadU32(c.V0 + 6764 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6764, c.V0);
        uint a0BeforeSll = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, a0BeforeSll);
        // RA must be saved because the helper calls below overwrite it. S1 and S2 carry the record
        // and the count across those calls, so their caller values are kept here.
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint entryOffset = c.A0;
        uint tableBase = c.V0;
        c.A0 = entryOffset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, entryOffset, tableBase);
        c.S1 = mem.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0, c.S1);
        uint entry = c.S1;
        // Signed compare: only values below -254 go on, meaning -255 or any pointer with the top
        // bit set, which is negative as an int. Every other entry takes the else branch and
        // returns 0.
        c.V0 = ((int)c.S1 < -254) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, -254, c.V0, entry);
        if (c.V0 != 0u) {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // This constant is -255 as a signed word. An entry equal to it is never dereferenced
            // and yields 1.
            c.V0 = 4294967041u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool isFixed;
            if (c.S1 == c.V0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                isFixed = true;
            } else {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sign-extended halfword at record + 6. A value of 3 or 5 also yields 1 and skips
                // the helpers.
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6, c.V1);
                if (c.V1 == c.V0) {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    isFixed = true;
                } else {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    isFixed = c.V1 == c.V0;
                }
            }
            if (isFixed) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                // A1, kept in S2, chooses the work. A negative value calls func_80013ECC once with
                // the record in A0, zero calls nothing, and a positive value calls func_80013E64
                // that many times; A1 = 3 gives three calls.
                if ((int)c.S2 < 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147565888u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013ECC(c, m);
                } else if ((int)c.S2 <= 0) {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    do {
                        // Gives pending interrupts a chance to be serviced on every pass of the
                        // loop.
                        Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147565912u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80013E64(c, m);
                        uint s0Before = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0Before);
                        uint count = c.S0;
                        uint limit = c.S2;
                        // Signed compare of the counter against S2, so the loop stops once S0
                        // reaches A1.
                        c.V0 = ((int)count < (int)limit) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, count, limit);
                    } while (c.V0 != 0u);
                }
                // The result is the sign-extended byte at record + 15 plus one, replacing whatever
                // the helpers left in V0. A byte of 0xFF gives -1 + 1 = 0.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S1 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint v0BeforeInc = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0BeforeInc);
            }
        } else {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint spFrame = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spFrame);
        return;
    }
    
    /// <summary>
    /// Returns in V0 the address of a 44-byte record for the address in A0, or 0 when none applies.
    /// Bit 1 of A0 decides whether slots are scanned or an index is computed from a stored origin.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001418C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint a0Before = c.A0;
        c.V0 = c.A0 & 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 2, c.V0, a0Before);
        if (c.V0 == 0u) {
            c.V0 = 3221225472u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 3221225472u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0BeforeOri = c.V0;
            c.V0 = c.V0 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, v0BeforeOri);
            c.V1 = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v1BeforeOri = c.V1;
            c.V1 = c.V1 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 2, c.V1, v1BeforeOri);
            uint addressBits = c.A0;
            uint addressMask = c.V0;
            // The mask keeps the top two bits and bit 1. Only addresses whose top bits are binary
            // 10 with bit 1 set are scanned; any other address with bit 1 set returns 0.
            c.V0 = addressBits & addressMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, addressBits, addressMask);
            if (c.V0 != c.V1) {
                c.A1 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint slotsBaseBefore = c.V0;
                c.V0 = c.V0 + 3440u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3440, c.V0, slotsBaseBefore);
                uint slotsBase = c.V0;
                // The scan starts at slot 15 (660 = 15 × 44 bytes past the slot array) and steps
                // down 44 bytes at a time. A1 counts from 15 down to 0, so 16 slots are checked,
                // the last one at the array base.
                c.A2 = c.V0 + 660u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 660, c.A2, slotsBase);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 4, c.V0);
                    uint kindBefore = c.V0;
                    c.V0 = c.V0 - 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -20, c.V0, kindBefore);
                    uint kindOffset = c.V0;
                    // Subtracting 20 and comparing unsigned against 2 accepts kinds 20 and 21 in
                    // one test. A kind below 20 wraps to a huge unsigned value and is rejected.
                    c.V0 = (c.V0 < 2u) ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, kindOffset);
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.V1 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28, c.V0);
                        // A slot matches when its word at +28 equals the address in A0, and the
                        // slot's own address is returned.
                        if (c.A0 == c.V0) {
                            c.V0 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                            return;
                        }
                    }
                    uint counterBefore = c.A1;
                    c.A1 = c.A1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, counterBefore);
                    if ((int)c.A1 < 0) break;
                    uint slotBefore = c.V1;
                    c.A2 = c.V1 - 44u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, -44, c.A2, slotBefore);
                }
                uint lastSlot = c.V1;
                c.A2 = c.V1 - 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, -44, c.A2, lastSlot);
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        // V1 = global base + 4144. The origin word sits at V1 + 44 and the record count at V1 +
        // 40.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint globalsBase = c.V0;
        c.V1 = c.V0 + 4144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 4144, c.V1, globalsBase);
        c.V0 = mem.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
        uint address = c.A0;
        uint origin = c.V0;
        c.A0 = address - origin;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, address, origin);
        // Adding 65535 to a negative offset makes the 16-bit arithmetic shift round toward zero,
        // like signed division by 65536. For example, -70000 becomes -4465 and then -1, which
        // returns 0.
        if ((int)c.A0 >= 0) {
            uint zeroPositive = 0;
            c.V0 = 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, zeroPositive);
        } else {
            uint zeroNegative = 0;
            c.V0 = 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, zeroNegative);
            uint offsetBefore = c.A0;
            uint roundUp = c.V0;
            c.A0 = offsetBefore + roundUp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offsetBefore, roundUp);
        }
        uint offsetBeforeSra = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, offsetBeforeSra);
        // The index must satisfy 0 ≤ index < count, the count being read as a signed word;
        // anything else falls through to return 0.
        if ((int)c.A0 >= 0) {
            c.V0 = mem.ReadU32(c.V1 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
            uint index = c.A0;
            uint entryCount = c.V0;
            c.V0 = ((int)index < (int)entryCount) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, index, entryCount);
            if (c.V0 == 0u) {
                uint indexOutOfRange = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, indexOutOfRange);
            } else {
                // Multiplies the index by 44 with shifts and adds: 2i + i = 3i, shifted to 12i,
                // minus i gives 11i, shifted to 44i. Index 3 gives 132.
                uint indexBeforeSll = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, indexBeforeSll);
                uint indexTwice = c.V0;
                uint indexOnce = c.A0;
                c.V0 = indexTwice + indexOnce;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, indexTwice, indexOnce);
                uint indexThrice = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, indexThrice);
                uint indexTwelve = c.V0;
                uint indexSingle = c.A0;
                c.V0 = indexTwelve - indexSingle;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, indexTwelve, indexSingle);
                uint indexEleven = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, indexEleven);
                // Records start at V1 + 44, the same word that holds the origin, so record i is at
                // V1 + 44 + 44i. An address of origin + 196608 gives index 3, which is V1 + 176.
                uint entriesBefore = c.V1;
                c.V1 = c.V1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 44, c.V1, entriesBefore);
                uint entryByteOffset = c.V0;
                uint entriesBase = c.V1;
                c.V0 = entryByteOffset + entriesBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entryByteOffset, entriesBase);
                return;
            }
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
    }
    
    /// <summary>
    /// Finds A0's record with func_8001418C and returns its first word when the halfword at +6 is
    /// 1, otherwise 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014268(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spBefore);
        // RA goes into the 24-byte frame because the call below overwrites it.
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2147566200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001418C(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // A null record from the lookup returns 0 without reading memory.
        if (c.A0 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The sign-extended halfword at record + 6 must equal 1 for the record's word at +0 to
            // become the result; any other value returns 0.
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6, c.V1);
            if (c.V1 != c.V0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint spFrame = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spFrame);
        return;
    }
}
