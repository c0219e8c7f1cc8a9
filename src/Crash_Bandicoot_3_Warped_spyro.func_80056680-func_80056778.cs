/*
 * Two routines that work on a CpuContext's registers and guest memory, with each operation
 * optionally mirrored into PgxpCpu tracking. func_80056680 builds a 32-byte stack frame and writes
 * a masked value and several table-derived words into globals at offsets 15088 to 15188 from
 * 2147942400U. It then calls two helpers, ORs eight words from one block into another, and copies
 * one global into the next. func_80056778 returns in V0 the unsigned sum of the 1420 bytes that
 * start at A0. Both routines poll interrupts on every loop pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056680(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory. Loads and stores go through
        // memory, while the calls pass m on unchanged.
        PSMemory memory = (PSMemory)(object)m;
    uint oldSp = c.SP;
    c.SP = c.SP - 32U;
    // Every register or memory change is followed by a PgxpCpu call that uses MIPS register
    // numbers (29 is SP). These calls run only while Pgxp.CpuTracking is set.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
    // S0, S1 and RA are saved at SP+16, SP+20 and SP+24, and are restored from the same slots
    // before the frame is released.
    memory.WriteU32(c.SP + 16U, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
    c.S0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    uint upperS0 = c.S0;
    // S0 becomes the block pointer, base+15180, and the later offsets are taken from it.
    c.S0 = c.S0 + 15180U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)15180, c.S0, upperS0);
    uint oldA0 = c.A0;
    c.V1 = c.A0 + 12U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, oldA0);
    uint baseS0 = c.S0;
    c.A0 = c.S0 - 12U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)(-12), c.A0, baseS0);
    uint oldA1 = c.A1;
    c.V0 = c.A1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, oldA1);
    c.A1 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
    uint shifted = c.V0;
    // Keeps the low 12 bits of A1*16. For A1=300, 4800 & 4095 = 704, and that value is stored at
    // S0.
    c.V0 = c.V0 & 4095U;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, shifted);
    memory.WriteU32(c.SP + 24U, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
    memory.WriteU32(c.SP + 20U, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
    memory.WriteU32(c.S0, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
    // RA is loaded with the continuation address before func_80016CFC runs. At that point A0 holds
    // S0-12 and A1 holds the incoming A0+12.
    c.RA = 2147837620U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016CFC(c, m); // jal     func_80016CFC
    c.V0 = 1U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    uint tableS0 = c.S0;
    // Both pointers are derived from S0 as it stands after the call. With S0 still at base+15180,
    // S1 = base+15104 is the OR loop's destination and S0 = base+15136 is its source.
    c.S1 = c.S0 - 76U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-76), c.S1, tableS0);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    uint flagsS0 = c.S0;
    c.S0 = c.S0 - 44U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-44), c.S0, flagsS0);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15088U, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 15088U, c.V0);
    c.V0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = memory.ReadU32(c.V0 + 15176U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15176U, c.V0);
    c.V1 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = memory.ReadU32(c.V1 - 1684U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1684U, c.V1);
    uint oldV0 = c.V0;
    // The word at base+15176 is advanced by 356 and written back.
    c.V0 = c.V0 + 356U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)356, c.V0, oldV0);
    uint oldV1 = c.V1;
    // The word at base-1684 is scaled by 4 to index two word tables, at base+13632 and base+13960.
    // A value of 3, for example, reads offsets 13644 and 13972. The entries go to base+15092 and
    // base+15096, and base+15100 is cleared.
    c.V1 = c.V1 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldV1);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15176U, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 15176U, c.V0);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint firstBase = c.At;
    uint firstIndex = c.V1;
    c.At = firstBase + firstIndex;
    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, firstBase, firstIndex);
    c.V0 = memory.ReadU32(c.At + 13632U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13632U, c.V0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15092U, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 15092U, c.V0);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint secondBase = c.At;
    uint secondIndex = c.V1;
    c.At = secondBase + secondIndex;
    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, secondBase, secondIndex);
    c.V0 = memory.ReadU32(c.At + 13960U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960U, c.V0);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15100U, 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 15100U, 0U);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15096U, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 15096U, c.V0);
    // func_80015F54 is entered with A0=S1, A1=S0 and A2=32, with RA set to the continuation
    // address.
    c.A2 = 32U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 2147837736U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80015F54(c, m); // jal     func_80015F54
    c.A0 = 0U;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        while (true)
        {
    // Each pass ORs one source word into the matching destination word. The counter is tested
    // after it is incremented, so there are exactly 8 passes. S1 advances only when the loop
    // continues, so the step after the loop leaves both pointers 32 bytes past their starts.
    Interrupts.Poll(c, m);
    c.V0 = memory.ReadU32(c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
    uint srcPtr = c.S0;
    c.S0 = c.S0 + 4U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, srcPtr);
    c.V1 = memory.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
    uint counter = c.A0;
    c.A0 = c.A0 + 1U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, counter);
    uint destValue = c.V1;
    uint srcValue = c.V0;
    c.V1 = destValue | srcValue;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, destValue, srcValue);
    memory.WriteU32(c.S1, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
    uint nextCounter = c.A0;
    c.V0 = ((int)c.A0 < 8 ? 1U : 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)8, c.V0, nextCounter);
            if (c.V0 == 0U) break;
    uint destPtr = c.S1;
    c.S1 = c.S1 + 4U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, destPtr);
        }
    uint lastDestPtr = c.S1;
    c.S1 = c.S1 + 4U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, lastDestPtr);
    c.V0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The word at base+15184 is copied to base+15188.
    c.V0 = memory.ReadU32(c.V0 + 15184U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 15184U, c.V0);
    c.At = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    memory.WriteU32(c.At + 15188U, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 15188U, c.V0);
    c.RA = memory.ReadU32(c.SP + 24U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
    c.S1 = memory.ReadU32(c.SP + 20U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
    c.S0 = memory.ReadU32(c.SP + 16U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
    uint frameSp = c.SP;
    // Releases the 32-byte frame, which returns SP to its value on entry.
    c.SP = c.SP + 32U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056778(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)(object)m;
    c.V1 = 0U;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
    // A1 marks the end, 1420 bytes past A0. Because the bound is checked only after a read, the
    // do-while always reads at least one byte.
    uint start = c.A0;
    c.A1 = c.A0 + 1420U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)1420, c.A1, start);
        do
        {
    Interrupts.Poll(c, m);
    // Each byte is zero-extended and added to V1, the running sum. If every byte were 255, the sum
    // would be 1420*255 = 362100. No byte load is mirrored here, so tracking for register 2 is
    // invalidated instead.
    c.V0 = memory.ReadU8(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint pointer = c.A0;
    c.A0 = c.A0 + 1U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, pointer);
    uint sum = c.V1;
    uint value = c.V0;
    c.V1 = sum + value;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sum, value);
    uint current = c.A0;
    uint end = c.A1;
    // The advanced pointer is compared with the end as an unsigned value. The loop stops once A0
    // reaches start+1420, and A0 keeps that value.
    c.V0 = (current < end ? 1U : 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 5, c.V0, current, end);
        }
        while (c.V0 != 0U);
    // The sum is returned in V0, and V1 keeps the same value.
    c.V0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
    }
}
