/*
 * Formats text into a destination buffer the way C's sprintf does, working on an emulated MIPS
 * register file (CpuContext) and memory (PSMemory), and returns in V0 the number of bytes written,
 * not counting the terminating zero. Literal bytes are copied straight through. Each '%' spec is
 * parsed into a three-word record on the stack (flags, width, precision), its argument is popped
 * through a vararg pointer, and the converted text is built backwards in a stack scratch buffer,
 * then padded and copied out with memmove_spyro. Calls to strlen, memchr and memmove_spyro take
 * their arguments in A0–A2 and return in V0, and RA is set before each one. Register and memory
 * updates are mirrored to PgxpCpu when Pgxp.CpuTracking is set, and Interrupts.Poll runs at the
 * head of each loop pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
/// <summary>
/// On entry A0 is the destination and A1 the format string; A2, A3 and any stack words after them
/// are the variadic arguments. The 584-byte frame holds: SP+0..527, scratch for one converted
/// field; SP+528/532/536, the current spec's flags, width and precision; SP+544, the next-argument
/// pointer; SP+552..580, saved registers; and SP+588, the live format pointer.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void sprintf(CpuContext c, IMemory m) {
var ps = (PSMemory)m;
uint prev, lhs, rhs;
ulong product;
// A1–A3 are spilled to the caller's home slots at SP+4..12. Once the frame is opened they sit at
// SP+588..596, directly before any arguments the caller passed on the stack, so the vararg walker
// can step through all of them 4 bytes at a time.
ps.WriteU32(unchecked(c.SP+4), c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked(c.SP+4), c.A1);
ps.WriteU32(unchecked(c.SP+8), c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, unchecked(c.SP+8), c.A2);
ps.WriteU32(unchecked(c.SP+12), c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked(c.SP+12), c.A3);
var targ1=c.SP;
// Opens the 584-byte frame; it is released at the end of finish.
c.SP=unchecked(c.SP+(uint)(-584));
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-584)), c.SP, targ1);
ps.WriteU32(unchecked(c.SP+564), c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP+564), c.S3);
// S3 holds the destination base for the whole call, and each output position is S3 plus the
// running count in S2.
c.S3=c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
prev=c.SP;
// V0 becomes the address of the A2 home slot, which is the first variadic argument. It is saved at
// SP+544 as the vararg cursor, and every argument pop reads through it and adds 4.
c.V0=unchecked(c.SP+(uint)(592));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)592), c.V0, prev);
ps.WriteU32(unchecked(c.SP+580), c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP+580), c.RA);
ps.WriteU32(unchecked(c.SP+576), c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP+576), c.S6);
ps.WriteU32(unchecked(c.SP+572), c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP+572), c.S5);
ps.WriteU32(unchecked(c.SP+568), c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP+568), c.S4);
ps.WriteU32(unchecked(c.SP+560), c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP+560), c.S2);
ps.WriteU32(unchecked(c.SP+556), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP+556), c.S1);
ps.WriteU32(unchecked(c.SP+552), c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP+552), c.S0);
// SP+588 is the same word the pre-frame store put at SP+4. From here on it is the format cursor,
// pointing at the byte currently held in A1; each step reloads it, adds one, stores it back and
// reads the following byte.
ps.WriteU32(unchecked(c.SP+588), c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked(c.SP+588), c.A1);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
// An empty format skips all parsing and goes straight to finish, which writes only the terminator
// and returns 0.
c.A1=ps.ReadU8(c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
if (c.A1==0) {
c.S2=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
} else {
c.S2=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
// S5, S6 and S4 hold '-', '+' and ' ' for the whole loop. S4 is also the padding byte written for
// field width.
c.S5=45;
if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
c.S6=43;
if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
c.S4=32;
if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
c.V0=37;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Main loop, one pass per format byte. A non-'%' byte computes its output address here and is
// stored by the shared write that follows the else branch.
while (true) {
Interrupts.Poll(c, m);
if (c.A1!=c.V0) {
lhs=c.S3; rhs=c.S2;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, lhs, rhs);
} else {
lhs=c.S3; rhs=c.S2;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, lhs, rhs);
// Copies three words from a fixed record at a constant address to SP+528..536, reinitialising
// flags, width and precision for this spec. The second byte of the flags word (SP+529) doubles as
// the sign-character slot. The flag bits tested anywhere in this method all fit in the low byte,
// so the two uses do not collide.
c.A1=2147942400u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
prev=c.A1;
c.A1=unchecked(c.A1-5180);
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5180)), c.A1, prev);
c.V0=ps.ReadU32(c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
c.V1=ps.ReadU32(unchecked(c.A1+4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A1+4), c.V1);
c.A0=ps.ReadU32(unchecked(c.A1+8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A1+8), c.A0);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
ps.WriteU32(unchecked(c.SP+532), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+532), c.V1);
ps.WriteU32(unchecked(c.SP+536), c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP+536), c.A0);
// A2 and V1 hold '#' and '0' for the flag comparisons below.
c.A2=35;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.V1=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
// Flag loop: advances the cursor one byte and ORs a bit into the flags word for each flag
// character. '-' sets 1, '+' sets 2, '#' sets 4 and '0' sets 8, while ' ' stores a space in the
// sign slot instead of setting a bit. Any other byte leaves the loop with V0 set to '*'.
while (true) {
Interrupts.Poll(c, m);
c.A0=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP+588), c.A0);
prev=c.A0;
c.V0=unchecked(c.A0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.A0+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
if (c.A1==c.S5) {
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
} else if (c.A1==c.S6) {
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|2;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, prev);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
} else if (c.A1==c.S4) {
// A space only fills the sign slot. The signed decimal path later overwrites it with '-' for a
// negative value, or with '+' when bit 2 is set.
ps.WriteU8(unchecked(c.SP+529), (byte)c.A1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP+529), c.A1);
} else if (c.A1==c.A2) {
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|4;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, prev);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
} else {
if (c.A1!=c.V1) {
c.V0=42;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
break;
}
c.V0=42;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|8;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 8, c.V0, prev);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
}
}
// A byte other than '*' starts the width digit scan, with V0 holding its digit value. That value
// is tested unsigned against 10, so bytes below '0' wrap to large numbers and fail the test.
if (c.A1!=c.V0) {
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
goto widthDigitTest;
}
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
// '*' takes the width from the next argument, advancing the cursor at SP+544 by 4.
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.V0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
// A negative width is stored negated and turns on left justification (bit 1); an argument of -6
// gives width 6, left-aligned.
if ((int)(c.V0)>=0) {
ps.WriteU32(unchecked(c.SP+532), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+532), c.V0);
} else {
ps.WriteU32(unchecked(c.SP+532), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+532), c.V0);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
lhs=0; rhs=c.V0;
c.V0=unchecked(lhs-rhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
ps.WriteU32(unchecked(c.SP+532), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+532), c.V0);
prev=c.V1;
c.V1=c.V1|1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, prev);
ps.WriteU32(unchecked(c.SP+528), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+528), c.V1);
}
// A0 still points at the byte before '*', so adding 2 moves past the '*' to the next spec byte.
prev=c.A0;
c.V0=unchecked(c.A0+(uint)(2));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)2), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.A0+2));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
c.V0=46;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto precisionCheck;
// Width digits: width becomes width*10 + digit, with the multiply built as ((w<<2)+w)<<1 and the
// digit added as byte minus '0'. For example, width 1 followed by '2' gives 10 + 2 = 12. Digits
// accumulate onto the width loaded from the record.
widthDigitLoop:
Interrupts.Poll(c, m);
c.V1=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+532), c.V1);
prev=c.V1;
c.V0=c.V1<<2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
lhs=c.V0; rhs=c.V1;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
prev=c.V0;
c.V0=c.V0<<1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
prev=c.V0;
c.V0=unchecked(c.V0-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-48)), c.V0, prev);
lhs=c.V0; rhs=c.A1;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
ps.WriteU32(unchecked(c.SP+532), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+532), c.V0);
c.V1=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+588), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.V1+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
widthDigitTest:
prev=c.V0;
c.V0=unchecked((uint)(c.V0<10 ? 1 : 0));
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, prev);
if (c.V0!=0) {
c.V0=46;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto widthDigitLoop;
}
c.V0=46;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// A '.' introduces a precision, parsed the same way as the width: either '*', which pulls an
// argument, or a run of digits.
precisionCheck:
if (c.A1==c.V0) {
c.A0=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP+588), c.A0);
prev=c.A0;
c.V0=unchecked(c.A0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.A0+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
c.V0=42;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.A1!=c.V0) {
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
goto precisionDigitTest;
}
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
// A '*' precision comes from the next argument and is stored as is, negative values included. A
// negative value fails the >= 0 test at precisionDone, so bit 16 stays clear.
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.V0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
prev=c.A0;
c.V0=unchecked(c.A0+(uint)(2));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)2), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.A0+2));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
goto precisionDone;
// Precision digits accumulate onto the value already at SP+536, using the same times-ten sequence
// as the width loop.
precisionDigitLoop:
Interrupts.Poll(c, m);
c.V1=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+536), c.V1);
prev=c.V1;
c.V0=c.V1<<2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
lhs=c.V0; rhs=c.V1;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
prev=c.V0;
c.V0=c.V0<<1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
prev=c.V0;
c.V0=unchecked(c.V0-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-48)), c.V0, prev);
lhs=c.V0; rhs=c.A1;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
c.V1=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+588), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.V1+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
prev=c.A1;
c.V0=unchecked(c.A1-48);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-48)), c.V0, prev);
precisionDigitTest:
prev=c.V0;
c.V0=unchecked((uint)(c.V0<10 ? 1 : 0));
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, prev);
if (c.V0!=0) goto precisionDigitLoop;
// Bit 16 records that a non-negative precision was given. The converters use it to choose between
// this precision and one derived from the width.
precisionDone:
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
if ((int)(c.V0)>=0) {
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|16;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, prev);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
}
}
// When left justification (bit 1) is on, the '0' flag (bit 8) is cleared by ANDing with ~8, so '-'
// wins over '0'.
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
prev=c.V1;
c.V0=c.V1&1;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, prev);
if (c.V0==0) {
prev=c.SP;
// S1 starts at SP+528, one past the scratch area. Numeric and character converters write backwards
// from here, leaving S1 on the field's first byte and S0 holding its length.
c.S1=unchecked(c.SP+(uint)(528));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)528), c.S1, prev);
} else {
prev=c.SP;
c.S1=unchecked(c.SP+(uint)(528));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)528), c.S1, prev);
c.V0=4294967287u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
lhs=c.V1; rhs=c.V0;
c.V0=lhs&rhs;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
}
prev=c.A1;
// V1 is the conversion byte minus 76. Bytes below 76 wrap to large unsigned values and, like any
// index of 45 or more, go to percentOrUnknown.
c.V1=unchecked(c.A1-76);
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)(-76)), c.V1, prev);
// Conversion loop: V1 indexes a 45-entry table of code addresses in memory, and the switch maps
// each address to a local label. Modifier targets set a flag bit and loop for the next byte; every
// other target leaves the loop.
while (true) {
Interrupts.Poll(c, m);
prev=c.V1;
c.V0=unchecked((uint)(c.V1<45 ? 1 : 0));
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 45, c.V0, prev);
if (c.V0==0) {
prev=c.V1;
c.V0=c.V1<<2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
goto percentOrUnknown;
}
prev=c.V1;
c.V0=c.V1<<2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
c.At=2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
lhs=c.At; rhs=c.V0;
c.At=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
c.V0=ps.ReadU32(unchecked(c.At+6884));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.At+6884), c.V0);
switch (c.V0) {
case 2147873920u: goto setFlag32;
case 2147873932u: goto setFlag64;
case 2147873944u: goto setFlag128;
case 2147873988u: goto signedDecimal;
case 2147874068u: goto unsignedDecimal;
case 2147874348u: goto octal;
case 2147874588u: goto pointer;
case 2147874608u: goto hexFirstTable;
case 2147874624u: goto hexSecondTable;
case 2147874872u: goto character;
case 2147874904u: goto stringArg;
case 2147875036u: goto storeCount;
case 2147875088u: goto percentOrUnknown;
}
// An address not listed in the switch is passed to Dispatcher.Call, and this method returns as
// soon as that call does.
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
return;
// The modifier labels OR in bit 32, 64 or 128. Bit 32 makes the integer conversions use only the
// low 16 bits and makes storeCount write a halfword.
setFlag32:
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|32;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, prev);
goto storeFlags;
setFlag64:
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|64;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, prev);
goto storeFlags;
setFlag128:
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0|128;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, prev);
// Stores the updated flags, moves the cursor on one byte and recomputes the table index for the
// next conversion byte.
storeFlags:
ps.WriteU32(unchecked(c.SP+528), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+528), c.V0);
c.V1=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+588), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.V1+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
prev=c.A1;
c.V1=unchecked(c.A1-76);
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)(-76)), c.V1, prev);
}
// Signed decimal: pops one argument into A0. With bit 32 the value is sign-extended from 16 bits,
// so 0x0001FFFF becomes -1. Without bit 32, V0 receives the shifted value but A0 stays whole.
signedDecimal:
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.A0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
prev=c.V1;
c.V0=c.V1&32;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, prev);
if (c.V0==0) {
prev=c.A0;
c.V0=c.A0<<16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, prev);
} else {
prev=c.A0;
c.V0=c.A0<<16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, prev);
prev=c.V0;
c.A0=unchecked((uint)((int)(c.V0)>>16));
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
}
// A negative value is negated to its magnitude and '-' goes to the sign slot. Otherwise '+' goes
// there only if bit 2 is set, and a space left by the flag loop stays. Negating 0x80000000 leaves
// it unchanged, and the unsigned digit loop then prints 2147483648 after the '-'.
if ((int)(c.A0)>=0) {
prev=c.V1;
c.V0=c.V1&2;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&2;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, prev);
lhs=0; rhs=c.A0;
c.A0=unchecked(lhs-rhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
ps.WriteU8(unchecked(c.SP+529), (byte)c.S5);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP+529), c.S5);
goto decimalDigits;
}
if (c.V0==0) goto decimalDigits;
ps.WriteU8(unchecked(c.SP+529), (byte)c.S6);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP+529), c.S6);
goto decimalDigits;
// Unsigned decimal: pops the argument, masks it to 16 bits when bit 32 is set, and clears the sign
// slot so no sign byte is added.
unsignedDecimal:
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.A0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0&32;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, prev);
if (c.V0!=0) {
prev=c.A0;
c.A0=c.A0&65535;
if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, prev);
}
ps.WriteU8(unchecked(c.SP+529), (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP+529), 0u);
// With no precision given, the '0' flag makes the precision equal the width, less one when a sign
// byte will be added; "%05d" of -42 gives precision 4 and output "-0042". A precision of 0 or less
// is then raised to 1, which makes zero print as "0". A given precision is used unchanged, so
// precision 0 with value 0 prints no digits.
decimalDigits:
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
if (c.V0!=0) {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
if (c.V0!=0) {
c.V1=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+532), c.V1);
c.V0=ps.ReadU8(unchecked(c.SP+529));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0==0) {
ps.WriteU32(unchecked(c.SP+536), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+536), c.V1);
} else {
ps.WriteU32(unchecked(c.SP+536), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+536), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-1)), c.V0, prev);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
}
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
if ((int)(c.V0)>0) {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
}
if (c.A0==0) {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
} else {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
// A1 is 0xCCCCCCCD. The high word of A0 times this, shifted right 3, equals A0/10 for every 32-bit
// unsigned A0. The remainder is A0 minus ten times the quotient, plus '0'. For 123 this gives
// quotient 12 and '3', then 1 and '2', then 0 and '1'.
c.A1=3435921408u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
prev=c.A1;
c.A1=c.A1|52429;
if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 52429, c.A1, prev);
while (true) {
Interrupts.Poll(c, m);
lhs=c.A0; rhs=c.A1;
product=(ulong)lhs*(ulong)rhs;
c.LO=(uint)product;
c.HI=(uint)(product>>32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, lhs, rhs, false);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
c.T0=c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
prev=c.T0;
c.V1=c.T0>>3;
if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 3, c.V1, prev);
prev=c.V1;
c.V0=c.V1<<2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
lhs=c.V0; rhs=c.V1;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
prev=c.V0;
c.V0=c.V0<<1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
lhs=c.A0; rhs=c.V0;
c.V0=unchecked(lhs-rhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
prev=c.V0;
c.V0=unchecked(c.V0+(uint)(48));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)48), c.V0, prev);
c.A0=c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
// The last digit leaves the loop before its store and is written just after it. S0 counts all
// digits, so 123 gives 3.
if (c.A0==0) break;
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
}
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
}
// While S0 is below the precision, '0' bytes are prepended. The final decrement and increment of
// S1 cancel out, leaving it on the leftmost '0'.
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0!=0) {
c.V1=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
while (true) {
Interrupts.Poll(c, m);
ps.WriteU8(c.S1, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) break;
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
}
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.S1;
c.S1=unchecked(c.S1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
}
// A nonzero sign slot ('-', '+' or ' ') is prepended and counted in S0.
c.V0=ps.ReadU8(unchecked(c.SP+529));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0==0) goto padAndCopy;
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
goto padAndCopy;
// Octal: pops the argument and masks it to 16 bits under bit 32. Precision is derived as for
// decimal, except that the '0' flag gives the full width, because no sign byte is ever added here.
octal:
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.A0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
prev=c.V1;
c.V0=c.V1&32;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, prev);
if (c.V0==0) {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
prev=c.A0;
c.A0=c.A0&65535;
if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, prev);
}
if (c.V0!=0) {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
if (c.V0!=0) {
c.V0=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+532), c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
if ((int)(c.V0)>0) {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
}
if (c.A0==0) {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
} else {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
// Emits three bits per digit, least significant first, until the value is exhausted; 8 gives "10"
// with S0 = 2. A zero value produces no digits here.
while (true) {
Interrupts.Poll(c, m);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.A0;
c.V0=c.A0&7;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 7, c.V0, prev);
prev=c.V0;
c.V0=unchecked(c.V0+(uint)(48));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)48), c.V0, prev);
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
prev=c.A0;
c.A0=c.A0>>3;
if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 3, c.A0, prev);
if (c.A0==0) break;
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
}
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
}
// With '#' (bit 4), a '0' is prepended unless the field is empty or already starts with '0'. This
// runs before precision padding, so a zero value gets its single '0' only from the padding loop
// below.
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0&4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, prev);
if (c.V0!=0) {
if (c.S0==0) {
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V1=ps.ReadU8(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
if (c.V1==c.V0) {
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
}
}
}
// Pads with '0' up to the precision, as in the decimal path, then joins the shared padding and
// copy.
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) {
c.V1=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
goto padAndCopy;
}
c.V1=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
while (true) {
Interrupts.Poll(c, m);
ps.WriteU8(c.S1, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) break;
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
}
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.S1;
c.S1=unchecked(c.S1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
goto padAndCopy;
// Fixes the precision at 8 and sets bits 16 and 64, then falls into the first hex digit table. The
// conversion byte still in A1 supplies the '#' prefix below.
pointer:
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
c.V0=8;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
prev=c.V1;
c.V1=c.V1|80;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 80, c.V1, prev);
ps.WriteU32(unchecked(c.SP+528), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+528), c.V1);
// The two hex entry points differ only in the digit table whose address goes into A3; each nibble
// 0..15 is looked up there.
hexFirstTable:
c.A3=2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
prev=c.A3;
c.A3=unchecked(c.A3+(uint)(6844));
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)6844), c.A3, prev);
goto hexConvert;
hexSecondTable:
c.A3=2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
prev=c.A3;
c.A3=unchecked(c.A3+(uint)(6864));
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)6864), c.A3, prev);
hexConvert:
c.V1=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+544), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, prev);
ps.WriteU32(unchecked(c.SP+544), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+544), c.V0);
c.A0=ps.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
prev=c.V1;
c.V0=c.V1&32;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, prev);
// Precision follows the decimal rule, except that with the '0' flag and '#' the width is reduced
// by 2, leaving room for the two-byte prefix.
if (c.V0==0) {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
prev=c.A0;
c.A0=c.A0&65535;
if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, prev);
}
if (c.V0!=0) {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
if (c.V0==0) {
prev=c.V1;
c.V0=c.V1&4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, prev);
c.A2=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.SP+532), c.A2);
if (c.V0==0) {
ps.WriteU32(unchecked(c.SP+536), c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, unchecked(c.SP+536), c.A2);
} else {
ps.WriteU32(unchecked(c.SP+536), c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, unchecked(c.SP+536), c.A2);
prev=c.A2;
c.V0=unchecked(c.A2-2);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(-2)), c.V0, prev);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
}
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
if ((int)(c.V0)>0) {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU32(unchecked(c.SP+536), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+536), c.V0);
}
}
if (c.A0==0) {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
} else {
c.S0=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
// Emits four bits per digit, least significant first; 0x1F gives table[15] then table[1], with S0
// = 2. As in the decimal loop, the final digit is stored after the loop exits.
while (true) {
Interrupts.Poll(c, m);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.A0;
c.V0=c.A0&15;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 15, c.V0, prev);
prev=c.A0;
c.A0=c.A0>>4;
if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 4, c.A0, prev);
lhs=c.A3; rhs=c.V0;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
c.V0=ps.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
if (c.A0==0) break;
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
}
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
}
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0!=0) {
c.V1=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
while (true) {
Interrupts.Poll(c, m);
ps.WriteU8(c.S1, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
c.V0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+536), c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) break;
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
}
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.S1;
c.S1=unchecked(c.S1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
}
// With '#', the conversion byte from A1 and then '0' are prepended, and S0 grows by 2. Unlike the
// octal path, this happens even for a zero value.
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0&4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, prev);
if (c.V0==0) {
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto padAndCopy;
}
c.V0=48;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
ps.WriteU8(c.S1, (byte)c.A1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.A1);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(2));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)2), c.S0, prev);
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
goto padAndCopy;
// Character: pops one argument and stores its low byte as a one-byte field just below SP+528.
character:
c.V0=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+544), c.V0);
prev=c.S1;
c.S1=unchecked(c.S1-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prev);
prev=c.V0;
c.V1=unchecked(c.V0+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)4), c.V1, prev);
ps.WriteU32(unchecked(c.SP+544), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+544), c.V1);
c.V0=ps.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
c.S0=1;
if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
ps.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
goto padAndCopy;
// String: pops a pointer into S1, which then serves as the field's source in place of the scratch
// buffer.
stringArg:
c.V0=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+544), c.V0);
prev=c.V0;
c.V1=unchecked(c.V0+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)4), c.V1, prev);
ps.WriteU32(unchecked(c.SP+544), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+544), c.V1);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
c.S1=ps.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
prev=c.V1;
c.V0=c.V1&4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, prev);
// With '#' (bit 4), the string's first byte is taken as its length and skipped. A given precision
// smaller than that length caps it.
if (c.V0==0) {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
} else {
prev=c.V1;
c.V0=c.V1&16;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev);
c.S0=ps.ReadU8(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
if (c.V0==0) {
prev=c.S1;
c.S1=unchecked(c.S1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
goto padAndCopy;
}
prev=c.S1;
c.S1=unchecked(c.S1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
c.V1=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+536), c.V1);
lhs=c.V1; rhs=c.S0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, lhs, rhs);
if (c.V0==0) goto padAndCopy;
c.S0=c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
goto padAndCopy;
}
// With no precision given, the length comes from strlen. With a precision, memchr looks for a zero
// byte within the first precision bytes; if found, the length is its offset, otherwise the
// precision itself, so the length never exceeds the precision.
if (c.V0!=0) {
c.A0=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
} else {
c.A0=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A0=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.RA=2147874996u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
strlen(c, m);
c.S0=c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
goto padAndCopy;
}
c.A2=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.SP+536), c.A2);
c.A1=0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
c.RA=2147875016u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
memchr(c, m);
if (c.V0!=0) {
lhs=c.V0; rhs=c.S1;
c.S0=unchecked(lhs-rhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 17, c.S0, lhs, rhs);
goto padAndCopy;
}
lhs=c.V0; rhs=c.S1;
c.S0=unchecked(lhs-rhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 17, c.S0, lhs, rhs);
c.S0=ps.ReadU32(unchecked(c.SP+536));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP+536), c.S0);
goto padAndCopy;
// Stores the number of bytes written so far (S2) through the popped pointer, as a halfword under
// bit 32 and otherwise as a full word. Nothing is output.
storeCount:
c.V0=ps.ReadU32(unchecked(c.SP+544));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+544), c.V0);
prev=c.V0;
c.V1=unchecked(c.V0+(uint)(4));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)4), c.V1, prev);
ps.WriteU32(unchecked(c.SP+544), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP+544), c.V1);
c.V1=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+528), c.V1);
c.S1=ps.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
prev=c.V1;
c.V0=c.V1&32;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, prev);
if (c.V0!=0) {
ps.WriteU16(c.S1, (ushort)c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1, c.S2);
goto nextChar;
}
ps.WriteU32(c.S1, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1, c.S2);
goto nextChar;
// After '%', a second '%' is written as a literal. Any other unrecognised byte jumps to finish,
// ending formatting there and dropping the rest of the format.
percentOrUnknown:
c.V0=37;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.A1!=c.V0) {
lhs=c.S3; rhs=c.S2;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, lhs, rhs);
goto finish;
}
lhs=c.S3; rhs=c.S2;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, lhs, rhs);
}
// Shared store for literal bytes and "%%": writes one byte at the destination plus the count, then
// increments the count.
ps.WriteU8(c.V0, (byte)c.A1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A1);
prev=c.S2;
c.S2=unchecked(c.S2+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
goto nextChar;
// Field output: S1 is the source, S0 its length and SP+532 the width. A right-justified field
// shorter than the width first gets width - S0 spaces, with the loop counting the stored width
// down to S0; "42" in width 5 gets three spaces.
padAndCopy:
c.V0=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+532), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) {
lhs=c.S3; rhs=c.S2;
c.A0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
} else {
lhs=c.S3; rhs=c.S2;
c.A0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
c.V0=ps.ReadU32(unchecked(c.SP+528));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+528), c.V0);
prev=c.V0;
c.V0=c.V0&1;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
// Left justification skips the leading spaces; the loop after the copy adds trailing spaces
// instead.
if (c.V0!=0) {
c.A1=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
goto copyField;
}
c.A1=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
lhs=c.S2; rhs=c.S3;
c.V1=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 19, c.V1, lhs, rhs);
while (true) {
Interrupts.Poll(c, m);
ps.WriteU8(c.V1, (byte)c.S4);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S4);
prev=c.V1;
c.V1=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, prev);
c.V0=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+532), c.V0);
prev=c.V0;
c.V0=unchecked(c.V0-1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, prev);
ps.WriteU32(unchecked(c.SP+532), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+532), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) break;
prev=c.S2;
c.S2=unchecked(c.S2+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
}
prev=c.S2;
c.S2=unchecked(c.S2+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
lhs=c.S3; rhs=c.S2;
c.A0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
}
c.A1=c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
// memmove_spyro copies S0 field bytes from S1 to the destination plus the count.
copyField:
c.A2=c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
c.RA=2147875208u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
memmove_spyro(c, m);
// After right-justified padding the width has been counted down to S0, so this test passes only
// for left-justified fields. Those get width - S0 trailing spaces, with S0 counting up to the
// width as each space is written.
c.V0=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+532), c.V0);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) {
lhs=c.S2; rhs=c.S0;
c.S2=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
} else {
lhs=c.S2; rhs=c.S0;
c.S2=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
lhs=c.S2; rhs=c.S3;
c.V1=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 19, c.V1, lhs, rhs);
while (true) {
Interrupts.Poll(c, m);
ps.WriteU8(c.V1, (byte)c.S4);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S4);
prev=c.V1;
c.V1=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, prev);
c.V0=ps.ReadU32(unchecked(c.SP+532));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP+532), c.V0);
prev=c.S0;
c.S0=unchecked(c.S0+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
lhs=c.S0; rhs=c.V0;
c.V0=(uint)((int)lhs<(int)rhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
if (c.V0==0) break;
prev=c.S2;
c.S2=unchecked(c.S2+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
}
prev=c.S2;
c.S2=unchecked(c.S2+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
}
// Moves to the next format byte; a zero byte ends the main loop.
nextChar:
c.V1=ps.ReadU32(unchecked(c.SP+588));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP+588), c.V1);
prev=c.V1;
c.V0=unchecked(c.V1+(uint)(1));
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, prev);
ps.WriteU32(unchecked(c.SP+588), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP+588), c.V0);
c.A1=ps.ReadU8(unchecked(c.V1+1));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
if (c.A1==0) break;
c.V0=37;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
c.V0=37;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
// Writes an uncounted zero terminator, returns the count in V0, and restores RA and S0–S6 before
// closing the frame.
finish:
lhs=c.S3; rhs=c.S2;
c.V0=unchecked(lhs+rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, lhs, rhs);
ps.WriteU8(c.V0, (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
c.V0=c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
c.RA=ps.ReadU32(unchecked(c.SP+580));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP+580), c.RA);
c.S6=ps.ReadU32(unchecked(c.SP+576));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP+576), c.S6);
c.S5=ps.ReadU32(unchecked(c.SP+572));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP+572), c.S5);
c.S4=ps.ReadU32(unchecked(c.SP+568));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP+568), c.S4);
c.S3=ps.ReadU32(unchecked(c.SP+564));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP+564), c.S3);
c.S2=ps.ReadU32(unchecked(c.SP+560));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP+560), c.S2);
c.S1=ps.ReadU32(unchecked(c.SP+556));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP+556), c.S1);
c.S0=ps.ReadU32(unchecked(c.SP+552));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP+552), c.S0);
var targ8=c.SP;
c.SP=unchecked(c.SP+(uint)(584));
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)584), c.SP, targ8);
}
}
