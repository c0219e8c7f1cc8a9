/*
 * Rewrites a byte string in place as one-byte output, starting four bytes past the address in A0
 * and writing over the start of that same buffer. Each pass reads one or two input bytes and picks
 * a result through a chain of range tests or through a lookup in a table at 0x8006C028. It then
 * forces any nonzero result outside 0x20..0x7E to 0x20. The loop stops after writing a zero byte
 * or after 32 output bytes, and in the second case it writes no zero.
 */
namespace Recompiled;

using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{ //Recompiled Code
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007060C(CpuContext c, IMemory m) { var x = (PSMemory)m;
// T5 bounds T1, which grows by 2 per output byte, so 0x40 allows at most 32 bytes.
c.T5 = 0x40u;
// Each Pgxp call mirrors the register operation into the tracker using MIPS register numbers (13
// is T5), and is skipped when tracking is off.
if (Pgxp.CpuTracking) { PgxpCpu.Const(13, c.T5); }
{ var old = c.A0; c.A0 = unchecked(c.A0 + (uint)4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, old); } }
// T2 is the write pointer. Each pass writes one byte and consumes at least one, so T2 never passes
// A0 and every input byte is read before it can be overwritten.
c.T2 = c.A0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 4, c.T2); }
c.T1 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
// T3 - 0x3FD8 = 0x8006C028, the start of the lookup table that T4 also holds.
c.T3 = 0x80070000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
{ var old = c.T3; c.T4 = unchecked(c.T3 - (uint)0x3fd8); if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 11, unchecked((short)-16344), c.T4, old); } }

// A1 holds the lead byte and A3 the byte after it. Paths that consume one byte decrement A0, so
// the shared A0 += 2 at the loop end advances it by one.
while (true) {
Interrupts.Poll(c, m);
c.A1 = x.ReadU8(c.A0);
// Loaded bytes have no tracked value, so their registers are invalidated.
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
c.A3 = x.ReadU8(unchecked(c.A0 + (uint)1));
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
{ var val = c.A1; c.V1 = c.A1 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 0xff, c.V1, val); } }
{ var val = c.V1; c.V0 = c.V1 < 0x81 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 0x81, c.V0, val); } }
// Lead bytes below 0x81 are copied as they are; a 0 byte is written and ends the string.
if (c.V0 == 0u)
{
c.A2 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }

goto L0;

}
c.A2 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
{ var old = c.A0; c.A0 = unchecked(c.A0 - (uint)1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-1), c.A0, old); } }

goto L2;

L0:
c.V0 = 0xa0u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
// A lone 0xA0 becomes 0x20 and consumes one byte.
if (c.V1 != c.V0)
{
c.V0 = 0x81u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

goto L1;

}
c.V0 = 0x81u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.A2 = 0x20u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
{ var old = c.A0; c.A0 = unchecked(c.A0 - (uint)1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-1), c.A0, old); } }

goto L2;

L1:
if (c.V1 != c.V0)
{
c.V0 = 0x82u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

goto L3;

}
c.V0 = 0x82u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
// Lead byte 0x81 looks up the second byte. If the table's first byte is 0xFF, the table is empty
// and the result stays 0x2E.
c.V1 = x.ReadU8(unchecked(c.T3 - (uint)0x3fd8));
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
c.V0 = 0xffu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
if (c.V1 == c.V0)
{
c.A2 = 0x2eu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

goto L2;

}
c.A2 = 0x2eu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
{ var val = c.A3; c.A3 = c.A3 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 0xff, c.A3, val); } }
c.T0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
c.A1 = c.T4;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 12, c.A1); }
// Entries are two bytes, output then key, and a key match jumps to L5. The scan stops leaving 0x2E
// when the next entry's first byte is 0xFF. Example: with the table 41 90 FF and a second byte of
// 0x90, the output is 0x41.
while (true) {
Interrupts.Poll(c, m);
c.V1 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
c.V0 = x.ReadU8(unchecked(c.V1 + (uint)1));
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
if (c.V0 == c.A3)
{

goto L5;

}
c.V0 = x.ReadU8(unchecked(c.V1 + (uint)2));
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
if (c.V0 == c.T0)
{

break;

}
{ var old = c.V1; c.A1 = unchecked(c.V1 + (uint)2); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, unchecked((short)2), c.A1, old); } }
}
{ var old = c.V1; c.A1 = unchecked(c.V1 + (uint)2); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, unchecked((short)2), c.A1, old); } }
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }

goto L6;

