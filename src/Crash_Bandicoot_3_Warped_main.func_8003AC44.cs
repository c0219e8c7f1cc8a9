/*
 * Fills a run of 32-bit words starting at A0 so that each word holds the low 24 bits of the
 * address of the word after it, then overwrites the last word with 0x00FFFFFF, forming a forward
 * chain through memory. The word count comes from A1, shifted right by 6 to give a number of
 * 64-word (256-byte) blocks. Any remainder below 64 words is not written. Work proceeds block by
 * block, with At carrying the next link value and A0 the block base, and interrupts are polled
 * once per block. On return A0 points just past the last block, A1 is 0, At holds the link value
 * one past the last word, and T0 holds 0x00FFFFFF.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_main
{[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003AC44(CpuContext c, IMemory m)
{ // func_8003AC44
// The cast throws InvalidCastException unless the memory object passed in is a PSMemory; every
// store below goes through it directly.
var psMem = (PSMemory)(object)m; 
// T0 ends up as 0x00FFFFFF and is used twice: as the 24-bit mask applied to the start address, and
// as the value stored in the final word after the loop.
c.T0 = 0xFF0000;
// Each Pgxp call repeats the preceding operation for tracking, using MIPS register numbers (1 is
// At, 4 is A0, 5 is A1, 8 is T0). It is passed values, not the context, so the registers computed
// here do not depend on it.
if (Pgxp.CpuTracking) {PgxpCpu.Lui(8, c.T0);}
	uint prevT0 = c.T0;
	c.T0 = c.T0 | 0xFFFF;
	if (Pgxp.CpuTracking) {PgxpCpu.Ori(8, 8, 65535, c.T0, prevT0);}
	// At starts as the start address with its top 8 bits cleared; for example, A0 = 0x80100000
	// gives At = 0x00100000. From here At is only incremented, so every link is this base plus a
	// multiple of 4.
	c.At = c.A0 & c.T0;
	if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(1, 4, 8, c.At, c.A0, c.T0);}
	uint prevA1 = c.A1;
	// A1 arrives as a word count, and shifting by 6 turns it into a count of 64-word blocks. For
	// example, 130 words become 2 blocks, and the last 2 words are not touched.
	c.A1 = c.A1 >> 6;
	if (Pgxp.CpuTracking) {PgxpCpu.Srl(5, 5, 6, c.A1, prevA1);}
	uint prevA1Dec = c.A1;
	// Storing the block count minus one lets the loop test A1 == 0 after writing a block: with 2
	// blocks A1 becomes 1, the first pass decrements it to 0, and the second pass exits. A count
	// below 64 gives 0 blocks, and this subtraction wraps to 0xFFFFFFFF rather than skipping the
	// loop.
	c.A1 = c.A1 - 1;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, -1, c.A1, prevA1Dec);}
	// Each pass writes one unrolled block of 64 words, at A0 through A0 + 0xFC.
	while (true) {
	// Interrupts are polled once per 256-byte block, before that block is written.
	Interrupts.Poll(c, m);
	uint at = c.At;
	// At is bumped before the store, so the word at A0 receives the address of the word after it,
	// not its own. With At = 0x00100000, the word at 0x80100000 gets 0x00100004.
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	// The same bump-then-store pair repeats for offsets 0x4 through 0xFC, so the word at A0 + 4k
	// receives the masked base plus 4(k + 1).
	psMem.WriteU32(c.A0 + 0x4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 4, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 8, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 12, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x10, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 16, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x14, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 20, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x18, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 24, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x1C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 28, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x20, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 32, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x24, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 36, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x28, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 40, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x2C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 44, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x30, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 48, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x34, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 52, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x38, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 56, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x3C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 60, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x40, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 64, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x44, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 68, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x48, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 72, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x4C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 76, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x50, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 80, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x54, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 84, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x58, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 88, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x5C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 92, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x60, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 96, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x64, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 100, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x68, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 104, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x6C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 108, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x70, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 112, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x74, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 116, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x78, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 120, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x7C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 124, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x80, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 128, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x84, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 132, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x88, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 136, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x8C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 140, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x90, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 144, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x94, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 148, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x98, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 152, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0x9C, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 156, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xA0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 160, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xA4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 164, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xA8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 168, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xAC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 172, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xB0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 176, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xB4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 180, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xB8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 184, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xBC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 188, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xC0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 192, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xC4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 196, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xC8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 200, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xCC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 204, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xD0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 208, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xD4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 212, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xD8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 216, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xDC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 220, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xE0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 224, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xE4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 228, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xE8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 232, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xEC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 236, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xF0, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 240, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xF4, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 244, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	psMem.WriteU32(c.A0 + 0xF8, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 248, c.At);}
	at = c.At;
	c.At = c.At + 4;
if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 1, 4, c.At, at);}
	// The last word of the block holds the base plus 0x100, which is the link to the first word of
	// the next block, so consecutive blocks chain without a gap.
	psMem.WriteU32(c.A0 + 0xFC, c.At);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(1, c.A0 + 252, c.At);}
	// A1 is tested only after the block is written, so a block count of 1 writes exactly one block
	// before leaving.
	if (c.A1 == 0) {
		uint prevV0 = c.A0;
		// A0 is advanced on the exit path too, so after the loop A0 - 4 addresses the last word
		// written.
		c.A0 = c.A0 + 0x100;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, 256, c.A0, prevV0);}
		// This is the only way out of the loop; the else path always runs another block.
		break;
	} else {
		uint prevA0C1 = c.A0;
		c.A0 = c.A0 + 0x100;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, 256, c.A0, prevA0C1);}
		uint prevA1Loop = c.A1;
		// The count is decremented only when another block follows, which leaves A1 at 0 on
		// return.
		c.A1 = c.A1 - 1;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, -1, c.A1, prevA1Loop);}
	}
	}
	// Replaces the final link, which would otherwise hold the address one word past the run, with
	// 0x00FFFFFF. For example, A0 = 0x80100000 and A1 = 128 give 2 blocks: the words 0x80100000
	// through 0x801001F8 hold 0x00100004 through 0x001001FC, and the word at 0x801001FC becomes
	// 0x00FFFFFF.
	psMem.WriteU32(c.A0 - 4, c.T0);
if (Pgxp.CpuTracking) {PgxpCpu.Sw(8, c.A0 - 4, c.T0);}
// Nothing is returned; results are only the memory written and the register values left in the
// context.
return;
} //func_8003AC44
} ///class
} ///namespace
