/*
 * Copies fields from a block at A0 into halfwords behind a base pointer, which is read from the
 * word at 0x80060000 - 324. A flag word at the start of the block chooses which fields to apply,
 * and a zero flag word applies every one. A state machine drives the work: pc starts at Entry, and
 * each case either sets the next pc and continues or returns; the cases named by addresses are
 * targets of jump tables at 0x80010000 + offset + index*4. The main path writes a halfword at
 * base+384, then one at base+386, and then CommonTail copies four more halfwords and sets or
 * clears four bits of the halfword at base+426 before returning. Table words naming 0x80052090 to
 * 0x800520C0 lead instead into states that walk S4 up to 23, updating the 16-byte slot at base +
 * index*16 from the block at S0 under the mask in S1, and then restore saved registers from the
 * stack. Any table word no case matches goes to Dispatcher.Call, after which the method returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inlining is turned off, so the JIT keeps this as its own method; the whole body is one loop
    /// over pc and does not call itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051A74(CpuContext c, IMemory m)
    {
        // The named states use the small ids 0 to 8, far below the 0x8005xxxx address labels in
        // the same switch, so the two kinds of case label never collide. At any time pc holds
        // either one of these ids or an address taken from a jump table.
        const uint Entry = 0u;
        const uint Write384 = 1u;
        const uint Check386 = 2u;
        const uint Write386 = 3u;
        const uint CommonTail = 4u;
        const uint VoiceLoop = 5u;
        const uint WriteVoiceLeft = 6u;
        const uint VoiceRight = 7u;
        const uint VoiceNext = 8u;

        // The cast throws InvalidCastException when m is not a PSMemory. Every load and store
        // below goes through mem, while m itself is only passed on to Dispatcher.Call,
        // Interrupts.Poll and the two called helpers.
        var mem = (PSMemory)m;
        // Execution starts at Entry. All other states are reached only through pc assignments made
        // by earlier states, or by table words that match a case label.
        uint pc = Entry;
        // The loop has no exit other than return: every case ends by setting pc and continuing, or
        // by returning.
        while (true)
        {
            switch (pc)
            {
                // Entry reads the flag word and decides how the +384 write is done: skipped, done
                // as a plain copy, or done through the first jump table.
                case Entry:
                {
                    // A2 and T0 are zeroed here. They only take on real values once 0x80051B04 or
                    // 0x80051BC4 loads the field at A0+4 or A0+6 into them.
                    c.A2 = 0;
                    // Every call guarded by Pgxp.CpuTracking reports the operation just done to
                    // the tracker, naming registers by their MIPS numbers (6 is A2, 0 the zero
                    // register, 9 is T1). With tracking off these calls are skipped, and the
                    // register results stay the same.
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    // T1 holds the flag word from the start of the block. It is read once and then
                    // tested bit by bit in every later state of the main path, so nothing on that
                    // path may overwrite it.
                    c.T1 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
                    // The save variables capture an input operand before the assignment, so that
                    // the tracking call receives the value the operation actually read.
                    var saveA2_0 = c.T1;
                    // T2 becomes 1 only when the flag word is zero. Every later test has the shape
                    // T2 != 0 or the bit is set, so a zero flag word acts as if all bits were set:
                    // flags 0 run the table path for both writes and all eight steps of
                    // CommonTail.
                    c.T2 = (c.T1 < 1u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(10, 9, 1, c.T2, saveA2_0);
                    c.T0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                    // With nonzero flags, bit 0x1 decides whether the +384 write happens and bit
                    // 0x4 decides whether it uses the table. Flags 0x1 alone give the plain copy
                    // of A0+4, flags 0x5 give the table lookup, and flags without bit 0x1 go
                    // straight to Check386.
                    if (c.T2 == 0)
                    {
                        var saveA2_1 = c.T1;
                        c.V0 = (c.T1 & 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 1, c.V0, saveA2_1);
                        if (c.V0 == 0)
                        {
                            var saveA2_2 = c.T1;
                            c.V0 = (c.T1 & 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 4, c.V0, saveA2_2);
                            pc = Check386;
                            continue;
                        }
                        // Here bit 0x1 is known to be set, so only bit 0x4 remains to choose
                        // between the plain copy and the table.
                        var saveA2_3 = c.T1;
                        c.V0 = (c.T1 & 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 4, c.V0, saveA2_3);
                        if (c.V0 == 0)
                        {
                            pc = 0x80051B04u;
                            continue;
                        }
                    }
                    // The selector at A0+8 is sign-extended and then compared unsigned. Any
                    // negative value, such as 0xFFFF read as -1, therefore fails the < 8 test
                    // along with 8 and above, and takes the plain path at 0x80051B04.
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 8, c.V1);
                    var saveA3_0 = c.V1;
                    c.V0 = (c.V1 < 8u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, saveA3_0);
                    if (c.V0 == 0)
                    {
                        var saveA3_1 = c.V1;
                        c.V0 = (c.V1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveA3_1);
                        pc = 0x80051B04u;
                        continue;
                    }
                    var saveA3_2 = c.V1;
                    c.V0 = (c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveA3_2);
                    // The table word sits at 0x80010000 + selector*4 + 3912. For selector 2 it is
                    // read from 0x80010000 + 8 + 3912 = 0x80010F50.
                    c.At = 0x80010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var saveV0_0 = c.At;
                    var saveV0_1 = c.V0;
                    c.At = saveV0_0 + saveV0_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, saveV0_0, saveV0_1);
                    c.V0 = mem.ReadU32(c.At + 3912);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 3912, c.V0);
                    // The table word becomes the next pc. Words naming the seven mode cases or the
                    // plain case continue normally. Words naming states of later stages jump
                    // straight to those states and skip the stages in between. Any other word is
                    // passed to Dispatcher.Call together with c and m, and the method then returns
                    // without running any further state.
                    switch (c.V0)
                    {
                        case 0x80051ACCu:
                        case 0x80051AD4u:
                        case 0x80051ADCu:
                        case 0x80051AE4u:
                        case 0x80051AECu:
                        case 0x80051AF4u:
                        case 0x80051AFCu:
                        case 0x80051B04u:
                        case 0x80051B8Cu:
                        case 0x80051B94u:
                        case 0x80051B9Cu:
                        case 0x80051BA4u:
                        case 0x80051BACu:
                        case 0x80051BB4u:
                        case 0x80051BBCu:
                        case 0x80051BC4u:
                        case 0x80052090u:
                        case 0x80052098u:
                        case 0x800520A0u:
                        case 0x800520A8u:
                        case 0x800520B0u:
                        case 0x800520B8u:
                        case 0x800520C0u:
                            // break leaves only this inner switch; the continue after it restarts
                            // the outer loop with the new pc.
                            pc = c.V0;
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    continue;
                }
                // Each of these seven cases puts one mode value into A1 (0x8000 to 0xE000, in
                // steps of 0x1000) and goes to Write384. There a nonzero A1 both turns on clamping
                // and is ORed into the stored halfword.
                case 0x80051ACCu:
                {
                    var saveAt_0 = 0u;
                    c.A1 = 0x8000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0x8000, c.A1, saveAt_0);
                    pc = Write384;
                    continue;
                }
                case 0x80051AD4u:
                {
                    var saveAt_1 = 0u;
                    c.A1 = 0x9000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0x9000, c.A1, saveAt_1);
                    pc = Write384;
                    continue;
                }
                case 0x80051ADCu:
                {
                    var saveAt_2 = 0u;
                    c.A1 = 0xA000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xA000, c.A1, saveAt_2);
                    pc = Write384;
                    continue;
                }
                case 0x80051AE4u:
                {
                    var saveAt_3 = 0u;
                    c.A1 = 0xB000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xB000, c.A1, saveAt_3);
                    pc = Write384;
                    continue;
                }
                case 0x80051AECu:
                {
                    var saveAt_4 = 0u;
                    c.A1 = 0xC000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xC000, c.A1, saveAt_4);
                    pc = Write384;
                    continue;
                }
                case 0x80051AF4u:
                {
                    var saveAt_5 = 0u;
                    c.A1 = 0xD000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xD000, c.A1, saveAt_5);
                    pc = Write384;
                    continue;
                }
                case 0x80051AFCu:
                {
                    var saveAt_6 = 0u;
                    c.A1 = 0xE000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xE000, c.A1, saveAt_6);
                    pc = Write384;
                    continue;
                }
                // Plain path: A2 receives the halfword at A0+4 and A1 is zeroed, so Write384
                // stores the low 15 bits of that field with no mode bits.
                case 0x80051B04u:
                {
                    c.A2 = mem.ReadU16(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 4, c.A2);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    pc = Write384;
                    continue;
                }
                case Write384:
                {
                    // With A1 zero, the stored value is the field masked to 15 bits; for example
                    // 0x9234 becomes 0x1234.
                    if (c.A1 == 0)
                    {
                        var saveA2_4 = c.A2;
                        c.V0 = (c.A2 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x7FFF, c.V0, saveA2_4);
                    }
                    else
                    {
                        var saveA2_5 = c.A2;
                        c.V0 = (c.A2 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x7FFF, c.V0, saveA2_5);
                        // With a mode in A1, the field is reread both signed (A3) and unsigned
                        // (V1) and clamped to 0..127. For example, 200 gives 0x7F, 0xFFFB (-5)
                        // gives 0, and 64 stays 64. The clamped value replaces A2, and the 15-bit
                        // mask is taken again from it.
                        c.A3 = (uint)(short)mem.ReadU16(c.A0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A0 + 4, c.A3);
                        c.V1 = mem.ReadU16(c.A0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4, c.V1);
                        var saveA3_3 = c.A3;
                        c.V0 = ((int)c.A3 < 128) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 128, c.V0, saveA3_3);
                        if (c.V0 == 0)
                        {
                            c.A2 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                        else
                        {
                            c.A2 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            if ((int)c.A3 < 0)
                            {
                                c.A2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            }
                            else
                            {
                                c.A2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.A2 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                            }
                        }
                        var saveA2_6 = c.A2;
                        c.V0 = (c.A2 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x7FFF, c.V0, saveA2_6);
                    }
                    // The base pointer is the word at 0x80060000 - 324. It is reloaded before
                    // every store instead of being kept, so each write uses whatever value memory
                    // holds at that moment.
                    c.V1 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32((c.V1 - 324));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                    var saveV0_3 = c.V0;
                    var saveAt_9 = c.A1;
                    // The mode bits fill bits 12 to 15, and the clamped value stays below 0x80, so
                    // the two never overlap. With mode 0xA000 and value 0x40, the halfword at
                    // base+384 becomes 0xA040.
                    c.V0 = saveV0_3 | saveAt_9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, saveV0_3, saveAt_9);
                    mem.WriteU16(c.V1 + 384, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 384, c.V0);
                    pc = Check386;
                    continue;
                }
                // Check386 repeats the first stage for the second target. Bit 0x2 gates the write
                // and bit 0x8 chooses the table. It reads the field at A0+6 and the selector at
                // A0+10. Entry also lands here directly when bit 0x1 of the flags is clear.
                case Check386:
                {
                    var saveA2_7 = c.T1;
                    c.V0 = (c.T1 & 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 2, c.V0, saveA2_7);
                    // As in Entry, a zero flag word skips both bit tests and goes straight to the
                    // table lookup.
                    if (c.T2 == 0)
                    {
                        if (c.V0 == 0)
                        {
                            var saveA2_9 = c.T1;
                            c.V0 = (c.T1 & 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 8, c.V0, saveA2_9);
                            pc = CommonTail;
                            continue;
                        }
                        // Bit 0x2 is known to be set here, so a clear bit 0x8 sends the write down
                        // the plain path at 0x80051BC4.
                        var saveA2_10 = c.T1;
                        c.V0 = (c.T1 & 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 8, c.V0, saveA2_10);
                        if (c.V0 == 0)
                        {
                            pc = 0x80051BC4u;
                            continue;
                        }
                    }
                    // This is the same signed-then-unsigned test as the first selector. Values 0
                    // to 7 use the table; anything else, negatives included, uses the plain path.
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 10, c.V1);
                    var saveA3_4 = c.V1;
                    c.V0 = (c.V1 < 8u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, saveA3_4);
                    if (c.V0 == 0)
                    {
                        var saveA3_5 = c.V1;
                        c.V0 = (c.V1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveA3_5);
                        pc = 0x80051BC4u;
                        continue;
                    }
                    var saveA3_6 = c.V1;
                    c.V0 = (c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveA3_6);
                    // The second table is at 0x80010000 + 3944 + selector*4. That is 32 bytes
                    // after the first table, which is exactly its eight four-byte entries.
                    c.At = 0x80010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var saveV0_6 = c.At;
                    var saveV0_7 = c.V0;
                    c.At = saveV0_6 + saveV0_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, saveV0_6, saveV0_7);
                    c.V0 = mem.ReadU32(c.At + 3944);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 3944, c.V0);
                    // This switch accepts fewer targets than the first. A table word naming one of
                    // the first-stage cases is not listed here, so it goes to Dispatcher.Call and
                    // the method returns.
                    switch (c.V0)
                    {
                        case 0x80051B8Cu:
                        case 0x80051B94u:
                        case 0x80051B9Cu:
                        case 0x80051BA4u:
                        case 0x80051BACu:
                        case 0x80051BB4u:
                        case 0x80051BBCu:
                        case 0x80051BC4u:
                        case 0x80052090u:
                        case 0x80052098u:
                        case 0x800520A0u:
                        case 0x800520A8u:
                        case 0x800520B0u:
                        case 0x800520B8u:
                        case 0x800520C0u:
                            pc = c.V0;
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    continue;
                }
                // These are the mode cases for the second write. They use the same values as the
                // first set and continue to Write386.
                case 0x80051B8Cu:
                {
                    var saveAt_10 = 0u;
                    c.A1 = 0x8000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0x8000, c.A1, saveAt_10);
                    pc = Write386;
                    continue;
                }
                case 0x80051B94u:
                {
                    var saveAt_11 = 0u;
                    c.A1 = 0x9000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0x9000, c.A1, saveAt_11);
                    pc = Write386;
                    continue;
                }
                case 0x80051B9Cu:
                {
                    var saveAt_12 = 0u;
                    c.A1 = 0xA000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xA000, c.A1, saveAt_12);
                    pc = Write386;
                    continue;
                }
                case 0x80051BA4u:
                {
                    var saveAt_13 = 0u;
                    c.A1 = 0xB000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xB000, c.A1, saveAt_13);
                    pc = Write386;
                    continue;
                }
                case 0x80051BACu:
                {
                    var saveAt_14 = 0u;
                    c.A1 = 0xC000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xC000, c.A1, saveAt_14);
                    pc = Write386;
                    continue;
                }
                case 0x80051BB4u:
                {
                    var saveAt_15 = 0u;
                    c.A1 = 0xD000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xD000, c.A1, saveAt_15);
                    pc = Write386;
                    continue;
                }
                case 0x80051BBCu:
                {
                    var saveAt_16 = 0u;
                    c.A1 = 0xE000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xE000, c.A1, saveAt_16);
                    pc = Write386;
                    continue;
                }
                // Plain path for the second write: T0 receives the halfword at A0+6 and A1 is
                // cleared.
                case 0x80051BC4u:
                {
                    c.T0 = mem.ReadU16(c.A0 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 + 6, c.T0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    pc = Write386;
                    continue;
                }
                // Write386 follows the same rules as Write384, but uses T0 and the field at A0+6
                // and stores at base+386. A2 is reused here for the signed copy of the field.
                case Write386:
                {
                    if (c.A1 == 0)
                    {
                        var saveT0_0 = c.T0;
                        c.V0 = (c.T0 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0x7FFF, c.V0, saveT0_0);
                    }
                    else
                    {
                        var saveT0_1 = c.T0;
                        c.V0 = (c.T0 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0x7FFF, c.V0, saveT0_1);
                        // Clamp example: a field of 0x0090 (144) gives 0x7F, 0x8001 is negative
                        // and gives 0, and 0x0030 keeps 0x30.
                        c.A2 = (uint)(short)mem.ReadU16(c.A0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 6, c.A2);
                        c.V1 = mem.ReadU16(c.A0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6, c.V1);
                        var saveA2_11 = c.A2;
                        c.V0 = ((int)c.A2 < 128) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 128, c.V0, saveA2_11);
                        if (c.V0 == 0)
                        {
                            c.T0 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        }
                        else
                        {
                            c.T0 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                            if ((int)c.A2 < 0)
                            {
                                c.T0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                            }
                            else
                            {
                                c.T0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                                c.T0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
                            }
                        }
                        var saveT0_2 = c.T0;
                        c.V0 = (c.T0 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0x7FFF, c.V0, saveT0_2);
                    }
                    c.V1 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32((c.V1 - 324));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                    var saveV0_8 = c.V0;
                    var saveAt_17 = c.A1;
                    c.V0 = saveV0_8 | saveAt_17;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, saveV0_8, saveAt_17);
                    // With mode 0xE000 and clamped value 0x7F, the halfword stored at base+386 is
                    // 0xE07F.
                    mem.WriteU16(c.V1 + 386, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 386, c.V0);
                    pc = CommonTail;
                    continue;
                }
                // CommonTail handles eight more flag bits in a fixed order and then returns. The
                // first four copy a halfword from the block unchanged: 0x40 copies A0+16 to
                // base+432, 0x80 copies A0+18 to +434, 0x400 copies A0+28 to +436, and 0x800
                // copies A0+30 to +438.
                case CommonTail:
                {
                    var saveA2_12 = c.T1;
                    c.V0 = (c.T1 & 0x40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x40, c.V0, saveA2_12);
                    // T2 != 0 means the flag word was zero, so every copy below runs in that case
                    // whatever the bit tests give.
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.V0 = mem.ReadU16(c.A0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 16, c.V0);
                        mem.WriteU16(c.V1 + 432, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 432, c.V0);
                    }
                    var saveA2_14 = c.T1;
                    c.V0 = (c.T1 & 0x80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x80, c.V0, saveA2_14);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.V0 = mem.ReadU16(c.A0 + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 18, c.V0);
                        mem.WriteU16(c.V1 + 434, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 434, c.V0);
                    }
                    var saveA2_16 = c.T1;
                    c.V0 = (c.T1 & 0x400u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x400, c.V0, saveA2_16);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.V0 = mem.ReadU16(c.A0 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 28, c.V0);
                        mem.WriteU16(c.V1 + 436, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 436, c.V0);
                    }
                    var saveA2_18 = c.T1;
                    c.V0 = (c.T1 & 0x800u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x800, c.V0, saveA2_18);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.V0 = mem.ReadU16(c.A0 + 30);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 30, c.V0);
                        mem.WriteU16(c.V1 + 438, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 438, c.V0);
                    }
                    var saveA2_20 = c.T1;
                    c.V0 = (c.T1 & 0x100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x100, c.V0, saveA2_20);
                    // The next four bits each pick a word in the block and set or clear one bit of
                    // the halfword at base+426. Bit 0x100 uses A0+20 for bit 0x4, 0x200 uses A0+24
                    // for bit 0x1, 0x1000 uses A0+32 for bit 0x8, and 0x2000 uses A0+36 for bit
                    // 0x2. Any nonzero word sets the bit, and zero clears it.
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        // Only zero versus nonzero matters for the word: 1 and 0x80000000 both set
                        // the bit.
                        c.V0 = mem.ReadU32(c.A0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            // This is a read-modify-write, and the halfword is reread each time,
                            // so the four updates build on one another. Starting from 0x0000 with
                            // words 1, 0, 1, 1 at +20, +24, +32, +36, the value goes 0x0004,
                            // 0x0004, 0x000C, 0x000E.
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_9 = c.V0;
                            // The mask is applied to a zero-extended halfword, so only bit 0x4
                            // changes and the upper bits stay zero before the 16-bit store.
                            c.V0 = c.V0 & 0xFFFB;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFB, c.V0, saveV0_9);
                        }
                        else
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_10 = c.V0;
                            c.V0 = c.V0 | 0x4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x4, c.V0, saveV0_10);
                        }
                        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                    }
                    var saveA2_22 = c.T1;
                    c.V0 = (c.T1 & 0x200u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x200, c.V0, saveA2_22);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        // Same pattern for bit 0x1 of base+426: 0xFFFE clears it, OR 0x1 sets it.
                        c.V0 = mem.ReadU32(c.A0 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_11 = c.V0;
                            c.V0 = c.V0 & 0xFFFE;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFE, c.V0, saveV0_11);
                        }
                        else
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_12 = c.V0;
                            c.V0 = c.V0 | 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x1, c.V0, saveV0_12);
                        }
                        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                    }
                    var saveA2_24 = c.T1;
                    c.V0 = (c.T1 & 0x1000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x1000, c.V0, saveA2_24);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        // Same pattern for bit 0x8: 0xFFF7 clears it, OR 0x8 sets it.
                        c.V0 = mem.ReadU32(c.A0 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_13 = c.V0;
                            c.V0 = c.V0 & 0xFFF7;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFF7, c.V0, saveV0_13);
                        }
                        else
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_14 = c.V0;
                            c.V0 = c.V0 | 0x8;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x8, c.V0, saveV0_14);
                        }
                        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                    }
                    var saveA2_26 = c.T1;
                    c.V0 = (c.T1 & 0x2000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x2000, c.V0, saveA2_26);
                    if (c.T2 != 0 || c.V0 != 0)
                    {
                        // Same pattern for bit 0x2: 0xFFFD clears it, OR 0x2 sets it.
                        c.V0 = mem.ReadU32(c.A0 + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 36, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_15 = c.V0;
                            c.V0 = c.V0 & 0xFFFD;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFD, c.V0, saveV0_15);
                        }
                        else
                        {
                            c.V1 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32((c.V1 - 324));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                            c.V0 = mem.ReadU16(c.V1 + 426);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                            var saveV0_16 = c.V0;
                            c.V0 = c.V0 | 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x2, c.V0, saveV0_16);
                        }
                        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                    }
                    // The main path ends here without touching SP or any S register.
                    return;
                }
                // VoiceLoop handles the one index in S4 on each pass. Once the group is entered,
                // it reads S0 (source block), S1 (attribute mask), S2 (nonzero means apply every
                // attribute) and S5 (a halfword pointer that advances by 2 per index). From
                // outside, this group is entered only through the 0x80052090 to 0x800520C0
                // targets, which land in WriteVoiceLeft.
                case VoiceLoop:
                {
                    // Interrupts.Poll runs once per pass, before any of this index's work.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The word at S0 is a mask with one bit per index, and S4 is masked to 5 bits
                    // for the shift. For index 5 the test is mask & 0x20. A clear bit skips
                    // straight to VoiceNext.
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    var saveS4_0 = c.S4;
                    var saveV0_17 = c.V0;
                    c.V0 = (saveV0_17 << ((int)saveS4_0 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)saveS4_0 & 31, c.V0, saveV0_17);
                    var saveV1_0 = c.V1;
                    var saveV0_18 = c.V0;
                    c.V1 = saveV1_0 & saveV0_18;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, saveV1_0, saveV0_18);
                    if (c.V1 == 0)
                    {
                        pc = VoiceNext;
                        continue;
                    }
                    var saveS4_1 = c.S4;
                    // S3 = index*8. Slot addresses below are base + S3*2, so index 3 gives base +
                    // 48, which is sixteen bytes per slot.
                    c.S3 = (c.S4 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 20, 3, c.S3, saveS4_1);
                    // Each attribute below has the same shape: it applies when S2 is nonzero
                    // regardless of S1, and otherwise only when its bit in S1 is set. When S2 is
                    // nonzero, V0 still holds some earlier value, but the || on S2 makes that
                    // value irrelevant.
                    if (c.S2 == 0)
                    {
                        var saveS1_0 = c.S1;
                        c.V0 = (c.S1 & 0x10u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x10, c.V0, saveS1_0);
                    }
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        // Bit 0x10 copies the halfword at S0+20 to slot+4.
                        var saveS4_3 = c.S4;
                        c.V0 = (c.S4 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 4, c.V0, saveS4_3);
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.A0 = mem.ReadU16(c.S0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 20, c.A0);
                        var saveV0_19 = c.V0;
                        var saveV1_1 = c.V1;
                        c.V0 = saveV0_19 + saveV1_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, saveV0_19, saveV1_1);
                        mem.WriteU16(c.V0 + 4, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 4, c.A0);
                    }
                    var saveS1_1 = c.S1;
                    c.V0 = (c.S1 & 0x40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x40, c.V0, saveS1_1);
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        // Bit 0x40 stores the halfword at S0+24 through S5. It runs before bit
                        // 0x20, so the 0x20 step below reads the value just stored here.
                        c.V0 = mem.ReadU16(c.S0 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 24, c.V0);
                        mem.WriteU16(c.S5, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5, c.V0);
                    }
                    var saveS1_3 = c.S1;
                    c.V0 = (c.S1 & 0x20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x20, c.V0, saveS1_3);
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        // Bit 0x20 splits two halfwords into their high and low bytes: S5's value
                        // 0x3C10 gives A0 = 0x3C and A1 = 0x10, and S0+22 is split the same way
                        // into A2 and A3. These go to _spu_note2pitch_main with RA set first, and
                        // its V0 result is stored at slot+4. That overwrites the bit 0x10 copy
                        // when both bits apply.
                        c.A1 = mem.ReadU16(c.S5);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S5, c.A1);
                        c.A3 = mem.ReadU16(c.S0 + 22);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 22, c.A3);
                        var saveA1_0 = c.A1;
                        c.A0 = (c.A1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 8, c.A0, saveA1_0);
                        var saveA1_1 = c.A1;
                        c.A1 = (c.A1 & 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0xFF, c.A1, saveA1_1);
                        var saveA3_7 = c.A3;
                        c.A2 = (c.A3 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 7, 8, c.A2, saveA3_7);
                        var saveA3_8 = c.A3;
                        c.A3 = (c.A3 & 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 0xFF, c.A3, saveA3_8);
                        c.RA = 0x80052018;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _spu_note2pitch_main(c, m);
                        // A0 was used as an argument, so the base pointer is reloaded into it to
                        // build the slot address.
                        c.A0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = mem.ReadU32((c.A0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0 - 324), c.A0);
                        var saveS3_0 = c.S3;
                        c.V1 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, saveS3_0);
                        var saveV1_2 = c.V1;
                        var saveA0_0 = c.A0;
                        c.V1 = saveV1_2 + saveA0_0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, saveV1_2, saveA0_0);
                        mem.WriteU16(c.V1 + 4, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
                    }
                    var saveS1_5 = c.S1;
                    c.V0 = (c.S1 & 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x1, c.V0, saveS1_5);
                    // Bit 0x1 gates the halfword at slot+0; without it, control goes to
                    // VoiceRight.
                    if (c.S2 == 0 && c.V0 == 0)
                    {
                        pc = VoiceRight;
                        continue;
                    }
                    // A1 holds the field at S0+8 masked to 15 bits, and A0 starts at 0. If mode
                    // bit 0x4 is off (and S2 is zero), the value is written with no mode bits and
                    // no clamping.
                    c.V0 = mem.ReadU16(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    var saveV0_20 = c.V0;
                    c.A1 = (c.V0 & 0x7FFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0x7FFF, c.A1, saveV0_20);
                    if (c.S2 == 0)
                    {
                        var saveS1_7 = c.S1;
                        c.V0 = (c.S1 & 0x4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x4, c.V0, saveS1_7);
                        if (c.V0 == 0)
                        {
                            pc = WriteVoiceLeft;
                            continue;
                        }
                    }
                    // The mode selector is the halfword at S0+12 minus 1, sign-extended from 16
                    // bits by the shift pair. A stored 1 gives index 0. A stored 0 gives -1, which
                    // fails the unsigned < 7 test and, like 7 or more, leaves A0 at 0.
                    c.V0 = mem.ReadU16(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12, c.V0);
                    var saveV0_22 = c.V0;
                    c.V0 = (c.V0 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, saveV0_22);
                    var saveV0_23 = c.V0;
                    c.V0 = (c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, saveV0_23);
                    var saveV0_24 = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, saveV0_24);
                    var saveV1_3 = c.V1;
                    c.V0 = (c.V1 < 7u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 7, c.V0, saveV1_3);
                    if (c.V0 == 0)
                    {
                        var saveV1_4 = c.V1;
                        c.V0 = (c.V1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveV1_4);
                        pc = WriteVoiceLeft;
                        continue;
                    }
                    var saveV1_5 = c.V1;
                    c.V0 = (c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveV1_5);
                    // The third table is at 0x80010000 + 3976 + index*4, again 32 bytes past the
                    // second. Only its first seven entries are read here, because the index must
                    // be below 7.
                    c.At = 0x80010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var saveV0_25 = c.At;
                    var saveV0_26 = c.V0;
                    c.At = saveV0_25 + saveV0_26;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, saveV0_25, saveV0_26);
                    c.V0 = mem.ReadU32(c.At + 3976);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 3976, c.V0);
                    // Only the seven mode cases are accepted here. Any other word goes to
                    // Dispatcher.Call, and the method returns at once.
                    switch (c.V0)
                    {
                        case 0x80052090u:
                        case 0x80052098u:
                        case 0x800520A0u:
                        case 0x800520A8u:
                        case 0x800520B0u:
                        case 0x800520B8u:
                        case 0x800520C0u:
                            pc = c.V0;
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    continue;
                }
                // The mode cases for slot+0 put their value in A0 rather than A1, because A1
                // already holds the masked field. Each then continues to WriteVoiceLeft.
                case 0x80052090u:
                {
                    var saveAt_18 = 0u;
                    c.A0 = 0x8000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0x8000, c.A0, saveAt_18);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x80052098u:
                {
                    var saveAt_19 = 0u;
                    c.A0 = 0x9000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0x9000, c.A0, saveAt_19);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x800520A0u:
                {
                    var saveAt_20 = 0u;
                    c.A0 = 0xA000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xA000, c.A0, saveAt_20);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x800520A8u:
                {
                    var saveAt_21 = 0u;
                    c.A0 = 0xB000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xB000, c.A0, saveAt_21);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x800520B0u:
                {
                    var saveAt_22 = 0u;
                    c.A0 = 0xC000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xC000, c.A0, saveAt_22);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x800520B8u:
                {
                    var saveAt_23 = 0u;
                    c.A0 = 0xD000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xD000, c.A0, saveAt_23);
                    pc = WriteVoiceLeft;
                    continue;
                }
                case 0x800520C0u:
                {
                    var saveAt_24 = 0u;
                    c.A0 = 0xE000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xE000, c.A0, saveAt_24);
                    pc = WriteVoiceLeft;
                    continue;
                }
                // With a mode set, the field at S0+8 is clamped to 0..127 using its signed value:
                // 300 gives 0x7F, -2 gives 0, and 0..127 keeps the masked value already in A1.
                // Without a mode, A1 is written as loaded.
                case WriteVoiceLeft:
                {
                    if (c.A0 != 0)
                    {
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8, c.V1);
                        var saveV1_6 = c.V1;
                        c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, saveV1_6);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            if ((int)c.V1 < 0)
                            {
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            }
                        }
                    }
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32((c.V0 - 324));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                    var saveS3_1 = c.S3;
                    // Writes A1|A0 to slot+0; with mode 0xC000 and value 0x50, the result is
                    // 0xC050.
                    c.V1 = (c.S3 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, saveS3_1);
                    var saveV1_7 = c.V1;
                    var saveV0_27 = c.V0;
                    c.V1 = saveV1_7 + saveV0_27;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, saveV1_7, saveV0_27);
                    var saveA1_2 = c.A1;
                    var saveA0_1 = c.A0;
                    c.V0 = saveA1_2 | saveA0_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 4, c.V0, saveA1_2, saveA0_1);
                    mem.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                    pc = VoiceRight;
                    continue;
                }
                // VoiceRight repeats the slot+0 steps for slot+2. Bit 0x2 gates it, the field is
                // S0+10, mode bit 0x8 uses the selector at S0+14, and the table sits at 0x80010000
                // + 4008, 32 bytes past the third.
                case VoiceRight:
                {
                    var saveS1_8 = c.S1;
                    c.V0 = (c.S1 & 0x2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x2, c.V0, saveS1_8);
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        var saveV0_28 = c.V0;
                        c.A1 = (c.V0 & 0x7FFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0x7FFF, c.A1, saveV0_28);
                        if (c.S2 == 0)
                        {
                            var saveS1_10 = c.S1;
                            c.V0 = (c.S1 & 0x8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x8, c.V0, saveS1_10);
                        }
                        // When S2 is zero and bit 0x8 is clear, V0 is 0 from the mask, so the mode
                        // lookup is skipped and A0 stays 0.
                        if (c.S2 != 0 || c.V0 != 0)
                        {
                            c.V0 = mem.ReadU16(c.S0 + 14);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 14, c.V0);
                            var saveV0_30 = c.V0;
                            c.V0 = (c.V0 - 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, saveV0_30);
                            var saveV0_31 = c.V0;
                            c.V0 = (c.V0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, saveV0_31);
                            var saveV0_32 = c.V0;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, saveV0_32);
                            var saveV1_8 = c.V1;
                            c.V0 = (c.V1 < 7u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 7, c.V0, saveV1_8);
                            // Out-of-range selectors (-1, and 7 and above) leave A0 at 0, so the
                            // field is written unclamped and without mode bits.
                            if (c.V0 == 0)
                            {
                                var saveV1_9 = c.V1;
                                c.V0 = (c.V1 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveV1_9);
                            }
                            else
                            {
                                var saveV1_10 = c.V1;
                                c.V0 = (c.V1 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, saveV1_10);
                                c.At = 0x80010000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                var saveV0_33 = c.At;
                                var saveV0_34 = c.V0;
                                c.At = saveV0_33 + saveV0_34;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, saveV0_33, saveV0_34);
                                c.V0 = mem.ReadU32(c.At + 4008);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 4008, c.V0);
                                // Unlike the slot+0 path, these mode cases are handled inline in
                                // this switch, so their labels 0x80052170 to 0x800521A0 are never
                                // assigned to pc.
                                switch (c.V0)
                                {
                                    case 0x80052170u:
                                    {
                                        var saveAt_25 = 0u;
                                        c.A0 = 0x8000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0x8000, c.A0, saveAt_25);
                                        break;
                                    }
                                    case 0x80052178u:
                                    {
                                        var saveAt_26 = 0u;
                                        c.A0 = 0x9000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0x9000, c.A0, saveAt_26);
                                        break;
                                    }
                                    case 0x80052180u:
                                    {
                                        var saveAt_27 = 0u;
                                        c.A0 = 0xA000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xA000, c.A0, saveAt_27);
                                        break;
                                    }
                                    case 0x80052188u:
                                    {
                                        var saveAt_28 = 0u;
                                        c.A0 = 0xB000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xB000, c.A0, saveAt_28);
                                        break;
                                    }
                                    case 0x80052190u:
                                    {
                                        var saveAt_29 = 0u;
                                        c.A0 = 0xC000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xC000, c.A0, saveAt_29);
                                        break;
                                    }
                                    case 0x80052198u:
                                    {
                                        var saveAt_30 = 0u;
                                        c.A0 = 0xD000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xD000, c.A0, saveAt_30);
                                        break;
                                    }
                                    case 0x800521A0u:
                                    {
                                        var saveAt_31 = 0u;
                                        c.A0 = 0xE000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xE000, c.A0, saveAt_31);
                                        break;
                                    }
                                    default:
                                        // A table word outside the seven inline cases goes to
                                        // Dispatcher.Call, and the method returns before slot+2 is
                                        // written.
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }
                            }
                        }
                        // Same clamp as for slot+0: a signed field of 128 or more gives 0x7F, a
                        // negative field gives 0, and anything else keeps the masked value.
                        if (c.A0 != 0)
                        {
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 10);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10, c.V1);
                            var saveV1_11 = c.V1;
                            c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, saveV1_11);
                            if (c.V0 == 0)
                            {
                                c.A1 = 0x7F;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            }
                            else
                            {
                                if ((int)c.V1 < 0)
                                {
                                    c.A1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                }
                            }
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_2 = c.S3;
                        c.V1 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, saveS3_2);
                        var saveV1_12 = c.V1;
                        var saveV0_35 = c.V0;
                        c.V1 = saveV1_12 + saveV0_35;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, saveV1_12, saveV0_35);
                        var saveA1_3 = c.A1;
                        var saveA0_2 = c.A0;
                        c.V0 = saveA1_3 | saveA0_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 4, c.V0, saveA1_3, saveA0_2);
                        // Writes A1|A0 to slot+2.
                        mem.WriteU16(c.V1 + 2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
                    }
                    var saveS1_11 = c.S1;
                    c.V0 = (c.S1 & 0x80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x80, c.V0, saveS1_11);
                    // Bit 0x80 passes the word at S0+28 in A1 and index*8 + 3 in A0 to
                    // _spu_FsetRXXa_main. Bit 0x10000 below does the same with S0+32 and index*8 +
                    // 7. For index 2 those A0 values are 19 and 23; OR equals addition here
                    // because the low three bits of S3 are zero.
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU32(c.S0 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 28, c.A1);
                        var saveS3_3 = c.S3;
                        c.A0 = (c.S3 | 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 19, 3, c.A0, saveS3_3);
                        c.RA = 0x80052208;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _spu_FsetRXXa_main(c, m);
                    }
                    // The 0x10000 bit lies above the 16-bit immediate range, so it is built with
                    // lui. When S2 is nonzero the constant stays in V0, and the || ignores it.
                    c.V0 = 0x00010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (c.S2 == 0)
                    {
                        var saveS1_13 = c.S1;
                        var saveV0_36 = c.V0;
                        c.V0 = saveS1_13 & saveV0_36;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, saveS1_13, saveV0_36);
                    }
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU32(c.S0 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 32, c.A1);
                        var saveS3_4 = c.S3;
                        c.A0 = (c.S3 | 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 19, 7, c.A0, saveS3_4);
                        c.RA = 0x80052228;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _spu_FsetRXXa_main(c, m);
                    }
                    // V0 is set to index*16 before the test and again inside it, because the mask
                    // test overwrites V0 and the store below adds the base pointer to V0. When S2
                    // is nonzero, the first value is used directly.
                    var saveS3_5 = c.S3;
                    c.V0 = (c.S3 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, saveS3_5);
                    var write8 = c.S2 != 0;
                    if (c.S2 == 0)
                    {
                        c.V0 = 0x20000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var saveS1_14 = c.S1;
                        var saveV0_37 = c.V0;
                        c.V0 = saveS1_14 & saveV0_37;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, saveS1_14, saveV0_37);
                        write8 = c.V0 != 0;
                        var saveS3_6 = c.S3;
                        c.V0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, saveS3_6);
                    }
                    // Bit 0x20000 copies the halfword at S0+58 to slot+8, and bit 0x40000 below
                    // copies S0+60 to slot+10. The field updates that follow rewrite only parts of
                    // these same two halfwords, so they act on what these copies wrote.
                    if (write8)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.A0 = mem.ReadU16(c.S0 + 58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 58, c.A0);
                        var saveV0_38 = c.V0;
                        var saveV1_13 = c.V1;
                        c.V0 = saveV0_38 + saveV1_13;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, saveV0_38, saveV1_13);
                        mem.WriteU16(c.V0 + 8, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 8, c.A0);
                    }
                    var saveS3_9 = c.S3;
                    c.V0 = (c.S3 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, saveS3_9);
                    var write10 = c.S2 != 0;
                    if (c.S2 == 0)
                    {
                        c.V0 = 0x40000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var saveS1_15 = c.S1;
                        var saveV0_39 = c.V0;
                        c.V0 = saveS1_15 & saveV0_39;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, saveS1_15, saveV0_39);
                        write10 = c.V0 != 0;
                        var saveS3_10 = c.S3;
                        c.V0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, saveS3_10);
                    }
                    if (write10)
                    {
                        c.V1 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32((c.V1 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V1 - 324), c.V1);
                        c.A0 = mem.ReadU16(c.S0 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 60, c.A0);
                        var saveV0_40 = c.V0;
                        var saveV1_14 = c.V1;
                        c.V0 = saveV0_40 + saveV1_14;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, saveV0_40, saveV1_14);
                        mem.WriteU16(c.V0 + 10, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 10, c.A0);
                    }
                    var saveS1_16 = c.S1;
                    c.V0 = (c.S1 & 0x800u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x800, c.V0, saveS1_16);
                    // Bit 0x800 writes the high byte of slot+8. The field at S0+48 is capped at
                    // 127, and since the test is unsigned, 0xFFFF is capped too. 0x80 is added
                    // when bit 0x100 (or S2) is on and the word at S0+36 equals 5. The low byte is
                    // kept, so field 100 with the flag gives (0x64|0x80)<<8 = 0xE400 over the old
                    // low byte.
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU16(c.S0 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 48, c.A1);
                        var saveA1_4 = c.A1;
                        c.V0 = (c.A1 < 128u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 128, c.V0, saveA1_4);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        // A2 starts at 0 and becomes 0x80 only for the value 5. Any other word
                        // leaves A2 at 0, and the high byte is then the capped field alone.
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        if (c.S2 == 0)
                        {
                            var saveS1_18 = c.S1;
                            c.V0 = (c.S1 & 0x100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x100, c.V0, saveS1_18);
                        }
                        if (c.S2 != 0 || c.V0 != 0)
                        {
                            c.V1 = mem.ReadU32(c.S0 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36, c.V1);
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.A2 = 0x80;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            }
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_13 = c.S3;
                        c.A0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 1, c.A0, saveS3_13);
                        var saveA0_3 = c.A0;
                        var saveV0_41 = c.V0;
                        c.A0 = saveA0_3 + saveV0_41;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, saveA0_3, saveV0_41);
                        c.V0 = mem.ReadU16(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 8, c.V0);
                        var saveV0_42 = c.V0;
                        // V1 keeps the low byte of the current halfword. The new high byte comes
                        // from A1|A2 shifted left by 8, and the store truncates the result to 16
                        // bits.
                        c.V1 = (c.V0 & 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xFF, c.V1, saveV0_42);
                        var saveA1_5 = c.A1;
                        var saveA2_28 = c.A2;
                        c.V0 = saveA1_5 | saveA2_28;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 6, c.V0, saveA1_5, saveA2_28);
                        var saveV0_43 = c.V0;
                        c.V0 = (c.V0 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, saveV0_43);
                        var saveV1_15 = c.V1;
                        var saveV0_44 = c.V0;
                        c.V1 = saveV1_15 | saveV0_44;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, saveV1_15, saveV0_44);
                        mem.WriteU16(c.A0 + 8, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 8, c.V1);
                    }
                    // Bit 0x1000 puts the field at S0+50, capped at 15, into bits 4 to 7 of slot+8
                    // and keeps the rest. Value 9 over 0xE432 gives 0xE402 | 0x90 = 0xE492.
                    var saveS1_19 = c.S1;
                    c.V0 = (c.S1 & 0x1000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x1000, c.V0, saveS1_19);
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU16(c.S0 + 50);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 50, c.A1);
                        var saveA1_6 = c.A1;
                        c.V0 = (c.A1 < 16u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 16, c.V0, saveA1_6);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0xF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_14 = c.S3;
                        c.A0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 1, c.A0, saveS3_14);
                        var saveA0_4 = c.A0;
                        var saveV0_45 = c.V0;
                        c.A0 = saveA0_4 + saveV0_45;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, saveA0_4, saveV0_45);
                        c.V0 = mem.ReadU16(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 8, c.V0);
                        var saveA1_7 = c.A1;
                        c.V1 = (c.A1 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 4, c.V1, saveA1_7);
                        var saveV0_46 = c.V0;
                        c.V0 = (c.V0 & 0xFF0F);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFF0F, c.V0, saveV0_46);
                        var saveV0_47 = c.V0;
                        var saveV1_16 = c.V1;
                        c.V0 = saveV0_47 | saveV1_16;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, saveV0_47, saveV1_16);
                        mem.WriteU16(c.A0 + 8, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 8, c.V0);
                    }
                    var saveS1_21 = c.S1;
                    c.V0 = (c.S1 & 0x2000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x2000, c.V0, saveS1_21);
                    // Bit 0x2000 sets bits 6 to 15 of slot+10 from the field at S0+52 (capped at
                    // 127) plus a two-bit code in A2. The code is 0x100 by default; when bit 0x200
                    // (or S2) is on, the word at S0+40 picks 0x200 for 5, 0x300 for 7 and 0 for 1,
                    // and leaves 0x100 for any other value. Field 127 with code 0x200 gives
                    // 0x27F<<6 = 0x9FC0 over the kept low 6 bits.
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU16(c.S0 + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 52, c.A1);
                        var saveA1_8 = c.A1;
                        c.V0 = (c.A1 < 128u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 128, c.V0, saveA1_8);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0x7F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 0x100;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        if (c.S2 == 0)
                        {
                            var saveS1_23 = c.S1;
                            c.V0 = (c.S1 & 0x200u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x200, c.V0, saveS1_23);
                        }
                        if (c.S2 != 0 || c.V0 != 0)
                        {
                            c.V1 = mem.ReadU32(c.S0 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 40, c.V1);
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                var saveV1_22 = c.V1;
                                c.V0 = ((int)c.V1 < 6) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, saveV1_22);
                                c.A2 = 0x200;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            }
                            else
                            {
                                var saveV1_23 = c.V1;
                                c.V0 = ((int)c.V1 < 6) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, saveV1_23);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = 7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.A2 = 0x300;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                }
                                else
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                    }
                                }
                            }
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_15 = c.S3;
                        c.A0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 1, c.A0, saveS3_15);
                        var saveA0_5 = c.A0;
                        var saveV0_48 = c.V0;
                        c.A0 = saveA0_5 + saveV0_48;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, saveA0_5, saveV0_48);
                        c.V0 = mem.ReadU16(c.A0 + 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 10, c.V0);
                        var saveV0_49 = c.V0;
                        // V1 keeps bits 0 to 5 of the current halfword, which the bit 0x4000 step
                        // below writes.
                        c.V1 = (c.V0 & 0x3F);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0x3F, c.V1, saveV0_49);
                        var saveA1_9 = c.A1;
                        var saveA2_29 = c.A2;
                        c.V0 = saveA1_9 | saveA2_29;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 6, c.V0, saveA1_9, saveA2_29);
                        var saveV0_50 = c.V0;
                        c.V0 = (c.V0 << 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, saveV0_50);
                        var saveV1_17 = c.V1;
                        var saveV0_59 = c.V0;
                        c.V1 = saveV1_17 | saveV0_59;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, saveV1_17, saveV0_59);
                        mem.WriteU16(c.A0 + 10, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 10, c.V1);
                    }
                    var saveS1_26 = c.S1;
                    c.V0 = (c.S1 & 0x4000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x4000, c.V0, saveS1_26);
                    // Bit 0x4000 sets the low 6 bits of slot+10. The field at S0+54 is capped at
                    // 31, and 0x20 is added when bit 0x400 (or S2) is on and the word at S0+44 is
                    // 7; a word of 3, or any other value, adds nothing. Field 31 with word 7 gives
                    // 0x3F, keeping the bits 6 to 15 written by the step above.
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU16(c.S0 + 54);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 54, c.A1);
                        var saveA1_12 = c.A1;
                        c.V0 = (c.A1 < 32u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 32, c.V0, saveA1_12);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0x1F;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        if (c.S2 == 0)
                        {
                            var saveS1_27 = c.S1;
                            c.V0 = (c.S1 & 0x400u);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x400, c.V0, saveS1_27);
                        }
                        if (c.S2 != 0 || c.V0 != 0)
                        {
                            c.V1 = mem.ReadU32(c.S0 + 44);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0)
                                {
                                    c.A2 = 0x20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                }
                            }
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_17 = c.S3;
                        c.A0 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 1, c.A0, saveS3_17);
                        var saveA0_6 = c.A0;
                        var saveV0_60 = c.V0;
                        c.A0 = saveA0_6 + saveV0_60;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, saveA0_6, saveV0_60);
                        c.V0 = mem.ReadU16(c.A0 + 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 10, c.V0);
                        var saveA1_13 = c.A1;
                        var saveA2_30 = c.A2;
                        c.V1 = saveA1_13 | saveA2_30;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 5, 6, c.V1, saveA1_13, saveA2_30);
                        var saveV0_61 = c.V0;
                        // The 0xFFC0 mask keeps bits 6 to 15, so this step and the bit 0x2000 step
                        // each change only their own part of the halfword.
                        c.V0 = (c.V0 & 0xFFC0);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFC0, c.V0, saveV0_61);
                        var saveV0_62 = c.V0;
                        var saveV1_24 = c.V1;
                        c.V0 = saveV0_62 | saveV1_24;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, saveV0_62, saveV1_24);
                        mem.WriteU16(c.A0 + 10, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 10, c.V0);
                    }
                    var saveS1_24 = c.S1;
                    c.V0 = (c.S1 & 0x8000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x8000, c.V0, saveS1_24);
                    // Bit 0x8000 puts the field at S0+56, capped at 15, into the low nibble of
                    // slot+8. It keeps the high byte and bits 4 to 7 written above; value 20 is
                    // capped to 0xF.
                    if (c.S2 != 0 || c.V0 != 0)
                    {
                        c.A1 = mem.ReadU16(c.S0 + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 56, c.A1);
                        var saveA1_10 = c.A1;
                        c.V0 = (c.A1 < 16u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 16, c.V0, saveA1_10);
                        if (c.V0 == 0)
                        {
                            c.A1 = 0xF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32((c.V0 - 324));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 324), c.V0);
                        var saveS3_16 = c.S3;
                        c.V1 = (c.S3 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, saveS3_16);
                        var saveV1_18 = c.V1;
                        var saveV0_51 = c.V0;
                        c.V1 = saveV1_18 + saveV0_51;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, saveV1_18, saveV0_51);
                        c.V0 = mem.ReadU16(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 8, c.V0);
                        var saveV0_52 = c.V0;
                        c.V0 = (c.V0 & 0xFFF0);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFF0, c.V0, saveV0_52);
                        var saveV0_53 = c.V0;
                        var saveA1_11 = c.A1;
                        c.V0 = saveV0_53 | saveA1_11;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, saveV0_53, saveA1_11);
                        mem.WriteU16(c.V1 + 8, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8, c.V0);
                    }
                    pc = VoiceNext;
                    continue;
                }
                // S4 and S5 advance together before the bound test, so S5 also moves on the final
                // pass. The walk repeats while the new index is below 24, so the last index
                // handled is 23.
                case VoiceNext:
                {
                    var saveS4_4 = c.S4;
                    c.S4 = c.S4 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, saveS4_4);
                    var saveS4_5 = c.S4;
                    c.V0 = ((int)c.S4 < 24) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 24, c.V0, saveS4_5);
                    var saveS5_0 = c.S5;
                    c.S5 = c.S5 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 2, c.S5, saveS5_0);
                    if (c.V0 != 0)
                    {
                        pc = VoiceLoop;
                        continue;
                    }
                    // After the walk, a counter at SP+16 runs from 0 to 2 while the word at SP+20
                    // is multiplied by 13 each round, as (v*2 + v)*4 + v: 1, then 13, then 169.
                    // Interrupts are polled in every round. Both values live in stack memory, so
                    // they are read and written through mem each round.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    mem.WriteU32(c.SP + 16, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                    while (true)
                    {
                        c.V0 = mem.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                        var saveV0_58 = c.V0;
                        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, saveV0_58);
                        if (c.V0 == 0)
                            break;
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
                        var saveV1_19 = c.V1;
                        c.V0 = (c.V1 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, saveV1_19);
                        var saveV0_54 = c.V0;
                        var saveV1_20 = c.V1;
                        c.V0 = saveV0_54 + saveV1_20;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, saveV0_54, saveV1_20);
                        var saveV0_55 = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, saveV0_55);
                        var saveV0_56 = c.V0;
                        var saveV1_21 = c.V1;
                        c.V0 = saveV0_56 + saveV1_21;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, saveV0_56, saveV1_21);
                        mem.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.V0 = mem.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                        var saveV0_57 = c.V0;
                        c.V0 = (c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, saveV0_57);
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    // Restores RA and S5 down to S0 from SP+48 through SP+24, then pops 56 bytes.
                    // This exit therefore needs those stack slots to hold the values to hand back;
                    // the main-path return in CommonTail leaves SP unchanged.
                    c.RA = mem.ReadU32(c.SP + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
                    c.S5 = mem.ReadU32(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
                    c.S4 = mem.ReadU32(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
                    c.S3 = mem.ReadU32(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
                    c.S2 = mem.ReadU32(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
                    c.S1 = mem.ReadU32(c.SP + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
                    c.S0 = mem.ReadU32(c.SP + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
                    var saveSP_0 = c.SP;
                    c.SP = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, saveSP_0);
                    return;
                }
            }
        }
    }
}