// Lead byte 0x82 maps second bytes 0x60..0x79 to 0x41..0x5A and 0x4F..0x58 to 0x30..0x39, both via
// A3 - 0x1F at L8. It maps 0x81..0x9A to 0x61..0x7A via A3 - 0x20, and anything else to 0x3F.
// Example: 0x82 0x65 gives 0x65 - 0x1F = 0x46.
L3:
if (c.V1 != c.V0)
{
{ var old = c.A1; c.V0 = unchecked(c.A1 + (uint)0x5f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)95), c.V0, old); } }

goto L7;

}
{ var old = c.A1; c.V0 = unchecked(c.A1 + (uint)0x5f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)95), c.V0, old); } }
{ var val = c.A3; c.V0 = unchecked(c.A3 - (uint)0x60); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)-96), c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 < 0x1a ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0x1a, c.V0, val); } }
if (c.V0 != 0u)
{
c.A2 = 0x3fu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

goto L8;

}
c.A2 = 0x3fu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
{ var val = c.A3; c.V0 = unchecked(c.A3 - (uint)0x4f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)-79), c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 < 0xa ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0xa, c.V0, val); } }
if (c.V0 == 0u)
{
{ var old = c.A3; c.V0 = unchecked(c.A3 + (uint)0x7f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)127), c.V0, old); } }

goto L9;

}
{ var old = c.A3; c.V0 = unchecked(c.A3 + (uint)0x7f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)127), c.V0, old); } }

L8:
{ var old = c.A3; c.A2 = unchecked(c.A3 - (uint)0x1f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 7, unchecked((short)-31), c.A2, old); } }
{ var old = c.A3; c.V0 = unchecked(c.A3 + (uint)0x7f); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)127), c.V0, old); } }

// (A3 + 0x7F) & 0xFF is below 0x1A only for A3 in 0x81..0x9A. Example: 0x81 + 0x7F = 0x100, which
// masks to 0.
L9:
{ var val = c.V0; c.V0 = c.V0 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xff, c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 < 0x1a ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0x1a, c.V0, val); } }
if (c.V0 == 0u)
{
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }

goto L6;

}
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }
{ var val = c.A3; c.A2 = unchecked(c.A3 - (uint)0x20); if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 7, unchecked((short)-32), c.A2, val); } }

goto L2;

// (A1 + 0x5F) & 0xFF < 0x3F holds for lead bytes 0xA1..0xDF, which consume one byte; other lead
// bytes consume two. Both cases output 0x3F.
L7:
{ var val = c.V0; c.V0 = c.V0 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xff, c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 < 0x3f ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0x3f, c.V0, val); } }
if (c.V0 == 0u)
{
c.A2 = 0x3fu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

goto L2;

}
c.A2 = 0x3fu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
{ var old = c.A0; c.A0 = unchecked(c.A0 - (uint)1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-1), c.A0, old); } }

goto L2;

// A1 still points at the matched entry, whose first byte is the output.
L5:
c.A2 = x.ReadU8(c.A1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }

goto L6;

L2:
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }

// A zero result skips the filter so that it is written as the terminator. The test (A2 - 0x20) &
// 0xFF < 0x5F keeps only values 0x20..0x7E.
L6:
if (c.V0 == 0u)
{
{ var val = c.A2; c.V0 = unchecked(c.A2 - (uint)0x20); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)-32), c.V0, val); } }

goto L10;

}
{ var val = c.A2; c.V0 = unchecked(c.A2 - (uint)0x20); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)-32), c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xff, c.V0, val); } }
{ var val = c.V0; c.V0 = c.V0 < 0x5f ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0x5f, c.V0, val); } }
if (c.V0 == 0u)
{
c.A2 = 0x20u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
}

L10:
x.WriteU8(c.T2, (byte)(c.A2));
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T2, c.A2); }
{ var val = c.A2; c.V0 = c.A2 & 0xffu; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 0xff, c.V0, val); } }
// After a zero, return with T2 one past it and A0 not advanced.
if (c.V0 == 0u)
{
{ var old = c.T2; c.T2 = unchecked(c.T2 + (uint)1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, unchecked((short)1), c.T2, old); } }

return;

}
{ var old = c.T2; c.T2 = unchecked(c.T2 + (uint)1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, unchecked((short)1), c.T2, old); } }
{ var old = c.T1; c.T1 = unchecked(c.T1 + (uint)2); if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)2), c.T1, old); } }
{ var val1 = c.T1; var val2 = c.T5; c.V0 = (int)(val1) < (int)(val2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 13, c.V0, val1, val2); } }
// When T1 reaches 0x40 (32 bytes written), the loop exits without writing a zero.
if (c.V0 == 0u)
{

break;

}

{ var old = c.A0; c.A0 = unchecked(c.A0 + (uint)2); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)2), c.A0, old); } }
}
{ var old = c.A0; c.A0 = unchecked(c.A0 + (uint)2); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)2), c.A0, old); } }
}
}
