/*
 * Sets up one of three frame-start paths chosen by a mode word, then submits drawing and paces the
 * frame against a counter before applying a display environment. The shared state lives at fixed
 * addresses: a write cursor at 0x8006F7C4, a limit at 0x8006F794, a structure pointer at
 * 0x8006F8A0 and a saved counter at 0x8006F958. Mode 0 fills five records at the cursor and passes
 * each to func_80015E9C. Mode 1 stores three result bytes into a draw-environment structure. Every
 * path meets at L_8001BE84, which calls DrawOTag_spyro, waits in a VSync_spyro loop and calls
 * PutDispEnv_spyro. When Pgxp.CpuTracking is on, each register or memory step is mirrored into
 * PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        // func_8001BBB0 at 0x8001BBB0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BBB0(CpuContext c, IMemory m)
        {
            // All loads and stores go through the PSMemory view; the IMemory m is only passed on
            // to callees.
            var ms = (PSMemory)m;
            uint tmp;
            // Opens a 48-byte frame. SP+16..23 holds a four-halfword rectangle, SP+24 holds
            // func_80017450's result word, and SP+32..44 holds the saved S0, S1, S2 and RA.
            tmp = c.SP; c.SP += 0xFFFFFFD0U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0), c.SP, tmp); };
            c.V1 = 65536U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
            c.V0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            // Base pointer read from 0x80074850; it seeds both the cursor and the limit below.
            c.V0 = ms.ReadU32(c.V0 + 18512); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18512, c.V0); };
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            c.A0 = ms.ReadU32(c.A0 - 1840); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1840, c.A0); };
            tmp = c.V1; c.V1 = c.V1 | 49152U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)49152, c.V1, tmp); };
            ms.WriteU32(c.SP + 44, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44, c.RA); };
            ms.WriteU32(c.SP + 40, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); };
            ms.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); };
            ms.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // Clears the word at 0x8006F8C8 on every call, whatever the mode.
            ms.WriteU32(c.At - 1848, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 1848, 0U); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // Resets the cursor at 0x8006F7C4 to the base. Mode 0 advances it as it appends
            // records, and the other paths leave it at the base.
            ms.WriteU32(c.At - 2108, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2108, c.V0); };
            // Limit = base + 114688, stored at 0x8006F794. For example, a base of 0x80100000 gives
            // 0x8011C000.
            tmp = c.V0; uint tmp2 = c.V1; c.V0 = tmp + tmp2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp, tmp2); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU32(c.At - 2156, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2156, c.V0); };
            // Mode 0 takes the record-building path, mode 1 takes the func_80017450 path, and any
            // other value goes straight to the shared tail.
            if (c.A0 == 0U)
            {
                c.V0 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                goto L_8001BC58;
            }
            c.V0 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            if (c.A0 == c.V0)
            {
                c.A2 = 32U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                goto L_8001BDC0;
            }
            // A2 is set to 32 on both non-zero paths, but L_8001BE84 overwrites it with 2304, so
            // only mode 1's value is used.
            c.A2 = 32U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
            goto L_8001BE84;
        L_8001BC58:
            c.V0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            // Picks whichever of the two 132-byte-apart structures at 0x80073148 and 0x800731CC is
            // not the one named by the pointer at 0x8006F8A0.
            c.V0 = ms.ReadU32(c.V0 - 1888); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1888, c.V0); };
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            tmp = c.A0; c.A0 = c.A0 + 12616; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 12616, c.A0, tmp); };
            if (c.V0 != c.A0)
            {
                goto L_8001BC70;
            }
            tmp = c.A0; c.A0 = c.A0 + 132; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 132, c.A0, tmp); };
        L_8001BC70:
            c.S1 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
            // Each call site loads RA with the address that follows it, so callees see this
            // routine's link value. The entry RA was saved at SP+44 beforehand.
            c.RA = 2147597364U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            PutDrawEnv_spyro(c, m);
            // Builds the rectangle at SP+16 as x, y = 224, width, height = 1, from the word at
            // 0x8006F69C (called v here).
            tmp = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tmp); };
            c.A1 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); };
            tmp = c.A1; c.A1 = c.A1 - 27904; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)0x9300), c.A1, tmp); };
            c.V1 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
            c.V1 = ms.ReadU32(c.V1 - 2404); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2404, c.V1); };
            c.V0 = 224U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU16(c.SP + 18, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 18, c.V0); };
            c.V0 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); };
            // x = v + 512 and width = 32 - v. For example, v = 8 gives x = 520 and width = 24, so
            // the x + width sum stays 544.
            tmp = c.V1; c.V0 = c.V1 + 512; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 512, c.V0, tmp); };
            ms.WriteU16(c.SP + 16, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 16, c.V0); };
            c.V0 = 32U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            tmp = c.V0; tmp2 = c.V1; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp, tmp2); };
            ms.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); };
            c.RA = 2147597424U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // Indirect call to 0x8005BBC8 through the dispatcher, with A0 = the stack rectangle
            // and A1 = 0x80069300. The rectangle must be fully written before this call.
            Dispatcher.Call(c, m, 2147859400U);
            c.A0 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            c.RA = 2147597432U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // DrawSync_spyro is called with A0 = 0 after the transfer call and before the loop
            // starts writing records.
            DrawSync_spyro(c, m);
            c.A1 = 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
        L_8001BCD0:
            Interrupts.Poll(c, m);
            tmp = c.S1; c.V1 = c.S1 << 7; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 7, c.V1, tmp); };
            tmp = c.S1; c.T0 = c.S1 + 136; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 17, 136, c.T0, tmp); };
            c.S0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); };
            // Each pass re-reads the cursor, so records are laid back to back, 40 bytes apart.
            c.S0 = ms.ReadU32(c.S0 - 2108); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 - 2108, c.S0); };
            c.V0 = 150994944U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            // The record's first word is 0x09000000, and bytes 4..7 are then set to 76, 128, 64
            // and 44.
            ms.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); };
            c.V0 = 44U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU8(c.S0 + 7, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 7, c.V0); };
            c.V0 = 76U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU8(c.S0 + 4, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, c.V0); };
            c.V0 = 128U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, c.V0); };
            c.V0 = 8U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            // The corners follow: (x0, 8) at offset 8, (x0 + 128, 8) at 16, (x0, 231) at 24 and
            // (x0 + 128, 231) at 32. The values at offsets 8 and 10 are read back from memory to
            // derive the other three.
            ms.WriteU16(c.S0 + 8, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 8, c.V1); };
            ms.WriteU16(c.S0 + 10, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 10, c.V0); };
            c.V0 = ms.ReadU16(c.S0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 8, c.V0); };
            c.A2 = ms.ReadU16(c.S0 + 10); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 10, c.A2); };
            c.A3 = ms.ReadU16(c.S0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + 8, c.A3); };
            c.V1 = ms.ReadU16(c.S0 + 10); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 10, c.V1); };
            tmp = c.V0; c.V0 = c.V0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 128, c.V0, tmp); };
            ms.WriteU16(c.S0 + 16, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16, c.V0); };
            c.V0 = ms.ReadU16(c.S0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 8, c.V0); };
            // 8 + 223 = 231 gives the lower edge written at offsets 26 and 34.
            tmp = c.V1; c.V1 = c.V1 + 223; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 223, c.V1, tmp); };
            ms.WriteU16(c.S0 + 26, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 26, c.V1); };
            c.V1 = ms.ReadU16(c.S0 + 10); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 10, c.V1); };
            tmp = c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, tmp); };
            ms.WriteU8(c.S0 + 13, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 13, 0); };
            ms.WriteU16(c.S0 + 18, (ushort)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.S0 + 18, c.A2); };
            // Bytes 12 and 13 are zeroed and then read back, so the bytes copied to offsets 21 and
            // 28 are 0.
            c.A2 = ms.ReadU8(c.S0 + 13); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); };
            c.S2 = 64U; if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); };
            ms.WriteU8(c.S0 + 12, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 12, 0); };
            ms.WriteU16(c.S0 + 24, (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.S0 + 24, c.A3); };
            c.A3 = ms.ReadU8(c.S0 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); };
            tmp = c.V0; c.V0 = c.V0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 128, c.V0, tmp); };
            ms.WriteU16(c.S0 + 32, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 32, c.V0); };
            c.V0 = ms.ReadU8(c.S0 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            tmp = c.V1; c.V1 = c.V1 + 223; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 223, c.V1, tmp); };
            ms.WriteU16(c.S0 + 34, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 34, c.V1); };
            c.V1 = ms.ReadU8(c.S0 + 13); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
            ms.WriteU8(c.S0 + 6, (byte)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6, c.S2); };
            ms.WriteU8(c.S0 + 21, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 21, c.A2); };
            ms.WriteU8(c.S0 + 28, (byte)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28, c.A3); };
            tmp = c.V0; c.V0 = c.V0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 128, c.V0, tmp); };
            ms.WriteU8(c.S0 + 20, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 20, c.V0); };
            c.V0 = ms.ReadU8(c.S0 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            // 0 - 33 wraps in uint to 0xFFFFFFDF, and storing it as a byte keeps 0xDF = 223 for
            // offsets 29 and 37.
            tmp = c.V1; c.V1 = c.V1 - 33; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xFFDF), c.V1, tmp); };
            ms.WriteU8(c.S0 + 29, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 29, c.V1); };
            c.V1 = ms.ReadU8(c.S0 + 13); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
            tmp = c.V0; c.V0 = c.V0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 128, c.V0, tmp); };
            tmp = c.V1; c.V1 = c.V1 - 33; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xFFDF), c.V1, tmp); };
            ms.WriteU8(c.S0 + 36, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 36, c.V0); };
            c.V0 = 14368U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU8(c.S0 + 37, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 37, c.V1); };
            // Offset 14 gets 14368 and offset 22 gets the pre-increment S1 + 136, which completes
            // the 40-byte record before func_80015E9C receives it in A0.
            ms.WriteU16(c.S0 + 14, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 14, c.V0); };
            ms.WriteU16(c.S0 + 22, (ushort)c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.S0 + 22, c.T0); };
            c.RA = 2147597664U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_80015E9C(c, m);
            tmp = c.S0; c.A0 = c.S0 + 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 40, c.A0, tmp); };
            // The signed compare against 4 repeats the loop for S1 = 0 to 3, giving four records
            // with x0 = 0, 128, 256 and 384.
            tmp = c.S1; c.V0 = ((int)c.S1 < 4U) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 4, c.V0, tmp); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // Advances the cursor by 40 before the branch, so the next pass and the code after the
            // loop see the new position.
            ms.WriteU32(c.At - 2108, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 2108, c.A0); };
            if (c.V0 != 0U)
            {
                c.A1 = 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
                goto L_8001BCD0;
            }
            c.A1 = 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
            // S0 still points at the fourth record, so this 16-byte record goes at S0 + 40, the
            // cursor's current value. It holds word 0x03000000, bytes 0, 0, 0, 64, then halfwords
            // 0, 231, 512, 231.
            c.V0 = 50331648U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V1 = 231U; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); };
            ms.WriteU32(c.S0 + 40, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 40, c.V0); };
            c.V0 = 512U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            ms.WriteU8(c.S0 + 47, (byte)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 47, c.S2); };
            ms.WriteU16(c.S0 + 48, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 48, 0); };
            ms.WriteU16(c.S0 + 50, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 50, c.V1); };
            ms.WriteU16(c.S0 + 52, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 52, c.V0); };
            ms.WriteU16(c.S0 + 54, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 54, c.V1); };
            ms.WriteU8(c.S0 + 44, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 44, 0); };
            ms.WriteU8(c.S0 + 45, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 45, 0); };
            ms.WriteU8(c.S0 + 46, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 46, 0); };
            c.RA = 2147597740U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // The 16-byte record is passed to func_80015E9C in A0.
            func_80015E9C(c, m);
            uint tmp3 = c.S0; c.V0 = c.S0 + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 56, c.V0, tmp3); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // Cursor = S0 + 56, so mode 0 leaves it 4 × 40 + 16 = 176 bytes past the base.
            ms.WriteU32(c.At - 2108, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2108, c.V0); };
            goto L_8001BE84;
        L_8001BDC0:
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            // Mode 1 path: A0 = the word at 0x80074CB8, A1 = 0 and A2 = (32 - v) << 7, with v
            // again read from 0x8006F69C.
            c.A0 = ms.ReadU32(c.A0 + 19640); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 19640, c.A0); };
            c.V0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = ms.ReadU32(c.V0 - 2404); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2404, c.V0); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // Clears the word at 0x8006F7E8 before the call.
            ms.WriteU32(c.At - 2072, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 2072, 0U); };
            tmp = c.A2; tmp2 = c.V0; c.A2 = tmp - tmp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 2, c.A2, tmp, tmp2); };
            // For example, v = 0 gives 32 << 7 = 4096, and v = 8 gives 3072. This value is also
            // stored at 0x8006F770.
            tmp = c.A2; c.A2 = c.A2 << 7; if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 7, c.A2, tmp); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU32(c.At - 2192, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.At - 2192, c.A2); };
            c.A1 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); };
            c.RA = 2147597808U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_80017450(c, m);
            // The result word is stored on the stack so its three low-order bytes can be read back
            // one at a time.
            ms.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); };
            c.V0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = ms.ReadU32(c.V0 - 1888); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1888, c.V0); };
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            tmp = c.A0; c.A0 = c.A0 + 12616; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 12616, c.A0, tmp); };
            // Same selection test as in mode 0. The structure not named by 0x8006F8A0 receives the
            // bytes and is then passed to PutDrawEnv_spyro.
            if (c.V0 != c.A0)
            {
                goto L_8001BE58;
            }
            c.V0 = ms.ReadU8(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            c.V1 = ms.ReadU8(c.SP + 25); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
            c.A1 = ms.ReadU8(c.SP + 26); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // 0x800731E5 = 0x800731CC + 25, so bytes 0..2 of the result land at offsets 25..27 of
            // the second structure.
            ms.WriteU8(c.At + 12773, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12773, c.V0); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU8(c.At + 12774, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12774, c.V1); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU8(c.At + 12775, (byte)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12775, c.A1); };
            tmp = c.A0; c.A0 = c.A0 + 132; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 132, c.A0, tmp); };
            goto L_8001BE7C;
        L_8001BE58:
            c.V0 = ms.ReadU8(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            c.V1 = ms.ReadU8(c.SP + 25); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
            c.A1 = ms.ReadU8(c.SP + 26); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // 0x80073161 = 0x80073148 + 25, the same offsets 25..27 in the first structure.
            ms.WriteU8(c.At + 12641, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12641, c.V0); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU8(c.At + 12642, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12642, c.V1); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU8(c.At + 12643, (byte)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12643, c.A1); };
        L_8001BE7C:
            c.RA = 2147597924U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // A0 still holds the selected structure here, so the patched bytes are included when
            // PutDrawEnv_spyro is called. func_8004C20C follows with whatever registers remain.
            PutDrawEnv_spyro(c, m);
            c.RA = 2147597932U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_8004C20C(c, m);
        L_8001BE84:
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            // Shared tail for all modes: func_80015F10 is called with A0 = 0x80069BDC, A1 = 0 and
            // A2 = 2304.
            tmp = c.A0; c.A0 = c.A0 - 25636; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)0x9BDC), c.A0, tmp); };
            c.A1 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); };
            c.A2 = 2304U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
            c.RA = 2147597952U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_80015F10(c, m);
            c.RA = 2147597960U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_800226A0(c, m);
            c.A0 = 2048U; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.RA = 2147597968U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // func_80015D80(2048) returns in V0, which is passed on as the only argument to
            // DrawOTag_spyro.
            func_80015D80(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); };
            c.RA = 2147597976U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            DrawOTag_spyro(c, m);
            c.A0 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            c.RA = 2147597984U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // DrawSync_spyro is called with A0 = 0 after submission and before the timing wait.
            DrawSync_spyro(c, m);
            c.V0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = ms.ReadU32(c.V0 - 2152); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2152, c.V0); };
            // VSync_spyro(0) runs only when the word at 0x8006F798 is non-zero.
            if (c.V0 == 0U)
            {
                goto L_8001BF64;
            }
            c.A0 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            c.RA = 2147598012U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            VSync_spyro(c, m);
        L_8001BF64:
            c.A0 = uint.MaxValue; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.RA = 2147598020U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // VSync_spyro with A0 = -1 leaves a value in V0. It is stored at 0x8006F95C and
            // compared against the value saved at 0x8006F958.
            VSync_spyro(c, m);
            c.V1 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
            c.V1 = ms.ReadU32(c.V1 - 1704); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1704, c.V1); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU32(c.At - 1700, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1700, c.V0); };
            tmp = c.V0; tmp2 = c.V1; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp, tmp2); };
            // The compare is signed, because comparing an int with a uint promotes both to long.
            // With 100 saved, a value of 101 gives a difference of 1 and keeps waiting, while 102
            // exits; a negative difference also keeps waiting.
            tmp = c.V0; c.V0 = ((int)c.V0 < 2U) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, tmp); };
            if (c.V0 == 0U)
            {
                goto L_8001BFF4;
            }
            c.S0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); };
            // S0 = 0x8006F95C, so S0 - 4 addresses the saved value at 0x8006F958 on each pass.
            tmp = c.S0; c.S0 = c.S0 - 1700; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0xF95C), c.S0, tmp); };
        L_8001BFB8:
            Interrupts.Poll(c, m);
            c.A0 = 0U; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            c.RA = 2147598068U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            VSync_spyro(c, m);
            c.A0 = uint.MaxValue; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.RA = 2147598076U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            VSync_spyro(c, m);
            // The saved value is re-read on every pass instead of being kept in a register.
            c.V1 = ms.ReadU32(c.S0 - 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 - 4, c.V1); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU32(c.At - 1700, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1700, c.V0); };
            tmp = c.V0; tmp2 = c.V1; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp, tmp2); };
            tmp = c.V0; c.V0 = ((int)c.V0 < 2U) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, tmp); };
            if (c.V0 != 0U)
            {
                goto L_8001BFB8;
            }
        L_8001BFF4:
            c.A0 = uint.MaxValue; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.RA = 2147598112U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // One more VSync_spyro(-1) result is saved at 0x8006F958, and the wait loop on this
            // routine's next run measures against it.
            VSync_spyro(c, m);
            c.A0 = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            c.A0 = ms.ReadU32(c.A0 - 1888); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1888, c.A0); };
            c.At = 2147942400U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            ms.WriteU32(c.At - 1704, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1704, c.V0); };
            // The display call uses the structure named by 0x8006F8A0 plus 92, whereas the draw
            // calls above used the other structure.
            tmp = c.A0; c.A0 = c.A0 + 92; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 92, c.A0, tmp); };
            c.RA = 2147598136U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            PutDispEnv_spyro(c, m);
            // Restores the saved registers from the frame, so callers see S0, S1, S2 and RA
            // unchanged.
            c.RA = ms.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44, c.RA); };
            c.S2 = ms.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); };
            c.S1 = ms.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); };
            c.S0 = ms.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); };
            // Releases the 48-byte frame opened at entry.
            tmp = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, tmp); };
            return;
        }
    }
}
