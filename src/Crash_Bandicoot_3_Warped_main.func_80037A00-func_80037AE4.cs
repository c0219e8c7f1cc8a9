/*
 * Two routines that decode a packed word of two 12-bit operand fields, bits 12-23 and bits 0-11,
 * against an object passed in A0. The object's word at offset 188 is a stack-top pointer that
 * moves by 4 per entry. func_80037A00 resolves the low field to a source address and the high
 * field to a destination address, then passes the source word and the destination address to
 * func_80027D6C. func_80037AE4 resolves both fields through func_80035538 and uses the first
 * operand's word, 1 to 6, to pick an action from a jump table. Register and memory steps are
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Keeps the object in S0 and the packed word in S2 so both survive the calls. The
        /// destination is decoded before the source, so when both fields pop, the destination takes
        /// the last pushed entry and the source takes the one below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80037A00(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // 0x80037A00
uint spBefore = c.SP;
c.SP = c.SP - 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, spBefore);
memory.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
memory.WriteU32(c.SP + 24u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
c.S2 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
uint shiftSrc = c.S2;
c.A0 = c.S2 >> 12;
if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 18, 12, c.A0, shiftSrc);
uint indexSrc = c.A0;
// The high field is taken from bits 12-23. For example, A1 = 0x00E05123 gives A0 = 0xE05 and a
// field of 0xE05.
c.A2 = c.A0 & 4095u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 4095, c.A2, indexSrc);
c.A1 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
uint kindSrc = c.A0;
// A field with bits 9-11 all set (0xE00-0xFFF) names an object-local operand. Any other value is
// resolved by func_80035410.
c.V1 = c.A0 & 3584u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 3584, c.V1, kindSrc);
c.V0 = 3584u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
memory.WriteU32(c.SP + 28u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
if (c.V1 != c.V0)
{
// S1 is saved in both branches, before either branch writes it.
memory.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80037A70u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// func_80035410 gets the object in A0 and the field in A1, and its V0 is kept in S1 as the
// destination address.
func_80035410(c, m);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
}
else
{
memory.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
c.V0 = 3615u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// 0xE1F (3615) pops from the object's stack. Other 0xE00-0xFFF values index a word array at offset
// 64.
if (c.A2 != c.V0)
{
uint slotSrc = c.A0;
c.V0 = c.A0 & 511u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, slotSrc);
uint slotShiftSrc = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slotShiftSrc);
uint slotOffsetSrc = c.V0;
c.V0 = c.V0 + 64u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, slotOffsetSrc);
uint baseAddr = c.S0;
uint offset = c.V0;
// The slot address is object + 64 + 4*(field & 511). For field 0xE05 that is object + 84.
c.S1 = baseAddr + offset;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 16, 2, c.S1, baseAddr, offset);
}
else
{
uint slotSrc = c.A0;
c.V0 = c.A0 & 511u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, slotSrc);
// Pop: the top pointer at offset 188 moves down by 4, and the new value is both stored back and
// used as the address. The top therefore points one word past the last entry.
c.V0 = memory.ReadU32(c.S0 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
uint topSrc = c.V0;
c.V0 = c.V0 - 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, topSrc);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
memory.WriteU32(c.S0 + 188u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 188u, c.S1);
}
}
uint operandSrc = c.S2;
// The low 12 bits are decoded the same way, but the address lands in V0 as the source. S1 still
// holds the destination.
c.A0 = c.S2 & 4095u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 18, 4095, c.A0, operandSrc);
uint operandKindSrc = c.S2;
c.V1 = c.S2 & 3584u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, 3584, c.V1, operandKindSrc);
c.V0 = 3584u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0)
{
c.A1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80037AC0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80035410(c, m);
}
else
{
c.A1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
c.V0 = 3615u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.A0 != c.V0)
{
uint slotSrc = c.S2;
c.V0 = c.S2 & 511u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 511, c.V0, slotSrc);
uint slotShiftSrc = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slotShiftSrc);
uint slotOffsetSrc = c.V0;
c.V0 = c.V0 + 64u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, slotOffsetSrc);
uint baseAddr = c.S0;
uint offset = c.V0;
c.V0 = baseAddr + offset;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, baseAddr, offset);
}
else
{
uint slotSrc = c.S2;
c.V0 = c.S2 & 511u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 511, c.V0, slotSrc);
c.V0 = memory.ReadU32(c.S0 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
uint topSrc = c.V0;
c.V0 = c.V0 - 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, topSrc);
memory.WriteU32(c.S0 + 188u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
}
}
// The word at the source address goes to func_80027D6C in A0, with the destination address in A1.
c.A0 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
c.A1 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
c.RA = 0x80037ACCu;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80027D6C(c, m);
// Restores the saved registers and frees the 32-byte frame, in reverse of the prologue.
c.RA = memory.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
c.S2 = memory.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
c.S1 = memory.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
c.S0 = memory.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
uint spRestore = c.SP;
c.SP = c.SP + 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spRestore);
        }

        /// <summary>
        /// Saves S0, S1 and RA and keeps the object in S1. Both fields are resolved through
        /// func_80035538 with A2 = 0. The word at the first operand's address acts as an opcode,
        /// and the second operand's address is passed to the chosen action in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80037AE4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // 0x80037AE4
uint spBefore = c.SP;
c.SP = c.SP - 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, spBefore);
memory.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
c.S1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
memory.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
c.S0 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
uint shiftSrc = c.S0;
// The high field (bits 12-23) is resolved first.
c.A1 = c.S0 >> 12;
if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 16, 12, c.A1, shiftSrc);
uint maskSrc = c.A1;
c.A1 = c.A1 & 4095u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 4095, c.A1, maskSrc);
memory.WriteU32(c.SP + 24u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
c.RA = 0x80037B0Cu;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80035538(c, m);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
uint operandSrc = c.S0;
c.A1 = c.S0 & 4095u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, 4095, c.A1, operandSrc);
// The low field has already been copied from S0 into A1, so S0 can now hold the first operand's
// word across the next call.
c.S0 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
c.RA = 0x80037B20u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80035538(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
uint decSrc = c.S0;
// Subtracting 1 and comparing unsigned maps words 1-6 to table indexes 0-5. A word of 0 wraps to
// 0xFFFFFFFF and, like any value above 6, skips every action.
c.V1 = c.S0 - 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)-1, c.V1, decSrc);
uint rangeSrc = c.V1;
c.V0 = c.V1 < 6u ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 6, c.V0, rangeSrc);
if (c.V0 == 0u)
{
// Out-of-range opcode: only V0 is set before the epilogue.
c.V0 = 0x80020000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 0x80020000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint tableSrc = c.V0;
// The six-entry table starts at 0x80020868, and each entry is base + 4*(word-1). For example, word
// 3 reads the entry at 0x80020870.
c.V0 = c.V0 + 2152u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2152, c.V0, tableSrc);
uint indexSrc = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, indexSrc);
uint offset = c.V1;
uint tableBase = c.V0;
c.V1 = offset + tableBase;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, tableBase);
c.V0 = memory.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
uint target = c.V0;
bool advanceTop = false;
// The table word is matched against six known targets and their code runs inline. advanceTop marks
// the cases that wrote a value at the top and need the top moved up by 4.
switch (target)
{
case 0x80037B50u:
case 0x80037B58u:
// These two targets share the call and differ only in A1 (0 or 1). A2 is 1, and the result goes to
// the object's word at offset 212.
if (target == 0x80037B50u)
{
c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
}
else
{
c.A1 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
}
c.A2 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.RA = 0x80037B64u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_800142B4(c, m);
memory.WriteU32(c.S1 + 212u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 212u, c.V0);
break;
// func_8001440C with A1 = 1, result stored at offset 212.
case 0x80037B6Cu:
c.A1 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 0x80037B74u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8001440C(c, m);
memory.WriteU32(c.S1 + 212u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 212u, c.V0);
break;
// The same call with A1 = 0, but the result is pushed onto the object's stack instead.
case 0x80037B7Cu:
c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
c.RA = 0x80037B84u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8001440C(c, m);
c.V1 = memory.ReadU32(c.S1 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 188u, c.V1);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
advanceTop = true;
break;
// func_800145A0 runs on the second operand's address, and its result is pushed.
case 0x80037B90u:
c.RA = 0x80037B98u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_800145A0(c, m);
c.V1 = memory.ReadU32(c.S1 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 188u, c.V1);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
advanceTop = true;
break;
case 0x80037BA4u:
// The second operand's word is a count n. func_800148F8 gets the address of the top n stack words
// in A0 and n in A1.
c.S0 = memory.ReadU32(c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
c.V0 = memory.ReadU32(c.S1 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
uint countSrc = c.S0;
c.A0 = c.S0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 2, c.A0, countSrc);
uint topAddr = c.V0;
uint byteCount = c.A0;
c.A0 = topAddr - byteCount;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, topAddr, byteCount);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80037BBCu;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_800148F8(c, m);
c.V1 = memory.ReadU32(c.S1 + 188u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 188u, c.V1);
uint popCountSrc = c.S0;
c.S0 = c.S0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, popCountSrc);
uint oldTop = c.V1;
uint popBytes = c.S0;
// Pops n words and writes the result into the lowest popped slot, so the net move is down by n-1.
// For example, n = 3 with top T leaves the result at T-12 and the top at T-8.
c.V1 = oldTop - popBytes;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, oldTop, popBytes);
memory.WriteU32(c.S1 + 188u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 188u, c.V1);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
advanceTop = true;
break;
default:
// Any other table word goes to Dispatcher.Call with that address, and the method returns right
// after without running the epilogue below.
Dispatcher.Call(c, m, c.V0);
return;
}
if (advanceTop)
{
uint pushSrc = c.V1;
// Completes the push: the top moves past the word just written at the old top.
c.V1 = c.V1 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, pushSrc);
memory.WriteU32(c.S1 + 188u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 188u, c.V1);
}
}
// Reached from every inline case and from the out-of-range path. Restores S1, S0 and RA and frees
// the frame.
c.RA = memory.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
c.S1 = memory.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
c.S0 = memory.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
uint spRestore = c.SP;
c.SP = c.SP + 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spRestore);
        }
    }
}
