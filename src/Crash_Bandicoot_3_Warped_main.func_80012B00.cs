/*
 * Takes a record address in A0 and, depending on the halfword at record+4 and on the halfword at
 * offset 2 of the structure the record's first word points to, either resets the record or walks a
 * list of entries before passing the record to func_80013F74. The word at 0x80061030+0xa2c is
 * cleared first when it holds this record's address. On the reset path, the halfword at +4 becomes
 * 1 and bytes +14 and +15 become 0. When +4 was 20 or 21, the reset is preceded by a store of
 * 0xffffffee into a word table. On the entry path, a handler found through a 28-byte-row table is
 * dispatched for each entry when non-zero, and each entry's matching 8-byte slot in a table then
 * gets the record's word at +0x14; both paths leave 0xffffff01 in V0 and restore RA, S0–S5 and SP
 * from a 48-byte frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B00(CpuContext c, IMemory m) {
        // The direct cast throws InvalidCastException if m is any IMemory other than PSMemory; all
        // reads and writes below go through this typed reference, while calls pass on the original
        // m.
        var memory = (PSMemory)m;
        // c.SP -= 0x30;
        uint _tmp0 = c.SP;
        // Opens a 48-byte frame; the seven saved registers occupy SP+16 through SP+40, and the
        // epilogue undoes exactly this adjustment.
        c.SP = c.SP - 48u;
        // Each CpuTracking block mirrors the operation just performed to the PGXP tracker, passing
        // MIPS register numbers (29 is SP here), the new value and, where needed, the old source
        // value captured in a _tmp local before it was overwritten.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, _tmp0);
        // c.V0 = 0x80060000;
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint _tmp3 = c.V0;
        // c.A1 = c.V0 + 4144;
        c.A1 = c.V0 + 4144u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, unchecked((short)4144), c.A1, _tmp3);
        // memory.WriteU32(c.SP + 0x28, c.RA);
        memory.WriteU32(c.SP + 40u, c.RA);
        // RA must be saved because the calls below overwrite c.RA; the value reloaded from SP+40
        // in the epilogue is what the caller gets back.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        // memory.WriteU32(c.SP + 0x24, c.S5);
        memory.WriteU32(c.SP + 36u, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        // memory.WriteU32(c.SP + 0x20, c.S4);
        memory.WriteU32(c.SP + 32u, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // memory.WriteU32(c.SP + 0x1c, c.S3);
        memory.WriteU32(c.SP + 28u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // memory.WriteU32(c.SP + 0x18, c.S2);
        memory.WriteU32(c.SP + 24u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // memory.WriteU32(c.SP + 0x14, c.S1);
        memory.WriteU32(c.SP + 20u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // memory.WriteU32(c.SP + 0x10, c.S0);
        memory.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // c.V0 = memory.ReadU32(c.A1 + 0xa2c);
        c.V0 = memory.ReadU32(c.A1 + 2604u);
        // A1 is 0x80061030 (0x80060000 + 4144) for the rest of the routine and is the base for two
        // globals: the word at +0xa2c read here and the table pointer at +8 read on the entry
        // path.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 2604u, c.V0);
        // c.S3 = c.A0;
        c.S3 = c.A0;
        // A0 is copied into S3 because A0 is reused for other pointers and as a call argument
        // later, while S3 keeps the record address until the epilogue.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
        // if (c.V0 == c.S3)
        if (c.V0 == c.S3) {
            // memory.WriteU32(c.A1 + 0xa2c, 0);
            memory.WriteU32(c.A1 + 2604u, 0u);
            // The global is cleared only when it equals this record's address; any other value is
            // left untouched.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 2604u, 0u);
        }
        // c.V0 = memory.ReadU16(c.S3 + 4);
        c.V0 = memory.ReadU16(c.S3 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S3 + 4u, c.V0);
        uint _tmp51 = c.V0;
        // c.V0 -= 0x14;
        c.V0 = c.V0 - 20u;
        // Subtracting 20 and then comparing unsigned below 2 tests for 20 or 21 in one step: 21
        // gives 1 (true), 19 wraps to 0xFFFFFFFF and 22 gives 2, both false.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-20), c.V0, _tmp51);
        uint _tmp52 = c.V0;
        // c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, _tmp52);
        // Set only when the halfword at +4 is 20 or 21 and the halfword at offset 2 of the
        // pointed-to structure is none of 1, 3 or 4; it selects the entry-list path over the reset
        // path.
        bool releaseEntries = false;
        // if (c.V0 == 0)
        if (c.V0 == 0) {
            // c.V0 = 0x1;
            c.V0 = 1u;
            // V0 = 1 is loaded on both arms; on this arm it is overwritten before any use, and
            // control drops straight to the reset block.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else {
            // c.V0 = 0x1;
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // c.A0 = memory.ReadU32(c.S3);
            c.A0 = memory.ReadU32(c.S3 + 0u);
            // A0 now holds the pointer stored in the record's first word; the entry-list path
            // keeps using it as the base for its +8 and +16 fields.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3, c.A0);
            // c.V1 = memory.ReadU16(c.A0 + 0x2);
            c.V1 = memory.ReadU16(c.A0 + 2u);
            // The halfword at offset 2 is compared against 1, 3 and 4 in turn, with the constant
            // loaded into V0 before each compare.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 2u, c.V1);
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 0x3;
                c.V0 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else {
                // c.V0 = 0x3;
                c.V0 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // if (c.V1 == c.V0)
                if (c.V1 == c.V0) {
                    // c.V0 = 0x4;
                    c.V0 = 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else {
                    // c.V0 = 0x4;
                    c.V0 = 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // if (c.V1 != c.V0)
                    if (c.V1 != c.V0) releaseEntries = true;
                }
            }
            // Reached when the offset-2 halfword is 1, 3 or 4, or when +4 was not 20 or 21. The +4
            // test is repeated; nothing writes +4 between the two reads, so it picks the same arm
            // as the first test.
            if (!releaseEntries) {
                // c.V0 = memory.ReadU16(c.S3 + 4);
                c.V0 = memory.ReadU16(c.S3 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S3 + 4u, c.V0);
                uint _tmp55 = c.V0;
                // c.V0 -= 0x14;
                c.V0 = c.V0 - 20u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-20), c.V0, _tmp55);
                uint _tmp56 = c.V0;
                // c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, _tmp56);
                // if (c.V0 == 0)
                if (c.V0 == 0) {
                    // c.V1 = 0x80060000;
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                else {
                    // c.V1 = 0x80060000;
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    // c.V0 = memory.ReadU32(c.S3 + 0x14);
                    c.V0 = memory.ReadU32(c.S3 + 20u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3 + 20u, c.V0);
                    // c.V1 = memory.ReadU32(c.V1 + 0x1a6c);
                    c.V1 = memory.ReadU32(c.V1 + 6764u);
                    // V1 becomes the pointer held in the global word at 0x80061A6C (0x80060000 +
                    // 6764).
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 6764u, c.V1);
                    uint _tmp63 = c.V0;
                    // c.V0 = (uint)((int)c.V0 >> 1);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    // The record's word at +0x14 becomes a byte offset by an arithmetic halving
                    // followed by times 4, which drops the low bit: 7 gives 3*4 = 12, and -3 gives
                    // -2*4 = -8, so negative values address before the table base.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, _tmp63);
                    uint _tmp66 = c.V0;
                    // c.V0 = c.V0 << 2;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _tmp66);
                    uint _tmp64 = c.V0;
                    uint _tmp65 = c.V1;
                    // c.V0 += c.V1;
                    c.V0 = _tmp64 + _tmp65;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _tmp64, _tmp65);
                    // c.V1 = 0xffffffee;
                    c.V1 = 4294967278u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    // memory.WriteU32(c.V0, c.V1);
                    memory.WriteU32(c.V0, c.V1);
                    // Stores the constant 0xffffffee into the table slot computed above; the reset
                    // block below still runs afterwards.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
                }
            }
        }
        // Reset path, taken whenever releaseEntries is false. Setting +4 to 1 means a later call
        // no longer sees 20 or 21 there.
        if (!releaseEntries) {
            // c.V0 = 0xffffff01;
            c.V0 = 4294967041u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // c.V1 = 0x1;
            c.V1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // memory.WriteU16(c.S3 + 4, (ushort)c.V1);
            memory.WriteU16(c.S3 + 4u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S3 + 4u, c.V1);
            // memory.WriteU8(c.S3 + 15, (byte)0);
            memory.WriteU8(c.S3 + 15u, (byte)0);
            // Byte stores are reported to the tracker as memory invalidations rather than as
            // register stores.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 15u, 0u);
            // memory.WriteU8(c.S3 + 14, (byte)0);
            memory.WriteU8(c.S3 + 14u, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 14u, 0u);
        }
        else {
            // c.V0 = memory.ReadU32(c.A0 + 0x10);
            c.V0 = memory.ReadU32(c.A0 + 16u);
            // Entry path: A0 still holds the structure pointer read from the record's first word.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            // c.V0 = memory.ReadU32(c.V0 + 0x4);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            // c.V1 = memory.ReadU32(c.A1 + 0x8);
            c.V1 = memory.ReadU32(c.A1 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
            uint _tmp87 = c.V0;
            // c.V0 = c.V0 >> 13;
            c.V0 = c.V0 >> 13;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 13, c.V0, _tmp87);
            uint _tmp88 = c.V0;
            // c.V0 = c.V0 & 0x3fc;
            c.V0 = c.V0 & 1020u;
            // Shifting right by 13 and masking with 0x3fc extracts bits 15 to 22, already scaled
            // by 4, as a word offset into a 256-entry table: 0x00050000 >> 13 = 0x28, and 0x28 &
            // 0x3fc = 40, which is entry 10.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)1020), c.V0, _tmp88);
            uint _tmp89 = c.V0;
            uint _tmp90 = c.V1;
            // c.V0 += c.V1;
            c.V0 = _tmp89 + _tmp90;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _tmp89, _tmp90);
            // c.S1 = memory.ReadU32(c.V0);
            c.S1 = memory.ReadU32(c.V0 + 0u);
            // S1 is the start of an array of 8-byte pairs, taken from the table whose pointer is
            // held at 0x80061038; S0 will track the second word of the current pair.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.V0, c.S1);
            // c.V0 = memory.ReadU32(c.A0 + 0x8);
            c.V0 = memory.ReadU32(c.A0 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            // c.S4 = memory.ReadU32(c.S3 + 0x14);
            c.S4 = memory.ReadU32(c.S3 + 20u);
            // S4 holds the record's +0x14 word, which is the value written into each matched pair
            // below.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.S3 + 20u, c.S4);
            // if (c.V0 == 0)
            if (c.V0 == 0) {
                // c.S2 = 0;
                c.S2 = 0u;
                // The count at structure+8 is tested before the loop so that a count of 0 skips it
                // entirely; otherwise the do-while would run once.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
            }
            else {
                // c.S2 = 0;
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                // c.V0 = 0x80060000;
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint _tmp122 = c.V0;
                // c.S5 = c.V0 - 0x4368;
                c.S5 = c.V0 - 17256u;
                // S5 = 0x80060000 - 17256 = 0x8005BC98, the base of a table with 28-byte rows that
                // is used to find each entry's handler.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 2, unchecked((short)-17256), c.S5, _tmp122);
                uint _tmp125 = c.S1;
                // c.S0 = c.S1 + 0x4;
                c.S0 = c.S1 + 4u;
                // S0 = S1 + 4, so S0 points at the second word of the pair that S1 points at; both
                // move in 8-byte steps and keep this offset.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 17, unchecked((short)4), c.S0, _tmp125);
                do {
                    // Loop state lives in S0–S5 because these are callee-saved under the MIPS
                    // convention and survive the Dispatcher.Call below; V0, V1 and A0 are reloaded
                    // after it. S2 is the entry index, starting at 0.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // c.V0 = memory.ReadU32(c.S3);
                    c.V0 = memory.ReadU32(c.S3 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3, c.V0);
                    uint _tmp138 = c.S2;
                    // c.V1 = c.S2 << 2;
                    c.V1 = c.S2 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 18, 2, c.V1, _tmp138);
                    uint _tmp139 = c.V0;
                    uint _tmp140 = c.V1;
                    // c.V0 += c.V1;
                    c.V0 = _tmp139 + _tmp140;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _tmp139, _tmp140);
                    // c.A0 = memory.ReadU32(c.V0 + 0x10);
                    c.A0 = memory.ReadU32(c.V0 + 16u);
                    // Entry S2 is the word at structure + 16 + 4*S2; the structure pointer is
                    // reloaded from the record on each pass rather than kept in a register.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 16u, c.A0);
                    // c.V0 = memory.ReadU32(c.S0);
                    c.V0 = memory.ReadU32(c.S0 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
                    // c.V1 = memory.ReadU32(c.A0 + 0x4);
                    c.V1 = memory.ReadU32(c.A0 + 4u);
                    // The current pair is compared with the entry's word at +4. Scanning resumes
                    // where the previous entry matched, so entries must appear in the same order
                    // as their pairs, and consecutive entries may match the same pair.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                    // if (c.V0 != c.V1)
                    if (c.V0 != c.V1) {
                        // Advances one pair at a time until a pair's second word equals the
                        // entry's +4 word; the scan has no bound of its own, so such a pair must
                        // exist further on.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            uint _tmp151 = c.S0;
                            // c.S0 += 8;
                            c.S0 = c.S0 + 8u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, _tmp151);
                            // c.V0 = memory.ReadU32(c.S0);
                            c.V0 = memory.ReadU32(c.S0 + 0u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
                            // if (c.V0 == c.V1)
                            if (c.V0 == c.V1) {
                                // On break, S1 has not yet moved for this last step; the increment
                                // after the loop brings it back to S0 - 4.
                                break;
                            }
                            uint _tmp154 = c.S1;
                            // c.S1 += 8;
                            c.S1 = c.S1 + 8u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)8), c.S1, _tmp154);
                        }
                        uint _tmp155 = c.S1;
                        // c.S1 += 8;
                        c.S1 = c.S1 + 8u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)8), c.S1, _tmp155);
                    }
                    // c.V1 = memory.ReadU32(c.A0 + 0x8);
                    c.V1 = memory.ReadU32(c.A0 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
                    uint _tmp160 = c.V1;
                    // c.V0 = c.V1 << 3;
                    c.V0 = c.V1 << 3;
                    // V0 = ((V1 << 3) - V1) << 2 = V1 * 28, the row offset into the S5 table: an
                    // entry field of 3 gives 84, so the handler word is read from 0x8005BC98 + 84
                    // + 20.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 3, c.V0, _tmp160);
                    uint _tmp161 = c.V0;
                    uint _tmp162 = c.V1;
                    // c.V0 -= c.V1;
                    c.V0 = _tmp161 - _tmp162;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, _tmp161, _tmp162);
                    uint _tmp163 = c.V0;
                    // c.V0 = c.V0 << 2;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _tmp163);
                    uint _tmp164 = c.V0;
                    uint _tmp165 = c.S5;
                    // c.V0 += c.S5;
                    c.V0 = _tmp164 + _tmp165;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 21, c.V0, _tmp164, _tmp165);
                    // c.V0 = memory.ReadU32(c.V0 + 0x14);
                    c.V0 = memory.ReadU32(c.V0 + 20u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                    // if (c.V0 != 0)
                    if (c.V0 != 0) {
                        // c.RA = 0x80012c6c;
                        c.RA = 2147560556u;
                        // The handler receives the entry in A0; RA is set to the return address
                        // the MIPS code would use before dispatching to the address in V0.
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // memory.WriteU32(c.S1, c.S4);
                    memory.WriteU32(c.S1 + 0u, c.S4);
                    // Written after the handler returns, so the handler still sees the pair's
                    // previous first word.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.S1, c.S4);
                    // c.V0 = memory.ReadU32(c.S3);
                    c.V0 = memory.ReadU32(c.S3 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3, c.V0);
                    // c.V0 = memory.ReadU32(c.V0 + 0x8);
                    c.V0 = memory.ReadU32(c.V0 + 8u);
                    // The count is re-read from the structure on each pass, so a handler that
                    // changes it changes how many entries are processed.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                    uint _tmp177 = c.S2;
                    // c.S2 += 0x1;
                    c.S2 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _tmp177);
                    uint _tmp178 = c.S2;
                    uint _tmp179 = c.V0;
                    // c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                    c.V0 = (uint)(_tmp178 < _tmp179 ? 1 : 0);
                    // The loop continues while the incremented index is below the count, compared
                    // unsigned.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 18, 2, c.V0, _tmp178, _tmp179);
                } while (c.V0 != 0);
            }
            // c.A0 = c.S3;
            c.A0 = c.S3;
            // The record is passed to func_80013F74 once, after all entries, including when the
            // count was 0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            // c.RA = 0x80012c94;
            c.RA = 2147560596u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80013F74(c, m);
            // c.V0 = 0xffffff01;
            c.V0 = 4294967041u;
            // V0 is set after the call, replacing whatever func_80013F74 left there, so both paths
            // end with 0xffffff01.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // c.RA = memory.ReadU32(c.SP + 0x28);
        c.RA = memory.ReadU32(c.SP + 40u);
        // Restores the registers saved in the prologue from the same offsets; these reads use the
        // current SP, which must equal the value set in the prologue.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        // c.S5 = memory.ReadU32(c.SP + 0x24);
        c.S5 = memory.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        // c.S4 = memory.ReadU32(c.SP + 0x20);
        c.S4 = memory.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        // c.S3 = memory.ReadU32(c.SP + 0x1c);
        c.S3 = memory.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        // c.S2 = memory.ReadU32(c.SP + 0x18);
        c.S2 = memory.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // c.S1 = memory.ReadU32(c.SP + 0x14);
        c.S1 = memory.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // c.S0 = memory.ReadU32(c.SP + 0x10);
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _tmp203 = c.SP;
        // c.SP += 0x30;
        c.SP = c.SP + 48u;
        // Releases the 48-byte frame, returning SP to its value on entry.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, _tmp203);
    }
}
