/*
 * These routines run on emulated MIPS registers (CpuContext) and memory (PSMemory), with arguments
 * in A0–A3 and stack slots, results in V0, and saved registers restored before return.
 * func_8005A9A4 replaces one entry of a word table indexed by A0 and, when the value changes, sets
 * or clears a matching bit in a word reached through a stored pointer; it returns the old entry.
 * func_8005AA4C zeroes A1 consecutive words starting at A0. LoadTPage_spyro packs four halfwords
 * on its stack, passes their address and its first argument to the routine at 0x8005BBC8, then
 * returns GetTPage_spyro's result cut to 16 bits. Each step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is set, using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes a table index in A0 and a new value in A1, and returns the entry's previous value
        /// in V0. The table is a word array at 0x80070000 - 6120 = 0x8006E818, so index 3 addresses
        /// 0x8006E824.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A9A4(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory.
            var ram = (PSMemory)m;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            { uint rsv = c.V1; c.V1 = unchecked((uint)((int)c.V1 + -6120)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -6120, c.V1, rsv); } }
            { uint rsv = c.A2; c.V0 = unchecked((uint)((int)c.A2 << (2 & 31))); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, rsv); } }
            { uint a = c.V0; uint b = c.V1; c.V1 = unchecked(a + b); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, a, b); } }
            // A3 keeps the old entry through both branches so that it can be returned at the end.
            c.A3 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
            // Equal values leave both the table and the bit word untouched.
            if (c.A0 != c.A3)
            {
                // A zero value clears the entry's bit and any other value sets it.
                if (c.A0 == 0x00000000)
                {
                    c.V0 = 0x00FF0000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    // Loads the pointer stored one word below the table, and the bit word is then
                    // read and written through that pointer.
                    c.A1 = ram.ReadU32(c.A1 - 6124);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 6124, c.A1); }
                    { uint rsv = c.V0; c.V0 = unchecked(c.V0 | unchecked((uint)65535)); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, rsv); } }
                    ram.WriteU32(c.V1, 0x00000000);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0x00000000); }
                    c.V1 = ram.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
                    { uint rsv = c.A2; c.A0 = unchecked(c.A2 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, 16, c.A0, rsv); } }
                    { uint a = c.V1; uint b = c.V0; c.V1 = unchecked(a & b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a, b); } }
                    // Masking with 0x00FFFFFF drops the top byte, and bit 23 (0x00800000) is
                    // forced on in both branches.
                    c.V0 = 0x00800000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    { uint a = c.V1; uint b = c.V0; c.V1 = unchecked(a | b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a, b); } }
                    // The shift amount is (index + 16) & 31, so index 3 gives mask 0x00080000 and
                    // index 16 wraps to bit 0. The NOR with zero inverts the mask so that the AND
                    // clears just that bit.
                    c.V0 = 0x00000001;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    { uint sa = c.A0; uint rsv = c.V0; c.V0 = unchecked((uint)((int)rsv << (int)(sa & 31))); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)sa & 31, c.V0, rsv); } }
                    { uint a = 0x00000000; uint b = c.V0; c.V0 = unchecked(~(a | b)); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, a, b); } }
                    { uint a = c.V1; uint b = c.V0; c.V1 = unchecked(a & b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a, b); } }
                    // For example, word 0xAB0F0000 with index 3 becomes 0x000F0000 | 0x00800000 =
                    // 0x008F0000, then 0x00870000 after the bit is cleared.
                    ram.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
                }
                else
                {
                    c.V0 = 0x00FF0000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    c.A1 = ram.ReadU32(c.A1 - 6124);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 6124, c.A1); }
                    { uint rsv = c.V0; c.V0 = unchecked(c.V0 | unchecked((uint)65535)); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, rsv); } }
                    // The non-zero path stores the new value before reading the bit word.
                    ram.WriteU32(c.V1, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
                    c.A0 = ram.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                    { uint rsv = c.A2; c.V1 = unchecked(c.A2 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, 16, c.V1, rsv); } }
                    { uint a = c.A0; uint b = c.V0; c.A0 = unchecked(a & b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, a, b); } }
                    c.V0 = 0x00000001;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    { uint sa = c.V1; uint rsv = c.V0; c.V0 = unchecked((uint)((int)rsv << (int)(sa & 31))); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)sa & 31, c.V0, rsv); } }
                    // The bit mask and 0x00800000 are merged before the OR, giving the same
                    // top-byte and bit-23 handling as the clearing branch.
                    c.V1 = 0x00800000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    { uint a = c.V0; uint b = c.V1; c.V0 = unchecked(a | b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, a, b); } }
                    { uint a = c.A0; uint b = c.V0; c.A0 = unchecked(a | b); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, a, b); } }
                    // For example, word 0xAB000000 with index 3 gives 0x00000000 | 0x00080000 |
                    // 0x00800000 = 0x00880000.
                    ram.WriteU32(c.A1, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1, c.A0); }
                }
            }
            // Returns the old entry whichever branch ran, including when nothing changed.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        }

        /// <summary>
        /// Zeroes A1 words starting at address A0, and a count of 0 writes nothing. On return V0 is
        /// 0xFFFFFFFF on every path and A0 points just past the last word cleared. The 8-byte stack
        /// adjustment is undone before return, and no stack slot is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005AA4C(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            { uint rsv = c.SP; c.SP = unchecked((uint)((int)c.SP + -8)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -8, c.SP, rsv); } }
            if (c.A1 == 0x00000000)
            {
                { uint rsv = c.A1; c.V0 = unchecked((uint)((int)c.A1 + -1)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, rsv); } }
            }
            else
            {
                { uint rsv = c.A1; c.V0 = unchecked((uint)((int)c.A1 + -1)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, rsv); } }
                // V0 counts down from A1 - 1 and the loop stops once it reaches -1, so it runs A1
                // times. With A1 = 3 the stores go to A0, A0+4 and A0+8, and A0 ends at A0+12.
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                while (true)
                {
                    // Interrupts are polled once per word, before its store.
                    RecompOne.Runtime.Interrupts.Poll(c, m); ram.WriteU32(c.A0, 0x00000000);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0x00000000); }
                    { uint rsv = c.V0; c.V0 = unchecked((uint)((int)c.V0 + -1)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, rsv); } }
                    // The break comes before the pointer step, so the increment after the loop
                    // supplies the final +4.
                    if (c.V0 == c.V1) break;
                    { uint rsv = c.A0; c.A0 = unchecked((uint)((int)c.A0 + 4)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, rsv); } }
                }
                { uint rsv = c.A0; c.A0 = unchecked((uint)((int)c.A0 + 4)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, rsv); } }
            }
            { uint rsv = c.SP; c.SP = unchecked((uint)((int)c.SP + 8)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 8, c.SP, rsv); } }
        }
        /// <summary>
        /// Arguments are A0, a mode in A1 that selects how the sixth argument is scaled, A2, A3,
        /// and three more on the caller's stack, read here at SP+64, +68 and +72 after the 48-byte
        /// frame. Returns in V0 the low 16 bits of GetTPage_spyro(A1, A2, A3, fifth argument).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadTPage_spyro(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            { uint rsv = c.SP; c.SP = unchecked((uint)((int)c.SP + -48)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, rsv); } }
            // S0–S3 and RA are saved because they carry arguments across the two calls, and each
            // is reloaded from the same slot before return.
            ram.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36, c.S3); }
            // These loads must follow the SP decrement, because the caller's stack arguments now
            // sit 48 bytes higher.
            c.S3 = ram.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 64, c.S3); }
            c.V1 = ram.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68, c.V1); }
            c.V0 = ram.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 72, c.V0); }
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            ram.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            ram.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            ram.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            ram.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
            // Four halfwords are built at SP+16: +16 holds the low half of A3, +18 the fifth
            // argument, +20 the scaled sixth argument and +22 the seventh argument. A0 is set to
            // SP+16 on every path before the first call.
            ram.WriteU16(c.SP + 16, unchecked((ushort)(uint)c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 16, c.S1); }
            ram.WriteU16(c.SP + 22, unchecked((ushort)(uint)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Mode 1 halves the sixth argument with rounding toward zero, because adding the sign
            // bit before the arithmetic shift turns -5 into -4 >> 1 = -2 rather than -3.
            if (c.S0 == c.V0)
            {
                ram.WriteU16(c.SP + 18, unchecked((ushort)(uint)c.S3));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 18, c.S3); }
                { uint rsv = c.V1; c.V0 = unchecked(rsv >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, rsv); } }
                { uint a = c.V1; uint b = c.V0; c.V0 = unchecked(a + b); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, a, b); } }
                { uint rsv = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> (int)1)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, rsv); } }
                ram.WriteU16(c.SP + 20, unchecked((ushort)(uint)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                { uint rsv = c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rsv); } }
            }
            else
            {
                ram.WriteU16(c.SP + 18, unchecked((ushort)(uint)c.S3));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 18, c.S3); }
                { uint rsv = c.S0; c.V0 = unchecked((int)c.S0 < 2 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2, c.V0, rsv); } }
                // Modes below 2 other than 1 reach here, and only mode 0 writes the +20 halfword.
                if (c.V0 != 0x00000000)
                {
                    { uint rsv = c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rsv); } }
                    if (c.S0 == 0x00000000)
                    {
                        // Mode 0 divides by 4 toward zero: negative values get +3 before the
                        // shift, so -5 becomes -2 >> 2 = -1, while 5 gives 1.
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                        }
                        else
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                            { uint rsv = c.V1; c.V0 = unchecked(c.V1 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 3, c.V0, rsv); } }
                        }
                        { uint rsv = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> (int)2)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, rsv); } }
                        ram.WriteU16(c.SP + 20, unchecked((ushort)(uint)c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                        { uint rsv = c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rsv); } }
                    }
                }
                else
                {
                    c.V0 = 0x00000002;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    { uint rsv = c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rsv); } }
                    // Mode 2 stores the sixth argument at +20 unscaled.
                    if (c.S0 == c.V0)
                    {
                        ram.WriteU16(c.SP + 20, unchecked((ushort)(uint)c.V1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        { uint rsv = c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rsv); } }
                    }
                }
            }
            // The routine at 0x8005BBC8 receives the halfword block in A0 and, in A1, the original
            // first argument that was kept in T0.
            c.A1 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
            // RA is set to the address after each call site, as a MIPS jal would set it.
            c.RA = 0x8005AB2C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Dispatcher.Call(c, m, 0x8005BBC8);
            // Arguments for GetTPage_spyro come from the saved registers, since the first call may
            // change A0–A3.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
            c.RA = 0x8005AB40;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetTPage_spyro(c, m);
            { uint rsv = c.V0; c.V0 = unchecked(c.V0 & unchecked((uint)65535)); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, rsv); } }
            // The result is masked to its low 16 bits before RA and the saved registers are
            // reloaded, and those reloads leave V0 as it is.
            c.RA = ram.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
            c.S3 = ram.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
            c.S2 = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = ram.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            { uint rsv = c.SP; c.SP = unchecked((uint)((int)c.SP + 48)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, rsv); } }
            return;
        }
    }
}
